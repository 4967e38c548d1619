/*
 * A selectable label that pairs a name label with a check-mark label. Clicking the control or
 * either label toggles the mark and calls SelectChange with the control itself. The item code, id
 * and amount are only stored for callers. The display properties push their values straight into
 * the two child labels. IsChecked and the mark's visibility are kept in step by both the IsChecked
 * setter and the click handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    /// <summary>
    /// 可选择的LABEL
    /// </summary>
    public class CtrlLableSelect : UserControl
    {
        public delegate void SelectChangeHandler(object obj);//选择变化的委托
        /// <summary>
        /// This is a public delegate field rather than an event. Null means there is no listener,
        /// and it is called only from clicks, not when IsChecked is set in code.
        /// </summary>
        public SelectChangeHandler SelectChange =null;//引用委托

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSelect;
        public System.Windows.Forms.Label lblMc;

        private String zcxmmc;
        [Description("组成项目名称")]
        [Category("扩展属性")]
        public String ItemName
        {
            get { return zcxmmc; }
            set { zcxmmc = value; lblMc.Text = zcxmmc;
            // The width is recomputed only while the mark is docked right. For example, a 53-pixel
            // name label plus the 16-pixel mark gives a width of 69. With any other dock the width
            // stays unchanged.
            if (dock_Select == DockStyle.Right)
            {
                this.Width = lblMc.Width + lblSelect.Width;
            }
            }
        }

        private DockStyle dock_Select = DockStyle.Right;
      
        private String zcxmbh;
        [Description("组成项目编号")]
        [Category("扩展属性")]
        public String ItemCode
        {
            get { return zcxmbh; }
            set { zcxmbh = value; }
        }

        private Int64? sqzcid;
        [Description("申请组成id")]
        [Category("扩展属性")]
        public Int64? Sqzcid
        {
            get { return sqzcid; }
            set { sqzcid = value; }
        }

        private Double sfje00;
        [Description("收费金额")]
        [Category("扩展属性")]
        public Double ChargeAmount
        {
            get { return sfje00; }
            set { sfje00 = value; }
        }

        private Boolean sfxz00;
        [Description("是否选中")]
        [Category("扩展属性")]
        public Boolean IsChecked
        {
            get { return sfxz00; }
            set { sfxz00 = value; lblSelect.Visible = sfxz00; }
        }

        private Boolean sfxsbk;
        [Category("扩展属性")]
        [Description("是否显示边框")]
        public Boolean ShowBorder
        {
            get { return sfxsbk; }
            set
            {
                sfxsbk = value;
                if (sfxsbk)
                {
                    lblMc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                }
                else
                {
                    lblMc.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }
            }
        }

        private ContentAlignment textAlign_My = ContentAlignment.TopLeft;

        [Description("文本对齐方式")]
        [Category("扩展属性")]
        public ContentAlignment TextAlign_My
        {
            get { return textAlign_My; }
            // The same alignment goes to both labels so the name and the mark line up.
            set { textAlign_My = value; lblMc.TextAlign = textAlign_My; lblSelect.TextAlign = textAlign_My; }
        }

        private Boolean sfxsmc = true;
        [Category("扩展属性")]
        [Description("是否显示名称")]
        public Boolean ShowName
        {
            get { return sfxsmc; }
            set { sfxsmc = value; lblMc.Visible = sfxsmc; }
        }

        [Category("扩展属性")]
        [Description("勾的对齐方式")]
        public DockStyle Dock_Select
        {
            get { return dock_Select; }
            // Changing the dock does not resize the control; only the ItemName setter recomputes
            // the width.
            set { dock_Select = value; lblSelect.Dock = dock_Select; }
        }
        public CtrlLableSelect()
        {
            InitializeComponent();
        }

        private void lblMc_Click(object sender, EventArgs e)
        {
            // The mark's visibility is flipped first and the field copies it, so every click
            // inverts the current state.
            lblSelect.Visible = !lblSelect.Visible;
            this.sfxz00 = lblSelect.Visible;
            if (SelectChange != null)
            {
                // The control itself is passed so one handler can serve many instances.
                SelectChange(this);
            }
        }

        private void CtrlLableSelect_Load(object sender, EventArgs e)
        {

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
            this.lblSelect = new System.Windows.Forms.Label();
            this.lblMc = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSelect
            // 
            this.lblSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSelect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelect.ForeColor = System.Drawing.Color.Green;
            this.lblSelect.Location = new System.Drawing.Point(49, 0);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(16, 13);
            this.lblSelect.TabIndex = 108;
            this.lblSelect.Tag = "1&上颌前部";
            this.lblSelect.Text = "√";
            this.lblSelect.Visible = false;
            this.lblSelect.Click += new System.EventHandler(this.lblMc_Click);
            // 
            // lblMc
            // 
            this.lblMc.AutoSize = true;
            this.lblMc.Location = new System.Drawing.Point(0, 0);
            this.lblMc.Name = "lblMc";
            this.lblMc.Size = new System.Drawing.Size(53, 12);
            this.lblMc.TabIndex = 107;
            this.lblMc.Tag = "";
            this.lblMc.Text = "组成名称";
            this.lblMc.Click += new System.EventHandler(this.lblMc_Click);
            // 
            // CtrlLableSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.lblMc);
            this.Name = "CtrlLableSelect";
            this.Size = new System.Drawing.Size(65, 13);
            this.Load += new System.EventHandler(this.CtrlLableSelect_Load);
            this.Click += new System.EventHandler(this.lblMc_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
