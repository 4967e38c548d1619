/*
 * Implements an examination request form as a WinForms control on top of ApplicationFormControl.
 * On load it fills a combo with the treatment items billed to the current registration and shows
 * patient and department labels. It also pre-fills the clinical diagnosis and, when listSqzcnr
 * holds saved content, restores each field from it by its code. Changing the combo selection
 * updates the estimated price label and the exam category box from the item's "amount|item id"
 * value. Save turns the eight fields into code/title/content entries and hands them to SaveSqzcnr.
 * Printing turns those entries, plus patient and department data, into two tables for a FastReport
 * template, so coList is the state the load, save and print paths share.
 */
#region
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Obvivio.OutpatientEMR.Apply;
using Com.Obvivio.PubSystem.Common;
using Com.Obvivio.PubSystem.Common.Handler;
using Com.Obvivio.PubSystem.Common.Util;
using Com.Obvivio.OutpatientEMR.Entity.Common;
using FastReport;
using System.IO;
using com.obvivio.his.model.emr.ext;
#endregion
namespace Com.Obvivio.OutpatientEMR.Apply
{
    /// <summary>
    /// 检查申请单
    /// </summary>
    /// <datetime>2019-04-22</datetime>
    public class ExamRequestControl : ApplicationFormControl
    {
        #region
        private YS_SQDGS0Handler yS_SQDGS0Handler = new YS_SQDGS0Handler();
        /// <summary>
        /// Holds ApplyContentExtDto entries keyed by Zcxmbh. Load points it at listSqzcnr and Save
        /// replaces it with a new list. Its order becomes the column order of the printed child
        /// table.
        /// </summary>
        private ArrayList coList = new ArrayList();
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Controls
        private Label label8;
        private Label lblGj;
        private Label lblZd;
        private Label label91;
        private Label lblSqys;
        private Label label88;
        private Label lblKb;
        private Label lblNl;
        private Label lblXb;
        private Label label2;
        private Label lblXm;
        private TextBox txtZz;
        private TextBox txtTz;
        private Label lblTz;
        private TextBox txtQtzd;
        private Label lblQtzd;
        private TextBox txtLczd;
        private Label lblLczd;
        private TextBox txtHyjg;
        private Label lblHyjg;
        private TextBox txtJclb;
        private Label lblJclb;
        private TextBox txtZysx;
        private Label lblZysx;
        private Button btnPrint;
        private Label label1;
        private ComboBox cmbZlxmjc;
        #endregion
        #region B
        public ExamRequestControl()
        {
            InitializeComponent();
        }
        #endregion
        #region I
        /// <summary>
        /// Runs in a fixed order: it binds the combo, updates price and category, then applies the
        /// default diagnosis, and only then applies saved content. Because saved entries come last,
        /// they win over every looked-up default.
        /// </summary>
        private void ExamRequestControl_Load(object sender, EventArgs e)
        {
            RequestItemExtDto ys_Sqxmzl = new RequestItemExtDto();
            if (xmsqd0Ext != null)
            {
                ys_Sqxmzl.Sqdid0 = xmsqd0Ext.Sqdid0;
            }
            else
            {
                ys_Sqxmzl.Sqdid0 = sqdgs0Ext.Sqdid0;
            }
            //绑定诊疗项目
            ArrayList alF = CommonHandler.getComboxList("A.ZLXMJC", "A.ZJE000||'|'||A.ZLXMID", "YJ_YW0000 A,BM_ZLZD00 B", "where A.ZLXMID = B.ZLXMID and B.LBBH00 = 3 and A.MZZYBZ = 0 and A.ZYGHID=" + SystemUtil.dqghxx00.Ghid00, null, null, -1);
            // The query joins amount and item id with '|' into each value, e.g. '80|1024', for
            // items with LBBH00 = 3 and MZZYBZ = 0 under the current registration id. The combo is
            // bound only when rows come back.
            if (alF != null && alF.Count > 0)
            {
                cmbZlxmjc.DataSource = alF;
                cmbZlxmjc.DisplayMember = "name";
                cmbZlxmjc.ValueMember = "value";
            }
            // Called directly so the price label and category box match the current selection
            // whether or not binding raised the event. With an empty list SelectedValue is null,
            // Convert.ToString gives "" and lblGj is cleared.
            cmbZlxmjc_SelectedIndexChanged(null,null);
            lblXm.Text = SystemUtil.patient.Brxm00;
            lblXb.Text = SystemUtil.patient.Brxb00;
            lblNl.Text = SystemUtil.patient.Brnl00;
            lblKb.Text = SystemUtil.deptName;
            lblSqys.Text = SystemUtil.gsSjghysxm;
            //绑定临床诊断
            ArrayList lczd = CommonHandler.getComboxList("ZDMC00", "GHID00", "YS_BRZDXX", "where ZZDBZ0 = 3   and GHID00 = " + SystemUtil.dqghxx00.Ghid00, null,null,-1);
            // Only the first diagnosis with ZZDBZ0 = 3 is taken. A saved "lczd" entry below
            // replaces it.
            if (lczd != null && lczd.Count > 0)
                txtLczd.Text = ((NameValueEntity)lczd[0]).Name;
            this.cmbZlxmjc.Enabled = true;
            #region 数据回填
            // Codes other than the eight listed are ignored. Each Text assignment here raises
            // TextChanged, which runs txtChange.
            if (this.listSqzcnr != null && this.listSqzcnr.Count > 0)
            {
                // coList now refers to the same list object as listSqzcnr, so printing before any
                // new save uses the restored content.
                coList = this.listSqzcnr;
                foreach (ApplyContentExtDto one in listSqzcnr)
                {
                    if (one.Zcxmbh == "zz")
                    {
                        this.txtZz.Text = one.Zcxmnr;
                    }
                    else if (one.Zcxmbh == "tz")
                    {
                        this.txtTz.Text = one.Zcxmnr;
                    }
                    else if (one.Zcxmbh == "lczd")
                    {
                        this.txtLczd.Text = one.Zcxmnr;
                    }
                    else if (one.Zcxmbh == "qtzd")
                    {
                        this.txtQtzd.Text = one.Zcxmnr;
                    }
                    else if (one.Zcxmbh == "hyjg")
                    {
                        this.txtHyjg.Text = one.Zcxmnr;
                    }
                    else if (one.Zcxmbh == "zysx")
                    {
                        this.txtZysx.Text = one.Zcxmnr;
                    }
                    else if (one.Zcxmbh == "jclb")
                    {
                        this.txtJclb.Text = one.Zcxmnr;
                    }
                    else if (one.Zcxmbh == "zlxm")
                    {
                        // Restores the item saved by its value (amount|item id) by Save.
                        this.cmbZlxmjc.SelectedValue = one.Zcxmnr;//赋值诊疗项目
                    }
                }
                // Once saved content is loaded the item can no longer be changed.
                this.cmbZlxmjc.Enabled = false;
            }
            #endregion
        }
        #endregion
        #region Save
        /// <summary>
        /// 保存
        /// </summary>
        public override bool Save()
        {
            try
            {
                // A new list on each call, so entries never pile up across saves. The eight
                // entries always go in the same order, with the codes Load looks for.
                coList = new ArrayList();

                ApplyContentExtDto zlxmjc = new ApplyContentExtDto();
                zlxmjc.Zcxmbh = "zlxm";
                zlxmjc.Zcxmmc = "诊疗项目";
                // The item is saved by its value (amount|item id), not by its position in the
                // list, which other orders of the visit can change.
                zlxmjc.Zcxmnr = Convert.ToString(this.cmbZlxmjc.SelectedValue);
                coList.Add(zlxmjc);

                ApplyContentExtDto zz = new ApplyContentExtDto();
                zz.Zcxmbh = "zz";
                zz.Zcxmmc = "症状";
                zz.Zcxmnr = this.txtZz.Text;
                coList.Add(zz);

                ApplyContentExtDto tz = new ApplyContentExtDto();
                tz.Zcxmbh = "tz";
                tz.Zcxmmc = "体征";
                tz.Zcxmnr = this.txtTz.Text;
                coList.Add(tz);

                ApplyContentExtDto lczd = new ApplyContentExtDto();
                lczd.Zcxmbh = "lczd";
                lczd.Zcxmmc = "临床诊断";
                lczd.Zcxmnr = this.txtLczd.Text;
                coList.Add(lczd);

                ApplyContentExtDto qtzd = new ApplyContentExtDto();
                qtzd.Zcxmbh = "qtzd";
                qtzd.Zcxmmc = "其他诊断";
                qtzd.Zcxmnr = this.txtQtzd.Text;
                coList.Add(qtzd);

                ApplyContentExtDto hyjg = new ApplyContentExtDto();
                hyjg.Zcxmbh = "hyjg";
                hyjg.Zcxmmc = "化验结果";
                hyjg.Zcxmnr = this.txtHyjg.Text;
                coList.Add(hyjg);

                ApplyContentExtDto zysx = new ApplyContentExtDto();
                zysx.Zcxmbh = "zysx";
                zysx.Zcxmmc = "注意事项";
                zysx.Zcxmnr = this.txtZysx.Text;
                coList.Add(zysx);

                ApplyContentExtDto jclb = new ApplyContentExtDto();
                jclb.Zcxmbh = "jclb";
                jclb.Zcxmmc = "检查类别";
                jclb.Zcxmnr = this.txtJclb.Text;
                coList.Add(jclb);

                // If SaveSqzcnr throws, coList already holds the new entries, so printing still
                // has them.
                this.SaveSqzcnr(coList);
                return true;
            }
            catch (Com.Obvivio.PubSystem.Common.Exceptions.ServiceException se_e)
            {
                throw se_e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Hands SaveSqzcnr an empty list. The local coList hides the field, so the field, and
        /// therefore printing, keeps its earlier content.
        /// </summary>
        public override bool SaveEmpty(string yhqbh0)
        {
            try
            {
                ArrayList coList = new ArrayList();
                SaveSqzcnr(coList);
                return true;
            }
            catch (Com.Obvivio.PubSystem.Common.Exceptions.ServiceException se_e)
            {
                throw se_e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
        #region 打印
        /// <summary>
        /// Builds tableChild, which has one string column per coList entry named by its code and
        /// one row of contents. Builds tableMain, which has one row of patient, department and
        /// request data. Then it previews the 检查申请单.frx template. Any failure ends in a message
        /// box.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // coList is filled by the reload in Load or by Save, so printing needs entries
                // saved first.
                if (coList != null && coList.Count > 0)
                {
                    ApplyContentExtDto one = new ApplyContentExtDto();
                    DataTable dtc = new DataTable();
                    DataRow dr = dtc.NewRow();
                    // Columns are named by Zcxmbh, so two entries with the same code make
                    // Columns.Add throw, and the catch below shows the error.
                    for (int i = 0; i < coList.Count; i++)
                    {
                        one = (ApplyContentExtDto)coList[i];
                        dtc.Columns.Add(one.Zcxmbh, typeof(string));
                        dr[one.Zcxmbh] = one.Zcxmnr;
                    }
                    dtc.Rows.Add(dr);

                    DataTable dtm = new DataTable();
                    dtm.Columns.Add("XM0000", typeof(string));
                    dtm.Columns.Add("NL0000", typeof(string));
                    dtm.Columns.Add("XB0000", typeof(string));
                    dtm.Columns.Add("BRID00", typeof(string));
                    dtm.Columns.Add("KDKS00", typeof(string));
                    dtm.Columns.Add("ZXKS00", typeof(string));
                    dtm.Columns.Add("SQH000", typeof(string));
                    dtm.Columns.Add("KDYS00", typeof(string));
                    dtm.Columns.Add("KDRQ00", typeof(string));
                    dtm.Columns.Add("ZLXMJCS", typeof(string));
                    dtm.Columns.Add("ZJE000", typeof(string));

                    string kdks = "";
                    string zxks = "";
                    string kdys = "";

                    //开单科室
                    ArrayList alKdks = CommonHandler.getComboxList("B.BMMC00", "A.KDRQ00", "YJ_YW0000 A,BM_BMBM00 B", "where A.KDKSBH = B.BMBH00 and MZZYBZ = 0 and ZYGHID=" + SystemUtil.dqghxx00.Ghid00, null, null, -1);
                    // Only the first row is used. Its BMMC00 becomes the ordering department and
                    // its KDRQ00 value goes into kdys, which fills the KDRQ00 column. Both stay ""
                    // when nothing is found.
                    if (alKdks != null && alKdks.Count > 0)
                    {
                        kdks = ((NameValueEntity)alKdks[0]).Name;
                        kdys = ((NameValueEntity)alKdks[0]).Value.ToString();
                    }
                    //执行科室
                    ArrayList alZxks = CommonHandler.getComboxList("B.BMMC00", "A.ZLXMID", "XT_KSZXXM A,BM_BMBM00 B", "where A.ZXKSBH = B.BMBH00 and ZLXMID = " + Convert.ToString(this.cmbZlxmjc.SelectedValue).Split('|')[1], null, null, -1);
                    // The item id is the part after '|' in the combo value, e.g. '80|1024' gives
                    // 1024. A value without '|' makes the index throw into the catch.
                    if (alZxks != null && alZxks.Count > 0)
                    {
                        zxks = ((NameValueEntity)alZxks[0]).Name;
                    }
                    else
                        zxks = kdks;///没有维护执行科室时，取开单科室

                    // Values are positional, so their order must match the Columns.Add calls
                    // above.
                    dtm.Rows.Add(
                    SystemUtil.patient.Brxm00, //XM0000,   姓名
                    SystemUtil.patient.Brnl00, //NL0000,   年龄
                    SystemUtil.patient.Brxb00, //XB0000,   性别
                    SystemUtil.patient.Brid00, //BRID00,   病人ID
                    kdks,                      //KDKS00,   开单科室
                    zxks,                      //ZXKS00,   执行科室
                    xmsqd0Ext.Sqid00,          //SQH000,   申请号
                    CommonUIUtil.GetCurUserContext().getBm_ygbm00_zwxm00(),         //KDYS00,   开单医师
                    kdys,                      //KDRQ00,   开单日期
                    ((NameValueEntity)cmbZlxmjc.SelectedItem).Name,//ZLXMJCS,检查项目
                    lblGj.Text                 //ZJE000    ;总价额
                    );

                    // Template and locale are read from folders under the executable's directory.
                    // The Chinese locale is loaded only when the .frl file exists.
                    string path = Application.StartupPath + @"/FrxReport/";
                    string zhcnPath = Application.StartupPath + @"/FrxReportLang-zh-cn.frl";
                    if (File.Exists(zhcnPath))
                    {
                        FastReport.Utils.Res.LoadLocale(zhcnPath);
                    }
                    // Both tables must be registered before Prepare builds the pages. ShowPrepared
                    // then opens them in a preview window.
                    Report report = new Report();
                    report.Load(path + "检查申请单.frx");
                    report.RegisterData(dtm, "tableMain");
                    report.RegisterData(dtc, "tableChild");
                    report.Prepare();
                    report.ShowPrepared();
                }
                else
                {
                    MessageBox.Show("请先保存申请单!");
                }
            }
            catch (Exception ex)
            {
              // The full exception text is shown and not rethrown, so the form stays open.
              MessageBox.Show(ex.ToString());
            }
        }
        #endregion
        #region txtChange
        /// <summary>
        /// Shared TextChanged handler of the six text boxes. It flags the form as modified and
        /// calls SetButtonEnable so the host can refresh its buttons.
        /// </summary>
        private void txtChange(object sender, EventArgs e)
        {
            modify = true;
            SetButtonEnable.Invoke();
        }
        #endregion

        /// <summary>
        /// Splits the "amount|item id" value. The part before '|' becomes the estimated price in
        /// lblGj ('80|1024' shows 80), and a value without '|' is shown whole. The part after '|'
        /// looks up the exam category through BM_ZLZD00.
        /// </summary>
        private void cmbZlxmjc_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string strvalue = Convert.ToString(this.cmbZlxmjc.SelectedValue);
                if (strvalue.Contains("|"))
                {
                    strvalue = strvalue.Split('|')[0];
                }
                this.lblGj.Text = strvalue;
                //检查类别
                if (this.cmbZlxmjc.SelectedItem != null)
                {
                    // Guarded by the SelectedItem check so Split[1] runs only with an item
                    // selected. Only the first category name is used. When none is found, the box
                    // is cleared, which also drops any category typed earlier.
                    ArrayList ryList = CommonHandler.getComboxList("A.JCLBMC", "A.JCLBID", "BM_JCLB00 A, BM_ZLZD00 B", "where A.JCLBID = B.JCLBID   and ZLXMID = " + Convert.ToString(((NameValueEntity)this.cmbZlxmjc.SelectedItem).Value).Split('|')[1], null, null, -1);
                    if (ryList != null && ryList.Count > 0)
                    {
                        this.txtJclb.Text = ((NameValueEntity)ryList[0]).Name;
                    }
                    else
                        this.txtJclb.Text = "";
                }
            }
            catch (Exception ex)
            {
                // Errors are shown, not thrown, so a failed lookup does not stop Load, which calls
                // this handler directly.
                MessageBox.Show(ex.ToString());
            }
        }

        #region Designer generated code
        /// <summary>
        /// Releases the designer components, then lets the base control dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing
                && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Besides layout, this wires the six text boxes' TextChanged to txtChange, the combo to
        /// its change handler, the print button's Click and the control's Load event. Renaming any
        /// of those handlers needs these lines updated.
        /// </summary>
        private void InitializeComponent()
        {
            this.label8 = new System.Windows.Forms.Label();
            this.lblGj = new System.Windows.Forms.Label();
            this.lblZd = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.lblSqys = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.lblKb = new System.Windows.Forms.Label();
            this.lblNl = new System.Windows.Forms.Label();
            this.lblXb = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblXm = new System.Windows.Forms.Label();
            this.txtZz = new System.Windows.Forms.TextBox();
            this.txtTz = new System.Windows.Forms.TextBox();
            this.lblTz = new System.Windows.Forms.Label();
            this.txtQtzd = new System.Windows.Forms.TextBox();
            this.lblQtzd = new System.Windows.Forms.Label();
            this.txtLczd = new System.Windows.Forms.TextBox();
            this.lblLczd = new System.Windows.Forms.Label();
            this.txtHyjg = new System.Windows.Forms.TextBox();
            this.lblHyjg = new System.Windows.Forms.Label();
            this.txtJclb = new System.Windows.Forms.TextBox();
            this.lblJclb = new System.Windows.Forms.Label();
            this.txtZysx = new System.Windows.Forms.TextBox();
            this.lblZysx = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbZlxmjc = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(188, 367);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0, 12);
            this.label8.TabIndex = 415;
            // 
            // lblGj
            // 
            this.lblGj.AutoSize = true;
            this.lblGj.Location = new System.Drawing.Point(65, 367);
            this.lblGj.Name = "lblGj";
            this.lblGj.Size = new System.Drawing.Size(11, 12);
            this.lblGj.TabIndex = 414;
            this.lblGj.Text = "0";
            // 
            // lblZd
            // 
            this.lblZd.AutoSize = true;
            this.lblZd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblZd.Location = new System.Drawing.Point(23, 54);
            this.lblZd.Name = "lblZd";
            this.lblZd.Size = new System.Drawing.Size(77, 14);
            this.lblZd.TabIndex = 408;
            this.lblZd.Text = "症    状：";
            // 
            // label91
            // 
            this.label91.BackColor = System.Drawing.Color.Black;
            this.label91.Location = new System.Drawing.Point(14, 382);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(450, 1);
            this.label91.TabIndex = 405;
            // 
            // lblSqys
            // 
            this.lblSqys.AutoSize = true;
            this.lblSqys.Location = new System.Drawing.Point(124, 367);
            this.lblSqys.Name = "lblSqys";
            this.lblSqys.Size = new System.Drawing.Size(65, 12);
            this.lblSqys.TabIndex = 404;
            this.lblSqys.Text = "开单医师：";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(18, 367);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(41, 12);
            this.label88.TabIndex = 403;
            this.label88.Text = "(估价)";
            // 
            // lblKb
            // 
            this.lblKb.AutoSize = true;
            this.lblKb.Location = new System.Drawing.Point(338, 27);
            this.lblKb.Name = "lblKb";
            this.lblKb.Size = new System.Drawing.Size(29, 12);
            this.lblKb.TabIndex = 402;
            this.lblKb.Text = "科别";
            // 
            // lblNl
            // 
            this.lblNl.AutoSize = true;
            this.lblNl.Location = new System.Drawing.Point(222, 27);
            this.lblNl.Name = "lblNl";
            this.lblNl.Size = new System.Drawing.Size(29, 12);
            this.lblNl.TabIndex = 401;
            this.lblNl.Tag = "";
            this.lblNl.Text = "年龄";
            // 
            // lblXb
            // 
            this.lblXb.AutoSize = true;
            this.lblXb.Location = new System.Drawing.Point(124, 27);
            this.lblXb.Name = "lblXb";
            this.lblXb.Size = new System.Drawing.Size(29, 12);
            this.lblXb.TabIndex = 400;
            this.lblXb.Text = "性别";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(15, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(450, 1);
            this.label2.TabIndex = 399;
            // 
            // lblXm
            // 
            this.lblXm.AutoSize = true;
            this.lblXm.Location = new System.Drawing.Point(18, 27);
            this.lblXm.Name = "lblXm";
            this.lblXm.Size = new System.Drawing.Size(29, 12);
            this.lblXm.TabIndex = 398;
            this.lblXm.Text = "姓名";
            // 
            // txtZz
            // 
            this.txtZz.Location = new System.Drawing.Point(92, 53);
            this.txtZz.Name = "txtZz";
            this.txtZz.Size = new System.Drawing.Size(360, 21);
            this.txtZz.TabIndex = 416;
            this.txtZz.TextChanged += new System.EventHandler(this.txtChange);
            // 
            // txtTz
            // 
            this.txtTz.Location = new System.Drawing.Point(92, 82);
            this.txtTz.Name = "txtTz";
            this.txtTz.Size = new System.Drawing.Size(360, 21);
            this.txtTz.TabIndex = 418;
            this.txtTz.TextChanged += new System.EventHandler(this.txtChange);
            // 
            // lblTz
            // 
            this.lblTz.AutoSize = true;
            this.lblTz.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTz.Location = new System.Drawing.Point(23, 83);
            this.lblTz.Name = "lblTz";
            this.lblTz.Size = new System.Drawing.Size(77, 14);
            this.lblTz.TabIndex = 417;
            this.lblTz.Text = "体    征：";
            // 
            // txtQtzd
            // 
            this.txtQtzd.Location = new System.Drawing.Point(92, 139);
            this.txtQtzd.Name = "txtQtzd";
            this.txtQtzd.Size = new System.Drawing.Size(360, 21);
            this.txtQtzd.TabIndex = 422;
            this.txtQtzd.TextChanged += new System.EventHandler(this.txtChange);
            // 
            // lblQtzd
            // 
            this.lblQtzd.AutoSize = true;
            this.lblQtzd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQtzd.Location = new System.Drawing.Point(23, 140);
            this.lblQtzd.Name = "lblQtzd";
            this.lblQtzd.Size = new System.Drawing.Size(77, 14);
            this.lblQtzd.TabIndex = 421;
            this.lblQtzd.Text = "其他诊断：";
            // 
            // txtLczd
            // 
            this.txtLczd.Location = new System.Drawing.Point(92, 110);
            this.txtLczd.Name = "txtLczd";
            this.txtLczd.Size = new System.Drawing.Size(360, 21);
            this.txtLczd.TabIndex = 420;
            this.txtLczd.TextChanged += new System.EventHandler(this.txtChange);
            // 
            // lblLczd
            // 
            this.lblLczd.AutoSize = true;
            this.lblLczd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLczd.Location = new System.Drawing.Point(23, 111);
            this.lblLczd.Name = "lblLczd";
            this.lblLczd.Size = new System.Drawing.Size(77, 14);
            this.lblLczd.TabIndex = 419;
            this.lblLczd.Text = "临床诊断：";
            // 
            // txtHyjg
            // 
            this.txtHyjg.Location = new System.Drawing.Point(92, 170);
            this.txtHyjg.Name = "txtHyjg";
            this.txtHyjg.Size = new System.Drawing.Size(360, 21);
            this.txtHyjg.TabIndex = 424;
            this.txtHyjg.TextChanged += new System.EventHandler(this.txtChange);
            // 
            // lblHyjg
            // 
            this.lblHyjg.AutoSize = true;
            this.lblHyjg.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHyjg.Location = new System.Drawing.Point(23, 171);
            this.lblHyjg.Name = "lblHyjg";
            this.lblHyjg.Size = new System.Drawing.Size(77, 14);
            this.lblHyjg.TabIndex = 423;
            this.lblHyjg.Text = "化验结果：";
            // 
            // txtJclb
            // 
            this.txtJclb.Location = new System.Drawing.Point(92, 234);
            this.txtJclb.Name = "txtJclb";
            this.txtJclb.Size = new System.Drawing.Size(170, 21);
            this.txtJclb.TabIndex = 428;
            this.txtJclb.TextChanged += new System.EventHandler(this.txtChange);
            // 
            // lblJclb
            // 
            this.lblJclb.AutoSize = true;
            this.lblJclb.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblJclb.Location = new System.Drawing.Point(23, 235);
            this.lblJclb.Name = "lblJclb";
            this.lblJclb.Size = new System.Drawing.Size(77, 14);
            this.lblJclb.TabIndex = 427;
            this.lblJclb.Text = "检查类别：";
            // 
            // txtZysx
            // 
            this.txtZysx.Location = new System.Drawing.Point(92, 203);
            this.txtZysx.Name = "txtZysx";
            this.txtZysx.Size = new System.Drawing.Size(360, 21);
            this.txtZysx.TabIndex = 426;
            this.txtZysx.TextChanged += new System.EventHandler(this.txtChange);
            // 
            // lblZysx
            // 
            this.lblZysx.AutoSize = true;
            this.lblZysx.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblZysx.Location = new System.Drawing.Point(23, 204);
            this.lblZysx.Name = "lblZysx";
            this.lblZysx.Size = new System.Drawing.Size(77, 14);
            this.lblZysx.TabIndex = 425;
            this.lblZysx.Text = "注意事项：";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(360, 356);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 429;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(15, 275);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(450, 1);
            this.label1.TabIndex = 431;
            // 
            // cmbZlxmjc
            // 
            this.cmbZlxmjc.FormattingEnabled = true;
            this.cmbZlxmjc.IntegralHeight = false;
            this.cmbZlxmjc.Location = new System.Drawing.Point(20, 301);
            this.cmbZlxmjc.Name = "cmbZlxmjc";
            this.cmbZlxmjc.Size = new System.Drawing.Size(310, 20);
            this.cmbZlxmjc.TabIndex = 432;
            this.cmbZlxmjc.SelectedIndexChanged += new System.EventHandler(this.cmbZlxmjc_SelectedIndexChanged);
            // 
            // ExamRequestControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cmbZlxmjc);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.txtJclb);
            this.Controls.Add(this.lblJclb);
            this.Controls.Add(this.txtZysx);
            this.Controls.Add(this.lblZysx);
            this.Controls.Add(this.txtHyjg);
            this.Controls.Add(this.lblHyjg);
            this.Controls.Add(this.txtQtzd);
            this.Controls.Add(this.lblQtzd);
            this.Controls.Add(this.txtLczd);
            this.Controls.Add(this.lblLczd);
            this.Controls.Add(this.txtTz);
            this.Controls.Add(this.lblTz);
            this.Controls.Add(this.txtZz);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblGj);
            this.Controls.Add(this.lblZd);
            this.Controls.Add(this.label91);
            this.Controls.Add(this.lblSqys);
            this.Controls.Add(this.label88);
            this.Controls.Add(this.lblKb);
            this.Controls.Add(this.lblNl);
            this.Controls.Add(this.lblXb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblXm);
            this.Name = "ExamRequestControl";
            this.Size = new System.Drawing.Size(492, 528);
            this.Load += new System.EventHandler(this.ExamRequestControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
