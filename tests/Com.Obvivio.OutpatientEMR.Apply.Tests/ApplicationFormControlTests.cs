/*
 * Checks ApplicationFormControl.GetTotal against small two-column grids: a check-box column and an
 * amount column. It sums the amounts of checked rows only and returns the sum as a string.
 */
using System.Windows.Forms;
using Xunit;

namespace Com.Obvivio.OutpatientEMR.Apply.Tests
{
    public class ApplicationFormControlTests
    {
        /// <summary>
        /// Arguments come in pairs of check value and amount. Turning off AllowUserToAddRows keeps
        /// the trailing new-row out of the rows being summed.
        /// </summary>
        private static DataGridView ChargeGrid(params object[] selectAndAmount)
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "dgv_Select" });
            grid.Columns.Add("dgv_Sfje00", "金额");
            grid.AllowUserToAddRows = false;
            for (int i = 0; i < selectAndAmount.Length; i += 2)
            {
                grid.Rows.Add(selectAndAmount[i], selectAndAmount[i + 1]);
            }
            return grid;
        }

        [Fact]
        public void GetTotal_AddsTheAmountsOfCheckedRowsOnly()
        {
            using (ApplicationFormControl control = new ApplicationFormControl())
            {
                DataGridView grid = ChargeGrid(true, 12.5, false, 100.0, true, 30.0, null, 7.0);

                // 12.5 + 30.0 = 42.5. The unchecked 100.0 row and the null-check 7.0 row are left
                // out, and the expected text uses the current culture's number format.
                Assert.Equal((42.5).ToString(), control.GetTotal(grid));
            }
        }

        [Fact]
        public void GetTotal_CountsACheckedRowWithoutAmountAsZero()
        {
            using (ApplicationFormControl control = new ApplicationFormControl())
            {
                Assert.Equal("0", control.GetTotal(ChargeGrid()));
                // A checked row with a null amount adds 0, so the total is just the 5.
                Assert.Equal("5", control.GetTotal(ChargeGrid(true, null, true, 5.0)));
            }
        }
    }
}
