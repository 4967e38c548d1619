/*
 * Drives the blood-request query screens as the signed-in doctor (user 1001) and as the department
 * head (user 1002). Each test first saves a new request through the application form, then opens a
 * role's query host and runs an audit or commit handler on that request's row. It checks the
 * messages and the stored request. The seed's 200 ml request counts toward the same day's total.
 * So 2 U (400 ml that day) stays with the doctor, 6 U (800 ml) needs the head, and 14 U (1600 ml)
 * goes beyond the head.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using com.obvivio.his.model.extdto;
using Com.Obvivio.PubSystem.Common.sqlite;
using Com.Obvivio.PubSystem.Common.Util;
using Xunit;

namespace Com.Obvivio.OutpatientEMR.Apply.Tests
{
    /// <summary>
    /// Blood application query and audit, as the senior doctor (1001, signed in) and the department head (1002).
    /// The seed holds today's submitted request 1000 of 2 U (200 ml) for the patient.
    /// </summary>
    public class CtrlBloodQueryTests : IDisposable
    {
        /// <summary>
        /// Resets the SQLite query manager so that each test starts from the seeded data.
        /// </summary>
        public CtrlBloodQueryTests()
        {
            SqliteQueryMgr.resetInstance();
        }

        /// <summary>
        /// Switches the global user back to 1001, because SignInAsHead changes static state that
        /// later tests read.
        /// </summary>
        public void Dispose()
        {
            SystemUtil.userId = "1001";
            SystemUtil.userName = "张明";
        }

        /// <summary>
        /// The flag chooses between the two priority radio buttons before the request is saved in
        /// units "U". The method returns the new request's number.
        /// </summary>
        private static string NewRequest(string units, bool urgent = false)
        {
            using (Form form = Emr.Open("FrmBloodApply"))
            {
                Emr.Get<RadioButton>(form, urgent ? "rbJjyx" : "rbCgyx").Checked = true;
                return FrmBloodApplyTests.SaveRequest(form, "悬浮红细胞", units, "U");
            }
        }

        /// <summary>
        /// Opens the role's query as the example does and runs a button on the request's row, listed among
        /// those this role has not (or, reviewed, has) approved; returns the messages.
        /// </summary>
        private static string Run(string host, string sqdh00, string button, bool reviewed = false)
        {
            using (Form form = Emr.Open(host))
            {
                // The query control sits inside the host form's first control, and Single fails if
                // the host holds more than one of them.
                CtrlBloodQuery query = form.Controls[0].Controls.OfType<CtrlBloodQuery>().Single();
                Emr.Get<RadioButton>(query, "rbChecked").Checked = reviewed;
                DataGridView grid = Emr.Get<DataGridView>(query, "dg_BloodView");
                // Selects the request's own cell so the handler acts on this row. Single throws if
                // the request is missing from the role's list.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["SQDH00"].Value) == sqdh00).Cells["SQDH00"];
                // Messages shown during the handler are collected by Emr.Modal and joined with
                // "|", so Contains can match any one of them.
                return string.Join("|", Emr.Modal(() => Emr.Call(query, button)));
            }
        }

        /// <summary>The request's status and sex as the role's list shows them, or null when it is not listed.</summary>
        private static string Listed(string host, string sqdh00)
        {
            using (Form form = Emr.Open(host))
            {
                CtrlBloodQuery query = form.Controls[0].Controls.OfType<CtrlBloodQuery>().Single();
                // SingleOrDefault gives null when this role's list does not hold the request.
                DataGridViewRow row = Emr.Get<DataGridView>(query, "dg_BloodView").Rows.Cast<DataGridViewRow>().SingleOrDefault(r => Convert.ToString(r.Cells["SQDH00"].Value) == sqdh00);
                return row == null ? null : row.Cells["SQZTMC"].Value + " " + row.Cells["XB0000"].Value;
            }
        }

        private static void SignInAsHead()
        {
            SystemUtil.userId = "1002";
            SystemUtil.userName = "李华";
        }

        [Fact]
        public void SeniorDoctor_AuditsAndSubmitsARequestUnder800ml()
        {
            string sqdh00 = NewRequest("2");

            // 2 U is 200 ml, plus the seed's 200 ml makes 400 ml, which is under 800. So the
            // doctor's own audit submits it.
            Assert.Contains("提交成功", Run("CtrlBloodQuery_Sjys", sqdh00, "btnAudit_Click"));

            Xk_sxsq00ExtDTO request = FrmBloodApplyTests.Request(sqdh00);
            Assert.Equal(1001, request.Spysbh);
            Assert.Equal("1", request.Sqzt00);
        }

        [Fact]
        public void DepartmentHead_SubmitsWhatReaches800mlThatDay()
        {
            // 6 U is 600 ml, plus 200 ml makes 800 ml. The doctor's audit does not submit, and
            // committing from the reviewed list is turned away.
            string sqdh00 = NewRequest("6");
            Assert.DoesNotContain("提交成功", Run("CtrlBloodQuery_Sjys", sqdh00, "btnAudit_Click"));
            Assert.Contains("需经过科主任提交", Run("CtrlBloodQuery_Sjys", sqdh00, "btnCommit_Click", true));
            SignInAsHead();

            Assert.Contains("提交成功", Run("CtrlBloodQuery_Kzr", sqdh00, "btnAudit_Click"));

            Xk_sxsq00ExtDTO request = FrmBloodApplyTests.Request(sqdh00);
            // The head's user id is stored as the request's department-head approver, and the
            // status becomes "1".
            Assert.Equal(1002, request.Kzr000);
            Assert.Equal("1", request.Sqzt00);
        }

        [Fact]
        public void DailyVolume_From1600mlLeavesTheSubmitToTheMedicalOffice()
        {
            // 14 U is 1400 ml, plus 200 ml makes 1600 ml. Even the head's audit and commit leave
            // the status at "0".
            string sqdh00 = NewRequest("14");
            SignInAsHead();

            Assert.DoesNotContain("提交成功", Run("CtrlBloodQuery_Kzr", sqdh00, "btnAudit_Click"));
            Assert.Contains("需经过医务科提交", Run("CtrlBloodQuery_Kzr", sqdh00, "btnCommit_Click", true));

            Assert.Equal("0", FrmBloodApplyTests.Request(sqdh00).Sqzt00);
        }

        [Fact]
        public void AuditRoles_EachRoleApprovesOnceAndSubmitsOnlyAfterItsOwnApproval()
        {
            string small = NewRequest("1");
            SignInAsHead();

            // The head cannot commit before approving. After one approval, a second approval from
            // the reviewed list is refused.
            Assert.Contains("科主任未审批", Run("CtrlBloodQuery_Kzr", small, "btnCommit_Click"));
            Run("CtrlBloodQuery_Kzr", small, "btnAudit_Click");
            Assert.Contains("科主任已经审批", Run("CtrlBloodQuery_Kzr", small, "btnAudit_Click", true));
        }

        [Fact]
        public void DailyVolume_AnUrgentRequestReachesTheDepartmentHeadOnlyFrom800ml()
        {
            // An urgent 2 U request makes 400 ml that day. The doctor lists it, but the head's
            // list does not show it.
            string sqdh00 = NewRequest("2", true);

            Assert.Equal("暂存 女", Listed("CtrlBloodQuery_Sjys", sqdh00));
            Assert.Null(Listed("CtrlBloodQuery_Kzr", sqdh00));
        }
    }
}
