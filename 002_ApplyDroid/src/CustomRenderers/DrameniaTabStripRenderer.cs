/*
 * Renders the tab strip as a native TabHost inflated from a layout. Each item in ItemsSource
 * becomes one tab, whose tag is its index as a string and whose indicator is an inflated view.
 * That view shows a state-based background, the item's text and a badge with its BadgeCount. A tab
 * change runs that item's Command and writes the index to SelectedIndex, while a SelectedIndex
 * change moves the current tab. An ItemsSource change redraws existing tabs, adds missing ones and
 * rebuilds them all when the list shrinks.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Apply.Base.CustomRenderer;
using Apply.Base.CustomRenderer.Models;
using Apply.Droid.CustomRenderers;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using R = global::Android.Resource;
using View = Android.Views.View;
using RelativeLayout = Android.Widget.RelativeLayout;

[assembly: ExportRenderer(typeof(DrameniaTabStrip), typeof(DrameniaTabStripRenderer))]
namespace Apply.Droid.CustomRenderers
{
    public class DrameniaTabStripRenderer : ViewRenderer<DrameniaTabStrip, LinearLayout>
    {
        /// <summary>
        /// Context used to get the layout inflater, both for the main layout and for each tab view.
        /// </summary>
        readonly Context _context;
        LinearLayout _mainLayout;
        TabHost _tabHost;
        /// <summary>
        /// Stroke width in dp of a tab's outline when it is selected or pressed; unselected idle
        /// tabs get width 0.
        /// </summary>
        const int StrokeWidth = 2;
        const int Padding = -3; //***** important to remove top/bottom spacing so button will render perfectly

        public DrameniaTabStripRenderer(Context context) : base(context)
        {
            _context = context;
        }


        /// <summary>
        /// Redraws the tab already at index with the item now at that index in ItemsSource, and is
        /// used when the list is replaced. The handler is removed before it is added, so an item
        /// seen again is subscribed only once.
        /// </summary>
        private void UpdateTabItem(int index)
        {
            if (_tabHost?.TabWidget == null || Element?.ItemsSource?.Count == 0)
                return;

            var currentItem = Element?.ItemsSource?[index];
            if (currentItem == null) return;

            var tab = _tabHost.TabWidget.GetChildTabViewAt(index);
            if (tab == null) return;

            SetBackgroundSelector(tab, Element.BackgroundColor, Element.TintColor, Resources.DisplayMetrics);
            UpdateTextView(tab, currentItem, Element.FontSize, Element.FontColor);
            UpdateBadgeView(tab, currentItem);
            currentItem.PropertyChanged -= TabItem_PropertyChanged;
            currentItem.PropertyChanged += TabItem_PropertyChanged;
        }

        void TabItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The badge is redrawn on the tab that shows the item now; an item no longer in
            // ItemsSource redraws no tab.
            var tabItem = sender as DrameniaTabItem;
            var index = Element?.ItemsSource?.IndexOf(tabItem) ?? -1;
            // nameof yields just "BadgeCount", so only badge changes trigger a redraw here; other
            // item properties are shown anew only when ItemsSource changes.
            if (e?.PropertyName == nameof(tabItem.BadgeCount) && index >= 0)
                UpdateBadgeView(_tabHost?.TabWidget?.GetChildTabViewAt(index), tabItem);
        }

        static void SetBackgroundSelector(View tab, Color tabBackgroundColor, Color tintColor, DisplayMetrics displayMetrics)
        {
            // The background goes on the tab view's inner relative layout; a tab view without that
            // layout is left unstyled.
            var tabView = tab?.FindViewById<RelativeLayout>(Resource.Id.relativeLayoutTabItem);
            if (tabView == null) return;

            var backgroundSelector = new StateListDrawable(); //select,unselect
            // StateListDrawable uses the first entry whose states match. A pressed tab, selected
            // or not, therefore reaches only the third entry. A selected idle tab gets the
            // outline, and an unselected idle tab gets none.
            backgroundSelector.AddState(new int[] { R.Attribute.StateSelected, -R.Attribute.StatePressed }, GetDrawable(tabBackgroundColor, tintColor, StrokeWidth, displayMetrics));
            backgroundSelector.AddState(new int[] { -R.Attribute.StatePressed, -R.Attribute.StateSelected }, GetDrawable(tabBackgroundColor, tintColor, 0, displayMetrics));
            backgroundSelector.AddState(new int[] { R.Attribute.StatePressed }, GetDrawable(tabBackgroundColor, tintColor, StrokeWidth, displayMetrics));

            // Leaving a state fades the old drawable out over 500 ms.
            backgroundSelector.SetExitFadeDuration(500);
            tabView.SetBackground(backgroundSelector);
        }

        static Drawable GetDrawable(Color color, Color strokeColor, int strokeWidth, DisplayMetrics displayMetrics)
        {
            // Builds a filled rectangle with a stroke of strokeWidth dp in strokeColor, wrapped in
            // a one-layer LayerDrawable so that it can be inset.
            var layer = new GradientDrawable();
            layer.SetColor(color.ToAndroid());
            //stroke
            layer.SetStroke(Common.UnitHelper.ConvertDpToPixel(displayMetrics, strokeWidth), strokeColor.ToAndroid());
            layer.SetShape(ShapeType.Rectangle);

            //padding
            var drawable = new LayerDrawable(new Drawable[] { layer });
            var padding = Common.UnitHelper.ConvertDpToPixel(displayMetrics, Padding);
            // With Padding at -3 dp, the rectangle reaches 3 dp past the view on the left, top and
            // right, while its bottom edge stays at the view's bottom.
            drawable.SetLayerInset(0, padding, padding, padding, 0); //left,top,right,bottom

            return drawable;
        }

        static void UpdateTextView(View tab, DrameniaTabItem tabItem, NamedSize fontSize, Color textColor)
        {
            var textView = tab?.FindViewById<TextView>(Resource.Id.textViewTitle);
            if (textView == null) return;

            textView.SetText(tabItem?.Text, TextView.BufferType.Normal);
            // The text size is the platform size a Label would get for the strip's NamedSize.
            textView.TextSize = (float)Device.GetNamedSize(fontSize, typeof(Label));
            textView.SetTextColor(textColor.ToAndroid());
        }

        static void UpdateBadgeView(View tab, DrameniaTabItem tabItem)
        {
            var badgeTextView = tab?.FindViewById<TextView>(Resource.Id.textViewBadge);
            if (badgeTextView == null) return;

            // A null item or a count of zero or less hides the badge with Gone, so it takes no
            // space; a positive count such as 4 shows "4".
            if (tabItem?.BadgeCount > 0)
            {
                badgeTextView.SetText(tabItem.BadgeCount.ToString(), TextView.BufferType.Normal);
                badgeTextView.Visibility = ViewStates.Visible;
                badgeTextView.TextSize = (float)Device.GetNamedSize(NamedSize.Medium, typeof(Label));
            }
            else
                badgeTextView.Visibility = ViewStates.Gone;
        }

        void LoadAllTabItems(int startIndex = 0)
        {
            // A null ItemsSource adds nothing; startIndex lets tabs be appended after existing
            // ones.
            if (Element?.ItemsSource == null)
                return;

            for (var i = startIndex; i < Element?.ItemsSource.Count; i++)
                AddTabItem(i);
        }

        void AddTabItem(int index)
        {
            if (index < 0) return;

            var tabItem = Element?.ItemsSource?[index];
            if (tabItem == null || _tabHost == null) return;

            // The tag is the index as a string; SetSelectedTab and Tabhost_TabChanged rely on this
            // to map tags back to list positions.
            var tabSpec = _tabHost.NewTabSpec(index.ToString());
            if (tabSpec == null)
                return;

            var inflator = (LayoutInflater)_context?.GetSystemService(Context.LayoutInflaterService);
            var customTabView = inflator?.Inflate(Resource.Layout.approw_custom_tabitem, null);
            if (customTabView != null)
            {
                SetBackgroundSelector(customTabView, Element.BackgroundColor, Element.TintColor, Resources.DisplayMetrics);
                UpdateTextView(customTabView, tabItem, Element.FontSize, Element.FontColor);
                UpdateBadgeView(customTabView, tabItem);
                // Later BadgeCount changes redraw the badge of the tab that shows the item then.
                tabItem.PropertyChanged -= TabItem_PropertyChanged;
                tabItem.PropertyChanged += TabItem_PropertyChanged;
            }

            tabSpec.SetIndicator(customTabView);
            // Every tab points at the same content container, so switching tabs changes only which
            // indicator is selected, not the content view.
            tabSpec.SetContent(Resource.Id.relativeLayoutMainContainerTab);
            _tabHost?.AddTab(tabSpec);
        }

        void AddTabHostEventHandlers()
        {
            if (_tabHost == null)
                return;

            _tabHost.TabChanged += Tabhost_TabChanged;
        }

        void CustomizeTabHostView()
        {
            var tabWidget = _tabHost?.FindViewById<TabWidget>(Android.Resource.Id.Tabs);

            // Gives each tab view 2 raw pixels of horizontal padding and sets the divider padding,
            // also in pixels.
            for (var i = 0; i < tabWidget?.ChildCount; i++)
                tabWidget?.GetChildTabViewAt(i)?.SetPadding(2, 0, 2, 0);

            if (_tabHost?.TabWidget != null)
                _tabHost.TabWidget.DividerPadding = 5;
        }

        void SetSelectedTab()
        {
            // Selects the tab whose tag matches SelectedIndex; a null or negative index, or one
            // greater than the item count, falls back to tab 0. Moving to a different tab raises
            // TabChanged, which runs that item's command and writes the same index back.
            if (Element?.SelectedIndex != null && Element?.SelectedIndex >= 0 && Element?.SelectedIndex <= Element?.ItemsSource?.Count)
                _tabHost?.SetCurrentTabByTag(Element?.SelectedIndex.ToString());
            else
                _tabHost.CurrentTab = 0;
        }

        private void Tabhost_TabChanged(object sender, TabHost.TabChangeEventArgs e)
        {
            if (Element == null)
                return;

            // TabId is the tab's tag, its index string; a null id is read as tab 0.
            var currentTabIndex = int.Parse(e?.TabId ?? "0");

            // The item's command runs with a null parameter before SelectedIndex is updated.
            Element.ItemsSource?[currentTabIndex]?.Command?.Execute(null);
            Element.SelectedIndex = currentTabIndex;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<DrameniaTabStrip> e)
        {
            base.OnElementChanged(e);
            // Setup runs only for the first element; if the inflated layout has no TabHost, the
            // renderer gets no native control.
            if (e?.NewElement == null || e.OldElement != null) return;

            _mainLayout = (((LayoutInflater)_context.GetSystemService(Context.LayoutInflaterService))?.Inflate(Resource.Layout.approw_main_tabhost_full, null) as LinearLayout);

            _tabHost = _mainLayout?.FindViewById<TabHost>(Resource.Id.tabHost);
            if (_tabHost == null) return;

            // TabHost needs Setup before tabs can be added to it.
            _tabHost.Setup();
            LoadAllTabItems();
            // TabChanged is hooked after the tabs exist, so adding the first tab, which makes that
            // tab current, does not run an item command.
            AddTabHostEventHandlers();
            CustomizeTabHostView();

            SetNativeControl(_mainLayout);

            // The selection is set with the handler already hooked, so an initial SelectedIndex
            // other than 0 runs that item's command.
            SetSelectedTab();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (_tabHost == null || string.IsNullOrWhiteSpace(e?.PropertyName))
                return;

            if (e.PropertyName == DrameniaTabStrip.ItemsSourceProperty.PropertyName)
            {
                // Going back to tab 0 first keeps the current tab valid while surplus tabs are
                // removed; TabChanged is unhooked till the tabs are done, so the selection stays.
                _tabHost.TabChanged -= Tabhost_TabChanged;
                _tabHost.CurrentTab = 0;
                // For example, with 5 tabs and a new list of 3, all tabs are cleared and rebuilt
                // as 3. With a new list of 7, tabs 0 to 4 are redrawn and tabs 5 and 6 are added.
                if (_tabHost.TabWidget.TabCount > Element?.ItemsSource?.Count)
                {
                    // A TabHost drops its tab specs only all at once, and ClearAllTabs empties the
                    // content frame too, so the tabs' content view goes back; every tab is then added
                    // anew.
                    var content = _tabHost.FindViewById<RelativeLayout>(Resource.Id.relativeLayoutMainContainerTab);
                    _tabHost.ClearAllTabs();
                    _tabHost.TabContentView.AddView(content);
                }
                for (var i = 0; i < _tabHost.TabWidget.TabCount; i++)
                {
                    UpdateTabItem(i);
                }
                for (var i = _tabHost.TabWidget.TabCount; i < Element?.ItemsSource?.Count; i++)
                {
                    AddTabItem(i);
                }
                // The handler is hooked again only after the tabs are done; SetSelectedTab then
                // moves to the bound index, which can run that item's command.
                AddTabHostEventHandlers();
                SetSelectedTab();

            }

            if (e.PropertyName == DrameniaTabStrip.SelectedIndexProperty.PropertyName)
                SetSelectedTab();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_tabHost == null)
                    return;

                // Unhooking first keeps the reset to tab 0 and the clearing from running item
                // commands or writing SelectedIndex.
                _tabHost.TabChanged -= Tabhost_TabChanged;
                _tabHost.CurrentTab = 0;
                _tabHost.ClearAllTabs();
            }

            base.Dispose(disposing);
        }

    }
}
