// Stand-in for FastReport (not served here): a report loads its .frx, takes the registered data tables and
// shows them as plain text in a preview, written from the EMR forms' callers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using FastReport.Preview;

namespace FastReport
{
    public class Report
    {
        private static readonly Regex Field = new Regex(@"\[([^\[\].]+)\.([^\[\]]+)\]");
        private readonly Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>();
        private readonly XmlDocument frx = new XmlDocument();
        private readonly StringBuilder prepared = new StringBuilder();

        public PreviewControl Preview { get; set; }

        public void Load(string path)
        {
            frx.XmlResolver = null;
            frx.Load(path);
        }

        public void RegisterData(DataTable table, string name)
        {
            tables[name] = table;
        }

        /// <summary>
        /// Writes each text object of the bands in order; a data band repeats once per row of its
        /// data source, and [Source.Column] takes that row's value (for other sources, their first row).
        /// </summary>
        public void Prepare()
        {
            prepared.Length = 0;
            Walk(frx.DocumentElement, null, null);
        }

        /// <summary>Shows the prepared text in the preview control, or in a preview window of its own.</summary>
        public void ShowPrepared()
        {
            if (Preview != null)
            {
                Preview.ShowText(prepared.ToString());
                return;
            }
            Form form = new Form();
            form.Text = frx.DocumentElement.GetAttribute("ReportInfo.Name");
            form.Size = new System.Drawing.Size(800, 600);
            form.StartPosition = FormStartPosition.CenterScreen;
            PreviewControl preview = new PreviewControl();
            preview.Dock = DockStyle.Fill;
            preview.ShowText(prepared.ToString());
            form.Controls.Add(preview);
            form.Show();
        }

        private void Walk(XmlElement element, string source, DataRow row)
        {
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child == null)
                {
                    continue;
                }
                if (child.Name == "TextObject")
                {
                    prepared.AppendLine(Expand(child.GetAttribute("Text"), source, row));
                }
                else if (child.Name == "DataBand")
                {
                    DataTable table;
                    string name = child.GetAttribute("DataSource");
                    if (tables.TryGetValue(name, out table) && table != null)
                    {
                        foreach (DataRow dataRow in table.Rows)
                        {
                            Walk(child, name, dataRow);
                            prepared.AppendLine();
                        }
                    }
                }
                else
                {
                    Walk(child, source, row);
                }
            }
        }

        private string Expand(string text, string source, DataRow row)
        {
            return Field.Replace(text, m =>
            {
                DataRow r = row;
                DataTable table;
                if (m.Groups[1].Value != source)
                {
                    r = tables.TryGetValue(m.Groups[1].Value, out table) && table != null && table.Rows.Count > 0 ? table.Rows[0] : null;
                }
                string column = m.Groups[2].Value;
                return r != null && r.Table.Columns.Contains(column) ? Convert.ToString(r[column]) : "";
            });
        }
    }
}

namespace FastReport.Preview
{
    /// <summary>Shows a prepared report as read-only text.</summary>
    public class PreviewControl : UserControl
    {
        private readonly TextBox box = new TextBox();

        public PreviewControl()
        {
            box.Multiline = true;
            box.ReadOnly = true;
            box.ScrollBars = ScrollBars.Both;
            box.Dock = DockStyle.Fill;
            Controls.Add(box);
        }

        public FastReport.Utils.UIStyle UIStyle { get; set; }

        internal void ShowText(string text)
        {
            box.Text = text;
        }
    }
}

namespace FastReport.Utils
{
    public enum UIStyle
    {
        Office2007Black
    }

    public static class Res
    {
        /// <summary>Reports here have no texts of their own to translate.</summary>
        public static void LoadLocale(string path)
        {
        }
    }
}
