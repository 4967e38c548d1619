/*
 * Code-behind for a Xamarin.Forms page whose layout comes from its compiled XAML.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Authentication.Views
{
	[ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ApplicatorVehicleView : ContentPage
	{
		public ApplicatorVehicleView()
		{
			// Builds the XAML-defined elements; named controls stay null until this runs.
			InitializeComponent();
		}
	}
}
