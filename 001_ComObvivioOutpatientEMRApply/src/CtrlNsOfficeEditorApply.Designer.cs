namespace Com.Obvivio.OutpatientEMR.Apply
{
    partial class CtrlNsOfficeEditorApply
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlNsOfficeEditorApply));
            this.axNsoControl1 = new AxNsoOfficeLib.AxNsoControl();
            this.TimeIniFormatTemplate = new System.Windows.Forms.Timer(this.components);
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panelTreeNode = new DevComponents.DotNetBar.PanelEx();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.btnSave = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveExit = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpdateWsxx = new DevComponents.DotNetBar.ButtonItem();
            this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmysSign = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsDeleteSign = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAddSjz = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSetDataGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmInsertDataElement = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSetDataElement = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelCurrDataGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelCurrDataElement = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.axNsoControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.cmsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // axNsoControl1
            // 
            this.axNsoControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axNsoControl1.Enabled = true;
            this.axNsoControl1.Location = new System.Drawing.Point(0, 26);
            this.axNsoControl1.Name = "axNsoControl1";
            this.axNsoControl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axNsoControl1.OcxState")));
            this.axNsoControl1.Size = new System.Drawing.Size(780, 553);
            this.axNsoControl1.TabIndex = 0;
            this.axNsoControl1.NsoFileModifyChanged += new AxNsoOfficeLib._INsoControlEvents_NsoFileModifyChangedEventHandler(this.axNsoControl1_NsoFileModifyChanged);
            this.axNsoControl1.NsoLButtonDown += new AxNsoOfficeLib._INsoControlEvents_NsoLButtonDownEventHandler(this.axNsoControl1_NsoLButtonDown);
            this.axNsoControl1.NsoFileOpenCompleted += new AxNsoOfficeLib._INsoControlEvents_NsoFileOpenCompletedEventHandler(this.axNsoControl1_NsoFileOpenCompleted);
            this.axNsoControl1.NsoFileSavedCompleted += new AxNsoOfficeLib._INsoControlEvents_NsoFileSavedCompletedEventHandler(this.axNsoControl1_NsoFileSavedCompleted);
            this.axNsoControl1.NsoRButtonUp += new AxNsoOfficeLib._INsoControlEvents_NsoRButtonUpEventHandler(this.axNsoControl1_NsoRButtonUp);
            this.axNsoControl1.NsoSectionDBClick += new AxNsoOfficeLib._INsoControlEvents_NsoSectionDBClickEventHandler(this.axNsoControl1_NsoSectionDBClick);
            // 
            // TimeIniFormatTemplate
            // 
            this.TimeIniFormatTemplate.Interval = 500;
            this.TimeIniFormatTemplate.Tick += new System.EventHandler(this.TimeIniFormatTemplate_Tick);
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandableSplitter1.ExpandableControl = this.panelTreeNode;
            this.expandableSplitter1.Expanded = false;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(780, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 579);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 23;
            this.expandableSplitter1.TabStop = false;
            this.expandableSplitter1.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandableSplitter1_ExpandedChanged);
            // 
            // panelTreeNode
            // 
            this.panelTreeNode.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelTreeNode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelTreeNode.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelTreeNode.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTreeNode.Location = new System.Drawing.Point(300, -47);
            this.panelTreeNode.Name = "panelTreeNode";
            this.panelTreeNode.Size = new System.Drawing.Size(144, 672);
            this.panelTreeNode.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelTreeNode.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelTreeNode.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelTreeNode.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelTreeNode.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelTreeNode.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelTreeNode.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelTreeNode.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelTreeNode.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelTreeNode.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelTreeNode.Style.GradientAngle = 90;
            this.panelTreeNode.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelTreeNode.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelTreeNode.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panelTreeNode.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelTreeNode.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelTreeNode.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelTreeNode.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelTreeNode.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelTreeNode.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelTreeNode.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelTreeNode.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelTreeNode.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelTreeNode.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelTreeNode.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelTreeNode.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelTreeNode.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelTreeNode.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelTreeNode.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelTreeNode.TabIndex = 22;
            this.panelTreeNode.Visible = false;
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.bar1.BarType = DevComponents.DotNetBar.eBarType.Toolbar;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockedBorderStyle = DevComponents.DotNetBar.eBorderType.None;
            this.bar1.DockOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.bar1.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.None;
            this.bar1.ImageSize = DevComponents.DotNetBar.eBarImageSize.Default;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSave,
            this.btnSaveExit,
            this.btnUpdateWsxx});
            this.bar1.LayoutType = DevComponents.DotNetBar.eLayoutType.Toolbar;
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.None;
            this.bar1.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
            this.bar1.Size = new System.Drawing.Size(780, 26);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 26;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btnSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnSave.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnSave.Image = global::Com.Obvivio.OutpatientEMR.Apply.Properties.Resources.存储;
            this.btnSave.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnSave.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnSave.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnSave.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnSave.Name = "btnSave";
            this.btnSave.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btnSave.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.None;
            this.btnSave.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnSave.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveExit
            // 
            this.btnSaveExit.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btnSaveExit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSaveExit.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnSaveExit.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnSaveExit.Image = global::Com.Obvivio.OutpatientEMR.Apply.Properties.Resources.存储;
            this.btnSaveExit.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnSaveExit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnSaveExit.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnSaveExit.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnSaveExit.Name = "btnSaveExit";
            this.btnSaveExit.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btnSaveExit.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.None;
            this.btnSaveExit.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnSaveExit.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btnSaveExit.Text = "保存并退出";
            this.btnSaveExit.Visible = false;
            this.btnSaveExit.Click += new System.EventHandler(this.btnSaveExit_Click);
            // 
            // btnUpdateWsxx
            // 
            this.btnUpdateWsxx.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btnUpdateWsxx.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnUpdateWsxx.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnUpdateWsxx.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnUpdateWsxx.Image = global::Com.Obvivio.OutpatientEMR.Apply.Properties.Resources.刷新;
            this.btnUpdateWsxx.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnUpdateWsxx.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnUpdateWsxx.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnUpdateWsxx.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnUpdateWsxx.Name = "btnUpdateWsxx";
            this.btnUpdateWsxx.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btnUpdateWsxx.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.None;
            this.btnUpdateWsxx.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnUpdateWsxx.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btnUpdateWsxx.Text = "更新文书信息";
            this.btnUpdateWsxx.Click += new System.EventHandler(this.btnUpdateWsxx_Click);
            // 
            // cmsMenu
            // 
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmysSign,
            this.tmsDeleteSign,
            this.tsmAddSjz,
            this.tsmSetDataGroup,
            this.tsmInsertDataElement,
            this.tsmSetDataElement,
            this.tsmDelCurrDataGroup,
            this.tsmDelCurrDataElement});
            this.cmsMenu.Name = "cmsMenu";
            this.cmsMenu.Size = new System.Drawing.Size(161, 180);
            // 
            // tsmysSign
            // 
            this.tsmysSign.Name = "tsmysSign";
            this.tsmysSign.Size = new System.Drawing.Size(160, 22);
            this.tsmysSign.Text = "签名";
            this.tsmysSign.Visible = false;
            this.tsmysSign.Click += new System.EventHandler(this.tsmysSign_Click);
            // 
            // tmsDeleteSign
            // 
            this.tmsDeleteSign.Name = "tmsDeleteSign";
            this.tmsDeleteSign.Size = new System.Drawing.Size(160, 22);
            this.tmsDeleteSign.Text = "撤销签名";
            this.tmsDeleteSign.Visible = false;
            this.tmsDeleteSign.Click += new System.EventHandler(this.tmsDeleteSign_Click);
            // 
            // tsmAddSjz
            // 
            this.tsmAddSjz.Name = "tsmAddSjz";
            this.tsmAddSjz.Size = new System.Drawing.Size(160, 22);
            this.tsmAddSjz.Text = "插入数据组";
            this.tsmAddSjz.Click += new System.EventHandler(this.tsmAddSjz_Click);
            // 
            // tsmSetDataGroup
            // 
            this.tsmSetDataGroup.Name = "tsmSetDataGroup";
            this.tsmSetDataGroup.Size = new System.Drawing.Size(160, 22);
            this.tsmSetDataGroup.Text = "设置数据组";
            this.tsmSetDataGroup.Click += new System.EventHandler(this.tsmSetDataGroup_Click);
            // 
            // tsmInsertDataElement
            // 
            this.tsmInsertDataElement.Name = "tsmInsertDataElement";
            this.tsmInsertDataElement.Size = new System.Drawing.Size(160, 22);
            this.tsmInsertDataElement.Text = "插入数据元";
            this.tsmInsertDataElement.Click += new System.EventHandler(this.tsmInsertDataElement_Click);
            // 
            // tsmSetDataElement
            // 
            this.tsmSetDataElement.Name = "tsmSetDataElement";
            this.tsmSetDataElement.Size = new System.Drawing.Size(160, 22);
            this.tsmSetDataElement.Text = "设置数据元";
            this.tsmSetDataElement.Click += new System.EventHandler(this.tsmSetDataElement_Click);
            // 
            // tsmDelCurrDataGroup
            // 
            this.tsmDelCurrDataGroup.Name = "tsmDelCurrDataGroup";
            this.tsmDelCurrDataGroup.Size = new System.Drawing.Size(160, 22);
            this.tsmDelCurrDataGroup.Text = "删除当前数据组";
            this.tsmDelCurrDataGroup.Click += new System.EventHandler(this.tsmDelCurrDataGroup_Click);
            // 
            // tsmDelCurrDataElement
            // 
            this.tsmDelCurrDataElement.Name = "tsmDelCurrDataElement";
            this.tsmDelCurrDataElement.Size = new System.Drawing.Size(160, 22);
            this.tsmDelCurrDataElement.Text = "删除当前数据元";
            this.tsmDelCurrDataElement.Click += new System.EventHandler(this.tsmDelCurrDataElement_Click);
            // 
            // CtrlNsOfficeEditorApply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axNsoControl1);
            this.Controls.Add(this.bar1);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.panelTreeNode);
            this.Name = "CtrlNsOfficeEditorApply";
            this.Size = new System.Drawing.Size(786, 579);
            ((System.ComponentModel.ISupportInitialize)(this.axNsoControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.cmsMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AxNsoOfficeLib.AxNsoControl axNsoControl1;
        private System.Windows.Forms.Timer TimeIniFormatTemplate;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.PanelEx panelTreeNode;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnSave;
        public DevComponents.DotNetBar.ButtonItem btnSaveExit;
        private DevComponents.DotNetBar.ButtonItem btnUpdateWsxx;
        private System.Windows.Forms.ContextMenuStrip cmsMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmysSign;
        private System.Windows.Forms.ToolStripMenuItem tmsDeleteSign;
        private System.Windows.Forms.ToolStripMenuItem tsmAddSjz;
        private System.Windows.Forms.ToolStripMenuItem tsmSetDataGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertDataElement;
        private System.Windows.Forms.ToolStripMenuItem tsmSetDataElement;
        private System.Windows.Forms.ToolStripMenuItem tsmDelCurrDataGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmDelCurrDataElement;
    }
}
