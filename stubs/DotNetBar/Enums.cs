// Stand-in for DevComponents DotNetBar (not served here): the enums the EMR forms set, as plain values.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Each enum holds only the members the forms set, so its numeric values need not equal
    /// DotNetBar's; eDotNetBarStyle there, for instance, also has OfficeXP and VS2005.
    /// </summary>
    public enum eColorSchemePart { None, BarBackground, BarBackground2, BarDockedBorder, ContainerControlBackColor, Custom, ItemCheckedBackground, ItemPressedBackground, ItemPressedBackground2, ItemSeparator, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    [Flags]
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eBorderType { None, SingleLine }
    public enum eCornerType { Inherit, Square, Rounded }
    public enum eGradientType { Linear }
    public enum eStyleBackgroundImage { Stretch }
    public enum eBackgroundImagePosition { Stretch, Tile }
    public enum eStyleBorderType { None, Solid, Etched }
    public enum eStyleTextAlignment { Near, Center }
    public enum eStyleTextTrimming { None, Character, Word, EllipsisCharacter }
    public enum eDotNetBarStyle { Office2003, Office2007, Office2010, StyleManagerControlled }
    public enum eRenderMode { Global, Instance, Office2007, System }
    public enum eBarType { Toolbar }
    public enum eBarImageSize { Default }
    public enum eGrabHandleStyle { None, Caption }
    public enum eLayoutType { Toolbar, DockContainer }
    public enum eOrientation { Horizontal }
    public enum eTabStripAlignment { Top, Bottom, Left }
    public enum eTabItemColor { Default }
    public enum eButtonColor { Blue, BlueWithBackground, Flat, Office2007WithBackground, Orange, OrangeWithBackground }
    public enum eButtonStyle { ImageAndText }
    public enum eButtonImageListSelection { NotSet }
    public enum eButtonTextAlignment { Center, Left }
    public enum eImagePosition { Left }
    public enum eItemAlignment { Near }
    public enum eHotTrackingStyle { Default, None }
    public enum eMenuVisibility { VisibleAlways }
    public enum eMenuDropShadow { SystemDefault }
    public enum ePersonalizedMenus { Disabled, None }
    public enum ePopupAnimation { DefaultSlide, None, SlideDown, SlideUp, SystemDefault }
    public enum ePopupSide { Default }
    public enum ePopupType { Menu }
    public enum eSplitterStyle { Office2007, Style2007 }
    public enum eCheckBoxPosition { Left }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eTitleImagePosition { Left }
    public enum eWatermarkBehavior { HideOnFocus }

    /// <summary>Shortcut keys, valued as the matching <see cref="Keys"/>.</summary>
    public enum eShortcut
    {
        None = 0,
        AltDown = (int)(Keys.Alt | Keys.Down),
        CtrlA = (int)(Keys.Control | Keys.A),
        CtrlC = (int)(Keys.Control | Keys.C),
        CtrlV = (int)(Keys.Control | Keys.V),
        CtrlX = (int)(Keys.Control | Keys.X),
        CtrlY = (int)(Keys.Control | Keys.Y),
        CtrlZ = (int)(Keys.Control | Keys.Z),
        Del = (int)Keys.Delete,
        F1 = (int)Keys.F1,
        Ins = (int)Keys.Insert
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public enum ePanelColorTable { Default }
}

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Short, ShortDate, Custom }
    [Flags]
    public enum eInputFieldNavigation { None = 0, Tab = 1, Arrows = 2, Arrow = 2, Enter = 4, All = 7, Auto = 8 }
    public enum eHorizontalAlignment { Left }
    public enum eTextAlignment { Left }
}
