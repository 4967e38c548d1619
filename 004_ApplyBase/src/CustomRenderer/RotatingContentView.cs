using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    /// <summary>
    /// Shows an instance of LandscapeViewType while its page is wider than tall, and of
    /// PortraitViewType otherwise (also before the page has a size). Each view is created once and
    /// kept, so turning the device back and forth keeps its state.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class RotatingContentView : ContentView
    {
        public static readonly BindableProperty PortraitViewTypeProperty = BindableProperty.Create(nameof(PortraitViewType),
            typeof(Type), typeof(RotatingContentView),
            propertyChanged: (b, o, n) => ((RotatingContentView)b).UpdateContent(resetPortrait: true));

        public static readonly BindableProperty LandscapeViewTypeProperty = BindableProperty.Create(nameof(LandscapeViewType),
            typeof(Type), typeof(RotatingContentView),
            propertyChanged: (b, o, n) => ((RotatingContentView)b).UpdateContent(resetLandscape: true));

        private View _portraitView;
        private View _landscapeView;

        public Type PortraitViewType
        {
            get => (Type)GetValue(PortraitViewTypeProperty);
            set => SetValue(PortraitViewTypeProperty, value);
        }

        public Type LandscapeViewType
        {
            get => (Type)GetValue(LandscapeViewTypeProperty);
            set => SetValue(LandscapeViewTypeProperty, value);
        }

        private bool IsLandscape()
        {
            Element element = this;
            while (element != null && !(element is Page))
            {
                element = element.Parent;
            }

            return element is Page page && page.Width > page.Height;
        }

        /// <summary>
        /// A turn of the device lays the page out anew, which lays this view out too.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            UpdateContent();
        }

        /// <summary>
        /// A new view type drops the view created from the old one.
        /// </summary>
        private void UpdateContent(bool resetPortrait = false, bool resetLandscape = false)
        {
            if (resetPortrait)
            {
                _portraitView = null;
            }

            if (resetLandscape)
            {
                _landscapeView = null;
            }

            var landscape = IsLandscape();
            var type = landscape ? LandscapeViewType : PortraitViewType;
            if (type == null)
            {
                return;
            }

            var view = landscape
                ? _landscapeView ??= (View)Activator.CreateInstance(type)
                : _portraitView ??= (View)Activator.CreateInstance(type);

            if (Content != view)
            {
                Content = view;
            }
        }
    }
}
