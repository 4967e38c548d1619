// Stand-in for the EMR's other modules (Com.Obvivio.OutpatientEMR.*, MedicalRecordCommon; not served here): written from the request forms' callers.
using System.Collections.Generic;
using System.Windows.Forms;
using AxNsoOfficeLib;
using com.obvivio.his.mzbl.model.emr.ext;
using Com.Obvivio.OutpatientEMR.NsOfficeEditor.Entity;

namespace Com.Obvivio.OutpatientEMR.NsOfficeEditor.Entity
{
    public class MedicalRecordFlawEntity
    {
        /// <summary>"0" notice, "1" error, "2" ask to go on.</summary>
        public string CWJB00 { get; set; }
        public string Content { get; set; }
    }

    public class MedicalRecordItemEntity
    {
        public string Code { get; set; }
    }
}

namespace Com.Obvivio.OutpatientEMR.NsOfficeEditor
{
    /// <summary>The document editor's helper: quality rules and data groups/elements. No rules here, so no flaws.</summary>
    public class EditorNsOfficeHandler
    {
        public AxNsoControl axNsoControl1;
        public PatientInfoExtDto inpatient;
        public MedicalRecordItemEntity item;

        public List<MedicalRecordFlawEntity> SaveFilter(string structXml)
        {
            return new List<MedicalRecordFlawEntity>();
        }

        public void InitEditorElement(string editorState, string text)
        {
        }

        public void insertSelect()
        {
        }

        public void SetSection()
        {
        }

        public void AddElement(string userId, string deptId)
        {
        }

        public void SetElement(string userId, string deptId)
        {
        }
    }

    public class PredefineSettingHandler
    {
    }
}

namespace Com.Obvivio.OutpatientEMR.Group
{
    /// <summary>A data group's settings.</summary>
    public class NsOfficeSelectEntity
    {
        public string Yslx00 { get; set; }
        public string Sfxzkz { get; set; }
        public string Mrz000 { get; set; }
    }

    public class NsOfficeSelectHandle
    {
        public NsOfficeSelectEntity GetSelectById(AxNsoControl control, string sectionName)
        {
            return new NsOfficeSelectEntity();
        }

        public void SetSelectById(AxNsoControl control, string sectionName, NsOfficeSelectEntity select)
        {
        }
    }

    /// <summary>The data-group dialog.</summary>
    public class FrmNsOfficeSelect : Form
    {
        public string AddEditFlag;
        public NsOfficeSelectEntity nsOfficeSelect = new NsOfficeSelectEntity();

        public void GetGroup()
        {
        }
    }
}

namespace Com.Obvivio.OutpatientEMR.ElementManage
{
    public class CtrlBLYSCS : UserControl
    {
        public Ys_blys00ExtDTO ElementEntity { get; set; }
    }

    /// <summary>The data-element dialog.</summary>
    public class FrmElementQuote : Form
    {
        public CtrlBLYSCS ctrlBLYSCS = new CtrlBLYSCS();

        public FrmElementQuote(int mode, string deptId, string userId)
        {
            ctrlBLYSCS.ElementEntity = new Ys_blys00ExtDTO();
        }

        public FrmElementQuote(Ys_blys00ExtDTO element, string deptId, string userId)
        {
            ctrlBLYSCS.ElementEntity = element;
        }
    }

    public static class BLYSCommon
    {
        public static Ys_blys00ExtDTO GetControlElement(string name, AxNsoControl control)
        {
            return new Ys_blys00ExtDTO();
        }

        public static void SetControlElement(int mode, string name, Ys_blys00ExtDTO element, AxNsoControl control)
        {
        }
    }
}

namespace Com.Obvivio.OutpatientEMR.Template
{
    /// <summary>The table-size dialog.</summary>
    public class FrmSetTable : Form
    {
        public int ColCount { get; set; }
        public int RowCount { get; set; }
    }
}
