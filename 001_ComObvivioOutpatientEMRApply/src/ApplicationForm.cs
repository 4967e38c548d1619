/*
 * Hosts one of two apply-form editing controls, filling the whole form, for the ApplyFormExtDto
 * passed in. The constructor only stores it. The Load handler reads system parameter YS_SQDKJ and
 * creates CtrlStartReportApply when it equals "1", or CtrlNsOfficeEditorApply for any other value.
 * It then docks the control and binds it to sqd. The child gets BindParent as its refresh
 * callback, which sets DialogResult to OK.
 */
using Com.Obvivio.PubSystem.Common.Exceptions;
using Com.Obvivio.PubSystem.Common.Util;
using com.obvivio.his.model.emr.ext;
using System;
using System.Windows.Forms;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public class ApplicationForm : Form
    {
        /// <summary>
        /// Stored by the constructor and read only in the Load handler, where it is bound into the
        /// chosen child control.
        /// </summary>
        private ApplyFormExtDto sqd;
        public CtrlStartReportApply ctrlStartReportApply;
        public CtrlNsOfficeEditorApply ctrlNsOfficeEditorApply;
        private System.ComponentModel.IContainer components = null;

        public ApplicationForm(ApplyFormExtDto sqd)
        {
            InitializeComponent();
            this.sqd = sqd;
        }

        private void ApplicationForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (SystemUtil.GetSystemParameter("YS_SQDKJ", "0") == "1")
                {
                    // This branch passes an extra "1" argument and hides btnDelete. The other
                    // branch shows btnSaveExit instead. Both bind with the same arguments.
                    ctrlStartReportApply = new CtrlStartReportApply(null, new RefreshHandler(BindParent), "1");
                    ctrlStartReportApply.Dock = DockStyle.Fill;
                    ctrlStartReportApply.btnDelete.Visible = false;
                    this.Controls.Add(ctrlStartReportApply);
                    ctrlStartReportApply.Bind(null, sqd, null, "N");
                }
                else
                {
                    ctrlNsOfficeEditorApply = new CtrlNsOfficeEditorApply(null, new RefreshHandler(BindParent));
                    ctrlNsOfficeEditorApply.Dock = DockStyle.Fill;
                    ctrlNsOfficeEditorApply.btnSaveExit.Visible = true;
                    this.Controls.Add(ctrlNsOfficeEditorApply);
                    ctrlNsOfficeEditorApply.Bind(null, sqd, null, "N");
                }
            }
            catch (ServiceException ex)
            {
                // A ServiceException shows its own ErrMsg and ErrInfo. Any other exception shows
                // Message, with the full ToString as detail.
                MessageBoxX.Show(ex.ErrMsg, ex.ErrInfo, "申请单", MessageBoxIconX.止符);
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "申请单", MessageBoxIconX.止符);
            }
        }

        /// <summary>
        /// Invoked by the child control through RefreshHandler. Setting DialogResult on a form
        /// shown with ShowDialog closes it and returns OK to the caller.
        /// </summary>
        private void BindParent()
        {
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ApplicationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 593);
            this.Name = "ApplicationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "申请单";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ApplicationForm_Load);
            this.ResumeLayout(false);
        }
    }
}
