// Stand-in for the EMR's other modules (Com.Obvivio.OutpatientEMR.*, MedicalRecordCommon; not served here): written from the request forms' callers.
using System;
using System.Collections;
using System.Reflection;

namespace Com.Obvivio.OutpatientEMR.Entity.Common
{
    /// <summary>One item of a combo list: Name shown, Value kept.</summary>
    public class NameValueEntity
    {
        public NameValueEntity(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }
    }
}

namespace Com.Obvivio.OutpatientEMR.Common.Handler
{
    public class DiagnosesHandler
    {
        /// <summary>The visit's western-medicine diagnoses (PatientDiagnosisExtDto); empty until the data side is there.</summary>
        public ArrayList GetDiagnosesList_xy(long? ghid00)
        {
            return new ArrayList();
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
