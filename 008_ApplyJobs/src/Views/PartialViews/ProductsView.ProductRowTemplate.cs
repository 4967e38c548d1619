/*
 * Builds in code the list cell for one product row: a horizontal stack holding a narrow strip that
 * signals modification and a grid showing the product name and three caption/value pairs.
 * LoadDataTemplate assembles the tree, and CreateCaptionLabel and CreateValueLabel fill one grid
 * row each. Styles and the converter come from FindResource, which checks the elements handed to
 * the constructor in order, then application resources, and throws if none has the key. The
 * bindings set no source, so every value comes from the cell's binding context.
 */
using System.Collections.Generic;
using Apply.Core.Resources;
using Xamarin.Forms;

namespace Apply.Jobs.Views.PartialViews {
    public partial class ProductsView : global::Xamarin.Forms.Grid {

        private sealed partial class ProductRowTemplate {

            /// <summary>
            /// Elements searched for resources, in constructor order; a null array makes the lookup
            /// fall straight through to application resources.
            /// </summary>
            private readonly object[] parentValues;

            internal ProductRowTemplate (params object[] parentValues) => this.parentValues = parentValues;

            internal object LoadDataTemplate ()
            {
                var cell = new ViewCell ();

                var itemLayout = new StackLayout {
                    Orientation = StackOrientation.Horizontal,
                    AutomationId = "ProductsListElement"
                };
                itemLayout.BackgroundColor = new OnPlatform<Color> {
                    Platforms = {
                        new On { Platform = new List<string> { "Android" }, Value = Color.Default },
                        new On { Platform = new List<string> { "iOS" }, Value = Color.White }
                    }
                };

                var modifiedIndicator = new BoxView {
                    WidthRequest = 10d,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // The strip's color is IsModified passed through BoolToColorConverter. A missing
                // converter key throws here, while the row is being built.
                modifiedIndicator.SetBinding (VisualElement.BackgroundColorProperty,
                    new Binding ("IsModified", converter: (IValueConverter)FindResource ("BoolToColorConverter")));
                itemLayout.Children.Add (modifiedIndicator);

                var detailsGrid = new Grid {
                    Padding = new Thickness (10d, 10d, 10d, 10d),
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                // Two equal star columns split the width and four auto rows fit their content: the
                // title goes in row 0 and the caption/value pairs in rows 1 to 3.
                detailsGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
                detailsGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
                detailsGrid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
                detailsGrid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
                detailsGrid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
                detailsGrid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });

                var titleLabel = new Label ();
                Grid.SetRow (titleLabel, 0);
                Grid.SetColumn (titleLabel, 0);
                // Spanning both columns lets the product name use the full width instead of the
                // left half only.
                Grid.SetColumnSpan (titleLabel, 2);
                titleLabel.Style = (Style)FindResource ("ListItemTitle");
                titleLabel.SetBinding (Label.TextProperty, new Binding ("Product.Name"));
                detailsGrid.Children.Add (titleLabel);

                // For example, row 1 gets the ShipFromLocation caption in column 0 and the bound
                // ShipFromLocationId value in column 1.
                detailsGrid.Children.Add (CreateCaptionLabel (1, LabelsAndPlaceHolders.ShipFromLocation));
                detailsGrid.Children.Add (CreateValueLabel (1, "ShipFromLocationId"));

                detailsGrid.Children.Add (CreateCaptionLabel (2, LabelsAndPlaceHolders.TotalAppliedQuantity));
                detailsGrid.Children.Add (CreateValueLabel (2, "QuantityWithUnit"));

                detailsGrid.Children.Add (CreateCaptionLabel (3, LabelsAndPlaceHolders.RatePerQuantityUnit));
                detailsGrid.Children.Add (CreateValueLabel (3, "RatePerQuantityWithUnit"));

                itemLayout.Children.Add (detailsGrid);
                cell.View = itemLayout;
                return cell;
            }

            /// <summary>
            /// Places fixed, localized text in column 0 of the given row, styled with DetailsLabel.
            /// </summary>
            private Label CreateCaptionLabel (int row, string text)
            {
                var label = new Label ();
                Grid.SetRow (label, row);
                Grid.SetColumn (label, 0);
                label.Style = (Style)FindResource ("DetailsLabel");
                label.Text = text;
                return label;
            }

            /// <summary>
            /// Places a label bound to the given path in column 1 of the given row, so that the
            /// caller's row number pairs it with its caption.
            /// </summary>
            private Label CreateValueLabel (int row, string bindingPath)
            {
                var label = new Label ();
                Grid.SetRow (label, row);
                Grid.SetColumn (label, 1);
                label.Style = (Style)FindResource ("DetailsLabel");
                label.SetBinding (Label.TextProperty, new Binding (bindingPath));
                // FillAndExpand together with End alignment pushes the value text against the
                // right edge of its column.
                label.HorizontalOptions = LayoutOptions.FillAndExpand;
                label.HorizontalTextAlignment = TextAlignment.End;
                return label;
            }

            private object FindResource (string key)
            {
                // The first element that holds the key wins, so earlier parents override later
                // ones and also override application resources.
                if (parentValues != null) {
                    foreach (var parent in parentValues) {
                        // Null entries and entries that are not VisualElements fail the type test
                        // and are skipped.
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue (key, out var value))
                            return value;
                    }
                }

                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue (key, out var applicationValue))
                    return applicationValue;

                // A missing key fails loudly while the template loads rather than leaving a label
                // unstyled.
                throw new KeyNotFoundException ($"StaticResource not found for key {key}");
            }
        }
    }
}
