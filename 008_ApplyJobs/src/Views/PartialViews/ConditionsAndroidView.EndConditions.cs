/*
 * Builds, in code, a four-row, two-column grid of end-of-job conditions: end time, temperature,
 * wind speed and wind direction, each with a caption in column 0 and an input in column 1. Every
 * control binds by path to the binding context it inherits, so row visibility comes from the
 * ConditionsVisibility flags and editing follows IsPrimaryApplicator. LoadDataTemplate uses
 * AddConditionLabel and AddDialogValue for the repeated row shapes, and all three read styles,
 * sizes and converters through GetResource, which checks the view's own Resources before the
 * application's.
 */
using Xamarin.Forms;
using Apply.Base.CustomRenderer;
using Apply.Core.AutomationIdList;
using Apply.Core.Resources;

namespace Apply.Jobs.Views.PartialViews
{
    public partial class ConditionsAndroidView : ScrollView
    {
        private object LoadDataTemplate()
        {
            // Both columns are 5-star, so each gets 5/(5+5), half the width; the four rows share
            // one height resource.
            var root = new Grid
            {
                Style = GetResource<Style>("ConditionsGrid"),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GetResource<GridLength>("DefaultRowHeight") },
                    new RowDefinition { Height = GetResource<GridLength>("DefaultRowHeight") },
                    new RowDefinition { Height = GetResource<GridLength>("DefaultRowHeight") },
                    new RowDefinition { Height = GetResource<GridLength>("DefaultRowHeight") }
                }
            };

            // A headless layout gets no native view of its own, so visual properties set on this
            // grid itself would not be drawn.
            CompressedLayout.SetIsHeadless(root, true);
            root.SizeChanged += Grid_OnSizeChanged;

            AddConditionLabel(root, 0, LabelsAndPlaceHolders.EndTimeText, "ConditionsVisibility.IsEndTimeVisible");

            var endTimePicker = new DrameniaTimePicker
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Margin = GetResource<Thickness>("DefaultMargin"),
                VerticalOptions = LayoutOptions.Center,
                AutomationId = Conditions.List
            };
            endTimePicker.SetBinding(DrameniaTimePicker.TimeProperty, "EndTime");
            // The caption and the picker bind to the same flag, so the whole row appears or
            // disappears together.
            endTimePicker.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsEndTimeVisible");
            // Set once rather than bound, so the font size does not follow the binding context.
            endTimePicker.SetValue(DrameniaTimePicker.FontSizeProperty, NamedSize.Large);
            endTimePicker.SetBinding(VisualElement.IsEnabledProperty, "IsPrimaryApplicator");
            // Column 1, row 0, beside the end-time caption.
            root.Children.Add(endTimePicker, 1, 0);

            AddConditionLabel(root, 1, LabelsAndPlaceHolders.TemperatureText, "ConditionsVisibility.IsEndTemperatureVisible");
            // Temperature uses its own margin of 20 on the right, while wind speed below uses
            // DefaultMargin.
            AddDialogValue(
                root,
                row: 1,
                placeholder: LabelsAndPlaceHolders.TemperatureText,
                valuePath: "EndTemperature",
                visibilityPath: "ConditionsVisibility.IsEndTemperatureVisible",
                commandPath: "ShowEndTemperatureDialogCommand",
                margin: new Thickness(0, 5, 20, 5));

            AddConditionLabel(root, 2, LabelsAndPlaceHolders.WindSpeedText, "ConditionsVisibility.IsEndWindSpeedVisible");
            AddDialogValue(
                root,
                row: 2,
                placeholder: LabelsAndPlaceHolders.WindSpeedText,
                valuePath: "EndWindSpeed",
                visibilityPath: "ConditionsVisibility.IsEndWindSpeedVisible",
                commandPath: "ShowEndWindSpeedDialogCommand",
                margin: GetResource<Thickness>("DefaultMargin"));

            AddConditionLabel(root, 3, LabelsAndPlaceHolders.WindDirectionText, "ConditionsVisibility.IsEndWindDirectionVisible");

            var windDirectionPicker = new DrameniaPicker
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Title = LabelsAndPlaceHolders.WindDirectionText,
                Margin = GetResource<Thickness>("DefaultMargin"),
                AutomationId = Conditions.List
            };
            windDirectionPicker.SetValue(DrameniaPicker.TextAlignmentProperty, TextAlignment.End);
            windDirectionPicker.SetBinding(Picker.ItemsSourceProperty, "Directions");
            // TwoWay is given explicitly so a chosen direction is written back to
            // EndWindDirection; the other bindings keep their property's default mode.
            windDirectionPicker.SetBinding(Picker.SelectedItemProperty, new Binding("EndWindDirection", BindingMode.TwoWay));
            windDirectionPicker.SetBinding(VisualElement.IsVisibleProperty, "ConditionsVisibility.IsEndWindDirectionVisible");
            windDirectionPicker.SetBinding(VisualElement.IsEnabledProperty, "IsPrimaryApplicator");
            root.Children.Add(windDirectionPicker, 1, 3);

            return root;
        }

        /// <summary>
        /// Places a styled caption in column 0 of the given row and hides it with the same flag as
        /// that row's input.
        /// </summary>
        private void AddConditionLabel(Grid grid, int row, string text, string visibilityPath)
        {
            var label = new Label
            {
                Text = text,
                Style = GetResource<Style>("ConditionsLabel")
            };
            label.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);

            grid.Children.Add(label, 0, row);
        }

        /// <summary>
        /// Puts a tappable stack in column 1 of the given row that runs the command found at
        /// commandPath and shows either placeholder text or the current value.
        /// </summary>
        private void AddDialogValue(
            Grid grid,
            int row,
            string placeholder,
            string valuePath,
            string visibilityPath,
            string commandPath,
            Thickness margin)
        {
            var layout = new TappableStackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                Margin = margin,
                AutomationId = Conditions.List
            };
            layout.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            layout.SetBinding(TappableStackLayout.CommandProperty, commandPath);
            // Together with the colour binding on the value label, this makes the row both inert
            // and differently coloured when IsPrimaryApplicator changes.
            layout.SetBinding(VisualElement.IsEnabledProperty, "IsPrimaryApplicator");

            var placeholderLabel = new Label
            {
                Text = placeholder,
                TextColor = GetResource<Color>("SecondaryPrimaryBlue"),
                HorizontalTextAlignment = TextAlignment.End,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            };
            // Both labels read valuePath, but through different converters, so which label shows
            // depends on those converters' results for the current value.
            placeholderLabel.SetBinding(
                VisualElement.IsVisibleProperty,
                new Binding(valuePath, converter: GetResource<IValueConverter>("InverseStringLengthBooleanConverter")));

            var valueLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.End,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            };
            valueLabel.SetBinding(Label.TextProperty, valuePath);
            valueLabel.SetBinding(
                VisualElement.IsVisibleProperty,
                new Binding(valuePath, converter: GetResource<IValueConverter>("StringLengthBooleanConverter")));
            valueLabel.SetBinding(
                Label.TextColorProperty,
                new Binding("IsPrimaryApplicator", converter: GetResource<IValueConverter>("BoolToEnabledColorConverter")));

            // Added placeholder first, then value, so they stack in that order inside the layout.
            layout.Children.Add(placeholderLabel);
            layout.Children.Add(valueLabel);

            grid.Children.Add(layout, 1, row);
        }

        /// <summary>
        /// Looks a key up in the view's Resources first, so a local entry wins over an application
        /// entry with the same key; if neither has it, the application dictionary's indexer throws,
        /// and a value of the wrong type fails the cast.
        /// </summary>
        private T GetResource<T>(string key)
        {
            // Resources may be null when the view defines no local dictionary, hence the check
            // before TryGetValue.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (T)value;
            }

            return (T)Application.Current.Resources[key];
        }
    }
}
