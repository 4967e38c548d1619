/*
 * Sets layout, styling and change handlers for the patient and transfusion fields.
 */
using Medical.Control.DictionarySelector;
using System;
using System.Drawing;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public partial class FrmBloodUntowardEffect
    {
		/// <summary>
		/// The selector's field lists come from the form's resource file, and it searches table
		/// xt_icd900.
		/// </summary>
		private void InitializeComponentPart5()
		{
			SelectSettingEntity selectSettingEntity1 = new SelectSettingEntity();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBloodUntowardEffect));
			this.dttKssysj.MonthCalendar.NavigationBackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.dttKssysj.MonthCalendar.NavigationBackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.dttKssysj.MonthCalendar.NavigationBackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.dttKssysj.MonthCalendar.NavigationBackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.dttKssysj.MonthCalendar.NavigationBackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.dttKssysj.MonthCalendar.NavigationBackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.dttKssysj.MonthCalendar.NavigationBackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.dttKssysj.MonthCalendar.NavigationBackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.dttKssysj.MonthCalendar.NavigationBackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
			this.dttKssysj.MonthCalendar.TodayButtonVisible = true;
			this.dttKssysj.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
			this.dttKssysj.MonthCalendar.WeekOfYearRule = System.Globalization.CalendarWeekRule.FirstDay;
			this.dttKssysj.Name = "dttKssysj";
			this.dttKssysj.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
			this.dttKssysj.Size = new System.Drawing.Size(208, 21);
			this.dttKssysj.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.dttKssysj.TabIndex = 314;
			this.dttKssysj.WatermarkAlignment = DevComponents.Editors.eTextAlignment.Left;
			// 
			// labelX9
			// 
			this.labelX9.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX9.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.labelX9.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX9.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
			this.labelX9.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX9.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX9.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX9.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX9.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX9.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX9.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX9.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX9.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX9.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX9.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX9.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX9.BackgroundStyle.Class = "";
			this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX9.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX9.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX9.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX9.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX9.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.labelX9.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX9.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.labelX9.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX9.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
			this.labelX9.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
			this.labelX9.BorderType = DevComponents.DotNetBar.eBorderType.None;
			this.labelX9.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
			this.labelX9.Location = new System.Drawing.Point(17, 232);
			this.labelX9.Margin = new System.Windows.Forms.Padding(2);
			this.labelX9.Name = "labelX9";
			this.labelX9.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
			this.labelX9.Size = new System.Drawing.Size(93, 22);
			this.labelX9.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.labelX9.TabIndex = 313;
			this.labelX9.Text = "开始输液时间";
			this.labelX9.TextAlignment = System.Drawing.StringAlignment.Near;
			this.labelX9.TextLineAlignment = System.Drawing.StringAlignment.Center;
			this.labelX9.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
			// 
			// cbYywg
			// 
			this.cbYywg.DisplayMember = "Text";
			this.cbYywg.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbYywg.FormattingEnabled = true;
			this.cbYywg.ItemHeight = 15;
			this.cbYywg.Location = new System.Drawing.Point(78, 181);
			this.cbYywg.Name = "cbYywg";
			this.cbYywg.Size = new System.Drawing.Size(190, 21);
			this.cbYywg.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbYywg.TabIndex = 312;
			this.cbYywg.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			// 
			// labelX5
			// 
			this.labelX5.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX5.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.labelX5.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX5.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
			this.labelX5.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX5.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX5.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX5.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX5.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX5.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX5.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX5.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX5.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX5.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX5.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX5.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX5.BackgroundStyle.Class = "";
			this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX5.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX5.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX5.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX5.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX5.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.labelX5.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX5.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.labelX5.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX5.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
			this.labelX5.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
			this.labelX5.BorderType = DevComponents.DotNetBar.eBorderType.None;
			this.labelX5.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
			this.labelX5.Location = new System.Drawing.Point(17, 180);
			this.labelX5.Margin = new System.Windows.Forms.Padding(2);
			this.labelX5.Name = "labelX5";
			this.labelX5.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
			this.labelX5.Size = new System.Drawing.Size(88, 22);
			this.labelX5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.labelX5.TabIndex = 311;
			this.labelX5.Text = "余液外观";
			this.labelX5.TextAlignment = System.Drawing.StringAlignment.Near;
			this.labelX5.TextLineAlignment = System.Drawing.StringAlignment.Center;
			this.labelX5.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
			// 
			// cbCysxdw
			// 
			this.cbCysxdw.DisplayMember = "Text";
			this.cbCysxdw.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbCysxdw.FormattingEnabled = true;
			this.cbCysxdw.ItemHeight = 15;
			this.cbCysxdw.Location = new System.Drawing.Point(557, 155);
			this.cbCysxdw.Name = "cbCysxdw";
			this.cbCysxdw.Size = new System.Drawing.Size(57, 21);
			this.cbCysxdw.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbCysxdw.TabIndex = 310;
			this.cbCysxdw.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			// 
			// cbCysxl
			// 
			this.cbCysxl.DisplayMember = "Text";
			this.cbCysxl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbCysxl.FormattingEnabled = true;
			this.cbCysxl.ItemHeight = 15;
			this.cbCysxl.Location = new System.Drawing.Point(424, 155);
			this.cbCysxl.Name = "cbCysxl";
			this.cbCysxl.Size = new System.Drawing.Size(127, 21);
			this.cbCysxl.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbCysxl.TabIndex = 309;
			this.cbCysxl.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			// 
			// labelX8
			// 
			this.labelX8.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX8.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.labelX8.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX8.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
			this.labelX8.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX8.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX8.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX8.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX8.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX8.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX8.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX8.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX8.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX8.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX8.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX8.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX8.BackgroundStyle.Class = "";
			this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX8.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX8.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX8.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX8.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX8.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.labelX8.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX8.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.labelX8.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX8.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
			this.labelX8.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
			this.labelX8.BorderType = DevComponents.DotNetBar.eBorderType.None;
			this.labelX8.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
			this.labelX8.Location = new System.Drawing.Point(353, 155);
			this.labelX8.Margin = new System.Windows.Forms.Padding(2);
			this.labelX8.Name = "labelX8";
			this.labelX8.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
			this.labelX8.Size = new System.Drawing.Size(76, 22);
			this.labelX8.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.labelX8.TabIndex = 308;
			this.labelX8.Text = "残余输液量";
			this.labelX8.TextAlignment = System.Drawing.StringAlignment.Near;
			this.labelX8.TextLineAlignment = System.Drawing.StringAlignment.Center;
			this.labelX8.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
			// 
			// cbRscs
			// 
			this.cbRscs.DisplayMember = "Text";
			this.cbRscs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbRscs.FormattingEnabled = true;
			this.cbRscs.ItemHeight = 15;
			this.cbRscs.Location = new System.Drawing.Point(566, 41);
			this.cbRscs.Name = "cbRscs";
			this.cbRscs.Size = new System.Drawing.Size(54, 21);
			this.cbRscs.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbRscs.TabIndex = 307;
			this.cbRscs.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			// 
			// cbRsys
			// 
			this.cbRsys.DisplayMember = "Text";
			this.cbRsys.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbRsys.FormattingEnabled = true;
			this.cbRsys.ItemHeight = 15;
			this.cbRsys.Location = new System.Drawing.Point(452, 41);
			this.cbRsys.Name = "cbRsys";
			this.cbRsys.Size = new System.Drawing.Size(52, 21);
			this.cbRsys.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbRsys.TabIndex = 306;
			this.cbRsys.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			// 
			// selICD900
			// 
			this.selICD900.GlobalDataSet = null;
			this.selICD900.Location = new System.Drawing.Point(80, 100);
			this.selICD900.Name = "selICD900";
			this.selICD900.ReturnObject = null;
			selectSettingEntity1.BlnTree = false;
			selectSettingEntity1.BlobField = "";
			selectSettingEntity1.ColorField = "";
			selectSettingEntity1.CTableName = "";
			selectSettingEntity1.Displayname = "";
			selectSettingEntity1.FieldList.Add(((FieldEntity)(resources.GetObject("selectSettingEntity1.FieldList"))));
			selectSettingEntity1.FieldList.Add(((FieldEntity)(resources.GetObject("selectSettingEntity1.FieldList1"))));
			selectSettingEntity1.FieldList.Add(((FieldEntity)(resources.GetObject("selectSettingEntity1.FieldList2"))));
			selectSettingEntity1.FieldList.Add(((FieldEntity)(resources.GetObject("selectSettingEntity1.FieldList3"))));
			selectSettingEntity1.GlobalDataSet = null;
			selectSettingEntity1.Id = 0;
			selectSettingEntity1.IdField = "";
			selectSettingEntity1.KeepConn = false;
			selectSettingEntity1.Name = null;
			selectSettingEntity1.NameField = "JBMC00";
			selectSettingEntity1.OrderClause = "";
			selectSettingEntity1.PageCount = "";
			selectSettingEntity1.PageFlag = false;
			selectSettingEntity1.Remark = null;
			selectSettingEntity1.SelectFieldList.Add(((SelectFieldEntity)(resources.GetObject("selectSettingEntity1.SelectFieldList"))));
			selectSettingEntity1.SelectFieldList.Add(((SelectFieldEntity)(resources.GetObject("selectSettingEntity1.SelectFieldList1"))));
			selectSettingEntity1.SelectFieldList.Add(((SelectFieldEntity)(resources.GetObject("selectSettingEntity1.SelectFieldList2"))));
			selectSettingEntity1.SelectFieldList.Add(((SelectFieldEntity)(resources.GetObject("selectSettingEntity1.SelectFieldList3"))));
			selectSettingEntity1.SelectMatch = SelectMatch.Start;
			selectSettingEntity1.SelectorSize = new System.Drawing.Size(412, 298);
			selectSettingEntity1.SmallForm = false;
			selectSettingEntity1.SortNumber = 0;
			selectSettingEntity1.TableName = "xt_icd900";
			selectSettingEntity1.Top = "";
			selectSettingEntity1.TreeCTableName = null;
			selectSettingEntity1.TreeLevelChildField = null;
			selectSettingEntity1.TreeLevelField = null;
			selectSettingEntity1.TreeLevelNumber = 0;
			selectSettingEntity1.TreeLevelParentField = null;
			selectSettingEntity1.TreeLevelType = null;
			selectSettingEntity1.TreeMatchField = null;
			selectSettingEntity1.TreeMatchFieldType = null;
			selectSettingEntity1.TreeMatchType = null;
			selectSettingEntity1.TreeNameField = null;
			selectSettingEntity1.TreeOrderClause = null;
			selectSettingEntity1.TreeTableName = null;
			selectSettingEntity1.TreeValueField = null;
			selectSettingEntity1.TreeWhereClause = null;
			selectSettingEntity1.WhereClause = "";
			this.selICD900.Setting = selectSettingEntity1;
			this.selICD900.Size = new System.Drawing.Size(534, 21);
			this.selICD900.TabIndex = 303;
			// 
			// cbRh
			// 
			this.cbRh.DisplayMember = "Text";
			this.cbRh.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbRh.FormattingEnabled = true;
			this.cbRh.ItemHeight = 15;
			this.cbRh.Location = new System.Drawing.Point(272, 67);
			this.cbRh.Name = "cbRh";
			this.cbRh.Size = new System.Drawing.Size(69, 21);
			this.cbRh.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbRh.TabIndex = 301;
			this.cbRh.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			// 
			// cbAbo
			// 
			this.cbAbo.DisplayMember = "Text";
			this.cbAbo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbAbo.FormattingEnabled = true;
			this.cbAbo.ItemHeight = 15;
			this.cbAbo.Location = new System.Drawing.Point(78, 69);
			this.cbAbo.Name = "cbAbo";
			this.cbAbo.Size = new System.Drawing.Size(79, 21);
			this.cbAbo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbAbo.TabIndex = 300;
			this.cbAbo.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			// 
			// cbYdsxcf
			// 
			this.cbYdsxcf.DisplayMember = "Text";
			this.cbYdsxcf.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbYdsxcf.FormattingEnabled = true;
			this.cbYdsxcf.ItemHeight = 15;
			this.cbYdsxcf.Location = new System.Drawing.Point(78, 127);
			this.cbYdsxcf.Name = "cbYdsxcf";
			this.cbYdsxcf.Size = new System.Drawing.Size(190, 21);
			this.cbYdsxcf.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbYdsxcf.TabIndex = 299;
			this.cbYdsxcf.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			this.cbYdsxcf.SelectedValueChanged += new System.EventHandler(this.cbYdsxcf_SelectedValueChanged);
			// 
			// cbYdsxdw
			// 
			this.cbYdsxdw.DisplayMember = "Text";
			this.cbYdsxdw.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbYdsxdw.FormattingEnabled = true;
			this.cbYdsxdw.ItemHeight = 15;
			this.cbYdsxdw.Location = new System.Drawing.Point(211, 154);
			this.cbYdsxdw.Name = "cbYdsxdw";
			this.cbYdsxdw.Size = new System.Drawing.Size(57, 21);
			this.cbYdsxdw.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbYdsxdw.TabIndex = 297;
			this.cbYdsxdw.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			this.cbYdsxdw.TextChanged += new System.EventHandler(this.cbYdsxdw_TextChanged);
			// 
			// cbYdsxl
			// 
			this.cbYdsxl.DisplayMember = "Text";
			this.cbYdsxl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbYdsxl.FormattingEnabled = true;
			this.cbYdsxl.ItemHeight = 15;
			this.cbYdsxl.Location = new System.Drawing.Point(78, 154);
			this.cbYdsxl.Name = "cbYdsxl";
			this.cbYdsxl.Size = new System.Drawing.Size(127, 21);
			this.cbYdsxl.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbYdsxl.TabIndex = 296;
			this.cbYdsxl.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			// 
			// cbJwsxs
			// 
			this.cbJwsxs.DisplayMember = "Text";
			this.cbJwsxs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbJwsxs.FormattingEnabled = true;
			this.cbJwsxs.ItemHeight = 15;
			this.cbJwsxs.Location = new System.Drawing.Point(272, 40);
			this.cbJwsxs.Name = "cbJwsxs";
			this.cbJwsxs.Size = new System.Drawing.Size(99, 21);
			this.cbJwsxs.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbJwsxs.TabIndex = 294;
			this.cbJwsxs.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			// 
			// cbKs
			// 
			this.cbKs.DisplayMember = "Text";
			this.cbKs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbKs.Enabled = false;
			this.cbKs.FormattingEnabled = true;
			this.cbKs.ItemHeight = 15;
			this.cbKs.Location = new System.Drawing.Point(78, 42);
			this.cbKs.Name = "cbKs";
			this.cbKs.Size = new System.Drawing.Size(114, 21);
			this.cbKs.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbKs.TabIndex = 292;
			this.cbKs.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			// 
			// labelX24
			// 
			this.labelX24.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX24.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.labelX24.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX24.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
			this.labelX24.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX24.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX24.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX24.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX24.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX24.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX24.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX24.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX24.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX24.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX24.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX24.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX24.BackgroundStyle.Class = "";
			this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX24.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX24.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX24.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX24.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX24.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.labelX24.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX24.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.labelX24.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX24.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
			this.labelX24.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
			this.labelX24.BorderType = DevComponents.DotNetBar.eBorderType.None;
			this.labelX24.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
			this.labelX24.Location = new System.Drawing.Point(202, 71);
			this.labelX24.Margin = new System.Windows.Forms.Padding(2);
			this.labelX24.Name = "labelX24";
			this.labelX24.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
			this.labelX24.Size = new System.Drawing.Size(66, 23);
			this.labelX24.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.labelX24.TabIndex = 290;
			this.labelX24.Text = "RH(D)血型";
			this.labelX24.TextAlignment = System.Drawing.StringAlignment.Near;
			this.labelX24.TextLineAlignment = System.Drawing.StringAlignment.Center;
			this.labelX24.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
			// 
			// labelX25
			// 
			this.labelX25.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX25.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.labelX25.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX25.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
			this.labelX25.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX25.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX25.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX25.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX25.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX25.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX25.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX25.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX25.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX25.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX25.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
			this.labelX25.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX25.BackgroundStyle.Class = "";
			this.labelX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX25.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX25.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX25.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX25.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.labelX25.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.labelX25.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX25.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.labelX25.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.labelX25.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
			this.labelX25.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
			this.labelX25.BorderType = DevComponents.DotNetBar.eBorderType.None;
			this.labelX25.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
			this.labelX25.Location = new System.Drawing.Point(17, 71);
			this.labelX25.Margin = new System.Windows.Forms.Padding(2);
			this.labelX25.Name = "labelX25";
			this.labelX25.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
			this.labelX25.Size = new System.Drawing.Size(61, 23);
			this.labelX25.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.labelX25.TabIndex = 288;
			this.labelX25.Text = "ABO血型";
			this.labelX25.TextAlignment = System.Drawing.StringAlignment.Near;
			this.labelX25.TextLineAlignment = System.Drawing.StringAlignment.Center;
			this.labelX25.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
			// 
			// txtGhh
			// 
			this.txtGhh.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtGhh.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.txtGhh.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtGhh.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
			this.txtGhh.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtGhh.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtGhh.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtGhh.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtGhh.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtGhh.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtGhh.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtGhh.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtGhh.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtGhh.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtGhh.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtGhh.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtGhh.Border.Class = "TextBoxBorder";
			this.txtGhh.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtGhh.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtGhh.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtGhh.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtGhh.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtGhh.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.txtGhh.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtGhh.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.txtGhh.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtGhh.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
			this.txtGhh.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
			this.txtGhh.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
			this.txtGhh.Enabled = false;
			this.txtGhh.Location = new System.Drawing.Point(272, 8);
			this.txtGhh.Margin = new System.Windows.Forms.Padding(2);
			this.txtGhh.Name = "txtGhh";
			this.txtGhh.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
			this.txtGhh.Size = new System.Drawing.Size(99, 21);
			this.txtGhh.TabIndex = 278;
			this.txtGhh.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			// 
			// txtNl
			// 
			this.txtNl.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtNl.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.txtNl.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtNl.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
			this.txtNl.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtNl.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtNl.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtNl.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtNl.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtNl.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtNl.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtNl.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtNl.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtNl.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtNl.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtNl.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtNl.Border.Class = "TextBoxBorder";
			this.txtNl.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtNl.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtNl.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtNl.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtNl.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtNl.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.txtNl.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtNl.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.txtNl.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtNl.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
			this.txtNl.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
			this.txtNl.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
			this.txtNl.Enabled = false;
			this.txtNl.Location = new System.Drawing.Point(566, 10);
			this.txtNl.Margin = new System.Windows.Forms.Padding(2);
			this.txtNl.Name = "txtNl";
			this.txtNl.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
			this.txtNl.Size = new System.Drawing.Size(50, 21);
			this.txtNl.TabIndex = 277;
			this.txtNl.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			// 
			// txtXb
			// 
			this.txtXb.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXb.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.txtXb.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXb.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
			this.txtXb.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtXb.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXb.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXb.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXb.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXb.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXb.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtXb.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXb.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtXb.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXb.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtXb.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXb.Border.Class = "TextBoxBorder";
			this.txtXb.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtXb.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtXb.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtXb.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtXb.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtXb.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.txtXb.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXb.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.txtXb.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXb.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
			this.txtXb.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
			this.txtXb.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
			this.txtXb.Enabled = false;
			this.txtXb.Location = new System.Drawing.Point(452, 9);
			this.txtXb.Margin = new System.Windows.Forms.Padding(2);
			this.txtXb.Name = "txtXb";
			this.txtXb.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
			this.txtXb.Size = new System.Drawing.Size(52, 21);
			this.txtXb.TabIndex = 275;
			this.txtXb.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			// 
			// txtXxzxm
			// 
			this.txtXxzxm.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXxzxm.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.txtXxzxm.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXxzxm.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
			this.txtXxzxm.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtXxzxm.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXxzxm.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXxzxm.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXxzxm.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXxzxm.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXxzxm.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtXxzxm.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXxzxm.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtXxzxm.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXxzxm.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
			this.txtXxzxm.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXxzxm.Border.Class = "TextBoxBorder";
			this.txtXxzxm.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtXxzxm.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtXxzxm.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtXxzxm.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtXxzxm.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
			this.txtXxzxm.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.txtXxzxm.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXxzxm.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.txtXxzxm.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.txtXxzxm.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
			this.txtXxzxm.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
			this.txtXxzxm.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
			this.txtXxzxm.Enabled = false;
			this.txtXxzxm.Location = new System.Drawing.Point(78, 10);
			this.txtXxzxm.Margin = new System.Windows.Forms.Padding(2);
			this.txtXxzxm.Name = "txtXxzxm";
			this.txtXxzxm.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
			this.txtXxzxm.Size = new System.Drawing.Size(114, 21);
			this.txtXxzxm.TabIndex = 274;
			this.txtXxzxm.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
			// 
			// dttFxsj
			// 
			this.dttFxsj.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.dttFxsj.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.dttFxsj.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.dttFxsj.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
			this.dttFxsj.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
			this.dttFxsj.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.dttFxsj.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.dttFxsj.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.dttFxsj.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.dttFxsj.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.dttFxsj.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
			this.dttFxsj.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.dttFxsj.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
			this.dttFxsj.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.dttFxsj.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
			this.dttFxsj.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.dttFxsj.BackgroundStyle.Class = "DateTimeInputBackground";
			this.dttFxsj.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		}

    }
}
