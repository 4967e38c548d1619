/*
 * Drives the blood-transfusion form that Emr.Open shows for the current patient, with a fresh form
 * for each test that Dispose closes. SaveRequest fills the required fields and saves. Request
 * reads the stored row back by request number through BloodApplyHandler. The tests follow a saved
 * request through submit, delete, print, reopening, cancelling an edit and a save the data
 * refuses. They check the stored status Sqzt00 against the form's status text and its button and
 * panel states. SaveRequest and Request are internal static, so they can be used with any form
 * passed in.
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
    /// <summary>The blood-transfusion application as the example opens it for the current patient.</summary>
    public class FrmBloodApplyTests : IDisposable
    {
        private readonly Form form;

        public FrmBloodApplyTests()
        {
            // This runs before each test, because xUnit creates a new instance of the class for
            // every test.
            SqliteQueryMgr.resetInstance();
            form = Emr.Open("FrmBloodApply");
        }

        public void Dispose()
        {
            Emr.Close(form);
        }

        /// <summary>Fills in and saves a request on the form; returns its number.</summary>
        internal static string SaveRequest(Form form, string component, string amount, string unit)
        {
            Emr.Set(form, "cbAbo", "A");
            Emr.Set(form, "cbRh", "阳性");
            Emr.Set(form, "selICD900", "贫血");
            Emr.Set(form, "cbYdsxcf", component);
            Emr.Set(form, "cbYdsxl", amount);
            Emr.Set(form, "cbYdsxdw", unit);
            // The texts Emr.Modal returns are joined with "|". The success text must be among them
            // before the request number is trusted.
            Assert.Contains("保存成功", string.Join("|", Emr.Modal(() => Emr.Call(form, "btnSave_Click"))));
            // applyNumber is the private field holding the number the save produced.
            return Emr.Get<string>(form, "applyNumber");
        }

        internal static Xk_sxsq00ExtDTO Request(string sqdh00)
        {
            Xk_sxsq00ExtDTO condition = new Xk_sxsq00ExtDTO();
            // Only the request number is set as the condition. SingleOrDefault gives null when
            // nothing matches, which the delete tests rely on, and it throws if two rows match.
            condition.Sqdh00 = sqdh00;
            return new BloodApplyHandler().getBloodApplyList(condition).Cast<Xk_sxsq00ExtDTO>().SingleOrDefault();
        }

        [Fact]
        public void FillInAndSave_StoresTheRequestUnsubmitted()
        {
            string sqdh00 = SaveRequest(form, "悬浮红细胞", "2", "U");

            Xk_sxsq00ExtDTO saved = Request(sqdh00);
            // A saved request is stored with status "0", which Submit changes to "1".
            Assert.Equal("0", saved.Sqzt00);
            // The amount typed as "2" is stored as the number 2.0.
            Assert.Equal(2.0, saved.Sxsl00);
            Assert.Equal("暂存", Emr.Get<Control>(form, "txtZt").Text);
            // groupPanel1 is disabled once the save succeeds, so the fields cannot be edited until
            // Update is pressed.
            Assert.False(Emr.Get<Control>(form, "groupPanel1").Enabled);
            Assert.Equal(5, Emr.Get<DataGridView>(form, "testItemGrid").Rows.Count);
        }

        [Fact]
        public void Submit_MarksTheSavedRequestSubmitted()
        {
            string sqdh00 = SaveRequest(form, "悬浮红细胞", "2", "U");

            Emr.Modal(() => Emr.Call(form, "btnCommit_Click"));

            Assert.Equal("1", Request(sqdh00).Sqzt00);
            Assert.Equal("提交", Emr.Get<Control>(form, "txtZt").Text);
        }

        [Fact]
        public void Delete_RemovesTheRequestOnceConfirmed()
        {
            string sqdh00 = SaveRequest(form, "新鲜冰冻血浆", "200", "ml");

            Emr.Modal(() => Emr.Call(form, "btnDelete_Click"));

            Assert.Null(Request(sqdh00));
            // After the delete the form clears its request number to an empty string.
            Assert.Equal("", Emr.Get<string>(form, "applyNumber"));
        }

        [Fact]
        public void Print_PreviewsTheRequestWithThePatient()
        {
            SaveRequest(form, "悬浮红细胞", "2", "U");

            string preview = string.Join("|", Emr.Modal(() => Emr.Call(form, "btnPrintf_Click")));

            // The preview texts returned by Emr.Modal must include the current patient's name.
            Assert.Contains(SystemUtil.patient.Brxm00, preview);
        }

        [Fact]
        public void EarlierRequests_AreListedWhenTheFormOpens()
        {
            string sqdh00 = SaveRequest(form, "悬浮红细胞", "2", "U");

            // A second form is opened the same way. The using block disposes it, while the first
            // form stays for Dispose.
            using (Form again = Emr.Open("FrmBloodApply"))
            {
                DataGridView history = Emr.Get<DataGridView>(again, "dg_BloodView");
                Assert.Contains(history.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["ClmId"].Value) == sqdh00);
                Assert.Equal("1", Emr.Get<ComboBox>(again, "cbJwsxs").SelectedValue);
            }
        }

        [Fact]
        public void ReadOnlyView_ShowsASubmittedRequestLocked()
        {
            string sqdh00 = SaveRequest(form, "悬浮红细胞", "3", "U");
            Emr.Modal(() => Emr.Call(form, "btnCommit_Click"));

            // Show raises the form's Load event, so the stored request can only be checked after
            // it.
            using (FrmBloodApply view = new FrmBloodApply(sqdh00, true))
            {
                view.Show();
                Assert.Equal("提交", Emr.Get<Control>(view, "txtZt").Text);
                Assert.Equal("3", Emr.Get<Control>(view, "cbYdsxl").Text);
                // A submitted request opened with true must keep its fields locked.
                Assert.False(Emr.Get<Control>(view, "groupPanel1").Enabled);
            }
        }

        [Fact]
        public void CancelEdit_ReturnsToTheSavedState()
        {
            SaveRequest(form, "悬浮红细胞", "2", "U");
            // Update puts the form into edit mode before the amount is changed to 9.
            Emr.Call(form, "btnUpdate_Click");
            Emr.Set(form, "cbYdsxl", "9");

            Emr.Call(form, "btnConcel_Click");

            // Cancel restores the saved amount 2 instead of the 9 typed after Update.
            Assert.Equal("2", Emr.Get<Control>(form, "cbYdsxl").Text);
            Assert.True(Emr.Get<DevComponents.DotNetBar.ButtonItem>(form, "btnUpdate").Enabled);
            Assert.False(Emr.Get<DevComponents.DotNetBar.ButtonItem>(form, "btnSave").Enabled);
        }

        [Fact]
        public void Save_RefusedByTheDataForAPatientWithoutId_ShowsWhyAndKeepsNothing()
        {
            // SystemUtil.patient is shared by every test. The id is saved here and put back in
            // finally, so later tests still have a patient id.
            long? brid00 = SystemUtil.patient.Brid00;
            SystemUtil.patient.Brid00 = null;
            try
            {
                using (Form unknown = Emr.Open("FrmBloodApply"))
                {
                    Emr.Set(unknown, "cbAbo", "A");
                    Emr.Set(unknown, "cbRh", "阳性");
                    Emr.Set(unknown, "selICD900", "贫血");
                    Emr.Set(unknown, "cbYdsxcf", "悬浮红细胞");
                    Emr.Set(unknown, "cbYdsxl", "2");
                    Emr.Set(unknown, "cbYdsxdw", "U");

                    // The refusal message shown must name the XK_SXSQ00.Brid00 column.
                    Assert.Contains("XK_SXSQ00.Brid00", string.Join("|", Emr.Modal(() => Emr.Call(unknown, "btnSave_Click"))));
                    // Whatever applyNumber holds after the refusal must match no stored request,
                    // so nothing was kept.
                    Assert.Null(Request(Emr.Get<string>(unknown, "applyNumber")));
                }
            }
            finally
            {
                SystemUtil.patient.Brid00 = brid00;
            }
        }
    }
}
