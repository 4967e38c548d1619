/*
 * Shows, inside a resident control, a CtrlBloodQuery built with the argument "1". The child is
 * created only when Load fires, takes this control's CloseForm and is docked to fill the host.
 * Dispose frees the components container and then the base control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Obvivio.PubSystem.ResidentControl;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    /// <summary>
    /// 送检医生你所申请过的输血申请
    /// </summary>
    public class CtrlBloodQuery_Sjys : ResidentControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Constructors
        /// <summary>
        /// 构造方法
        /// </summary>
        public CtrlBloodQuery_Sjys()
        {
            // Wires the Load handler; without this call the embedded query is never created or
            // added.
            InitializeComponent();
        }
        #endregion

        #region Events
        /// <summary>
        /// 载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlBloodQuery_Sjys_Load(object sender, EventArgs e)
        {
            CtrlBloodQuery ctrlBloodQuery_Sjys = new CtrlBloodQuery("1");  // 传1是跟开单医生查询框区分开来
            // Passes on the host's CloseForm, so the embedded query gets the same value the host
            // was given.
            ctrlBloodQuery_Sjys.CloseForm = CloseForm;
            ctrlBloodQuery_Sjys.Dock = DockStyle.Fill;
            this.Controls.Add(ctrlBloodQuery_Sjys);
        }
        #endregion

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
            // CtrlBloodQuery_Sjys
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CtrlBloodQuery_Sjys";
            this.Load += new System.EventHandler(this.CtrlBloodQuery_Sjys_Load);
            this.ResumeLayout(false);
        }
    }
}
