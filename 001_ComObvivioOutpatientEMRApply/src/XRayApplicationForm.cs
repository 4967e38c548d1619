/*
 * Builds a parotid contrast X-ray request form with two rows of three CtrlLableSelect items:
 * fill-and-empty with codes 11, 12 and 13, and fill-only with codes 14, 15 and 16. On Load it
 * loads each item's charge, shows patient details from SystemUtil and binds the purpose and campus
 * combo boxes. It then re-checks the items of a saved request from listSqzcnr and sums their
 * charges into an estimate. Any edit sets modify and calls SetButtonEnable. Save turns the checked
 * items plus the purpose (code "3") and campus (code "4") into ApplyContentExtDto rows for
 * SaveSqzcnr.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Com.Obvivio.OutpatientEMR.Apply;
using com.obvivio.his.model.emr.dto;
using com.obvivio.his.model.emr.ext;
using Com.Obvivio.PubSystem.Common.Util;
using Com.Obvivio.PubSystem.Common.Handler;
using Com.Obvivio.PubSystem.Common.Exceptions;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    /// <summary>
    /// 腮腺造影申请单
    /// </summary>
    public class XRayApplicationForm : ApplicationFormControl
    {
        private Label label8;
        private Label lblGj;
        private CtrlLableSelect cls_cypkbothsides;
        private CtrlLableSelect cls_cypkright;
        private CtrlLableSelect cls_cypkleft;
        private Label label82;
        private ComboBox cmbSqmd;
        private Label lblSqmd;
        private ComboBox cmbZxyq;
        private Label label92;
        private Label label91;
        private Label lblSqys;
        private Label label88;
        private Label lblKb;
        private Label lblNl;
        private Label lblXb;
        private Label label2;
        private Label lblXm;
        private CtrlLableSelect cls_cybothsides;
        private CtrlLableSelect cls_cyright;
        private CtrlLableSelect cls_cyleft;
        private Label label1;   
        YS_SQDGS0Handler yS_SQDGS0Handler = new YS_SQDGS0Handler();
        /// <summary>
        /// Running sum of the ChargeAmount of every checked item, shown in lblGj; for example,
        /// checking items priced 30 and 40 gives 70.
        /// </summary>
        double total = 0;
               public XRayApplicationForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label8 = new System.Windows.Forms.Label();
            this.lblGj = new System.Windows.Forms.Label();
            this.cls_cypkbothsides = new CtrlLableSelect();
            this.cls_cypkright = new CtrlLableSelect();
            this.cls_cypkleft = new CtrlLableSelect();
            this.label82 = new System.Windows.Forms.Label();
            this.cmbSqmd = new System.Windows.Forms.ComboBox();
            this.lblSqmd = new System.Windows.Forms.Label();
            this.cmbZxyq = new System.Windows.Forms.ComboBox();
            this.label92 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.lblSqys = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.lblKb = new System.Windows.Forms.Label();
            this.lblNl = new System.Windows.Forms.Label();
            this.lblXb = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblXm = new System.Windows.Forms.Label();
            this.cls_cybothsides = new CtrlLableSelect();
            this.cls_cyright = new CtrlLableSelect();
            this.cls_cyleft = new CtrlLableSelect();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(265, 328);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0, 12);
            this.label8.TabIndex = 415;
            // 
            // lblGj
            // 
            this.lblGj.AutoSize = true;
            this.lblGj.Location = new System.Drawing.Point(142, 328);
            this.lblGj.Name = "lblGj";
            this.lblGj.Size = new System.Drawing.Size(11, 12);
            this.lblGj.TabIndex = 414;
            this.lblGj.Text = "0";
            // 
            // cls_cypkbothsides
            // 
            this.cls_cypkbothsides.BackColor = System.Drawing.Color.White;
            this.cls_cypkbothsides.Dock_Select = System.Windows.Forms.DockStyle.Right;
            this.cls_cypkbothsides.Location = new System.Drawing.Point(416, 179);
            this.cls_cypkbothsides.Name = "cls_cypkbothsides";
            this.cls_cypkbothsides.ChargeAmount = 0D;
            this.cls_cypkbothsides.ShowBorder = false;
            this.cls_cypkbothsides.ShowName = true;
            this.cls_cypkbothsides.IsChecked = false;
            this.cls_cypkbothsides.Size = new System.Drawing.Size(45, 16);
            this.cls_cypkbothsides.Sqzcid = null;
            this.cls_cypkbothsides.TabIndex = 413;
            this.cls_cypkbothsides.TextAlign_My = System.Drawing.ContentAlignment.TopLeft;
            this.cls_cypkbothsides.ItemCode = "13";
            this.cls_cypkbothsides.ItemName = "双侧";
            // 
            // cls_cypkright
            // 
            this.cls_cypkright.BackColor = System.Drawing.Color.White;
            this.cls_cypkright.Dock_Select = System.Windows.Forms.DockStyle.Right;
            this.cls_cypkright.Location = new System.Drawing.Point(336, 179);
            this.cls_cypkright.Name = "cls_cypkright";
            this.cls_cypkright.ChargeAmount = 0D;
            this.cls_cypkright.ShowBorder = false;
            this.cls_cypkright.ShowName = true;
            this.cls_cypkright.IsChecked = false;
            this.cls_cypkright.Size = new System.Drawing.Size(45, 16);
            this.cls_cypkright.Sqzcid = null;
            this.cls_cypkright.TabIndex = 412;
            this.cls_cypkright.TextAlign_My = System.Drawing.ContentAlignment.TopLeft;
            this.cls_cypkright.ItemCode = "12";
            this.cls_cypkright.ItemName = "右侧";
            // 
            // cls_cypkleft
            // 
            this.cls_cypkleft.BackColor = System.Drawing.Color.White;
            this.cls_cypkleft.Dock_Select = System.Windows.Forms.DockStyle.Right;
            this.cls_cypkleft.Location = new System.Drawing.Point(261, 179);
            this.cls_cypkleft.Name = "cls_cypkleft";
            this.cls_cypkleft.ChargeAmount = 0D;
            this.cls_cypkleft.ShowBorder = false;
            this.cls_cypkleft.ShowName = true;
            this.cls_cypkleft.IsChecked = false;
            this.cls_cypkleft.Size = new System.Drawing.Size(45, 16);
            this.cls_cypkleft.Sqzcid = null;
            this.cls_cypkleft.TabIndex = 411;
            this.cls_cypkleft.TextAlign_My = System.Drawing.ContentAlignment.TopLeft;
            this.cls_cypkleft.ItemCode = "11";
            this.cls_cypkleft.ItemName = "左侧";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(115, 179);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(125, 12);
            this.label82.TabIndex = 410;
            this.label82.Text = "(充盈+排空)腮腺造影:";
            // 
            // cmbSqmd
            // 
            this.cmbSqmd.FormattingEnabled = true;
            this.cmbSqmd.IntegralHeight = false;
            this.cmbSqmd.Location = new System.Drawing.Point(152, 86);
            this.cmbSqmd.Name = "cmbSqmd";
            this.cmbSqmd.Size = new System.Drawing.Size(390, 20);
            this.cmbSqmd.TabIndex = 409;
            // 
            // lblSqmd
            // 
            this.lblSqmd.AutoSize = true;
            this.lblSqmd.Location = new System.Drawing.Point(96, 90);
            this.lblSqmd.Name = "lblSqmd";
            this.lblSqmd.Size = new System.Drawing.Size(53, 12);
            this.lblSqmd.TabIndex = 408;
            this.lblSqmd.Text = "申请目的";
            // 
            // cmbZxyq
            // 
            this.cmbZxyq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZxyq.FormattingEnabled = true;
            this.cmbZxyq.Location = new System.Drawing.Point(393, 320);
            this.cmbZxyq.Name = "cmbZxyq";
            this.cmbZxyq.Size = new System.Drawing.Size(85, 20);
            this.cmbZxyq.TabIndex = 407;
            this.cmbZxyq.Tag = "4";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(334, 328);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(53, 12);
            this.label92.TabIndex = 406;
            this.label92.Text = "执行院区";
            // 
            // label91
            // 
            this.label91.BackColor = System.Drawing.Color.Black;
            this.label91.Location = new System.Drawing.Point(91, 343);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(450, 1);
            this.label91.TabIndex = 405;
            // 
            // lblSqys
            // 
            this.lblSqys.AutoSize = true;
            this.lblSqys.Location = new System.Drawing.Point(201, 328);
            this.lblSqys.Name = "lblSqys";
            this.lblSqys.Size = new System.Drawing.Size(65, 12);
            this.lblSqys.TabIndex = 404;
            this.lblSqys.Text = "申请医师：";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(95, 328);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(41, 12);
            this.label88.TabIndex = 403;
            this.label88.Text = "(估价)";
            // 
            // lblKb
            // 
            this.lblKb.AutoSize = true;
            this.lblKb.Location = new System.Drawing.Point(415, 64);
            this.lblKb.Name = "lblKb";
            this.lblKb.Size = new System.Drawing.Size(29, 12);
            this.lblKb.TabIndex = 402;
            this.lblKb.Text = "科别";
            // 
            // lblNl
            // 
            this.lblNl.AutoSize = true;
            this.lblNl.Location = new System.Drawing.Point(299, 64);
            this.lblNl.Name = "lblNl";
            this.lblNl.Size = new System.Drawing.Size(29, 12);
            this.lblNl.TabIndex = 401;
            this.lblNl.Tag = "";
            this.lblNl.Text = "年龄";
            // 
            // lblXb
            // 
            this.lblXb.AutoSize = true;
            this.lblXb.Location = new System.Drawing.Point(201, 64);
            this.lblXb.Name = "lblXb";
            this.lblXb.Size = new System.Drawing.Size(29, 12);
            this.lblXb.TabIndex = 400;
            this.lblXb.Text = "性别";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(92, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(450, 1);
            this.label2.TabIndex = 399;
            // 
            // lblXm
            // 
            this.lblXm.AutoSize = true;
            this.lblXm.Location = new System.Drawing.Point(95, 64);
            this.lblXm.Name = "lblXm";
            this.lblXm.Size = new System.Drawing.Size(29, 12);
            this.lblXm.TabIndex = 398;
            this.lblXm.Text = "姓名";
            // 
            // cls_cybothsides
            // 
            this.cls_cybothsides.BackColor = System.Drawing.Color.White;
            this.cls_cybothsides.Dock_Select = System.Windows.Forms.DockStyle.Right;
            this.cls_cybothsides.Location = new System.Drawing.Point(416, 219);
            this.cls_cybothsides.Name = "cls_cybothsides";
            this.cls_cybothsides.ChargeAmount = 0D;
            this.cls_cybothsides.ShowBorder = false;
            this.cls_cybothsides.ShowName = true;
            this.cls_cybothsides.IsChecked = false;
            this.cls_cybothsides.Size = new System.Drawing.Size(45, 16);
            this.cls_cybothsides.Sqzcid = null;
            this.cls_cybothsides.TabIndex = 419;
            this.cls_cybothsides.TextAlign_My = System.Drawing.ContentAlignment.TopLeft;
            this.cls_cybothsides.ItemCode = "16";
            this.cls_cybothsides.ItemName = "双侧";
            // 
            // cls_cyright
            // 
            this.cls_cyright.BackColor = System.Drawing.Color.White;
            this.cls_cyright.Dock_Select = System.Windows.Forms.DockStyle.Right;
            this.cls_cyright.Location = new System.Drawing.Point(336, 219);
            this.cls_cyright.Name = "cls_cyright";
            this.cls_cyright.ChargeAmount = 0D;
            this.cls_cyright.ShowBorder = false;
            this.cls_cyright.ShowName = true;
            this.cls_cyright.IsChecked = false;
            this.cls_cyright.Size = new System.Drawing.Size(45, 16);
            this.cls_cyright.Sqzcid = null;
            this.cls_cyright.TabIndex = 418;
            this.cls_cyright.TextAlign_My = System.Drawing.ContentAlignment.TopLeft;
            this.cls_cyright.ItemCode = "15";
            this.cls_cyright.ItemName = "右侧";
            // 
            // cls_cyleft
            // 
            this.cls_cyleft.BackColor = System.Drawing.Color.White;
            this.cls_cyleft.Dock_Select = System.Windows.Forms.DockStyle.Right;
            this.cls_cyleft.Location = new System.Drawing.Point(261, 219);
            this.cls_cyleft.Name = "cls_cyleft";
            this.cls_cyleft.ChargeAmount = 0D;
            this.cls_cyleft.ShowBorder = false;
            this.cls_cyleft.ShowName = true;
            this.cls_cyleft.IsChecked = false;
            this.cls_cyleft.Size = new System.Drawing.Size(45, 16);
            this.cls_cyleft.Sqzcid = null;
            this.cls_cyleft.TabIndex = 417;
            this.cls_cyleft.TextAlign_My = System.Drawing.ContentAlignment.TopLeft;
            this.cls_cyleft.ItemCode = "14";
            this.cls_cyleft.ItemName = "左侧";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(115, 219);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 416;
            this.label1.Text = "(充盈)腮腺造影:";
            // 
            // XRayApplicationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cls_cybothsides);
            this.Controls.Add(this.cls_cyright);
            this.Controls.Add(this.cls_cyleft);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblGj);
            this.Controls.Add(this.cls_cypkbothsides);
            this.Controls.Add(this.cls_cypkright);
            this.Controls.Add(this.cls_cypkleft);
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
            this.Name = "CtrlSxzysqd";
            this.Size = new System.Drawing.Size(646, 486);
            this.Load += new System.EventHandler(this.CtrlSxzysqd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlSxzysqd_Load(object sender, EventArgs e)
        {
            // Subscribes every item before any state is restored, so each later user click goes to
            // SelectChange.
            foreach (Control control in this.Controls)
            {
                if (control is CtrlLableSelect)
                {
                    CtrlLableSelect cls = control as CtrlLableSelect;
                    cls.SelectChange += new CtrlLableSelect.SelectChangeHandler(SelectChange);
                }
            }

            // The request id comes from xmsqd0Ext when it is set, otherwise from sqdgs0Ext.
            RequestItemExtDto dto = new RequestItemExtDto();
            if (xmsqd0Ext != null)
            {
                dto.Sqdid0 = xmsqd0Ext.Sqdid0;
            }
            else
            {
                dto.Sqdid0 = sqdgs0Ext.Sqdid0;
            }
            // Charges must be assigned before saved items are restored below, because the restore
            // adds each item's ChargeAmount to total.
            ArrayList arrayList = yS_SQDGS0Handler.GetSqxmzl(dto);
            if (arrayList != null)
            {
                foreach (RequestItemExtDto extdto in arrayList)
                {
                    foreach (Control control in this.Controls)
                    {
                        if (control is CtrlLableSelect)
                        {
                            CtrlLableSelect cls = control as CtrlLableSelect;
                            // Each returned row is matched to an item by code; an item with no
                            // matching row keeps its designer charge of 0.
                            if (cls.ItemCode == extdto.Zcxmbh)
                            {
                                cls.ChargeAmount = Convert.ToDouble(extdto.Sfje00);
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
            //绑定申请目的的DataSource

            ArrayList sqmdArrayList = CommonHandler.getComboxList(null, null, "MC0000", "BH0000",
    "BM_TYZD00", "where ZDMC00='申请目的'", null, null, 0);
            cmbSqmd.DataSource = sqmdArrayList;
            cmbSqmd.DisplayMember = "Name";
            cmbSqmd.ValueMember = "Value";
            //绑定执行院区的DataSource
            ArrayList zzyqArrayList = CommonHandler.getComboxList(null, null, "yqmc00", "wdwbh0",
  "(select distinct wdwbh0,yqmc00 from xt_yqipd0)", "", null, null, 0);
            cmbZxyq.DataSource = zzyqArrayList;
            cmbZxyq.DisplayMember = "Name";
            cmbZxyq.ValueMember = "Value";
            // The current campus is preselected when SystemUtil knows it; a saved campus restored
            // below overrides this.
            if (SystemUtil.yqxx != null)
            {
                cmbZxyq.SelectedValue = SystemUtil.yqxx.Wdwid0;
            }
            // Needs a selected campus; if SelectedValue is null, ToString throws here.
            wdwid0_yy = cmbZxyq.SelectedValue.ToString();
            // Clears the purpose text, which may show the first bound entry; a new form starts
            // blank, and a saved purpose is restored below.
            cmbSqmd.Text = "";
            //从DTO中获取初始化项目
            if (listSqzcnr != null && listSqzcnr.Count > 0)
            {                
                foreach (ApplyContentExtDto sqzcnrDto in listSqzcnr)
                {
                    foreach (Control control in this.Controls)
                    {
                        if (control is CtrlLableSelect)
                        {
                            CtrlLableSelect cls = control as CtrlLableSelect;
                            if (cls.ItemCode == sqzcnrDto.Zcxmbh)
                            {
                                cls.IsChecked = true;
                                cls.Sqzcid = sqzcnrDto.Sqzcid;
                                total += cls.ChargeAmount;
                            }
                        }
                        
                    }
                    // Codes "3" and "4" are the non-checkbox rows that Save writes for purpose and
                    // campus, so they are restored into the combo boxes instead.
                    if (sqzcnrDto.Zcxmbh == "3")
                    {
                        cmbSqmd.Text = sqzcnrDto.Zcxmnr;
                    }
                    else if (sqzcnrDto.Zcxmbh == "4")
                    {
                        cmbZxyq.SelectedValue = sqzcnrDto.Zcxmnr;
                    }                    
                }
               
                // The change handlers are attached only after the restore, so filling the combo
                // boxes above does not mark the form modified; when listSqzcnr is empty they are
                // not attached at all.
                lblGj.Text = total.ToString();
                cmbSqmd.TextChanged += new EventHandler(cmbSqmd_TextChanged);
                cmbZxyq.SelectedIndexChanged += new EventHandler(cmbZxyq_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// 检查项目界面选择事件 
        /// </summary>
        /// <param name="obj"></param>
        private void SelectChange(object obj)
        {
            // Marks the form modified, enables the buttons, then adds or removes the item's
            // charge; for example, a total of 30 becomes 70 when a 40 item is checked and returns
            // to 30 when it is unchecked.
            CtrlLableSelect cls = obj as CtrlLableSelect;
            modify = true;
            SetButtonEnable();
            SelectedItem(cls);
            if (cls.IsChecked) total += cls.ChargeAmount;
            else total -= cls.ChargeAmount;
            lblGj.Text = total.ToString();
        }
        void cmbSqmd_TextChanged(object sender, EventArgs e)
        {
            modify = true;
            SetButtonEnable();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns>bool是否保存成功</returns>
        public override bool Save()
        {
            try
            {
                // Reads the campus again so wdwid0_yy reflects the current choice at save time.
                wdwid0_yy = cmbZxyq.SelectedValue.ToString();
                //先把检查要保存的对象放到列表
                ArrayList arrayList = new ArrayList();
                foreach (Control control in this.Controls)
                {
                    if (control is CtrlLableSelect)
                    {
                        CtrlLableSelect cls = control as CtrlLableSelect;
                        if (cls.IsChecked)
                        {
                            // Each checked item is saved with quantity 1.
                            int sl = 1;
                            ApplyContentExtDto dto = new ApplyContentExtDto();
                            // Carries the Sqzcid restored on load, so a previously saved item
                            // keeps its id; a newly checked item still has the designer value of
                            // null.
                            dto.Sqzcid = cls.Sqzcid;
                            dto.Zcxmbh = cls.ItemCode;
                            dto.Zcxmmc = cls.ItemName;
                            dto.Sl0000 = (double)sl;
                            arrayList.Add(dto);
                        }
                    }
                }
                // Only checked items count toward this check, because the purpose and campus rows
                // are appended after it.
                if (arrayList.Count == 0)
                {
                    MessageBox.Show("X线申请单至少要选择一个项目！", "X线申请单", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                //把绑定的申请目的的保存
                ApplyContentExtDto extDTO = new ApplyContentExtDto();
                extDTO.Zcxmbh = "3";
                extDTO.Zcxmmc = "申请目的";
                extDTO.Zcxmnr = cmbSqmd.Text;
                arrayList.Add(extDTO);
                //向arrayList中添加执行院区信息
                ApplyContentExtDto yqdto = new ApplyContentExtDto();
                // The campus code comes from the combo box's Tag, "4", the same code Load looks
                // for when restoring.
                yqdto.Zcxmbh = cmbZxyq.Tag.ToString();
                yqdto.Zcxmmc = "执行院区";
                yqdto.Zcxmnr = cmbZxyq.SelectedValue.ToString();
                arrayList.Add(yqdto);
                SaveSqzcnr(arrayList);
                return true;
            }
            catch (ServiceException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// 选择执行院区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbZxyq_SelectedIndexChanged(object sender, EventArgs e)
        {
            modify = true;
            SetButtonEnable();
        }
        void SelectedItem(CtrlLableSelect cls)
        {
        }
    }
}
