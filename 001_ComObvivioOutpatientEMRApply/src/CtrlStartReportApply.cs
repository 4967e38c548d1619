/*
 * Hosts an ActiveX StartReport editor in a WinForms control so an apply form can be created from a
 * template or edited from a stored record. Bind stores the DTOs and chooses "NEW" or "CHANGE",
 * then ShowStartReport writes the stored bytes to a "tmp" file, passes it to the native
 * ShowCompressedModal with flag "1", and opens the resulting file. In NEW mode, placeholders are
 * filled with patient and diagnosis values first. Saving reverses this: the editor writes "tmp",
 * the native call runs with flag "0", and the resulting bytes go to ExamHandler.SaveApply. Bind
 * must run before Save, Delete or the toolbar buttons, because they all read the fields it sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using Com.Obvivio.OutpatientEMR.NsOfficeEditor;
using com.obvivio.his.model.emr.ext;

using Com.Obvivio.PubSystem.Common.Util;
using Com.Obvivio.PubSystem.Common.Handler;
using Com.Obvivio.PubSystem.Common.Exceptions;
using Com.Obvivio.PubSystem.Common.sqlite;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public class CtrlStartReportApply : Com.Obvivio.PubSystem.ResidentControl.ResidentControl
    {
        #region 控件变量
        private PubSystem.Common.Util.RefreshHandler SetButtonEnable;
        private PubSystem.Common.Util.RefreshHandler BindParent;
        /// <summary>
        /// Set by Bind and copied onto a newly created record in SaveStartReport.
        /// </summary>
        private string sfryzx = null;
        public ApplyFormExtDto2 ExamApplyExt = null;
        /// <summary>
        /// Template used in NEW mode; it supplies the bytes, file name and Sqdid0, and receives
        /// Zlxmjc and Bwmc00 when yjdjh0 is set.
        /// </summary>
        private ApplyFormExtDto ys_sqdgs0ExtDTO = null;
        /// <summary>
        /// When non-null, ShowStartReport looks up its yj_yw0000 row; it is also copied onto the
        /// record on save and on delete.
        /// </summary>
        private long? yjdjh0 = null;
        private AxSTARTREPORTLib.AxStartReport axStartReport1;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnSave;
        private DevComponents.DotNetBar.ButtonItem btPrint;
        public DevComponents.DotNetBar.ButtonItem btnDelete;
        #endregion
        #region StartReport控件

        /// <summary>
        /// Reads InFileName inside FileNameDir; the code then reads OutFileName from the same
        /// folder. The last argument is "1" when loading and "0" when saving.
        /// </summary>
        [DllImport("DLL_Compression.dll", EntryPoint = "ShowCompressedModal", CallingConvention = CallingConvention.StdCall)]
        public static extern bool ShowCompressedModal(String FileNameDir, String InFileName, String OutFileName, String OperClass);

        #endregion        
        public bool modify = false;
        EditorNsOfficeHandler editorHandler = new EditorNsOfficeHandler();
        /// <summary>
        /// Every load and save reuses the file name "tmp" in this folder, so each operation
        /// overwrites the previous one's file; Bind creates the folder if it is missing.
        /// </summary>
        private string path = Application.StartupPath + SystemUtil.secondPath + "/Templet/Apply/Content/";
        /// <summary>
        /// Holds "NEW" or "CHANGE" once Bind has run; it is empty before that, and then neither
        /// branch of ShowStartReport or SaveStartReport runs.
        /// </summary>
        public string editorState = "";
        public string InpatientApplyId = "";
        int userId = Convert.ToInt32(CommonUIUtil.GetCurUserContext().getBm_ygbm00_ygbh00());

        public Vw_ys_brxxb0ExtDTO inpatient = null;
        private YS_SQDGS0Handler zS_SQDGS0Handler = new YS_SQDGS0Handler();
        private PredefineSettingHandler predefineDAL = new PredefineSettingHandler();
        public CtrlStartReportApply()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exceptions from building the control are shown in a message box instead of being thrown
        /// to the caller.
        /// </summary>
        public CtrlStartReportApply(RefreshHandler SetButtonEnable, RefreshHandler BindParent, String flag)
        {
           
            try
            {
                InitializeComponent();
                this.SetButtonEnable = SetButtonEnable;
                this.BindParent = BindParent;
                this.flag = flag;
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "申请单", MessageBoxIconX.ERROR);
            }
        }

        /// <summary>
        /// Only the value "0" makes a successful save show a confirmation message.
        /// </summary>
        private string flag = "0";



        /// <summary>
        /// A null ys_xmsqd0ExtDTO means a new form built from ys_sqdgs0ExtDTO; otherwise the
        /// existing record is opened for editing.
        /// </summary>
        public void Bind(ApplyFormExtDto2 ys_xmsqd0ExtDTO, ApplyFormExtDto ys_sqdgs0ExtDTO, long? yjdjh0, String sfryzx)
        {
            this.ExamApplyExt = ys_xmsqd0ExtDTO;
            this.ys_sqdgs0ExtDTO = ys_sqdgs0ExtDTO;
            this.yjdjh0 = yjdjh0;
            this.sfryzx = sfryzx;
            if (ys_xmsqd0ExtDTO == null)
            {
                editorState = "NEW";
            }
            else
            {
                editorState = "CHANGE";
            }
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            ShowStartReport();
        }

        public void Save()
        {
            SaveStartReport();
        }
        //获取StartReport
        private void ShowStartReport()
        {
            if (editorState == "NEW") // 新增StartReport
            {
                // Joins the diagnosis names of the current registration with full-width commas;
                // for example, rows A and B build "A，B，", and TrimEnd turns that into "A，B". No
                // rows leave the string empty.
                string sql = "select * from YS_BRZDXX where ghid00 = " + SystemUtil.dqghxx00.Ghid00;
                DataTable dt = SqliteQueryMgr.getInstance ().queryDataServiceOracle (sql);
                string zdmc00 = "";
                foreach (DataRow dr in dt.Rows)
                {
                    zdmc00 = zdmc00 + dr["ZDMC00"].ToString() + "，";
                }

                zdmc00 = zdmc00.TrimEnd('，');

                if (this.yjdjh0 != null)
                {
                    // If yj_yw0000 has no matching row, Rows[0] throws and the exception reaches
                    // the caller of Bind.
                    sql = "select * from yj_yw0000 where yjdjh0 = " + this.yjdjh0;
                    dt = SqliteQueryMgr.getInstance().queryDataServiceOracle(sql);
                    this.ys_sqdgs0ExtDTO.Zlxmjc = dt.Rows[0]["zlxmjc"].ToString();
                    this.ys_sqdgs0ExtDTO.Bwmc00 = dt.Rows[0]["bwmc00"].ToString();
                }

                // The template bytes go through the native call into a file named Sqdmc0, which is
                // then read as text in the system default encoding.
                File.WriteAllBytes(path+"tmp", this.ys_sqdgs0ExtDTO.Sqdnr0);
                ShowCompressedModal(path, "tmp", this.ys_sqdgs0ExtDTO.Sqdmc0, "1");

                string content = File.ReadAllText(path+this.ys_sqdgs0ExtDTO.Sqdmc0, Encoding.Default);
                // Both {住院号} and {挂号号} take Ghh000, while {床号} and {主诉} are blanked; an additional
                // escaped literal pattern is also replaced with Bwmc00.
                content = content.Replace("{姓名}", SystemUtil.patient.Brxm00).Replace("{科别}", SystemUtil.deptName)
                    .Replace("{性别}", SystemUtil.patient.Brxb00).Replace("{年龄}", SystemUtil.patient.Brnl00)
                    .Replace("{住院号}", SystemUtil.patient.Ghh000).Replace("{挂号号}", SystemUtil.patient.Ghh000).Replace("{床号}", "")
                    .Replace("{主诉}", "").Replace("{检查项目}", this.ys_sqdgs0ExtDTO.Zlxmjc)
                    .Replace("{检查部位}", this.ys_sqdgs0ExtDTO.Bwmc00).Replace(@"{\'bc\'ec\'b2\'e9\'b2\'bf\'ce\'bb\}", this.ys_sqdgs0ExtDTO.Bwmc00)
                    .Replace("{临床诊断}", zdmc00).Replace("{申请日期}", SystemUtil.Now.ToString("yyyy-MM-dd"))
                    .Replace("{申请医师}", SystemUtil.userName);

                // Opens the edited text from memory, so the file on disk keeps the unreplaced
                // placeholders.
                axStartReport1.OpenFromString(content);
            }
            else if (editorState == "CHANGE") // 编辑StartReport
            {
                // Existing records open unchanged, with no placeholder substitution.
                File.WriteAllBytes(path+"tmp", this.ExamApplyExt.Sqdnr0);
                ShowCompressedModal(path, "tmp", this.ExamApplyExt.Sqdmc0, "1");  
                axStartReport1.OpenFromFile(path + this.ExamApplyExt.Sqdmc0);

            }
        }

        /// <summary>
        /// Picks the form id and name, turns the editor content into bytes, and creates or updates
        /// the record according to editorState.
        /// </summary>
        private void SaveStartReport()
        {
            int? sqdid0 = null;
            string sqdmc0 = "";
            // With no record yet, the id and name come from the template, so ys_sqdgs0ExtDTO must
            // not be null here.
            if (ExamApplyExt == null)
            {
                ExamApplyExt = new ApplyFormExtDto2();
                sqdid0 = ys_sqdgs0ExtDTO.Sqdid0;
                sqdmc0 = ys_sqdgs0ExtDTO.Sqdmc0;
            }
            else
            {
                sqdid0 = ExamApplyExt.Sqdid0;
                sqdmc0 = ExamApplyExt.Sqdmc0;
            }
            
            // The editor writes "tmp", the native call with "0" produces the sqdmc0 file, and that
            // file's bytes become Sqdnr0.
            axStartReport1.SaveToFile(path + "tmp", 0);

            ShowCompressedModal(path, "tmp", sqdmc0, "0");//sqdmc0的作用。压缩后下载的属性
            ExamApplyExt.Sqdnr0 = File.ReadAllBytes(path + sqdmc0);

            if (editorState == "NEW")
            {
                ExamApplyExt.Sqdid0 = sqdid0;
                ExamApplyExt.Sqdmc0 = sqdmc0;
                // Date and time are stored as separate strings; for example, a save at 14:05:09
                // gives Sqsj00 "140509".
                ExamApplyExt.Sqrq00 = DateTime.Now.ToString("yyyyMMdd");
                ExamApplyExt.Sqsj00 = DateTime.Now.ToString("HHmmss");

                ExamApplyExt.Ghid00 = SystemUtil.dqghxx00.Ghid00;
                ExamApplyExt.Ghh000 = SystemUtil.dqghxx00.Ghh000;

                ExamApplyExt.Bs0000 = "";
                ExamApplyExt.Zs0000 = "";

                ExamApplyExt.Yjdjh0 = this.yjdjh0;
                ExamApplyExt.Sfryzx = this.sfryzx;
                // The returned object replaces ExamApplyExt and the mode becomes CHANGE, so a
                // second save takes the update branch instead of creating another record.
                ExamApplyExt = ExamHandler.SaveApply(ExamApplyExt);
                editorState = "CHANGE";
            }
            else if (editorState == "CHANGE")
            {
                // The return value is discarded here, so ExamApplyExt keeps its local values.
                ExamHandler.SaveApply(ExamApplyExt);
            }
        }

        /// <summary>
        /// Asks the server to delete only when the record has a Sqid00; the parent refresh callback
        /// runs in either case.
        /// </summary>
        public void Delete()
        {
            if(this.ExamApplyExt != null && this.ExamApplyExt.Sqid00 != null){
                this.ExamApplyExt.Yjdjh0 = this.yjdjh0;
                zS_SQDGS0Handler.DeleteXmsqd(this.ExamApplyExt);
            }
            if (this.BindParent != null)
            {
                this.BindParent();
            }
        }

        #region 响应函数

        /// <summary>
        /// Saves, refreshes the parent and then confirms; ServiceException is caught first so its
        /// ErrMsg and ErrInfo are shown in place of the generic message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveStartReport();

                if (BindParent != null)
                {
                    BindParent();
                }

                if (this.flag == "0")
                {
                    System.Windows.Forms.MessageBox.Show("申请单保存成功！", "提示",
                             System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }



            }
            catch (ServiceException se)
            {
                MessageBoxX.Show(se.ErrMsg, se.ErrInfo, "保存申请单", MessageBoxIconX.ERROR);
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "保存申请单", MessageBoxIconX.ERROR);
            }
        }

        private void btPrint_Click(object sender, EventArgs e)
        {
            try
            {

                axStartReport1.PrintDoc(-1);
            }
            catch (ServiceException se)
            {
                MessageBoxX.Show(se.ErrMsg, se.ErrInfo, "打印申请单", MessageBoxIconX.ERROR);
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "打印申请单", MessageBoxIconX.ERROR);
            }

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Delete();
            }
            catch (ServiceException se)
            {
                MessageBoxX.Show(se.ErrMsg, se.ErrInfo, "删除申请单", MessageBoxIconX.ERROR);
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "删除申请单", MessageBoxIconX.ERROR);
            }
        }

        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer-created components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The editor is docked to fill the space under the toolbar, which is docked at the top;
        /// each of the three buttons is wired to its click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlStartReportApply));
            this.axStartReport1 = new AxSTARTREPORTLib.AxStartReport();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.btnSave = new DevComponents.DotNetBar.ButtonItem();
            this.btnDelete = new DevComponents.DotNetBar.ButtonItem();
            this.btPrint = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.axStartReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // axStartReport1
            // 
            this.axStartReport1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axStartReport1.Enabled = true;
            this.axStartReport1.Location = new System.Drawing.Point(0, 26);
            this.axStartReport1.Name = "axStartReport1";
            this.axStartReport1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axStartReport1.OcxState")));
            this.axStartReport1.Size = new System.Drawing.Size(786, 553);
            this.axStartReport1.TabIndex = 24;
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.bar1.BarType = DevComponents.DotNetBar.eBarType.Toolbar;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockedBorderStyle = DevComponents.DotNetBar.eBorderType.None;
            this.bar1.DockOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.bar1.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.None;
            this.bar1.ImageSize = DevComponents.DotNetBar.eBarImageSize.Default;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSave,
            this.btnDelete,
            this.btPrint});
            this.bar1.LayoutType = DevComponents.DotNetBar.eLayoutType.Toolbar;
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.bar1.RenderMode = DevComponents.DotNetBar.eRenderMode.Global;
            this.bar1.Size = new System.Drawing.Size(786, 26);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 25;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btnSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnSave.Image = global::Com.Obvivio.OutpatientEMR.Apply.Properties.Resources.存储;
            this.btnSave.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnSave.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnSave.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnSave.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnSave.Name = "btnSave";
            this.btnSave.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btnSave.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.btnSave.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnSave.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btnDelete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnDelete.Image = global::Com.Obvivio.OutpatientEMR.Apply.Properties.Resources.删除;
            this.btnDelete.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnDelete.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnDelete.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btnDelete.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btnDelete.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.btnDelete.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnDelete.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btPrint
            // 
            this.btPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.btPrint.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btPrint.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btPrint.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btPrint.Image = global::Com.Obvivio.OutpatientEMR.Apply.Properties.Resources.打印;
            this.btPrint.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btPrint.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btPrint.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.btPrint.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btPrint.Name = "btPrint";
            this.btPrint.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.btPrint.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.btPrint.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btPrint.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.btPrint.Text = "打印";
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // CtrlStartReportApply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axStartReport1);
            this.Controls.Add(this.bar1);
            this.Name = "CtrlStartReportApply";
            this.Size = new System.Drawing.Size(786, 579);
            ((System.ComponentModel.ISupportInitialize)(this.axStartReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
