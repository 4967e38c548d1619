// Stand-in for the renderer bases and helpers of Xamarin.Forms' Android platform layer (Xamarin.Forms.Platform.Android,
// .AppCompat) that the Android head (002) derives from and calls: each renderer is a stand-in ViewGroup holding its
// native control, set up from its element and kept in step with the element's properties; cells, colours, drawables by
// name and image sources as 002 uses them.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Xamarin.Forms.Internals;
using AColor = Android.Graphics.Color;
using AListView = Android.Widget.ListView;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
    {
        public VisualElementChangedEventArgs(VisualElement oldElement, VisualElement newElement)
            : base(oldElement, newElement)
        {
        }
    }

    public interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        VisualElement Element { get; }

        AView View { get; }

        void SetElement(VisualElement element);

        SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint);
    }

    public abstract class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context)
            : base(context)
        {
        }

        public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        AView IVisualElementRenderer.View => this;

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        /// <summary>Attaches the element: its property changes reach OnElementPropertyChanged from now on.</summary>
        public void SetElement(TElement element)
        {
            // A null element is accepted here and only detaches the old one, unlike Xamarin.Forms,
            // which throws ArgumentNullException for a null element.
            var oldElement = Element;
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            }
            Element = element;
            if (element != null)
            {
                element.PropertyChanged += OnElementPropertyChanged;
            }
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
        }

        public virtual SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint)
        {
            // The constraints are wrapped here as AtMost sizes, and the result is divided by
            // density into device-independent units. Xamarin.Forms instead passes both arguments
            // on as ready-made measure specs and returns the measured size in pixels. Example: at
            // density 2, a control measured 200 by 80 pixels gives 100 by 40 here.
            Measure(MeasureSpec.MakeMeasureSpec(widthConstraint, MeasureSpecMode.AtMost), MeasureSpec.MakeMeasureSpec(heightConstraint, MeasureSpecMode.AtMost));
            return new SizeRequest(new Size(MeasuredWidth / Resources.DisplayMetrics.Density, MeasuredHeight / Resources.DisplayMetrics.Density));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) =>
            ElementChanged?.Invoke(this, new VisualElementChangedEventArgs(e.OldElement, e.NewElement));

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
            {
                Element.PropertyChanged -= OnElementPropertyChanged;
            }
            base.Dispose(disposing);
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context)
            : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
            {
                RemoveView(Control);
            }
            Control = control;
            if (control != null)
            {
                AddView(control);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Control != null)
            {
                RemoveView(Control);
                Control.Dispose();
                Control = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>An EditText showing the entry's text and placeholder.</summary>
    public class EntryRenderer : ViewRenderer<Entry, EditText>
    {
        public EntryRenderer(Context context)
            : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    SetNativeControl(new EditText(Context));
                }
                Control.Text = e.NewElement.Text;
                Control.Hint = e.NewElement.Placeholder;
            }
            base.OnElementChanged(e);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Entry.TextProperty.PropertyName)
            {
                Control.Text = Element.Text;
            }
            else if (e.PropertyName == Entry.PlaceholderProperty.PropertyName)
            {
                Control.Hint = Element.Placeholder;
            }
            base.OnElementPropertyChanged(sender, e);
        }
    }

    /// <summary>An EditText showing the picker's selected item, its title as hint.</summary>
    public class PickerRenderer : ViewRenderer<Picker, EditText>
    {
        public PickerRenderer(Context context)
            : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    SetNativeControl(new EditText(Context));
                }
                UpdatePicker();
            }
            base.OnElementChanged(e);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Picker.SelectedIndexProperty.PropertyName || e.PropertyName == Picker.TitleProperty.PropertyName)
            {
                UpdatePicker();
            }
            base.OnElementPropertyChanged(sender, e);
        }

        private void UpdatePicker()
        {
            Control.Hint = Element.Title;
            Control.Text = Element.SelectedIndex >= 0 && Element.SelectedIndex < Element.Items.Count ? Element.Items[Element.SelectedIndex] : null;
        }
    }

    /// <summary>An EditText showing the date in the picker's format; the dialog's OK sets the element's date.</summary>
    public class DatePickerRenderer : ViewRenderer<DatePicker, EditText>
    {
        public DatePickerRenderer(Context context)
            : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    SetNativeControl(new EditText(Context));
                }
                Control.Text = e.NewElement.Date.ToString(e.NewElement.Format);
            }
            base.OnElementChanged(e);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == DatePicker.DateProperty.PropertyName || e.PropertyName == DatePicker.FormatProperty.PropertyName)
            {
                Control.Text = Element.Date.ToString(Element.Format);
            }
            base.OnElementPropertyChanged(sender, e);
        }

        /// <summary>The date dialog; month is zero-based as on Android.</summary>
        protected virtual DatePickerDialog CreateDatePickerDialog(int year, int month, int day)
        {
            var dialog = new DatePickerDialog(Context, year, month, day);
            dialog.SetButton("OK", (s, e) => Element.Date = dialog.DatePicker.DateTime.Date);
            return dialog;
        }
    }

    /// <summary>A ListView whose rows are the table's cells, each made by the cell renderer registered for it.</summary>
    public class TableViewRenderer : ViewRenderer<TableView, AListView>
    {
        public TableViewRenderer(Context context)
            : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TableView> e)
        {
            if (e.OldElement != null)
            {
                e.OldElement.Root.CollectionChanged -= OnRootChanged;
            }
            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    SetNativeControl(new AListView(Context));
                }
                e.NewElement.Root.CollectionChanged += OnRootChanged;
                Control.Adapter = new CellAdapter(Context, e.NewElement);
            }
            base.OnElementChanged(e);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(TableView.Root))
            {
                Control.Adapter = new CellAdapter(Context, Element);
            }
            base.OnElementPropertyChanged(sender, e);
        }

        private void OnRootChanged(object sender, NotifyCollectionChangedEventArgs e) => (Control?.Adapter as CellAdapter)?.NotifyDataSetChanged();

        private sealed class CellAdapter : BaseAdapter<Cell>
        {
            private readonly Context _context;
            private readonly TableView _table;

            public CellAdapter(Context context, TableView table)
            {
                _context = context;
                _table = table;
            }

            /// <summary>
            /// The rows are just all sections' cells in order, so sections of 2 and 3 cells give 5
            /// rows. Section titles get no header row here, unlike the table adapter in
            /// Xamarin.Forms, which adds one for each section.
            /// </summary>
            public override int Count => _table.Root.Sum(s => s.Count);

            public override Cell this[int position] => _table.Root.SelectMany(s => s).ElementAt(position);

            public override long GetItemId(int position) => position;

            public override AView GetView(int position, AView convertView, ViewGroup parent)
            {
                var cell = this[position];
                var renderer = Registrar.Registered.GetHandlerForObject<CellRenderer>(cell) ?? (cell is TextCell ? new TextCellRenderer() : new CellRenderer());
                return renderer.GetCell(cell, convertView, parent, _context);
            }
        }
    }

    public class CellRenderer : IRegisterable
    {
        public AView GetCell(Cell item, AView convertView, ViewGroup parent, Context context) => GetCellCore(item, convertView, parent, context);

        protected virtual AView GetCellCore(Cell item, AView convertView, ViewGroup parent, Context context) => new LinearLayout(context);
    }

    /// <summary>A row of the cell's text over its detail.</summary>
    public class TextCellRenderer : CellRenderer
    {
        /// <summary>
        /// convertView is ignored and a new layout is built for every row. Xamarin.Forms instead
        /// reuses the recycled cell view when it is given one.
        /// </summary>
        protected override AView GetCellCore(Cell item, AView convertView, ViewGroup parent, Context context)
        {
            var cell = (TextCell)item;
            var layout = new LinearLayout(context) { Orientation = global::Android.Widget.Orientation.Vertical };
            layout.SetMinimumHeight((int)(48 * context.Resources.DisplayMetrics.Density));
            layout.SetPadding(16, 8, 16, 8);
            layout.AddView(new TextView(context) { Text = cell.Text });
            layout.AddView(new TextView(context) { Text = cell.Detail });
            return layout;
        }
    }

    public static class ColorExtensions
    {
        public static AColor ToAndroid(this Color self) =>
            new AColor((byte)(byte.MaxValue * self.R), (byte)(byte.MaxValue * self.G), (byte)(byte.MaxValue * self.B), (byte)(byte.MaxValue * self.A));

        /// <summary>The colour for every state but disabled, which keeps the colour the defaults give it.</summary>
        public static ColorStateList ToAndroidPreserveDisabled(this Color color, ColorStateList defaults)
        {
            // The disabled colour is read from the defaults for the empty state set, and the
            // disabled state is listed first. Xamarin.Forms reads it for the disabled state and
            // lists the enabled state first.
            var disabled = defaults.GetColorForState(Array.Empty<int>(), color.ToAndroid());
            return new ColorStateList(new[] { new[] { -global::Android.Resource.Attribute.StateEnabled }, Array.Empty<int>() }, new int[] { disabled, color.ToAndroid() });
        }
    }

    public static class ResourceManager
    {
        /// <summary>The app's drawable id for a file name (extension and case ignored); 0 when there is none.</summary>
        public static int GetDrawableByName(string name) =>
            string.IsNullOrEmpty(name) ? 0 : global::Android.ResourceTable.GetId("drawable", Path.GetFileNameWithoutExtension(name).ToLowerInvariant());
    }

    public interface IImageSourceHandler : IRegisterable
    {
        Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default);
    }

    public sealed class ImageLoaderSourceHandler : IImageSourceHandler
    {
        public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default)
        {
            using var stream = await ((IStreamImageSource)imagesource).GetStreamAsync(cancelationToken).ConfigureAwait(false);
            return stream == null ? null : BitmapFactory.DecodeStream(stream);
        }
    }

    public sealed class StreamImagesourceHandler : IImageSourceHandler
    {
        public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default)
        {
            using var stream = await ((IStreamImageSource)imagesource).GetStreamAsync(cancelationToken).ConfigureAwait(false);
            return stream == null ? null : BitmapFactory.DecodeStream(stream);
        }
    }

    /// <summary>A file source is an app drawable by name, else a file on disk.</summary>
    public sealed class FileImageSourceHandler : IImageSourceHandler
    {
        public Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default)
        {
            var file = ((FileImageSource)imagesource).File;
            var id = ResourceManager.GetDrawableByName(file);
            if (id != 0)
            {
                return Task.FromResult(BitmapFactory.DecodeResource(context.Resources, id));
            }
            using var stream = File.Exists(file) ? File.OpenRead(file) : null;
            return Task.FromResult(stream == null ? null : BitmapFactory.DecodeStream(stream));
        }
    }

    /// <summary>A glyph's bitmap: square, of the source's size; the glyph itself is not drawn headless.</summary>
    public sealed class FontImageSourceHandler : IImageSourceHandler
    {
        public Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default)
        {
            var side = Math.Max(1, (int)(((FontImageSource)imagesource).Size * context.Resources.DisplayMetrics.Density));
            return Task.FromResult(Bitmap.CreateBitmap(side, side, Bitmap.Config.Argb8888));
        }
    }
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    /// <summary>
    /// A navigation page's toolbar (inflated from FormsAppCompatActivity.ToolbarResource when the app has that layout):
    /// its title is the current page's, its navigation icon shows when there is a page to go back to or a flyout, and on
    /// a flyout's root page it toggles the flyout. As on a device, a push or pop on the shown page completes once its
    /// transition is over: on a later turn of the main loop.
    /// </summary>
    public class NavigationPageRenderer : VisualElementRenderer<NavigationPage>
    {
        private AndroidX.AppCompat.Widget.Toolbar _toolbar;
        private FlyoutPage _flyoutPage;

        public NavigationPageRenderer(Context context)
            : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
        {
            if (e.NewElement != null && _toolbar == null)
            {
                var layout = FormsAppCompatActivity.ToolbarResource;
                _toolbar = (layout != 0 && global::Android.ResourceTable.GetName("layout", layout) != null
                    ? new LayoutInflater(Context).Inflate(layout, null) as AndroidX.AppCompat.Widget.Toolbar
                    : null) ?? new AndroidX.AppCompat.Widget.Toolbar(Context);
                AddView(_toolbar);
            }
            if (e.NewElement != null)
            {
                ((INavigationPageController)e.NewElement).PushRequested += OnNavigationRequested;
                ((INavigationPageController)e.NewElement).PopRequested += OnNavigationRequested;
                UpdateToolbar();
            }
            base.OnElementChanged(e);
        }

        private static void OnNavigationRequested(object sender, NavigationRequestedEventArgs e)
        {
            var done = new TaskCompletionSource<bool>();
            global::Android.OS.Looper.MainLooper.Post(() => done.SetResult(true));
            e.Task = done.Task;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == NavigationPage.CurrentPageProperty.PropertyName)
            {
                UpdateToolbar();
            }
            base.OnElementPropertyChanged(sender, e);
        }

        private void UpdateToolbar()
        {
            _flyoutPage = null;
            for (var parent = Element.Parent; parent != null && _flyoutPage == null; parent = parent.Parent)
            {
                _flyoutPage = parent as FlyoutPage;
            }
            _toolbar.Title = Element.CurrentPage?.Title;
            // The icon is a plain white ColorDrawable that is kept once set. Xamarin.Forms shows a
            // back arrow or a drawer icon here.
            _toolbar.NavigationIcon = Element.StackDepth > 1 || _flyoutPage != null ? _toolbar.NavigationIcon ?? new ColorDrawable(AColor.White) : null;
            // The flyout's drawer toggle: on the root page the icon opens or closes the flyout.
            _toolbar.NavigationListener = _flyoutPage != null && Element.StackDepth == 1 ? () => _flyoutPage.IsPresented = !_flyoutPage.IsPresented : null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element is INavigationPageController controller)
            {
                controller.PushRequested -= OnNavigationRequested;
                controller.PopRequested -= OnNavigationRequested;
            }
            base.Dispose(disposing);
        }
    }
}
