// Stand-in for the StartReport ActiveX editor (AxSTARTREPORTLib.AxStartReport; not served here): a plain
// control that keeps the document's text in an editable box, written from CtrlStartReportApply's calls.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace AxSTARTREPORTLib
{
    public class AxStartReport : Control, ISupportInitialize
    {
        private readonly TextBox box = new TextBox();

        public AxStartReport()
        {
            box.Multiline = true;
            box.ScrollBars = ScrollBars.Both;
            box.Dock = DockStyle.Fill;
            Controls.Add(box);
        }

        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void OpenFromString(string content)
        {
            box.Text = content;
        }

        /// <summary>Files are read and written in the ANSI code page, as the callers read templates.</summary>
        public void OpenFromFile(string path)
        {
            box.Text = File.ReadAllText(path, Encoding.Default);
        }

        public void SaveToFile(string path, int format)
        {
            File.WriteAllText(path, box.Text, Encoding.Default);
        }

        /// <summary>Prints the text on the default printer.</summary>
        public void PrintDoc(int copies)
        {
            using (PrintDocument printDocument = new PrintDocument())
            {
                printDocument.PrintPage += (s, e) => e.Graphics.DrawString(box.Text, box.Font, Brushes.Black, e.MarginBounds);
                printDocument.Print();
            }
        }
    }
}
