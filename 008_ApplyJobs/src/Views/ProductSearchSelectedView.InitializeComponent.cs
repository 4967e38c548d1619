/*
 * Builds the selected-product page in code as a two-column grid. Captions go in column 0 and bound
 * values in column 1. The grid shows only when SelectedProduct passes InEqualityToBooleanConverter
 * with a null parameter. Taps on the location, rate and quantity run commands from the binding
 * context. The add button starts disabled and grey until a data trigger enables and recolours it
 * while AddProductButtonEnabled is true. Styles, colours and InverseBooleanConverter come from
 * application resources, so those keys must exist before the page is built.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Base.CustomRenderer;
using Apply.Base.Helpers.Converters;
using Apply.Core.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views
{
    public partial class ProductSearchSelectedView : ContentPage
    {
        /// <summary>
        /// Child row numbers below index into rowHeights, so inserting or removing a height shifts
        /// every later row; the fixed 25, 1 and 50 heights are spacers and the separator row.
        /// </summary>
        private void InitializeComponent()
        {
            var quantityPlaceholderConverter = new JobTypeToQuantityPlaceholderConverter();
            var inEqualityConverter = new InEqualityToBooleanConverter();
            var pageResources = new ResourceDictionary();
            pageResources.Add("JobTypeToQuantityPlaceholderConverter", quantityPlaceholderConverter);
            pageResources.Add("InEqualityToBooleanConverter", inEqualityConverter);
            Resources = pageResources;

            SetBinding(Page.TitleProperty, new Binding("Title"));
            SetBinding(NavigationPage.BackButtonTitleProperty, new Binding("Title"));

            var grid = new Grid { Padding = new Thickness(20d) };
            grid.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedProduct", converter: inEqualityConverter, converterParameter: null));

            GridLength[] rowHeights =
            {
                GridLength.Auto, new GridLength(25),
                GridLength.Auto, GridLength.Auto, GridLength.Auto, GridLength.Auto, GridLength.Auto, GridLength.Auto, GridLength.Auto,
                new GridLength(25), new GridLength(1), new GridLength(25),
                GridLength.Auto, new GridLength(25),
                GridLength.Auto, GridLength.Auto, GridLength.Auto, GridLength.Auto,
                new GridLength(50), GridLength.Auto
            };
            foreach (var height in rowHeights)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = height });
            }
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });

            var productNameLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                VerticalOptions = LayoutOptions.Center
            };
            productNameLabel.SetBinding(Label.TextProperty, "SelectedProduct.Product.Name");
            AddToGrid(grid, productNameLabel, 0, 0, 2);

            AddToGrid(grid, CreateDetailsLabel(LabelsAndPlaceHolders.DepartmentAndProductId), 2, 0);
            AddToGrid(grid, CreateDetailsLabel(LabelsAndPlaceHolders.RatingUnit), 3, 0);
            AddToGrid(grid, CreateDetailsLabel(LabelsAndPlaceHolders.FederallyRestricted), 4, 0);
            AddToGrid(grid, CreateDetailsLabel(LabelsAndPlaceHolders.Density), 5, 0);
            AddToGrid(grid, CreateDetailsLabel(LabelsAndPlaceHolders.InventoryUnit), 6, 0);
            AddToGrid(grid, CreateDetailsLabel(LabelsAndPlaceHolders.BlendingUnit), 7, 0);
            AddToGrid(grid, CreateDetailsLabel(LabelsAndPlaceHolders.RecommendedRatePerAcre), 8, 0);

            var separator = new BoxView
            {
                HeightRequest = 1d,
                BackgroundColor = Color.FromRgb(205, 206, 210),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            AddToGrid(grid, separator, 10, 0, 2);

            var editProductLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                Text = LabelsAndPlaceHolders.EditProduct,
                TextColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                VerticalOptions = LayoutOptions.Center
            };
            AddToGrid(grid, editProductLabel, 12, 0, 2);

            AddToGrid(grid, CreateDetailsLabel(LabelsAndPlaceHolders.JobAcres), 14, 0);
            AddToGrid(grid, CreateDetailsLabel(LabelsAndPlaceHolders.SellFromLocation), 15, 0);

            var ratePerQuantityCaption = CreateDetailsLabel(LabelsAndPlaceHolders.RatePerQuantityUnit);
            ratePerQuantityCaption.SetBinding(VisualElement.IsVisibleProperty, "IsBlendJob");
            AddToGrid(grid, ratePerQuantityCaption, 16, 0);

            var quantityCaption = new Label { Style = GetStaticResource<Style>("DetailsLabel") };
            quantityCaption.SetBinding(Label.TextProperty, new Binding("IsBlendJob", converter: quantityPlaceholderConverter));
            AddToGrid(grid, quantityCaption, 17, 0);

            var departmentSpan = new Span { AutomationId = "ProductSearchDeptId" };
            departmentSpan.SetBinding(Span.TextProperty, "SelectedProduct.Product.DepartmentId");
            var productIdSpan = new Span { AutomationId = "ProductSearchProdId" };
            productIdSpan.SetBinding(Span.TextProperty, "SelectedProduct.Product.Id");
            var departmentAndProductText = new FormattedString();
            departmentAndProductText.Spans.Add(departmentSpan);
            departmentAndProductText.Spans.Add(new Span { Text = " / " });
            departmentAndProductText.Spans.Add(productIdSpan);
            var departmentAndProductLabel = new Label
            {
                Style = GetStaticResource<Style>("RightAlignedLabel"),
                FormattedText = departmentAndProductText
            };
            AddToGrid(grid, departmentAndProductLabel, 2, 1);

            AddToGrid(grid, CreateValueLabel("SelectedProduct.Product.RatingUnit", "ProductSearchRatingUnit"), 3, 1);
            AddToGrid(grid, CreateValueLabel("SelectedProduct.Product.IsFederallyRestricted", "ProductSearchFederallyRestricted"), 4, 1);
            AddToGrid(grid, CreateValueLabel("SelectedProduct.Product.Density", "ProductSearchDensity"), 5, 1);
            AddToGrid(grid, CreateValueLabel("SelectedProduct.Product.InventoryUnit", "ProductSearchInventoryUnit"), 6, 1);
            AddToGrid(grid, CreateValueLabel("SelectedProduct.Product.BlendingUnit", "ProductSearchBlendingUnit"), 7, 1);
            AddToGrid(grid, CreateValueLabel("SelectedProduct.Product.RecommendedRatePerAcre", "ProductSearchRecommendedRatePerAcre"), 8, 1);
            AddToGrid(grid, CreateValueLabel("JobAcres", "ProductSearchJobAcres"), 14, 1);

            var locationLabel = CreateValueLabel("SelectedLocation.Name", "ProductSearchSellFromLocation");
            locationLabel.TextColor = GetStaticResource<Color>("SecondaryPrimaryBlue");
            var locationTap = new TapGestureRecognizer();
            locationTap.SetBinding(TapGestureRecognizer.CommandProperty, "ShipFromLocationCommand");
            locationLabel.GestureRecognizers.Add(locationTap);
            AddToGrid(grid, locationLabel, 15, 1);

            var rateLayout = new TappableStackLayout
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 3d
            };
            rateLayout.SetBinding(TappableStackLayout.CommandProperty, "SetRatePerQuantityCommand");
            rateLayout.SetBinding(VisualElement.IsVisibleProperty, "IsBlendJob");
            var rateValueLabel = CreateLinkLabel();
            rateValueLabel.SetBinding(Label.TextProperty, "RatePerQuantityUnit");
            rateLayout.Children.Add(rateValueLabel);
            var rateUnitLabel = CreateLinkLabel();
            rateUnitLabel.SetBinding(Label.TextProperty, "SelectedProduct.Product.RatingUnit");
            rateLayout.Children.Add(rateUnitLabel);
            var rateSlashLabel = CreateLinkLabel();
            rateSlashLabel.Text = "/";
            rateLayout.Children.Add(rateSlashLabel);
            var acreLabel = CreateLinkLabel();
            acreLabel.Text = LabelsAndPlaceHolders.AcreText;
            rateLayout.Children.Add(acreLabel);
            AddToGrid(grid, rateLayout, 16, 1);

            var quantityLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 3d
            };
            var quantityTap = new TapGestureRecognizer();
            quantityTap.SetBinding(TapGestureRecognizer.CommandProperty, "SetQuantityCommand");
            quantityLayout.GestureRecognizers.Add(quantityTap);
            var quantityValueLabel = CreateLinkLabel();
            quantityValueLabel.SetBinding(Label.TextProperty, "Quantity");
            quantityValueLabel.AutomationId = "ProductSearchTotalInventoryValue";
            quantityLayout.Children.Add(quantityValueLabel);
            var blendingUnitLabel = CreateLinkLabel();
            blendingUnitLabel.SetBinding(Label.TextProperty, "SelectedProduct.Product.BlendingUnit");
            blendingUnitLabel.SetBinding(VisualElement.IsVisibleProperty, "IsBlendJob");
            quantityLayout.Children.Add(blendingUnitLabel);
            var inventoryUnitLabel = CreateLinkLabel();
            inventoryUnitLabel.SetBinding(Label.TextProperty, "SelectedProduct.Product.InventoryUnit");
            inventoryUnitLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBlendJob", converter: GetStaticResource<IValueConverter>("InverseBooleanConverter")));
            inventoryUnitLabel.AutomationId = "ProductSearchTotalInventoryUnits";
            quantityLayout.Children.Add(inventoryUnitLabel);
            AddToGrid(grid, quantityLayout, 17, 1);

            var addButton = new Button
            {
                Text = ButtonTexts.AddProduct,
                IsEnabled = false,
                BackgroundColor = GetStaticResource<Color>("DisabledTextColor"),
                TextColor = Color.FromRgb(116, 116, 116),
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button))
            };
            addButton.SetBinding(Button.CommandProperty, "AddCommand");
            var addEnabledTrigger = new DataTrigger(typeof(Button))
            {
                Binding = new Binding("AddProductButtonEnabled"),
                Value = true
            };
            addEnabledTrigger.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = Color.White });
            addEnabledTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = GetStaticResource<Color>("AccentColor") });
            addEnabledTrigger.Setters.Add(new Setter { Property = VisualElement.IsEnabledProperty, Value = true });
            addButton.Triggers.Add(addEnabledTrigger);
            AddToGrid(grid, addButton, 19, 0, 2);

            Content = grid;
        }

        private static void AddToGrid(Grid grid, View view, int row, int column, int columnSpan = 1)
        {
            Grid.SetRow(view, row);
            Grid.SetColumn(view, column);
            // A span of 1 is the grid default, so only wider spans are set.
            if (columnSpan > 1)
            {
                Grid.SetColumnSpan(view, columnSpan);
            }
            grid.Children.Add(view);
        }

        private static Label CreateDetailsLabel(string text)
        {
            return new Label { Text = text, Style = GetStaticResource<Style>("DetailsLabel") };
        }

        /// <summary>
        /// Text binds to the path on the page's binding context. AutomationId lets UI automation
        /// find the label.
        /// </summary>
        private static Label CreateValueLabel(string path, string automationId)
        {
            var label = new Label
            {
                HorizontalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.End,
                AutomationId = automationId
            };
            label.SetBinding(Label.TextProperty, path);
            return label;
        }

        /// <summary>
        /// Link-coloured label whose text the caller sets or binds.
        /// </summary>
        private static Label CreateLinkLabel()
        {
            return new Label { TextColor = GetStaticResource<Color>("SecondaryPrimaryBlue") };
        }

        private static T GetStaticResource<T>(string key)
        {
            // Throws if the key is absent from application resources or holds a different type.
            return (T)Application.Current.Resources[key];
        }
    }
}
