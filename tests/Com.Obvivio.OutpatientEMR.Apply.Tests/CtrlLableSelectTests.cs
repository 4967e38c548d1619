/*
 * Checks the label-select control's two ways of changing its check. A click toggles the check and
 * calls SelectChange with the control itself. Setting IsChecked in code changes the check without
 * calling SelectChange.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Com.Obvivio.OutpatientEMR.Apply.Tests
{
    public class CtrlLableSelectTests
    {
        /// <summary>
        /// Exposes the protected OnClick, so a test can click without any mouse input.
        /// </summary>
        private class ClickableLableSelect : CtrlLableSelect
        {
            public void PerformClick()
            {
                OnClick(EventArgs.Empty);
            }
        }

        [Fact]
        public void Click_TogglesTheCheckAndReportsEachChange()
        {
            using (Form form = new Form())
            {
                ClickableLableSelect select = new ClickableLableSelect();
                form.Controls.Add(select);
                // The form is shown so that the control is created before it is clicked.
                form.Show();
                List<object> changes = new List<object>();
                select.SelectChange = changes.Add;

                select.PerformClick();
                Assert.True(select.IsChecked);
                select.PerformClick();
                Assert.False(select.IsChecked);
                // Two clicks toggle the check on and then off, and each one passes the control
                // itself to SelectChange.
                Assert.Equal(new object[] { select, select }, changes);
            }
        }

        [Fact]
        public void IsChecked_SetsTheCheckWithoutReportingAChange()
        {
            using (Form form = new Form())
            {
                ClickableLableSelect select = new ClickableLableSelect();
                form.Controls.Add(select);
                form.Show();
                bool reported = false;
                select.SelectChange = delegate { reported = true; };

                select.IsChecked = true;

                Assert.True(select.IsChecked);
                Assert.False(reported);
            }
        }
    }
}
