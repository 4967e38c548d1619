// Stand-in for the EMR's other modules (Com.Obvivio.OutpatientEMR.*, MedicalRecordCommon; not served here): written from the request forms' callers.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxNsoOfficeLib;
using com.obvivio.his.model.emr.ext;
using com.obvivio.his.mzbl.model.emr.ext;
using Com.Obvivio.OutpatientEMR.Common.Handler;
using Com.Obvivio.OutpatientEMR.NsOfficeEditor.Entity;
using Com.Obvivio.PubSystem.Common.Util;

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
    /// <summary>
    /// The document editor's helper: quality rules and data groups/elements. No rules here, so no flaws; data elements
    /// are filled from the current patient and visit.
    /// </summary>
    public class EditorNsOfficeHandler
    {
        public AxNsoControl axNsoControl1;
        public PatientInfoExtDto inpatient;
        public MedicalRecordItemEntity item;

        public List<MedicalRecordFlawEntity> SaveFilter(string structXml)
        {
            return new List<MedicalRecordFlawEntity>();
        }

        /// <summary>
        /// Fills the document's data elements by their names (Reserve2, colon aside) from the host's session and the
        /// visit's diagnoses; other elements (the request's own 检查项目/检查部位 among them) keep their text.
        /// </summary>
        public void InitEditorElement(string editorState, string text)
        {
            Vw_ys_brxxb0ExtDTO patient = SystemUtil.patient;
            long? ghid00 = SystemUtil.dqghxx00.Ghid00;
            List<string> diagnoses = new List<string>();
            foreach (PatientDiagnosisExtDto diagnosis in new DiagnosesHandler().GetDiagnosesList_xy(ghid00))
            {
                diagnoses.Add(diagnosis.Zdmc00);
            }
            Dictionary<string, string> values = new Dictionary<string, string>
            {
                { "姓名", patient.Brxm00 }, { "性别", patient.Brxb00 }, { "年龄", patient.Brnl00 }, { "科别", SystemUtil.deptName },
                { "住院号", patient.Ghh000 }, { "挂号号", patient.Ghh000 }, { "床号", "" }, { "主诉", "" },
                { "临床诊断", string.Join("，", diagnoses) }, { "申请日期", SystemUtil.Now.ToString("yyyy-MM-dd") }, { "申请医师", SystemUtil.userName },
            };
            foreach (string name in axNsoControl1.GetAllControlNameByCurrentDoc().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string value;
                if (values.TryGetValue(axNsoControl1.GetNewControlProp(name, "Reserve2").Replace(":", "").Replace("：", ""), out value))
                {
                    axNsoControl1.SetNewControlText(name, value);
                }
            }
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
