/*
 * A WinForms base control for one outpatient application form. It keeps the form's item object
 * (ApplyItemExt), group object (ApplyGroupExt) and saved content rows (listSqzcnr). It fills child
 * controls from those rows, gathers the checked or typed content back, and sends it to
 * YS_SQDGS0Handler. Each save replaces ApplyItemExt with the object the handler returns.
 * ApplyGroupExt must be set before any save or grid bind, because a missing item object is built
 * from it. The diagnosis combo helpers mark the form modified and open a shared diagnosis picker
 * dialog.
 */
using Com.Obvivio.OutpatientEMR.Common.Handler;
using Com.Obvivio.PubSystem.Common.Handler;
using Com.Obvivio.PubSystem.Common.Util;
using com.obvivio.his.model.emr.ext;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
namespace Com.Obvivio.OutpatientEMR.Apply
{
    public class ApplicationFormControl : UserControl
    {
        private IContainer components = null;
        /// <summary>
        /// Set to true by cmbJbzd_TextChanged; nothing in this class sets it back to false.
        /// </summary>
        public bool modify = false;
        /// <summary>
        /// 设置保存按钮状态委托
        /// </summary>
        public RefreshHandler SetButtonEnable;
        /// <summary>
        /// 刷新父窗体委托
        /// </summary>
        public RefreshHandler RefreshFather;
        /// <summary>
        /// 项目申请单扩展对象
        /// </summary>
        public ApplyFormExtDto2 ApplyItemExt = null;
        /// <summary>
        /// 申请单个性化扩展对象
        /// </summary>
        public ApplyFormExtDto ApplyGroupExt = null;
        /// <summary>
        /// 申请单内容集合
        /// </summary>
        public ArrayList listSqzcnr = null;
        /// <summary>
        /// 开单医生所属科室编码（预约使用）
        /// </summary>
        public string wdwid0_yy = null;

        /// <summary>
        /// 申请单ID
        /// </summary>
        public int? ApplyId = null;
        // The names the host (CtrlEleAapplForm) and the derived forms use for the same three objects.
        public ApplyFormExtDto2 xmsqd0Ext { get { return ApplyItemExt; } set { ApplyItemExt = value; } }
        /// <summary>
        /// These three properties read and write the same fields as ApplyItemExt, ApplyGroupExt and
        /// ApplyId, so a value set under either name is seen under both.
        /// </summary>
        public ApplyFormExtDto sqdgs0Ext { get { return ApplyGroupExt; } set { ApplyGroupExt = value; } }
        public int? sqdid0 { get { return ApplyId; } set { ApplyId = value; } }
        /// <summary>
        /// 是否初始化申请单
        /// </summary>
        public string IsInitialApply = null;
        /// <summary>
        /// Shared by SaveNr, Delete, BindDgv and SaveSqzcnr for every call to the handler.
        /// </summary>
        public YS_SQDGS0Handler sqdHandler = new YS_SQDGS0Handler();
        private DiagnosesHandler diagnosesHandler = new DiagnosesHandler();
        public ApplicationFormControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        /// <summary>
        /// 保存申请单
        /// </summary>
        /// <returns>bool</returns>
        public virtual bool Save()
        {
            // The base version saves nothing and reports success; derived forms supply the real
            // save.
            return true;
        }
        
        /// <summary>
        /// Ignores its argument and reports success unless a derived form overrides it.
        /// </summary>
        public virtual bool SaveEmpty(String yhqbh0)
        {
            return true;
        }
        /// <summary>
        /// 绑定申请单内容
        /// </summary>
        /// <param name="controls"></param>
        public void BindNr(Control.ControlCollection controls)
        {
            // Checks each saved content row against each direct child in the collection; controls
            // nested inside panels are not searched. For example, a row with Zcxmbh "A" and Sqzcid
            // 5 ticks the label-select whose ItemCode is "A" and stores 5 on it, so SaveNr later
            // sends that id back.
            if (listSqzcnr != null && listSqzcnr.Count > 0)
            {
                foreach (ApplyContentExtDto dto in listSqzcnr)
                {
                    foreach (Control control in controls)
                    {
                        if (control is CtrlLableSelect)
                        {
                            CtrlLableSelect ctrl = control as CtrlLableSelect;
                            if (ctrl.ItemCode == dto.Zcxmbh)
                            {
                                ctrl.IsChecked = true;
                                ctrl.Sqzcid = dto.Sqzcid;
                            }
                        }
                        else if (control is TextBox)
                        {
                            // TextBoxes without an ApplyContentExtDto tag are not bound to content
                            // and are left unchanged.
                            if (control.Tag != null && control.Tag is ApplyContentExtDto)
                            {
                                ApplyContentExtDto tag = control.Tag as ApplyContentExtDto;
                                if (tag.Zcxmbh == dto.Zcxmbh)
                                {
                                    control.Text = dto.Zcxmnr;
                                    // The id is written into the tag object itself, the same
                                    // instance SaveNr later adds to its list.
                                    tag.Sqzcid = dto.Sqzcid;
                                    control.Tag = tag;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 保存申请单内容
        /// </summary>
        /// <param name="controls"></param>
        public void SaveNr(Control.ControlCollection controls)
        {
            // Only ticked label-selects and TextBoxes that have a tag produce rows; unticked items
            // add nothing to the list.
            ArrayList list = new ArrayList(); 
            foreach (Control control in controls)
            {
                //需要保存的主诉内容
                if (control is CtrlLableSelect)
                {
                    CtrlLableSelect ctrl = control as CtrlLableSelect;
                    if (ctrl.IsChecked)
                    {
                        ApplyContentExtDto dto = new ApplyContentExtDto();
                        dto.Sqzcid = ctrl.Sqzcid;
                        // When ApplyItemExt is still null these ids stay null on the row, because
                        // the item object is only created further down, after the list is built.
                        dto.Sqid00 = ApplyItemExt?.Sqid00;
                        dto.Sqdid0 = ApplyItemExt?.Sqdid0;
                        dto.Zcxmbh = ctrl.ItemCode;
                        dto.Zcxmmc = ctrl.ItemName;
                        list.Add(dto);
                    }
                }
                else if (control is TextBox)
                {
                    if (control.Tag != null)
                    {
                        // The tag object is reused rather than copied, so it keeps the Sqzcid that
                        // BindNr stored on it.
                        ApplyContentExtDto dto = control.Tag as ApplyContentExtDto;
                        dto.Sqid00 = ApplyItemExt?.Sqid00;
                        dto.Sqdid0 = ApplyItemExt?.Sqdid0;
                        dto.Zcxmnr = control.Text;
                        list.Add(dto);
                    }
                }
            }
            // One header object carries the patient, doctor and department context for the whole
            // batch, all taken from SystemUtil globals.
            ApplyContentExtDto ext = new ApplyContentExtDto();
            ext.Sqid00 = ApplyItemExt?.Sqid00;
            ext.Zyhghh = SystemUtil.patient.Ghh000;
            ext.Brid00 = SystemUtil.patient.Brid00;
            ext.Brxm00 = SystemUtil.patient.Brxm00;
            ext.Ghid00 = SystemUtil.patient.Ghid00;
            ext.Kdys00 = SystemUtil.userId;
            ext.Kdysxm = SystemUtil.userName;
            ext.Kdksbh = SystemUtil.deptId;
            // The department code from the user context must be a numeric string, or
            // Convert.ToInt32 throws.
            ext.Ysszks = Convert.ToInt32(CommonUIUtil.GetCurUserContext().getBm_ygbm00_bmbh00());
            ext.Yslb00 = SystemUtil.gsSjghyslb;
            ext.Zyghid = SystemUtil.patient.Ghid00;
            ext.Mzzybz = "0";
            // A first save builds the item object from the group's id and name and stamps the
            // current time. A time of 2:05:09 PM, for example, gives Sqsj00 "140509".
            if (ApplyItemExt == null)
            {
                ApplyItemExt = new ApplyFormExtDto2();
                ApplyItemExt.Sqdid0 = ApplyGroupExt.Sqdid0;
                ApplyItemExt.Sqdmc0 = ApplyGroupExt.Sqdmc0;
                ApplyItemExt.Sqrq00 = DateTime.Now.ToString("yyyyMMdd");
                ApplyItemExt.Sqsj00 = DateTime.Now.ToString("HHmmss");
                ApplyItemExt.Ghid00 = SystemUtil.dqghxx00.Ghid00;
                ApplyItemExt.Ghh000 = SystemUtil.dqghxx00.Ghh000;
                ApplyItemExt.Bs0000 = "";
                ApplyItemExt.Zs0000 = "";
            }
            // From here on, Delete and later saves work on the object the handler returned.
            ApplyItemExt = sqdHandler.SaveSqzcnr(list, ext, ApplyItemExt);
        }


        /// <summary>
        /// 保存预约申请单
        /// </summary>
        protected void SaveYs_xmsqd()
        {
            // Builds a missing item object the same way as SaveNr, but passes it to
            // ExamHandler.SaveApply and sends no content rows.
            if (ApplyItemExt == null)
            {
                ApplyItemExt = new ApplyFormExtDto2();
                ApplyItemExt.Sqdid0 = ApplyGroupExt.Sqdid0;
                ApplyItemExt.Sqdmc0 = ApplyGroupExt.Sqdmc0;
                ApplyItemExt.Sqrq00 = DateTime.Now.ToString("yyyyMMdd");
                ApplyItemExt.Sqsj00 = DateTime.Now.ToString("HHmmss");
                ApplyItemExt.Ghid00 = SystemUtil.dqghxx00.Ghid00;
                ApplyItemExt.Ghh000 = SystemUtil.dqghxx00.Ghh000;
                ApplyItemExt.Bs0000 = "";
                ApplyItemExt.Zs0000 = "";
            }
            ApplyItemExt = ExamHandler.SaveApply(ApplyItemExt);
        }
        /// <summary>
        /// 删除预约申请单
        /// </summary>
        public void Delete()
        {
            // A form that was never saved has no item object, so nothing is deleted.
            if (ApplyItemExt != null)
            {
                ApplyItemExt.Zyghid = SystemUtil.dqghxx00.Ghid00;
                ApplyItemExt.Mzzybz = "0";
                ApplyItemExt.Brid00 = SystemUtil.patient.Brid00;
                ApplyItemExt.Kdys00 = SystemUtil.userId;
                ApplyItemExt.Kdksbh = SystemUtil.deptId;
                // The unit id is read from SystemUtil.yqxx once and kept in the field for later
                // calls; it stays null when yqxx is null.
                if (wdwid0_yy == null && SystemUtil.yqxx != null)
                {
                    wdwid0_yy = SystemUtil.yqxx.Wdwid0;
                }
                ApplyItemExt.Wdwid0_yy = wdwid0_yy;
                ApplyItemExt.Sfcsqd = IsInitialApply;
                sqdHandler.DeleteXmsqd(ApplyItemExt);
            }
        }
        /// <summary>
        /// 根据主诉项目绑定对应的项目DataGridView
        /// </summary>
        /// <param name="dgv">DataGridView</param>
        /// <param name="zcxmbhs">主诉项目编号集合</param>
        /// <param name="select">是否选中</param>
        public void BindDgv(DataGridView dgv,string zcxmbhs,bool select)
        {
            Bm_yysfxmExtDTO dto = new Bm_yysfxmExtDTO();
            // The item object's form id is used first; if there is no item object, the group's id
            // is used instead.
            if (ApplyItemExt != null)
            {
                dto.Sqdid0 = ApplyItemExt.Sqdid0 == null ? null : (long?)ApplyItemExt.Sqdid0;
            }
            else
            {
                dto.Sqdid0 = ApplyGroupExt.Sqdid0 == null ? null : (long?)ApplyGroupExt.Sqdid0;
            }
            dto.Zcxmbhs = zcxmbhs;
            // Rows are appended without clearing the grid, so calling this twice on one grid lists
            // the items twice.
            ArrayList list = sqdHandler.GetYysfxmByZcxmbh(dto);
            if (list != null)
            {
                foreach (Bm_yysfxmExtDTO ext in list)
                {
                    dgv.Rows.Add();
                    // The grid must already contain columns with these exact names, because cells
                    // are looked up by column name.
                    DataGridViewRow row = dgv.Rows[dgv.Rows.Count - 1];
                    // Every row added by this call gets the same starting checkbox state.
                    row.Cells["dgv_Select"].Value = select;
                    row.Cells["dgv_Sfxmid"].Value = ext.Sfxmid;
                    row.Cells["dgv_Sfje00"].Value = ext.Sfje00;
                    row.Cells["dgv_Xmmc00"].Value = ext.Xmmc00;
                    row.Cells["dgv_Zcxmbh"].Value = ext.Zcxmbh;
                    row.Cells["dgv_Zlxmid"].Value = ext.Zlxmid;
                    row.Cells["dgv_Zcxmmc"].Value = ext.Zcxmmc;
                }
            }
        }

        /// <summary>
        /// 收费项目总计
        /// </summary>
        /// <param name="dgv">DataGridView</param>
        /// <returns>总计</returns>
        public string GetTotal(DataGridView dgv)
        {
            // Sums the fee of ticked rows. A ticked checkbox converts to the string "True", and an
            // empty cell converts to "" and is skipped. For example, ticked rows of 12.5 and 30
            // plus an unticked row of 8 give "42.5".
            double num = 0;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (Convert.ToString(row.Cells["dgv_Select"].Value) == "True")
                {
                    num += Convert.ToDouble(row.Cells["dgv_Sfje00"].Value);
                }
            }
            return num.ToString();
        }

        /// <summary>
        /// 绑定检查诊断
        /// </summary>
        /// <param name="cmbJbzd">诊断ComboBox</param>
        public void BindJbzd(ComboBox cmbJbzd)
        {
            // Loads the diagnoses recorded for the current registration and shows Zdmc00 as the
            // display text with Icd900 as the value.
            ArrayList list = diagnosesHandler.GetDiagnosesList_xy(SystemUtil.dqghxx00.Ghid00);
            if (list.Count > 0)
            {
                cmbJbzd.DataSource = list;
                cmbJbzd.DisplayMember = "Zdmc00";
                cmbJbzd.ValueMember = "Icd900";
            }
            else
            {
                cmbJbzd.DataSource = null;
            }
            // The combo's Tag must hold the content item code; the first saved row with that code
            // sets the text.
            if (listSqzcnr != null && listSqzcnr.Count > 0)
            {
                foreach (ApplyContentExtDto dto in listSqzcnr)
                {
                    if (dto.Zcxmbh == cmbJbzd.Tag.ToString())
                    {
                        cmbJbzd.Text = dto.Zcxmnr;
                        break;
                    }
                }
            }

            // The handlers are attached after the initial text is set, so binding does not mark
            // the form modified. Each call attaches them again.
            cmbJbzd.TextChanged += new EventHandler(cmbJbzd_TextChanged);
            cmbJbzd.KeyPress += new KeyPressEventHandler(cmbJbzd_KeyPress);
        }
        void cmbJbzd_TextChanged(object sender, EventArgs e)
        {
            // SetButtonEnable is optional; the form is marked modified even when no handler is
            // set.
            this.modify = true;
            if (SetButtonEnable != null)
            {
                SetButtonEnable();
            }
        }

        void cmbJbzd_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox cBox = sender as ComboBox;
            // The picker opens for the space key every time. For other keys it opens unless
            // YS_ZDSFYXSDSR is "Y" and the user's own flag is "1", in which case typing goes
            // straight into the box. The parameter defaults to "N".
            if (!(e.KeyChar != ' ' && SystemUtil.GetSystemParameter("YS_ZDSFYXSDSR", "N") == "Y" && CommonUIUtil.GetCurUserContext().getBm_ygbm00_sgsrzd() == "1"))
            {
                // A key in the 'A' to 'z' range is lowercased and placed in the picker's search
                // box; this range also includes the few symbol characters that sit between 'Z' and
                // 'a'.
                if (e.KeyChar >= 'A' && e.KeyChar <= 'z')
                {
                    SystemUtil.frmDiagnoses_Category.textBoxX1.Text = e.KeyChar.ToString().ToLower().Trim();
                }
                else
                {
                    SystemUtil.frmDiagnoses_Category.textBoxX1.Text = "";
                }
                (SystemUtil.frmDiagnoses_Category as Form).ShowDialog();
                // A flage00 of "1" means a diagnosis was chosen; otherwise the combo is left
                // unchanged.
                if (SystemUtil.frmDiagnoses_Category.flage00 == "1")
                {
                    PatientDiagnosisExtDto ysBrzdxxExtDTO = new PatientDiagnosisExtDto();
                    ysBrzdxxExtDTO.Zdmc00 = SystemUtil.frmDiagnoses_Category.jbmc00;
                    ysBrzdxxExtDTO.Icd900 = SystemUtil.frmDiagnoses_Category.icd900;
                    ArrayList recordlist = new ArrayList();
                    // The current list is reused when the combo is bound to an ArrayList, so the
                    // picked diagnosis is added after the existing ones.
                    if (cBox.DataSource != null)
                    {
                        recordlist = cBox.DataSource as ArrayList;
                    }
                    recordlist.Add(ysBrzdxxExtDTO);
                    // Clearing DataSource before setting it again makes the combo rebuild its
                    // items, so the appended entry shows up.
                    cBox.DataSource = null;
                    cBox.DataSource = recordlist;
                    cBox.DisplayMember = "Zdmc00";
                    cBox.ValueMember = "Icd900";
                    cBox.Text = SystemUtil.frmDiagnoses_Category.jbmc00;
                }
                // Marking the key as handled keeps the pressed character out of the combo text.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 保存主诉内容(接口调用中使用)
        /// </summary>
        /// <param name="list">主诉内容集合</param>
        public void SaveSqzcnr(ArrayList list)
        {
            // Works like SaveNr with a list supplied by the caller. It also sends Yhqbh0, the unit
            // id, the Yyid01 id and the Sfcsqd flag, but leaves Sqid00 unset on the header.
            ApplyContentExtDto ext = new ApplyContentExtDto();
            ext.Zyhghh = SystemUtil.patient.Ghh000;
            ext.Brid00 = SystemUtil.patient.Brid00;
            ext.Brxm00 = SystemUtil.patient.Brxm00;
            ext.Ghid00 = SystemUtil.patient.Ghid00;
            ext.Kdys00 = SystemUtil.userId;
            ext.Kdysxm = SystemUtil.userName;
            ext.Kdksbh = SystemUtil.deptId;
            ext.Ysszks = Convert.ToInt32(CommonUIUtil.GetCurUserContext().getBm_ygbm00_bmbh00());
            ext.Yslb00 = SystemUtil.gsSjghyslb;
            ext.Zyghid = SystemUtil.patient.Ghid00;
            ext.Yhqbh0 = SystemUtil.yhqbh0;
            ext.Mzzybz = "0";
            if (wdwid0_yy == null)
            {
                if (SystemUtil.yqxx != null)
                {
                    wdwid0_yy = SystemUtil.yqxx.Wdwid0;
                }
            }
            ext.Wdwid0_yy = wdwid0_yy;
            // Yyid01 is sent only when SystemUtil.yqxx is set.
            if (SystemUtil.yqxx != null)
            {
                ext.Yyid01 = SystemUtil.yqxx.Yyid00;
            }
            ext.Sfcsqd = IsInitialApply;
            // The same default item object is built as in SaveNr, so ApplyGroupExt must be set
            // first.
            if (ApplyItemExt == null)
            {
                ApplyItemExt = new ApplyFormExtDto2();
                ApplyItemExt.Sqdid0 = ApplyGroupExt.Sqdid0;
                ApplyItemExt.Sqdmc0 = ApplyGroupExt.Sqdmc0;
                ApplyItemExt.Sqrq00 = DateTime.Now.ToString("yyyyMMdd");
                ApplyItemExt.Sqsj00 = DateTime.Now.ToString("HHmmss");
                ApplyItemExt.Ghid00 = SystemUtil.dqghxx00.Ghid00;
                ApplyItemExt.Ghh000 = SystemUtil.dqghxx00.Ghh000;
                ApplyItemExt.Bs0000 = "";
                ApplyItemExt.Zs0000 = "";
            }
            // The returned object replaces ApplyItemExt, so a later Delete uses the saved ids.
            ApplyItemExt = sqdHandler.SaveSqzcnr(list, ext, ApplyItemExt);
        }
    }
}
