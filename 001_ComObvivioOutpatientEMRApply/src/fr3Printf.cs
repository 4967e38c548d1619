/*
 * Shows a FastReport report in a preview form. The report layout is loaded from the FrxReport
 * folder under the startup path. Each constructor first builds the designer controls, then creates
 * the report, points its Preview at the embedded previewControl1, loads the file named by frxwj0
 * and registers the given DataTables as data sources. It finally calls Prepare and ShowPrepared,
 * so the rendered pages appear inside this form rather than in a separate window. Any exception
 * during this sequence is shown in a message box, and the form is still constructed, with an empty
 * preview.
 */
using Com.Obvivio.PubSystem.Common.Util;
using FastReport.Preview;
using System;
using System.Data;
using System.Windows.Forms;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public class fr3Printf : Form
    {
        private PreviewControl previewControl1;
        private FastReport.Report FReport;
        /// <summary>
        /// Built from Application.StartupPath plus SystemUtil.secondPath, so secondPath is expected
        /// to begin with a slash; frxwj0 is appended as a file name.
        /// </summary>
        private string thisFolder = Application.StartupPath + SystemUtil.secondPath + "/FrxReport/";

        public fr3Printf(string frxwj0, DataTable tableMain)
        {
            InitializeComponent();
            try
            {
                FReport = new FastReport.Report();
                // Assigning Preview before ShowPrepared sends the output into the embedded
                // control. InitializeComponent must run first so previewControl1 exists.
                FReport.Preview = previewControl1;
                FReport.Load(thisFolder + frxwj0);

                if (tableMain != null)
                {
                    // The report file must refer to this table by the name "A". When tableMain is
                    // null nothing is registered, and the report prepares without this source.
                    FReport.RegisterData(tableMain, "A");
                }

                FReport.Prepare();
                FReport.ShowPrepared();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "打印", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public fr3Printf(string frxwj0, string tableName, DataTable tableMain)
        {
            InitializeComponent();
            try
            {
                FReport = new FastReport.Report();
                FReport.Preview = previewControl1;
                FReport.Load(thisFolder + frxwj0);

                if (tableMain != null)
                {
                    // Same sequence as the first constructor, except the caller chooses the name
                    // the report uses for tableMain.
                    FReport.RegisterData(tableMain, tableName);
                }

                FReport.Prepare();
                FReport.ShowPrepared();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "打印", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public fr3Printf(string frxwj0, DataTable tableMain, DataTable tableChild)
        {
            InitializeComponent();
            try
            {
                FReport = new FastReport.Report();
                FReport.Preview = previewControl1;
                FReport.Load(thisFolder + frxwj0);

                if (tableMain != null)
                {
                    // The main table is registered as "A" and the child table as "B". Both are
                    // registered only when tableMain is not null, so tableChild is ignored when
                    // tableMain is null.
                    FReport.RegisterData(tableMain, "A");
                    FReport.RegisterData(tableChild, "B");
                }

                FReport.Prepare();
                FReport.ShowPrepared();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "打印", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.previewControl1 = new FastReport.Preview.PreviewControl();
            this.SuspendLayout();
            // 
            // previewControl1
            // 
            this.previewControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.previewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewControl1.Font = new System.Drawing.Font("宋体", 9F);
            this.previewControl1.Location = new System.Drawing.Point(0, 0);
            this.previewControl1.Name = "previewControl1";
            this.previewControl1.Size = new System.Drawing.Size(832, 461);
            this.previewControl1.TabIndex = 0;
            this.previewControl1.UIStyle = FastReport.Utils.UIStyle.Office2007Black;
            // 
            // fr3Printf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 461);
            this.Controls.Add(this.previewControl1);
            this.Name = "fr3Printf";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印";
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
