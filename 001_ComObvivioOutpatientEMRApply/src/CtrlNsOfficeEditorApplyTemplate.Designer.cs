using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxNsoOfficeLib;
using Com.Obvivio.PubSystem.Common.NsOfficeCommon;
using Com.Obvivio.PubSystem.Common;
using Com.Obvivio.PubSystem.Common.Util;
using DevComponents.DotNetBar;
using com.obvivio.his.model.emr.dto;
using com.obvivio.his.model.emr.ext;
using com.obvivio.his.mzbl.model.emr.ext;
using Com.Obvivio.OutpatientEMR.Template;
using Com.Obvivio.OutpatientEMR.Group;
using Com.Obvivio.OutpatientEMR.ElementManage;
namespace Com.Obvivio.OutpatientEMR.Apply
{
    public partial class CtrlNsOfficeEditorApplyTemplate : UserControl
    {
        #region Designer
        private AxNsoOfficeLib.AxNsoControl axNsoControl1;
        private System.Windows.Forms.Timer TimeIniFormatTemplate;
        private System.Windows.Forms.ContextMenuStrip cmMenu;
        private System.Windows.Forms.ToolStripMenuItem tsBtnPaste;
        private System.Windows.Forms.ToolStripMenuItem tsInsertSelect;
        private System.Windows.Forms.ToolStripMenuItem tsSetSelect;
        private System.Windows.Forms.ToolStripMenuItem tsDelSelect;
        private System.Windows.Forms.ToolStripMenuItem tsInsertElement;
        private System.Windows.Forms.ToolStripMenuItem tsSetElement;
        private System.Windows.Forms.ToolStripMenuItem tsDelElement;
        private System.Windows.Forms.ToolStripMenuItem tsBtnTable;
        private System.Windows.Forms.ToolStripMenuItem tsBtnImage;
        private System.Windows.Forms.ContextMenuStrip cmSelectMenu;
        private System.Windows.Forms.ToolStripMenuItem tsCopyWithStruct;
        private System.Windows.Forms.ToolStripMenuItem tsCopy;
        private System.Windows.Forms.ToolStripMenuItem tsCutWithStruct;
        private System.Windows.Forms.ToolStripMenuItem tsCut;
        private System.Windows.Forms.ToolStripMenuItem tsSetToSelect;
        private System.Windows.Forms.ToolStripMenuItem tsSetToElement;
        private DevComponents.DotNetBar.PanelEx panelTreeNode;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private System.ComponentModel.IContainer components = null;
 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlNsOfficeEditorApplyTemplate));
            this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsBtnPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsInsertSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSetSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDelSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsInsertElement = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSetElement = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDelElement = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnTable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnImage = new System.Windows.Forms.ToolStripMenuItem();
            this.TimeIniFormatTemplate = new System.Windows.Forms.Timer(this.components);
            this.cmSelectMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsCopyWithStruct = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCutWithStruct = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSetToSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSetToElement = new System.Windows.Forms.ToolStripMenuItem();
            this.axNsoControl1 = new AxNsoOfficeLib.AxNsoControl();
            this.panelTreeNode = new DevComponents.DotNetBar.PanelEx();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.cmMenu.SuspendLayout();
            this.cmSelectMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axNsoControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmMenu
            // 
            this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnPaste,
            this.tsInsertSelect,
            this.tsSetSelect,
            this.tsDelSelect,
            this.tsInsertElement,
            this.tsSetElement,
            this.tsDelElement,
            this.tsBtnTable,
            this.tsBtnImage});
            this.cmMenu.Name = "cmMenu";
            this.cmMenu.Size = new System.Drawing.Size(155, 202);
            // 
            // tsBtnPaste
            // 
            this.tsBtnPaste.Name = "tsBtnPaste";
            this.tsBtnPaste.Size = new System.Drawing.Size(154, 22);
            this.tsBtnPaste.Text = "粘贴";
            this.tsBtnPaste.Click += new System.EventHandler(this.tsBtnPaste_Click);
            // 
            // tsInsertSelect
            // 
            this.tsInsertSelect.Name = "tsInsertSelect";
            this.tsInsertSelect.Size = new System.Drawing.Size(154, 22);
            this.tsInsertSelect.Text = "插入数据组";
            this.tsInsertSelect.Click += new System.EventHandler(this.tsInsertSelect_Click);
            // 
            // tsSetSelect
            // 
            this.tsSetSelect.Name = "tsSetSelect";
            this.tsSetSelect.Size = new System.Drawing.Size(154, 22);
            this.tsSetSelect.Text = "设置数据组";
            this.tsSetSelect.Click += new System.EventHandler(this.tsSetSelect_Click);
            // 
            // tsDelSelect
            // 
            this.tsDelSelect.Name = "tsDelSelect";
            this.tsDelSelect.Size = new System.Drawing.Size(154, 22);
            this.tsDelSelect.Text = "删除当前数据组";
            this.tsDelSelect.Click += new System.EventHandler(this.tsDelSelect_Click);
            // 
            // tsInsertElement
            // 
            this.tsInsertElement.Name = "tsInsertElement";
            this.tsInsertElement.Size = new System.Drawing.Size(154, 22);
            this.tsInsertElement.Text = "插入数据元";
            this.tsInsertElement.Click += new System.EventHandler(this.tsInsertElement_Click);
            // 
            // tsSetElement
            // 
            this.tsSetElement.Name = "tsSetElement";
            this.tsSetElement.Size = new System.Drawing.Size(154, 22);
            this.tsSetElement.Text = "设置数据元";
            this.tsSetElement.Click += new System.EventHandler(this.tsSetElement_Click);
            // 
            // tsDelElement
            // 
            this.tsDelElement.Name = "tsDelElement";
            this.tsDelElement.Size = new System.Drawing.Size(154, 22);
            this.tsDelElement.Text = "删除当前数据元";
            this.tsDelElement.Click += new System.EventHandler(this.tsDelElement_Click);
            //
            // tsBtnTable
            // 
            this.tsBtnTable.Name = "tsBtnTable";
            this.tsBtnTable.Size = new System.Drawing.Size(154, 22);
            this.tsBtnTable.Text = "表格";
            this.tsBtnTable.Click += new System.EventHandler(this.tsBtnTable_Click);
            //
            // tsBtnImage
            // 
            this.tsBtnImage.Name = "tsBtnImage";
            this.tsBtnImage.Size = new System.Drawing.Size(154, 22);
            this.tsBtnImage.Text = "矢量图";
            this.tsBtnImage.Click += new System.EventHandler(this.tsBtnImage_Click);
            // 
            // TimeIniFormatTemplate
            // 
            this.TimeIniFormatTemplate.Interval = 500;
            this.TimeIniFormatTemplate.Tick += new System.EventHandler(this.TimeIniFormatTemplate_Tick);
            // 
            // cmSelectMenu
            // 
            this.cmSelectMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsCopyWithStruct,
            this.tsCopy,
            this.tsCutWithStruct,
            this.tsCut,
            this.tsSetToSelect,
            this.tsSetToElement
            });
            this.cmSelectMenu.Name = "cmMenu";
            this.cmSelectMenu.Size = new System.Drawing.Size(155, 136);
            // 
            // tsCopyWithStruct
            // 
            this.tsCopyWithStruct.Name = "tsCopyWithStruct";
            this.tsCopyWithStruct.Size = new System.Drawing.Size(154, 22);
            this.tsCopyWithStruct.Text = "复制(含结构)";
            this.tsCopyWithStruct.Click += new System.EventHandler(this.tsCopyWithStruct_Click);
            // 
            // tsCopy
            // 
            this.tsCopy.Name = "tsCopy";
            this.tsCopy.Size = new System.Drawing.Size(154, 22);
            this.tsCopy.Text = "复制(不含结构)";
            this.tsCopy.Click += new System.EventHandler(this.tsCopy_Click);
            // 
            // tsCutWithStruct
            // 
            this.tsCutWithStruct.Name = "tsCutWithStruct";
            this.tsCutWithStruct.Size = new System.Drawing.Size(154, 22);
            this.tsCutWithStruct.Text = "剪切(含结构)";
            this.tsCutWithStruct.Click += new System.EventHandler(this.tsCutWithStruct_Click);
            // 
            // tsCut
            // 
            this.tsCut.Name = "tsCut";
            this.tsCut.Size = new System.Drawing.Size(154, 22);
            this.tsCut.Text = "剪切(不含结构)";
            this.tsCut.Click += new System.EventHandler(this.tsCut_Click);
            // 
            // tsSetToSelect
            // 
            this.tsSetToSelect.Name = "tsSetToSelect";
            this.tsSetToSelect.Size = new System.Drawing.Size(154, 22);
            this.tsSetToSelect.Text = "设为数据组";
            this.tsSetToSelect.Click += new System.EventHandler(this.tsSetToSelect_Click);
            // 
            // tsSetToElement
            // 
            this.tsSetToElement.Name = "tsSetToElement";
            this.tsSetToElement.Size = new System.Drawing.Size(154, 22);
            this.tsSetToElement.Text = "设为数据元";
            this.tsSetToElement.Click += new System.EventHandler(this.tsSetToElement_Click);
            // 
            // axNsoControl1
            // 
            this.axNsoControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axNsoControl1.Enabled = true;
            this.axNsoControl1.Location = new System.Drawing.Point(0, 0);
            this.axNsoControl1.Name = "axNsoControl1";
            this.axNsoControl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axNsoControl1.OcxState")));
            this.axNsoControl1.Size = new System.Drawing.Size(748, 672);
            this.axNsoControl1.TabIndex = 0;
            this.axNsoControl1.NsoLButtonDown += new AxNsoOfficeLib._INsoControlEvents_NsoLButtonDownEventHandler(this.axNsoControl1_NsoLButtonDown);
            this.axNsoControl1.NsoFileOpenCompleted += new AxNsoOfficeLib._INsoControlEvents_NsoFileOpenCompletedEventHandler(this.axNsoControl1_NsoFileOpenCompleted);
            this.axNsoControl1.NsoFileSavedCompleted += new AxNsoOfficeLib._INsoControlEvents_NsoFileSavedCompletedEventHandler(this.axNsoControl1_NsoFileSavedCompleted);
            this.axNsoControl1.NsoRButtonUp += new AxNsoOfficeLib._INsoControlEvents_NsoRButtonUpEventHandler(this.axNsoControl1_NsoRButtonUp);
            // 
            // panelTreeNode
            // 
            this.panelTreeNode.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelTreeNode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelTreeNode.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelTreeNode.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTreeNode.Location = new System.Drawing.Point(600, 0);
            this.panelTreeNode.Name = "panelTreeNode";
            this.panelTreeNode.Size = new System.Drawing.Size(144, 672);
            this.panelTreeNode.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelTreeNode.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelTreeNode.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelTreeNode.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelTreeNode.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelTreeNode.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelTreeNode.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelTreeNode.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelTreeNode.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelTreeNode.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelTreeNode.Style.GradientAngle = 90;
            this.panelTreeNode.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelTreeNode.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelTreeNode.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panelTreeNode.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelTreeNode.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelTreeNode.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelTreeNode.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelTreeNode.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelTreeNode.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelTreeNode.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelTreeNode.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelTreeNode.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelTreeNode.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelTreeNode.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelTreeNode.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelTreeNode.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelTreeNode.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelTreeNode.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelTreeNode.TabIndex = 20;
            this.panelTreeNode.Visible = false;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(189)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandableSplitter1.ExpandableControl = this.panelTreeNode;
            this.expandableSplitter1.Expanded = false;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(189)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(200)))), ((int)(((byte)(103)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(226)))), ((int)(((byte)(135)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(189)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(189)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(748, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 672);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 21;
            this.expandableSplitter1.TabStop = false;
            this.expandableSplitter1.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandableSplitter1_ExpandedChanged);
            // 
            // CtrlNsOfficeEditorApplyTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axNsoControl1);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.panelTreeNode);
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "FrmNsOfficeEditorApplyTemplate";
            this.Size = new System.Drawing.Size(754, 672);
            this.cmMenu.ResumeLayout(false);
            this.cmSelectMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axNsoControl1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }

}
