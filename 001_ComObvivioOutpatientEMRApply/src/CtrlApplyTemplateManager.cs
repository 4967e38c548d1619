/*
 * Provides a management screen for apply-form templates, with the template list shown as a tree on
 * the left and an editor control docked on the right. The constructor fills the tree from the
 * handler and subscribes to two editor events. One event asks this control to copy the name,
 * number and valid flag into the editor's DTO. The other rebuilds the tree. Selecting a template
 * node loads its entity by the id in the node's Tag and opens the editor in "CHANGE" state. The 新增
 * menu clears the fields and opens the editor in "NEW" state, and 删除 deletes the selected id. A
 * Tag of "" on the root node marks it as not being a template.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    /// <summary>
    /// 模板管理
    /// </summary>
    public class CtrlApplyTemplateManager : Com.Obvivio.PubSystem.ResidentControl.ResidentControl
    {
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Controls.CheckBoxX radState2;
        private DevComponents.DotNetBar.Controls.CheckBoxX radState1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTemplateName;
        private DevComponents.DotNetBar.LabelX lblTemplateName;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TreeView trvTemplate;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Button btnCollapse;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 新增ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private DevComponents.DotNetBar.Controls.TextBoxX txtXh;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.ButtonX btnExit;

        /// <summary>
        /// Created once in the constructor and reused for both new and changed templates. Its
        /// ys_sqdgs0ExtDTO is the state shared between the tree, the fields and the editor.
        /// </summary>
        private CtrlNsOfficeEditorApplyTemplate frmNsOfficeEditorApplyTemplate = null;
        /// <summary>
        /// This single handler instance serves the list, get and delete calls.
        /// </summary>
        private YS_SQDGS0Handler yS_SQDGS0Handler = new YS_SQDGS0Handler();
        private System.ComponentModel.IContainer components = null;

        public CtrlApplyTemplateManager()
        {
            InitializeComponent();
            // Forces the root's Tag to "" so the AfterSelect and delete checks treat the root as a
            // non-template node.
            trvTemplate.Nodes[0].Tag = "";
            BandTrvTemplate();
            frmNsOfficeEditorApplyTemplate = new CtrlNsOfficeEditorApplyTemplate();
            // When the editor raises this event, the current field values are pushed into its DTO.
            frmNsOfficeEditorApplyTemplate.SetZS_SQDGS0Entity += this.frmNsOfficeEditorApplyTemplate_SetZS_SQDGS0Entity;
            // When the editor raises this event, the tree is rebuilt from the handler.
            frmNsOfficeEditorApplyTemplate.RefreshNode += this.frmNsOfficeEditorApplyTemplate_RefreshNode;
            panel1.Controls.Add(frmNsOfficeEditorApplyTemplate);
            frmNsOfficeEditorApplyTemplate.Dock = DockStyle.Fill;
        }

        private void frmNsOfficeEditorApplyTemplate_RefreshNode(object sender, EventArgs e)
        {
            BandTrvTemplate();
        }

        private void frmNsOfficeEditorApplyTemplate_SetZS_SQDGS0Entity(object sender, EventArgs e)
        {
            // Creates a DTO if the editor has none yet, for example when a new template is being
            // edited.
            if (frmNsOfficeEditorApplyTemplate.ys_sqdgs0ExtDTO == null)
            {
                frmNsOfficeEditorApplyTemplate.ys_sqdgs0ExtDTO = new com.obvivio.his.model.emr.ext.ApplyFormExtDto();
            }
            frmNsOfficeEditorApplyTemplate.ys_sqdgs0ExtDTO.Sqdmc0 = txtTemplateName.Text.Trim();
            try
            {
                // A blank or non-numeric number such as "abc" throws here. The empty catch
                // swallows it, so Sqdh00 keeps its previous value, while "12 " becomes 12.
                frmNsOfficeEditorApplyTemplate.ys_sqdgs0ExtDTO.Sqdh00 = Convert.ToInt32(txtXh.Text.Trim());
            }
            catch { }
            // Stores "Y" when radState1 is checked and "N" otherwise.
            frmNsOfficeEditorApplyTemplate.ys_sqdgs0ExtDTO.Sybz00 = radState1.Checked ? "Y" : "N";
        }

        private void 新增ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewTemplate();
        }

        void NewTemplate()
        {
            // Clearing fields that held text fires their TextChanged handlers, so
            // SetTemplateModified runs before the editor state is set.
            txtTemplateName.Text = "";
            txtXh.Text = "";
            frmNsOfficeEditorApplyTemplate.editorState = "NEW";
            frmNsOfficeEditorApplyTemplate.ShowFrm();
        }

        /// <summary>
        /// 显示模版
        /// </summary>
        void BandTrvTemplate()
        {
            try
            {
                // Only the root's children are cleared, so the root and its "" Tag survive every
                // rebuild.
                trvTemplate.Nodes[0].Nodes.Clear();

                foreach (com.obvivio.his.model.emr.ext.ApplyFormExtDto dto in yS_SQDGS0Handler.GetAllList())
                {
                    TreeNode node = new TreeNode();
                    node.Text = dto.Sqdmc0;
                    // Stores the id that AfterSelect and delete later pass through
                    // Convert.ToInt32.
                    node.Tag = dto.Sqdid0;
                    // The key "element" matches the single key registered in imageList1.
                    node.StateImageKey = "element";
                    trvTemplate.Nodes[0].Nodes.Add(node);
                }
                // If the list call throws, the root is left empty or holds only the nodes added
                // before the failure.
                trvTemplate.ExpandAll();
            }
            catch (Com.Obvivio.PubSystem.Common.Exceptions.ServiceException e)
            {
                // A ServiceException shows its ErrMsg and ErrInfo. Any other exception shows its
                // Message with the full ToString as detail.
                Com.Obvivio.PubSystem.Common.Exceptions.MessageBoxX.Show(e.ErrMsg, e.ErrInfo, "申请单格式查询", Com.Obvivio.PubSystem.Common.Exceptions.MessageBoxIconX.Information);
            }
            catch (Exception ex)
            {
                Com.Obvivio.PubSystem.Common.Exceptions.MessageBoxX.Show(ex.Message, ex.ToString(), "申请单格式查询", Com.Obvivio.PubSystem.Common.Exceptions.MessageBoxIconX.Information);
            }
        }

        void txtTemplateName_TextChanged(object sender, EventArgs e)
        {
            frmNsOfficeEditorApplyTemplate.SetTemplateModified();
        }

        private void txtXh_TextChanged(object sender, EventArgs e)
        {
            frmNsOfficeEditorApplyTemplate.SetTemplateModified();
        }

        private void trvTemplate_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root node has Tag "", so selecting it leaves the editor untouched.
            if (trvTemplate.SelectedNode.Tag.ToString() == "")
            {
                return;
            }
            Int32 id = Convert.ToInt32(trvTemplate.SelectedNode.Tag);
            // Closes the editor before its DTO is replaced with the loaded entity.
            frmNsOfficeEditorApplyTemplate.Close();

            frmNsOfficeEditorApplyTemplate.ys_sqdgs0ExtDTO = yS_SQDGS0Handler.GetEntity(id);
            // These assignments fire the TextChanged and CheckedChanged handlers, so
            // SetTemplateModified runs before the state is set to "CHANGE".
            txtTemplateName.Text = frmNsOfficeEditorApplyTemplate.ys_sqdgs0ExtDTO.Sqdmc0;
            txtXh.Text = frmNsOfficeEditorApplyTemplate.ys_sqdgs0ExtDTO.Sqdh00.ToString();
            radState1.Checked = frmNsOfficeEditorApplyTemplate.ys_sqdgs0ExtDTO.Sybz00 == "Y";
            // radState2 is set explicitly to the inverse of radState1, keeping exactly one of the
            // two radios checked.
            radState2.Checked = !radState1.Checked;

            frmNsOfficeEditorApplyTemplate.editorState = "CHANGE";
            frmNsOfficeEditorApplyTemplate.ShowFrm();
        }

        private void radState1_CheckedChanged(object sender, EventArgs e)
        {
            frmNsOfficeEditorApplyTemplate.SetTemplateModified();
        }

        private void radState2_CheckedChanged(object sender, EventArgs e)
        {
            frmNsOfficeEditorApplyTemplate.SetTemplateModified();
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Refuses to delete when the root node is selected.
                if (trvTemplate.SelectedNode.Tag.ToString() == "")
                {
                    MessageBox.Show("请选择要删除的模板！", "病历模版管理",MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The id comes from the node's Tag. After the delete, the tree is rebuilt and the
                // editor is closed, so the deleted template is no longer displayed.
                yS_SQDGS0Handler.Delete(Convert.ToInt32(trvTemplate.SelectedNode.Tag.ToString()));
                MessageBox.Show("删除成功！", "申请单格式模版管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                BandTrvTemplate();
                frmNsOfficeEditorApplyTemplate.Close();
            }
            catch (Com.Obvivio.PubSystem.Common.Exceptions.ServiceException ex)
            {
                Com.Obvivio.PubSystem.Common.Exceptions.MessageBoxX.Show(ex.ErrMsg, ex.ErrInfo, "申请单格式删除", Com.Obvivio.PubSystem.Common.Exceptions.MessageBoxIconX.Information);
            }
            catch (Exception ex)
            {
                Com.Obvivio.PubSystem.Common.Exceptions.MessageBoxX.Show(ex.Message, ex.ToString(), "申请单格式删除", Com.Obvivio.PubSystem.Common.Exceptions.MessageBoxIconX.Information);
            }
        }

        private void trvTemplate_MouseDown(object sender, MouseEventArgs e)
        {
            // On a right-click, the node under the cursor becomes selected, so the context menu
            // acts on that node. Setting SelectedNode also fires AfterSelect, which loads that
            // template into the editor.
            if (e.Button == MouseButtons.Right)
            {
                Point ClickPoint = new Point();
                ClickPoint.X = e.X;
                ClickPoint.Y = e.Y;
                System.Windows.Forms.TreeNode ClickNode = trvTemplate.GetNodeAt(ClickPoint);
                trvTemplate.SelectedNode = ClickNode;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing goes through CloseForm from the ResidentControl base, and any exception
                // it throws is reported in a message box.
                this.CloseForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. splitContainer1.Panel1 and splitContainer4.Panel1 start collapsed, so
        /// panel1, which holds the editor, fills the right side. The tree gets one root node with
        /// Tag "", and the handlers for the text boxes, radios, tree and menu are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("申请单模板");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlApplyTemplateManager));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer1 = new DevComponents.DotNetBar.PanelDockContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.txtXh = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.radState2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radState1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtTemplateName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblTemplateName = new DevComponents.DotNetBar.LabelX();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.trvTemplate = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.新增ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.btnCollapse = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.bar1.SuspendLayout();
            this.panelDockContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.dockSite1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(196, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(653, 629);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx1.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx1.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx1.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx1.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.TabIndex = 0;
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
            this.bar1.AccessibleName = "DotNetBar Bar";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.AutoHideAnimationTime = 0;
            this.bar1.AutoSyncBarCaption = true;
            this.bar1.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.bar1.BarType = DevComponents.DotNetBar.eBarType.Toolbar;
            this.bar1.CloseSingleTab = true;
            this.bar1.Controls.Add(this.panelDockContainer1);
            this.bar1.DockedBorderStyle = DevComponents.DotNetBar.eBorderType.None;
            this.bar1.DockOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.bar1.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.bar1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.bar1.ImageSize = DevComponents.DotNetBar.eBarImageSize.Default;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem1});
            this.bar1.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Margin = new System.Windows.Forms.Padding(0);
            this.bar1.Name = "bar1";
            this.bar1.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SlideDown;
            this.bar1.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
            this.bar1.Size = new System.Drawing.Size(193, 629);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "模板信息";
            // 
            // panelDockContainer1
            // 
            this.panelDockContainer1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelDockContainer1.Controls.Add(this.splitContainer2);
            this.panelDockContainer1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelDockContainer1.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.panelDockContainer1.Name = "panelDockContainer1";
            this.panelDockContainer1.Size = new System.Drawing.Size(187, 603);
            this.panelDockContainer1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelDockContainer1.Style.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelDockContainer1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer1.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelDockContainer1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelDockContainer1.Style.BorderWidth = 0;
            this.panelDockContainer1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelDockContainer1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer1.Style.GradientAngle = 90;
            this.panelDockContainer1.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer1.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelDockContainer1.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panelDockContainer1.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelDockContainer1.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelDockContainer1.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelDockContainer1.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelDockContainer1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelDockContainer1.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer1.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelDockContainer1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelDockContainer1.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelDockContainer1.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelDockContainer1.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelDockContainer1.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelDockContainer1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelDockContainer1.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer1.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelDockContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.splitContainer2.Panel1.Controls.Add(this.panelEx2);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(187, 603);
            this.splitContainer2.SplitterDistance = 96;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 1;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.btnExit);
            this.panelEx2.Controls.Add(this.txtXh);
            this.panelEx2.Controls.Add(this.labelX1);
            this.panelEx2.Controls.Add(this.radState2);
            this.panelEx2.Controls.Add(this.radState1);
            this.panelEx2.Controls.Add(this.txtTemplateName);
            this.panelEx2.Controls.Add(this.lblTemplateName);
            this.panelEx2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(187, 96);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx2.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx2.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx2.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx2.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx2.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx2.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx2.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx2.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx2.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx2.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx2.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx2.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx2.TabIndex = 0;
            // 
            // txtXh
            // 
            this.txtXh.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtXh.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.txtXh.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtXh.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.txtXh.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtXh.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtXh.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtXh.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtXh.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtXh.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtXh.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtXh.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtXh.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtXh.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtXh.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtXh.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtXh.Border.Class = "TextBoxBorder";
            this.txtXh.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtXh.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtXh.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtXh.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtXh.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtXh.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.txtXh.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtXh.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.txtXh.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtXh.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.txtXh.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtXh.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtXh.Location = new System.Drawing.Point(65, 38);
            this.txtXh.Name = "txtXh";
            this.txtXh.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
            this.txtXh.Size = new System.Drawing.Size(118, 21);
            this.txtXh.TabIndex = 9;
            this.txtXh.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.txtXh.TextChanged += new System.EventHandler(this.txtXh_TextChanged);
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.labelX1.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.labelX1.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.labelX1.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.labelX1.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.labelX1.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.labelX1.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.labelX1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.labelX1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.labelX1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.labelX1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.labelX1.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.labelX1.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.labelX1.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.labelX1.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labelX1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labelX1.Location = new System.Drawing.Point(3, 39);
            this.labelX1.Name = "labelX1";
            this.labelX1.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
            this.labelX1.Size = new System.Drawing.Size(62, 18);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX1.TabIndex = 8;
            this.labelX1.Text = "模板编号:";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labelX1.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            // 
            // radState2
            // 
            this.radState2.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState2.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.radState2.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState2.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.radState2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.radState2.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState2.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState2.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState2.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.radState2.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.radState2.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.radState2.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState2.BackgroundStyle.Class = "";
            this.radState2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radState2.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.radState2.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.radState2.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.radState2.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.radState2.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.radState2.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState2.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.radState2.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState2.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.radState2.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Left;
            this.radState2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radState2.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.radState2.Location = new System.Drawing.Point(59, 70);
            this.radState2.Name = "radState2";
            this.radState2.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
            this.radState2.Size = new System.Drawing.Size(56, 17);
            this.radState2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radState2.TabIndex = 7;
            this.radState2.Text = "无效";
            this.radState2.CheckedChanged += new System.EventHandler(this.radState2_CheckedChanged);
            // 
            // radState1
            // 
            this.radState1.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState1.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.radState1.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState1.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.radState1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.radState1.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState1.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState1.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState1.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.radState1.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.radState1.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.radState1.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState1.BackgroundStyle.Class = "";
            this.radState1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radState1.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.radState1.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.radState1.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.radState1.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.radState1.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.radState1.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState1.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.radState1.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.radState1.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.radState1.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Left;
            this.radState1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radState1.Checked = true;
            this.radState1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radState1.CheckValue = "Y";
            this.radState1.Location = new System.Drawing.Point(3, 70);
            this.radState1.Name = "radState1";
            this.radState1.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
            this.radState1.Size = new System.Drawing.Size(56, 17);
            this.radState1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radState1.TabIndex = 6;
            this.radState1.Text = "有效";
            this.radState1.CheckedChanged += new System.EventHandler(this.radState1_CheckedChanged);
            // 
            // txtTemplateName
            // 
            this.txtTemplateName.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtTemplateName.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.txtTemplateName.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtTemplateName.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.txtTemplateName.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtTemplateName.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtTemplateName.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtTemplateName.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtTemplateName.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtTemplateName.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtTemplateName.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtTemplateName.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtTemplateName.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtTemplateName.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtTemplateName.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtTemplateName.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtTemplateName.Border.Class = "TextBoxBorder";
            this.txtTemplateName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTemplateName.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtTemplateName.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtTemplateName.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtTemplateName.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtTemplateName.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.txtTemplateName.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtTemplateName.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.txtTemplateName.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.txtTemplateName.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.txtTemplateName.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtTemplateName.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtTemplateName.Location = new System.Drawing.Point(65, 6);
            this.txtTemplateName.Name = "txtTemplateName";
            this.txtTemplateName.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
            this.txtTemplateName.Size = new System.Drawing.Size(118, 21);
            this.txtTemplateName.TabIndex = 1;
            this.txtTemplateName.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.txtTemplateName.TextChanged += new System.EventHandler(this.txtTemplateName_TextChanged);
            // 
            // lblTemplateName
            // 
            this.lblTemplateName.AutoSize = true;
            this.lblTemplateName.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.lblTemplateName.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.lblTemplateName.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.lblTemplateName.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.lblTemplateName.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.lblTemplateName.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.lblTemplateName.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.lblTemplateName.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.lblTemplateName.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.lblTemplateName.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.lblTemplateName.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.lblTemplateName.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.lblTemplateName.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.lblTemplateName.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.lblTemplateName.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.lblTemplateName.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.lblTemplateName.BackgroundStyle.Class = "";
            this.lblTemplateName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTemplateName.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.lblTemplateName.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.lblTemplateName.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.lblTemplateName.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.lblTemplateName.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.lblTemplateName.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.lblTemplateName.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.lblTemplateName.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerControlBackColor;
            this.lblTemplateName.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.lblTemplateName.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblTemplateName.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.lblTemplateName.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.lblTemplateName.Location = new System.Drawing.Point(3, 7);
            this.lblTemplateName.Name = "lblTemplateName";
            this.lblTemplateName.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
            this.lblTemplateName.Size = new System.Drawing.Size(62, 18);
            this.lblTemplateName.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.lblTemplateName.TabIndex = 0;
            this.lblTemplateName.Text = "模板名称:";
            this.lblTemplateName.TextAlignment = System.Drawing.StringAlignment.Near;
            this.lblTemplateName.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.lblTemplateName.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.trvTemplate);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.splitContainer3.Panel2.Controls.Add(this.panelEx3);
            this.splitContainer3.Size = new System.Drawing.Size(187, 506);
            this.splitContainer3.SplitterDistance = 480;
            this.splitContainer3.SplitterWidth = 1;
            this.splitContainer3.TabIndex = 0;
            // 
            // trvTemplate
            // 
            this.trvTemplate.BackColor = System.Drawing.SystemColors.Window;
            this.trvTemplate.ContextMenuStrip = this.contextMenuStrip1;
            this.trvTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvTemplate.Location = new System.Drawing.Point(0, 0);
            this.trvTemplate.Name = "trvTemplate";
            treeNode5.Name = "节点0";
            treeNode5.Tag = "";
            treeNode5.Text = "申请单模板";
            this.trvTemplate.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode5});
            this.trvTemplate.Size = new System.Drawing.Size(187, 480);
            this.trvTemplate.StateImageList = this.imageList1;
            this.trvTemplate.TabIndex = 0;
            this.trvTemplate.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvTemplate_AfterSelect);
            this.trvTemplate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trvTemplate_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新增ToolStripMenuItem,
            this.删除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 48);
            // 
            // 新增ToolStripMenuItem
            // 
            this.新增ToolStripMenuItem.Name = "新增ToolStripMenuItem";
            this.新增ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.新增ToolStripMenuItem.Text = "新增";
            this.新增ToolStripMenuItem.Click += new System.EventHandler(this.新增ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "element");
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(187, 25);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx3.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx3.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx3.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx3.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx3.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx3.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx3.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx3.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx3.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx3.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx3.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx3.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx3.TabIndex = 0;
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.dockContainerItem1.Control = this.panelDockContainer1;
            this.dockContainerItem1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.dockContainerItem1.Name = "dockContainerItem1";
            this.dockContainerItem1.PredefinedTabColor = DevComponents.DotNetBar.eTabItemColor.Default;
            this.dockContainerItem1.Text = "模板信息";
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite4.Location = new System.Drawing.Point(196, 629);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(653, 0);
            this.dockSite4.TabIndex = 19;
            this.dockSite4.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite2.Location = new System.Drawing.Point(849, 0);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 629);
            this.dockSite2.TabIndex = 17;
            this.dockSite2.TabStop = false;
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager1.BottomDockSite = this.dockSite4;
            this.dotNetBarManager1.EnableFullSizeDock = false;
            this.dotNetBarManager1.LeftDockSite = this.dockSite1;
            this.dotNetBarManager1.MenuDropShadow = DevComponents.DotNetBar.eMenuDropShadow.SystemDefault;
            this.dotNetBarManager1.ParentForm = null;
            this.dotNetBarManager1.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SlideUp;
            this.dotNetBarManager1.RightDockSite = this.dockSite2;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite7;
            this.dotNetBarManager1.TopDockSite = this.dockSite3;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.dockSite1.Controls.Add(this.bar1);
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.bar1, 193, 629)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.dockSite1.Location = new System.Drawing.Point(0, 0);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(196, 629);
            this.dockSite1.TabIndex = 16;
            this.dockSite1.TabStop = false;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.Location = new System.Drawing.Point(0, 629);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new System.Drawing.Size(849, 0);
            this.dockSite8.TabIndex = 23;
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.Location = new System.Drawing.Point(0, 0);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(0, 629);
            this.dockSite5.TabIndex = 20;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.Location = new System.Drawing.Point(849, 0);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 629);
            this.dockSite6.TabIndex = 21;
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite7.Location = new System.Drawing.Point(0, 0);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new System.Drawing.Size(849, 0);
            this.dockSite7.TabIndex = 22;
            this.dockSite7.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Location = new System.Drawing.Point(196, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(653, 0);
            this.dockSite3.TabIndex = 18;
            this.dockSite3.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(196, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1Collapsed = true;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer1.Size = new System.Drawing.Size(653, 629);
            this.splitContainer1.SplitterDistance = 194;
            this.splitContainer1.TabIndex = 15;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(194, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.btnCollapse);
            this.splitContainer4.Panel1Collapsed = true;
            this.splitContainer4.Panel1MinSize = 10;
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.panel1);
            this.splitContainer4.Size = new System.Drawing.Size(653, 629);
            this.splitContainer4.SplitterDistance = 10;
            this.splitContainer4.TabIndex = 0;
            // 
            // btnCollapse
            // 
            this.btnCollapse.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCollapse.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.btnCollapse.Location = new System.Drawing.Point(1, 295);
            this.btnCollapse.Name = "btnCollapse";
            this.btnCollapse.Size = new System.Drawing.Size(8, 78);
            this.btnCollapse.TabIndex = 2;
            this.btnCollapse.Text = "*";
            this.btnCollapse.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(653, 629);
            this.panel1.TabIndex = 8;
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExit.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnExit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnExit.Location = new System.Drawing.Point(117, 65);
            this.btnExit.Name = "btnExit";
            this.btnExit.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnExit.RenderMode = DevComponents.DotNetBar.eRenderMode.System;
            this.btnExit.Size = new System.Drawing.Size(58, 23);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "退出";
            this.btnExit.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // CtrlApplyTemplateManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.Name = "CtrlApplyTemplateManager";
            this.Size = new System.Drawing.Size(849, 629);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.bar1.ResumeLayout(false);
            this.panelDockContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.dockSite1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
