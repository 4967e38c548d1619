/*
 * Hosts an embedded office-document control that edits one application form stored as a document.
 * Bind writes the template bytes or the saved form's bytes to a timestamped .odt file, opens it,
 * and starts a one-shot timer that attaches the control's listeners. Save runs a signature check
 * and stamps the doctor's signature image, then asks the control to save. The control's
 * saved-completed event runs SaveApply, which checks the document's flaw list, reads the file
 * back, exports a PDF and sends the form to the service. ApplyForm, editorState and isSavePdf are
 * shared across these steps, and editorState moves from "NEW" to "CHANGE" after the first
 * successful save. Context-menu and tree-panel handlers act on the document's sections (data
 * groups) and new controls (data elements) through the same control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Com.Obvivio.OutpatientEMR.NsOfficeEditor;
using Com.Obvivio.OutpatientEMR.NsOfficeEditor.Entity;
using Com.Obvivio.PubSystem.ResidentControl;
using Com.Obvivio.PubSystem.Common.Util;
using Com.Obvivio.PubSystem.Common.Exceptions;
using Com.Obvivio.PubSystem.Common.NsOfficeCommon;
using Com.Obvivio.OutpatientEMR.Group;
using AxNsoOfficeLib;
using NsoOfficeLib;
using Com.Obvivio.PubSystem.Common.Handler;
using com.obvivio.his.model.emr.ext;
using com.obvivio.his.mzbl.model.emr.ext;
using Com.Obvivio.OutpatientEMR.MedicalRecordCommon.Util;
using Com.Obvivio.OutpatientEMR.MedicalRecordCommon.Sevicetransfer;
using Com.Obvivio.OutpatientEMR.MedicalRecordCommon;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public partial class CtrlNsOfficeEditorApply : ResidentControl
    {
        /// <summary>
        /// Mirrors the control's IsDocModified flag in axNsoControl1_NsoFileModifyChanged; Bind
        /// sets it to true for a new form before anything has been typed.
        /// </summary>
        public bool modify = false;
        /// <summary>
        /// Full path of the .odt working copy for this Bind; SaveApply reads it back and derives
        /// the PDF path from it.
        /// </summary>
        private string applyFileName = "";
        /// <summary>
        /// Set by SaveWriteByCwjb to the sorted flaw list when a save is allowed to proceed with
        /// flaws; reset to null at the start of every check.
        /// </summary>
        private List<MedicalRecordFlawEntity> writFlawList = null;
        private EditorNsOfficeHandler editorHandler = new EditorNsOfficeHandler();
        /// <summary>
        /// Working folder for the .odt and .pdf copies; Bind creates it if missing and Close
        /// empties it of both file types.
        /// </summary>
        private string path = System.Windows.Forms.Application.StartupPath + SystemUtil.secondPath + "/Templet/Apply/Content/";
        /// <summary>
        /// Either "NEW" (no saved form was passed to Bind) or "CHANGE"; SaveApply uses it to choose
        /// between creating and updating the form.
        /// </summary>
        public string editorState = "";
        public string zysqid = "";
        /// <summary>
        /// Read from the current user context while the fields are initialised, so a value that
        /// does not convert to int makes construction throw before the constructor body runs.
        /// </summary>
        private int userId = Convert.ToInt32(CommonUIUtil.GetCurUserContext().getBm_ygbm00_ygbh00());
        private int deptId = Convert.ToInt32(CommonUIUtil.GetCurUserContext().getBm_bmbm00_bmbh00());
        public PatientInfoExtDto inpatient = null;
        private CaseTreePanel caseTreePanel = null;
        private YS_SQDGS0Handler zS_SQDGS0Handler = new YS_SQDGS0Handler();
        private PredefineSettingHandler predefineDAL = new PredefineSettingHandler();
        private NsOfficeSelectHandle nsOfficeSelectH = new NsOfficeSelectHandle();
        /// <summary>
        /// Reset to false at the start of SaveApply and set true only after the service call and
        /// tree refresh succeed; btnSaveExit_Click reads it to decide whether to leave.
        /// </summary>
        private bool isSuc = false;
        /// <summary>
        /// Set around the PDF SaveAs so that a saved-completed event raised by that export returns
        /// early in SaveApply instead of running the whole save again.
        /// </summary>
        private bool isSavePdf;
        private long? yjdjh0;

        #region 构造函数
        /// <summary>
        /// Leaves SetButtonEnable and BindParent null; Bind, axNsoControl1_NsoFileModifyChanged and
        /// btnSaveExit_Click check for null before calling them.
        /// </summary>
        public CtrlNsOfficeEditorApply()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SetButtonEnable is called whenever the document becomes modified, and BindParent is
        /// called after a delete or a successful save-and-exit.
        /// </summary>
        public CtrlNsOfficeEditorApply(RefreshHandler SetButtonEnable, RefreshHandler BindParent)
        {
            // Any exception here, including from designer initialisation, is shown in a message
            // box, so the control can still be created in a half-set-up state.
            try
            {
                InitializeComponent();
                this.SetButtonEnable = SetButtonEnable;
                this.BindParent = BindParent;
                axNsoControl1.Dock = DockStyle.Fill;
                // The same system parameter also gates the mouse listener in the timer tick, the
                // double-click stamping and the two sign menu handlers, so all signature features
                // switch together.
                if (SystemUtil.GetSystemParameter("YS_WSSJSXSYSQM", "N") == "Y")
                {
                    tsmysSign.Visible = true;
                    tmsDeleteSign.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "申请单");
            }
        } 
        #endregion


        private RefreshHandler SetButtonEnable;
        private RefreshHandler BindParent;
        public ApplyFormExtDto2 ApplyForm;
        private ApplyFormExtDto ys_sqdgs0ExtDTO;
        private string sfryzx;
        #region 更新控件数据
        /// <summary>
        /// Must be called before any save: it sets ApplyForm, the template DTO and
        /// editorHandler.axNsoControl1, all of which SaveApply and the menu handlers use.
        /// </summary>
        public void Bind(ApplyFormExtDto2 ys_xmsqd0ExtDTO, ApplyFormExtDto ys_sqdgs0ExtDTO, long? yjdjh0,string sfryzx)
        {
            this.ApplyForm = ys_xmsqd0ExtDTO;
            this.ys_sqdgs0ExtDTO = ys_sqdgs0ExtDTO;
            this.yjdjh0 = yjdjh0;
            this.sfryzx = sfryzx;
            // A null saved form means a new form built from the template; otherwise the saved form
            // is edited in place.
            if (ys_xmsqd0ExtDTO == null)
            {
                editorState = "NEW";
            }
            else
            {
                editorState = "CHANGE";
            }
            // The handler works on the document through this reference, so it is assigned before
            // InitEditorElement or any menu action can use it.
            editorHandler.axNsoControl1 = axNsoControl1;
            PatientInfoExtDto inpatient = new PatientInfoExtDto();
            // Copies the current patient from SystemUtil into the DTO type the handler expects;
            // the local variable shadows the public inpatient field, which stays untouched.
            inpatient = OtherTool.SetProperties<Vw_ys_brxxb0ExtDTO, PatientInfoExtDto>(SystemUtil.patient);
            editorHandler.inpatient = inpatient;
            MedicalRecordItemEntity item = new MedicalRecordItemEntity();
            item.Code = "sq";
            editorHandler.item = item;

            // Builds a fresh tree panel on each Bind, clearing any panel left by an earlier call.
            LoadTreeNodePanel();
            axNsoControl1.CreateNew("swriter");
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            // One file per second of wall-clock time, named with a 14-digit yyyyMMddHHmmss stamp
            // plus ".odt", under the working folder.
            applyFileName = path + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".odt";
            if (editorState == "NEW")
            {
                // A new form counts as modified from the start so the host enables its save
                // buttons even before the user edits.
                modify = true;
                if (SetButtonEnable != null)
                {
                    SetButtonEnable();
                }
                // A blank form object receives its header fields only in SaveApply's "NEW" branch,
                // from the template DTO and the current registration.
                ApplyForm = new ApplyFormExtDto2();
                // Writes the template's Sqdnr0 bytes to disk and opens them; ys_sqdgs0ExtDTO must
                // be non-null on this path.
                System.IO.File.WriteAllBytes(applyFileName, ys_sqdgs0ExtDTO.Sqdnr0);
                axNsoControl1.OpenDocument(applyFileName, 1);
                // Fills template data elements (such as the examination item) before the user sees
                // the document, then marks it modified so a save is offered.
                InitEditorElement();
                axNsoControl1.SetDocModified();
            }
            else if (editorState == "CHANGE")
            {
                // Editing an existing form opens its stored Sqdnr0 bytes; no element pre-fill runs
                // on this path.
                System.IO.File.WriteAllBytes(applyFileName, ys_xmsqd0ExtDTO.Sqdnr0);
                axNsoControl1.OpenDocument(applyFileName, 1);
            }

            // The listeners are attached 500 ms later in TimeIniFormatTemplate_Tick, after the
            // document has had time to open.
            TimeIniFormatTemplate.Start();
        }
        #endregion


        #region axNsoControl1 事件

        #region axNsoControl1_NsoFileSavedCompleted  保存文件时触发
        /// <summary>
        /// Every save of the document by the control, whether from Save, btnUpdateWsxx_Click or the
        /// control's own UI, ends here.
        /// </summary>
        private void axNsoControl1_NsoFileSavedCompleted(object sender, _INsoControlEvents_NsoFileSavedCompletedEvent e)
        {
            SaveApply();
        }

        /// <summary>
        /// Runs the flaw check, reads the saved .odt back, exports a PDF copy and sends the form to
        /// the service; any exception escapes to the caller of the event.
        /// </summary>
        private void SaveApply()
        {
            try
            {
                isSuc = false;
                // The early return for a PDF export also clears the flag, so the next real save
                // runs normally.
                if (isSavePdf)
                {
                    isSavePdf = false;
                    return;                 
                }

                // A false result means the user hit an error flaw or declined a prompt; the
                // document was already marked modified again by the check, so it stays dirty.
                if (!SaveWriteByCwjb())
                {
                    return;
                }

                // Opened with FileShare.ReadWrite so the read does not fail while another handle
                // still has the file open for writing.
                FileStream fs = new FileStream(applyFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] documentByte = new byte[fs.Length];
                fs.Read(documentByte, 0, documentByte.Length);
                fs.Close();
                // The same bytes are stored in both Sqdnr0 and Wygsnr.
                ApplyForm.Sqdnr0 = documentByte;
                ApplyForm.Wygsnr = documentByte;

                // The revision display is switched to the source-format state only for the PDF
                // export and restored to the stored setting right after it.
                if (!isSavePdf)
                {
                    isSavePdf = true;
                    axNsoControl1.ShowRecension(WdRecesionState.wdRecesionSourceFormat);
                    // Same path with the extension swapped, e.g. "…/Content/X.odt" becomes
                    // "…/Content/X.pdf". Everything after the last dot is replaced.
                    string pdfPath = applyFileName.Substring(0, applyFileName.LastIndexOf(".")) + ".pdf";
                    axNsoControl1.SaveAs(pdfPath);
                    axNsoControl1.ShowRecension(WdRecesionState.wdRecesionStoreSetting);
                    isSavePdf = false;
                    try
                    {
                        // A missing or unreadable PDF does not stop the save; Pdfnr0 is then sent
                        // as null.
                        ApplyForm.Pdfnr0 = System.IO.File.ReadAllBytes(pdfPath);
                    }
                    catch (Exception)
                    {
                        ApplyForm.Pdfnr0 = null;
                    }
                }
               

                //保存到数据库
                if (editorState == "NEW")   //新建
                {
                    // Header fields are filled only on the first save; Sqrq00 gets an 8-digit date
                    // and Sqsj00 a 6-digit time from the same clock reading pattern.
                    ApplyForm.Sqdid0 = ys_sqdgs0ExtDTO.Sqdid0;
                    ApplyForm.Sqdmc0 = ys_sqdgs0ExtDTO.Sqdmc0;
                    ApplyForm.Sqrq00 = System.DateTime.Now.ToString("yyyyMMdd");
                    ApplyForm.Sqsj00 = System.DateTime.Now.ToString("HHmmss");
                    ApplyForm.Ghid00 = SystemUtil.dqghxx00.Ghid00;
                    ApplyForm.Ghh000 = SystemUtil.dqghxx00.Ghh000;
                    ApplyForm.Bs0000 = "";
                    ApplyForm.Zs0000 = "";
                    ApplyForm.Yjdjh0 = yjdjh0;
                    ApplyForm.Sfryzx = sfryzx;
                    // The object returned by the service replaces ApplyForm, so later "CHANGE"
                    // saves and Delete work on what the service sent back, and the state switch
                    // stops a second insert.
                    ApplyForm=ExamHandler.SaveApply(ApplyForm);
                    editorState = "CHANGE";
                }
                else if (editorState == "CHANGE") //修改
                {
                    // Here the return value is discarded and ApplyForm keeps its current contents.
                    ExamHandler.SaveApply(ApplyForm);
                }
                // Does nothing unless the tree panel is expanded.
                RefreshTreeNode();
                //会调用  axNsoControl1_NsoFileModifyChanged  
                axNsoControl1.SetDocModified2(false);
                // Only reached when every step above succeeded; btnSaveExit_Click relies on this
                // flag.
                isSuc = true;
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
        #endregion

        #region  保存  供界面调用
        /// <summary>
        /// Nothing is stamped or saved unless the sign check succeeds; after stamping, the
        /// control's Save raises the saved-completed event that leads to SaveApply.
        /// </summary>
        public void Save()
        {
            if (Com.Obvivio.OutpatientEMR.MedicalRecordCommon.ktjk.KtHandler.Sign(null, null, SystemUtil.userId))
            {
                // Empty section id with mode 0 stamps every section whose Reserve2 is a
                // doctor-signature label, converting matching data elements into sections first.
                ImageStamp(string.Empty, 0);
                axNsoControl1.Save();
            }
        }
        #endregion

        #region  保存时，判断是否有质控问题
        /// <summary>
        /// 保存时，判断是否有质控问题
        /// </summary>
        private bool SaveWriteByCwjb()
        {
            // Returns true when saving may go on, false when an error flaw was shown or the user
            // answered No to a prompt.
            writFlawList = null;
            bool flag = true;
            // Structure XML of the whole document, keyed on Reserve2 and including regions; the
            // same query feeds the tree panel.
            string structXMLByParament = axNsoControl1.GetStructsXmlInfoByParament("Reserve2", "Reserve2", "", "IncludeRegion", "");
            List<MedicalRecordFlawEntity> list = editorHandler.SaveFilter(structXMLByParament);
            if (list.Count == 0)
            {
                return true;
            }
            // Any flaw marks the document modified again, so an aborted save leaves it dirty for
            // the next attempt.
            axNsoControl1.SetDocModified2(true);
            List<MedicalRecordFlawEntity> error = new List<MedicalRecordFlawEntity>();
            List<MedicalRecordFlawEntity> tip = new List<MedicalRecordFlawEntity>();
            List<MedicalRecordFlawEntity> wsTip = new List<MedicalRecordFlawEntity>();
            List<MedicalRecordFlawEntity> tipConfirm = new List<MedicalRecordFlawEntity>();
            // Sorts by CWJB00: "1" errors, "2" prompts, "0" plain notices, "3" kept but never
            // shown by the loop below; entries with any other CWJB00 are dropped.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].CWJB00 == "1")
                {
                    error.Add(list[i]);
                }
                else if (list[i].CWJB00 == "2")
                {
                    tip.Add(list[i]);
                }
                else if (list[i].CWJB00 == "0")
                {
                    wsTip.Add(list[i]);
                }
                else if (list[i].CWJB00 == "3")
                {
                    tipConfirm.Add(list[i]);
                }
            }
            // Errors are placed first, so a single error stops the save before any prompt is
            // asked; for example flaws "2","1" become "1","2" and only the error is shown.
            list = new List<MedicalRecordFlawEntity>();
            list.AddRange(error);
            list.AddRange(tip);
            list.AddRange(wsTip);
            list.AddRange(tipConfirm);

            foreach (MedicalRecordFlawEntity item in list)
            {
                // Notices are shown and the loop continues.
                if (item.CWJB00 == "0")//文书提示信息
                {
                    MessageBox.Show(item.Content, "文书内容控制", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    axNsoControl1.SetFocus2();
                }
                else if (item.CWJB00 == "1")//错误信息
                {
                    MessageBox.Show(item.Content, "文书内容控制", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    axNsoControl1.SetFocus2();
                    flag = false;
                    break;
                }
                else if (item.CWJB00 == "2")//提示信息
                {
                    axNsoControl1.SetFocus2();
                    // Each prompt is asked in turn, and the first No ends the loop with a failed
                    // check.
                    DialogResult result = MessageBox.Show("\"" + item.Content + "\"，是否继续？", "文书内容控制",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    axNsoControl1.SetFocus2();
                    if (result == DialogResult.No)
                    {
                        flag = false;
                        break;
                    }

                }
            }
            if (!flag)
            {
                return flag;
            }

            // The list is non-empty here, so writFlawList always receives it when the check passes
            // with flaws.
            if (list.Count > 0)
            {
                writFlawList = list;
            }
            return flag;
        } 
        #endregion

        #region    启用编辑时，添加控件和section的鼠标监听
        /// <summary>
        /// Hides the control's built-in toolbars after each open, leaving the menu bar and the
        /// custom writing toolbar visible.
        /// </summary>
        private void axNsoControl1_NsoFileOpenCompleted(object sender, _INsoControlEvents_NsoFileOpenCompletedEvent e)
        {
            axNsoControl1.SetSpecificToolBarVisible("addonbar", false);
            axNsoControl1.SetSpecificToolBarVisible("addonbar2", false);
            axNsoControl1.SetSpecificToolBarVisible("addonbar3", false);
            axNsoControl1.SetSpecificToolBarVisible("控件工具箱", false);
            axNsoControl1.SetSpecificToolBarVisible("格式", false);
            axNsoControl1.SetSpecificToolBarVisible("常用", false);
            axNsoControl1.SetMenuBarVisible(true);
            axNsoControl1.SetCustomToolbarVisible("电子病历书写", true);
        }
        #endregion

        #region  设置控件监听属性
        /// <summary>
        /// Stops itself first so the listener setup runs once per Start in Bind.
        /// </summary>
        private void TimeIniFormatTemplate_Tick(object sender, EventArgs e)
        {
            try
            {
                //定时器停止
                TimeIniFormatTemplate.Stop();
                // Each listener is removed before it is added so a second Bind on the same control
                // does not attach it twice.
                axNsoControl1.RemoveGlobalDocumentListener();
                axNsoControl1.AddGlobalDocumentListener();
                axNsoControl1.SetGlobalDocumentListener(true, true, false, false);
                axNsoControl1.RemoveMouseListener();
                if (SystemUtil.GetSystemParameter("YS_WSSJSXSYSQM", "N") == "Y")
                {
                    // Mouse events are only needed for the signature features, which the same
                    // parameter switches on.
                    axNsoControl1.AddMouseListener(1);
                }
                axNsoControl1.AddKeyListener(0);
                axNsoControl1.RemoveFileListener();
                axNsoControl1.AddFileListener();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "监听失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region  初始化 数据元数据
        /// <summary>
        /// Lets the handler initialise the document's elements for the current state, then writes
        /// the template's Zlxmjc into every data element whose Reserve3 is "1" and whose Reserve2
        /// is "检查项目".
        /// </summary>
        public void InitEditorElement()
        {
            editorHandler.InitEditorElement(editorState, "");
            string allsectionnames = axNsoControl1.GetAllControlNameByCurrentDoc();
            string[] names = null;
            // An empty or null name list returns without touching any element.
            if (!string.IsNullOrEmpty(allsectionnames))
            {
                names = allsectionnames.Split(',');
            }
            if (names == null)
            {
                return;
            }
            for (int i = 0; i < names.Length - 1; i++)
            {
                if (axNsoControl1.GetNewControlProp(names[i], "Reserve3") == "1")
                {
                    string controlName = axNsoControl1.GetNewControlProp(names[i], "Reserve2");
                    // Requires the template DTO; for an existing form bound with a null template
                    // the text is left as it is.
                    if (controlName == "检查项目" && ys_sqdgs0ExtDTO != null)
                    {
                        string controlText = ys_sqdgs0ExtDTO.Zlxmjc;
                        axNsoControl1.SetNewControlText(names[i], controlText);
                    }
                }
            }
        }
        #endregion

        #region 树状目录
        /// <summary>
        /// Expanding or collapsing the side panel rebuilds the tree from the current document.
        /// </summary>
        private void expandableSplitter1_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            RefreshTreeNode();
        }

        /// <summary>
        /// The tree panel's selection events drive SelectOneObjectFromNode, which selects the
        /// matching object in the document.
        /// </summary>
        private void LoadTreeNodePanel()
        {
            caseTreePanel = new CaseTreePanel();
            caseTreePanel.SelectedChanged += new TreeViewEventHandler(CaseTree_SelectedChanged);
            panelTreeNode.Controls.Clear();
            panelTreeNode.Controls.Add(caseTreePanel);
            caseTreePanel.Dock = DockStyle.Fill;
        }

        private void CaseTree_SelectedChanged(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Each tree node carries the XML node it was built from in its Tag.
                System.Xml.XmlNode node = (System.Xml.XmlNode)e.Node.Tag;
                SelectOneObjectFromNode(node);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "选中树节点失败");
            }
        }

        /// <summary>
        /// 根据节点类型，在文档中选中对象
        /// </summary>
        /// <param name="node"></param>
        private void SelectOneObjectFromNode(System.Xml.XmlNode node)
        {
            if (node == null)
            {
                return;
            }
            string strNodeId = null;
            if (node.Name == "DocObjContent")
            {
                return;
            }

            //如果选择的是 section
            if (node.Name == "Section")
            {
                if (node.Attributes["Id"].Value != null)
                {
                    strNodeId = node.Attributes["Id"].Value;
                    axNsoControl1.SelectOneSection(strNodeId);
                }

            }
            //如果选择的是元素
            else if (node.Name == "NewCtrl")
            {
                if (node.Attributes["Id"].Value != null)
                {
                    strNodeId = node.Attributes["Id"].Value;
                    axNsoControl1.SelectOneNewCtrl(strNodeId);
                }
            }
            //如果选择的是内容
            else if (node.Name == "Content_Text")
            {
                System.Xml.XmlNode parentNode = node.ParentNode;
                SelectOneObjectFromNode(parentNode);
            }

        }

        /// <summary>
        /// 刷新树状节点
        /// </summary>
        private void RefreshTreeNode()
        {
            try
            {
                // A collapsed panel skips the XML fetch entirely, which keeps saves cheap when the
                // tree is hidden.
                if (expandableSplitter1.Expanded)
                {
                    System.Xml.XmlNode xmlNode = GetXmlNodeFromDocument();
                    if (xmlNode != null)
                    {
                        caseTreePanel.SetCaseNode(xmlNode);
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "刷新树状节点失败");
            }
        }

        private System.Xml.XmlNode GetXmlNodeFromDocument()
        {
            try
            {
                // Returns null when the control reports no structure, otherwise the /DocObjContent
                // root of the parsed XML.
                string strDocXmlIfo = axNsoControl1.GetStructsXmlInfoByParament("Reserve2", "Reserve2", "", "IncludeRegion", "");
                if (strDocXmlIfo == null || strDocXmlIfo == "")
                {
                    return null;
                }
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.LoadXml(strDocXmlIfo);
                System.Xml.XmlNode node = xmlDoc.SelectSingleNode("/DocObjContent");
                return node;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        #endregion

        #region 关闭方法
        /// <summary>
        /// Closes the document and deletes every .odt and .pdf in the working folder, not only this
        /// control's files; any deletion error stops the cleanup, and the method returns true on
        /// every path.
        /// </summary>
        public override bool Close()
        {
            axNsoControl1.Close();
            //删除word文件及pdf文件
            try
            {
                if (System.IO.Directory.Exists(path))
                {
                    System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(path);
                    System.IO.FileInfo[] files = dir.GetFiles("*.odt");
                    foreach (System.IO.FileInfo file in files)
                    {
                        file.Delete();
                    }
                    files = dir.GetFiles("*.pdf");
                    foreach (System.IO.FileInfo file in files)
                    {
                        file.Delete();
                    }
                }
            }
            catch (Exception)
            {
                return true;
            }
            return true;
        }
        #endregion

        #region  监听文档改变事件
        /// <summary>
        /// Only a change to modified notifies the host; becoming unmodified after a save does not.
        /// </summary>
        private void axNsoControl1_NsoFileModifyChanged(object sender, _INsoControlEvents_NsoFileModifyChangedEvent e)
        {
            modify = axNsoControl1.IsDocModified();
            if (modify)
            {
                if (SetButtonEnable != null)
                {
                    SetButtonEnable();
                }
            }
        }
        #endregion

        #region  删除
        /// <summary>
        /// 删除
        /// </summary>
        public void Delete()
        {
            // The service is asked to delete only a form that has a Sqid00, so an unsaved new form
            // just triggers the parent refresh.
            if (ApplyForm != null && ApplyForm.Sqid00.HasValue)
            {
                ApplyForm.Yjdjh0 = yjdjh0;
                zS_SQDGS0Handler.DeleteXmsqd(ApplyForm);
            }
            BindParent();
        }
        #endregion

        #region  界面外部保存按钮事件
        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        #endregion

        #region  界面外部保存按钮事件 (保存并退出)
        /// <summary>
        /// The parent is rebound only when the save path set isSuc to true.
        /// </summary>
        private void btnSaveExit_Click(object sender, EventArgs e)
        {
            Save();
            if (isSuc && BindParent != null)
            {
                BindParent();
            }
        }

        /// <summary>
        /// Re-fills the template elements and saves through the control directly, so SaveApply runs
        /// without the sign check and signature stamping that Save performs.
        /// </summary>
        private void btnUpdateWsxx_Click(object sender, EventArgs e)
        {
            InitEditorElement();
            axNsoControl1.Save();
        }

        #endregion

        #region  用于隐藏界面外部按钮
        /// <summary>
        /// Hides all three toolbar buttons.
        /// </summary>
        public void SetBtnIsHide()
        {
            btnSave.Visible = false;
            btnSaveExit.Visible = false;
            btnUpdateWsxx.Visible = false;
        }
        #endregion

        #region  设置文档及表单保护
        /// <summary>
        /// 设置文档和表单保护
        /// </summary>
        public void SetOfficesProtect()
        {
            axNsoControl1.ProtectDoc(true);
        }
        #endregion

        #region 图片操作
        /// <summary>
        /// Double-clicking a section whose Reserve2 contains the doctor-signature label stamps the
        /// signature into that section.
        /// </summary>
        private void axNsoControl1_NsoSectionDBClick(object sender, _INsoControlEvents_NsoSectionDBClickEvent e)
        {
            if (SystemUtil.GetSystemParameter("YS_WSSJSXSYSQM", "N") == "Y")
            {
                string SectionId = axNsoControl1.GetCurrentSectionName();
                string renametag = axNsoControl1.GetSectionProp(SectionId, "Reserve2");
                if (renametag.Contains("医师签名"))
                {
                    if (!ImageStamp(SectionId, 0))
                    {
                        MessageBox.Show("签章失败");
                    }
                }
            }
        }

        /// <summary>
        /// stampObj selects the action: 0 inserts the signature, 1 removes it, 2 inserts a second
        /// image after the signature, 3 removes that second image. StampImage on a section holds
        /// "first" or "first,second" image names, read into stampImagebmp and stampImagegif.
        /// </summary>
        private bool ImageStamp(string SenctionID, byte stampObj)
        {
            string stampimage = "";
            string stampImagebmp = "";
            string stampImagegif = "";
            int sectionStartX = 0;
            List<string> sections = new List<string>();
            // The given section is processed first; every section whose Reserve2, with ASCII and
            // full-width colons removed, equals "医师签名" is added after it.
            if (!string.IsNullOrEmpty(SenctionID))
            {
                sections.Add(SenctionID);
            }
            if (sections != null)
            {
                string[] secArray = axNsoControl1.GetAllSectionNamesByCurrentDoc().Split(',');
                foreach (string strSectionID in secArray)
                {
                    // Removing both colon forms lets "医师签名：" and "医师签名:" match the exact text.
                    string secProp = axNsoControl1.GetSectionProp(strSectionID, "Reserve2").Replace(":", "").Replace("：", "");
                    if (secProp == "医师签名")
                    {
                        sections.Add(strSectionID);
                    }
                }
            }
            if (sections != null)
            {
                string[] controls = axNsoControl1.GetAllControlNameByCurrentDoc().Split(',');
                foreach (string controlname in controls)
                {
                    // Data elements with the signature label are replaced by a section at the same
                    // place so that the image can be stored on a section.
                    string prop = axNsoControl1.GetNewControlProp(controlname, "Reserve2").Replace(":", "").Replace("：", "");
                    if (prop == "医师签名")
                    {
                        int Controlpostion = axNsoControl1.GetNewControlBegin(controlname);
                        axNsoControl1.JumpToOnePostion(Controlpostion);
                        axNsoControl1.DeleteNewControl(controlname);
                        string SectionId = "";
                        Random random = new Random();
                        // The new section id is 14 timestamp digits plus one random digit from 1
                        // to 8, 15 characters in all.
                        SectionId = DateTime.Now.ToString("yyyyMMddHHmmss") + random.Next(1, 9);
                        axNsoControl1.InsertSectionAtCurrentCursor(SectionId, null);
                        axNsoControl1.SetSectionProp(SectionId, "Reserve2", "医师签名：");
                        sections.Add(SectionId);
                    }
                }
                // No signature sections and no convertible elements means there is nothing to
                // stamp, which counts as success.
                if (sections != null && sections.Count <= 0)
                {
                    return true;
                }
            }
            foreach (string SectionId in sections)
            {
                stampimage = axNsoControl1.GetSectionProp(SectionId, "StampImage");
                // For "a,b" the first image is a and the second is b; without a comma the whole
                // value is the first image.
                if (stampimage.Contains(","))
                {
                    string[] stampImagesplit = stampimage.Split(',');
                    stampImagebmp = stampImagesplit[0];
                    stampImagegif = stampImagesplit[1];
                }
                else
                {
                    stampImagebmp = stampimage;
                }
                sectionStartX = axNsoControl1.GetStructScreenStartXPoint(SectionId);
                #region 签名图片取回

                // Removal is refused once a second image exists; otherwise the first image and the
                // property are cleared and the call ends after this section.
                if (stampObj == 1)
                {
                    if (!string.IsNullOrEmpty(stampImagegif))
                    {
                        MessageBox.Show("已经审签过的文书不能取回");
                        return true;
                    }
                    axNsoControl1.DeleteImage(stampImagebmp);
                    axNsoControl1.SetSectionProp(SectionId, "StampImage", "");
                    return true;
                }
                #endregion

                #region  移除审核图片
                // Removes the second image and writes back only the first name, then ends the
                // call.
                if (stampObj == 3)
                {
                    axNsoControl1.DeleteImage(stampImagegif);
                    axNsoControl1.SetSectionProp(SectionId, "StampImage", stampImagebmp);
                    return true;
                }
                #endregion

                #region 签名图片插入
                // A section that already has a signature image ends the call with true.
                if (stampObj == 0)
                {
                    if (!string.IsNullOrEmpty(stampImagebmp))
                    {
                        return true;
                    }
                    axNsoControl1.CursorJumpOutOfOneStruct(SectionId, 3);
                }
                #endregion

                #region 申请审核图片插入
                // Asks before continuing when there is no signature yet, and refuses when a second
                // image is already there.
                if (stampObj == 2)
                {
                    if (string.IsNullOrEmpty(stampImagebmp))
                    {
                        if (DialogResult.No == MessageBox.Show("医生没有签名,是否继续申请审签", "警告", MessageBoxButtons.YesNo))
                            return true;
                    }
                    if (!string.IsNullOrEmpty(stampImagegif))
                    {
                        MessageBox.Show("已经审签过的文书,不能重新进行审签");
                        return true;
                    }

                }
                #endregion

                // Looks up the signature image for the current user id through the service;
                // exactly one returned entry is required, otherwise a failure message and false.
                DoctorSignatureExtDto zs_ystpqm0Entity = new DoctorSignatureExtDto();
                zs_ystpqm0Entity.YGBH00 = userId.ToString();
                Hashtable ht = new Hashtable();
                ht.Add(zs_ystpqm0Entity.GetType().Name, zs_ystpqm0Entity);

                OutPutData outPutDatad = GetOutPutDataFromService.GetOutPutData("OE_BACK_MZBL_DZQM_00017", ht);
                ArrayList arrya = outPutDatad.BeanMap[zs_ystpqm0Entity.GetType().Name] as ArrayList;
                if (arrya != null && arrya.Count == 1)
                {
                    zs_ystpqm0Entity = arrya[0] as DoctorSignatureExtDto;
                    if (zs_ystpqm0Entity != null)
                    {

                        #region 签名图片插入

                        // With an existing signature, a built-in slash image is inserted first,
                        // then the signature image.
                        if (stampObj == 2)
                        {
                            if (stampImagebmp != "")
                            {
                                axNsoControl1.CursorJumpOutOfOneStruct(SectionId, 2);
                                Image image = Properties.Resources.slash;
                                MemoryStream ms = new MemoryStream();
                                image.Save(ms, image.RawFormat);
                                byte[] bt = ms.ToArray();
                                stampimage = axNsoControl1.AddSignaturePicBase64(Convert.ToBase64String(bt), 2);
                                // YS_DZQZDXPZ as "X;Y" sets the image size; for "120;40" each
                                // inserted image becomes 120 by 40 and the paragraph line spacing
                                // is set to 40 with mode 3. The default "N" or a value without ";"
                                // leaves sizes unchanged.
                                if (MzblSystemUtil.GetSystemParameter("YS_DZQZDXPZ", "N") != "N" && MzblSystemUtil.GetSystemParameter("YS_DZQZDXPZ", "N").Split(';').Length > 1)
                                {
                                    int X = Convert.ToInt16(MzblSystemUtil.GetSystemParameter("YS_DZQZDXPZ", "N").Split(';')[0]);
                                    int Y = Convert.ToInt16(MzblSystemUtil.GetSystemParameter("YS_DZQZDXPZ", "N").Split(';')[1]);
                                    axNsoControl1.SetImageSize(stampimage, X, Y);
                                    axNsoControl1.SetParaLineSpacing(3, Y);
                                }
                            }
                            axNsoControl1.CursorJumpOutOfOneStruct(SectionId, 2);
                            stampimage = axNsoControl1.AddSignaturePicBase64(Convert.ToBase64String(zs_ystpqm0Entity.IMG000), 2);
                            bool set = axNsoControl1.SetImageDeleteProtection(stampimage, true);
                            if (MzblSystemUtil.GetSystemParameter("YS_DZQZDXPZ", "N") != "N" && MzblSystemUtil.GetSystemParameter("YS_DZQZDXPZ", "N").Split(';').Length > 1)
                            {
                                int X = Convert.ToInt16(MzblSystemUtil.GetSystemParameter("YS_DZQZDXPZ", "N").Split(';')[0]);
                                int Y = Convert.ToInt16(MzblSystemUtil.GetSystemParameter("YS_DZQZDXPZ", "N").Split(';')[1]);
                                axNsoControl1.SetImageSize(stampimage, X, Y);
                                axNsoControl1.SetParaLineSpacing(3, Y);
                            }
                        }
                        #endregion

                        #region 医师签名图片插入

                        else
                        {
                            int CurrentxPosition = axNsoControl1.GetCursorAbsoluteScreenXPoint();
                            // When the cursor's screen X lies left of the section's start X, the
                            // cursor is moved before the image is inserted.
                            if (CurrentxPosition < sectionStartX)
                            {
                                axNsoControl1.JumpToOnePostion(sectionStartX);
                            }

                            // Inserts the signature as base64 and protects it from deletion.
                            stampimage = axNsoControl1.AddSignaturePicBase64(Convert.ToBase64String(zs_ystpqm0Entity.IMG000), 2);
                            bool set = axNsoControl1.SetImageDeleteProtection(stampimage, true);
                            if (MzblSystemUtil.GetSystemParameter("YS_DZQZDXPZ", "N") != "N" && MzblSystemUtil.GetSystemParameter("YS_DZQZDXPZ", "N").Split(';').Length > 1)
                            {
                                int X = Convert.ToInt16(MzblSystemUtil.GetSystemParameter("YS_DZQZDXPZ", "N").Split(';')[0]);
                                int Y = Convert.ToInt16(MzblSystemUtil.GetSystemParameter("YS_DZQZDXPZ", "N").Split(';')[1]);
                                axNsoControl1.SetImageSize(stampimage, X, Y);
                                axNsoControl1.SetParaLineSpacing(3, Y);
                            }
                        }
                        #endregion

                        // The returned image name becomes the section's StampImage, which modes 1
                        // and 3 read later.
                        axNsoControl1.SetSectionProp(SectionId, "StampImage", stampimage);
                    }
                    else
                    {
                        MessageBox.Show("请先去《用户设置》中维护签名图片！");
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("获取签名图片失败");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Stamps each section whose colon-free Reserve2 contains the signature label and stops at
        /// the first failure.
        /// </summary>
        private void tsmysSign_Click(object sender, EventArgs e)
        {
            if (SystemUtil.GetSystemParameter("YS_WSSJSXSYSQM", "N") == "Y")
            {
                string[] secArray = axNsoControl1.GetAllSectionNamesByCurrentDoc().Split(',');
                foreach (string strSectionID in secArray)
                {
                    string secProp = axNsoControl1.GetSectionProp(strSectionID, "Reserve2").Replace(":", "").Replace("：", "");
                    if (secProp.Contains("医师签名"))
                    {
                        if (!ImageStamp(strSectionID, 0))
                        {
                            MessageBox.Show("签章失败");
                            return;
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// 删除签名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmsDeleteSign_Click(object sender, EventArgs e)
        {
            // Same scan as signing, but each matching section has its signature removed through
            // mode 1.
            if (SystemUtil.GetSystemParameter("YS_WSSJSXSYSQM", "N") == "Y")
            {
                string[] secArray = axNsoControl1.GetAllSectionNamesByCurrentDoc().Split(',');
                foreach (string strSectionID in secArray)
                {
                    string secProp = axNsoControl1.GetSectionProp(strSectionID, "Reserve2").Replace(":", "").Replace("：", "");
                    if (secProp.Contains("医师签名"))
                    {
                        if (!ImageStamp(strSectionID, 1))
                        {
                            MessageBox.Show("删除失败");
                            return;
                        }
                        
                    }
                }
            }
        }
        #endregion

        #region 右键菜单
        /// <summary>
        /// The menu is shown only when no text is selected; a selection leaves it hidden.
        /// </summary>
        private void axNsoControl1_NsoRButtonUp(object sender, _INsoControlEvents_NsoRButtonUpEvent e)
        {
            try
            {
                string strSectionID = axNsoControl1.GetCurrentSectionName();
                string strRegionID = axNsoControl1.GetCurrentRegionName();
                string EditorType = "";
                if (strSectionID.IndexOf('_') > 0)
                {
                    EditorType = strSectionID.Split('_')[0];
                }
                else
                {
                    EditorType = axNsoControl1.GetNewControlProp(strSectionID, "Reserve3");
                }
                int nX = System.Windows.Forms.Cursor.Position.X;
                int nY = System.Windows.Forms.Cursor.Position.Y;
                string strResText = axNsoControl1.GetSelectText();               
                axNsoControl1.SetFocus2();
                string strControlName = axNsoControl1.GetCurrentControlName();
                if (strResText == "")
                {
                    // Starts with every data item hidden, then shows the ones that fit the cursor
                    // position; the two sign items keep the visibility set by the constructor.
                    tsmSetDataGroup.Visible = false;
                    tsmSetDataElement.Visible = false;
                    tsmAddSjz.Visible = false;
                    tsmInsertDataElement.Visible = false;
                    tsmDelCurrDataGroup.Visible = false;
                    tsmDelCurrDataElement.Visible = false;
                  
                    // Inside a section: set group, insert group, insert element and delete group;
                    // inside a data element only: set group and delete element; elsewhere: insert
                    // group and insert element. The set-element item is never shown here.
                    if (strSectionID != "")
                    {
                        tsmSetDataGroup.Visible = true;
                        tsmAddSjz.Visible = true;
                        tsmInsertDataElement.Visible = true;
                        tsmDelCurrDataGroup.Visible = true;
                    }
                    else
                    {
                        if (strControlName != "")
                        {
                            tsmSetDataGroup.Visible = true;
                            tsmDelCurrDataElement.Visible = true;
                        }
                        else
                        {
                            tsmAddSjz.Visible = true;
                            tsmInsertDataElement.Visible = true;
                        }
                    }
                    cmsMenu.Show(nX, nY);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "文书鼠标右键单击产生的事件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MzblSystemUtil.LogError(ex, "");
            }
        }

        /// <summary>
        /// 设为数据组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmAddSjz_Click(object sender, EventArgs e)
        {
            // The handler inserts a data group at the current selection.
            editorHandler.insertSelect();
        }

        /// <summary>
        /// 设置数据组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmSetDataGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors are shown and logged rather than raised.
                editorHandler.SetSection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "文书设置数据组出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MzblSystemUtil.LogError(ex, "文书设置数据组出错");
            }
        }

        /// <summary>
        /// 设为数据元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmInsertDataElement_Click(object sender, EventArgs e)
        {
            try
            {
                // User and department ids are passed as strings for the new data element.
                editorHandler.AddElement(Convert.ToString(userId), Convert.ToString(deptId));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "文书添加数据元出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MzblSystemUtil.LogError(ex, "文书添加数据元出错");
            }
        }

        /// <summary>
        /// 设置数据元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmSetDataElement_Click(object sender, EventArgs e)
        {
            try
            {
                // Re-assigns the handler's control reference before editing the element's
                // settings.
                editorHandler.axNsoControl1 = axNsoControl1;
                editorHandler.SetElement(Convert.ToString(userId), Convert.ToString(deptId));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "设为数据元,设置数据元", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MzblSystemUtil.LogError(ex, "");
            }
        }

        /// <summary>
        /// 删除当前数据组 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmDelCurrDataGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // DelSelect throws when no section is current; this catch shows that message and
                // logs it.
                DelSelect();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "病历文书维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MzblSystemUtil.LogError(ex, "");
            }
        }

        /// <summary>
        /// 删除当前数据元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmDelCurrDataElement_Click(object sender, EventArgs e)
        {
            try
            {
                // DelElement reports a missing element itself, so only other errors reach this
                // catch.
                DelElement();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "病历文书维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MzblSystemUtil.LogError(ex, "");
            }
        }

        /// <summary>
        /// 删除数据组
        /// </summary>
        private void DelSelect()
        {
            // Deletes the current section after an OK/Cancel confirmation that names its Reserve2
            // label.
            string SectionName = axNsoControl1.GetCurrentSectionName();
            if (SectionName == null || SectionName == "")
            {
                throw new Exception("请选择要设置的数据组!");
            }
            string Repair = axNsoControl1.GetSectionProp(SectionName, "Reserve2");
            DialogResult res = MessageBox.Show("确定要删除该数据组“" + Repair + "”?", "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (res == DialogResult.Cancel) { return; }
            axNsoControl1.DeleteSection(SectionName);
        }

        /// <summary>
        /// 删除数据元
        /// </summary>
        private void DelElement()
        {
            // Deletes the current data element after a confirmation naming its Reserve2 label;
            // with no current element it shows a message and returns.
            string ControlName = axNsoControl1.GetCurrentControlName();
            if (ControlName == null || ControlName == "")
            {
                MessageBox.Show("请选择要设置的数据元");
                return;
            }
            string Repair = axNsoControl1.GetNewControlProp(ControlName, "Reserve2");
            DialogResult res = MessageBox.Show("确定要删除该数据元“" + Repair + "”?", "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (res == DialogResult.Cancel)
            {
                return;
            }
            axNsoControl1.DeleteNewControl(ControlName);
        }

        #endregion
        #region 单击 隐藏右键菜单
        /// <summary>
        /// A left click in the document closes an open context menu.
        /// </summary>
        private void axNsoControl1_NsoLButtonDown(object sender, _INsoControlEvents_NsoLButtonDownEvent e)
        {
            try
            {
                if (cmsMenu.Visible == true)
                {
                    cmsMenu.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "申请单", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } 
        #endregion

        #endregion

    }
}
