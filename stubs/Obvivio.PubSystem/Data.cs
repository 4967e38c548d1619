// Stand-in for the EMR shell's framework (Com.Obvivio.PubSystem.*, not served here): written from the request forms' callers.
// The data side (service codes, handlers, SQL) answers empty here; the stand-in HIS database comes later.
using System;
using System.Collections;
using System.Data;
using com.obvivio.his.model.emr.ext;

namespace Com.Obvivio.PubSystem.Common.Sevicetransfer
{
    public class OutPutData
    {
        public Hashtable BeanMap = new Hashtable();
    }

    public static class GetOutPutDataFromService
    {
        public static object GetSelectObject(string serviceCode, object dto)
        {
            return null;
        }

        public static OutPutData GetOutPutData(string serviceCode, Hashtable table)
        {
            return new OutPutData();
        }
    }
}

namespace Com.Obvivio.PubSystem.Common.Handler
{
    public static class ExamHandler
    {
        public static ApplyFormExtDto2 SaveApply(ApplyFormExtDto2 apply)
        {
            return apply;
        }

        public static ApplyFormExtDto2 GetApply(long sqid00, string ghid00)
        {
            return null;
        }

        public static DataTable GetApplyList(string ghid00)
        {
            return new DataTable();
        }
    }

    public static class CommonHandler
    {
        public static ArrayList getComboxList(string nameCol, string valueCol, string from, string where, string p1, string p2, int top)
        {
            return new ArrayList();
        }

        public static ArrayList getComboxList(string p1, string p2, string nameCol, string valueCol, string from, string where)
        {
            return new ArrayList();
        }

        public static ArrayList getComboxList(string p1, string p2, string nameCol, string valueCol, string from, string where, string p3, string p4, int top)
        {
            return new ArrayList();
        }

        public static object getSeqValue(string seqName)
        {
            return 0;
        }
    }
}

namespace Com.Obvivio.PubSystem.Common.sqlite
{
    public class SqliteQueryMgr
    {
        private static readonly SqliteQueryMgr instance = new SqliteQueryMgr();

        public static SqliteQueryMgr getInstance()
        {
            return instance;
        }

        public DataTable queryDataServiceOracle(string sql)
        {
            return new DataTable();
        }
    }
}
