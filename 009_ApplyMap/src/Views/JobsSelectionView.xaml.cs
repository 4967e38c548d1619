/*
 * Code-behind whose constructor only builds the view's XAML-defined layout.
 */
using System.Diagnostics.CodeAnalysis;

using Xamarin.Forms.Xaml;

namespace Apply.Map.Views
{
	[ExcludeFromCodeCoverage]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class JobsSelectionView
	{
		public JobsSelectionView()
		{
			// Named XAML elements stay unset until this call runs.
			InitializeComponent();
		}
	}
}
