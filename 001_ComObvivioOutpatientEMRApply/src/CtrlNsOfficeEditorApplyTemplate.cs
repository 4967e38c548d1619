/*
 * Edits a template document in an ActiveX office editor and stores it back into ys_sqdgs0ExtDTO
 * through YS_SQDGS0Handler. The host sets editorState, and for "CHANGE" also ys_sqdgs0ExtDTO,
 * before calling ShowFrm. ShowFrm writes a timestamped .odt file, opens it, and starts a one-shot
 * timer that attaches the editor's listeners. Each later save in the editor reaches
 * axNsoControl1_NsoFileSavedCompleted, which raises SetZS_SQDGS0Entity, reads the saved file back
 * into Sqdnr0 and persists the record. Right-click menus insert, edit and delete sections ("data
 * groups") and new controls ("data elements"). A collapsible side tree mirrors the document's XML
 * and selects whatever node is clicked.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Com.Obvivio.PubSystem.Common.NsOfficeCommon;
using Com.Obvivio.PubSystem.Common.Util;
using com.obvivio.his.mzbl.model.emr.ext;
using Com.Obvivio.OutpatientEMR.Template;
using Com.Obvivio.OutpatientEMR.Group;
using Com.Obvivio.OutpatientEMR.ElementManage;
namespace Com.Obvivio.OutpatientEMR.Apply
{
    public partial class CtrlNsOfficeEditorApplyTemplate : UserControl
    {
        /// <summary>
        /// Raised from the save handler with null arguments and no null check, so a subscriber must
        /// exist; the code after it reads ys_sqdgs0ExtDTO, so the subscriber is expected to fill
        /// that object.
        /// </summary>
        public event EventHandler SetZS_SQDGS0Entity;
        /// <summary>
        /// Raised with null arguments after each successful store, again without a null check, so
        /// the host has to subscribe before the first save.
        /// </summary>
        public event EventHandler RefreshNode;
        /// <summary>
        /// Full path of the .odt working file that the editor has open; ShowFrm sets it, and the
        /// save handler reads the bytes back from it.
        /// </summary>
        private string applyFileName = "";
        /// <summary>
        /// 状态（NEW：新建；CHANGE:修改；COPY：复制)
        /// </summary>
        public string editorState ="";
        /// <summary>
        /// Record being edited; for "CHANGE" its Sqdnr0 bytes become the opened document, and after
        /// each save Sqdnr0 is overwritten with the file's new content.
        /// </summary>
        public com.obvivio.his.model.emr.ext.ApplyFormExtDto ys_sqdgs0ExtDTO = null;
        YS_SQDGS0Handler yS_SQDGS0Handler = new YS_SQDGS0Handler();
        /// <summary>
        /// Reads and writes the settings stored on a named section; shared by insertSelect and
        /// EditSelect.
        /// </summary>
        Com.Obvivio.OutpatientEMR.Group.NsOfficeSelectHandle nsOfficeSelectH = new NsOfficeSelectHandle();
        /// <summary>
        /// Set only in the "NEW" branch of ShowFrm; the next saved-completed event clears it and
        /// stores nothing.
        /// </summary>
        bool fistNew = false;
        /// <summary>
        /// Working folder for the temporary .odt files; Close deletes every .odt in it, not only
        /// applyFileName.
        /// </summary>
        string path = Application.StartupPath + SystemUtil.secondPath + "/Templet/Apply/Template/";
        /// <summary>
        /// Created in the constructor and kept for the control's lifetime; RefreshTreeNode reloads
        /// its content.
        /// </summary>
        private CaseTreePanel caseTreePanel = null;

		public CtrlNsOfficeEditorApplyTemplate()
        {
            InitializeComponent();
            // Has to run after InitializeComponent, because it adds the tree to panelTreeNode,
            // which InitializeComponent creates.
            LoadTreeNodePanel();
        }

        #region 变量
      
        #endregion

        #region  公共函数
        /// <summary>
        /// 显示
        /// </summary>
        public void ShowFrm()
        {
            // SaveAs and the FileStream below both need the folder to exist.
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            
            // Only "NEW" and "CHANGE" take a branch here; for any other state applyFileName keeps
            // its earlier value when the document is opened.
            if (editorState == "NEW")
            {
                fistNew = true;
                ys_sqdgs0ExtDTO = null;
                // The blank document is saved immediately so that a file exists at applyFileName
                // for OpenDocument and for the later read-back; fistNew set above means the next
                // saved-completed event does not store anything.
                this.axNsoControl1.CreateNew("swriter");
                // The timestamp pattern has second resolution, so the name is 14 digits plus
                // ".odt".
                applyFileName = path + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".odt";
                axNsoControl1.SaveAs(applyFileName);
            }
            else if (editorState == "CHANGE")
            {
                // The stored bytes go to a new timestamped file, and the editor opens that file
                // rather than working from memory.
                applyFileName = path + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".odt";
                System.IO.FileStream writeStream = new System.IO.FileStream(applyFileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                System.IO.BinaryWriter bw = new System.IO.BinaryWriter(writeStream);
                // Needs a non-null ys_sqdgs0ExtDTO with non-null Sqdnr0, so the host must set the
                // record before calling ShowFrm in this state.
                bw.Write(ys_sqdgs0ExtDTO.Sqdnr0, 0, ys_sqdgs0ExtDTO.Sqdnr0.Length);
                bw.Close();
                writeStream.Close();   
               
            }
            axNsoControl1.OpenDocument(applyFileName, 1);
            // The 500 ms tick attaches the listeners after the open call has returned; the tick
            // stops the timer, so it runs once for each ShowFrm.
            TimeIniFormatTemplate.Start();
        }

        /// <summary>
        /// 标识模板发生了改变，需要保存
        /// </summary>
        public void SetTemplateModified()
        {
            // Close asks whether to save only when IsDocModified is true, so a host that changes
            // template data outside the document calls this to get that prompt.
            axNsoControl1.SetDocModified();
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// 文件打开完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axNsoControl1_NsoFileOpenCompleted(object sender, AxNsoOfficeLib._INsoControlEvents_NsoFileOpenCompletedEvent e)
        {
            // 关闭一些工具栏
            this.axNsoControl1.SetSpecificToolBarVisible("addonbar", false);
            // Hides built-in toolbars each time a file opens, leaving the menu bar and the custom
            // toolbar set below.
            this.axNsoControl1.SetSpecificToolBarVisible("addonbar2", false);
            this.axNsoControl1.SetSpecificToolBarVisible("addonbar3", false);
            this.axNsoControl1.SetSpecificToolBarVisible("控件工具箱", false);
            this.axNsoControl1.SetSpecificToolBarVisible("格式", false);
            this.axNsoControl1.SetSpecificToolBarVisible("常用", false);
            this.axNsoControl1.SetMenuBarVisible(true);
            axNsoControl1.SetCustomToolbarVisible("电子病历书写", true);
            // Fills the side tree from the newly opened document, though only while the splitter
            // is expanded.
            RefreshTreeNode();
        }
        #endregion

        /// <summary>
        /// 监听事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeIniFormatTemplate_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped first so that an exception in the listener calls cannot leave the timer
                // firing again every 500 ms.
                TimeIniFormatTemplate.Stop();

                // Every Add call below, except the key listener, follows a matching Remove, so
                // each run starts without a listener of that kind.
                axNsoControl1.RemoveGlobalDocumentListener();                      //移除所有的事件监听
                axNsoControl1.AddGlobalDocumentListener();
                axNsoControl1.SetGlobalDocumentListener(true, true, false, false); //启用0.Open事件。1.Close事件。2.Paste事件。3.Del事件。
                axNsoControl1.RemoveMouseListener();                               //移除。
                // The right-button listener is turned on here, and the key listener is left off.
                axNsoControl1.AddMouseListener(1);                                 // 0 不启用  1 启用鼠标右键事件
                axNsoControl1.AddKeyListener(0);                                   //  0 不启用  1 启用按键事件
                axNsoControl1.RemoveFileListener();
                axNsoControl1.AddFileListener();
            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "监听失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Close()
        {
            // Declining the prompt still closes the editor and deletes the working files below, so
            // any unsaved edits are lost.
            if (axNsoControl1.IsDocModified())//判断是否修改过
            {
                DialogResult dr = MessageBox.Show("是否保存模板“" + (this.ys_sqdgs0ExtDTO == null ? "" : this.ys_sqdgs0ExtDTO.Sqdmc0) + "”的更改？", "申请单格式模板", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (dr == DialogResult.Yes)
                {
                    // Saving here raises the saved-completed event, which runs the same validation
                    // and store path as any other save.
                    this.axNsoControl1.Save();
                }
            }
            // The editor is closed before the delete loop, and the loop deletes every .odt in the
            // folder.
            axNsoControl1.Close();
            try
            {
                if (System.IO.Directory.Exists(path))
                {
                    System.IO.DirectoryInfo dinfo = new System.IO.DirectoryInfo(path);
                    // Any file that cannot be deleted aborts the loop, and the empty catch below
                    // swallows the error without a message.
                    System.IO.FileInfo[] fis = dinfo.GetFiles("*.odt");
                    foreach (System.IO.FileInfo fi in fis)
                    {
                        fi.Delete();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axNsoControl1_NsoFileSavedCompleted(object sender, AxNsoOfficeLib._INsoControlEvents_NsoFileSavedCompletedEvent e)
        {
            // Swallows the one save that ShowFrm's SaveAs of a blank document produces in the
            // "NEW" state.
            if (fistNew)
            {
                fistNew = false;
            }
            else
            {
                // Lets the host copy the values the user entered into ys_sqdgs0ExtDTO before they
                // are checked.
                SetZS_SQDGS0Entity(null, null);
                // An empty Sqdmc0 stops the store, but the editor's file has already been saved to
                // disk.
                if (this.ys_sqdgs0ExtDTO.Sqdmc0 == "")
                {
                    MessageBox.Show("请输入模板名称！", "病历模版管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // A null Sqdh00 is reported as a non-numeric template number, so the host is
                    // expected to leave it null when parsing fails.
                    if (this.ys_sqdgs0ExtDTO.Sqdh00 == null)
                    {
                        MessageBox.Show("模板编号必须为数字！", "病历模版管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Opened for reading with FileShare.ReadWrite, because the editor still
                        // holds the file open.
                        System.IO.FileStream writeStream = new System.IO.FileStream(applyFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read,System.IO.FileShare.ReadWrite);

                        byte[] bt = new byte[writeStream.Length];
                        writeStream.Read(bt, 0, bt.Length);
                        writeStream.Close();
                        // The whole saved file becomes the record's content and replaces the
                        // earlier bytes.
                        ys_sqdgs0ExtDTO.Sqdnr0 = bt;
                        if (editorState == "NEW")
                        {
                            // The record returned by Save replaces the local one, so later saves
                            // in the "CHANGE" branch use what Save returned.
                            ys_sqdgs0ExtDTO = yS_SQDGS0Handler.Save(ys_sqdgs0ExtDTO);
                            // After the first store the control switches to "CHANGE", and later
                            // saves take the branch below.
                            editorState = "CHANGE";
                        }
                        else if (editorState == "CHANGE")
                        {
                            // The return value is ignored here, so any changes Save makes to the
                            // record are not kept locally.
                            yS_SQDGS0Handler.Save(ys_sqdgs0ExtDTO);
                        }
                        this.RefreshNode(null, null);
                        RefreshTreeNode();
                    }
                }
            }
        }

        #region 插入数据组
        /// <summary>
        /// 插入数据组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsInsertSelect_Click(object sender, EventArgs e)
        {
            try
            {
                insertSelect();
            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ept, "");
            }
        }

        private void insertSelect()
        {
            FrmNsOfficeSelect frm = new FrmNsOfficeSelect();
            // "0" here and "1" in EditSelect are the two values this code sets on the dialog for
            // adding and for editing.
            frm.AddEditFlag = "0";
            frm.GetGroup();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                string eleName="";
                //数据组名称生成规则：数据组类型＋"_"＋是否选中控制＋"_"＋系统当前时间到秒
                Random rd = new Random();
                // Example: Yslx00 "2" and Sfxzkz "1" give "2_1_" followed by the 14-digit
                // timestamp and one digit from 1 to 8, because Random.Next excludes its upper
                // bound of 9.
                eleName =frm.nsOfficeSelect.Yslx00 +"_"+frm.nsOfficeSelect.Sfxzkz+"_"+ System.DateTime.Now.ToString("yyyyMMddHHmmss") + rd.Next(1, 9);
                // Mrz000 is passed to the insert call along with the new section's name.
                axNsoControl1.InsertSectionAtCurrentCursor(eleName, frm.nsOfficeSelect.Mrz000);
                // Runs after the insert because it writes the dialog's settings onto the section
                // found by eleName, which has to exist first.
                nsOfficeSelectH.SetSelectById(axNsoControl1, eleName, frm.nsOfficeSelect);
            }
        }

        #endregion
        /// <summary>
        /// 鼠标右键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axNsoControl1_NsoRButtonUp(object sender, AxNsoOfficeLib._INsoControlEvents_NsoRButtonUpEvent e)
        {
            try
            {
                // Focus is set before the selection, section and control are read, so that these
                // reads come from the editor.
                axNsoControl1.SetFocus2();
                #region  有控件选中
                string selected = axNsoControl1.GetSelectText();
                string sectionName = axNsoControl1.GetCurrentSectionName();
                string controlName = axNsoControl1.GetCurrentControlName();
                int iX = System.Windows.Forms.Cursor.Position.X;
                int iY = System.Windows.Forms.Cursor.Position.Y;
                // With no selection, the first menu is shown; Paste, Table and Image are never
                // hidden there, and the other six items are hidden and then re-enabled below.
                if (selected == "")//没有选中文字
                {
                    tsSetSelect.Visible = false;
                    tsSetElement.Visible = false;
                    tsInsertSelect.Visible = false;
                    tsInsertElement.Visible = false;
                    tsDelSelect.Visible = false;
                    tsDelElement.Visible = false;
                    // When the cursor is in a section, section items are offered; inside a control
                    // only, the element items; otherwise only the two insert items.
                    if (sectionName != "")
                    {
                        tsSetSelect.Visible = true;
                        tsInsertSelect.Visible = true;
                        tsInsertElement.Visible = true;

                        tsDelSelect.Visible = true;
                    }
                    else if (controlName != "")
                    {
                        tsSetElement.Visible = true;
                        tsDelElement.Visible = true;
                    }
                    else
                    {
                        tsInsertSelect.Visible = true;
                        tsInsertElement.Visible = true;
                    }
                    this.cmMenu.Show(iX, iY);
                }
                else
                {
                    // With a selection, the second menu is shown; copy and cut are always there,
                    // and the two "set as" items depend on what the selection covers.
                    tsSetToElement.Visible = false;
                    tsSetToSelect.Visible = false;
                    // Treats "" and "|" from the selected area as "no section"; any other value
                    // offers only the data-group item.
                    string section1 = axNsoControl1.GetControlBySelectArea().Trim();
                    if (section1 != "" && section1 != "|")
                    {
                        tsSetToSelect.Visible = true;
                    }
                    else if(controlName == "")
                    {
                        // With no section in the selection and the cursor outside a control, the
                        // data-group item is offered, and the data-element item is added only when
                        // the selection holds no object either.
                        tsSetToSelect.Visible = true;
                        string control1 = axNsoControl1.GetObjectBySelectArea().Trim();
                        if (control1 == null || control1 == "" || control1 == "|")
                        {
                            //判断是否有数据元
                            tsSetToElement.Visible = true;
                        }
                    }
                    // The "set as" items run EditSelect and EditElement, which work on the section
                    // or control under the cursor, not on the selected text.
                    this.cmSelectMenu.Show(iX, iY);
                }
                #endregion
            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region 插入数据元
        /// <summary>
        /// 插入数据元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsInsertElement_Click(object sender, EventArgs e)
        {
            // The first argument is 1 here, while EditElement passes an existing record instead;
            // department and user ids are passed as strings.
            FrmElementQuote fElement = new FrmElementQuote(1, System.Convert.ToString(SystemUtil.deptId), System.Convert.ToString(SystemUtil.userId));
            fElement.Text = "插入数据元";
            if (fElement.ShowDialog() == DialogResult.OK)
            {
                Ys_blys00ExtDTO ys_blys00ExtDTO = fElement.ctrlBLYSCS.ElementEntity;
                // The control name is the 14-digit timestamp plus one digit from 1 to 8, for
                // example 15 digits in all.
                Random rd = new Random(); String ctrlName = System.DateTime.Now.ToString("yyyyMMddHHmmss") + rd.Next(1, 9);
                // Mode 0 is used for a new control; EditElement uses 1 for an existing one.
                BLYSCommon.SetControlElement(0, ctrlName, ys_blys00ExtDTO, axNsoControl1);
            }  
        }
        #endregion

        /// <summary>
        /// 鼠标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axNsoControl1_NsoLButtonDown(object sender, AxNsoOfficeLib._INsoControlEvents_NsoLButtonDownEvent e)
        {
            try
            {
                // A left click in the editor hides whichever context menu is open.
                if (this.cmMenu.Visible == true)
                {
                    this.cmMenu.Visible = false;
                }
                if (this.cmSelectMenu.Visible == true)
                {
                    this.cmSelectMenu.Visible = false;
                }
            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region 菜单
        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsBtnPaste_Click(object sender, EventArgs e)
        {
            try
            {
                axNsoControl1.PasteAtCurrentCursor();

            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ept, "");
            }
        }
        /// <summary>
        /// 数据组－设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsSetSelect_Click(object sender, EventArgs e)
        {
            try
            {
                EditSelect();

            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ept, "");
            }
        }

        private void EditSelect()
        {
            // A missing section throws, and the click handler turns the exception message into an
            // error box.
            string sectionName = axNsoControl1.GetCurrentSectionName();
            if (sectionName == null || sectionName == "")
            {
                throw new Exception("请选择要设置的数据组!");
            }
            FrmNsOfficeSelect frmNsOfficeSelectNew = new FrmNsOfficeSelect();
            frmNsOfficeSelectNew.Text = "设置数据组";
            // Loads the section's current settings into the dialog so that the user edits existing
            // values.
            frmNsOfficeSelectNew.nsOfficeSelect = nsOfficeSelectH.GetSelectById(axNsoControl1, sectionName);
            frmNsOfficeSelectNew.AddEditFlag = "1";
            if (frmNsOfficeSelectNew.ShowDialog() == DialogResult.OK)
            {
                // Writes back under the same section name, so the section keeps its identity.
                nsOfficeSelectH.SetSelectById(axNsoControl1, sectionName, frmNsOfficeSelectNew.nsOfficeSelect);
            }
        }
        //删除数据组
        private void DelSelect()
        {
            string sectionName = axNsoControl1.GetCurrentSectionName();
            if (sectionName == null || sectionName == "")
            {
                throw new Exception("请选择要设置的数据组!");
            }
           // The same "no section" text as EditSelect is thrown above; Cancel leaves the document
           // unchanged.
           DialogResult dr = MessageBox.Show("确定要删除该数据组?", "询问", MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
           if (dr == DialogResult.Cancel)
           {
               return;
           }
            axNsoControl1.DeleteSection(sectionName);
        }

        /// <summary>
        /// 数据元－设置
        /// </summary>
        private void EditElement()
        {
            // Unlike EditSelect, an empty name shows a plain message box instead of throwing.
            string ctrlName = axNsoControl1.GetCurrentControlName();
            if (ctrlName == "")
            {
                MessageBox.Show("请选择要设置的数据元");
            }
            else
            {       
                // Reads the element's settings stored on the control so the dialog opens with
                // them.
                Ys_blys00ExtDTO ys_blys00ExtDTO = BLYSCommon.GetControlElement(ctrlName, axNsoControl1);
                FrmElementQuote fElement = new FrmElementQuote(ys_blys00ExtDTO, System.Convert.ToString(SystemUtil.deptId), System.Convert.ToString(SystemUtil.userId));
                fElement.Text = "设置数据元";
                if (fElement.ShowDialog() == DialogResult.OK)
                {
                    Ys_blys00ExtDTO ys_blys00ExtDTONew = fElement.ctrlBLYSCS.ElementEntity;
                    // Mode 1 updates the existing control under the same name.
                    BLYSCommon.SetControlElement(1, ctrlName, ys_blys00ExtDTONew, axNsoControl1);
                }        
            }
        }

        /// <summary>
        /// 删除数据元
        /// </summary>
        private void DelElement()
        {
            string ctrlName = axNsoControl1.GetCurrentControlName();
            // Only a named current control can be deleted; Cancel in the confirmation leaves it in
            // place.
            if(ctrlName == null || ctrlName == "")
            {
                MessageBox.Show("请选择要设置的数据元");
                return;
            }
            DialogResult dr = MessageBox.Show("确定要删除该数据元?", "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Cancel)
            {
                return;
            }
            axNsoControl1.DeleteNewControl(ctrlName);
        }

        /// <summary>
        /// 插入表格
        /// </summary>
        private void InsertTable()
        {
            FrmSetTable frm = new FrmSetTable();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Columns are passed before rows, for example 3 columns and 2 rows as (3, 2).
                axNsoControl1.InsertTable("table", frm.ColCount , frm.RowCount);
            }
        }


        /// <summary>
        /// 插入图片
        /// </summary>
        private void InsertGraph()
        {
            Com.Obvivio.PubSystem.Common.GraphRefer.FrmGraphRefer frmGraph = new Com.Obvivio.PubSystem.Common.GraphRefer.FrmGraphRefer();
            if (frmGraph.ShowDialog() == DialogResult.OK)
            {
                // A missing or non-numeric ZS_AddImageObject parameter throws here, before
                // anything is inserted, and the click handler reports the error.
                int setjsq0 = int.Parse(SystemUtil.SystemParameters["ZS_AddImageObject"].ToString());
                axNsoControl1.AddImageObject(frmGraph.ImagePath,setjsq0);
                // The image file is deleted once AddImageObject has returned, so that call must
                // already have consumed it.
                System.IO.File.Delete(frmGraph.ImagePath);
            }
        }
        /// <summary>
        /// 加载树形控件
        /// </summary>
        private void LoadTreeNodePanel()
        {
            caseTreePanel = new CaseTreePanel();
            caseTreePanel.SelectedChanged += new TreeViewEventHandler(CaseTree_SelectedChanged);
            // Clears the panel before adding the tree, so the panel holds only this one tree.
            panelTreeNode.Controls.Clear();
            panelTreeNode.Controls.Add(caseTreePanel);
            caseTreePanel.Dock = DockStyle.Fill;
        }

        #endregion

        #region 事件响应

        void CaseTree_SelectedChanged(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The tree nodes carry XmlNode tags; a tag of another type throws
                // InvalidCastException, which is reported here, and a null tag is ignored by
                // SelectOneObjectFromNode.
                XmlNode xnode = (XmlNode)e.Node.Tag;
                SelectOneObjectFromNode(xnode);
            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "选种树节点失败");
            }
        }

        /// <summary>
        /// 点击节点进行定位
        /// </summary>
        /// <param name="node"></param>
        private void SelectOneObjectFromNode(XmlNode node)
        {
            if (node == null) return;
            string id = null;
            // The root node selects nothing, and any name not handled below is ignored as well.
            if (node.Name== "DocObjContent")
            {
                return;
            }
            else if (node.Name == "Section")//如果为数据组
            {
                // A node without an "Id" attribute throws a NullReferenceException here, and the
                // tree handler reports it.
                if (node.Attributes["Id"].Value != null)
                {
                    id = node.Attributes["Id"].Value;
                    axNsoControl1.SelectOneSection(id);
                }
            }
            else if (node.Name == "NewCtrl")//如果为数据元
            {
                if (node.Attributes["Id"].Value != null)
                {
                    id = node.Attributes["Id"].Value;
                    axNsoControl1.SelectOneNewCtrl(id);
                }
            }
            else if(node.Name == "Content_Text")
            {
                // Text nodes delegate to their parent, so clicking text selects the section or
                // control that holds it.
                XmlNode xNode = node.ParentNode;
                SelectOneObjectFromNode(xNode);
            }
        }

        /// <summary>
        /// 刷新树状节点
        /// </summary>
        private void RefreshTreeNode()
        {
            try
            {
                // Collapsed, the tree is left stale; expandableSplitter1_ExpandedChanged refreshes
                // it when the panel opens again.
                if (expandableSplitter1.Expanded)
                {
                    XmlNode xnode = GetXmlNodeFromDocument();
                    if (xnode != null)
                    {
                        caseTreePanel.SetCaseNode(xnode);
                    }
                }
            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "刷新树状节点失败");
            }
        }
        #endregion

        /// <summary>
        /// 获取XML节点
        /// </summary>
        /// <returns></returns>
        private XmlNode GetXmlNodeFromDocument()
        {
            try
            {
                // An empty or null result means there is nothing to show, and the tree keeps its
                // previous content.
                string xmlStr = this.axNsoControl1.GetAllSectAndNewCtrlContentByCurrentDoc2("0,1", "0,1", 0, 0);
                if (xmlStr == null || xmlStr == "")
                {
                    return null;
                }
                XmlDocument xDoc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities named in the
                // editor's XML.
                xDoc.XmlResolver = null;
                xDoc.LoadXml(xmlStr);
                // Returns null if the root element is not DocObjContent, and RefreshTreeNode then
                // leaves the tree as it is.
                XmlNode xnode = xDoc.SelectSingleNode("/DocObjContent");
                return xnode;
            }
            catch (Exception ept)
            {
                throw ept;
            }
        }

        private void tsDelSelect_Click(object sender, EventArgs e)
        {
            try
            {
                DelSelect();

            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ept, "");
            }
        }

        private void tsSetElement_Click(object sender, EventArgs e)
        {
            try
            {
                EditElement();

            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ept, "");
            }
        }

        private void tsDelElement_Click(object sender, EventArgs e)
        {
            try
            {
                DelElement();

            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ept, "");
            }
        }

        private void tsBtnTable_Click(object sender, EventArgs e)
        {
            try
            {
                InsertTable();

            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ept, "");
            }
        }

        private void tsBtnImage_Click(object sender, EventArgs e)
        {
            try
            {
                InsertGraph();

            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ept, "");
            }
        }

        private void tsCopyWithStruct_Click(object sender, EventArgs e)
        {
            try
            {
                // The structure flag is set before every copy or cut, so the mode chosen by the
                // previous item does not carry over.
                axNsoControl1.SetCanCopyWithStruct(true);
                axNsoControl1.Copy();

            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ept, "");
            }
        }

        private void tsCopy_Click(object sender, EventArgs e)
        {
            try
            {
                axNsoControl1.SetCanCopyWithStruct(false);
                axNsoControl1.Copy();
            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ept, "");
            }
        }

        private void tsCutWithStruct_Click(object sender, EventArgs e)
        {
            try
            {
                axNsoControl1.SetCanCopyWithStruct(true);
                axNsoControl1.Cut();
            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ept, "");
            }
        }

        private void tsCut_Click(object sender, EventArgs e)
        {
            try
            {
                axNsoControl1.SetCanCopyWithStruct(false);
                axNsoControl1.Cut();
            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ept, "");
            }
        }

        private void tsSetToSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Same path as "set data group": it acts on the section under the cursor.
                EditSelect();

            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ept, "");
            }
        }

        private void tsSetToElement_Click(object sender, EventArgs e)
        {
            try
            {
                // Same path as "set data element": it acts on the control under the cursor.
                EditElement();

            }
            catch (Exception ept)
            {
                MessageBox.Show(ept.Message, "申请单模板维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemUtil.LogError(ept, "");
            }
        }

        /// <summary>
        /// 导航栏隐藏显示改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void expandableSplitter1_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            // Fires on both expand and collapse, but RefreshTreeNode does nothing while the panel
            // is collapsed.
            RefreshTreeNode();
        }
    }
}
