/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled; the constructor only builds that
 * layout.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Chat.Views
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessageSenderSelectionView : ContentPage
    {
        public MessageSenderSelectionView()
        {
            InitializeComponent();
        }
    }
}
