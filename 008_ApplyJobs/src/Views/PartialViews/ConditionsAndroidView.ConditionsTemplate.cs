/*
 * Builds, in code, the control tree for one conditions entry: a two-column, eight-row grid whose
 * labels, pickers, tappable value displays, switch and text entry all bind by path to whatever
 * binding context the grid receives. The owning view is passed in once through the constructor,
 * and LoadDataTemplate then uses it twice: to attach the owner's size-changed handler to each new
 * grid, and as the first place FindResource looks for styles, colors, margins and converters
 * before falling back to the application's resources. Each visible field is paired with a label in
 * column 0 and shares one visibility flag from ConditionsVisibility, and every input's IsEnabled
 * follows IsPrimaryApplicator.
 */
using Apply.Base.CustomRenderer;
using Apply.Core.AutomationIdList;
using Apply.Core.Resources;
using Xamarin.Forms;

namespace Apply.Jobs.Views.PartialViews
{
    public partial class ConditionsAndroidView : ScrollView
    {
        private sealed partial class ConditionsTemplate
        {
            /// <summary>
            /// The owning view supplies the Grid_OnSizeChanged handler and the first resource
            /// dictionary FindResource checks. It is never checked for null, so a null root only
            /// fails once LoadDataTemplate dereferences it.
            /// </summary>
            private readonly ConditionsAndroidView root;

            internal ConditionsTemplate(ConditionsAndroidView root) => this.root = root;

            /// <summary>
            /// Each call builds a brand-new grid and its children, with nothing cached between
            /// calls. Every call also adds one more subscription of the owner's handler, each on
            /// its own grid. No binding names a source, so the paths resolve only against the
            /// BindingContext the returned grid inherits or is given.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var grid = new Grid();
                grid.Style = FindResource<Style>("ConditionsGrid");
                // A headless layout lets Xamarin.Forms skip creating a native renderer for the
                // grid. Anything only a renderer would draw, such as a background set by the
                // ConditionsGrid style, may then not appear.
                CompressedLayout.SetIsHeadless(grid, true);
                grid.SizeChanged += root.Grid_OnSizeChanged;
                // Both columns have equal star weight, so each gets half the width left over: on a
                // 360-unit-wide grid, labels and inputs get 180 each.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });
                // Rows 0 to 4 each hold one label and input pair. Rows 5 to 7 are covered by the
                // wind meter section, which spans all three.
                for (var row = 0; row < 8; row++)
                {
                    grid.RowDefinitions.Add(new RowDefinition { Height = FindResource<GridLength>("DefaultRowHeight") });
                }

                var dateAppliedLabel = new Label { Text = LabelsAndPlaceHolders.DateAppliedText };
                Grid.SetRow(dateAppliedLabel, 0);
                Grid.SetColumn(dateAppliedLabel, 0);
                // The dotted path reads ConditionsVisibility from the context, then
                // IsDateAppliedVisible on it. The picker below binds the same flag, so the label
                // and the input hide and show together.
                dateAppliedLabel.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsDateAppliedVisible");
                dateAppliedLabel.Style = FindResource<Style>("ConditionsLabel");
                grid.Children.Add(dateAppliedLabel);

                var dateAppliedPicker = new DrameniaDatePicker();
                Grid.SetRow(dateAppliedPicker, 0);
                Grid.SetColumn(dateAppliedPicker, 1);
                dateAppliedPicker.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsDateAppliedVisible");
                // No mode is given here, so the binding uses DatePicker.Date's default mode.
                dateAppliedPicker.SetBinding(DatePicker.DateProperty, "DateApplied");
                dateAppliedPicker.TextColor = FindResource<Color>("SecondaryPrimaryBlue");
                dateAppliedPicker.HorizontalOptions = LayoutOptions.End;
                dateAppliedPicker.VerticalOptions = LayoutOptions.Center;
                dateAppliedPicker.Margin = FindResource<Thickness>("DefaultMargin");
                dateAppliedPicker.AutomationId = Conditions.List;
                // The same IsPrimaryApplicator flag gates every input in this template. When it is
                // false, values can still be displayed but not changed through these controls.
                dateAppliedPicker.SetBinding(VisualElement.IsEnabledProperty, "IsPrimaryApplicator");
                grid.Children.Add(dateAppliedPicker);

                var startTimeLabel = new Label { Text = LabelsAndPlaceHolders.StartTimeText };
                Grid.SetRow(startTimeLabel, 1);
                Grid.SetColumn(startTimeLabel, 0);
                startTimeLabel.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsStartTimeVisible");
                startTimeLabel.Style = FindResource<Style>("ConditionsLabel");
                grid.Children.Add(startTimeLabel);

                var startTimePicker = new DrameniaTimePicker();
                Grid.SetRow(startTimePicker, 1);
                Grid.SetColumn(startTimePicker, 1);
                startTimePicker.SetBinding(DrameniaTimePicker.TimeProperty, "StartTime");
                startTimePicker.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsStartTimeVisible");
                startTimePicker.HorizontalOptions = LayoutOptions.EndAndExpand;
                startTimePicker.Margin = FindResource<Thickness>("DefaultMargin");
                startTimePicker.VerticalOptions = LayoutOptions.Center;
                // This passes the NamedSize value itself, not a size in points as the labels
                // further down get from Device.GetNamedSize.
                startTimePicker.SetValue(DrameniaTimePicker.FontSizeProperty, NamedSize.Large);
                startTimePicker.AutomationId = Conditions.List;
                startTimePicker.SetBinding(VisualElement.IsEnabledProperty, "IsPrimaryApplicator");
                grid.Children.Add(startTimePicker);

                var temperatureLabel = new Label { Text = LabelsAndPlaceHolders.TemperatureText };
                Grid.SetRow(temperatureLabel, 2);
                Grid.SetColumn(temperatureLabel, 0);
                temperatureLabel.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsStartTemperatureVisible");
                temperatureLabel.Style = FindResource<Style>("ConditionsLabel");
                grid.Children.Add(temperatureLabel);

                // The value is not typed here. Tapping the layout runs
                // ShowStartTemperatureDialogCommand from the context, and the two labels inside
                // only display the result.
                var temperatureLayout = new TappableStackLayout();
                Grid.SetRow(temperatureLayout, 2);
                Grid.SetColumn(temperatureLayout, 1);
                // This margin is set literally (left 0, top 5, right 20, bottom 5), while the
                // other inputs take DefaultMargin from resources.
                temperatureLayout.Margin = new Thickness(0, 5, 20, 5);
                temperatureLayout.VerticalOptions = LayoutOptions.Center;
                temperatureLayout.HorizontalOptions = LayoutOptions.End;
                temperatureLayout.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsStartTemperatureVisible");
                temperatureLayout.SetBinding(TappableStackLayout.CommandProperty, "ShowStartTemperatureDialogCommand");
                temperatureLayout.AutomationId = Conditions.List;
                temperatureLayout.SetBinding(VisualElement.IsEnabledProperty, "IsPrimaryApplicator");

                var temperaturePlaceholderLabel = new Label { Text = LabelsAndPlaceHolders.TemperatureText };
                // The placeholder and the value label bind the same StartTemperature path, through
                // InverseStringLengthBooleanConverter and StringLengthBooleanConverter
                // respectively. Which of them shows for a null or empty value depends on those two
                // converters.
                temperaturePlaceholderLabel.SetBinding(VisualElement.IsVisibleProperty, "StartTemperature", converter: FindResource<IValueConverter>("InverseStringLengthBooleanConverter"));
                temperaturePlaceholderLabel.HorizontalTextAlignment = TextAlignment.End;
                temperaturePlaceholderLabel.TextColor = FindResource<Color>("SecondaryPrimaryBlue");
                temperaturePlaceholderLabel.FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
                temperatureLayout.Children.Add(temperaturePlaceholderLabel);

                var temperatureValueLabel = new Label();
                temperatureValueLabel.SetBinding(Label.TextProperty, "StartTemperature");
                temperatureValueLabel.SetBinding(VisualElement.IsVisibleProperty, "StartTemperature", converter: FindResource<IValueConverter>("StringLengthBooleanConverter"));
                temperatureValueLabel.HorizontalTextAlignment = TextAlignment.End;
                // The value text color comes from the same flag that enables the layout, so the
                // displayed temperature recolors when IsPrimaryApplicator changes.
                temperatureValueLabel.SetBinding(Label.TextColorProperty, "IsPrimaryApplicator", converter: FindResource<IValueConverter>("BoolToEnabledColorConverter"));
                temperatureValueLabel.FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
                temperatureLayout.Children.Add(temperatureValueLabel);
                grid.Children.Add(temperatureLayout);

                var windSpeedLabel = new Label { Text = LabelsAndPlaceHolders.WindSpeedText };
                Grid.SetRow(windSpeedLabel, 3);
                Grid.SetColumn(windSpeedLabel, 0);
                windSpeedLabel.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsStartWindSpeedVisible");
                windSpeedLabel.Style = FindResource<Style>("ConditionsLabel");
                grid.Children.Add(windSpeedLabel);

                // Follows the same tap-to-edit pattern as temperature, but runs
                // ShowStartWindSpeedDialogCommand and uses DefaultMargin.
                var windSpeedLayout = new TappableStackLayout();
                Grid.SetRow(windSpeedLayout, 3);
                Grid.SetColumn(windSpeedLayout, 1);
                windSpeedLayout.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsStartWindSpeedVisible");
                windSpeedLayout.HorizontalOptions = LayoutOptions.End;
                windSpeedLayout.VerticalOptions = LayoutOptions.Center;
                windSpeedLayout.Margin = FindResource<Thickness>("DefaultMargin");
                windSpeedLayout.SetBinding(TappableStackLayout.CommandProperty, "ShowStartWindSpeedDialogCommand");
                windSpeedLayout.AutomationId = Conditions.List;
                windSpeedLayout.SetBinding(VisualElement.IsEnabledProperty, "IsPrimaryApplicator");

                var windSpeedPlaceholderLabel = new Label { Text = LabelsAndPlaceHolders.WindSpeedText };
                windSpeedPlaceholderLabel.SetBinding(VisualElement.IsVisibleProperty, "StartWindSpeed", converter: FindResource<IValueConverter>("InverseStringLengthBooleanConverter"));
                windSpeedPlaceholderLabel.TextColor = FindResource<Color>("SecondaryPrimaryBlue");
                windSpeedPlaceholderLabel.HorizontalTextAlignment = TextAlignment.End;
                windSpeedPlaceholderLabel.FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
                windSpeedLayout.Children.Add(windSpeedPlaceholderLabel);

                var windSpeedValueLabel = new Label();
                windSpeedValueLabel.SetBinding(Label.TextProperty, "StartWindSpeed");
                windSpeedValueLabel.SetBinding(VisualElement.IsVisibleProperty, "StartWindSpeed", converter: FindResource<IValueConverter>("StringLengthBooleanConverter"));
                windSpeedValueLabel.HorizontalTextAlignment = TextAlignment.End;
                windSpeedValueLabel.SetBinding(Label.TextColorProperty, "IsPrimaryApplicator", converter: FindResource<IValueConverter>("BoolToEnabledColorConverter"));
                windSpeedValueLabel.FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
                windSpeedLayout.Children.Add(windSpeedValueLabel);
                grid.Children.Add(windSpeedLayout);

                var windDirectionLabel = new Label { Text = LabelsAndPlaceHolders.WindDirectionText };
                Grid.SetRow(windDirectionLabel, 4);
                Grid.SetColumn(windDirectionLabel, 0);
                windDirectionLabel.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsStartWindDirectionVisible");
                windDirectionLabel.Style = FindResource<Style>("ConditionsLabel");
                grid.Children.Add(windDirectionLabel);

                var windDirectionPicker = new DrameniaPicker();
                Grid.SetRow(windDirectionPicker, 4);
                Grid.SetColumn(windDirectionPicker, 1);
                // A selected item is displayed only if it is found in the Directions items. The
                // explicit TwoWay mode writes the user's pick back to StartWindDirection.
                windDirectionPicker.SetBinding(Picker.ItemsSourceProperty, "Directions");
                windDirectionPicker.SetBinding(Picker.SelectedItemProperty, "StartWindDirection", BindingMode.TwoWay);
                windDirectionPicker.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsStartWindDirectionVisible");
                windDirectionPicker.SetValue(DrameniaPicker.TextAlignmentProperty, TextAlignment.End);
                windDirectionPicker.HorizontalOptions = LayoutOptions.End;
                windDirectionPicker.BackgroundColor = Color.Transparent;
                windDirectionPicker.VerticalOptions = LayoutOptions.Center;
                // The title serves as the picker's prompt, repeating the row's label text.
                windDirectionPicker.Title = LabelsAndPlaceHolders.WindDirectionText;
                windDirectionPicker.Margin = FindResource<Thickness>("DefaultMargin");
                windDirectionPicker.AutomationId = Conditions.List;
                windDirectionPicker.SetBinding(VisualElement.IsEnabledProperty, "IsPrimaryApplicator");
                grid.Children.Add(windDirectionPicker);

                // One vertical stack spans rows 5 to 7 across both columns. It holds the switch
                // row and then the meter brand block, so a single flag hides both.
                var windMeterSection = new StackLayout();
                Grid.SetRow(windMeterSection, 5);
                Grid.SetColumn(windMeterSection, 0);
                Grid.SetRowSpan(windMeterSection, 3);
                Grid.SetColumnSpan(windMeterSection, 2);
                windMeterSection.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsWindMeterVisible");

                // The horizontal row keeps the wind meter label and switch on one line, and
                // EndAndExpand on the switch pushes it to the right edge.
                var windMeterRow = new StackLayout { Orientation = StackOrientation.Horizontal };

                var windMeterLabel = new Label { Text = LabelsAndPlaceHolders.WindMeterText };
                windMeterLabel.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsWindMeterVisible");
                windMeterLabel.Style = FindResource<Style>("ConditionsLabel");
                windMeterRow.Children.Add(windMeterLabel);

                var windMeterSwitch = new Switch();
                windMeterSwitch.HorizontalOptions = LayoutOptions.EndAndExpand;
                // No mode is given, so IsToggled uses its own default binding mode for WindMeter.
                windMeterSwitch.SetBinding(Switch.IsToggledProperty, "WindMeter");
                windMeterSwitch.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsWindMeterVisible");
                windMeterSwitch.VerticalOptions = LayoutOptions.Center;
                windMeterSwitch.Margin = FindResource<Thickness>("DefaultMargin");
                windMeterSwitch.AutomationId = Conditions.List;
                windMeterSwitch.SetBinding(VisualElement.IsEnabledProperty, "IsPrimaryApplicator");
                windMeterRow.Children.Add(windMeterSwitch);
                windMeterSection.Children.Add(windMeterRow);

                var meterBrandLayout = new StackLayout();
                // The meter brand block has its own flag, IsMeterBrandVisible. Nothing here ties
                // it to the switch's WindMeter value, so any link between the two has to come from
                // the binding context.
                meterBrandLayout.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsMeterBrandVisible");
                meterBrandLayout.Style = FindResource<Style>("DrameniaTextEntryLayout");

                var meterBrandLabel = new Label { Text = LabelsAndPlaceHolders.MeterBrandText };
                // This caption above the entry is shown or hidden by the length of MeterBrand
                // through StringLengthBooleanConverter. The entry's placeholder carries the same
                // text while the field is empty.
                meterBrandLabel.SetBinding(VisualElement.IsVisibleProperty, "MeterBrand", converter: FindResource<IValueConverter>("StringLengthBooleanConverter"));
                meterBrandLabel.Style = FindResource<Style>("ConditionsLabelAbove");
                meterBrandLayout.Children.Add(meterBrandLabel);

                var meterBrandEntry = new DrameniaTextEntry();
                // No mode is given, so the entry uses Entry.Text's default binding mode to write
                // typed text back to MeterBrand.
                meterBrandEntry.SetBinding(Entry.TextProperty, "MeterBrand");
                meterBrandEntry.Placeholder = LabelsAndPlaceHolders.MeterBrandText;
                meterBrandEntry.AutomationId = Conditions.List;
                meterBrandEntry.SetBinding(VisualElement.IsEnabledProperty, "IsPrimaryApplicator");
                meterBrandLayout.Children.Add(meterBrandEntry);
                windMeterSection.Children.Add(meterBrandLayout);
                grid.Children.Add(windMeterSection);

                // The grid is returned as object. All further configuration comes only through the
                // bindings set above once a context is applied.
                return grid;
            }

            /// <summary>
            /// Looks a key up in the owner's resources first, then in
            /// Application.Current.Resources. A key missing from both makes the application
            /// dictionary's indexer throw, and a null Application.Current fails before any lookup.
            /// </summary>
            private T FindResource<T>(string key)
            {
                if (root.Resources != null && root.Resources.TryGetValue(key, out var value))
                {
                    // This is a direct cast, not a conversion. A value type must be stored exactly
                    // as the requested type, so a plain double stored under DefaultRowHeight
                    // throws InvalidCastException instead of becoming a GridLength.
                    return (T)value;
                }

                return (T)Application.Current.Resources[key];
            }
        }
    }
}
