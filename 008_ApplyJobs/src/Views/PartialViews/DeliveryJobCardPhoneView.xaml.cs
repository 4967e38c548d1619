/*
 * Code-behind for a XAML view derived from JobCardViewBase, whose constructor only loads its
 * compiled markup.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
	[ExcludeFromCodeCoverage]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DeliveryJobCardPhoneView : JobCardViewBase
	{
		public DeliveryJobCardPhoneView()
		{
			// Builds the controls declared in the XAML; named elements stay null until this runs.
			InitializeComponent();
		}
	}
}
