/*
 * Provides an X-ray request editor on top of ApplicationFormControl, whose inherited fields and
 * methods it uses. On load it wires every CtrlLableSelect child to SelectChange. It then fills
 * each one's ChargeAmount from the request items of the current Sqdid0 and shows patient,
 * department and doctor labels. After filling both combo boxes, it restores any saved content from
 * listSqzcnr. Selection changes keep the left, right and both-sides boxes mutually exclusive, mark
 * the form modified and show the clicked item's price. Save turns the checked boxes plus the
 * purpose and campus combos into ApplyContentExtDto rows and hands them to SaveSqzcnr.
 */
using Com.Obvivio.PubSystem.Common.Exceptions;
using Com.Obvivio.PubSystem.Common.Handler;
using Com.Obvivio.PubSystem.Common.Util;
using com.obvivio.his.model.emr.ext;
using System;
using System.Collections;
using System.Windows.Forms;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public class XRayRequestControl : ApplicationFormControl
    {
        private System.Windows.Forms.Label lblKb;
        private System.Windows.Forms.Label lblNl;
        private System.Windows.Forms.Label lblXb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblXm;
        private System.Windows.Forms.ComboBox cmbZxyq;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label lblSqys;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.ComboBox cmbSqmd;
        private System.Windows.Forms.Label lblSqmd;
        /// <summary>
        /// cls_left, cls_right and cls_bothsides carry ItemCode "11", "12" and "13". SelectedItem
        /// allows at most one of them to be checked.
        /// </summary>
        private CtrlLableSelect cls_left;
        private System.Windows.Forms.Label label82;
        private CtrlLableSelect cls_right;
        private CtrlLableSelect cls_bothsides;
        private System.Windows.Forms.Label lblGj;
        private System.Windows.Forms.Label label8;

        /// <summary>
        /// Source of the chargeable request items whose Sfje00 prices are copied into the
        /// checkboxes on load.
        /// </summary>
        private YS_SQDGS0Handler yS_SQDGS0Handler = new YS_SQDGS0Handler();
        private System.ComponentModel.IContainer components = null;

        public XRayRequestControl()
        {
            InitializeComponent();
        }

        private void XRayRequestControl_Load(object sender, EventArgs e)
        {
            #region 事件

            // Controls holds only direct children, so every loop in this class that looks for
            // CtrlLableSelect sees just the three boxes added in InitializeComponent.
            foreach (Control c in Controls)
            {
                if (c is CtrlLableSelect)
                {
                    CtrlLableSelect selectCheck = c as CtrlLableSelect;
                    selectCheck.SelectChange += new CtrlLableSelect.SelectChangeHandler(SelectChange);
                }
            }

            #endregion 事件

            #region 绑定数据

            RequestItemExtDto sqxmzlExt = new RequestItemExtDto();

            // The item lookup uses the existing request's Sqdid0 when xmsqd0Ext is set, otherwise
            // the form template's Sqdid0 from sqdgs0Ext.
            if (xmsqd0Ext == null)
            {
                sqxmzlExt.Sqdid0 = sqdgs0Ext.Sqdid0;
            }
            else
            {
                sqxmzlExt.Sqdid0 = xmsqd0Ext.Sqdid0;
            }

            ArrayList arrSqxmzl = yS_SQDGS0Handler.GetSqxmzl(sqxmzlExt);

            if (arrSqxmzl != null)
            {
                // Matches items to checkboxes by Zcxmbh == ItemCode. For example, an item with
                // Zcxmbh "12" and Sfje00 35 sets cls_right.ChargeAmount to 35. Items with no
                // matching box are ignored.
                foreach (RequestItemExtDto item in arrSqxmzl)
                {
                    foreach (Control c in Controls)
                    {
                        if (c is CtrlLableSelect)
                        {
                            CtrlLableSelect selectCheck = c as CtrlLableSelect;

                            if (selectCheck.ItemCode == item.Zcxmbh)
                            {
                                selectCheck.ChargeAmount = Convert.ToDouble(item.Sfje00);
                            }
                        }
                    }
                }
            }

            lblXm.Text = SystemUtil.patient.Brxm00;
            lblXb.Text = SystemUtil.patient.Brxb00;
            lblNl.Text = SystemUtil.patient.Brnl00;

            lblKb.Text = SystemUtil.deptName;
            lblSqys.Text = SystemUtil.gsSjghysxm;

            // Both lists are bound with Name as the shown text and Value as SelectedValue. The
            // purpose list comes from BM_TYZD00 rows where ZDMC00 is '申请目的'.
            ArrayList arrSqmd = CommonHandler.getComboxList(null, null, "MC0000", "BH0000", "BM_TYZD00", "where ZDMC00='申请目的'", null, null, 0);
            cmbSqmd.DataSource = arrSqmd;
            cmbSqmd.DisplayMember = "Name";
            cmbSqmd.ValueMember = "Value";

            ArrayList arrZxyq = CommonHandler.getComboxList(null, null, "yqmc00", "wdwbh0", "(select distinct wdwbh0,yqmc00 from xt_yqipd0)", "", null, null, 0);
            cmbZxyq.DataSource = arrZxyq;
            cmbZxyq.DisplayMember = "Name";
            cmbZxyq.ValueMember = "Value";

            if (SystemUtil.yqxx != null)
            {
                cmbZxyq.SelectedValue = SystemUtil.yqxx.Wdwid0;
            }

            // Captures the campus selected right after binding, or the one from SystemUtil.yqxx
            // when set, into the inherited wdwid0_yy. Save refreshes it.
            wdwid0_yy = cmbZxyq.SelectedValue.ToString();

            // Clears the purpose text so a new request starts blank. Saved content below may
            // refill it.
            cmbSqmd.Text = "";

            if (listSqzcnr != null && listSqzcnr.Count > 0)
            {
                // Restores a saved request. Each row whose Zcxmbh matches a box checks it, keeps
                // its Sqzcid so Save reuses the same row id, and adds its price to total.
                foreach (ApplyContentExtDto item in listSqzcnr)
                {
                    foreach (Control c in Controls)
                    {
                        if (c is CtrlLableSelect)
                        {
                            CtrlLableSelect selectCheck = c as CtrlLableSelect;
                            if (selectCheck.ItemCode == item.Zcxmbh)
                            {
                                selectCheck.IsChecked = true;
                                selectCheck.Sqzcid = item.Sqzcid;
                                this.total += selectCheck.ChargeAmount;
                            }
                        }
                    }
                    // Code "3" is the purpose row and code "4" is the campus row, the same codes
                    // Save writes (cmbZxyq.Tag is "4").
                    if (item.Zcxmbh == "3")
                    {
                        cmbSqmd.Text = item.Zcxmnr;
                    }
                    else if (item.Zcxmbh == "4")
                    {
                        cmbZxyq.SelectedValue = item.Zcxmnr;
                    }
                }

                // These handlers are attached only after restoring saved content, so the restore
                // does not set modify. When listSqzcnr is null or empty they are never attached,
                // and combo edits do not mark the form modified.
                cmbSqmd.TextChanged += new EventHandler(cmbSqmd_TextChanged);
                cmbZxyq.SelectedIndexChanged += new EventHandler(cmbZxyq_SelectedIndexChanged);
            }

            #endregion 绑定数据
        }

        /// <summary>
        /// Runs for every checkbox toggle. It sets the inherited modify flag, refreshes buttons,
        /// enforces the single-side choice, and shows in lblGj only the clicked box's ChargeAmount,
        /// or "0" when it was unchecked.
        /// </summary>
        private void SelectChange(object obj)
        {
            CtrlLableSelect checkSelect = obj as CtrlLableSelect;
            modify = true;
            SetButtonEnable();
            SelectedItem(checkSelect);
            if (checkSelect.IsChecked)
                lblGj.Text = checkSelect.ChargeAmount.ToString();
            else
                lblGj.Text = "0";
        }

        private void cmbSqmd_TextChanged(object sender, EventArgs e)
        {
            modify = true;
            SetButtonEnable();
        }

        /// <summary>
        /// Returns false without saving when no box is checked. Otherwise it saves and returns
        /// true, and exceptions are passed on to the caller.
        /// </summary>
        public override bool Save()
        {
            try
            {
                wdwid0_yy = cmbZxyq.SelectedValue.ToString();

                ArrayList arrSqzcnr = new ArrayList();

                foreach (Control c in Controls)
                {
                    if (c is CtrlLableSelect)
                    {
                        CtrlLableSelect selectCheck = c as CtrlLableSelect;
                        if (selectCheck.IsChecked)
                        {
                            // Every checked item is saved with quantity 1. Sqzcid is null for
                            // boxes not restored from saved content.
                            int sl0000 = 1;

                            ApplyContentExtDto item = new ApplyContentExtDto();
                            item.Sqzcid = selectCheck.Sqzcid;
                            item.Zcxmbh = selectCheck.ItemCode;
                            item.Zcxmmc = selectCheck.ItemName;
                            item.Sl0000 = sl0000;
                            arrSqzcnr.Add(item);
                        }
                    }
                }

                if (arrSqzcnr.Count == 0)
                {
                    MessageBox.Show("X线申请单至少要选择一个项目！", "X线申请单", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The purpose and campus rows are appended after the checked items. For example,
                // with only cls_left checked the list holds three rows: 11 左侧, 3 申请目的 with the
                // combo text, and 4 执行院区 with the selected campus value.
                ApplyContentExtDto Zcnr = new ApplyContentExtDto();
                Zcnr.Zcxmbh = "3";
                Zcnr.Zcxmmc = "申请目的";
                Zcnr.Zcxmnr = cmbSqmd.Text;
                arrSqzcnr.Add(Zcnr);

                ApplyContentExtDto Zcnr2 = new ApplyContentExtDto();
                // The campus row's code comes from the combo's Tag, set to "4" in
                // InitializeComponent, which matches the code the load handler restores from.
                Zcnr2.Zcxmbh = cmbZxyq.Tag.ToString();
                Zcnr2.Zcxmmc = "执行院区";
                Zcnr2.Zcxmnr = cmbZxyq.SelectedValue.ToString();
                arrSqzcnr.Add(Zcnr2);

                SaveSqzcnr(arrSqzcnr);
                return true;
            }
            catch (ServiceException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void cmbZxyq_SelectedIndexChanged(object sender, EventArgs e)
        {
            modify = true;
            SetButtonEnable();
        }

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
            this.lblKb = new System.Windows.Forms.Label();
            this.lblNl = new System.Windows.Forms.Label();
            this.lblXb = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblXm = new System.Windows.Forms.Label();
            this.cmbZxyq = new System.Windows.Forms.ComboBox();
            this.label92 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.lblSqys = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.cmbSqmd = new System.Windows.Forms.ComboBox();
            this.lblSqmd = new System.Windows.Forms.Label();
            this.cls_left = new CtrlLableSelect();
            this.label82 = new System.Windows.Forms.Label();
            this.cls_right = new CtrlLableSelect();
            this.cls_bothsides = new CtrlLableSelect();
            this.lblGj = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblKb
            // 
            this.lblKb.AutoSize = true;
            this.lblKb.Location = new System.Drawing.Point(377, 43);
            this.lblKb.Name = "lblKb";
            this.lblKb.Size = new System.Drawing.Size(29, 12);
            this.lblKb.TabIndex = 384;
            this.lblKb.Text = "科别";
            // 
            // lblNl
            // 
            this.lblNl.AutoSize = true;
            this.lblNl.Location = new System.Drawing.Point(261, 43);
            this.lblNl.Name = "lblNl";
            this.lblNl.Size = new System.Drawing.Size(29, 12);
            this.lblNl.TabIndex = 383;
            this.lblNl.Tag = "";
            this.lblNl.Text = "年龄";
            // 
            // lblXb
            // 
            this.lblXb.AutoSize = true;
            this.lblXb.Location = new System.Drawing.Point(163, 43);
            this.lblXb.Name = "lblXb";
            this.lblXb.Size = new System.Drawing.Size(29, 12);
            this.lblXb.TabIndex = 382;
            this.lblXb.Text = "性别";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(54, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(450, 1);
            this.label2.TabIndex = 381;
            // 
            // lblXm
            // 
            this.lblXm.AutoSize = true;
            this.lblXm.Location = new System.Drawing.Point(57, 43);
            this.lblXm.Name = "lblXm";
            this.lblXm.Size = new System.Drawing.Size(29, 12);
            this.lblXm.TabIndex = 380;
            this.lblXm.Text = "姓名";
            // 
            // cmbZxyq
            // 
            this.cmbZxyq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZxyq.FormattingEnabled = true;
            this.cmbZxyq.Location = new System.Drawing.Point(355, 299);
            this.cmbZxyq.Name = "cmbZxyq";
            this.cmbZxyq.Size = new System.Drawing.Size(85, 20);
            this.cmbZxyq.TabIndex = 389;
            this.cmbZxyq.Tag = "4";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(296, 307);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(53, 12);
            this.label92.TabIndex = 388;
            this.label92.Text = "执行院区";
            // 
            // label91
            // 
            this.label91.BackColor = System.Drawing.Color.Black;
            this.label91.Location = new System.Drawing.Point(53, 322);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(450, 1);
            this.label91.TabIndex = 387;
            // 
            // lblSqys
            // 
            this.lblSqys.AutoSize = true;
            this.lblSqys.Location = new System.Drawing.Point(163, 307);
            this.lblSqys.Name = "lblSqys";
            this.lblSqys.Size = new System.Drawing.Size(65, 12);
            this.lblSqys.TabIndex = 386;
            this.lblSqys.Text = "申请医师：";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(57, 307);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(41, 12);
            this.label88.TabIndex = 385;
            this.label88.Text = "(估价)";
            // 
            // cmbSqmd
            // 
            this.cmbSqmd.FormattingEnabled = true;
            this.cmbSqmd.IntegralHeight = false;
            this.cmbSqmd.Location = new System.Drawing.Point(114, 65);
            this.cmbSqmd.Name = "cmbSqmd";
            this.cmbSqmd.Size = new System.Drawing.Size(390, 20);
            this.cmbSqmd.TabIndex = 391;
            // 
            // lblSqmd
            // 
            this.lblSqmd.AutoSize = true;
            this.lblSqmd.Location = new System.Drawing.Point(58, 69);
            this.lblSqmd.Name = "lblSqmd";
            this.lblSqmd.Size = new System.Drawing.Size(53, 12);
            this.lblSqmd.TabIndex = 390;
            this.lblSqmd.Text = "申请目的";
            // 
            // cls_left
            // 
            this.cls_left.BackColor = System.Drawing.Color.White;
            this.cls_left.Dock_Select = System.Windows.Forms.DockStyle.Right;
            this.cls_left.Location = new System.Drawing.Point(223, 158);
            this.cls_left.Name = "cls_left";
            this.cls_left.ChargeAmount = 0D;
            this.cls_left.ShowBorder = false;
            this.cls_left.ShowName = true;
            this.cls_left.IsChecked = false;
            this.cls_left.Size = new System.Drawing.Size(45, 16);
            this.cls_left.Sqzcid = null;
            this.cls_left.TabIndex = 393;
            this.cls_left.TextAlign_My = System.Drawing.ContentAlignment.TopLeft;
            this.cls_left.ItemCode = "11";
            this.cls_left.ItemName = "左侧";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(154, 158);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(47, 12);
            this.label82.TabIndex = 392;
            this.label82.Text = "开闭口:";
            // 
            // cls_right
            // 
            this.cls_right.BackColor = System.Drawing.Color.White;
            this.cls_right.Dock_Select = System.Windows.Forms.DockStyle.Right;
            this.cls_right.Location = new System.Drawing.Point(298, 158);
            this.cls_right.Name = "cls_right";
            this.cls_right.ChargeAmount = 0D;
            this.cls_right.ShowBorder = false;
            this.cls_right.ShowName = true;
            this.cls_right.IsChecked = false;
            this.cls_right.Size = new System.Drawing.Size(45, 16);
            this.cls_right.Sqzcid = null;
            this.cls_right.TabIndex = 394;
            this.cls_right.TextAlign_My = System.Drawing.ContentAlignment.TopLeft;
            this.cls_right.ItemCode = "12";
            this.cls_right.ItemName = "右侧";
            // 
            // cls_bothsides
            // 
            this.cls_bothsides.BackColor = System.Drawing.Color.White;
            this.cls_bothsides.Dock_Select = System.Windows.Forms.DockStyle.Right;
            this.cls_bothsides.Location = new System.Drawing.Point(378, 158);
            this.cls_bothsides.Name = "cls_bothsides";
            this.cls_bothsides.ChargeAmount = 0D;
            this.cls_bothsides.ShowBorder = false;
            this.cls_bothsides.ShowName = true;
            this.cls_bothsides.IsChecked = false;
            this.cls_bothsides.Size = new System.Drawing.Size(45, 16);
            this.cls_bothsides.Sqzcid = null;
            this.cls_bothsides.TabIndex = 395;
            this.cls_bothsides.TextAlign_My = System.Drawing.ContentAlignment.TopLeft;
            this.cls_bothsides.ItemCode = "13";
            this.cls_bothsides.ItemName = "两侧";
            // 
            // lblGj
            // 
            this.lblGj.AutoSize = true;
            this.lblGj.Location = new System.Drawing.Point(104, 307);
            this.lblGj.Name = "lblGj";
            this.lblGj.Size = new System.Drawing.Size(11, 12);
            this.lblGj.TabIndex = 396;
            this.lblGj.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(227, 307);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0, 12);
            this.label8.TabIndex = 397;
            // 
            // XRayRequestControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblGj);
            this.Controls.Add(this.cls_bothsides);
            this.Controls.Add(this.cls_right);
            this.Controls.Add(this.cls_left);
            this.Controls.Add(this.label82);
            this.Controls.Add(this.cmbSqmd);
            this.Controls.Add(this.lblSqmd);
            this.Controls.Add(this.cmbZxyq);
            this.Controls.Add(this.label92);
            this.Controls.Add(this.label91);
            this.Controls.Add(this.lblSqys);
            this.Controls.Add(this.label88);
            this.Controls.Add(this.lblKb);
            this.Controls.Add(this.lblNl);
            this.Controls.Add(this.lblXb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblXm);
            this.Name = "XRayRequestControl";
            this.Size = new System.Drawing.Size(539, 526);
            this.Load += new System.EventHandler(this.XRayRequestControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion 组件设计器生成的代码

        #region 成像诊断检查申请单验证

        /// <summary>
        /// Acts only when the clicked box is now checked. It checks that box and unchecks the other
        /// two, comparing by Name. Unchecking a box leaves all three unchecked. For example,
        /// checking cls_bothsides clears cls_left and cls_right.
        /// </summary>
        private void SelectedItem(CtrlLableSelect cls)
        {
            if (cls.IsChecked)
            {
                if (cls.Name == cls_left.Name)
                {
                    cls_left.IsChecked = true;
                    cls_right.IsChecked = false;
                    cls_bothsides.IsChecked = false;
                }
                else if (cls.Name == cls_right.Name)
                {
                    cls_left.IsChecked = false;
                    cls_right.IsChecked = true;
                    cls_bothsides.IsChecked = false;
                }
                else if (cls.Name == cls_bothsides.Name)
                {
                    cls_left.IsChecked = false;
                    cls_right.IsChecked = false;
                    cls_bothsides.IsChecked = true;
                }
            }
        }

        #endregion 成像诊断检查申请单验证

        /// <summary>
        /// Sum of ChargeAmount over the boxes checked while restoring saved content in the load
        /// handler. SelectChange does not change it.
        /// </summary>
        private double total = 0;
    }
}
