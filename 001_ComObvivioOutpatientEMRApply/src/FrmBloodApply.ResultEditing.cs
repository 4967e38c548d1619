/*
 * Edits result cells in testItemGrid through the comJyjg combo box, which carries the edited cell
 * in its Tag, and switches the form between update and save button states.
 */
using System;
using System.Windows.Forms;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public partial class FrmBloodApply : Form
    {
        /// <summary>
        /// The selected text goes into the cell's Value and the selected index into the cell's Tag;
        /// nothing is written when there is no selection or the row is -1.
        /// </summary>
        private void comJyjg_Leave(object sender, EventArgs e)
        {
            try
            {
                comJyjg.Visible = false;
                int row;
                int column;
                if (comJyjg.Tag != null)
                {
                    // Tag must hold a DataGridViewTextBoxCell; any other type throws here and is
                    // shown by the catch below.
                    row = ((DataGridViewTextBoxCell)comJyjg.Tag).RowIndex;
                    column = ((DataGridViewTextBoxCell)comJyjg.Tag).ColumnIndex;
                    if (comJyjg.SelectedItem != null && row != -1)
                    {
                        testItemGrid.Rows[row].Cells[column].Value = comJyjg.SelectedItem.ToString();
                        testItemGrid.Rows[row].Cells[column].Tag = comJyjg.SelectedIndex;
                    }
                }
                comJyjg.Visible = false;
                testItemGrid.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void comJyjg_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Moving focus to the grid raises Leave if the combo box has focus, so a new value
                // is committed at once.
                testItemGrid.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            setBtnState("Update");
        }

        private void btnConcel_Click(object sender, EventArgs e)
        {
            // Reloads from applyNumber, which discards unsaved grid edits, before restoring the
            // Save button state.
            Bind(applyNumber);
            setBtnState("Save");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
