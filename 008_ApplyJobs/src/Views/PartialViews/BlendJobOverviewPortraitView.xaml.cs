namespace Apply.Jobs.Views.PartialViews
{
    using System.Diagnostics.CodeAnalysis;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// Class for the blend job overview portrait view.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BlendJobOverviewPortraitView : Grid
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BlendJobOverviewPortraitView"/> class.
        /// </summary>
        public BlendJobOverviewPortraitView()
        {
            // Builds the grid's children from the compiled XAML markup; without this call the view
            // shows nothing.
            this.InitializeComponent();
        }
    }
}
