/*
 * Assigns fixed styles, positions, sizes, tab order and captions to the form's labels, text boxes
 * and combo boxes.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public partial class FrmBloodUntowardEffect : Form
    {
        private void InitializeComponentPart3()
        {
            this.labelX29.BackgroundStyle.BorderLeftColorSchemePart = (eColorSchemePart) 58;
            this.labelX29.BackgroundStyle.BorderRight = eStyleBorderType.None;
            this.labelX29.BackgroundStyle.BorderRightColorSchemePart = (eColorSchemePart) 58;
            this.labelX29.BackgroundStyle.BorderTop = eStyleBorderType.None;
            this.labelX29.BackgroundStyle.BorderTopColorSchemePart = (eColorSchemePart) 58;
            this.labelX29.BackgroundStyle.Class = "";
            this.labelX29.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX29.BackgroundStyle.CornerTypeBottomLeft = eCornerType.Inherit;
            this.labelX29.BackgroundStyle.CornerTypeBottomRight = eCornerType.Inherit;
            this.labelX29.BackgroundStyle.CornerTypeTopLeft = eCornerType.Inherit;
            this.labelX29.BackgroundStyle.CornerTypeTopRight = eCornerType.Inherit;
            this.labelX29.BackgroundStyle.TextAlignment = eStyleTextAlignment.Near;
            this.labelX29.BackgroundStyle.TextColorSchemePart = (eColorSchemePart) 58;
            this.labelX29.BackgroundStyle.TextLineAlignment = eStyleTextAlignment.Center;
            this.labelX29.BackgroundStyle.TextShadowColorSchemePart = (eColorSchemePart) 58;
            this.labelX29.BackgroundStyle.TextTrimming = eStyleTextTrimming.EllipsisCharacter;
            this.labelX29.BorderSide = eBorderSide.All;
            this.labelX29.BorderType = eBorderType.None;
            this.labelX29.ImagePosition = eImagePosition.Left;
            this.labelX29.Location = new Point(101, 464);
            this.labelX29.Margin = new Padding(2);
            this.labelX29.Name = "labelX29";
            this.labelX29.RenderMode = eRenderMode.Instance;
            this.labelX29.Size = new Size(56, 22);
            this.labelX29.Style = (eDotNetBarStyle) 4;
            this.labelX29.TabIndex = 335;
            this.labelX29.Text = "输液器";
            this.labelX29.TextAlignment = StringAlignment.Near;
            this.labelX29.TextLineAlignment = StringAlignment.Center;
            this.labelX29.TextOrientation = eOrientation.Horizontal;
            this.txtXjyy.Border.BackColor2SchemePart = (eColorSchemePart) 58;
            this.txtXjyy.Border.BackColorGradientType = eGradientType.Linear;
            this.txtXjyy.Border.BackColorSchemePart = (eColorSchemePart) 58;
            this.txtXjyy.Border.BackgroundImagePosition = eStyleBackgroundImage.Stretch;
            this.txtXjyy.Border.BorderBottom = eStyleBorderType.None;
            this.txtXjyy.Border.BorderBottomColorSchemePart = (eColorSchemePart) 58;
            this.txtXjyy.Border.BorderColor2SchemePart = (eColorSchemePart) 58;
            this.txtXjyy.Border.BorderColorLight2SchemePart = (eColorSchemePart) 58;
            this.txtXjyy.Border.BorderColorLightSchemePart = (eColorSchemePart) 58;
            this.txtXjyy.Border.BorderColorSchemePart = (eColorSchemePart) 58;
            this.txtXjyy.Border.BorderLeft = eStyleBorderType.None;
            this.txtXjyy.Border.BorderLeftColorSchemePart = (eColorSchemePart) 58;
            this.txtXjyy.Border.BorderRight = eStyleBorderType.None;
            this.txtXjyy.Border.BorderRightColorSchemePart = (eColorSchemePart) 58;
            this.txtXjyy.Border.BorderTop = eStyleBorderType.None;
            this.txtXjyy.Border.BorderTopColorSchemePart = (eColorSchemePart) 58;
            this.txtXjyy.Border.Class = "TextBoxBorder";
            this.txtXjyy.Border.CornerType = eCornerType.Square;
            this.txtXjyy.Border.CornerTypeBottomLeft = eCornerType.Inherit;
            this.txtXjyy.Border.CornerTypeBottomRight = eCornerType.Inherit;
            this.txtXjyy.Border.CornerTypeTopLeft = eCornerType.Inherit;
            this.txtXjyy.Border.CornerTypeTopRight = eCornerType.Inherit;
            this.txtXjyy.Border.TextAlignment = eStyleTextAlignment.Near;
            this.txtXjyy.Border.TextColorSchemePart = (eColorSchemePart) 58;
            this.txtXjyy.Border.TextLineAlignment = eStyleTextAlignment.Center;
            this.txtXjyy.Border.TextShadowColorSchemePart = (eColorSchemePart) 58;
            this.txtXjyy.Border.TextTrimming = eStyleTextTrimming.EllipsisCharacter;
            this.txtXjyy.ButtonCustom.Shortcut = eShortcut.None;
            this.txtXjyy.ButtonCustom2.Shortcut = eShortcut.None;
            this.txtXjyy.Location = new Point(167, 438);
            this.txtXjyy.Margin = new Padding(2);
            this.txtXjyy.Name = "txtXjyy";
            this.txtXjyy.RenderMode = eRenderMode.Instance;
            this.txtXjyy.Size = new Size(542, 21);
            this.txtXjyy.TabIndex = 334;
            this.txtXjyy.WatermarkBehavior = eWatermarkBehavior.HideOnFocus;
            this.labelX27.BackgroundStyle.BackColor2SchemePart =
                (eColorSchemePart) 58;
            this.labelX27.BackgroundStyle.BackColorGradientType = eGradientType.Linear;
            this.labelX27.BackgroundStyle.BackColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX27.BackgroundStyle.BackgroundImagePosition =
                eStyleBackgroundImage.Stretch;
            this.labelX27.BackgroundStyle.BorderBottom = eStyleBorderType.None;
            this.labelX27.BackgroundStyle.BorderBottomColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX27.BackgroundStyle.BorderColor2SchemePart = (eColorSchemePart) 58;
            this.labelX27.BackgroundStyle.BorderColorLight2SchemePart =
                (eColorSchemePart) 58;
            this.labelX27.BackgroundStyle.BorderColorLightSchemePart =
                (eColorSchemePart) 58;
            this.labelX27.BackgroundStyle.BorderColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX27.BackgroundStyle.BorderLeft = eStyleBorderType.None;
            this.labelX27.BackgroundStyle.BorderLeftColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX27.BackgroundStyle.BorderRight = eStyleBorderType.None;
            this.labelX27.BackgroundStyle.BorderRightColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX27.BackgroundStyle.BorderTop = eStyleBorderType.None;
            this.labelX27.BackgroundStyle.BorderTopColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX27.BackgroundStyle.Class = "";
            this.labelX27.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX27.BackgroundStyle.CornerTypeBottomLeft =
                eCornerType.Inherit;
            this.labelX27.BackgroundStyle.CornerTypeBottomRight =
                eCornerType.Inherit;
            this.labelX27.BackgroundStyle.CornerTypeTopLeft = eCornerType.Inherit;
            this.labelX27.BackgroundStyle.CornerTypeTopRight = eCornerType.Inherit;
            this.labelX27.BackgroundStyle.TextAlignment =
                eStyleTextAlignment.Near;
            this.labelX27.BackgroundStyle.TextColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX27.BackgroundStyle.TextLineAlignment =
                eStyleTextAlignment.Center;
            this.labelX27.BackgroundStyle.TextShadowColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX27.BackgroundStyle.TextTrimming =
                eStyleTextTrimming.EllipsisCharacter;
            this.labelX27.BorderSide = eBorderSide.All;
            this.labelX27.BorderType = eBorderType.None;
            this.labelX27.ImagePosition = eImagePosition.Left;
            this.labelX27.Location = new Point(101, 438);
            this.labelX27.Margin = new Padding(2);
            this.labelX27.Name = "labelX27";
            this.labelX27.RenderMode = eRenderMode.Instance;
            this.labelX27.Size = new Size(41, 22);
            this.labelX27.Style = (eDotNetBarStyle) 4;
            this.labelX27.TabIndex = 333;
            this.labelX27.Text = "余液";
            this.labelX27.TextAlignment = StringAlignment.Near;
            this.labelX27.TextLineAlignment = StringAlignment.Center;
            this.labelX27.TextOrientation = eOrientation.Horizontal;
            this.labelX7.BackgroundStyle.BackColor2SchemePart =
                (eColorSchemePart) 58;
            this.labelX7.BackgroundStyle.BackColorGradientType =
                eGradientType.Linear;
            this.labelX7.BackgroundStyle.BackColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX7.BackgroundStyle.BackgroundImagePosition =
                eStyleBackgroundImage.Stretch;
            this.labelX7.BackgroundStyle.BorderBottom =
                eStyleBorderType.None;
            this.labelX7.BackgroundStyle.BorderBottomColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX7.BackgroundStyle.BorderColor2SchemePart =
                (eColorSchemePart) 58;
            this.labelX7.BackgroundStyle.BorderColorLight2SchemePart =
                (eColorSchemePart) 58;
            this.labelX7.BackgroundStyle.BorderColorLightSchemePart =
                (eColorSchemePart) 58;
            this.labelX7.BackgroundStyle.BorderColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX7.BackgroundStyle.BorderLeft = eStyleBorderType.None;
            this.labelX7.BackgroundStyle.BorderLeftColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX7.BackgroundStyle.BorderRight = eStyleBorderType.None;
            this.labelX7.BackgroundStyle.BorderRightColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX7.BackgroundStyle.BorderTop = eStyleBorderType.None;
            this.labelX7.BackgroundStyle.BorderTopColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX7.BackgroundStyle.Class = "";
            this.labelX7.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX7.BackgroundStyle.CornerTypeBottomLeft =
                eCornerType.Inherit;
            this.labelX7.BackgroundStyle.CornerTypeBottomRight =
                eCornerType.Inherit;
            this.labelX7.BackgroundStyle.CornerTypeTopLeft =
                eCornerType.Inherit;
            this.labelX7.BackgroundStyle.CornerTypeTopRight =
                eCornerType.Inherit;
            this.labelX7.BackgroundStyle.TextAlignment =
                eStyleTextAlignment.Near;
            this.labelX7.BackgroundStyle.TextColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX7.BackgroundStyle.TextLineAlignment =
                eStyleTextAlignment.Center;
            this.labelX7.BackgroundStyle.TextShadowColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX7.BackgroundStyle.TextTrimming =
                eStyleTextTrimming.EllipsisCharacter;
            this.labelX7.BorderSide = eBorderSide.All;
            this.labelX7.BorderType = eBorderType.None;
            this.labelX7.ImagePosition = eImagePosition.Left;
            this.labelX7.Location = new Point(17, 438);
            this.labelX7.Margin = new Padding(2);
            this.labelX7.Name = "labelX7";
            this.labelX7.RenderMode = eRenderMode.Instance;
            this.labelX7.Size = new Size(94, 22);
            this.labelX7.Style = (eDotNetBarStyle) 4;
            this.labelX7.TabIndex = 332;
            this.labelX7.Text = "细菌培养结果：";
            this.labelX7.TextAlignment = StringAlignment.Near;
            this.labelX7.TextLineAlignment = StringAlignment.Center;
            this.labelX7.TextOrientation = eOrientation.Horizontal;
            this.txtYcxph.Border.BackColor2SchemePart = (eColorSchemePart) 58;
            this.txtYcxph.Border.BackColorGradientType = eGradientType.Linear;
            this.txtYcxph.Border.BackColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxph.Border.BackgroundImagePosition = eStyleBackgroundImage.Stretch;
            this.txtYcxph.Border.BorderBottom = eStyleBorderType.None;
            this.txtYcxph.Border.BorderBottomColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxph.Border.BorderColor2SchemePart = (eColorSchemePart) 58;
            this.txtYcxph.Border.BorderColorLight2SchemePart = (eColorSchemePart) 58;
            this.txtYcxph.Border.BorderColorLightSchemePart = (eColorSchemePart) 58;
            this.txtYcxph.Border.BorderColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxph.Border.BorderLeft = eStyleBorderType.None;
            this.txtYcxph.Border.BorderLeftColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxph.Border.BorderRight = eStyleBorderType.None;
            this.txtYcxph.Border.BorderRightColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxph.Border.BorderTop = eStyleBorderType.None;
            this.txtYcxph.Border.BorderTopColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxph.Border.Class = "TextBoxBorder";
            this.txtYcxph.Border.CornerType = eCornerType.Square;
            this.txtYcxph.Border.CornerTypeBottomLeft = eCornerType.Inherit;
            this.txtYcxph.Border.CornerTypeBottomRight = eCornerType.Inherit;
            this.txtYcxph.Border.CornerTypeTopLeft = eCornerType.Inherit;
            this.txtYcxph.Border.CornerTypeTopRight = eCornerType.Inherit;
            this.txtYcxph.Border.TextAlignment = eStyleTextAlignment.Near;
            this.txtYcxph.Border.TextColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxph.Border.TextLineAlignment = eStyleTextAlignment.Center;
            this.txtYcxph.Border.TextShadowColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxph.Border.TextTrimming = eStyleTextTrimming.EllipsisCharacter;
            this.txtYcxph.ButtonCustom.Shortcut = eShortcut.None;
            this.txtYcxph.ButtonCustom2.Shortcut = eShortcut.None;
            this.txtYcxph.Location = new Point(406, 400);
            this.txtYcxph.Margin = new Padding(2);
            this.txtYcxph.Name = "txtYcxph";
            this.txtYcxph.RenderMode = eRenderMode.Instance;
            this.txtYcxph.Size = new Size(92, 21);
            this.txtYcxph.TabIndex = 331;
            this.txtYcxph.WatermarkBehavior = eWatermarkBehavior.HideOnFocus;
            this.labelX26.BackgroundStyle.BackColor2SchemePart =
                (eColorSchemePart) 58;
            this.labelX26.BackgroundStyle.BackColorGradientType =
                eGradientType.Linear;
            this.labelX26.BackgroundStyle.BackColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX26.BackgroundStyle.BackgroundImagePosition =
                eStyleBackgroundImage.Stretch;
            this.labelX26.BackgroundStyle.BorderBottom =
                eStyleBorderType.None;
            this.labelX26.BackgroundStyle.BorderBottomColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX26.BackgroundStyle.BorderColor2SchemePart =
                (eColorSchemePart) 58;
            this.labelX26.BackgroundStyle.BorderColorLight2SchemePart =
                (eColorSchemePart) 58;
            this.labelX26.BackgroundStyle.BorderColorLightSchemePart =
                (eColorSchemePart) 58;
            this.labelX26.BackgroundStyle.BorderColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX26.BackgroundStyle.BorderLeft =
                eStyleBorderType.None;
            this.labelX26.BackgroundStyle.BorderLeftColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX26.BackgroundStyle.BorderRight =
                eStyleBorderType.None;
            this.labelX26.BackgroundStyle.BorderRightColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX26.BackgroundStyle.BorderTop =
                eStyleBorderType.None;
            this.labelX26.BackgroundStyle.BorderTopColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX26.BackgroundStyle.Class = "";
            this.labelX26.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX26.BackgroundStyle.CornerTypeBottomLeft =
                eCornerType.Inherit;
            this.labelX26.BackgroundStyle.CornerTypeBottomRight =
                eCornerType.Inherit;
            this.labelX26.BackgroundStyle.CornerTypeTopLeft =
                eCornerType.Inherit;
            this.labelX26.BackgroundStyle.CornerTypeTopRight =
                eCornerType.Inherit;
            this.labelX26.BackgroundStyle.TextAlignment =
                eStyleTextAlignment.Near;
            this.labelX26.BackgroundStyle.TextColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX26.BackgroundStyle.TextLineAlignment =
                eStyleTextAlignment.Center;
            this.labelX26.BackgroundStyle.TextShadowColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX26.BackgroundStyle.TextTrimming =
                eStyleTextTrimming.EllipsisCharacter;
            this.labelX26.BorderSide = eBorderSide.All;
            this.labelX26.BorderType = eBorderType.None;
            this.labelX26.ImagePosition = eImagePosition.Left;
            this.labelX26.Location = new Point(371, 400);
            this.labelX26.Margin = new Padding(2);
            this.labelX26.Name = "labelX26";
            this.labelX26.RenderMode = eRenderMode.Instance;
            this.labelX26.Size = new Size(41, 22);
            this.labelX26.Style = (eDotNetBarStyle) 4;
            this.labelX26.TabIndex = 330;
            this.labelX26.Text = "批号";
            this.labelX26.TextAlignment = StringAlignment.Near;
            this.labelX26.TextLineAlignment = StringAlignment.Center;
            this.labelX26.TextOrientation = eOrientation.Horizontal;
            this.txtYcxcj.Border.BackColor2SchemePart = (eColorSchemePart) 58;
            this.txtYcxcj.Border.BackColorGradientType = eGradientType.Linear;
            this.txtYcxcj.Border.BackColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxcj.Border.BackgroundImagePosition = eStyleBackgroundImage.Stretch;
            this.txtYcxcj.Border.BorderBottom = eStyleBorderType.None;
            this.txtYcxcj.Border.BorderBottomColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxcj.Border.BorderColor2SchemePart = (eColorSchemePart) 58;
            this.txtYcxcj.Border.BorderColorLight2SchemePart = (eColorSchemePart) 58;
            this.txtYcxcj.Border.BorderColorLightSchemePart = (eColorSchemePart) 58;
            this.txtYcxcj.Border.BorderColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxcj.Border.BorderLeft = eStyleBorderType.None;
            this.txtYcxcj.Border.BorderLeftColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxcj.Border.BorderRight = eStyleBorderType.None;
            this.txtYcxcj.Border.BorderRightColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxcj.Border.BorderTop = eStyleBorderType.None;
            this.txtYcxcj.Border.BorderTopColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxcj.Border.Class = "TextBoxBorder";
            this.txtYcxcj.Border.CornerType = eCornerType.Square;
            this.txtYcxcj.Border.CornerTypeBottomLeft = eCornerType.Inherit;
            this.txtYcxcj.Border.CornerTypeBottomRight = eCornerType.Inherit;
            this.txtYcxcj.Border.CornerTypeTopLeft = eCornerType.Inherit;
            this.txtYcxcj.Border.CornerTypeTopRight = eCornerType.Inherit;
            this.txtYcxcj.Border.TextAlignment = eStyleTextAlignment.Near;
            this.txtYcxcj.Border.TextColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxcj.Border.TextLineAlignment = eStyleTextAlignment.Center;
            this.txtYcxcj.Border.TextShadowColorSchemePart = (eColorSchemePart) 58;
            this.txtYcxcj.Border.TextTrimming = eStyleTextTrimming.EllipsisCharacter;
            this.txtYcxcj.ButtonCustom.Shortcut = eShortcut.None;
            this.txtYcxcj.ButtonCustom2.Shortcut = eShortcut.None;
            this.txtYcxcj.Location = new Point(239, 401);
            this.txtYcxcj.Margin = new Padding(2);
            this.txtYcxcj.Name = "txtYcxcj";
            this.txtYcxcj.RenderMode = eRenderMode.Instance;
            this.txtYcxcj.Size = new Size(92, 21);
            this.txtYcxcj.TabIndex = 329;
            this.txtYcxcj.WatermarkBehavior = eWatermarkBehavior.HideOnFocus;
            this.labelX22.BackgroundStyle.BackColor2SchemePart =
                (eColorSchemePart) 58;
            this.labelX22.BackgroundStyle.BackColorGradientType =
                eGradientType.Linear;
            this.labelX22.BackgroundStyle.BackColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX22.BackgroundStyle.BackgroundImagePosition =
                eStyleBackgroundImage.Stretch;
            this.labelX22.BackgroundStyle.BorderBottom =
                eStyleBorderType.None;
            this.labelX22.BackgroundStyle.BorderBottomColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX22.BackgroundStyle.BorderColor2SchemePart =
                (eColorSchemePart) 58;
            this.labelX22.BackgroundStyle.BorderColorLight2SchemePart =
                (eColorSchemePart) 58;
            this.labelX22.BackgroundStyle.BorderColorLightSchemePart =
                (eColorSchemePart) 58;
            this.labelX22.BackgroundStyle.BorderColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX22.BackgroundStyle.BorderLeft =
                eStyleBorderType.None;
            this.labelX22.BackgroundStyle.BorderLeftColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX22.BackgroundStyle.BorderRight =
                eStyleBorderType.None;
            this.labelX22.BackgroundStyle.BorderRightColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX22.BackgroundStyle.BorderTop =
                eStyleBorderType.None;
            this.labelX22.BackgroundStyle.BorderTopColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX22.BackgroundStyle.Class = "";
            this.labelX22.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX22.BackgroundStyle.CornerTypeBottomLeft =
                eCornerType.Inherit;
            this.labelX22.BackgroundStyle.CornerTypeBottomRight =
                eCornerType.Inherit;
            this.labelX22.BackgroundStyle.CornerTypeTopLeft =
                eCornerType.Inherit;
            this.labelX22.BackgroundStyle.CornerTypeTopRight =
                eCornerType.Inherit;
            this.labelX22.BackgroundStyle.TextAlignment =
                eStyleTextAlignment.Near;
            this.labelX22.BackgroundStyle.TextColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX22.BackgroundStyle.TextLineAlignment =
                eStyleTextAlignment.Center;
            this.labelX22.BackgroundStyle.TextShadowColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX22.BackgroundStyle.TextTrimming =
                eStyleTextTrimming.EllipsisCharacter;
            this.labelX22.BorderSide = eBorderSide.All;
            this.labelX22.BorderType = eBorderType.None;
            this.labelX22.ImagePosition = eImagePosition.Left;
            this.labelX22.Location = new Point(204, 401);
            this.labelX22.Margin = new Padding(2);
            this.labelX22.Name = "labelX22";
            this.labelX22.RenderMode = eRenderMode.Instance;
            this.labelX22.Size = new Size(41, 22);
            this.labelX22.Style = (eDotNetBarStyle) 4;
            this.labelX22.TabIndex = 328;
            this.labelX22.Text = "厂家";
            this.labelX22.TextAlignment = StringAlignment.Near;
            this.labelX22.TextLineAlignment = StringAlignment.Center;
            this.labelX22.TextOrientation = eOrientation.Horizontal;
            this.txtBqhjqk.Border.BackColor2SchemePart = (eColorSchemePart) 58;
            this.txtBqhjqk.Border.BackColorGradientType = eGradientType.Linear;
            this.txtBqhjqk.Border.BackColorSchemePart = (eColorSchemePart) 58;
            this.txtBqhjqk.Border.BackgroundImagePosition = eStyleBackgroundImage.Stretch;
            this.txtBqhjqk.Border.BorderBottom = eStyleBorderType.None;
            this.txtBqhjqk.Border.BorderBottomColorSchemePart = (eColorSchemePart) 58;
            this.txtBqhjqk.Border.BorderColor2SchemePart = (eColorSchemePart) 58;
            this.txtBqhjqk.Border.BorderColorLight2SchemePart = (eColorSchemePart) 58;
            this.txtBqhjqk.Border.BorderColorLightSchemePart = (eColorSchemePart) 58;
            this.txtBqhjqk.Border.BorderColorSchemePart = (eColorSchemePart) 58;
            this.txtBqhjqk.Border.BorderLeft = eStyleBorderType.None;
            this.txtBqhjqk.Border.BorderLeftColorSchemePart = (eColorSchemePart) 58;
            this.txtBqhjqk.Border.BorderRight = eStyleBorderType.None;
            this.txtBqhjqk.Border.BorderRightColorSchemePart = (eColorSchemePart) 58;
            this.txtBqhjqk.Border.BorderTop = eStyleBorderType.None;
            this.txtBqhjqk.Border.BorderTopColorSchemePart = (eColorSchemePart) 58;
            this.txtBqhjqk.Border.Class = "TextBoxBorder";
            this.txtBqhjqk.Border.CornerType = eCornerType.Square;
            this.txtBqhjqk.Border.CornerTypeBottomLeft = eCornerType.Inherit;
            this.txtBqhjqk.Border.CornerTypeBottomRight = eCornerType.Inherit;
            this.txtBqhjqk.Border.CornerTypeTopLeft = eCornerType.Inherit;
            this.txtBqhjqk.Border.CornerTypeTopRight = eCornerType.Inherit;
            this.txtBqhjqk.Border.TextAlignment = eStyleTextAlignment.Near;
            this.txtBqhjqk.Border.TextColorSchemePart = (eColorSchemePart) 58;
            this.txtBqhjqk.Border.TextLineAlignment = eStyleTextAlignment.Center;
            this.txtBqhjqk.Border.TextShadowColorSchemePart = (eColorSchemePart) 58;
            this.txtBqhjqk.Border.TextTrimming = eStyleTextTrimming.EllipsisCharacter;
            this.txtBqhjqk.ButtonCustom.Shortcut = eShortcut.None;
            this.txtBqhjqk.ButtonCustom2.Shortcut = eShortcut.None;
            this.txtBqhjqk.Location = new Point(150, 372);
            this.txtBqhjqk.Margin = new Padding(2);
            this.txtBqhjqk.Name = "txtBqhjqk";
            this.txtBqhjqk.RenderMode = eRenderMode.Instance;
            this.txtBqhjqk.Size = new Size(559, 21);
            this.txtBqhjqk.TabIndex = 327;
            this.txtBqhjqk.WatermarkBehavior = eWatermarkBehavior.HideOnFocus;
            this.txtBrfylczz.Border.BackColor2SchemePart = (eColorSchemePart) 58;
            this.txtBrfylczz.Border.BackColorGradientType = eGradientType.Linear;
            this.txtBrfylczz.Border.BackColorSchemePart = (eColorSchemePart) 58;
            this.txtBrfylczz.Border.BackgroundImagePosition = eStyleBackgroundImage.Stretch;
            this.txtBrfylczz.Border.BorderBottom = eStyleBorderType.None;
            this.txtBrfylczz.Border.BorderBottomColorSchemePart = (eColorSchemePart) 58;
            this.txtBrfylczz.Border.BorderColor2SchemePart = (eColorSchemePart) 58;
            this.txtBrfylczz.Border.BorderColorLight2SchemePart = (eColorSchemePart) 58;
            this.txtBrfylczz.Border.BorderColorLightSchemePart = (eColorSchemePart) 58;
            this.txtBrfylczz.Border.BorderColorSchemePart = (eColorSchemePart) 58;
            this.txtBrfylczz.Border.BorderLeft = eStyleBorderType.None;
            this.txtBrfylczz.Border.BorderLeftColorSchemePart = (eColorSchemePart) 58;
            this.txtBrfylczz.Border.BorderRight = eStyleBorderType.None;
            this.txtBrfylczz.Border.BorderRightColorSchemePart = (eColorSchemePart) 58;
            this.txtBrfylczz.Border.BorderTop = eStyleBorderType.None;
            this.txtBrfylczz.Border.BorderTopColorSchemePart = (eColorSchemePart) 58;
            this.txtBrfylczz.Border.Class = "TextBoxBorder";
            this.txtBrfylczz.Border.CornerType = eCornerType.Square;
            this.txtBrfylczz.Border.CornerTypeBottomLeft = eCornerType.Inherit;
            this.txtBrfylczz.Border.CornerTypeBottomRight = eCornerType.Inherit;
            this.txtBrfylczz.Border.CornerTypeTopLeft = eCornerType.Inherit;
            this.txtBrfylczz.Border.CornerTypeTopRight = eCornerType.Inherit;
            this.txtBrfylczz.Border.TextAlignment = eStyleTextAlignment.Near;
            this.txtBrfylczz.Border.TextColorSchemePart = (eColorSchemePart) 58;
            this.txtBrfylczz.Border.TextLineAlignment = eStyleTextAlignment.Center;
            this.txtBrfylczz.Border.TextShadowColorSchemePart = (eColorSchemePart) 58;
            this.txtBrfylczz.Border.TextTrimming = eStyleTextTrimming.EllipsisCharacter;
            this.txtBrfylczz.ButtonCustom.Shortcut = eShortcut.None;
            this.txtBrfylczz.ButtonCustom2.Shortcut = eShortcut.None;
            this.txtBrfylczz.Location = new Point(150, 321);
            this.txtBrfylczz.Margin = new Padding(2);
            this.txtBrfylczz.Name = "txtBrfylczz";
            this.txtBrfylczz.RenderMode = eRenderMode.Instance;
            this.txtBrfylczz.Size = new Size(559, 21);
            this.txtBrfylczz.TabIndex = 326;
            this.txtBrfylczz.WatermarkBehavior = eWatermarkBehavior.HideOnFocus;
            this.labelX21.BackgroundStyle.BackColor2SchemePart =
                (eColorSchemePart) 58;
            this.labelX21.BackgroundStyle.BackColorGradientType =
                eGradientType.Linear;
            this.labelX21.BackgroundStyle.BackColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX21.BackgroundStyle.BackgroundImagePosition =
                eStyleBackgroundImage.Stretch;
            this.labelX21.BackgroundStyle.BorderBottom =
                eStyleBorderType.None;
            this.labelX21.BackgroundStyle.BorderBottomColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX21.BackgroundStyle.BorderColor2SchemePart =
                (eColorSchemePart) 58;
            this.labelX21.BackgroundStyle.BorderColorLight2SchemePart =
                (eColorSchemePart) 58;
            this.labelX21.BackgroundStyle.BorderColorLightSchemePart =
                (eColorSchemePart) 58;
            this.labelX21.BackgroundStyle.BorderColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX21.BackgroundStyle.BorderLeft =
                eStyleBorderType.None;
            this.labelX21.BackgroundStyle.BorderLeftColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX21.BackgroundStyle.BorderRight =
                eStyleBorderType.None;
            this.labelX21.BackgroundStyle.BorderRightColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX21.BackgroundStyle.BorderTop =
                eStyleBorderType.None;
            this.labelX21.BackgroundStyle.BorderTopColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX21.BackgroundStyle.Class = "";
            this.labelX21.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX21.BackgroundStyle.CornerTypeBottomLeft =
                eCornerType.Inherit;
            this.labelX21.BackgroundStyle.CornerTypeBottomRight =
                eCornerType.Inherit;
            this.labelX21.BackgroundStyle.CornerTypeTopLeft =
                eCornerType.Inherit;
            this.labelX21.BackgroundStyle.CornerTypeTopRight =
                eCornerType.Inherit;
            this.labelX21.BackgroundStyle.TextAlignment =
                eStyleTextAlignment.Near;
            this.labelX21.BackgroundStyle.TextColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX21.BackgroundStyle.TextLineAlignment =
                eStyleTextAlignment.Center;
            this.labelX21.BackgroundStyle.TextShadowColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX21.BackgroundStyle.TextTrimming =
                eStyleTextTrimming.EllipsisCharacter;
            this.labelX21.BorderSide = eBorderSide.All;
            this.labelX21.BorderType = eBorderType.None;
            this.labelX21.ImagePosition = eImagePosition.Left;
            this.labelX21.Location = new Point(17, 401);
            this.labelX21.Margin = new Padding(2);
            this.labelX21.Name = "labelX21";
            this.labelX21.RenderMode = eRenderMode.Instance;
            this.labelX21.Size = new Size(197, 23);
            this.labelX21.Style = (eDotNetBarStyle) 4;
            this.labelX21.TabIndex = 325;
            this.labelX21.Text = "一次性用品厂家和批号(输血器)：";
            this.labelX21.TextAlignment = StringAlignment.Near;
            this.labelX21.TextLineAlignment = StringAlignment.Center;
            this.labelX21.TextOrientation = eOrientation.Horizontal;
            this.labelX20.BackgroundStyle.BackColor2SchemePart =
                (eColorSchemePart) 58;
            this.labelX20.BackgroundStyle.BackColorGradientType =
                eGradientType.Linear;
            this.labelX20.BackgroundStyle.BackColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX20.BackgroundStyle.BackgroundImagePosition =
                eStyleBackgroundImage.Stretch;
            this.labelX20.BackgroundStyle.BorderBottom =
                eStyleBorderType.None;
            this.labelX20.BackgroundStyle.BorderBottomColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX20.BackgroundStyle.BorderColor2SchemePart =
                (eColorSchemePart) 58;
            this.labelX20.BackgroundStyle.BorderColorLight2SchemePart =
                (eColorSchemePart) 58;
            this.labelX20.BackgroundStyle.BorderColorLightSchemePart =
                (eColorSchemePart) 58;
            this.labelX20.BackgroundStyle.BorderColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX20.BackgroundStyle.BorderLeft =
                eStyleBorderType.None;
            this.labelX20.BackgroundStyle.BorderLeftColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX20.BackgroundStyle.BorderRight =
                eStyleBorderType.None;
            this.labelX20.BackgroundStyle.BorderRightColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX20.BackgroundStyle.BorderTop =
                eStyleBorderType.None;
            this.labelX20.BackgroundStyle.BorderTopColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX20.BackgroundStyle.Class = "";
            this.labelX20.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX20.BackgroundStyle.CornerTypeBottomLeft =
                eCornerType.Inherit;
            this.labelX20.BackgroundStyle.CornerTypeBottomRight =
                eCornerType.Inherit;
            this.labelX20.BackgroundStyle.CornerTypeTopLeft =
                eCornerType.Inherit;
            this.labelX20.BackgroundStyle.CornerTypeTopRight =
                eCornerType.Inherit;
            this.labelX20.BackgroundStyle.TextAlignment =
                eStyleTextAlignment.Near;
            this.labelX20.BackgroundStyle.TextColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX20.BackgroundStyle.TextLineAlignment =
                eStyleTextAlignment.Center;
            this.labelX20.BackgroundStyle.TextShadowColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX20.BackgroundStyle.TextTrimming =
                eStyleTextTrimming.EllipsisCharacter;
            this.labelX20.BorderSide = eBorderSide.All;
            this.labelX20.BorderType = eBorderType.None;
            this.labelX20.ImagePosition = eImagePosition.Left;
            this.labelX20.Location = new Point(17, 374);
            this.labelX20.Margin = new Padding(2);
            this.labelX20.Name = "labelX20";
            this.labelX20.RenderMode = eRenderMode.Instance;
            this.labelX20.Size = new Size(92, 23);
            this.labelX20.Style = (eDotNetBarStyle) 4;
            this.labelX20.TabIndex = 324;
            this.labelX20.Text = "病情缓解情况";
            this.labelX20.TextAlignment = StringAlignment.Near;
            this.labelX20.TextLineAlignment = StringAlignment.Center;
            this.labelX20.TextOrientation = eOrientation.Horizontal;
            this.cbXdrh.DisplayMember = "Text";
            this.cbXdrh.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbXdrh.FormattingEnabled = true;
            this.cbXdrh.ItemHeight = 15;
            this.cbXdrh.Location = new Point(551, 284);
            this.cbXdrh.Name = "cbXdrh";
            this.cbXdrh.Size = new Size(69, 21);
            this.cbXdrh.Style = (eDotNetBarStyle) 7;
            this.cbXdrh.TabIndex = 323;
            this.cbXdrh.WatermarkBehavior = eWatermarkBehavior.HideOnFocus;
            this.cbXdabo.DisplayMember = "Text";
            this.cbXdabo.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbXdabo.FormattingEnabled = true;
            this.cbXdabo.ItemHeight = 15;
            this.cbXdabo.Location = new Point(371, 284);
            this.cbXdabo.Name = "cbXdabo";
            this.cbXdabo.Size = new Size(79, 21);
            this.cbXdabo.Style = (eDotNetBarStyle) 7;
            this.cbXdabo.TabIndex = 322;
            this.cbXdabo.WatermarkBehavior = eWatermarkBehavior.HideOnFocus;
            this.labelX18.BackgroundStyle.BackColor2SchemePart =
                (eColorSchemePart) 58;
            this.labelX18.BackgroundStyle.BackColorGradientType =
                eGradientType.Linear;
            this.labelX18.BackgroundStyle.BackColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX18.BackgroundStyle.BackgroundImagePosition =
                eStyleBackgroundImage.Stretch;
            this.labelX18.BackgroundStyle.BorderBottom =
                eStyleBorderType.None;
            this.labelX18.BackgroundStyle.BorderBottomColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX18.BackgroundStyle.BorderColor2SchemePart =
                (eColorSchemePart) 58;
            this.labelX18.BackgroundStyle.BorderColorLight2SchemePart =
                (eColorSchemePart) 58;
            this.labelX18.BackgroundStyle.BorderColorLightSchemePart =
                (eColorSchemePart) 58;
            this.labelX18.BackgroundStyle.BorderColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX18.BackgroundStyle.BorderLeft =
                eStyleBorderType.None;
            this.labelX18.BackgroundStyle.BorderLeftColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX18.BackgroundStyle.BorderRight =
                eStyleBorderType.None;
            this.labelX18.BackgroundStyle.BorderRightColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX18.BackgroundStyle.BorderTop =
                eStyleBorderType.None;
            this.labelX18.BackgroundStyle.BorderTopColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX18.BackgroundStyle.Class = "";
            this.labelX18.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX18.BackgroundStyle.CornerTypeBottomLeft =
                eCornerType.Inherit;
            this.labelX18.BackgroundStyle.CornerTypeBottomRight =
                eCornerType.Inherit;
            this.labelX18.BackgroundStyle.CornerTypeTopLeft =
                eCornerType.Inherit;
            this.labelX18.BackgroundStyle.CornerTypeTopRight =
                eCornerType.Inherit;
            this.labelX18.BackgroundStyle.TextAlignment =
                eStyleTextAlignment.Near;
            this.labelX18.BackgroundStyle.TextColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX18.BackgroundStyle.TextLineAlignment =
                eStyleTextAlignment.Center;
            this.labelX18.BackgroundStyle.TextShadowColorSchemePart =
                (eColorSchemePart) 58;
            this.labelX18.BackgroundStyle.TextTrimming =
                eStyleTextTrimming.EllipsisCharacter;
            this.labelX18.BorderSide = eBorderSide.All;
            this.labelX18.BorderType = eBorderType.None;
            this.labelX18.ImagePosition = eImagePosition.Left;
            this.labelX18.Location = new Point(480, 286);
            this.labelX18.Margin = new Padding(2);
            this.labelX18.Name = "labelX18";
        }
    }
}
