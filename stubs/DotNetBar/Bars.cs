// Stand-in for DevComponents DotNetBar (not served here): bars, items and dock sites as a panel holding a
// WinForms ToolStrip, written from the EMR forms' designer code.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItem : Component
    {
        public string Name { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>A tool bar button, shown as a ToolStripButton of its bar.</summary>
    public class ButtonItem : BaseItem
    {
        internal readonly ToolStripButton ToolItem = new ToolStripButton();

        public ButtonItem()
        {
            ToolItem.Click += delegate(object sender, EventArgs e)
            {
                if (Click != null)
                {
                    Click(this, e);
                }
            };
        }

        public event EventHandler Click;

        public string Text { get { return ToolItem.Text; } set { ToolItem.Text = value; } }
        public Image Image { get { return ToolItem.Image; } set { ToolItem.Image = value; } }
        public bool Enabled { get { return ToolItem.Enabled; } set { ToolItem.Enabled = value; } }
        public bool Visible { get { return ToolItem.Available; } set { ToolItem.Available = value; } }
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public eButtonImageListSelection ImageListSizeSelection { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public ePersonalizedMenus PersonalizedMenus { get; set; }
        public ePopupAnimation PopupAnimation { get; set; }
        public ePopupSide PopupSide { get; set; }
        public ePopupType PopupType { get; set; }
    }

    /// <summary>A docked tab of a bar; its control fills the bar.</summary>
    public class DockContainerItem : BaseItem
    {
        private Control control;

        public string Text { get; set; }
        public eTabItemColor PredefinedTabColor { get; set; }

        public Control Control
        {
            get { return control; }
            set
            {
                control = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                }
            }
        }
    }

    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly Bar owner;

        internal SubItemsCollection(Bar owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            owner.ItemAdded(item);
        }
    }

    /// <summary>A bar: a panel whose button items show on a ToolStrip filling it.</summary>
    public class Bar : Panel, ISupportInitialize
    {
        private readonly ToolStrip strip = new ToolStrip();

        public Bar()
        {
            Items = new SubItemsCollection(this);
            strip.Dock = DockStyle.Fill;
            strip.GripStyle = ToolStripGripStyle.Hidden;
        }

        public SubItemsCollection Items { get; private set; }
        public bool AntiAlias { get; set; }
        public bool AutoHide { get; set; }
        public int AutoHideAnimationTime { get; set; }
        public bool AutoHideTabTextAlwaysVisible { get; set; }
        public bool AutoSyncBarCaption { get; set; }
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
        public eBarType BarType { get; set; }
        public bool CloseSingleTab { get; set; }
        public eOrientation DockOrientation { get; set; }
        public eTabStripAlignment DockTabAlignment { get; set; }
        public eBorderType DockedBorderStyle { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public eBarImageSize ImageSize { get; set; }
        public eLayoutType LayoutType { get; set; }
        public ePopupAnimation PopupAnimation { get; set; }
        public eRenderMode RenderMode { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void ItemAdded(BaseItem item)
        {
            ButtonItem button = item as ButtonItem;
            if (button != null)
            {
                if (strip.Parent == null)
                {
                    Controls.Add(strip);
                }
                strip.Items.Add(button.ToolItem);
            }
        }
    }

    /// <summary>A dock site: a panel whose bar fills it.</summary>
    public class DockSite : Panel
    {
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
        public DocumentDockContainer DocumentDockContainer { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
        }
    }

    public class DocumentBaseContainer
    {
    }

    public class DocumentBarContainer : DocumentBaseContainer
    {
        /// <summary>
        /// The bar, width and height are dropped in this stub, unlike DotNetBar, where the
        /// container keeps the bar and its layout size; here only DockSite's fill docking places a
        /// bar.
        /// </summary>
        public DocumentBarContainer(Bar bar, int width, int height)
        {
        }
    }

    public class DocumentDockContainer : DocumentBaseContainer
    {
        public DocumentDockContainer()
        {
        }

        /// <summary>
        /// The documents and orientation are ignored in this stub, unlike DotNetBar, where they
        /// become the container's Documents and Orientation, so no split layout of bars is built
        /// here.
        /// </summary>
        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation)
        {
        }
    }

    /// <summary>The manager of the dock sites, kept as plain settings.</summary>
    public class DotNetBarManager : Component
    {
        private readonly List<eShortcut> autoDispatchShortcuts = new List<eShortcut>();

        public DotNetBarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<eShortcut> AutoDispatchShortcuts { get { return autoDispatchShortcuts; } }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public bool EnableFullSizeDock { get; set; }
        public eMenuDropShadow MenuDropShadow { get; set; }
        public Form ParentForm { get; set; }
        public ePopupAnimation PopupAnimation { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }
}
