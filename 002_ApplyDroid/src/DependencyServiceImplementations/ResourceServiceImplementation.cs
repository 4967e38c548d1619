/*
 * Exposes the custom dialog theme's Android style resource id to shared code.
 */
using Apply.Base.DependencyServices;

namespace Apply.Droid.DependencyServiceImplementations
{
    public class ResourceServiceImplementation : IResourceService
    {
        public int AndroidDialogThemeId { get; } = Resource.Style.CustomDialogTheme;
    }
}
