/*
 * Code-behind for a StackLayout whose content is declared in XAML that is compiled at build time.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
	[ExcludeFromCodeCoverage]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MessagingView : StackLayout
	{
		public MessagingView()
		{
			// Builds the child controls declared in the paired XAML markup; without this call the
			// layout stays empty.
			InitializeComponent();
		}
	}
}
