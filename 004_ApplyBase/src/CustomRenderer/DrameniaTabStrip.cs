using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Apply.Base.CustomRenderer.Models;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    /// <summary>
    /// Row of tabs built from ItemsSource. A change of SelectedIndex raises
    /// SelectedItemChangedEventArgs and runs SelectionChangedCommand with the new index; the
    /// platform renderer draws the tabs and sets SelectedIndex when one is picked.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class DrameniaTabStrip : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource),
            typeof(IList<DrameniaTabItem>), typeof(DrameniaTabStrip));

        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex),
            typeof(int), typeof(DrameniaTabStrip), 0, BindingMode.TwoWay, propertyChanged: OnSelectedIndexChanged);

        public static readonly BindableProperty SelectionChangedCommandProperty = BindableProperty.Create(nameof(SelectionChangedCommand),
            typeof(ICommand), typeof(DrameniaTabStrip));

        public static readonly BindableProperty TintColorProperty = BindableProperty.Create(nameof(TintColor),
            typeof(Color), typeof(DrameniaTabStrip), Color.Default);

        public static readonly BindableProperty FontColorProperty = BindableProperty.Create(nameof(FontColor),
            typeof(Color), typeof(DrameniaTabStrip), Color.Default);

        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize),
            typeof(NamedSize), typeof(DrameniaTabStrip), NamedSize.Default);

        /// <summary>
        /// Named after its argument type, as the views that handle it name it.
        /// </summary>
        public event EventHandler<SelectedItemChangedEventArgs> SelectedItemChangedEventArgs;

        public IList<DrameniaTabItem> ItemsSource
        {
            get => (IList<DrameniaTabItem>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public ICommand SelectionChangedCommand
        {
            get => (ICommand)GetValue(SelectionChangedCommandProperty);
            set => SetValue(SelectionChangedCommandProperty, value);
        }

        public Color TintColor
        {
            get => (Color)GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }

        public Color FontColor
        {
            get => (Color)GetValue(FontColorProperty);
            set => SetValue(FontColorProperty, value);
        }

        public NamedSize FontSize
        {
            get => (NamedSize)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        /// <summary>
        /// Runs after a two-way binding has written the index back to the view model, so handlers
        /// may read the view model's index.
        /// </summary>
        private static void OnSelectedIndexChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tabStrip = (DrameniaTabStrip)bindable;
            var index = (int)newValue;
            var items = tabStrip.ItemsSource;
            var item = index >= 0 && index < items?.Count ? items[index] : null;

            tabStrip.SelectedItemChangedEventArgs?.Invoke(tabStrip, new SelectedItemChangedEventArgs(item, index));

            if (tabStrip.SelectionChangedCommand?.CanExecute(index) == true)
            {
                tabStrip.SelectionChangedCommand.Execute(index);
            }
        }
    }
}
