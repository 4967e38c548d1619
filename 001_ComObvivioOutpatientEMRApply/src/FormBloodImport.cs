/*
 * Shows the current patient's blood transfusion applications in a grid and lets the user pick one
 * to link. The constructor builds the designer layout and then calls Bind, which asks
 * BloodApplyHandler for the list using SystemUtil.patient.Brid00 and makes that list the grid's
 * DataSource. The link button or a double-click on the grid copies the selected row's application
 * number into the public ApplyNo field and sets DialogResult to OK. When the form is shown
 * modally, that closes it, and the caller then reads ApplyNo. The view button opens the selected
 * application in FrmBloodApply, and exit closes the form without touching ApplyNo.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Obvivio.PubSystem.Common.Util;

using com.obvivio.his.model.extdto;

using System.Collections.Generic;
using Com.Obvivio.OutpatientEMR;
using Com.Obvivio.PubSystem.Common.Exceptions;

namespace Com.Obvivio.OutpatientEMR.Apply
{
	/// <summary>
	/// 输血申请单关联
	/// </summary>
    public class FormBloodImport : Form
    {
       


        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnAudit;
        private DevComponents.DotNetBar.ButtonItem btnSearch;
        private DevComponents.DotNetBar.ButtonItem btnExit;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg_BloodView;
        private DataGridViewTextBoxColumn SQZT00;
        private DataGridViewTextBoxColumn SQDH00;
        private DataGridViewTextBoxColumn SQZTMC;
        private DataGridViewTextBoxColumn BRXM00;
        private DataGridViewTextBoxColumn XB0000;
        private DataGridViewTextBoxColumn SXSQYT;
        private DataGridViewTextBoxColumn SXMD00;
        private DataGridViewTextBoxColumn SXCF00;
        private DataGridViewTextBoxColumn SXSL00;
        private DataGridViewTextBoxColumn SXDW00;
        private DataGridViewTextBoxColumn SQRQ00;
        private DataGridViewTextBoxColumn SHYSXM;
        private DataGridViewTextBoxColumn SPYSBH;
        private DataGridViewTextBoxColumn KZRXM0;
        private DataGridViewTextBoxColumn KZR000;
        private DataGridViewTextBoxColumn YWKSPR;
        private DataGridViewTextBoxColumn YWKSPM;
        /// <summary>
        /// Written only by btnAudit_Click and dg_BloodView_CellDoubleClick, so it stays null unless
        /// the dialog ended with OK. A null cell value becomes an empty string through
        /// Convert.ToString.
        /// </summary>
        public string ApplyNo;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            bar1 = new DevComponents.DotNetBar.Bar();
            btnAudit = new DevComponents.DotNetBar.ButtonItem();
            btnSearch = new DevComponents.DotNetBar.ButtonItem();
            btnExit = new DevComponents.DotNetBar.ButtonItem();
            dg_BloodView = new DevComponents.DotNetBar.Controls.DataGridViewX();
            SQZT00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SQDH00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SQZTMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            BRXM00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            XB0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SXSQYT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SXMD00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SXCF00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SXSL00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SXDW00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SQRQ00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SHYSXM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SPYSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            KZRXM0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            KZR000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            YWKSPR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            YWKSPM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((ISupportInitialize)(bar1)).BeginInit();
            ((ISupportInitialize)(dg_BloodView)).BeginInit();
            SuspendLayout();
            // 
            // bar1
            // 
            bar1.AntiAlias = true;
            bar1.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            bar1.BarType = DevComponents.DotNetBar.eBarType.Toolbar;
            bar1.Dock = DockStyle.Top;
            bar1.DockedBorderStyle = DevComponents.DotNetBar.eBorderType.None;
            bar1.DockOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            bar1.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.None;
            bar1.ImageSize = DevComponents.DotNetBar.eBarImageSize.Default;
            bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            btnAudit,
            btnSearch,
            btnExit});
            bar1.LayoutType = DevComponents.DotNetBar.eLayoutType.Toolbar;
            bar1.Location = new Point(0, 0);
            bar1.Name = "bar1";
            bar1.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            bar1.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            bar1.Size = new Size(685, 26);
            bar1.Stretch = true;
            bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            bar1.TabIndex = 8;
            bar1.TabStop = false;
            bar1.Text = "bar1";
            // 
            // btnAudit
            // 
            btnAudit.AccessibleRole = AccessibleRole.Default;
            btnAudit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            btnAudit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnAudit.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            btnAudit.Image = Properties.Resources.确定;
            btnAudit.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            btnAudit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            btnAudit.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            btnAudit.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            btnAudit.Name = "btnAudit";
            btnAudit.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            btnAudit.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            btnAudit.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            btnAudit.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            btnAudit.Text = "关联";
            btnAudit.Click += btnAudit_Click;
            // 
            // btnSearch
            // 
            btnSearch.AccessibleRole = AccessibleRole.Default;
            btnSearch.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            btnSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnSearch.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            btnSearch.Image = Properties.Resources.查询;
            btnSearch.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            btnSearch.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            btnSearch.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            btnSearch.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            btnSearch.Name = "btnSearch";
            btnSearch.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            btnSearch.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            btnSearch.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            btnSearch.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            btnSearch.Text = "查看内容";
            btnSearch.Click += btnSearch_Click;
            // 
            // btnExit
            // 
            btnExit.AccessibleRole = AccessibleRole.Default;
            btnExit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnExit.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            btnExit.Image = Properties.Resources.退出;
            btnExit.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            btnExit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            btnExit.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            btnExit.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            btnExit.Name = "btnExit";
            btnExit.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            btnExit.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            btnExit.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            btnExit.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            btnExit.Text = "退出";
            btnExit.Click += btnExit_Click;
            // 
            // dg_BloodView
            // 
            dg_BloodView.AllowUserToDeleteRows = false;
            dg_BloodView.BackgroundColor = SystemColors.ControlLightLight;
            dg_BloodView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dg_BloodView.Columns.AddRange(new DataGridViewColumn[] {
            SQZT00,
            SQDH00,
            SQZTMC,
            BRXM00,
            XB0000,
            SXSQYT,
            SXMD00,
            SXCF00,
            SXSL00,
            SXDW00,
            SQRQ00,
            SHYSXM,
            SPYSBH,
            KZRXM0,
            KZR000,
            YWKSPR,
            YWKSPM});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            dg_BloodView.DefaultCellStyle = dataGridViewCellStyle1;
            dg_BloodView.Dock = DockStyle.Fill;
            dg_BloodView.GridColor = Color.FromArgb(208, 215, 229);
            dg_BloodView.Location = new Point(0, 26);
            dg_BloodView.Margin = new Padding(2);
            dg_BloodView.Name = "dg_BloodView";
            dg_BloodView.ReadOnly = true;
            dg_BloodView.RowHeadersWidth = 5;
            dg_BloodView.RowTemplate.Height = 23;
            dg_BloodView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dg_BloodView.Size = new Size(685, 288);
            dg_BloodView.TabIndex = 10;
            dg_BloodView.CellDoubleClick += dg_BloodView_CellDoubleClick;
            // 
            // SQZT00
            // 
            SQZT00.DataPropertyName = "SQZT00";
            SQZT00.HeaderText = "SQZT00";
            SQZT00.Name = "SQZT00";
            SQZT00.ReadOnly = true;
            SQZT00.Visible = false;
            // 
            // SQDH00
            // 
            SQDH00.DataPropertyName = "SQDH00";
            SQDH00.HeaderText = "申请单号";
            SQDH00.Name = "SQDH00";
            SQDH00.ReadOnly = true;
            // 
            // SQZTMC
            // 
            SQZTMC.DataPropertyName = "SQZTMC";
            SQZTMC.HeaderText = "状态";
            SQZTMC.Name = "SQZTMC";
            SQZTMC.ReadOnly = true;
            // 
            // BRXM00
            // 
            BRXM00.DataPropertyName = "BRXM00";
            BRXM00.HeaderText = "病人姓名";
            BRXM00.Name = "BRXM00";
            BRXM00.ReadOnly = true;
            // 
            // XB0000
            // 
            XB0000.DataPropertyName = "XB0000";
            XB0000.HeaderText = "性别";
            XB0000.Name = "XB0000";
            XB0000.ReadOnly = true;
            // 
            // SXSQYT
            // 
            SXSQYT.DataPropertyName = "SXSQYT";
            SXSQYT.HeaderText = "输血用途";
            SXSQYT.Name = "SXSQYT";
            SXSQYT.ReadOnly = true;
            // 
            // SXMD00
            // 
            SXMD00.DataPropertyName = "SXMD00";
            SXMD00.HeaderText = "输血目的";
            SXMD00.Name = "SXMD00";
            SXMD00.ReadOnly = true;
            // 
            // SXCF00
            // 
            SXCF00.DataPropertyName = "SXCF00";
            SXCF00.HeaderText = "输血成分";
            SXCF00.Name = "SXCF00";
            SXCF00.ReadOnly = true;
            // 
            // SXSL00
            // 
            SXSL00.DataPropertyName = "SXSL00";
            SXSL00.HeaderText = "输血数量";
            SXSL00.Name = "SXSL00";
            SXSL00.ReadOnly = true;
            // 
            // SXDW00
            // 
            SXDW00.DataPropertyName = "SXDW00";
            SXDW00.HeaderText = "输血单位";
            SXDW00.Name = "SXDW00";
            SXDW00.ReadOnly = true;
            // 
            // SQRQ00
            // 
            SQRQ00.DataPropertyName = "SQRQ00";
            SQRQ00.HeaderText = "申请日期";
            SQRQ00.Name = "SQRQ00";
            SQRQ00.ReadOnly = true;
            // 
            // SHYSXM
            // 
            SHYSXM.DataPropertyName = "SHYSXM";
            SHYSXM.HeaderText = "上级医生";
            SHYSXM.Name = "SHYSXM";
            SHYSXM.ReadOnly = true;
            // 
            // SPYSBH
            // 
            SPYSBH.DataPropertyName = "SPYSBH";
            SPYSBH.HeaderText = "上级医生编号";
            SPYSBH.Name = "SPYSBH";
            SPYSBH.ReadOnly = true;
            SPYSBH.Visible = false;
            // 
            // KZRXM0
            // 
            KZRXM0.DataPropertyName = "KZRXM0";
            KZRXM0.HeaderText = "科主任姓名";
            KZRXM0.Name = "KZRXM0";
            KZRXM0.ReadOnly = true;
            // 
            // KZR000
            // 
            KZR000.DataPropertyName = "KZR000";
            KZR000.HeaderText = "科主任编号";
            KZR000.Name = "KZR000";
            KZR000.ReadOnly = true;
            KZR000.Visible = false;
            // 
            // YWKSPR
            // 
            YWKSPR.DataPropertyName = "YWKSPR";
            YWKSPR.HeaderText = "医务科审批人编号";
            YWKSPR.Name = "YWKSPR";
            YWKSPR.ReadOnly = true;
            YWKSPR.Visible = false;
            // 
            // YWKSPM
            // 
            YWKSPM.DataPropertyName = "YWKSPM";
            YWKSPM.HeaderText = "医务科审批人";
            YWKSPM.Name = "YWKSPM";
            YWKSPM.ReadOnly = true;
            // 
            // FormBloodImport
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new Size(685, 314);
            Controls.Add(dg_BloodView);
            Controls.Add(bar1);
            Name = "FormBloodImport";
            Text = "输血申请单关联";
            ((ISupportInitialize)(bar1)).EndInit();
            ((ISupportInitialize)(dg_BloodView)).EndInit();
            ResumeLayout(false);
        }
        #endregion


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created with the form and used only by Bind to fetch the application list.
        /// </summary>
        private BloodApplyHandler _handler = new BloodApplyHandler();

	
		public FormBloodImport()
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();

            // Without this, binding would add a column for every public property of the bound
            // items; with it, only the designer columns appear, filled through their
            // DataPropertyName.
            dg_BloodView.AutoGenerateColumns = false;

            #region 绑定数据
            // Runs inside the constructor, so SystemUtil.patient must already be set before the
            // form is created. Any failure is shown in a message box and leaves the grid empty.
            Bind();
            #endregion

        }

        #region 绑定数据
        private void Bind()
        {
            try
            {
                Xk_sxsq00ExtDTO extDto = new Xk_sxsq00ExtDTO();
                extDto.Brid00 = SystemUtil.patient.Brid00;
                // The handler's list is bound directly, so each column's DataPropertyName must
                // match a property name on the returned items.
                ArrayList list = _handler.getBloodApplyList(extDto);
                dg_BloodView.DataSource = list;
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message, e.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        /// <summary>
        /// 关联申请单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAudit_Click(object sender, EventArgs e)
        {
           // CurrentRow is null when the list is empty, so nothing can be linked.
           if(dg_BloodView.CurrentRow==null)
           {
               MessageBox.Show("请先选中申请单");
               return;
           }
           ApplyNo = Convert.ToString(dg_BloodView.CurrentRow.Cells[SQDH00.Index].Value);
           // Setting DialogResult on a modally shown form closes it and makes ShowDialog return
           // OK.
           DialogResult = DialogResult.OK;

    
        }

        /// <summary>
        /// 查看申请单报告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg_BloodView.CurrentRow == null)
                {
                    MessageBox.Show("请先选中申请单");
                    return;
                }
                string sqdh00 = Convert.ToString(dg_BloodView.CurrentRow.Cells[SQDH00.Index].Value);
                // Opens the selected application in its own modal form; this dialog stays open and
                // ApplyNo is unchanged.
                FrmBloodApply frm = new FrmBloodApply(sqdh00, true);
                frm.ShowDialog();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing this way leaves ApplyNo as it was, and ShowDialog reports Cancel.
            Close();
        }

        /// <summary>
        /// 双击关联
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dg_BloodView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same steps as btnAudit_Click. The event arguments are not read, so a double-click
            // anywhere in the grid, headers included, links whatever row is current.
            if (dg_BloodView.CurrentRow == null)
            {
                MessageBox.Show("请先选中申请单");
                return;
            }
            ApplyNo = Convert.ToString(dg_BloodView.CurrentRow.Cells[SQDH00.Index].Value);
            DialogResult = DialogResult.OK;
        }
    }
}
