/*
 * Hosts a CtrlBloodQuery created with the argument "2" inside this resident control. The
 * constructor hooks the Load handler through InitializeComponent. When Load fires, the child is
 * built, given this control's CloseForm and docked to fill the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    /// <summary>
    /// 用于科主任用的检验取血控件
    /// </summary>
    public class CtrlBloodQuery_Kzr : Com.Obvivio.PubSystem.ResidentControl.ResidentControl
    {
        private System.ComponentModel.IContainer components = null;

        public CtrlBloodQuery_Kzr()
        {
            InitializeComponent();
        }
        private void CtrlBloodQuery_Sjys_Load(object sender, EventArgs e)
        {
            // The child is built only when the Load event fires, so it receives CloseForm as it
            // stands at that moment.
            CtrlBloodQuery CtrlXyApplyChaoshao = new CtrlBloodQuery("2");
            CtrlXyApplyChaoshao.CloseForm = this.CloseForm;
                    CtrlXyApplyChaoshao.Dock = DockStyle.Fill;
                    this.Controls.Add(CtrlXyApplyChaoshao);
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
            // CtrlBloodQuery_Kzr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CtrlBloodQuery_Sjys";
            this.Load += new System.EventHandler(this.CtrlBloodQuery_Sjys_Load);
            this.ResumeLayout(false);
        }
    }
}
