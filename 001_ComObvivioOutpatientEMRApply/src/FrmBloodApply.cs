/*
 * A Windows Forms dialog for entering, viewing and changing an outpatient's blood transfusion
 * application. Each constructor builds the controls, points the ICD selector at a shared
 * Hashtable, and fills the dropdowns and date defaults in Loaddata. It then either starts a new
 * entry for the given patient or binds an existing application number through Bind. setBtnState is
 * the single switch that enables or locks the editing panel, the test-item grid and the toolbar
 * buttons for each workflow state. btnAdd_Click resets the entry fields for the patient held in
 * SystemUtil and stores that patient's ids in the form fields that the rest of the class reads.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using Com.Obvivio.PubSystem.Common.Util;
using com.obvivio.his.model.emr.ext;


#endregion

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public partial class FrmBloodApply : Form
    {
        /// <summary>
        /// Read in Loaddata from the system parameter "XK_SXSQBGDJ"; when it is empty, Loaddata
        /// warns and stops before any dropdown is bound.
        /// </summary>
        private string _XK_SXSQBGDJ;
        private long? _brid00;
        private long? _ghid00;
        /// <summary>
        /// Starts empty and is set back to "" by btnAdd_Click each time a fresh entry begins.
        /// </summary>
        private string applyNumber = "";
        private string _ysmxid = "0";
        /// <summary>
        /// Read in Loaddata from the system parameter "XK_XKBMBH" with "0" as the fallback. A value
        /// of 0 makes Loaddata warn and return before it reads the other parameter or binds any
        /// dropdown.
        /// </summary>
        private int _xkbmbh00 = 0;
        /// <summary>
        /// Handed to selICD900 as its ReturnObject in every constructor, so this form and the
        /// selector work on the same table instance.
        /// </summary>
        private System.Collections.Hashtable icdht = new System.Collections.Hashtable();
        private Vw_ys_brxxb0ExtDTO _patient = null;
        private System.Data.DataTable dtMain = null;
        private System.Data.DataTable dtJymx = null;
        private BloodApplyHandler _handler = new BloodApplyHandler();
        private ComboBox comJyjg = null;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnSave;
        private DevComponents.DotNetBar.ButtonItem btnDelete;
        private DevComponents.DotNetBar.ButtonItem btnPrintf;
        private DevComponents.DotNetBar.ButtonItem btnClose;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGhh;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNl;
        private DevComponents.DotNetBar.Controls.TextBoxX txtXb;
        private DevComponents.DotNetBar.Controls.TextBoxX txtXxzxm;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dttSqsj;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTsqksm;
        private DevComponents.DotNetBar.LabelX labelX54;
        private DevComponents.DotNetBar.LabelX labelX53;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSqzzys;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbJjyx;
        private System.Windows.Forms.RadioButton rbSqbx;
        private System.Windows.Forms.RadioButton rbCgyx;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtYdsxrq;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX28;
        private DevComponents.DotNetBar.LabelX labelX26;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.DataGridViewX testItemGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmJYXMMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmJYJG00;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDW0000;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmBGXMID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmJKBH00;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmBZ0000;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg_BloodView;
        private DevComponents.DotNetBar.ExpandableSplitter expandQueryDate;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX butDateQuery;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput endDate;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput startDate;
        private DevComponents.DotNetBar.LabelX lblXDate;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;
        private DevComponents.DotNetBar.ButtonItem btnAdd;
        private DevComponents.DotNetBar.ButtonItem btnCommit;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.LabelX labelX24;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbKs;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbRh;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbAbo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbYdsxcf;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbSxmd;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbYdsxdw;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbYdsxl;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbSxdd;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbJwsxs;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbSxxz;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbSszsd;
        private Medical.Control.DictionarySelector.SelectBox selICD900;
        private DevComponents.DotNetBar.Controls.TextBoxX txtZt;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbRscs;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbRsys;
        private DevComponents.DotNetBar.ButtonItem btnUpdate;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.ButtonItem btnCancel;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Opens the form for a new application. Loaddata and setBtnState("Add") run before
        /// _patient is assigned, so neither can rely on the patient fields. BindJyjg, setBrxx and
        /// the date query run after the ids are stored.
        /// </summary>
        public FrmBloodApply(Vw_ys_brxxb0ExtDTO patient)
        {
            InitializeComponent();
            // This assignment has to come after InitializeComponent, which creates selICD900;
            // calling it earlier would dereference a null control.
            selICD900.ReturnObject = icdht;
            this.Loaddata();
            this.setBtnState("Add");
            _patient = patient;
            // The two ids are copied out of the DTO here, and later code reads them from these
            // fields. btnAdd_Click overwrites them when it starts a new entry.
            _brid00 = _patient.Brid00;
            _ghid00 = _patient.Ghid00;
            BindJyjg();
            setBrxx(patient);
            // Invoked directly with null sender and args, so the startDate/endDate range set in
            // Loaddata applies. The next line reads dg_BloodView's row count after this call
            // returns.
            butDateQuery_Click(null, null);
            // Example: if dg_BloodView has 3 rows, cbJwsxs gets "1"; if it has 0, it gets "0".
            // These are the two second arguments that Loaddata gives cbJwsxs's entries.
            if (dg_BloodView.RowCount > 0)
            {
                cbJwsxs.SelectedValue = "1";
            }
            else
            {
                cbJwsxs.SelectedValue = "0";
            }
        }
        /// <summary>
        /// Opens an existing application by number. No setBtnState call is made here, so the
        /// buttons keep whatever state InitializeComponent gave them.
        /// </summary>
        public FrmBloodApply(string sqdh00)
        {
            InitializeComponent();
            selICD900.ReturnObject = icdht;
            this.Loaddata();
            // Bind runs after Loaddata, so any dropdown values it assigns land in lists that are
            // already bound. When Loaddata returned early because a parameter was missing, those
            // lists are still unbound.
            Bind(sqdh00);
            butDateQuery_Click(null, null);
        }
        /// <summary>
        /// Read-only view of an existing application. The query flag is only used to pick this
        /// overload. The date query never runs here, and setBtnState("Query") hides the dock site
        /// that holds the list grid.
        /// </summary>
        public FrmBloodApply(string sqdh00, bool query) {
            InitializeComponent();
            selICD900.ReturnObject = icdht;
            this.Loaddata();
            Bind(sqdh00);
            this.setBtnState("Query");
        }
        /// <summary>
        /// Clears the entry fields and switches to Add state for a new application.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // GetValueOrDefault turns a null Ghid00 into 0, so a registration without an id is
            // rejected the same way as a missing registration. The handler then shows a message
            // and returns without touching any field.
            if (SystemUtil.dqghxx00 == null || SystemUtil.dqghxx00.Ghid00.GetValueOrDefault() == 0)
            {
                MessageBox.Show("请先挂号");
                return;
            }
            // These resets choose the first urgency radio button and set both date pickers to the
            // current time, matching what Loaddata does on open.
            rbCgyx.Checked = true;
            selICD900.Text = "";
            cbYdsxl.Text = "";
            txtZt.Text = "";
            txtTsqksm.Text = "";
            dttSqsj.Value = DateTime.Now;
            dtYdsxrq.Value = DateTime.Now;
            // An empty number tells the rest of the form that this is an unsaved application.
            applyNumber = "";
            this.setBtnState("Add");
            // The guard above checks SystemUtil.dqghxx00, but the patient and both ids are taken
            // from SystemUtil.patient.
            _patient = SystemUtil.patient;
            _brid00 = _patient.Brid00;
            _ghid00 = _patient.Ghid00;
            setBrxx(_patient);
        }
        /// <summary>
        /// Applies one of five fixed states: "Add", "Update", "Save", "Commit" or "Query". The
        /// comparison is an exact, case-sensitive string match, and any other value leaves every
        /// control as it was.
        /// </summary>
        private void setBtnState(String type)
        {
            // Add and Update enable the same controls except Cancel, which is offered only in
            // Update. In both, Save is the only button that can be clicked.
            if (type == "Add")
            {
                groupPanel1.Enabled = true;
                testItemGrid.ReadOnly = false;
                btnAdd.Enabled = false;
                btnUpdate.Enabled = false;
                btnCancel.Enabled = false;
                btnDelete.Enabled = false;
                btnSave.Enabled = true;
                btnCommit.Enabled = false;
                btnPrintf.Enabled = false;
            }
            else if (type == "Update")
            {
                groupPanel1.Enabled = true;
                testItemGrid.ReadOnly = false;
                btnAdd.Enabled = false;
                btnUpdate.Enabled = false;
                btnCancel.Enabled = true;
                btnDelete.Enabled = false;
                btnSave.Enabled = true;
                btnCommit.Enabled = false;
                btnPrintf.Enabled = false;
            }
            else if (type == "Save")
            {
                // After a save, the form is locked for editing, and Update, Delete, Commit and
                // Print become available.
                groupPanel1.Enabled = false;
                testItemGrid.ReadOnly = true;
                btnAdd.Enabled = true;
                btnUpdate.Enabled = true;
                btnCancel.Enabled = false;
                btnDelete.Enabled = true;
                btnSave.Enabled = false;
                btnCommit.Enabled = true;
                btnPrintf.Enabled = true;
            }
            else if (type == "Commit")
            {
                // After a commit, Update, Delete and Commit are switched off again. Only Add and
                // Print stay enabled.
                groupPanel1.Enabled = false;
                testItemGrid.ReadOnly = true;
                btnAdd.Enabled = true;
                btnUpdate.Enabled = false;
                btnCancel.Enabled = false;
                btnDelete.Enabled = false;
                btnSave.Enabled = false;
                btnCommit.Enabled = false;
                btnPrintf.Enabled = true;
            }
            else if (type == "Query")
            {
                // Query is the only state that hides dockSite1. Print is the only button left
                // enabled.
                dockSite1.Visible = false;
                groupPanel1.Enabled = false;
                testItemGrid.ReadOnly = true;
                btnAdd.Enabled = false;
                btnUpdate.Enabled = false;
                btnCancel.Enabled = false;
                btnDelete.Enabled = false;
                btnSave.Enabled = false;
                btnCommit.Enabled = false;
                btnPrintf.Enabled = true;
            }
        }
        private void FrmBloodApply_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Sets the grids to bind only their designer columns, sets the date defaults, checks two
        /// system parameters and fills every dropdown with a fixed list. Every exception is caught
        /// here and shown in a message box rather than passed to the constructor.
        /// </summary>
        private void Loaddata()
        {
            // With AutoGenerateColumns off, binding a DataTable does not add a column for each
            // field; only the declared columns are shown.
            dg_BloodView.AutoGenerateColumns = false;
            testItemGrid.AutoGenerateColumns = false;
            //默认条件七天
            startDate.Value = DateTime.Now.AddDays(-7);
            // The query range ends at the moment the form loads. The start keeps the same time of
            // day seven days earlier.
            endDate.Value = DateTime.Now;
            dttSqsj.Value = DateTime.Now;
            dtYdsxrq.Value = DateTime.Now;
            try
            {
                // A non-numeric parameter makes Convert.ToInt32 throw. The catch block below then
                // reports it, and the dropdowns are not bound.
                _xkbmbh00 = Convert.ToInt32(SystemUtil.GetSystemParameter("XK_XKBMBH", "0"));
                // Both early returns leave all the combo boxes without a DataSource. Everything
                // else in the constructors still runs.
                if (_xkbmbh00 == 0)
                {

                    MessageBox.Show("取不到血库部门参数，请管理员设置参数！", "输血申请", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Convert.ToString gives "" for null, so the emptiness check covers both a missing
                // value and a blank one.
                _XK_SXSQBGDJ = Convert.ToString(SystemUtil.GetSystemParameter("XK_SXSQBGDJ", ""));
                if (string.IsNullOrEmpty(_XK_SXSQBGDJ))
                {

                    MessageBox.Show("输血申请对应的检验项目报告没有定义，请管理员设置参数！", "输血申请", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // cbRsys and cbRscs get identical lists, but each uses its own array. If both used
                // the same array on one form, they would share one CurrencyManager, and picking an
                // item in one box would move the other.
                Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity[] arrList1 ={
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("0", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("1", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("2", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("3", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("4", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("5", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("6", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("7", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("8", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("9", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("10", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("/", "")
             };
                // DisplayMember and ValueMember name the NameValueEntity properties used for the
                // shown text and for SelectedValue.
                cbRsys.DataSource = arrList1;
                cbRsys.DisplayMember = "Name";
                cbRsys.ValueMember = "Value";

                Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity[] arrList2 ={
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("0", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("1", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("2", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("3", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("4", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("5", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("6", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("7", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("8", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("9", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("10", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("/", "")
             };
                // Same settings as cbRsys, applied to the second copy of the list.
                cbRscs.DataSource = arrList2;
                cbRscs.DisplayMember = "Name";
                cbRscs.ValueMember = "Value";

                Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity[] arrList3 ={
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("常规", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("紧急", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("大量", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("特殊", "")
             };
                cbSxxz.DataSource = arrList3;
                cbSxxz.DisplayMember = "Name";
                cbSxxz.ValueMember = "Value";

                // This is the only list whose entries carry distinct second arguments, "0" and
                // "1", and the patient constructor assigns these strings to SelectedValue.
                Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity[] arrList4 = {
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("无", "0"),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("有", "1")
             };
                // In the patient constructor, this binding is in place before the history check
                // runs, so SelectedValue can be assigned there.
                cbJwsxs.DataSource = arrList4;
                cbJwsxs.DisplayMember = "Name";
                cbJwsxs.ValueMember = "Value";

                Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity[] arrList5 ={
                 new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("本市", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("外埠", "")
             };
                cbSszsd.DataSource = arrList5;
                cbSszsd.DisplayMember = "Name";
                cbSszsd.ValueMember = "Value";

                Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity[] arrList6 ={
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("纠正贫血", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("补充凝血因子", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("补充血小板", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("术前备血", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("术中备血", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("术后备血", "")
             };
                cbSxmd.DataSource = arrList6;
                cbSxmd.DisplayMember = "Name";
                cbSxmd.ValueMember = "Value";

                Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity[] arrList7 ={
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("U", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("ml", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("治疗量", "")
             };
                cbYdsxdw.DataSource = arrList7;
                cbYdsxdw.DisplayMember = "Name";
                cbYdsxdw.ValueMember = "Value";

                Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity[] arrList8 ={
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("A", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("B", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("AB", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("O", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("待报", "")
             };
                // The blood group lists begin with an empty entry, so a blank selection is
                // available. The location and purpose lists below have no empty entry.
                cbAbo.DataSource = arrList8;
                cbAbo.DisplayMember = "Name";
                cbAbo.ValueMember = "Value";

                Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity[] arrList9 ={
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("阳性", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("阴性", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("待报", "")
             };
                cbRh.DataSource = arrList9;
                cbRh.DisplayMember = "Name";
                cbRh.ValueMember = "Value";

                Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity[] arrList10 ={
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("手术室", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("病房", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("急诊室", ""),
                new Com.Obvivio.OutpatientEMR.Entity.Common.NameValueEntity("血透室", "")
             };
                cbSxdd.DataSource = arrList10;
                cbSxdd.DisplayMember = "Name";
                cbSxdd.ValueMember = "Value";

            }
            catch (Exception ex)
            {
                // The exception message is shown as the body and the full ToString text as the
                // caption. The dialog uses the information icon and one OK button.
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
