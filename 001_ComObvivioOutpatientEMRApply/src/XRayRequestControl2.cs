/*
 * Lets a user fill in an X-ray request: pick from two chargeable items, enter a purpose, choose an
 * executing campus, and see the patient header and a running cost estimate. On load it subscribes
 * to each item control's SelectChange, pulls each item's charge from yS_SQDGS0Handler by request
 * id, and fills the header labels and both combo boxes. It then re-checks saved items from the
 * base-class list listSqzcnr. After loading, toggling an item updates the shared total and lblGj.
 * Save turns the checked items plus purpose and campus rows into ApplyContentExtDto entries for
 * SaveSqzcnr.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Obvivio.PubSystem.Common.Util;
using com.obvivio.his.model.emr.ext;
using Com.Obvivio.PubSystem.Common.Handler;
using Com.Obvivio.PubSystem.Common.Exceptions;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public class XRayRequestControl2 : ApplicationFormControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbZxyq;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label lblSqys;
        private System.Windows.Forms.Label lblGj;
        private System.Windows.Forms.Label lblKb;
        private System.Windows.Forms.Label lblNl;
        private System.Windows.Forms.Label lblXb;
        private System.Windows.Forms.Label lblXm;
        private CtrlLableSelect ctrlLableSelect11;
        private CtrlLableSelect ctrlLableSelect10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbSqmd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label86;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Supplies the per-item charge list that Load copies into each item control's
        /// ChargeAmount.
        /// </summary>
        YS_SQDGS0Handler yS_SQDGS0Handler = new YS_SQDGS0Handler();

        /// <summary>
        /// Running sum of ChargeAmount over checked items, shown in lblGj; e.g. charges 50 and 0
        /// with both checked give 50.
        /// </summary>
        double total = 0;

        public XRayRequestControl2()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cmbZxyq = new System.Windows.Forms.ComboBox();
            this.label92 = new System.Windows.Forms.Label();
            this.lblSqys = new System.Windows.Forms.Label();
            this.lblGj = new System.Windows.Forms.Label();
            this.lblKb = new System.Windows.Forms.Label();
            this.lblNl = new System.Windows.Forms.Label();
            this.lblXb = new System.Windows.Forms.Label();
            this.lblXm = new System.Windows.Forms.Label();
            this.ctrlLableSelect11 = new CtrlLableSelect();
            this.ctrlLableSelect10 = new CtrlLableSelect();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSqmd = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 346;
            this.label1.Text = "姓名";
            // 
            // cmbZxyq
            // 
            this.cmbZxyq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZxyq.FormattingEnabled = true;
            this.cmbZxyq.Location = new System.Drawing.Point(335, 213);
            this.cmbZxyq.Name = "cmbZxyq";
            this.cmbZxyq.Size = new System.Drawing.Size(85, 20);
            this.cmbZxyq.TabIndex = 374;
            this.cmbZxyq.Tag = "4";
            this.cmbZxyq.SelectedIndexChanged += new System.EventHandler(this.cmbZxyq_SelectedIndexChanged);
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(276, 221);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(53, 12);
            this.label92.TabIndex = 373;
            this.label92.Text = "执行院区";
            // 
            // lblSqys
            // 
            this.lblSqys.AutoSize = true;
            this.lblSqys.Location = new System.Drawing.Point(214, 221);
            this.lblSqys.Name = "lblSqys";
            this.lblSqys.Size = new System.Drawing.Size(0, 12);
            this.lblSqys.TabIndex = 368;
            // 
            // lblGj
            // 
            this.lblGj.AutoSize = true;
            this.lblGj.Location = new System.Drawing.Point(80, 221);
            this.lblGj.Name = "lblGj";
            this.lblGj.Size = new System.Drawing.Size(11, 12);
            this.lblGj.TabIndex = 367;
            this.lblGj.Text = "0";
            // 
            // lblKb
            // 
            this.lblKb.AutoSize = true;
            this.lblKb.Location = new System.Drawing.Point(361, 29);
            this.lblKb.Name = "lblKb";
            this.lblKb.Size = new System.Drawing.Size(0, 12);
            this.lblKb.TabIndex = 366;
            // 
            // lblNl
            // 
            this.lblNl.AutoSize = true;
            this.lblNl.Location = new System.Drawing.Point(266, 29);
            this.lblNl.Name = "lblNl";
            this.lblNl.Size = new System.Drawing.Size(0, 12);
            this.lblNl.TabIndex = 365;
            this.lblNl.Tag = "";
            // 
            // lblXb
            // 
            this.lblXb.AutoSize = true;
            this.lblXb.Location = new System.Drawing.Point(189, 29);
            this.lblXb.Name = "lblXb";
            this.lblXb.Size = new System.Drawing.Size(0, 12);
            this.lblXb.TabIndex = 364;
            // 
            // lblXm
            // 
            this.lblXm.AutoSize = true;
            this.lblXm.Location = new System.Drawing.Point(64, 29);
            this.lblXm.Name = "lblXm";
            this.lblXm.Size = new System.Drawing.Size(0, 12);
            this.lblXm.TabIndex = 363;
            // 
            // ctrlLableSelect11
            // 
            this.ctrlLableSelect11.BackColor = System.Drawing.Color.White;
            this.ctrlLableSelect11.Dock_Select = System.Windows.Forms.DockStyle.Right;
            this.ctrlLableSelect11.Location = new System.Drawing.Point(57, 136);
            this.ctrlLableSelect11.Name = "ctrlLableSelect11";
            this.ctrlLableSelect11.ChargeAmount = 0D;
            this.ctrlLableSelect11.ShowBorder = false;
            this.ctrlLableSelect11.ShowName = true;
            this.ctrlLableSelect11.IsChecked = false;
            this.ctrlLableSelect11.Size = new System.Drawing.Size(207, 16);
            this.ctrlLableSelect11.Sqzcid = null;
            this.ctrlLableSelect11.TabIndex = 375;
            this.ctrlLableSelect11.TextAlign_My = System.Drawing.ContentAlignment.TopLeft;
            this.ctrlLableSelect11.ItemCode = "62";
            this.ctrlLableSelect11.ItemName = "曲面体层摄影(颌全景摄影 不收费)";
            // 
            // ctrlLableSelect10
            // 
            this.ctrlLableSelect10.BackColor = System.Drawing.Color.White;
            this.ctrlLableSelect10.Dock_Select = System.Windows.Forms.DockStyle.Right;
            this.ctrlLableSelect10.Location = new System.Drawing.Point(57, 97);
            this.ctrlLableSelect10.Name = "ctrlLableSelect10";
            this.ctrlLableSelect10.ChargeAmount = 0D;
            this.ctrlLableSelect10.ShowBorder = false;
            this.ctrlLableSelect10.ShowName = true;
            this.ctrlLableSelect10.IsChecked = false;
            this.ctrlLableSelect10.Size = new System.Drawing.Size(195, 16);
            this.ctrlLableSelect10.Sqzcid = null;
            this.ctrlLableSelect10.TabIndex = 362;
            this.ctrlLableSelect10.TextAlign_My = System.Drawing.ContentAlignment.TopLeft;
            this.ctrlLableSelect10.ItemCode = "61";
            this.ctrlLableSelect10.ItemName = "X线计算机体层(CT)平扫(补差额)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(28, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 351;
            this.label6.Text = "申请目的";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(26, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(400, 1);
            this.label2.TabIndex = 347;
            // 
            // cmbSqmd
            // 
            this.cmbSqmd.FormattingEnabled = true;
            this.cmbSqmd.IntegralHeight = false;
            this.cmbSqmd.Location = new System.Drawing.Point(84, 51);
            this.cmbSqmd.Name = "cmbSqmd";
            this.cmbSqmd.Size = new System.Drawing.Size(310, 20);
            this.cmbSqmd.TabIndex = 352;
            this.cmbSqmd.SelectedIndexChanged += new System.EventHandler(this.cmbSqmd_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(326, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 350;
            this.label5.Text = "科别";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(233, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 349;
            this.label4.Tag = "";
            this.label4.Text = "年龄";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(161, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 348;
            this.label3.Text = "性别";
            // 
            // label91
            // 
            this.label91.BackColor = System.Drawing.Color.Black;
            this.label91.Location = new System.Drawing.Point(33, 236);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(400, 1);
            this.label91.TabIndex = 359;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(156, 221);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(53, 12);
            this.label89.TabIndex = 358;
            this.label89.Text = "申请医师";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(37, 221);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(41, 12);
            this.label88.TabIndex = 357;
            this.label88.Text = "(估价)";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(112, 262);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(0, 12);
            this.label86.TabIndex = 356;
            // 
            // XRayRequestControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbZxyq);
            this.Controls.Add(this.label92);
            this.Controls.Add(this.lblSqys);
            this.Controls.Add(this.lblGj);
            this.Controls.Add(this.lblKb);
            this.Controls.Add(this.lblNl);
            this.Controls.Add(this.lblXb);
            this.Controls.Add(this.lblXm);
            this.Controls.Add(this.ctrlLableSelect11);
            this.Controls.Add(this.ctrlLableSelect10);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbSqmd);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label91);
            this.Controls.Add(this.label89);
            this.Controls.Add(this.label88);
            this.Controls.Add(this.label86);
            this.Name = "CtrlYhqsqd";
            this.Size = new System.Drawing.Size(558, 489);
            this.Load += new System.EventHandler(this.CtrlYhqsqd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 加载控件
        /// </summary>
        private void CtrlYhqsqd_Load(object sender, EventArgs e)
        {
            // Every item control reports toggles through SelectChange, which keeps total and the
            // modify flag current.
            foreach (Control c in this.Controls)
            {
                if (c is CtrlLableSelect)
                {
                    CtrlLableSelect ctrl = c as CtrlLableSelect;
                    ctrl.SelectChange += new CtrlLableSelect.SelectChangeHandler(SelectChange);
                }
            }
            // The charge lookup uses the request id from xmsqd0Ext when set, otherwise from
            // sqdgs0Ext, so at least one of the two must be non-null before Load runs.
            RequestItemExtDto ys_sqxmzlExtDTO = new RequestItemExtDto();
            if (xmsqd0Ext != null)
            {
                ys_sqxmzlExtDTO.Sqdid0 = xmsqd0Ext.Sqdid0;
            }
            else
            {
                ys_sqxmzlExtDTO.Sqdid0 = sqdgs0Ext.Sqdid0;
            }
            ArrayList er = yS_SQDGS0Handler.GetSqxmzl(ys_sqxmzlExtDTO);

            // With no charge rows, every ChargeAmount keeps its designer value of 0 and the
            // estimate stays 0.
            if (er != null)
            {
                foreach (RequestItemExtDto yJaczExt in er)
                {
                    foreach (Control c in this.Controls)
                    {
                        if (c is CtrlLableSelect)
                        {
                            CtrlLableSelect ctrl = c as CtrlLableSelect;
                            // Charges match on item code; a row with Zcxmbh "61" sets the amount
                            // on the control whose ItemCode is "61".
                            if (ctrl.ItemCode == yJaczExt.Zcxmbh)
                            {
                                ctrl.ChargeAmount = Convert.ToDouble(yJaczExt.Sfje00);
                            }
                        }
                    }
                }
            }
            // The header comes from the global patient and session values in SystemUtil, not from
            // the saved request.
            lblXm.Text = SystemUtil.patient.Brxm00;
            lblXb.Text = SystemUtil.patient.Brxb00;
            lblNl.Text = SystemUtil.patient.Brnl00;
            lblKb.Text = SystemUtil.deptName;
            lblSqys.Text = SystemUtil.gsSjghysxm;

            // Each returned entry exposes Name and Value, which the DisplayMember and ValueMember
            // settings bind to.
            ArrayList listSqmd = CommonHandler.getComboxList(null, null, "MC0000", "BH0000", "BM_TYZD00", "where ZDMC00='申请目的'");
            cmbSqmd.DataSource = listSqmd;
            cmbSqmd.DisplayMember = "Name";
            cmbSqmd.ValueMember = "Value";
            ArrayList listZxyq = CommonHandler.getComboxList(null, null, "yqmc00", "wdwbh0", "(select distinct wdwbh0,yqmc00 from xt_yqipd0)", "");
            cmbZxyq.DataSource = listZxyq;
            cmbZxyq.DisplayMember = "Name";
            cmbZxyq.ValueMember = "Value";
            // Defaults the campus to the session's own when known; otherwise binding leaves the
            // first list entry selected.
            if (SystemUtil.yqxx != null && SystemUtil.yqxx.Wdwid0 != null)
            {
                cmbZxyq.SelectedValue = SystemUtil.yqxx.Wdwid0;
            }
            // An empty campus list leaves SelectedValue null, so this line and Save both need at
            // least one campus row.
            this.wdwid0_yy = cmbZxyq.SelectedValue.ToString();
            // Binding a DataSource selects its first entry, so the purpose is cleared to start
            // blank unless a saved value restores it.
            cmbSqmd.Text = "";

            // Restores a saved request: item rows re-check their controls, and the code "3" and
            // "4" rows refill purpose and campus.
            if (listSqzcnr != null && listSqzcnr.Count > 0)
            {
                foreach (ApplyContentExtDto dto in listSqzcnr)
                {
                    foreach (Control c in this.Controls)
                    {
                        if (c is CtrlLableSelect)
                        {
                            CtrlLableSelect ctrl = c as CtrlLableSelect;
                            // Restored items keep their Sqzcid so Save can carry it back, and
                            // their charge is added to total.
                            if (ctrl.ItemCode == dto.Zcxmbh)
                            {
                                ctrl.IsChecked = true;
                                ctrl.Sqzcid = dto.Sqzcid;
                                total += ctrl.ChargeAmount;
                            }
                        }
                        // Code "3" holds the free-text purpose and "4" the campus value, the same
                        // codes Save writes (cmbZxyq.Tag is "4").
                        if (dto.Zcxmbh == "3")
                        {
                            cmbSqmd.Text = dto.Zcxmnr;
                        }
                        else if (dto.Zcxmbh == "4")
                        {
                            cmbZxyq.SelectedValue = dto.Zcxmnr;
                        }
                    }
                }
                cmbSqmd.TextChanged += new EventHandler(cmbSqmd_TextChanged);
                cmbZxyq.SelectedIndexChanged += new EventHandler(cmbZxyq_SelectedIndexChanged);
            }

        }
        /// <summary>
        /// 项目选择改变事件
        /// </summary>
        /// <param name="obj"></param>
        private void SelectChange(Object obj)
        {
            CtrlLableSelect cls = obj as CtrlLableSelect;
            // Any toggle marks the form as changed and refreshes the button state before the total
            // moves.
            modify = true;
            this.SetButtonEnable();
            SelectedItem(cls);
            // IsChecked already holds the new state here; unchecking an item with charge 50 takes
            // total from 50 to 0.
            if (cls.IsChecked)
            {
                total += cls.ChargeAmount;
            }
            else
            {
                total -= cls.ChargeAmount;
            }
            this.lblGj.Text = total.ToString();
        }
        /// <summary>
        /// 申请目的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSqmd_TextChanged(object sender, EventArgs e)
        {
            modify = true;
            this.SetButtonEnable();
        }
        /// <summary>
        /// 保存申请目的，申请项目内容表
        /// </summary>
        /// <returns></returns>
        public override bool Save()
        {
            try
            {
                // The campus field is refreshed from the combo so it matches the campus row saved
                // below.
                wdwid0_yy = cmbZxyq.SelectedValue.ToString();
                ArrayList listSqzcnr = new ArrayList();
                // Only checked item controls become rows, each carrying its Sqzcid, code, name and
                // a fixed quantity of 1.
                foreach (Control c in this.Controls)
                {
                    if (c is CtrlLableSelect)
                    {
                        CtrlLableSelect cls = c as CtrlLableSelect;
                        if (cls.IsChecked)
                        {
                            int l = 1;
                            ApplyContentExtDto dto = new ApplyContentExtDto();
                            dto.Sqzcid = cls.Sqzcid;
                            dto.Zcxmbh = cls.ItemCode;
                            dto.Zcxmmc = cls.ItemName;
                            dto.Sl0000 = l;
                            listSqzcnr.Add(dto);
                        }
                    }
                }

                // Refuses to save with no item checked, returning false after an error dialog and
                // before anything is written.
                if (listSqzcnr.Count == 0)
                {
                    MessageBox.Show("X线申请单至少要选择一个项目！", "X线申请单", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The purpose and campus rows go after the item rows, keyed by the codes Load
                // reads back.
                ApplyContentExtDto dto1 = new ApplyContentExtDto();
                dto1.Zcxmbh = "3";
                dto1.Zcxmmc = "申请目的";
                dto1.Zcxmnr = this.cmbSqmd.Text;
                listSqzcnr.Add(dto1);
                ApplyContentExtDto dto2 = new ApplyContentExtDto();
                dto2.Zcxmbh = cmbZxyq.Tag.ToString();
                dto2.Zcxmmc = "执行院区";
                dto2.Zcxmnr = cmbZxyq.SelectedValue.ToString();
                listSqzcnr.Add(dto2);
                // Persists the whole list of item, purpose and campus rows in one call, then
                // reports success.
                SaveSqzcnr(listSqzcnr);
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
        /// <summary>
        /// 保存空值
        /// </summary>
        /// <param name="yhqbh0"></param>
        /// <returns></returns>
        public override bool SaveEmpty(string yhqbh0)
        {
            try
            {
                // Saves an empty content list through the same path as Save, with no item, purpose
                // or campus rows.
                ArrayList listSqzcnr = new ArrayList();
                SaveSqzcnr(listSqzcnr);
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

        /// <summary>
        /// 项目选择的信息
        /// </summary>
        /// <param name="cls"></param>
        private void SelectedItem(CtrlLableSelect cls)
        {
        }

        /// <summary>
        /// Changing the campus marks the form as changed, as purpose edits and item toggles do.
        /// </summary>
        private void cmbZxyq_SelectedIndexChanged(object sender, EventArgs e)
        {
            modify = true;
            this.SetButtonEnable();
        }
    }
}
