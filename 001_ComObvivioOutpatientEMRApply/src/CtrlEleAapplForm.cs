/*
 * Shows the apply forms already written for one registration (ghid00) in a grid and edits the
 * selected one in an area beside it. Two system parameters decide the editor: YS_SQDKJ and the
 * pair YS_SFXMKQYY / YS_NHXYYSQD. The editor is one of two embedded controls in panel2, or a
 * per-form ApplicationFormControl that AddApply builds from the form's sqdid0 and docks in panel1.
 * Bind fills the grid and shows the current row through ShowSqd, which loads the form and template
 * DTOs and hands them to AddApply. Save, LJSave, modify and Delete forward to whichever editor is
 * active, so the same parameter test must pick the same editor in each of them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using Com.Obvivio.PubSystem.Common.Util;
using Com.Obvivio.PubSystem.Common.Exceptions;
using Com.Obvivio.PubSystem.Common.sqlite;
using System.Collections.Generic;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public partial class CtrlEleAapplForm : UserControl
    {

        #region 成员变量

        /// <summary>
        /// Read once, when the control is constructed. YS_NHXYYSQD is read again on every check, so
        /// a change to it takes effect at once, but a change to this one does not.
        /// </summary>
        private string YS_SFXMKQYY = SystemUtil.GetSystemParameter("YS_SFXMKQYY", "N");  //是否项目开启医嘱启用的申请单？
        /// <summary>
        /// Only Save writes this: it is "1" while Save's own Bind runs and "0" at all other times.
        /// </summary>
        private string SFBCHBD = "0";
        /// <summary>
        /// Serves two lookups: the content rows of a saved form (GetSqzcnr) and the template entity
        /// for a grid row's Sqdid0 (GetEntity).
        /// </summary>
        private YS_SQDGS0Handler yS_SQDGS0Handler = new YS_SQDGS0Handler();

        /// <summary>
        /// The constructor creates at most one of these two, so in the non-form mode at most one of
        /// them is non-null.
        /// </summary>
        CtrlNsOfficeEditorApply ctrlNsOfficeEditorApply = null;
        CtrlStartReportApply ctrlStartReportApply = null;

        /// <summary>
        /// In form mode this holds the form control shown in panel1. AddApply replaces it, and Bind
        /// and Delete set it to null.
        /// </summary>
        public ApplicationFormControl CurrentApplyControl = null;
        public bool modify
        {
            get
            {
                // This is the same test Save and LJSave use, so modify reports the editor that
                // Save would save.
                if (YS_SFXMKQYY == "Y" || SystemUtil.GetSystemParameter("YS_NHXYYSQD", "N") == "Y")
                {
                    if (this.CurrentApplyControl != null)
                    {
                        return this.CurrentApplyControl.modify;
                    }
                    return false;
                }
                else
                {
                    // The office editor is checked first, but the constructor never creates both
                    // embedded editors, so the order does not change the result.
                    if (this.ctrlNsOfficeEditorApply != null)
                    {
                        return this.ctrlNsOfficeEditorApply.modify;
                    }
                    if (this.ctrlStartReportApply != null)
                    {
                        return this.ctrlStartReportApply.modify;
                    }
                    return false;
                }
            }
        }
        /// <summary>
        /// Both callbacks come from the host. AddApply passes them on to each form control, and
        /// Delete calls RefreshFather after rebinding.
        /// </summary>
        RefreshHandler SetButtonEnable = null;
        RefreshHandler RefreshFather = null;
        /// <summary>
        /// Registration id. While it is null, both Bind overloads return without touching the grid.
        /// </summary>
        public long? ghid00 = null;
        #endregion

        #region 开放方法
        /// <summary>
        /// When YS_SQDKJ is "1", the start-report editor is created whatever the other flags say.
        /// When both YS_SFXMKQYY and YS_NHXYYSQD are "N", the office editor is created. In every
        /// other case no embedded editor exists and AddApply builds the form controls. Both editors
        /// get Bind as their refresh callback, so they can reload this list.
        /// </summary>
        public CtrlEleAapplForm(RefreshHandler SetButtonEnable, RefreshHandler RefreshFather, long? ghid00)
        {
            InitializeComponent();
            this.SetButtonEnable = SetButtonEnable;
            this.RefreshFather = RefreshFather;
            this.ghid00 = ghid00;
            if (SystemUtil.GetSystemParameter("YS_SQDKJ", "0") == "1")
            {
                this.ctrlStartReportApply = new CtrlStartReportApply(SetButtonEnable, Bind, "0");
                this.ctrlStartReportApply.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panel2.Controls.Add(this.ctrlStartReportApply);
                this.ctrlStartReportApply.BringToFront();
            }
            else
            {
                if (YS_SFXMKQYY == "N" && SystemUtil.GetSystemParameter("YS_NHXYYSQD", "N") == "N")
                {
                    this.ctrlNsOfficeEditorApply = new CtrlNsOfficeEditorApply(SetButtonEnable, Bind);
                    this.ctrlNsOfficeEditorApply.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.panel2.Controls.Add(this.ctrlNsOfficeEditorApply);
                    this.ctrlNsOfficeEditorApply.BringToFront();
                    this.ctrlNsOfficeEditorApply.SetBtnIsHide(); //默认情况下都改为不显示工具栏

                }
            }
            // With auto-generation off, only the three designer columns appear, bound by
            // DataPropertyName (Sqdmc0, Sqid00, Sqdid0). The Sqid00 and Sqdid0 columns are hidden.
            this.dgvSqd.AutoGenerateColumns = false;
        }

        public void Bind()
        {
            if (this.ghid00 == null) return;

            // The subquery keeps only forms that have a matching yj_yw0000 row (same registration
            // number and sqid00) with mzzybz '0'.
            string strSql = "select * from ys_xmsqd0 a where a.ghid00=" + this.ghid00 +
                " and exists (select sqid00 from yj_yw0000 x where zyhghh=a.ghh000 and x.sqid00=a.sqid00 and x.mzzybz='0')";
            DataTable dtSqd = SqliteQueryMgr.getInstance().queryDataServiceOracle(strSql);

            this.dgvSqd.DataSource = dtSqd;
            // Binding a fresh table makes the first row current, so this shows the first form. For
            // example, with three rows it is row 0's Sqid00 that goes to ShowSqd.
            if (dtSqd != null && dtSqd.Rows.Count > 0)
            {
                long sqid00 = Convert.ToInt64(this.dgvSqd.CurrentRow.Cells[this.Sqid00.Name].Value);
                ShowSqd(sqid00);
            }
            else
            {
                // With no rows there is nothing to show. CurrentApplyControl is dropped, and
                // whichever embedded editor exists is hidden. AddApply makes it visible again.
                panel1.Controls.Clear();
                CurrentApplyControl = null;
                if (ctrlNsOfficeEditorApply != null)
                {
                    ctrlNsOfficeEditorApply.Visible = false;
                }
                else if (ctrlStartReportApply != null)
                {
                    ctrlStartReportApply.Visible = false;
                }
            }
        }

        /// <summary>
        /// The list comes from ExamHandler instead of the SQL used by Bind(). Unlike Bind(), this
        /// overload keeps the selection on the form being edited rather than jumping to the first
        /// row.
        /// </summary>
        public void Bind(List<int> sqdids)
        {
            if (this.ghid00 == null) return;

            this.dgvSqd.DataSource = Com.Obvivio.PubSystem.Common.Handler.ExamHandler.GetApplyList(this.ghid00 + "");
            bool flag = false;
            // The search looks for the row whose SQID00 equals the current form's saved id. A new,
            // unsaved form has no xmsqd0Ext, so no match is tried for it.
            if (CurrentApplyControl != null && CurrentApplyControl.xmsqd0Ext != null)
            {
                foreach (DataGridViewRow dgvr in this.dgvSqd.Rows)
                {
                    long sqid00 = Convert.ToInt64(dgvr.Cells["SQID00"].Value);
                    if (sqid00 == CurrentApplyControl.xmsqd0Ext.Sqid00)
                    {
                        this.dgvSqd.CurrentCell = dgvr.Cells[0];
                        flag = true;
                        break;
                    }
                }
            }
            // The form is shown only when the row was found. If it is not found, or no form was
            // being edited, panel1 is cleared and no form stays current.
            if (flag)
            {
                long sqid00 = Convert.ToInt64(this.dgvSqd.CurrentRow.Cells["Sqid00"].Value);
                ShowSqd(sqid00);
            }
            else
            {
                panel1.Controls.Clear();
                CurrentApplyControl = null;
            }
        }

        /// <summary>
        /// In form mode, the result comes from the form control's own Save. In the other mode, the
        /// embedded editor's Save is called and the result is always true. Success triggers a full
        /// Bind, which reloads the list and shows its first row.
        /// </summary>
        public bool Save()
        {
            bool flag = false;
            // In this branch CurrentApplyControl is dereferenced directly, so Save expects a form
            // to have been shown through AddApply first.
            if (YS_SFXMKQYY == "Y" || SystemUtil.GetSystemParameter("YS_NHXYYSQD", "N") == "Y")
            {
                flag = CurrentApplyControl.Save();
            }
            else
            {
                if (this.ctrlNsOfficeEditorApply != null)
                {
                    ctrlNsOfficeEditorApply.Save();
                    flag = true;

                }
                else if (this.ctrlStartReportApply != null)
                {
                    ctrlStartReportApply.Save();
                    flag = true;
                }
            }

            if (flag)
            {
                this.SFBCHBD = "1";
                Bind();
                this.SFBCHBD = "0";
            }
            return flag;
        }

        /// <summary>
        /// 两机切换的保存，返回当前申请单的sqdid0
        /// </summary>
        /// <returns></returns>
        public object LJSave()
        {
            // The editor is chosen and saved exactly as in Save, but the grid is not rebound, so
            // the current row is still the one that was saved.
            bool flag = false;
            if (YS_SFXMKQYY == "Y" || SystemUtil.GetSystemParameter("YS_NHXYYSQD", "N") == "Y")
            {
                flag = CurrentApplyControl.Save();
            }
            else
            {
                if (this.ctrlNsOfficeEditorApply != null)
                {
                    ctrlNsOfficeEditorApply.Save();
                    flag = true;

                }
                else if (this.ctrlStartReportApply != null)
                {
                    ctrlStartReportApply.Save();
                    flag = true;
                }
            }
            if (flag)
            {
                // Returns the hidden Sqdid0 cell of the current grid row, or null when no save
                // took place.
                return this.dgvSqd.CurrentRow.Cells[this.dgvSqd_Sqdid0.Name].Value;
            }
            return null;
        }

        /// <summary>
        /// A saved form comes in ys_xmsqd0ExtDTO, and a new form from a template has only
        /// ys_sqdgs0ExtDTO. yjdjh0 is passed only to the embedded editors.
        /// </summary>
        public void AddApply(com.obvivio.his.model.emr.ext.ApplyFormExtDto2 ys_xmsqd0ExtDTO, com.obvivio.his.model.emr.ext.ApplyFormExtDto ys_sqdgs0ExtDTO, long? yjdjh0)
        {
            if (YS_SFXMKQYY == "Y")
            {
                int? sqdid0 = null;
                ArrayList listSqzcnr = null;
                // For a saved form, sqdid0 comes from the form and its content rows are loaded by
                // its Sqid00. For a new form, sqdid0 comes from the template and listSqzcnr stays
                // null.
                if (ys_xmsqd0ExtDTO != null)
                {
                    sqdid0 = ys_xmsqd0ExtDTO.Sqdid0;
                    com.obvivio.his.model.emr.ext.ApplyContentExtDto ys_sqzcnrExtDTO = new com.obvivio.his.model.emr.ext.ApplyContentExtDto();
                    ys_sqzcnrExtDTO.Sqid00 = ys_xmsqd0ExtDTO.Sqid00;
                    listSqzcnr = this.yS_SQDGS0Handler.GetSqzcnr(ys_sqzcnrExtDTO);
                }
                else
                {
                    sqdid0 = ys_sqdgs0ExtDTO.Sqdid0;
                }
                // The dedicated controls are chosen by sqdid0. In cases 1001, 1007, 1009, 1020 and
                // 1021 the control starts disabled when SystemUtil.yhqbh0 is non-empty.
                // dgvSqd_CellClick enables it again afterwards.
                if (sqdid0 == 1001)
                {
                    this.CurrentApplyControl = new GeneralApplyControl();
                    if (SystemUtil.yhqbh0 != "" && SystemUtil.yhqbh0 != null) this.CurrentApplyControl.Enabled = false;
                }
                else if (sqdid0 == 1007)
                {
                    this.CurrentApplyControl = new PathwayApplyControl();
                    if (SystemUtil.yhqbh0 != "" && SystemUtil.yhqbh0 != null) this.CurrentApplyControl.Enabled = false;
                }
                else if (sqdid0 == 1009)
                {
                    this.CurrentApplyControl = new OralCtRequestForm();
                    if (SystemUtil.yhqbh0 != "" && SystemUtil.yhqbh0 != null) this.CurrentApplyControl.Enabled = false;
                }
                else if (sqdid0 == 1020)
                {
                    this.CurrentApplyControl = new XRayRequestControl();
                    if (SystemUtil.yhqbh0 != "" && SystemUtil.yhqbh0 != null) this.CurrentApplyControl.Enabled = false;
                }
                else if (sqdid0 == 1021)
                {
                    this.CurrentApplyControl = new XRayApplicationForm();
                    if (SystemUtil.yhqbh0 != "" && SystemUtil.yhqbh0 != null) this.CurrentApplyControl.Enabled = false;
                }
                else if (sqdid0 == 1080)
                {
                    this.CurrentApplyControl = new XRayRequestControl2();
                    // The condition here is reversed: a 1080 control starts disabled when yhqbh0
                    // is null or empty.
                    if (SystemUtil.yhqbh0 == "" || SystemUtil.yhqbh0 == null) this.CurrentApplyControl.Enabled = false;
                }
                else
                {
                    // Only types 1 and 2 build a control. Type 3 leaves CurrentApplyControl as it
                    // was, so the previous form object, if any, gets the new DTOs below.
                    if (ys_sqdgs0ExtDTO.Sqdlx0 == "1") // 申请单分为三种  申请单类型：1-检查 2-治疗  3-卫生事务
                    {
                        this.CurrentApplyControl = new ChargeItemControl();
                    }
                    else if (ys_sqdgs0ExtDTO.Sqdlx0 == "2")
                    {
                        this.CurrentApplyControl = new TreatmentItemControl();
                    }
                }
                // The callbacks, both DTOs, the content rows and sqdid0 are all set before the
                // control joins panel1. The panel's children are cleared first, so the form
                // control ends up as panel1's only child.
                if (this.CurrentApplyControl != null)
                {
                    this.CurrentApplyControl.SetButtonEnable = this.SetButtonEnable;
                    this.CurrentApplyControl.RefreshFather = RefreshFather;
                    this.CurrentApplyControl.sqdgs0Ext = ys_sqdgs0ExtDTO;
                    this.CurrentApplyControl.xmsqd0Ext = ys_xmsqd0ExtDTO;
                    this.CurrentApplyControl.listSqzcnr = listSqzcnr;
                    this.CurrentApplyControl.sqdid0 = sqdid0;
                    this.CurrentApplyControl.Dock = DockStyle.Fill;
                    this.panel1.Controls.Clear();
                    this.panel1.Controls.Add(this.CurrentApplyControl);
                }
            }
            else
            {
                // In this mode only sqdid0 1039 builds a new control. For any other id, the
                // existing CurrentApplyControl (if there is one) is wired to the new DTOs.
                if (SystemUtil.GetSystemParameter("YS_NHXYYSQD", "N") == "Y")
                {
                    int? sqdid0 = null;
                    ArrayList listSqzcnr = null;
                    if (ys_xmsqd0ExtDTO != null)
                    {
                        sqdid0 = ys_xmsqd0ExtDTO.Sqdid0;
                        com.obvivio.his.model.emr.ext.ApplyContentExtDto ys_sqzcnrExtDTO = new com.obvivio.his.model.emr.ext.ApplyContentExtDto();
                        ys_sqzcnrExtDTO.Sqid00 = ys_xmsqd0ExtDTO.Sqid00;
                        listSqzcnr = this.yS_SQDGS0Handler.GetSqzcnr(ys_sqzcnrExtDTO);
                    }
                    else
                    {
                        sqdid0 = ys_sqdgs0ExtDTO.Sqdid0;
                    }
                    if (sqdid0 == 1039)
                    {
                        this.CurrentApplyControl = new ExamRequestControl();
                        if (SystemUtil.yhqbh0 != "" && SystemUtil.yhqbh0 != null) this.CurrentApplyControl.Enabled = false;
                    }

                    if (this.CurrentApplyControl != null)
                    {
                        this.CurrentApplyControl.SetButtonEnable = this.SetButtonEnable;
                        this.CurrentApplyControl.RefreshFather = RefreshFather;
                        this.CurrentApplyControl.sqdgs0Ext = ys_sqdgs0ExtDTO;
                        this.CurrentApplyControl.xmsqd0Ext = ys_xmsqd0ExtDTO;
                        this.CurrentApplyControl.listSqzcnr = listSqzcnr;
                        this.CurrentApplyControl.sqdid0 = sqdid0;
                        this.CurrentApplyControl.Dock = DockStyle.Fill;
                        this.panel1.Controls.Clear();
                        this.CurrentApplyControl.Visible = true;
                        this.panel1.Controls.Add(this.CurrentApplyControl);
                    }
                }
                else
                {
                    // The embedded editor is made visible again because Bind hides it when the
                    // list is empty. Binding always passes READFLAG "N". The office editor is also
                    // protected after its Bind.
                    if (this.ctrlNsOfficeEditorApply != null)
                    {
                        ctrlNsOfficeEditorApply.Visible = true;
                        string READFLAG = "N";

                        ctrlNsOfficeEditorApply.Bind(ys_xmsqd0ExtDTO, ys_sqdgs0ExtDTO, yjdjh0, READFLAG);
                        ctrlNsOfficeEditorApply.SetOfficesProtect();
                    }
                    else if (this.ctrlStartReportApply != null)
                    {
                        ctrlStartReportApply.Visible = true;
                        string READFLAG = "N";
                        ctrlStartReportApply.Bind(ys_xmsqd0ExtDTO, ys_sqdgs0ExtDTO, yjdjh0, READFLAG);

                    }
                }
            }
        }
        #endregion

        #region 界面事件
        /// <summary>
        /// The designer wires this to the grid's CellClick. The handler turns service errors into a
        /// message box that shows ErrMsg and ErrInfo, and turns any other exception into its
        /// message and full text.
        /// </summary>
        private void dgvSqd_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on the column header has RowIndex -1 and is ignored.
                if (this.dgvSqd.CurrentCell == null || e.RowIndex < 0)
                {
                    return;
                }
                long sqid00 = Convert.ToInt64(this.dgvSqd.CurrentRow.Cells[this.Sqid00.Name].Value);
                ShowSqd(sqid00);
                if (CurrentApplyControl != null)
                {
                    // Whatever AddApply decided from yhqbh0, a form the user clicks on is always
                    // left enabled.
                    CurrentApplyControl.Enabled = true;
                }
            }
            catch (ServiceException ex)
            {
                MessageBoxX.Show(ex.ErrMsg, ex.ErrInfo, "申请单操作", MessageBoxIconX.关闭);
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "申请单操作", MessageBoxIconX.关闭);
            }
        }

        /// <summary>
        /// The saved form is looked up by the sqid00 argument, but the template is taken from the
        /// current row's hidden Sqdid0. Callers therefore pass the current row's Sqid00, and Bind
        /// and dgvSqd_CellClick both do. yjdjh0 stays null when no saved form is found.
        /// </summary>
        public void ShowSqd(long sqid00)
        {
            if (this.dgvSqd.CurrentCell == null)
            {
                return;
            }
            long? yjdjh0 = null;
            com.obvivio.his.model.emr.ext.ApplyFormExtDto2 ys_xmsqd0ExtDTO = Com.Obvivio.PubSystem.Common.Handler.ExamHandler.GetApply(sqid00, this.ghid00 + "");
            com.obvivio.his.model.emr.ext.ApplyFormExtDto ys_sqdgs0ExtDTO = yS_SQDGS0Handler.GetEntity(Convert.ToInt32(this.dgvSqd.CurrentRow.Cells[this.dgvSqd_Sqdid0.Name].Value));
            if (ys_xmsqd0ExtDTO != null)
            {
                yjdjh0 = ys_xmsqd0ExtDTO.Yjdjh0;
            }

            this.AddApply(ys_xmsqd0ExtDTO, ys_sqdgs0ExtDTO, yjdjh0);
        }

        #endregion


        #region 事件内容
        /// <summary>
        /// In form mode the control is first taken out of panel1 and then told to delete itself. A
        /// saved form (xmsqd0Ext set) leads to a rebind and a parent refresh. A new, unsaved form
        /// falls through to the final clear without a rebind. Without a form control, the delete
        /// goes to the embedded editor, and the list is not reloaded here.
        /// </summary>
        internal void Delete()
        {
            if (this.CurrentApplyControl != null)
            {
                this.panel1.Controls.Remove(this.CurrentApplyControl);
                this.CurrentApplyControl.Delete();
                if (this.CurrentApplyControl.xmsqd0Ext != null)
                {
                    this.CurrentApplyControl = null;
                    // Bind runs before RefreshFather, so the parent sees the list without the
                    // deleted form. The form Bind shows next stays the current one.
                    Bind();

                    if (RefreshFather != null)
                    {
                        RefreshFather();
                    }
                    return;
                }
            }
            else
            {
                if (this.ctrlNsOfficeEditorApply != null)
                {
                    ctrlNsOfficeEditorApply.Delete();
                }
                else if (this.ctrlStartReportApply != null)
                {
                    ctrlStartReportApply.Delete();
                }
            }
            // Without a rebind the reference is cleared at the end, so modify and Save no longer
            // see the deleted form.
            CurrentApplyControl = null;
        }

        /// <summary>
        /// Changing the check box reloads the list and shows its first form.
        /// </summary>
        private void ckbRyzx_CheckedChanged(object sender, EventArgs e)
        {
            Bind();
        }
        #endregion

    }
}
