// Stand-in for DevComponents DotNetBar (not served here): its controls on the matching WinForms bases,
// written from the EMR forms' designer code.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItemControl : Control
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public eRenderMode RenderMode { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A label that paints its text with the given alignment.</summary>
    public class LabelX : BaseItemControl
    {
        public LabelX()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            TextLineAlignment = StringAlignment.Center;
        }

        /// <summary>
        /// BorderSide, BorderType, ImagePosition and TextOrientation are only stored and OnPaint
        /// never reads them, so no border or image is drawn, unlike DotNetBar's LabelX.
        /// </summary>
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        public eOrientation TextOrientation { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                format.Alignment = TextAlignment;
                format.LineAlignment = TextLineAlignment;
                format.Trimming = StringTrimming.EllipsisCharacter;
                // The text is drawn as it stands, so DotNetBar text-markup tags in Text show up
                // literally instead of being formatted as LabelX would format them.
                e.Graphics.DrawString(Text, Font, brush, ClientRectangle, format);
            }
        }
    }

    public class ButtonX : Button
    {
        /// <summary>
        /// These settings are only stored; the button paints as a plain WinForms Button, not with
        /// DotNetBar's colour tables.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public ePopupSide PopupSide { get; set; }
        public eRenderMode RenderMode { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eButtonTextAlignment TextAlignment { get; set; }
    }

    public class PanelEx : Panel
    {
        private readonly ItemStyle style = new ItemStyle();
        private readonly ItemStyle styleMouseDown = new ItemStyle();
        private readonly ItemStyle styleMouseOver = new ItemStyle();

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public DialogResult DialogResult { get; set; }
        /// <summary>
        /// Nothing here reads the style objects, so the panel paints and reacts to the mouse as a
        /// plain Panel, unlike DotNetBar's PanelEx.
        /// </summary>
        public ItemStyle Style { get { return style; } }
        public ItemStyle StyleMouseDown { get { return styleMouseDown; } }
        public ItemStyle StyleMouseOver { get { return styleMouseOver; } }
    }

    public class PanelDockContainer : PanelEx
    {
    }

    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    public class ExpandedChangeEventArgs : EventArgs
    {
    }

    /// <summary>A splitter that shows or hides its expandable control; a click toggles it.</summary>
    public class ExpandableSplitter : Splitter
    {
        private Control expandableControl;
        private bool expanded = true;

        public ExpandableSplitter()
        {
            Expandable = true;
        }

        public event ExpandChangeEventHandler ExpandedChanged;

        public bool Expandable { get; set; }
        public eShortcut Shortcut { get; set; }
        public eSplitterStyle Style { get; set; }

        public Control ExpandableControl
        {
            get { return expandableControl; }
            set
            {
                expandableControl = value;
                if (value != null)
                {
                    value.Visible = expanded;
                }
            }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value)
                {
                    return;
                }
                expanded = value;
                if (expandableControl != null)
                {
                    expandableControl.Visible = value;
                }
                if (ExpandedChanged != null)
                {
                    ExpandedChanged(this, new ExpandedChangeEventArgs());
                }
            }
        }

        /// <summary>
        /// The colour and scheme-part properties are only stored; the splitter paints as a plain
        /// Splitter, without the grip and expand button that DotNetBar draws from them.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color ExpandFillColor { get; set; }
        public Color ExpandLineColor { get; set; }
        public Color GripDarkColor { get; set; }
        public Color GripLightColor { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public Color HotExpandFillColor { get; set; }
        public Color HotExpandLineColor { get; set; }
        public Color HotGripDarkColor { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Expandable)
            {
                Expanded = !Expanded;
            }
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A check box; in radio-button style it unchecks its radio siblings.</summary>
    public class CheckBoxX : CheckBox
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public eCheckBoxPosition CheckBoxPosition { get; set; }
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        /// <summary>
        /// CheckValue is kept apart from Checked, unlike DotNetBar's CheckBoxX, where setting it
        /// sets the check state and reading it reports that state.
        /// </summary>
        public object CheckValue { get; set; }
        public eRenderMode RenderMode { get; set; }
        public eDotNetBarStyle Style { get; set; }

        protected override void OnClick(EventArgs e)
        {
            if (CheckBoxStyle == eCheckBoxStyle.RadioButton && Checked)
            {
                return;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (CheckBoxStyle == eCheckBoxStyle.RadioButton && Checked && Parent != null)
            {
                foreach (Control c in Parent.Controls)
                {
                    CheckBoxX other = c as CheckBoxX;
                    if (other != null && other != this && other.CheckBoxStyle == eCheckBoxStyle.RadioButton)
                    {
                        other.Checked = false;
                    }
                }
            }
            base.OnCheckedChanged(e);
        }
    }

    /// <summary>A combo box that also paints its items when the designer sets an owner-draw mode.</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        public eWatermarkBehavior WatermarkBehavior { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();
        private readonly InputButtonSettings buttonCustom = new InputButtonSettings();
        private readonly InputButtonSettings buttonCustom2 = new InputButtonSettings();

        public ElementStyle Border { get { return border; } }
        public InputButtonSettings ButtonCustom { get { return buttonCustom; } }
        public InputButtonSettings ButtonCustom2 { get { return buttonCustom2; } }
        public eRenderMode RenderMode { get; set; }
        public eWatermarkBehavior WatermarkBehavior { get; set; }
    }

    public class DataGridViewX : DataGridView
    {
    }

    /// <summary>A titled group of controls.</summary>
    public class GroupPanel : GroupBox
    {
        private readonly ElementStyle style = new ElementStyle();
        private readonly ElementStyle styleMouseDown = new ElementStyle();
        private readonly ElementStyle styleMouseOver = new ElementStyle();

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ePanelColorTable ColorTable { get; set; }
        public DialogResult DialogResult { get; set; }
        public ElementStyle Style { get { return style; } }
        public ElementStyle StyleMouseDown { get { return styleMouseDown; } }
        public ElementStyle StyleMouseOver { get { return styleMouseOver; } }
        public eTitleImagePosition TitleImagePosition { get; set; }
    }
}
