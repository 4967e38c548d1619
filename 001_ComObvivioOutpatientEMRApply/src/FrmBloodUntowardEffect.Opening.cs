/*
 * Runs a Windows Forms screen for a blood record: blood components with their units, ABO and Rh
 * types, prior transfusion history, and patient and reporter details. Every constructor first
 * builds the controls, hands icdht to selICD900 and fills the dropdowns through Loaddata. Only
 * after that are record or patient values written into the controls. A patient-based form starts
 * in the "Add" state and fills patient details through SetBrxx. An id-based form loads the stored
 * record through Bind, either alongside the date-range query or in a read-only "Query" state. The
 * fields _patient, _brid00, _ghid00, _recordId, applyNo and dtMain are shared and are rewritten by
 * the constructors, Bind and btnAdd_Click.
 */
using Com.Obvivio.OutpatientEMR.Entity.Common;
using Com.Obvivio.PubSystem.Common.Util;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.obvivio.his.model.emr.dto;
using com.obvivio.his.model.emr.ext;
using com.obvivio.his.model.extdto;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public partial class FrmBloodUntowardEffect : Form
    {
        /// <summary>
        /// Handed to selICD900.ReturnObject right after InitializeComponent in each constructor, so
        /// the selector and this form refer to the same Hashtable instance.
        /// </summary>
        Hashtable icdht = new Hashtable();
        /// <summary>
        /// A single handler instance serves every data call in this form: the record lookup and
        /// table conversion in Bind, and the blood-patient lookup in SetBrxx.
        /// </summary>
        BloodApplyHandler _handler = new BloodApplyHandler();

        /*
          *  Constructor 构造函数
          */
        public FrmBloodUntowardEffect(Vw_ys_brxxb0ExtDTO patient)
        {
            InitializeComponent();
            this.selICD900.ReturnObject = icdht;

            #region 加载数据
            Loaddata();//加载数据列
            #endregion

            #region 初始运行状态

            // The "Add" state is applied before the patient fields are assigned, so the form is
            // editable with Save enabled while SetBrxx fills it.
            SetBtnState("Add");//初始状态
            #endregion
            _patient = patient;
            _brid00 = patient.Brid00;
            _ghid00 = patient.Ghid00;
            SetBrxx(patient);
            // Called directly with null sender and args. The grid row count is read straight after
            // it, so the prior-transfusion default depends on what this query leaves in
            // dg_BloodView.
            this.butDateQuery_Click(null, null);
            // With one or more rows, cbJwsxs is set to value "1" (shown as "有"); with none, to "0"
            // ("无"). These are the only dropdown entries with distinct values, so SelectedValue
            // can pick between them.
            if (this.dg_BloodView.RowCount > 0)
            {
                this.cbJwsxs.SelectedValue = "1";
            }
            else
            {
                this.cbJwsxs.SelectedValue = "0";
            }
        }

        /// <summary>
        /// Opens an existing record by its id. No SetBtnState call is made here, so the buttons
        /// keep their designer states, and patient details come only from Bind, not from SetBrxx.
        /// </summary>
        public FrmBloodUntowardEffect(long? id0000)
        {
            InitializeComponent();
            this.selICD900.ReturnObject = icdht;

            #region 加载数据
            Loaddata();//加载数据列
            #endregion

            #region ID

            Bind(id0000);
            #endregion
            // Runs after Bind, so _brid00 and _ghid00 already hold the bound record's values, or
            // null if no record matched, when the query handler runs.
            this.butDateQuery_Click(null, null);
        }

        /// <summary>
        /// Read-only view of a stored record. The query flag is not read; choosing this overload
        /// alone selects the "Query" state, and the date-range query is not run.
        /// </summary>
        public FrmBloodUntowardEffect(long? id0000, bool query)
        {
            InitializeComponent();
            this.selICD900.ReturnObject = icdht;

            #region 加载数据
            Loaddata();//加载数据列
            #endregion

            #region ID
            Bind(id0000);
            #endregion
            SetBtnState("Query");
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A registration must be current: the entry is refused if SystemUtil.dqghxx00 is null,
            // or if its Ghid00 is null or 0. The value is cast to CurrentRegistrationDto, so it
            // must be of that type.
            if (SystemUtil.dqghxx00 == null || ((CurrentRegistrationDto)SystemUtil.dqghxx00).Ghid00 == null || ((CurrentRegistrationDto)SystemUtil.dqghxx00).Ghid00 == 0)
            {
                MessageBox.Show("请先挂号");
                return;
            }
            this.cbYdsxcf.Text = "";
            this.cbYdsxl.Text = "";
            this.cbYdsxdw.Text = "";
            this.cbCysxl.Text = "";
            this.cbCysxdw.Text = "";
            this.cbYywg.Text = "";
            this.cbXdh.Text = "";
            this.cbXdabo.Text = "";
            this.cbXdrh.Text = "";
            this.txtBrfylczz.Text = "";
            this.txtLccqcs.Text = "";
            this.txtBqhjqk.Text = "";
            this.txtYcxcj.Text = "";
            this.txtYcxph.Text = "";
            this.txtXjyy.Text = "";
            this.txtXjsyq.Text = "";
            this.txtXjlzz.Text = "";
            this.txtXjx.Text = "";
            this.txtRysy.Text = "";
            // new DateTime() is DateTime.MinValue, written into the three event-time pickers. Only
            // the report date dttTbrq is set to now.
            DateTime time = new DateTime();
            this.dttFxsj.Value = time;
            this.dttKsfysj.Value = time;
            this.dttKssysj.Value = time;
            this.dttTbrq.Value = DateTime.Now;
            // Clearing the record id and application number detaches the form from any record
            // loaded earlier by Bind.
            this._recordId = null;
            this.applyNo = null;

            SetBtnState("Add");//初始状态

            // The new entry uses SystemUtil.patient, the globally current patient, not the patient
            // passed to the constructor. This patient also supplies _brid00 and _ghid00.
            _patient = SystemUtil.patient;
            _brid00 = _patient.Brid00;
            _ghid00 = _patient.Ghid00;
            SetBrxx(_patient);
        }

        /// <summary>
        ///  设置上方按钮栏的状态
        /// </summary>
        /// <param name="type">Add/Update/Save/Commit/Query</param>
        private void SetBtnState(string type)
        {
            if (type == "Add")
            {
                this.groupPanel1.Enabled = true;
                this.btnAdd.Enabled = false;
                this.btnUpdate.Enabled = false;
                this.btnCancel.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnSave.Enabled = true;
                this.btnPrintf.Enabled = false;
            }
            else if (type == "Update")
            {
                this.groupPanel1.Enabled = true;
                this.btnAdd.Enabled = false;
                this.btnUpdate.Enabled = false;
                this.btnCancel.Enabled = true;
                this.btnDelete.Enabled = false;
                this.btnSave.Enabled = true;
                this.btnPrintf.Enabled = false;
            }
            else if (type == "Save")
            {
                this.groupPanel1.Enabled = false;
                this.btnAdd.Enabled = true;
                this.btnUpdate.Enabled = true;
                this.btnCancel.Enabled = false;
                this.btnDelete.Enabled = true;
                this.btnSave.Enabled = false;
                this.btnPrintf.Enabled = true;
            }
            else if (type == "Commit")
            {
                this.groupPanel1.Enabled = false;
                this.btnAdd.Enabled = true;
                this.btnUpdate.Enabled = false;
                this.btnCancel.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnSave.Enabled = false;
                this.btnPrintf.Enabled = true;
            }
            else if (type == "Query")
            {
                // Only the "Query" state touches dockSite1, and nothing in this class makes it
                // visible again.
                this.dockSite1.Visible = false;
                this.groupPanel1.Enabled = false;
                this.btnAdd.Enabled = false;
                this.btnUpdate.Enabled = false;
                this.btnCancel.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnSave.Enabled = false;
                this.btnPrintf.Enabled = true;
            }
        }

        /// <summary>
        /// 加载下拉菜单数据
        /// </summary>
        private void Loaddata()
        {
            // Turning off generated columns keeps the grid to the columns set up in the designer.
            dg_BloodView.AutoGenerateColumns = false;

            // The query range defaults to the last seven days ending now, for example 7 days
            // before today through today at the current time.
            this.startDate.Value = DateTime.Now.AddDays(-7);
            this.endDate.Value = DateTime.Now;
            this.dttTbrq.Value = DateTime.Now;
            // Any failure while building the lists is reported in a message box with the exception
            // text as the caption, and the rest of the lists after the failing one stay unbound.
            try
            {
                // Each entry uses its text as the shown Name and an empty Value. The leading ""
                // entry offers a blank choice, and "/" is the last entry; SetBrxx sets it for male
                // patients.
                NameValueEntity[] nvCuNum = new NameValueEntity[]{
                                    new NameValueEntity("",""),
                                    new NameValueEntity("0",""), 
                                    new NameValueEntity("1",""), 
                                    new NameValueEntity("2",""), 
                                    new NameValueEntity("3",""),
                                    new NameValueEntity("4",""), 
                                    new NameValueEntity("5",""), 
                                    new NameValueEntity("6",""), 
                                    new NameValueEntity("7",""),
                                    new NameValueEntity("8",""), 
                                    new NameValueEntity("9",""),  
                                    new NameValueEntity("10",""),
                                    new NameValueEntity("/","")};
                this.cbRsys.DataSource = nvCuNum;
                this.cbRsys.DisplayMember = "Name";
                this.cbRsys.ValueMember = "Value";

                // This list is identical to the one above but built as a separate array. Two
                // combos on one form bound to the same list object would share a currency manager
                // and move their selections together.
                NameValueEntity[] nvCuNum2 = new NameValueEntity[]{
                                    new NameValueEntity("",""),
                                    new NameValueEntity("0",""), 
                                    new NameValueEntity("1",""), 
                                    new NameValueEntity("2",""), 
                                    new NameValueEntity("3",""),
                                    new NameValueEntity("4",""), 
                                    new NameValueEntity("5",""), 
                                    new NameValueEntity("6",""), 
                                    new NameValueEntity("7",""),
                                    new NameValueEntity("8",""), 
                                    new NameValueEntity("9",""),  
                                    new NameValueEntity("10",""),
                                    new NameValueEntity("/","")};
                this.cbRscs.DataSource = nvCuNum2;
                this.cbRscs.DisplayMember = "Name";
                this.cbRscs.ValueMember = "Value";

                //余血液外观
                NameValueEntity[] nvCuNum3 = new NameValueEntity[]{
                                    new NameValueEntity("正常",""),
                                    new NameValueEntity("无浑浊",""), 
                                    new NameValueEntity("沉淀","")};
                this.cbYywg.DataSource = nvCuNum3;
                this.cbYywg.DisplayMember = "Name";
                this.cbYywg.ValueMember = "Value";

                //既往输血史
                NameValueEntity[] nvCuNum4 = new NameValueEntity[]{
                                    new NameValueEntity("无","0"),
                                    new NameValueEntity("有","1")};
                // The only list with distinct values ("0" and "1"). The constructor sets its
                // selection through SelectedValue, while the other combos are set and read through
                // Text.
                this.cbJwsxs.DataSource = nvCuNum4;
                this.cbJwsxs.DisplayMember = "Name";
                this.cbJwsxs.ValueMember = "Value";

                NameValueEntity[] nvCuNum5 = new NameValueEntity[]{
                                    new NameValueEntity("U",""),
                                    new NameValueEntity("ml",""),
                                    new NameValueEntity("治疗量","")};
                this.cbYdsxdw.DataSource = nvCuNum5;
                this.cbYdsxdw.DisplayMember = "Name";
                this.cbYdsxdw.ValueMember = "Value";

                NameValueEntity[] nvCuNum6 = new NameValueEntity[]{
                                    new NameValueEntity("U",""),
                                    new NameValueEntity("ml",""),
                                    new NameValueEntity("治疗量","")};
                this.cbCysxdw.DataSource = nvCuNum6;
                this.cbCysxdw.DisplayMember = "Name";
                this.cbCysxdw.ValueMember = "Value";

                NameValueEntity[] nvCuNum7 = new NameValueEntity[]{
                                    new NameValueEntity("",""),
                                    new NameValueEntity("A",""),
                                    new NameValueEntity("B",""),
                                    new NameValueEntity("AB",""),
                                    new NameValueEntity("O",""),
                                    new NameValueEntity("待报","")
                                   };
                this.cbAbo.DataSource = nvCuNum7;
                this.cbAbo.DisplayMember = "Name";
                this.cbAbo.ValueMember = "Value";

                NameValueEntity[] nvCuNum8 = new NameValueEntity[]{
                                    new NameValueEntity("",""),
                                    new NameValueEntity("A",""),
                                    new NameValueEntity("B",""),
                                    new NameValueEntity("AB",""),
                                    new NameValueEntity("O",""),
                                    new NameValueEntity("待报","")
                                   };
                this.cbXdabo.DataSource = nvCuNum8;
                this.cbXdabo.DisplayMember = "Name";
                this.cbXdabo.ValueMember = "Value";

                NameValueEntity[] nvCuNum9 = new NameValueEntity[]{
                                    new NameValueEntity("",""),
                                    new NameValueEntity("阳性",""),
                                    new NameValueEntity("阴性",""),
                                    new NameValueEntity("待报","")
                                   };
                this.cbRh.DataSource = nvCuNum9;
                this.cbRh.DisplayMember = "Name";
                this.cbRh.ValueMember = "Value";

                NameValueEntity[] nvCuNum10 = new NameValueEntity[]{
                                    new NameValueEntity("",""),
                                    new NameValueEntity("阳性",""),
                                    new NameValueEntity("阴性",""),
                                    new NameValueEntity("待报","")
                                   };
                this.cbXdrh.DataSource = nvCuNum10;
                this.cbXdrh.DisplayMember = "Name";
                this.cbXdrh.ValueMember = "Value";

                // The order of these thirteen components matches the three groups in
                // cbYdsxcf_SelectedValueChanged: seven, then four, then two.
                NameValueEntity[] nvCuNum11 = new NameValueEntity[]{
                                    new NameValueEntity("滤白悬浮红细胞",""),
                                    new NameValueEntity("悬浮红细胞",""),
                                    new NameValueEntity("滤白洗涤红细胞",""),
                                    new NameValueEntity("冰冻解冻去甘油红细胞",""),
                                    new NameValueEntity("辐照滤白悬浮红细胞",""),
                                    new NameValueEntity("辐照滤白洗涤红细胞",""),
                                    new NameValueEntity("滤白冷沉淀凝血因子",""),
                                    new NameValueEntity("滤白新鲜冰冻血浆",""),
                                    new NameValueEntity("滤白普通冰冻血浆",""),
                                    new NameValueEntity("全血",""),
                                    new NameValueEntity("辐照全血",""),
                                    new NameValueEntity("辐照滤白单采血小板",""),
                                    new NameValueEntity("滤白单采血小板","")
                                   };
                this.cbYdsxcf.DataSource = nvCuNum11;
                this.cbYdsxcf.DisplayMember = "Name";
                this.cbYdsxcf.ValueMember = "Value";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Picks the unit for the chosen component by matching cbYdsxcf.Text against three name
        /// groups. The seven red-cell and cryoprecipitate names give "U", the four plasma and
        /// whole-blood names give "ml", and the two platelet names give "治疗量". For example, "全血" is
        /// in the second group, so cbYdsxdw becomes "ml".
        /// </summary>
        private void cbYdsxcf_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                NameValueEntity[] nvAry0 = new NameValueEntity[]{
                                    new NameValueEntity("滤白悬浮红细胞",""),
                                    new NameValueEntity("悬浮红细胞",""),
                                    new NameValueEntity("滤白洗涤红细胞",""),
                                    new NameValueEntity("冰冻解冻去甘油红细胞",""),
                                    new NameValueEntity("辐照滤白悬浮红细胞",""),
                                    new NameValueEntity("辐照滤白洗涤红细胞",""),
                                    new NameValueEntity("滤白冷沉淀凝血因子","")
                                   };
                NameValueEntity[] nvAry0ml = new NameValueEntity[]{
                                    new NameValueEntity("滤白新鲜冰冻血浆",""),
                                    new NameValueEntity("滤白普通冰冻血浆",""),
                                    new NameValueEntity("全血",""),
                                    new NameValueEntity("辐照全血","")
                                   };
                NameValueEntity[] nvAryML = new NameValueEntity[]{
                                    new NameValueEntity("辐照滤白单采血小板",""),
                                    new NameValueEntity("滤白单采血小板","")
                                   };
                // Text matching none of the groups, such as a typed or blank entry, leaves
                // cbYdsxdw as it was. Each name is in exactly one group, so at most one of the
                // three loops writes.
                foreach (NameValueEntity nv in nvAry0)
                {
                    if (this.cbYdsxcf.Text == nv.Name)
                    {
                        this.cbYdsxdw.Text = "U";
                    }
                }
                foreach (NameValueEntity nv in nvAry0ml)
                {
                    if (this.cbYdsxcf.Text == nv.Name)
                    {
                        this.cbYdsxdw.Text = "ml";
                    }
                }
                foreach (NameValueEntity nv in nvAryML)
                {
                    if (this.cbYdsxcf.Text == nv.Name)
                    {
                        this.cbYdsxdw.Text = "治疗量";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Looks up records by filling only Id0000 on a query DTO. The whole result list becomes
        /// dtMain, but only the first element fills the form and sets the shared ids.
        /// </summary>
        private void Bind(long? id0000)
        {
            try
            {
                Xk_sxblfyExtDTO xk_sxblfy = new Xk_sxblfyExtDTO();
                xk_sxblfy.Id0000 = id0000;

                ArrayList list = _handler.GetSxblfyList(xk_sxblfy);
                if (list != null && list.Count > 0)
                {
                    dtMain = _handler.ToDataTable<Xk_sxblfyExtDTO>(list);

                    // SetSxsq gets the record first, and then the patient, registration, record id
                    // and application number are copied from the same item.
                    Xk_sxblfyExtDTO item = list[0] as Xk_sxblfyExtDTO;
                    SetSxsq(item);
                    _brid00 = item.Brid00;
                    _ghid00 = item.Ghid00;
                    _recordId = item.Id0000;
                    applyNo = item.Sqdh00;
                }
                else
                {
                    // When nothing matches, every id is cleared and dtMain is left unchanged, so
                    // the form holds no link to a patient or record.
                    _recordId = null;
                    _brid00 = null;
                    _ghid00 = null;
                    applyNo = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Prefers an existing blood-patient entry looked up by patient id and hands the first
        /// match to SetSxbrxx. Only when none exists does it fill the fields from the registration
        /// data in the given patient DTO.
        /// </summary>
        private void SetBrxx(Vw_ys_brxxb0ExtDTO patient)
        {
            try
            {
                Xk_brxx00ExtDTO xk_brxx = new Xk_brxx00ExtDTO();
                xk_brxx.Brid00 = patient.Brid00;
                System.Collections.ArrayList list1 = _handler.getBloodPatientList(xk_brxx);
                if (list1 != null && list1.Count > 0)
                {
                    Xk_brxx00ExtDTO item = list1[0] as Xk_brxx00ExtDTO;
                    SetSxbrxx(item);
                }
                else
                {
                    #region 原来四个必填
                    this.txtXxzxm.Text = patient.Brxm00;
                    this.txtXb.Text = patient.Brxb00;
                    // The birth date is used only when it is exactly eight characters, read as
                    // year, month and day. For example, "19800512" becomes "1980-05-12 00:00:00"
                    // before the age is worked out. Any other length leaves txtNl unchanged.
                    if (patient.Brcsrq != null && patient.Brcsrq.Length == 8)//日期转换
                    {
                        // Convert.ToDateTime throws a FormatException for non-date digits such as
                        // "19801345". The outer catch then shows it, and the registration number,
                        // department, reporter and the "/" fields below are not filled.
                        DateTime date1 = Convert.ToDateTime(patient.Brcsrq.Substring(0, 4) + "-" + patient.Brcsrq.Substring(4, 2) + "-" + patient.Brcsrq.Substring(6, 2) + " 00:00:00");
                        this.txtNl.Text = AgeInCompletedYears(date1);
                    }
                    this.txtGhh.Text = patient.Ghh000;
                    // The department and reporter come from the logged-in user's context, not from
                    // the patient record.
                    this.cbKs.Text = CommonUIUtil.GetCurUserContext().getLoginBmmc00();
                    this.txtTbr.Text = CommonUIUtil.GetCurUserContext().getBm_ygbm00_zwxm00();
                    #endregion

                    // Only for "男" are both fields fixed to "/" (the last entry of their lists)
                    // and locked. For other values they are cleared and unlocked. This branch runs
                    // only when no blood-patient record exists.
                    if (this.txtXb.Text == "男")
                    {
                        this.cbRscs.Text = "/";
                        this.cbRsys.Text = "/";
                        this.cbRscs.Enabled = false;
                        this.cbRsys.Enabled = false;
                    }
                    else
                    {
                        this.cbRscs.Text = "";
                        this.cbRsys.Text = "";
                        this.cbRscs.Enabled = true;
                        this.cbRsys.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
