// Stand-in for the EMR shell's framework (Com.Obvivio.PubSystem.*, not served here): written from the request forms' callers.
using System;
using System.Collections;
using System.Windows.Forms;
using com.obvivio.his.model.emr.dto;
using com.obvivio.his.model.emr.ext;

namespace Com.Obvivio.PubSystem.Common.Util
{
    public delegate void RefreshHandler();

    /// <summary>The host's session: signed-in user, department, current patient and visit, system parameters.</summary>
    public static class SystemUtil
    {
        public static string userId;
        public static string userName;
        public static string deptId;
        public static string deptName;
        public static Vw_ys_brxxb0ExtDTO patient;
        public static CurrentRegistrationDto dqghxx00;
        public static HospitalCampus yqxx;
        public static FrmDiagnosesCategory frmDiagnoses_Category;
        public static string gsHospitalCode;
        public static string gsSjghyslb;
        public static string gsSjghysxm;
        public static string secondPath = "";
        public static string yhqbh0;
        public static Hashtable SystemParameters = new Hashtable();

        public static DateTime Now
        {
            get { return DateTime.Now; }
        }

        public static string GetSystemParameter(string name)
        {
            return Convert.ToString(SystemParameters[name]);
        }

        public static string GetSystemParameter(string name, string defaultValue)
        {
            return SystemParameters.ContainsKey(name) ? GetSystemParameter(name) : defaultValue;
        }

        public static void LogError(Exception ex, string message)
        {
            LogHelper.Error(message + " " + ex);
        }
    }

    public class HospitalCampus
    {
        public string Wdwid0 { get; set; }
        public string Yyid00 { get; set; }
    }

    /// <summary>The host's diagnosis dictionary dialog.</summary>
    public class FrmDiagnosesCategory : Form
    {
        public TextBox textBoxX1 = new TextBox();
        public string flage00;
        public string jbmc00;
        public string icd900;
    }

    public static class CommonUIUtil
    {
        private static readonly UserContext context = new UserContext();

        public static UserContext GetCurUserContext()
        {
            return context;
        }
    }

    /// <summary>The signed-in user's codes, read from SystemUtil.</summary>
    public class UserContext
    {
        public string getBm_ygbm00_ygbh00() { return SystemUtil.userId; }
        public string getBm_ygbm00_zwxm00() { return SystemUtil.userName; }
        public string getBm_ygbm00_bmbh00() { return SystemUtil.deptId; }
        public string getBm_bmbm00_bmbh00() { return SystemUtil.deptId; }
        public string getLoginBmbh00() { return SystemUtil.deptId; }
        public string getLoginBmmc00() { return SystemUtil.deptName; }
        public string getBm_ygbm00_sgsrzd() { return "0"; }
    }

    public static class LogHelper
    {
        public static void Error(string message)
        {
            Console.Error.WriteLine(message);
        }
    }
}

// The EMR modules' combo item (Com.Obvivio.OutpatientEMR.Entity.Common), here because CommonHandler makes the lists.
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
