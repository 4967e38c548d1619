/*
 * Drives the adverse-reaction report form opened for the current patient. The constructor fills
 * every field and sets the three times to now, so each test starts from a report that saves. Save
 * requires the success message and returns the record id the form keeps in _recordId. Report reads
 * that record back through BloodApplyHandler by Id0000. The tests cover saving and updating the
 * same record, deleting, a print preview, importing from a transfusion request, and listing by a
 * date range.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using com.obvivio.his.model.extdto;
using Com.Obvivio.PubSystem.Common.sqlite;
using Com.Obvivio.PubSystem.Common.Util;
using Xunit;

namespace Com.Obvivio.OutpatientEMR.Apply.Tests
{
    /// <summary>The adverse-reaction report as the example opens it for the current patient.</summary>
    public class FrmBloodUntowardEffectJobTests : IDisposable
    {
        private readonly Form form;

        public FrmBloodUntowardEffectJobTests()
        {
            SqliteQueryMgr.resetInstance();
            form = Emr.Open("FrmBloodUntowardEffect");
            // Each row of the array pairs a control name with the text it gets.
            string[,] values =
            {
                { "cbAbo", "A" }, { "cbRh", "阳性" }, { "selICD900", "贫血" }, { "cbYdsxcf", "悬浮红细胞" }, { "cbYdsxl", "2" },
                { "cbYdsxdw", "U" }, { "cbCysxl", "1" }, { "cbCysxdw", "U" }, { "cbYywg", "正常" }, { "cbXdh", "X1" },
                { "cbXdabo", "A" }, { "cbXdrh", "阳性" }, { "txtBrfylczz", "发热" }, { "txtLccqcs", "停止输血" },
                { "txtBqhjqk", "缓解" }, { "txtYcxcj", "厂家" }, { "txtYcxph", "批号" }
            };
            // GetLength(0) is the number of rows, 17 here.
            for (int i = 0; i < values.GetLength(0); i++)
            {
                Emr.Set(form, values[i, 0], values[i, 1]);
            }
            foreach (string name in new[] { "dttFxsj", "dttKssysj", "dttKsfysj" })
            {
                // The three date-time inputs take a DateTime through Value rather than text.
                Emr.Get<DevComponents.Editors.DateTimeAdv.DateTimeInput>(form, name).Value = DateTime.Now;
            }
        }

        public void Dispose()
        {
            Emr.Close(form);
        }

        private long Save()
        {
            Assert.Contains("保存成功", string.Join("|", Emr.Modal(() => Emr.Call(form, "btnSave_Click"))));
            // .Value throws when the save left no record id, which fails the test.
            return Emr.Get<long?>(form, "_recordId").Value;
        }

        private static Xk_sxblfyExtDTO Report(long id)
        {
            // SingleOrDefault gives null once the report is deleted, and it throws if two records
            // share the id.
            return new BloodApplyHandler().GetSxblfyList(new Xk_sxblfyExtDTO { Id0000 = id }).Cast<Xk_sxblfyExtDTO>().SingleOrDefault();
        }

        [Fact]
        public void SaveAndUpdate_WriteTheReport()
        {
            long id = Save();
            Assert.Equal("发热", Report(id).Fylczz);

            Emr.Call(form, "btnUpdate_Click");
            Emr.Set(form, "txtBrfylczz", "寒战");
            // Saving after Update must write the same record, so the id does not change.
            Assert.Equal(id, Save());

            Assert.Equal("寒战", Report(id).Fylczz);
        }

        [Fact]
        public void Delete_RemovesTheReportOnceConfirmed()
        {
            long id = Save();

            Emr.Modal(() => Emr.Call(form, "btnDelete_Click"));

            Assert.Null(Report(id));
            // After the delete the form also clears its record id to null.
            Assert.Null(Emr.Get<long?>(form, "_recordId"));
        }

        [Fact]
        public void Print_PreviewsTheReportWithThePatient()
        {
            Save();

            string preview = string.Join("|", Emr.Modal(() => Emr.Call(form, "btnPrintf_Click")));

            Assert.Contains(SystemUtil.patient.Brxm00, preview);
        }

        [Fact]
        public void Import_LinksATransfusionRequestAndItsBloodBag()
        {
            // The second argument handles the import dialog. It selects the request numbered 1000
            // and confirms with btnAudit_Click, after which the form takes over that request's
            // fields.
            Emr.Modal(() => Emr.Call(form, "btnImport_Click"), dialog =>
            {
                DataGridView grid = Emr.Get<DataGridView>(dialog, "dg_BloodView");
                // Setting CurrentCell selects that row. Single fails unless exactly one row has
                // the number 1000.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["SQDH00"].Value) == "1000").Cells["SQDH00"];
                Emr.Call(dialog, "btnAudit_Click");
            });

            Assert.Equal("1000", Emr.Get<string>(form, "applyNo"));
            Assert.Equal("悬浮红细胞", Emr.Get<Control>(form, "cbYdsxcf").Text);
            Assert.Equal("X0001", Emr.Get<Control>(form, "cbXdh").Text);
        }

        [Fact]
        public void ListByDate_ShowsReportsOfTheChosenDays()
        {
            long id = Save();
            DataGridView grid = Emr.Get<DataGridView>(form, "dg_BloodView");
            // The rows are bound to DTOs, and the type check skips any row bound to something
            // else.
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.DataBoundItem is Xk_sxblfyExtDTO && ((Xk_sxblfyExtDTO)r.DataBoundItem).Id0000 == id);

            // A range from 30 to 20 days back leaves out the report just saved with today's times,
            // so the grid must end up empty.
            Emr.Get<DevComponents.Editors.DateTimeAdv.DateTimeInput>(form, "startDate").Value = DateTime.Now.AddDays(-30);
            Emr.Get<DevComponents.Editors.DateTimeAdv.DateTimeInput>(form, "endDate").Value = DateTime.Now.AddDays(-20);
            Emr.Call(form, "butDateQuery_Click");

            Assert.Equal(0, grid.Rows.Count);
        }
    }
}
