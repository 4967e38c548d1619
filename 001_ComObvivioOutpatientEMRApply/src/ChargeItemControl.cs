/*
 * Shows a request form that lists charge items in a grid with a checkbox column, restores earlier
 * selections and keeps an estimated total in step with the checks. Load fills the grid and inputs
 * through base-class helpers, then wires the click handler. Each click commits the checkbox edit,
 * recomputes the total and marks the form modified. Save turns the checked rows into content rows,
 * appends a diagnosis row and a note row, and passes the list to SaveSqzcnr. The four empty
 * subclasses reuse the form unchanged.
 */
using Com.Obvivio.PubSystem.Common.Util;
using com.obvivio.his.model.emr.ext;
using System;
using System.Collections;
using System.Windows.Forms;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    /// <summary>
    /// Request form for a template's charge items (exam type "1"): patient line, the template's
    /// items with their charges (BindDgv), the estimated total, the diagnosis and a note. Save
    /// writes the checked items plus the diagnosis and note rows.
    /// </summary>
    public class ChargeItemControl : ApplicationFormControl
    {
        private Label lblTitle;
        private Label lblBrxx;
        private DataGridView dgvXm;
        private Label lblGj;
        private ComboBox cmbJbzd;
        private TextBox txtBz;

        public ChargeItemControl()
        {
            InitializeComponent();
        }

        private void ChargeItemControl_Load(object sender, EventArgs e)
        {
            lblTitle.Text = sqdgs0Ext != null ? sqdgs0Ext.Sqdmc0 : "";
            lblBrxx.Text = SystemUtil.patient.Brxm00 + "  " + SystemUtil.patient.Brxb00 + "  " + SystemUtil.patient.Brnl00 + "  " + SystemUtil.deptName + "  " + SystemUtil.gsSjghysxm;
            BindDgv(dgvXm, "", false);
            if (listSqzcnr != null)
            {
                // Saved items are checked again by item code.
                foreach (ApplyContentExtDto item in listSqzcnr)
                {
                    // Every row whose hidden item code matches is checked, so duplicate codes in
                    // the grid are all restored.
                    foreach (DataGridViewRow row in dgvXm.Rows)
                    {
                        if (Convert.ToString(row.Cells["dgv_Zcxmbh"].Value) == item.Zcxmbh)
                        {
                            row.Cells["dgv_Select"].Value = true;
                        }
                    }
                }
            }
            lblGj.Text = GetTotal(dgvXm);
            BindJbzd(cmbJbzd);
            BindNr(Controls);
            dgvXm.CellContentClick += new DataGridViewCellEventHandler(dgvXm_CellContentClick);
        }

        private void dgvXm_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A checkbox click stays an uncommitted edit until the cell is left; committing first
            // lets GetTotal read the new value instead of the previous one.
            dgvXm.CommitEdit(DataGridViewDataErrorContexts.Commit);
            lblGj.Text = GetTotal(dgvXm);
            modify = true;
            if (SetButtonEnable != null)
            {
                SetButtonEnable();
            }
        }

        /// <summary>
        /// Returns false without saving when no item is checked.
        /// </summary>
        public override bool Save()
        {
            ArrayList list = new ArrayList();
            foreach (DataGridViewRow row in dgvXm.Rows)
            {
                // Convert.ToString gives "True" only for a checked cell; an unchecked or never-set
                // cell gives "False" or an empty string and is skipped.
                if (Convert.ToString(row.Cells["dgv_Select"].Value) == "True")
                {
                    ApplyContentExtDto item = new ApplyContentExtDto();
                    item.Zcxmbh = Convert.ToString(row.Cells["dgv_Zcxmbh"].Value);
                    item.Zcxmmc = Convert.ToString(row.Cells["dgv_Zcxmmc"].Value);
                    item.Sl0000 = 1;
                    list.Add(item);
                }
            }
            if (list.Count == 0)
            {
                MessageBox.Show("申请单至少要选择一个项目！", lblTitle.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Two checked rows give a list of four: the two items, then this diagnosis row keyed
            // by cmbJbzd.Tag, then the note row.
            ApplyContentExtDto zd = new ApplyContentExtDto();
            zd.Zcxmbh = cmbJbzd.Tag.ToString();
            zd.Zcxmmc = "临床诊断";
            zd.Zcxmnr = cmbJbzd.Text;
            list.Add(zd);
            // The note row is the single object placed in txtBz.Tag at construction, so each save
            // overwrites its text rather than building a new row.
            ApplyContentExtDto bz = txtBz.Tag as ApplyContentExtDto;
            bz.Zcxmnr = txtBz.Text;
            list.Add(bz);
            SaveSqzcnr(list);
            return true;
        }

        /// <summary>
        /// Columns with an empty header are hidden. The grid is added to Controls first so its Fill
        /// dock takes only the space the top and bottom docked controls leave.
        /// </summary>
        private void InitializeComponent()
        {
            lblTitle = new Label();
            lblBrxx = new Label();
            dgvXm = new DataGridView();
            lblGj = new Label();
            cmbJbzd = new ComboBox();
            txtBz = new TextBox();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 30;
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblBrxx.Dock = DockStyle.Top;
            lblBrxx.Height = 24;
            dgvXm.Dock = DockStyle.Fill;
            dgvXm.AllowUserToAddRows = false;
            dgvXm.RowHeadersVisible = false;
            dgvXm.Columns.Add(new DataGridViewCheckBoxColumn());
            dgvXm.Columns[0].Name = "dgv_Select";
            dgvXm.Columns[0].Width = 30;
            string[,] columns = { { "dgv_Xmmc00", "项目" }, { "dgv_Sfje00", "金额" }, { "dgv_Zcxmmc", "申请项目" }, { "dgv_Zcxmbh", "" }, { "dgv_Sfxmid", "" }, { "dgv_Zlxmid", "" } };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                dgvXm.Columns.Add(columns[i, 0], columns[i, 1]);
                dgvXm.Columns[columns[i, 0]].ReadOnly = true;
                dgvXm.Columns[columns[i, 0]].Visible = columns[i, 1] != "";
            }
            lblGj.Dock = DockStyle.Bottom;
            cmbJbzd.Dock = DockStyle.Bottom;
            cmbJbzd.Tag = "lczd";
            txtBz.Dock = DockStyle.Bottom;
            ApplyContentExtDto bz = new ApplyContentExtDto();
            bz.Zcxmbh = "bz";
            bz.Zcxmmc = "备注";
            txtBz.Tag = bz;
            Controls.Add(dgvXm);
            Controls.Add(lblBrxx);
            Controls.Add(lblTitle);
            Controls.Add(cmbJbzd);
            Controls.Add(txtBz);
            Controls.Add(lblGj);
            Name = "ChargeItemControl";
            Size = new System.Drawing.Size(700, 450);
            Load += new EventHandler(ChargeItemControl_Load);
        }
    }

    /// <summary>Treatment request (type "2"): the same charge-item form.</summary>
    public class TreatmentItemControl : ChargeItemControl
    {
    }

    /// <summary>Template 1001: the same charge-item form.</summary>
    public class GeneralApplyControl : ChargeItemControl
    {
    }

    /// <summary>Template 1007: the same charge-item form.</summary>
    public class PathwayApplyControl : ChargeItemControl
    {
    }

    /// <summary>Template 1009: the same charge-item form.</summary>
    public class OralCtRequestForm : ChargeItemControl
    {
    }
}
