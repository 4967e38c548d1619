/*
 * Backs a page whose content comes wholly from its compiled XAML, which the constructor loads.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Chat.Views
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessageThreadView : ContentPage
    {
        public MessageThreadView()
        {
            InitializeComponent();
        }
    }
}
