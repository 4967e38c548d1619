// Stand-in for Android.Views, Android.Widget (Mono.Android), AndroidX.AppCompat's Toolbar and Material's
// FloatingActionButton / TextInputEditText, written from the Android head's (002) calls. Views keep the values set on
// them, measure plainly (text by its length and size), hold their children, and the inflater builds a view tree from
// the app's layout XML (see ResourceTable) or the framework layouts 002 names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace Android.Views
{
    /// <summary>
    /// Imitates Android's view classes with plain state: views store what is set on them, a
    /// ViewGroup keeps a child list and measures each child that is not Gone with no constraint,
    /// and text, images and linear layouts give simple size estimates. LayoutInflater turns the
    /// app's layout XML, found through ResourceTable, into a view tree, resolving ids, strings,
    /// colours, shape drawables and dp or sp sizes. TabHost keeps its TabSpecs in step with the
    /// TabWidget's indicator children, and ListView rebuilds its rows from its adapter whenever the
    /// data changes.
    /// </summary>
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 0x40000000,
        AtMost = int.MinValue,
    }

    [Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 0x01,
        Center = 0x11,
        Start = 0x00800003,
        End = 0x00800005,
    }

    public enum WindowFeatures
    {
        ActionBar = 8,
    }

    public enum SoftInput
    {
        StateAlwaysVisible = 5,
    }

    public abstract class ActionMode : Java.Lang.Object
    {
    }

    public class Window : Java.Lang.Object
    {
        private readonly HashSet<WindowFeatures> _features = new HashSet<WindowFeatures>();

        public SoftInput SoftInputMode { get; private set; }

        public bool RequestFeature(WindowFeatures featureId) => _features.Add(featureId);

        public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;
    }

    public class View : Java.Lang.Object
    {
        private bool _selected;
        private Drawable _background;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public Resources Resources => Context?.Resources ?? Resources.System;

        public ViewGroup Parent { get; internal set; }

        public int Id { get; set; }

        public string ContentDescription { get; set; }

        public ViewStates Visibility { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public Drawable Background
        {
            get => _background;
            set
            {
                _background = value;
                RefreshDrawableState();
            }
        }

        public ColorStateList BackgroundTintList { get; set; }

        public bool LongClickable { get; set; } = true;

        public float Rotation { get; set; }

        public int MinimumHeight { get; private set; }

        public int MinimumWidth { get; private set; }

        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingRight { get; private set; }

        public int PaddingBottom { get; private set; }

        public int MeasuredWidth { get; private set; }

        public int MeasuredHeight { get; private set; }

        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public bool Selected
        {
            get => _selected;
            set
            {
                _selected = value;
                RefreshDrawableState();
            }
        }

        public event EventHandler Click;

        public void SetBackground(Drawable background) => Background = background;

        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);

        public void SetMinimumHeight(int minHeight) => MinimumHeight = minHeight;

        public void SetMinimumWidth(int minWidth) => MinimumWidth = minWidth;

        public void SetPadding(int left, int top, int right, int bottom) =>
            (PaddingLeft, PaddingTop, PaddingRight, PaddingBottom) = (left, top, right, bottom);

        /// <summary>Runs the click handlers, as a tap does; tells whether there were any.</summary>
        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public T FindViewById<T>(int id) where T : View => FindViewTraversal(id) as T;

        /// <summary>
        /// A view has id 0 until one is set (inflated views without android:id too), so looking up
        /// 0 returns the first view without an id; on Android an unset id is NO_ID (-1) and
        /// findViewById(NO_ID) gives null.
        /// </summary>
        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var (w, h) = OnMeasureContent(widthMeasureSpec, heightMeasureSpec);
            MeasuredWidth = Resolve(Math.Max(MinimumWidth, w + PaddingLeft + PaddingRight), LayoutParameters?.Width, widthMeasureSpec);
            MeasuredHeight = Resolve(Math.Max(MinimumHeight, h + PaddingTop + PaddingBottom), LayoutParameters?.Height, heightMeasureSpec);
        }

        /// <summary>
        /// Stores only this view's bounds and places no children, unlike Android's layout, which
        /// calls onLayout to position them.
        /// </summary>
        public void Layout(int l, int t, int r, int b) => (Left, Top, Width, Height) = (l, t, r - l, b - t);

        /// <summary>Draws the background, then the content.</summary>
        public virtual void Draw(Canvas canvas)
        {
            Background?.Draw(canvas);
            OnDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        /// <summary>The content's own size (without padding) for the given specs.</summary>
        internal virtual (int Width, int Height) OnMeasureContent(int widthMeasureSpec, int heightMeasureSpec) => (0, 0);

        private static int Resolve(int wanted, int? fixedSize, int spec)
        {
            // A fixed size wins only when positive, so MATCH_PARENT (-1) is sized from the content
            // like wrap content rather than filling the parent: content 120 px wide under an
            // AtMost 1080 spec measures 120.
            var size = fixedSize > 0 ? fixedSize.Value : wanted;
            var mode = (MeasureSpecMode)(spec & unchecked((int)0xC0000000));
            var limit = MeasureSpec.GetSize(spec);
            return mode == MeasureSpecMode.Exactly ? limit : mode == MeasureSpecMode.AtMost ? Math.Min(size, limit) : size;
        }

        private void RefreshDrawableState() =>
            _background?.SetState(_selected ? new[] { Android.Resource.Attribute.StateSelected } : Array.Empty<int>());

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;

            public static int GetSize(int measureSpec) => measureSpec & 0x3FFFFFFF;
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context)
            : base(context)
        {
        }

        public int ChildCount => _children.Count;

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        public void AddView(View child)
        {
            // A child that already has a parent is moved here silently; Android throws
            // IllegalStateException and asks for removeView first.
            child.Parent?.RemoveView(child);
            child.LayoutParameters ??= new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            child.Parent = this;
            _children.Add(child);
        }

        public virtual void RemoveView(View view)
        {
            if (_children.Remove(view))
            {
                view.Parent = null;
            }
        }

        public virtual void RemoveAllViews()
        {
            _children.ForEach(c => c.Parent = null);
            _children.Clear();
        }

        internal override View FindViewTraversal(int id) =>
            base.FindViewTraversal(id) ?? _children.Select(c => c.FindViewTraversal(id)).FirstOrDefault(v => v != null);

        /// <summary>Children placed over each other: the largest child.</summary>
        internal override (int Width, int Height) OnMeasureContent(int widthMeasureSpec, int heightMeasureSpec)
        {
            var sizes = MeasureChildren(widthMeasureSpec, heightMeasureSpec);
            return (sizes.Select(s => s.Width).DefaultIfEmpty().Max(), sizes.Select(s => s.Height).DefaultIfEmpty().Max());
        }

        internal List<(int Width, int Height)> MeasureChildren(int widthMeasureSpec, int heightMeasureSpec)
        {
            var unspecified = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            var sizes = new List<(int, int)>();
            foreach (var child in _children.Where(c => c.Visibility != ViewStates.Gone))
            {
                // Every child gets an unspecified spec whatever this group's own specs are, so
                // children are never limited to the parent's size as Android's getChildMeasureSpec
                // would limit them.
                child.Measure(unspecified, unspecified);
                sizes.Add((child.MeasuredWidth, child.MeasuredHeight));
            }
            return sizes;
        }

        public override void Draw(Canvas canvas)
        {
            base.Draw(canvas);
            foreach (var child in _children.Where(c => c.Visibility == ViewStates.Visible))
            {
                // Children draw on the same canvas without being translated to their Left and Top,
                // unlike Android's dispatchDraw.
                child.Draw(canvas);
            }
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(LayoutParams source)
                : base(source.Width, source.Height)
            {
            }

            public int LeftMargin { get; private set; }

            public int TopMargin { get; private set; }

            public int RightMargin { get; private set; }

            public int BottomMargin { get; private set; }

            public void SetMargins(int left, int top, int right, int bottom) =>
                (LeftMargin, TopMargin, RightMargin, BottomMargin) = (left, top, right, bottom);
        }
    }

    /// <summary>Builds view trees from layout XML: element names are view classes, android:id / text / hint / visibility / layout sizes are read.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        public LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        /// <summary>The layout's view tree; attached to root when asked (then root is returned). An unknown layout throws.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = resource == Android.Resource.Layout.SimpleListItemSingleChoice
                ? new TextView(Context) { Id = Android.Resource.Id.Text1 }
                : Build(LoadLayout(resource));
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        private static XElement LoadLayout(int resource)
        {
            var name = ResourceTable.GetName("layout", resource);
            using var stream = name == null ? null : ResourceTable.Open("layout", name + ".xml");
            return stream == null
                ? throw new Resources.NotFoundException($"Resource ID #0x{resource:x} (layout {name})")
                : XDocument.Load(stream).Root;
        }

        private View Build(XElement element)
        {
            var tag = element.Name.LocalName;
            var simple = tag.Substring(tag.LastIndexOf('.') + 1);
            // Matches only the tag's simple name among this assembly's view types, ignoring the
            // package; an unknown tag becomes a LinearLayout when it has children and a plain View
            // otherwise, where Android throws an InflateException.
            var type = typeof(View).Assembly.GetTypes().FirstOrDefault(t => t.Name == simple && typeof(View).IsAssignableFrom(t) && !t.IsAbstract)
                ?? (element.HasElements ? typeof(LinearLayout) : typeof(View));
            var view = (View)Activator.CreateInstance(type, Context);
            view.Id = ParseId((string)element.Attribute(AndroidNs + "id"));
            view.LayoutParameters = new ViewGroup.LayoutParams(ParseSize((string)element.Attribute(AndroidNs + "layout_width")), ParseSize((string)element.Attribute(AndroidNs + "layout_height")));
            view.Visibility = (string)element.Attribute(AndroidNs + "visibility") switch
            {
                "gone" => ViewStates.Gone,
                "invisible" => ViewStates.Invisible,
                _ => ViewStates.Visible,
            };
            view.Background = ParseDrawable((string)element.Attribute(AndroidNs + "background"));
            if (ParseDimension((string)element.Attribute(AndroidNs + "padding")) is int padding)
            {
                view.SetPadding(padding, padding, padding, padding);
            }
            view.SetMinimumWidth(ParseDimension((string)element.Attribute(AndroidNs + "minWidth")) ?? 0);
            view.SetMinimumHeight(ParseDimension((string)element.Attribute(AndroidNs + "minHeight")) ?? 0);
            if (view is TextView text)
            {
                text.Text = ParseString((string)element.Attribute(AndroidNs + "text"));
                text.Hint = ParseString((string)element.Attribute(AndroidNs + "hint"));
                // Only trailing s, p, d and i letters are trimmed and the number is kept as sp:
                // "12px" fails to parse and keeps the current size of 14, while Android accepts
                // px.
                text.TextSize = float.TryParse(((string)element.Attribute(AndroidNs + "textSize"))?.TrimEnd('s', 'p', 'd', 'i'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var size) ? size : text.TextSize;
            }
            if (view is LinearLayout linear)
            {
                linear.Orientation = (string)element.Attribute(AndroidNs + "orientation") == "vertical" ? Android.Widget.Orientation.Vertical : Android.Widget.Orientation.Horizontal;
            }
            if (view is ViewGroup group)
            {
                foreach (var child in element.Elements())
                {
                    var childView = Build(child);
                    var layoutParams = childView.LayoutParameters;
                    group.AddView(childView);
                    childView.LayoutParameters = layoutParams;
                }
            }
            return view;
        }

        /// <summary>A colour ("#…", "@color/name") as a ColorDrawable; an app drawable that is a &lt;shape&gt; as a GradientDrawable.</summary>
        private static Drawable ParseDrawable(string value)
        {
            if (value == null || !value.StartsWith("@drawable/", StringComparison.Ordinal))
            {
                return ParseColor(value) is Color color ? new ColorDrawable(color) : null;
            }
            using var stream = ResourceTable.Open("drawable", value.Substring(10) + ".xml");
            var shape = stream == null ? null : XDocument.Load(stream).Root;
            if (shape?.Name.LocalName != "shape")
            {
                return null;
            }
            var drawable = new GradientDrawable();
            drawable.SetShape((string)shape.Attribute(AndroidNs + "shape") == "oval" ? ShapeType.Oval : ShapeType.Rectangle);
            if (ParseColor((string)shape.Element("solid")?.Attribute(AndroidNs + "color")) is Color solid)
            {
                drawable.SetColor(solid);
            }
            return drawable;
        }

        /// <summary>A literal, or "@string/name" from the app's values files.</summary>
        private static string ParseString(string value) =>
            value != null && value.StartsWith("@string/", StringComparison.Ordinal) ? ResourceTable.GetValue("string", ResourceTable.GetId("string", value.Substring(8))) : value;

        private static Color? ParseColor(string value) =>
            value == null ? null
            : value.StartsWith("#", StringComparison.Ordinal) ? Color.ParseColor(value)
            : value.StartsWith("@color/", StringComparison.Ordinal) && ResourceTable.GetValue("color", ResourceTable.GetId("color", value.Substring(7))) is string color ? Color.ParseColor(color)
            : null;

        /// <summary>"@+id/name" / "@id/name" from the app's Resource.Id, "@android:id/name" from the framework's.</summary>
        private static int ParseId(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return 0;
            }
            var name = value.Substring(value.IndexOf('/') + 1);
            return value.StartsWith("@android:", StringComparison.Ordinal) ? ResourceTable.GetId("id", name, framework: true) : ResourceTable.GetId("id", name);
        }

        private int ParseSize(string value) => value switch
        {
            null => ViewGroup.LayoutParams.WrapContent,
            "match_parent" or "fill_parent" => ViewGroup.LayoutParams.MatchParent,
            "wrap_content" => ViewGroup.LayoutParams.WrapContent,
            _ => ParseDimension(value) is int px && px > 0 ? px : ViewGroup.LayoutParams.WrapContent,
        };

        /// <summary>"12dp" / "12dip" / "12sp" / "12px" in pixels; null when absent or unreadable.</summary>
        private int? ParseDimension(string value)
        {
            var unit = value == null ? null : new[] { "dip", "dp", "sp", "px" }.FirstOrDefault(u => value.EndsWith(u, StringComparison.Ordinal));
            if (unit == null || !float.TryParse(value[..^unit.Length], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var number))
            {
                return null;
            }
            var type = unit == "px" ? Android.Util.ComplexUnitType.Px : unit == "sp" ? Android.Util.ComplexUnitType.Sp : Android.Util.ComplexUnitType.Dip;
            // The cast truncates: 1dp at density 2.625 gives 2 px, where Android's
            // dimension-to-pixel conversion rounds to 3.
            return (int)Android.Util.TypedValue.ApplyDimension(type, number, Context.Resources.DisplayMetrics);
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        None = 1,
        Next = 5,
        Done = 6,
    }
}

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public class TextView : View
    {
        public TextView(Context context)
            : base(context)
        {
        }

        public string Text { get; set; }

        public string Hint { get; set; }

        public float TextSize { get; set; } = 14;

        public int CurrentTextColor { get; private set; } = unchecked((int)0xDE000000);

        public GravityFlags Gravity { get; set; } = GravityFlags.Start;

        public ColorStateList HintTextColors { get; private set; } = ColorStateList.ValueOf(new Color(unchecked((int)0x61000000)));

        public InputTypes InputType { get; set; } = InputTypes.ClassText;

        /// <summary>
        /// Handlers are dropped and the event is never raised, unlike Android, which raises it on
        /// the keyboard's action key.
        /// </summary>
        public event EventHandler<EditorActionEventArgs> EditorAction { add { } remove { } }

        public void SetText(string text, BufferType type) => Text = text;

        public void SetTextColor(Color color) => CurrentTextColor = color;

        public void SetHintTextColor(ColorStateList colors) => HintTextColors = colors;

        /// <summary>Text measured plainly: 0.6 of the text size (dp) a character wide, 1.2 of it a line high.</summary>
        internal override (int Width, int Height) OnMeasureContent(int widthMeasureSpec, int heightMeasureSpec)
        {
            var px = Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Sp, TextSize, Resources.DisplayMetrics);
            return ((int)Math.Ceiling((Text ?? Hint ?? string.Empty).Length * px * 0.6), (int)Math.Ceiling(px * 1.2));
        }

        public enum BufferType
        {
            Normal = 0,
        }

        public class EditorActionEventArgs : EventArgs
        {
            public ImeAction ActionId { get; }

            public bool Handled { get; set; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context)
            : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context)
            : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context)
            : base(context)
        {
        }

        public int ImageResource { get; private set; }

        public Bitmap ImageBitmap { get; private set; }

        public ScaleType ImageScaleType { get; private set; }

        public void SetImageResource(int resId) => (ImageResource, ImageBitmap) = (resId, null);

        public void SetImageBitmap(Bitmap bm) => (ImageBitmap, ImageResource) = (bm, 0);

        public void SetScaleType(ScaleType scaleType) => ImageScaleType = scaleType;

        /// <summary>The image's size: the bitmap's, else 24 dp square when an image is set.</summary>
        internal override (int Width, int Height) OnMeasureContent(int widthMeasureSpec, int heightMeasureSpec)
        {
            var side = ImageResource != 0 ? (int)(24 * Resources.DisplayMetrics.Density) : 0;
            return ImageBitmap != null ? (ImageBitmap.Width, ImageBitmap.Height) : (side, side);
        }

        public sealed class ScaleType : Java.Lang.Object
        {
            private readonly string _name;

            private ScaleType(string name)
            {
                _name = name;
            }

            public static ScaleType CenterInside { get; } = new ScaleType("CENTER_INSIDE");

            public override string ToString() => _name;
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context)
            : base(context)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context)
            : base(context)
        {
        }
    }

    /// <summary>Children in a row or a column.</summary>
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context)
            : base(context)
        {
        }

        public Orientation Orientation { get; set; }

        internal override (int Width, int Height) OnMeasureContent(int widthMeasureSpec, int heightMeasureSpec)
        {
            var sizes = MeasureChildren(widthMeasureSpec, heightMeasureSpec);
            return Orientation == Orientation.Vertical
                ? (sizes.Select(s => s.Width).DefaultIfEmpty().Max(), sizes.Sum(s => s.Height))
                : (sizes.Sum(s => s.Width), sizes.Select(s => s.Height).DefaultIfEmpty().Max());
        }
    }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context)
            : base(context)
        {
        }

        public DateTime DateTime { get; set; } = DateTime.Today;
    }

    /// <summary>The row of tab indicators of a TabHost.</summary>
    public class TabWidget : LinearLayout
    {
        public TabWidget(Context context)
            : base(context)
        {
        }

        public int TabCount => ChildCount;

        public int DividerPadding { get; set; }

        public View GetChildTabViewAt(int index) => GetChildAt(index);
    }

    /// <summary>Tabs whose indicators sit in the TabWidget (@android:id/tabs); clicking one, or setting CurrentTab, selects it.</summary>
    public class TabHost : FrameLayout
    {
        private readonly List<TabSpec> _tabs = new List<TabSpec>();
        private int _currentTab = -1;

        public TabHost(Context context)
            : base(context)
        {
        }

        public TabWidget TabWidget { get; private set; }

        /// <summary>The frame (@android:id/tabcontent) that holds the tabs' content views.</summary>
        public FrameLayout TabContentView => FindViewById<FrameLayout>(Android.Resource.Id.Tabcontent);

        public event EventHandler<TabChangeEventArgs> TabChanged;

        public int CurrentTab
        {
            get => _currentTab;
            set
            {
                if (value < 0 || value >= Math.Min(_tabs.Count, TabWidget?.TabCount ?? 0) || value == _currentTab)
                {
                    return;
                }
                // Only the indicators' Selected flags change; no content view is shown or hidden,
                // since a spec's ContentId is never read, unlike Android's TabHost.
                _currentTab = value;
                for (var i = 0; i < TabWidget.TabCount; i++)
                {
                    TabWidget.GetChildTabViewAt(i).Selected = i == value;
                }
                TabChanged?.Invoke(this, new TabChangeEventArgs(_tabs[value].Tag));
            }
        }

        public void Setup()
        {
            TabWidget = FindViewById<TabWidget>(Android.Resource.Id.Tabs)
                ?? throw new InvalidOperationException("Your TabHost must have a TabWidget whose id attribute is 'android.R.id.tabs'");
        }

        public TabSpec NewTabSpec(string tag) => new TabSpec(tag);

        public void AddTab(TabSpec tabSpec)
        {
            // The widget is the list of tabs: indicators removed from it directly are gone from the host too.
            _tabs.RemoveRange(Math.Min(TabWidget.TabCount, _tabs.Count), Math.Max(0, _tabs.Count - TabWidget.TabCount));
            _tabs.Add(tabSpec);
            // A spec without an indicator gets a TextView showing its tag, where Android's addTab
            // throws IllegalArgumentException; a missing content is not checked either.
            var indicator = tabSpec.Indicator ?? new TextView(Context) { Text = tabSpec.Tag };
            var index = _tabs.Count - 1;
            indicator.Click += (s, e) => CurrentTab = index;
            TabWidget.AddView(indicator);
            if (_currentTab == -1)
            {
                CurrentTab = 0;
            }
        }

        public void SetCurrentTabByTag(string tag)
        {
            var index = _tabs.FindIndex(t => t.Tag == tag);
            if (index >= 0)
            {
                CurrentTab = index;
            }
        }

        public void ClearAllTabs()
        {
            // The tab content frame keeps its children here, while Android's clearAllTabs also
            // empties it.
            TabWidget?.RemoveAllViews();
            _tabs.Clear();
            _currentTab = -1;
        }

        public class TabSpec : Java.Lang.Object
        {
            internal TabSpec(string tag)
            {
                Tag = tag;
            }

            public string Tag { get; }

            public View Indicator { get; private set; }

            public int ContentId { get; private set; }

            public TabSpec SetIndicator(View view)
            {
                Indicator = view;
                return this;
            }

            public TabSpec SetContent(int viewId)
            {
                ContentId = viewId;
                return this;
            }
        }

        public class TabChangeEventArgs : EventArgs
        {
            public TabChangeEventArgs(string tabId)
            {
                TabId = tabId;
            }

            public string TabId { get; }
        }
    }

    public interface IListAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }

        long GetItemId(int position);

        View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        internal event EventHandler DataSetChanged;

        public abstract int Count { get; }

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged() => DataSetChanged?.Invoke(this, EventArgs.Empty);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    /// <summary>Rows inflated from a layout, the item's text put into the TextView with the given id.</summary>
    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        private readonly Context _context;
        private readonly int _resource;
        private readonly int _textViewResourceId;
        private readonly T[] _objects;

        public ArrayAdapter(Context context, int resource, int textViewResourceId, T[] objects)
        {
            _context = context;
            _resource = resource;
            _textViewResourceId = textViewResourceId;
            _objects = objects;
        }

        public override int Count => _objects.Length;

        public override T this[int position] => _objects[position];

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? new LayoutInflater(_context).Inflate(_resource, parent, false);
            var text = _textViewResourceId == 0 ? view as TextView : view.FindViewById<TextView>(_textViewResourceId);
            text.Text = _objects[position]?.ToString();
            return view;
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context)
            : base(context)
        {
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }

            public View View { get; }

            public int Position { get; }

            public long Id { get; }
        }
    }

    /// <summary>Rows made by its adapter (again each time the adapter's data changes); a row click raises ItemClick.</summary>
    public class ListView : AdapterView
    {
        private IListAdapter _adapter;

        public ListView(Context context)
            : base(context)
        {
        }

        public Drawable Divider { get; set; }

        public int DividerHeight { get; set; }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public IListAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter is BaseAdapter old)
                {
                    old.DataSetChanged -= OnDataSetChanged;
                }
                _adapter = value;
                if (_adapter is BaseAdapter added)
                {
                    added.DataSetChanged += OnDataSetChanged;
                }
                OnDataSetChanged(this, EventArgs.Empty);
            }
        }

        public bool PerformItemClick(View view, int position, long id)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return ItemClick != null;
        }

        private void OnDataSetChanged(object sender, EventArgs e)
        {
            RemoveAllViews();
            for (var i = 0; i < (_adapter?.Count ?? 0); i++)
            {
                // Every row is built at once with no convertView, and rebuilt on each data change;
                // Android creates only the visible rows and recycles them.
                var row = _adapter.GetView(i, null, this);
                if (row != null)
                {
                    AddView(row);
                }
            }
        }
    }
}

namespace AndroidX.AppCompat
{
    /// <summary>AppCompat's resources that 002 names.</summary>
    public sealed class Resource
    {
        public sealed class Id
        {
            public static int action_bar = 0x7e0b0001;
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context)
            : base(context)
        {
        }

        public Drawable NavigationIcon { get; set; }

        public string Title { get; set; }

        public event EventHandler<NavigationClickEventArgs> NavigationClick;

        /// <summary>The listener the toolbar's renderer set; a NavigationClick handler replaces it, as on Android.</summary>
        internal Action NavigationListener { get; set; }

        /// <summary>A tap on the navigation icon.</summary>
        public void PerformNavigationClick()
        {
            if (NavigationClick != null)
            {
                NavigationClick(this, new NavigationClickEventArgs(this));
            }
            else
            {
                NavigationListener?.Invoke();
            }
        }

        public class NavigationClickEventArgs : EventArgs
        {
            public NavigationClickEventArgs(View v)
            {
                V = v;
            }

            public View V { get; }
        }
    }
}

namespace Google.Android.Material.FloatingActionButton
{
    public class FloatingActionButton : ImageView
    {
        public FloatingActionButton(Context context)
            : base(context)
        {
        }

        public int RippleColor { get; set; }
    }
}

namespace Google.Android.Material.TextField
{
    public class TextInputEditText : EditText
    {
        public TextInputEditText(Context context)
            : base(context)
        {
        }
    }
}
