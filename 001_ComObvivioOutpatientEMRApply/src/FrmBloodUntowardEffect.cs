/*
 * Declares the fields and cleanup for a Windows Forms dialog built from DevComponents DotNetBar
 * controls: a toolbar of command buttons, a panel of text boxes, combo boxes and date pickers, and
 * a docked panel holding a grid with a date-range query strip. Alongside the controls it keeps
 * nullable record and visit identifiers, a patient DTO and two DataTables, which form the state
 * any handler on this form reads and writes. Dispose releases the component container first and
 * then defers to the base Form, so both the container's components and the form's own child
 * controls are released in one call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using com.obvivio.his.model.emr.ext;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public partial class FrmBloodUntowardEffect : System.Windows.Forms.Form
    {
        /// <summary>
        /// MainBar is the toolbar; the ButtonItem fields that follow and the later btnAdd,
        /// btnImport, btnUpdate and btnCancel are the same DotNetBar item type, so every command
        /// here is a toolbar item rather than a standalone button.
        /// </summary>
        private DevComponents.DotNetBar.Bar MainBar;
        private DevComponents.DotNetBar.ButtonItem btnSave;
        private DevComponents.DotNetBar.ButtonItem btnDelete;
        private DevComponents.DotNetBar.ButtonItem btnPrintf;
        private DevComponents.DotNetBar.ButtonItem btnClose;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGhh;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNl;
        private DevComponents.DotNetBar.Controls.TextBoxX txtXb;
        private DevComponents.DotNetBar.Controls.TextBoxX txtXxzxm;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dttFxsj;
        private DevComponents.DotNetBar.LabelX labelX54;
        private DevComponents.DotNetBar.LabelX labelX53;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTbr;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX28;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.Bar SecondaryBar;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;
        /// <summary>
        /// dg_BloodView is a DataGridViewX; the four plain DataGridViewTextBoxColumn fields
        /// Column3, Column5, ClmId and SQDH00 are its typed column slots, so code that reads cells
        /// by column name depends on these names staying unchanged.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dg_BloodView;
        private DevComponents.DotNetBar.ExpandableSplitter expandQueryDate;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX butDateQuery;
        /// <summary>
        /// startDate and endDate pair with butDateQuery and lblXDate as a range filter inside
        /// panelEx1; neither picker is tied to the other, so nothing in these declarations stops a
        /// start date from falling after the end date.
        /// </summary>
        private DevComponents.Editors.DateTimeAdv.DateTimeInput endDate;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput startDate;
        private DevComponents.DotNetBar.LabelX lblXDate;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;
        private DevComponents.DotNetBar.ButtonItem btnAdd;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbKs;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbRh;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbAbo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbYdsxcf;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbYdsxdw;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbYdsxl;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbJwsxs;
        /// <summary>
        /// selICD900 is the only input not taken from DevComponents; it comes from
        /// Medical.Control.DictionarySelector, so that assembly must be referenced for the form to
        /// compile.
        /// </summary>
        private Medical.Control.DictionarySelector.SelectBox selICD900;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbRscs;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbRsys;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCysxdw;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCysxl;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbXdh;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dttKsfysj;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dttKssysj;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbYywg;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtYcxph;
        private DevComponents.DotNetBar.LabelX labelX26;
        private DevComponents.DotNetBar.Controls.TextBoxX txtYcxcj;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBqhjqk;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBrfylczz;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbXdrh;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbXdabo;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dttTbrq;
        private DevComponents.DotNetBar.LabelX labelX33;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRysy;
        private DevComponents.DotNetBar.LabelX labelX32;
        private DevComponents.DotNetBar.Controls.TextBoxX txtXjx;
        private DevComponents.DotNetBar.LabelX labelX31;
        private DevComponents.DotNetBar.Controls.TextBoxX txtXjlzz;
        private DevComponents.DotNetBar.LabelX labelX30;
        private DevComponents.DotNetBar.Controls.TextBoxX txtXjsyq;
        private DevComponents.DotNetBar.LabelX labelX29;
        private DevComponents.DotNetBar.Controls.TextBoxX txtXjyy;
        private DevComponents.DotNetBar.LabelX labelX27;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLccqcs;
        private DevComponents.DotNetBar.LabelX labelX34;
        private DevComponents.DotNetBar.ButtonItem btnImport;
        private DevComponents.DotNetBar.LabelX labelX35;
        private DevComponents.DotNetBar.ButtonItem btnUpdate;
        private DevComponents.DotNetBar.ButtonItem btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SQDH00;

        /// <summary>
        /// These identifiers are Int64? so null can stand for "no value" as distinct from 0; any
        /// code that reads them must check HasValue before using .Value, or an
        /// InvalidOperationException is thrown.
        /// </summary>
        private Int64? _recordId;
        /// <summary>
        /// applyNo is a plain String, so its empty state is null rather than a nullable wrapper,
        /// unlike the three Int64? fields around it.
        /// </summary>
        private String applyNo;
        private Int64? _brid00;
        private Int64? _ghid00;

        /// <summary>
        /// Vw_ys_brxxb0ExtDTO comes from the com.obvivio.his.model.emr.ext namespace, which is why
        /// that using directive is needed at the top.
        /// </summary>
        private Vw_ys_brxxb0ExtDTO _patient;

        /// <summary>
        /// dtMain and dtJymx are System.Data DataTables held at form level, so rows loaded into
        /// them remain available across handlers until they are replaced or the form is closed.
        /// </summary>
        private DataTable dtMain;

        /// <summary>
        /// 检验明细
        /// </summary>
        private DataTable dtJymx;

        /// <summary>
        /// components is the container that Dispose releases; it stays null unless something is
        /// added to it, which the null check in Dispose allows for.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only when disposing is true, because on the finalizer
            // path (disposing false) they may already have been finalized.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not the container existed; Form's own Dispose releases
            // the window handle and the controls in its Controls collection.
            base.Dispose(disposing);
        }
    }
}
