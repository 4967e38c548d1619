/*
 * Drives the request-template manager, the office-document request editor and the report editor,
 * then checks both the controls and what the handlers read back from storage. Each test opens one
 * form through Emr.Open and keeps it in the form field, so Dispose closes it and puts YS_SQDKJ
 * back to "0". The template helpers work through the tree named trvTemplate. Select changes the
 * tree's selected node inside Emr.Modal and then returns the editor control the manager holds. The
 * request tests start a request with EditAndSave and read its stored content back as UTF-8 through
 * ExamHandler.GetApply for the current visit.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AxNsoOfficeLib;
using com.obvivio.his.model.emr.ext;
using Com.Obvivio.PubSystem.Common.Handler;
using Com.Obvivio.PubSystem.Common.sqlite;
using Com.Obvivio.PubSystem.Common.Util;
using Xunit;

namespace Com.Obvivio.OutpatientEMR.Apply.Tests
{
    /// <summary>Request template maintenance and a request in the office-document editor and the report editor.</summary>
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// The tests compare the tree's names and the stored fields against what this handler
        /// reads.
        /// </summary>
        private readonly YS_SQDGS0Handler templates = new YS_SQDGS0Handler();
        /// <summary>
        /// OpenManager, EditAndSave and the report test set this field. It holds the last form
        /// opened, which is the one Dispose closes.
        /// </summary>
        private Form form;

        public EditorTests()
        {
            // xUnit builds a new instance of the class for every test, so this reset runs before
            // each test.
            SqliteQueryMgr.resetInstance();
        }

        public void Dispose()
        {
            Emr.Close(form);
            // Opening the report editor has the example choose it (YS_SQDKJ=1) for the forms that make the editor.
            SystemUtil.SystemParameters["YS_SQDKJ"] = "0";
        }

        private static string Document(AxNsoControl editor)
        {
            // All five arguments are left empty, and the XML that comes back is searched for the
            // text a test entered.
            return editor.GetStructsXmlInfoByParament("", "", "", "", "");
        }

        private CtrlApplyTemplateManager OpenManager()
        {
            form = Emr.Open("CtrlApplyTemplateManager");
            // Single fails the test if the opened form holds no manager or more than one.
            return form.Controls.OfType<CtrlApplyTemplateManager>().Single();
        }

        private static TreeNodeCollection Tree(CtrlApplyTemplateManager manager)
        {
            // The templates are the children of the tree's first root node, so that root node must
            // exist.
            return Emr.Get<TreeView>(manager, "trvTemplate").Nodes[0].Nodes;
        }

        /// <summary>Selects the template's node (the editor opens it) and returns the editor's document control.</summary>
        private static AxNsoControl Select(CtrlApplyTemplateManager manager, string name)
        {
            TreeView tree = Emr.Get<TreeView>(manager, "trvTemplate");
            // Single requires exactly one template with that text. Setting SelectedNode is what
            // makes the manager open it, and any dialog the selection raises is answered with
            // DialogResult.No.
            Emr.Modal(() => tree.SelectedNode = Tree(manager).Cast<TreeNode>().Single(n => n.Text == name), f => f.DialogResult = DialogResult.No);
            // The editor is looked up again on every call, on the child control named
            // frmNsOfficeEditorApplyTemplate.
            return Emr.Get<AxNsoControl>(Emr.Get<Control>(manager, "frmNsOfficeEditorApplyTemplate"), "axNsoControl1");
        }

        private static int Id(string name)
        {
            // A fresh handler reads the list. Single throws when the name is missing or repeated,
            // and .Value throws when the id is null.
            return new YS_SQDGS0Handler().GetAllList().Cast<ApplyFormExtDto>().Single(t => t.Sqdmc0 == name).Sqdid0.Value;
        }

        [Fact]
        public void TemplateList_ShowsEachTemplate()
        {
            CtrlApplyTemplateManager manager = OpenManager();

            // Assert.Equal compares the two sequences in order, so the tree must list the
            // templates in the order GetAllList returns them.
            Assert.Equal(templates.GetAllList().Cast<ApplyFormExtDto>().Select(t => t.Sqdmc0), Tree(manager).Cast<TreeNode>().Select(n => n.Text));
            Assert.Contains("X线检查申请单", Tree(manager).Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void TemplateAdd_StoresTheNewTemplateAndListsIt()
        {
            CtrlApplyTemplateManager manager = OpenManager();
            // NewTemplate is invoked by name, then the name and order number are typed into the
            // manager's text boxes.
            Emr.Call(manager, "NewTemplate");
            Emr.Set(manager, "txtTemplateName", "病理检查申请单");
            Emr.Set(manager, "txtXh", "9");

            // The save goes through the editor control, and the manager is expected to store the
            // typed fields and refresh the tree.
            Emr.Get<AxNsoControl>(Emr.Get<Control>(manager, "frmNsOfficeEditorApplyTemplate"), "axNsoControl1").Save();

            Assert.Contains("病理检查申请单", Tree(manager).Cast<TreeNode>().Select(n => n.Text));
            // Sqdh00 holds the number typed into txtXh: the text "9" comes back as 9.
            Assert.Equal(9, templates.GetEntity(Id("病理检查申请单")).Sqdh00);
        }

        [Fact]
        public void TemplateEdit_KeepsTheDocumentContentThroughSaveAndReopen()
        {
            CtrlApplyTemplateManager manager = OpenManager();
            AxNsoControl editor = Select(manager, "超声检查申请单");
            // The template is renamed before saving. Selecting it later under the new name shows
            // the rename was stored.
            Emr.Set(manager, "txtTemplateName", "超声申请单");
            editor.SetNewControlText("jcbw", "颌下腺");
            editor.Save();

            // Moving to another template and back makes the editor reopen the stored document
            // instead of keeping the one already open.
            Select(manager, "X线检查申请单");
            editor = Select(manager, "超声申请单");

            Assert.Contains("颌下腺", Document(editor));
            // 2001 is the id of the template renamed and edited in this test. Its stored content
            // is bytes, decoded here as UTF-8.
            Assert.Contains("颌下腺", Encoding.UTF8.GetString(templates.GetEntity(2001).Sqdnr0));
        }

        [Fact]
        public void TemplateDelete_RemovesTheSelectedTemplate()
        {
            CtrlApplyTemplateManager manager = OpenManager();
            Select(manager, "CT及全景片申请单");

            // The delete handler runs under Emr.Modal, as the tests do for handlers that may show
            // a dialog.
            Emr.Modal(() => Emr.Call(manager, "删除ToolStripMenuItem_Click"));

            Assert.DoesNotContain("CT及全景片申请单", Tree(manager).Cast<TreeNode>().Select(n => n.Text));
            // 1080 is the id checked as that of the deleted template.
            Assert.DoesNotContain(templates.GetAllList().Cast<ApplyFormExtDto>(), t => t.Sqdid0 == 1080);
        }

        /// <summary>A new request from a template in the office-document editor, one element edited, saved.</summary>
        private CtrlNsOfficeEditorApply EditAndSave(int sqdid0, string element, string text)
        {
            form = Emr.Open("CtrlNsOfficeEditorApply");
            CtrlNsOfficeEditorApply office = form.Controls.OfType<CtrlNsOfficeEditorApply>().Single();
            // Binding with no request, the stored template and the other arguments as shown starts
            // a new request from that template.
            office.Bind(null, templates.GetEntity(sqdid0), null, "N");
            Emr.Get<AxNsoControl>(office, "axNsoControl1").SetNewControlText(element, text);
            office.Save();
            return office;
        }

        private static string Document(long sqid00)
        {
            // The stored request is read for the current visit, with its id turned into a string
            // by + "", and its content is decoded as UTF-8.
            return Encoding.UTF8.GetString(ExamHandler.GetApply(sqid00, SystemUtil.dqghxx00.Ghid00 + "").Sqdnr0);
        }

        [Fact]
        public void OfficeEditor_SavesTheEditedRequest()
        {
            // Template 1020's item and part (下颌骨X线 / 下颌骨) are not those of the visit's first open order (腮腺B超 / 腮腺).
            CtrlNsOfficeEditorApply office = EditAndSave(1020, "jcxm", "腮腺B超");
            // Save is what gives the request its Sqid00, so this read has to come after it.
            long sqid00 = office.ApplyForm.Sqid00.Value;
            Assert.Contains(">腮腺B超<", Document(sqid00));

            // 更新文书信息 fills the data elements again and saves.
            Emr.Call(office, "btnUpdateWsxx_Click");

            string document = Document(sqid00);
            // The refill keeps the request tied to template 1020.
            Assert.Equal(1020, ExamHandler.GetApply(sqid00, SystemUtil.dqghxx00.Ghid00 + "").Sqdid0);
            Assert.Contains(">下颌骨X线<", document);
            Assert.Contains(">下颌骨<", document);
            Assert.DoesNotContain("腮腺", document);
            // The other data elements hold the patient's name and the visit's diagnoses: no field is left.
            Assert.Contains("王丽", document);
            Assert.Contains("涎腺炎，贫血", document);
            Assert.DoesNotContain("{", document);
        }

        [Fact]
        public void OfficeEditor_SignAndTakeBackTheSignatureFromTheMenu()
        {
            CtrlNsOfficeEditorApply office = EditAndSave(2001, "jcbw", "右侧腮腺");
            AxNsoControl editor = Emr.Get<AxNsoControl>(office, "axNsoControl1");

            // Removing the signature first makes an empty stamp the starting point, so the final
            // assertion shows that signing sets it.
            Emr.Call(office, "tmsDeleteSign_Click");
            Assert.Equal("", editor.GetSectionProp("ysqm", "StampImage"));
            Emr.Call(office, "tsmysSign_Click");

            Assert.NotEqual("", editor.GetSectionProp("ysqm", "StampImage"));
        }

        [Fact]
        public void OfficeEditor_DeleteRemovesTheRequest()
        {
            CtrlNsOfficeEditorApply office = EditAndSave(2001, "jcbw", "双侧腮腺");
            long sqid00 = office.ApplyForm.Sqid00.Value;

            office.Delete();

            Assert.Null(ExamHandler.GetApply(sqid00, SystemUtil.dqghxx00.Ghid00 + ""));
        }

        [Fact]
        public void ReportEditor_FillsTheTemplateForThePatientAndSavesIt()
        {
            form = Emr.Open("CtrlStartReportApply");
            CtrlStartReportApply report = form.Controls.OfType<CtrlStartReportApply>().Single();
            // The same template 2001 is bound in the report editor, which must fill the patient
            // and diagnosis data during Bind.
            report.Bind(null, templates.GetEntity(2001), null, "N");
            Control text = Emr.Get<Control>(report, "axStartReport1");
            // The report's text is read from the first child of the axStartReport1 control.
            Assert.Contains("王丽", text.Controls[0].Text);
            Assert.Contains("涎腺炎，贫血", text.Controls[0].Text);

            report.Save();
            // The saved request is found through the report's ExamApplyExt field and read with an
            // empty visit id, unlike the office-editor tests.
            ApplyFormExtDto2 saved = ExamHandler.GetApply(Emr.Get<ApplyFormExtDto2>(report, "ExamApplyExt").Sqid00.Value, "");
            // Binding the saved request reopens it, and the stored diagnoses must appear again.
            report.Bind(saved, templates.GetEntity(2001), null, "N");
            Assert.Contains("涎腺炎，贫血", text.Controls[0].Text);

            report.Delete();
            Assert.Null(ExamHandler.GetApply(saved.Sqid00.Value, ""));
        }
    }
}
