/*
 * Exercises the visit's request panel against the seed database. Each test opens the panel through
 * Emr, adds a request from a template chosen by its Sqdid0, fills the control the panel shows,
 * saves, and then reads the stored content rows back through the handlers. The constructor runs
 * before every test and Dispose after it, so each test gets its own panel, closed through
 * Emr.Close. AddAndSave, Newest and Content work as a chain: the highest Sqid00 for the template
 * identifies the saved request, and its item codes are compared in sorted order. The exam test
 * changes two system parameters and restores them in finally.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using com.obvivio.his.model.emr.ext;
using Com.Obvivio.PubSystem.Common.Handler;
using Com.Obvivio.PubSystem.Common.sqlite;
using Com.Obvivio.PubSystem.Common.Util;
using Xunit;

namespace Com.Obvivio.OutpatientEMR.Apply.Tests
{
    /// <summary>The written requests of the visit as the example shows them (structured forms, YS_SFXMKQYY=Y).</summary>
    public class CtrlEleAapplFormTests : IDisposable
    {
        private readonly Form form;
        /// <summary>
        /// Single throws unless exactly one CtrlEleAapplForm sits directly in the form's Controls.
        /// </summary>
        private readonly CtrlEleAapplForm requests;

        public CtrlEleAapplFormTests()
        {
            // Runs before Emr.Open, so whatever this reset does is in place when the panel loads
            // its list.
            SqliteQueryMgr.resetInstance();
            form = Emr.Open("CtrlEleAapplForm");
            requests = form.Controls.OfType<CtrlEleAapplForm>().Single();
        }

        public void Dispose()
        {
            Emr.Close(form);
        }

        /// <summary>Adds a request from the template, lets the test fill it, saves it; returns its content rows.</summary>
        private ArrayList AddAndSave(int sqdid0, Action<ApplicationFormControl> fill)
        {
            // The first argument is null here for a new request. The reopening step of the exam
            // test passes an existing apply there instead.
            requests.AddApply(null, new YS_SQDGS0Handler().GetEntity(sqdid0), null);
            // Pending messages are processed before CurrentApplyControl is read.
            Application.DoEvents();
            ApplicationFormControl control = requests.CurrentApplyControl;
            fill(control);
            Assert.True(requests.Save());
            return Content(Newest(sqdid0));
        }

        /// <summary>The visit's latest request of the template (after a save the panel shows the first one again).</summary>
        private static long Newest(int sqdid0)
        {
            // Ghid00 is turned into a string by concatenation. Max throws if the visit has no
            // request of this template. If the rows for template 1020 hold Sqid00 1 and 5, the
            // result is 5.
            return ExamHandler.GetApplyList(SystemUtil.dqghxx00.Ghid00 + "").Rows.Cast<DataRow>()
                .Where(r => Convert.ToInt32(r["Sqdid0"]) == sqdid0).Max(r => Convert.ToInt64(r["Sqid00"]));
        }

        private static ArrayList Content(long? sqid00)
        {
            ApplyContentExtDto condition = new ApplyContentExtDto();
            condition.Sqid00 = sqid00;
            // A null result becomes an empty list, so Codes and Assert.Empty also work on a
            // request that has no content.
            return new YS_SQDGS0Handler().GetSqzcnr(condition) ?? new ArrayList();
        }

        private static string[] Codes(ArrayList content)
        {
            // The sort compares strings, not numbers. Codes "3", "12", "4" therefore come out as
            // "12", "3", "4", which is the order the X-ray test expects.
            return content.Cast<ApplyContentExtDto>().Select(c => c.Zcxmbh).OrderBy(c => c).ToArray();
        }

        private static void Check(ApplicationFormControl control, string itemCode)
        {
            // Only direct children are searched. Single throws if the code matches no selector or
            // several.
            control.Controls.OfType<CtrlLableSelect>().Single(c => c.ItemCode == itemCode).IsChecked = true;
        }

        private DataGridView List
        {
            // Emr.Get reads the private dgvSqd field by reflection, searching up through the base
            // types.
            get { return Emr.Get<DataGridView>(requests, "dgvSqd"); }
        }

        [Fact]
        public void List_ShowsTheVisitsRequestWithItsChargeItems()
        {
            Assert.Contains(List.Rows.Cast<DataGridViewRow>(), r => Convert.ToInt64(r.Cells["Sqid00"].Value) == 1);
            ChargeItemControl shown = Assert.IsType<ChargeItemControl>(requests.CurrentApplyControl);
            DataGridView charges = Emr.Get<DataGridView>(shown, "dgvXm");
            // Only rows whose select cell reads "True" count, kept in grid order.
            Assert.Equal(new[] { "F1001", "F1002" }, charges.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["dgv_Select"].Value) == "True").Select(r => Convert.ToString(r.Cells["dgv_Sfxmid"].Value)).ToArray());
            Assert.Equal("120", Emr.Get<Label>(shown, "lblGj").Text);
        }

        [Fact]
        public void AddFromTemplate_XRayForm_SavesTheCheckedSideWithPurposeAndCampus()
        {
            ArrayList content = AddAndSave(1020, control =>
            {
                Assert.IsType<XRayRequestControl>(control);
                Check(control, "12");
                Emr.Get<ComboBox>(control, "cmbSqmd").Text = "术前评估";
            });

            // Besides the checked side "12", the saved rows hold codes "3" and "4", which the test
            // name ties to purpose and campus.
            Assert.Equal(new[] { "12", "3", "4" }, Codes(content));
            Assert.Contains(List.Rows.Cast<DataGridViewRow>(), r => Convert.ToInt32(r.Cells["dgvSqd_Sqdid0"].Value) == 1020);
        }

        [Fact]
        public void AddFromTemplate_ChargeItemForm_SavesTheCheckedCharges()
        {
            ArrayList content = AddAndSave(2001, control =>
            {
                DataGridView charges = Emr.Get<DataGridView>(control, "dgvXm");
                foreach (DataGridViewRow row in charges.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["dgv_Zcxmbh"].Value) == "2"))
                {
                    row.Cells["dgv_Select"].Value = true;
                }
                // After the rows with item code "2" are selected, GetTotal on the grid gives
                // "120".
                Assert.Equal("120", control.GetTotal(charges));
            });

            Assert.Contains("2", Codes(content));
        }

        [Fact]
        public void AddFromTemplate_CtAndPanoramicForm_TakesTheCampusFromTheList()
        {
            ArrayList content = AddAndSave(1080, control =>
            {
                // The campus is already "01" before the test fills anything in.
                Assert.Equal("01", control.wdwid0_yy);
                Check(control, "61");
            });

            Assert.Contains("61", Codes(content));
        }

        [Fact]
        public void Delete_RemovesTheShownRequest()
        {
            AddAndSave(1021, control => Check(control, "14"));
            long sqid00 = Newest(1021);
            // Both the grid's current cell and ShowSqd are pointed at sqid00, so the list
            // selection and the shown control agree when Delete runs.
            List.CurrentCell = List.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt64(r.Cells["Sqid00"].Value) == sqid00).Cells["Sqdmc0"];
            requests.ShowSqd(sqid00);
            Assert.IsType<XRayApplicationForm>(requests.CurrentApplyControl);
            Assert.Equal("200", Emr.Get<Label>(requests.CurrentApplyControl, "lblGj").Text);

            requests.Delete();

            Assert.DoesNotContain(List.Rows.Cast<DataGridViewRow>(), r => Convert.ToInt64(r.Cells["Sqid00"].Value) == sqid00);
            // Content turns a null result into an empty list, so this assertion also holds when
            // the handler returns nothing.
            Assert.Empty(Content(sqid00));
            // The list shows its first request again, and it is the one Save and modify answer for.
            Assert.IsType<ChargeItemControl>(requests.CurrentApplyControl);
            Assert.True(requests.Save());
        }

        [Fact]
        public void AddFromTemplate_HealthAffairsFormWithNoFormOpen_ShowsNothing()
        {
            // With no control shown, the copy of template 2001, given id 3001 and type "3", is
            // expected to leave CurrentApplyControl null.
            requests.CurrentApplyControl = null;
            ApplyFormExtDto template = new YS_SQDGS0Handler().GetEntity(2001);
            template.Sqdid0 = 3001;
            template.Sqdlx0 = "3";

            requests.AddApply(null, template, null);

            Assert.Null(requests.CurrentApplyControl);
        }

        [Fact]
        public void SaveNr_SavesANewRequestsCheckedItems()
        {
            // The control is built by itself without the panel: only the template and one checked
            // selector are set. The new Sqid00 is then read from xmsqd0Ext.
            ApplicationFormControl control = new ApplicationFormControl();
            control.sqdgs0Ext = new YS_SQDGS0Handler().GetEntity(1020);
            control.Controls.Add(new CtrlLableSelect { ItemCode = "12", ItemName = "左侧", IsChecked = true });

            control.SaveNr(control.Controls);

            Assert.Equal(new[] { "12" }, Codes(Content(control.xmsqd0Ext.Sqid00)));
        }

        [Fact]
        public void ExamForm_SavesWhatTheDoctorWrote()
        {
            // These values make template 1039 open as an ExamRequestControl. The finally block
            // puts back Y and N for the other tests.
            SystemUtil.SystemParameters["YS_SFXMKQYY"] = "N";
            SystemUtil.SystemParameters["YS_NHXYYSQD"] = "Y";
            try
            {
                using (Form examForm = Emr.Open("CtrlEleAapplForm"))
                {
                    CtrlEleAapplForm exam = examForm.Controls.OfType<CtrlEleAapplForm>().Single();
                    exam.AddApply(null, new YS_SQDGS0Handler().GetEntity(1039), null);
                    Application.DoEvents();
                    ExamRequestControl control = Assert.IsType<ExamRequestControl>(exam.CurrentApplyControl);
                    Emr.Set(control, "txtZz", "腮腺肿痛");
                    // Only txtZz is typed in. txtLczd is not set here, yet its text is checked
                    // after the save.
                    Emr.Get<ComboBox>(control, "cmbZlxmjc").SelectedIndex = 1;

                    Assert.True(exam.Save());

                    // The symptom is stored under code "zz", and there must be exactly one such
                    // row.
                    ApplyContentExtDto symptom = Content(Newest(1039)).Cast<ApplyContentExtDto>().Single(c => c.Zcxmbh == "zz");
                    Assert.Equal("腮腺肿痛", symptom.Zcxmnr);
                    Assert.Equal("涎腺炎", Emr.Get<Control>(control, "txtLczd").Text);

                    // Printing right after the save goes on to the report, without reopening the request
                    // (the form looks for it beside the test runner, so its load is as far as it gets here).
                    string printed = string.Join("|", Emr.Modal(() => Emr.Call(control, "btnPrint_Click")));
                    // printed joins the texts of each modal dialog the print opened, so the report
                    // file name only has to appear in one of them.
                    Assert.Contains("检查申请单.frx", printed);

                    // Another exam order of the visit, listed before the saved one, leaves the saved item shown on reopening.
                    SqliteQueryMgr.getInstance().queryDataServiceOracle("INSERT INTO YJ_YW0000 (Yjdjh0, Zyghid, Zyhghh, Mzzybz, Zlxmid, Zlxmjc, Zje000) VALUES (1, 800001, 'MZ800001', '0', 3003, '曲面体层全景片', 90)");
                    exam.AddApply(ExamHandler.GetApply(Newest(1039), null), new YS_SQDGS0Handler().GetEntity(1039), null);
                    Application.DoEvents();
                    Assert.Equal("颌面部CT", Emr.Get<ComboBox>(exam.CurrentApplyControl, "cmbZlxmjc").Text);
                }
            }
            finally
            {
                // The restore runs even when an assertion fails, so later tests see the
                // structured-form settings again.
                SystemUtil.SystemParameters["YS_SFXMKQYY"] = "Y";
                SystemUtil.SystemParameters["YS_NHXYYSQD"] = "N";
            }
        }
    }
}
