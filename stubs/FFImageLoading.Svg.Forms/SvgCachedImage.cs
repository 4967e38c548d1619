// Stand-in for FFImageLoading.Svg.Forms and FFImageLoading.Forms (not served here): SvgCachedImage (used from XAML) and
// the Init calls of the Android head. A plain stand-in: SvgCachedImage is a Xamarin.Forms Image; nothing is cached.
namespace FFImageLoading.Svg.Forms
{
    using Xamarin.Forms;

    public class SvgCachedImage : Image
    {
        public static void Init()
        {
        }
    }
}

namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderers)
        {
        }
    }
}
