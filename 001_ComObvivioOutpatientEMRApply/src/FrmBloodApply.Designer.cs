namespace Com.Obvivio.OutpatientEMR.Apply
{
    public partial class FrmBloodApply
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.btnAdd = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpdate = new DevComponents.DotNetBar.ButtonItem();
            this.btnDelete = new DevComponents.DotNetBar.ButtonItem();
            this.btnSave = new DevComponents.DotNetBar.ButtonItem();
            this.btnCommit = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrintf = new DevComponents.DotNetBar.ButtonItem();
            this.btnCancel = new DevComponents.DotNetBar.ButtonItem();
            this.btnClose = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.testItemGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmJYXMMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmJYJG00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDW0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmBGXMID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmJKBH00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmBZ0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbRscs = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbRsys = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtZt = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.selICD900 = new Medical.Control.DictionarySelector.SelectBox();
            this.cbSszsd = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbRh = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbAbo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbYdsxcf = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbSxmd = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbYdsxdw = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbYdsxl = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbSxdd = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbJwsxs = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbSxxz = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbKs = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.txtGhh = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtNl = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtXb = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtXxzxm = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dttSqsj = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txtTsqksm = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX54 = new DevComponents.DotNetBar.LabelX();
            this.labelX53 = new DevComponents.DotNetBar.LabelX();
            this.txtSqzzys = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbJjyx = new System.Windows.Forms.RadioButton();
            this.rbSqbx = new System.Windows.Forms.RadioButton();
            this.rbCgyx = new System.Windows.Forms.RadioButton();
            this.dtYdsxrq = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX28 = new DevComponents.DotNetBar.LabelX();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer1 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dg_BloodView = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ClmId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expandQueryDate = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.butDateQuery = new DevComponents.DotNetBar.ButtonX();
            this.endDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.startDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.lblXDate = new DevComponents.DotNetBar.LabelX();
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testItemGrid)).BeginInit();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dttSqsj)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtYdsxrq)).BeginInit();
            this.dockSite1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.bar2.SuspendLayout();
            this.panelDockContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_BloodView)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.bar1.BarType = DevComponents.DotNetBar.eBarType.Toolbar;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockedBorderStyle = DevComponents.DotNetBar.eBorderType.None;
            this.bar1.DockOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.bar1.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.None;
            this.bar1.ImageSize = DevComponents.DotNetBar.eBarImageSize.Default;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAdd,
            this.btnUpdate,
            this.btnCancel,
            this.btnDelete,
            this.btnSave,
            this.btnCommit,
            this.btnPrintf,
            this.btnClose});
            this.bar1.LayoutType = DevComponents.DotNetBar.eLayoutType.Toolbar;
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.bar1.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.bar1.Size = new System.Drawing.Size(918, 26);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 60;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btnAdd.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnAdd.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnAdd.Image = global::Com.Obvivio.OutpatientEMR.Apply.Properties.Resources.查询;
            this.btnAdd.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnAdd.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnAdd.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnAdd.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btnAdd.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.btnAdd.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnAdd.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btnAdd.Text = "增加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btnDelete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnDelete.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnDelete.Image = global::Com.Obvivio.OutpatientEMR.Apply.Properties.Resources.作废;
            this.btnDelete.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnDelete.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnDelete.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnDelete.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btnDelete.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.btnDelete.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnDelete.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btnSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnSave.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnSave.Image = global::Com.Obvivio.OutpatientEMR.Apply.Properties.Resources.存储;
            this.btnSave.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnSave.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnSave.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnSave.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnSave.Name = "btnSave";
            this.btnSave.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btnSave.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.btnSave.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnSave.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCommit
            // 
            this.btnCommit.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btnCommit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCommit.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCommit.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnCommit.Image = global::Com.Obvivio.OutpatientEMR.Apply.Properties.Resources.确定;
            this.btnCommit.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnCommit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnCommit.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnCommit.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btnCommit.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.btnCommit.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnCommit.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btnCommit.Text = "提交";
            this.btnCommit.Visible = false;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // btnPrintf
            // 
            this.btnPrintf.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btnPrintf.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPrintf.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnPrintf.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnPrintf.Image = global::Com.Obvivio.OutpatientEMR.Apply.Properties.Resources.打印;
            this.btnPrintf.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnPrintf.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnPrintf.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnPrintf.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnPrintf.Name = "btnPrintf";
            this.btnPrintf.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btnPrintf.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.btnPrintf.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnPrintf.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btnPrintf.Text = "打印";
            this.btnPrintf.Click += new System.EventHandler(this.btnPrintf_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btnClose.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnClose.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnClose.Image = global::Com.Obvivio.OutpatientEMR.Apply.Properties.Resources.退出;
            this.btnClose.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnClose.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnClose.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnClose.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnClose.Name = "btnClose";
            this.btnClose.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btnClose.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.btnClose.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnClose.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.groupPanel3);
            this.panelEx2.Controls.Add(this.expandableSplitter1);
            this.panelEx2.Controls.Add(this.groupPanel1);
            this.panelEx2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(180, 26);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(2);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(738, 592);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx2.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx2.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx2.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx2.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx2.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx2.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx2.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx2.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx2.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx2.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx2.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx2.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx2.TabIndex = 61;
            this.panelEx2.Text = "panelEx2";
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.ColorTable = DevComponents.DotNetBar.Controls.ePanelColorTable.Default;
            this.groupPanel3.Controls.Add(this.testItemGrid);
            this.groupPanel3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.groupPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel3.Location = new System.Drawing.Point(0, 358);
            this.groupPanel3.Margin = new System.Windows.Forms.Padding(2);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(738, 234);
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.Style.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.Style.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.Class = "";
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel3.Style.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel3.Style.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel3.Style.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.Style.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.Style.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.groupPanel3.StyleMouseDown.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseDown.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.groupPanel3.StyleMouseDown.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.groupPanel3.StyleMouseDown.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.groupPanel3.StyleMouseDown.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseDown.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseDown.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseDown.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseDown.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseDown.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.groupPanel3.StyleMouseDown.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseDown.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.groupPanel3.StyleMouseDown.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseDown.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.groupPanel3.StyleMouseDown.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseDown.Class = "";
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseDown.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel3.StyleMouseDown.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel3.StyleMouseDown.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel3.StyleMouseDown.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel3.StyleMouseDown.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseDown.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.StyleMouseDown.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseDown.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.groupPanel3.StyleMouseOver.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseOver.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.groupPanel3.StyleMouseOver.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.groupPanel3.StyleMouseOver.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.groupPanel3.StyleMouseOver.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseOver.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseOver.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseOver.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseOver.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseOver.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.groupPanel3.StyleMouseOver.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseOver.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.groupPanel3.StyleMouseOver.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseOver.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.groupPanel3.StyleMouseOver.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseOver.Class = "";
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel3.StyleMouseOver.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel3.StyleMouseOver.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel3.StyleMouseOver.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel3.StyleMouseOver.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseOver.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseOver.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.StyleMouseOver.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel3.StyleMouseOver.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.groupPanel3.TabIndex = 4;
            this.groupPanel3.Text = "受血者检验结果";
            this.groupPanel3.TitleImagePosition = DevComponents.DotNetBar.eTitleImagePosition.Left;
            // 
            // testItemGrid
            // 
            this.testItemGrid.AllowUserToAddRows = false;
            this.testItemGrid.AllowUserToDeleteRows = false;
            this.testItemGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.testItemGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.testItemGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmJYXMMC,
            this.clmJYJG00,
            this.clmDW0000,
            this.clmBGXMID,
            this.clmJKBH00,
            this.clmBZ0000});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.testItemGrid.DefaultCellStyle = dataGridViewCellStyle7;
            this.testItemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testItemGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.testItemGrid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.testItemGrid.Location = new System.Drawing.Point(0, 0);
            this.testItemGrid.Margin = new System.Windows.Forms.Padding(2);
            this.testItemGrid.Name = "testItemGrid";
            this.testItemGrid.RowTemplate.Height = 23;
            this.testItemGrid.Size = new System.Drawing.Size(732, 210);
            this.testItemGrid.TabIndex = 0;
            this.testItemGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dg_JyxmView_MouseClick);
            // 
            // clmJYXMMC
            // 
            this.clmJYXMMC.DataPropertyName = "JYXMMC";
            this.clmJYXMMC.HeaderText = "检验项目";
            this.clmJYXMMC.Name = "clmJYXMMC";
            this.clmJYXMMC.ReadOnly = true;
            this.clmJYXMMC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmJYXMMC.Width = 150;
            // 
            // clmJYJG00
            // 
            this.clmJYJG00.DataPropertyName = "JYJG00";
            this.clmJYJG00.HeaderText = "检验结果";
            this.clmJYJG00.Name = "clmJYJG00";
            this.clmJYJG00.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmJYJG00.Width = 161;
            // 
            // clmDW0000
            // 
            this.clmDW0000.DataPropertyName = "DW0000";
            this.clmDW0000.HeaderText = "单位";
            this.clmDW0000.Name = "clmDW0000";
            this.clmDW0000.ReadOnly = true;
            this.clmDW0000.Width = 160;
            // 
            // clmBGXMID
            // 
            this.clmBGXMID.DataPropertyName = "BGXMID";
            this.clmBGXMID.HeaderText = "检验项目编号";
            this.clmBGXMID.Name = "clmBGXMID";
            this.clmBGXMID.ReadOnly = true;
            this.clmBGXMID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmBGXMID.Visible = false;
            // 
            // clmJKBH00
            // 
            this.clmJKBH00.DataPropertyName = "JKBH00";
            this.clmJKBH00.HeaderText = "接口编号";
            this.clmJKBH00.Name = "clmJKBH00";
            this.clmJKBH00.Visible = false;
            // 
            // clmBZ0000
            // 
            this.clmBZ0000.DataPropertyName = "bz0000";
            this.clmBZ0000.HeaderText = "备注";
            this.clmBZ0000.Name = "clmBZ0000";
            this.clmBZ0000.Visible = false;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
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
            this.expandableSplitter1.Location = new System.Drawing.Point(0, 348);
            this.expandableSplitter1.Margin = new System.Windows.Forms.Padding(2);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.expandableSplitter1.Size = new System.Drawing.Size(738, 10);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 3;
            this.expandableSplitter1.TabStop = false;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.ColorTable = DevComponents.DotNetBar.Controls.ePanelColorTable.Default;
            this.groupPanel1.Controls.Add(this.cbRscs);
            this.groupPanel1.Controls.Add(this.cbRsys);
            this.groupPanel1.Controls.Add(this.txtZt);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.selICD900);
            this.groupPanel1.Controls.Add(this.cbSszsd);
            this.groupPanel1.Controls.Add(this.cbRh);
            this.groupPanel1.Controls.Add(this.cbAbo);
            this.groupPanel1.Controls.Add(this.cbYdsxcf);
            this.groupPanel1.Controls.Add(this.cbSxmd);
            this.groupPanel1.Controls.Add(this.cbYdsxdw);
            this.groupPanel1.Controls.Add(this.cbYdsxl);
            this.groupPanel1.Controls.Add(this.cbSxdd);
            this.groupPanel1.Controls.Add(this.cbJwsxs);
            this.groupPanel1.Controls.Add(this.cbSxxz);
            this.groupPanel1.Controls.Add(this.cbKs);
            this.groupPanel1.Controls.Add(this.labelX24);
            this.groupPanel1.Controls.Add(this.labelX25);
            this.groupPanel1.Controls.Add(this.txtGhh);
            this.groupPanel1.Controls.Add(this.txtNl);
            this.groupPanel1.Controls.Add(this.txtXb);
            this.groupPanel1.Controls.Add(this.txtXxzxm);
            this.groupPanel1.Controls.Add(this.dttSqsj);
            this.groupPanel1.Controls.Add(this.txtTsqksm);
            this.groupPanel1.Controls.Add(this.labelX54);
            this.groupPanel1.Controls.Add(this.labelX53);
            this.groupPanel1.Controls.Add(this.txtSqzzys);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.groupBox1);
            this.groupPanel1.Controls.Add(this.dtYdsxrq);
            this.groupPanel1.Controls.Add(this.labelX17);
            this.groupPanel1.Controls.Add(this.labelX28);
            this.groupPanel1.Controls.Add(this.labelX26);
            this.groupPanel1.Controls.Add(this.labelX18);
            this.groupPanel1.Controls.Add(this.labelX16);
            this.groupPanel1.Controls.Add(this.labelX15);
            this.groupPanel1.Controls.Add(this.labelX14);
            this.groupPanel1.Controls.Add(this.labelX23);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.labelX9);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.labelX13);
            this.groupPanel1.Controls.Add(this.labelX12);
            this.groupPanel1.Controls.Add(this.labelX11);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(738, 348);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.Style.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.Style.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.Class = "";
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel1.Style.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel1.Style.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel1.Style.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.Style.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.Style.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.groupPanel1.StyleMouseDown.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.StyleMouseDown.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.groupPanel1.StyleMouseDown.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.groupPanel1.StyleMouseDown.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.groupPanel1.StyleMouseDown.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.StyleMouseDown.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.StyleMouseDown.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.StyleMouseDown.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.StyleMouseDown.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.StyleMouseDown.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.groupPanel1.StyleMouseDown.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.StyleMouseDown.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.groupPanel1.StyleMouseDown.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.StyleMouseDown.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.groupPanel1.StyleMouseDown.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseDown.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel1.StyleMouseDown.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel1.StyleMouseDown.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel1.StyleMouseDown.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.groupPanel1.StyleMouseDown.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.StyleMouseDown.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.StyleMouseDown.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupPanel1.StyleMouseDown.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.groupPanel1.StyleMouseOver.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
