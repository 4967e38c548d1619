// Stand-in for the EMR's other modules (Com.Obvivio.OutpatientEMR.*, MedicalRecordCommon; not served here): written from the request forms' callers.
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using Com.Obvivio.PubSystem.Common.sqlite;
using com.obvivio.his.model.emr.ext;

namespace Com.Obvivio.OutpatientEMR.Common.Handler
{
    public class DiagnosesHandler
    {
        /// <summary>The visit's western-medicine diagnoses (PatientDiagnosisExtDto), from the HIS database.</summary>
        public ArrayList GetDiagnosesList_xy(long? ghid00)
        {
            ArrayList list = new ArrayList();
            foreach (DataRow row in SqliteQueryMgr.getInstance().queryDataServiceOracle("SELECT Zdmc00, Icd900 FROM YS_BRZDXX WHERE Ghid00 = @p0 ORDER BY Zdid00", ghid00).Rows)
            {
                PatientDiagnosisExtDto diagnosis = new PatientDiagnosisExtDto();
                diagnosis.Zdmc00 = Convert.ToString(row["Zdmc00"]);
                diagnosis.Icd900 = Convert.ToString(row["Icd900"]);
                list.Add(diagnosis);
            }
            return list;
        }
    }
}

namespace Com.Obvivio.OutpatientEMR.MedicalRecordCommon
{
    public static class OtherTool
    {
        /// <summary>Copies the readable properties of source into the same-named writable ones of a new TDst.</summary>
        public static TDst SetProperties<TSrc, TDst>(TSrc source) where TDst : new()
        {
            TDst target = new TDst();
            foreach (PropertyInfo p in typeof(TDst).GetProperties())
            {
                PropertyInfo s = typeof(TSrc).GetProperty(p.Name);
                if (source != null && s != null && p.CanWrite && p.PropertyType.IsAssignableFrom(s.PropertyType))
                {
                    p.SetValue(target, s.GetValue(source, null), null);
                }
            }
            return target;
        }
    }
}

namespace Com.Obvivio.OutpatientEMR.MedicalRecordCommon.Util
{
    public static class MzblSystemUtil
    {
        public static string GetSystemParameter(string name, string defaultValue)
        {
            return Com.Obvivio.PubSystem.Common.Util.SystemUtil.GetSystemParameter(name, defaultValue);
        }

        public static void LogError(Exception ex, string message)
        {
            Com.Obvivio.PubSystem.Common.Util.SystemUtil.LogError(ex, message);
        }
    }
}

namespace Com.Obvivio.OutpatientEMR.MedicalRecordCommon.Sevicetransfer
{
    public class OutPutData
    {
        public Hashtable BeanMap = new Hashtable();
    }

    /// <summary>The record module's entry to the same service layer as Com.Obvivio.PubSystem.Common.Sevicetransfer.</summary>
    public static class GetOutPutDataFromService
    {
        public static OutPutData GetOutPutData(string serviceCode, Hashtable table)
        {
            OutPutData data = new OutPutData();
            data.BeanMap = Com.Obvivio.PubSystem.Common.Sevicetransfer.GetOutPutDataFromService.GetOutPutData(serviceCode, table).BeanMap;
            return data;
        }
    }
}

namespace Com.Obvivio.OutpatientEMR.MedicalRecordCommon.ktjk
{
    /// <summary>The signing-key check before a document is signed; no key device here, so it passes.</summary>
    public static class KtHandler
    {
        public static bool Sign(object data, object cert, string userId)
        {
            return true;
        }
    }
}
