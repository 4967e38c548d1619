/*
 * Lets a toolbar item show or hide itself through a bindable IsVisible property. When the value
 * changes, the item adds itself to or removes itself from its ParentPage's ToolbarItems, with the
 * change queued onto the main thread. ParentPage has to be set before IsVisible changes, because
 * changing ParentPage alone never moves the item.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    [ExcludeFromCodeCoverage]
    public class BindableToolbarItem : ToolbarItem
    {
        public static readonly BindableProperty IsVisibleProperty =
            BindableProperty.Create(nameof(IsVisible),
                typeof(bool),
                typeof(BindableToolbarItem),
                true,
                BindingMode.TwoWay,
                propertyChanged: OnIsVisibleChanged);

        /// <summary>
        /// Setting ParentPage runs no callback, so a page assigned after IsVisible has changed
        /// leaves the toolbar as it was.
        /// </summary>
        public static readonly BindableProperty ParentPageProperty =
            BindableProperty.Create(nameof(ParentPage),
                typeof(Page),
                typeof(BindableToolbarItem),
                null,
                BindingMode.OneTime);
        
        public bool IsVisible
        {
            get => (bool) GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        public Page ParentPage
        {
            get => (Page) GetValue(ParentPageProperty);
            set => SetValue(ParentPageProperty, value);
        }

        private static void OnIsVisibleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Without a page or its toolbar collection there is nothing to update, so the change
            // is dropped.
            if (!(bindable is BindableToolbarItem item) || item.ParentPage?.ToolbarItems == null)
            {
                return;
            }
            
            switch (newValue)
            {
                case bool val when val:
                    // The Contains check keeps the item from being added twice, while the Add
                    // itself runs later on the main thread.
                    if (!item.ParentPage.ToolbarItems.Contains(item))
                    {
                        Device.BeginInvokeOnMainThread(() => item.ParentPage.ToolbarItems.Add(item));
                    }
                    break;
                case bool val when !val:
                    if (item.ParentPage.ToolbarItems.Contains(item))
                    {
                        Device.BeginInvokeOnMainThread(() => item.ParentPage.ToolbarItems.Remove(item));
                    }
                    break;     
            }
        }
    }
}
