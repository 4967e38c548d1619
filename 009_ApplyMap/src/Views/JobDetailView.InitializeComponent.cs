/*
 * Builds a popup that slides in from the bottom, bound to Job and listing its details and
 * comments; the handle runs GoBackExtension's command and a background tap closes it.
 */
namespace Apply.Map.Views {
    using Apply.Base.Helpers.Converters;
    using Apply.Core.Resources;
    using Prism.Navigation.Xaml;
    using Rg.Plugins.Popup.Animations;
    using Rg.Plugins.Popup.Enums;
    using System.Windows.Input;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.Xaml;
    using Xamarin.Forms.Xaml.Internals;

    public partial class JobDetailView : global::Rg.Plugins.Popup.Pages.PopupPage {

        private void InitializeComponent() {
            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);

            var resources = new ResourceDictionary();
            Resources = resources;

            var labelStyle = new Style(typeof(Label));
            labelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.White });
            labelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            resources.Add(labelStyle);

            var spanStyle = new Style(typeof(Span));
            spanStyle.Setters.Add(new Setter { Property = Span.TextColorProperty, Value = Color.White });
            spanStyle.Setters.Add(new Setter { Property = Span.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            resources.Add(spanStyle);

            var greenFrame = new Style(typeof(Frame));
            greenFrame.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 25d });
            greenFrame.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 25d });
            greenFrame.Setters.Add(new Setter { Property = Frame.CornerRadiusProperty, Value = 5f });
            greenFrame.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(5d) });
            greenFrame.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start });
            greenFrame.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Start });
            greenFrame.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.LimeGreen });
            greenFrame.Setters.Add(new Setter { Property = Frame.HasShadowProperty, Value = false });
            resources.Add("GreenFrame", greenFrame);
            resources.Add("StringLengthBooleanConverter", new StringLengthBooleanConverter());

            object FindResource(string key) =>
                Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];

            BackgroundColor = Color.Transparent;
            Padding = new Thickness(0d);
            CloseWhenBackgroundIsClicked = true;
            HasSystemPadding = true;
            Animation = new MoveAnimation {
                PositionIn = MoveAnimationOptions.Bottom,
                PositionOut = MoveAnimationOptions.Bottom,
                DurationIn = 400,
                DurationOut = 300,
                EasingIn = Easing.SinOut,
                EasingOut = Easing.SinIn,
                HasBackgroundAnimation = true
            };

            var rootGrid = new Grid {
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent,
                Padding = new Thickness(0d)
            };
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var jobGrid = new Grid {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)FindResource("DrameniaDarkGray"),
                Padding = new Thickness(0d)
            };
            Grid.SetRow(jobGrid, 1);
            Grid.SetColumn(jobGrid, 0);
            jobGrid.SetBinding(BindableObject.BindingContextProperty, new Binding("Job"));
            jobGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });
            jobGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });
            jobGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            jobGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            jobGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            jobGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });
            for (int row = 0; row < 5; row++) {
                jobGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            var jobNumberFrame = new Frame {
                BackgroundColor = Color.Red,
                HeightRequest = 30d,
                WidthRequest = 30d,
                CornerRadius = 15f,
                Padding = new Thickness(0d),
                Margin = new Thickness(3d, -15d, 0d, 0d),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetRow(jobNumberFrame, 0);
            Grid.SetColumn(jobNumberFrame, 0);
            Grid.SetColumnSpan(jobNumberFrame, 2);
            var jobNumberLabel = new Label {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            jobNumberLabel.SetBinding(Label.TextProperty, new Binding("JobNumber"));
            jobNumberFrame.Content = jobNumberLabel;
            jobGrid.Children.Add(jobNumberFrame);

            var handleLayout = new StackLayout {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Spacing = 0d,
                Margin = new Thickness(7.5)
            };
            Grid.SetRow(handleLayout, 0);
            Grid.SetColumn(handleLayout, 2);
            Grid.SetColumnSpan(handleLayout, 4);

            var closeTap = new TapGestureRecognizer();
            var goBackServices = new XamlServiceProvider();
            var goBackTarget = new SimpleValueTargetProvider(
                new object[] { closeTap, handleLayout, jobGrid, rootGrid, this },
                TapGestureRecognizer.CommandProperty,
                nameScope);
            goBackServices.Add(typeof(IProvideValueTarget), goBackTarget);
            goBackServices.Add(typeof(IReferenceProvider), goBackTarget);
            closeTap.Command = ((IMarkupExtension<ICommand>)new GoBackExtension()).ProvideValue(goBackServices);
            handleLayout.GestureRecognizers.Add(closeTap);

            handleLayout.Children.Add(new BoxView {
                BackgroundColor = (Color)FindResource("DetailsLabelColor"),
                HeightRequest = 8d,
                WidthRequest = 100d,
                CornerRadius = new CornerRadius(4),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0d)
            });
            handleLayout.Children.Add(new Image {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(-14d),
                Source = new FontImageSource {
                    Glyph = "\uE5C5",
                    FontFamily = (OnPlatform<string>)FindResource("MaterialFontFamily"),
                    Color = Color.White,
                    Size = 35d
                }
            });
            jobGrid.Children.Add(handleLayout);

            Span CaptionSpan(string text) => new Span {
                Text = text,
                TextColor = (Color)FindResource("DefaultLabelColor"),
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
            };

            Span BoundSpan(string path) {
                var span = new Span();
                span.SetBinding(Span.TextProperty, new Binding(path));
                return span;
            }

            void AddDetail(Label label, int row, int column, FormattedString text) {
                Grid.SetRow(label, row);
                Grid.SetColumn(label, column);
                label.FormattedText = text;
                jobGrid.Children.Add(label);
            }

            var ticketText = new FormattedString();
            ticketText.Spans.Add(CaptionSpan(LabelsAndPlaceHolders.TicketNumber));
            ticketText.Spans.Add(new Span { Text = "\n" });
            ticketText.Spans.Add(new Span { Text = "#" });
            ticketText.Spans.Add(BoundSpan("TicketNumber"));
            var ticketLabel = new Label();
            Grid.SetColumnSpan(ticketLabel, 2);
            AddDetail(ticketLabel, 1, 1, ticketText);

            var customerText = new FormattedString();
            customerText.Spans.Add(CaptionSpan(LabelsAndPlaceHolders.Customer));
            customerText.Spans.Add(new Span { Text = "\n" });
            customerText.Spans.Add(BoundSpan("CustomerName"));
            AddDetail(new Label(), 1, 3, customerText);

            var fieldText = new FormattedString();
            fieldText.Spans.Add(CaptionSpan(LabelsAndPlaceHolders.Field));
            fieldText.Spans.Add(new Span { Text = "\n" });
            fieldText.Spans.Add(BoundSpan("FieldDescription"));
            AddDetail(new Label(), 1, 4, fieldText);

            var cropText = new FormattedString();
            cropText.Spans.Add(CaptionSpan(LabelsAndPlaceHolders.Crop));
            cropText.Spans.Add(new Span { Text = "\n", TextColor = (Color)FindResource("DefaultLabelColor") });
            cropText.Spans.Add(BoundSpan("CropName"));
            var cropLabel = new Label();
            Grid.SetColumnSpan(cropLabel, 2);
            AddDetail(cropLabel, 2, 1, cropText);

            var chemistryText = new FormattedString();
            chemistryText.Spans.Add(CaptionSpan(LabelsAndPlaceHolders.CropChemistry));
            chemistryText.Spans.Add(new Span { Text = "\n" });
            chemistryText.Spans.Add(BoundSpan("CropChemistryType"));
            AddDetail(new Label(), 2, 3, chemistryText);

            var areaText = new FormattedString();
            areaText.Spans.Add(CaptionSpan(LabelsAndPlaceHolders.Area));
            areaText.Spans.Add(new Span { Text = "\n" });
            areaText.Spans.Add(BoundSpan("AcresApplied"));
            areaText.Spans.Add(new Span { Text = " " });
            areaText.Spans.Add(new Span { Text = LabelsAndPlaceHolders.Acres });
            AddDetail(new Label(), 2, 4, areaText);

            var separator = new BoxView {
                Style = (Style)FindResource("SeparatorStyle"),
                Margin = new Thickness(0d, 10d, 0d, 10d)
            };
            Grid.SetRow(separator, 3);
            Grid.SetColumn(separator, 0);
            Grid.SetColumnSpan(separator, 6);
            jobGrid.Children.Add(separator);

            var commentsGrid = new Grid {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0d)
            };
            Grid.SetRow(commentsGrid, 4);
            Grid.SetColumn(commentsGrid, 1);
            Grid.SetColumnSpan(commentsGrid, 4);
            commentsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            commentsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            commentsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            commentsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            void AddComment(int row, string path) {
                var hasText = (IValueConverter)FindResource("StringLengthBooleanConverter");

                var iconFrame = new Frame { Style = (Style)FindResource("GreenFrame") };
                Grid.SetRow(iconFrame, row);
                Grid.SetColumn(iconFrame, 0);
                iconFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding(path, converter: hasText));
                iconFrame.Content = new Image {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Source = new FontImageSource {
                        Glyph = "\uE0CB",
                        FontFamily = (OnPlatform<string>)FindResource("MaterialFontFamily"),
                        Color = Color.White,
                        Size = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
                    }
                };
                commentsGrid.Children.Add(iconFrame);

                var commentLabel = new Label();
                Grid.SetRow(commentLabel, row);
                Grid.SetColumn(commentLabel, 1);
                commentLabel.SetBinding(Label.TextProperty, new Binding(path));
                commentLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(path, converter: hasText));
                commentsGrid.Children.Add(commentLabel);
            }

            AddComment(0, "ApplicatorComments");
            AddComment(1, "AdditionalComments");

            jobGrid.Children.Add(commentsGrid);
            rootGrid.Children.Add(jobGrid);
            Content = rootGrid;
        }
    }
}
