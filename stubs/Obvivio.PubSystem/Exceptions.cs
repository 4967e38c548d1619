// Stand-in for the EMR shell's framework (Com.Obvivio.PubSystem.*, not served here): written from the request forms' callers.
using System;
using System.Windows.Forms;

namespace Com.Obvivio.PubSystem.Common.Exceptions
{
    public class ServiceException : Exception
    {
        public ServiceException(string errMsg, string errInfo) : base(errMsg)
        {
            ErrMsg = errMsg;
            ErrInfo = errInfo;
        }

        public string ErrMsg { get; set; }
        public string ErrInfo { get; set; }
    }

    public enum MessageBoxIconX
    {
        ERROR,
        Error,
        Information,
        关闭,
        止符
    }

    public static class MessageBoxX
    {
        public static void Show(string message, string detail, string title)
        {
            Show(message, detail, title, MessageBoxIconX.Information);
        }

        public static void Show(string message, string detail, string title, MessageBoxIconX icon)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, icon == MessageBoxIconX.Information ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }
    }
}
