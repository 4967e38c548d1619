// Stand-in for Medical.Control.DictionarySelector (not served here): the selector box and its settings,
// written from the EMR forms' designer code. It reads its configured table from the stand-in HIS database.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Medical.Control.DictionarySelector
{
    public enum SelectMatch
    {
        Start,
        Pinyin
    }

    /// <summary>A dictionary column shown by the selector (held in the forms' resources).</summary>
    [Serializable]
    public class FieldEntity
    {
    }

    /// <summary>A dictionary column the selector matches on (held in the forms' resources).</summary>
    [Serializable]
    public class SelectFieldEntity
    {
    }

    /// <summary>Where the selector's dictionary comes from and how it is shown.</summary>
    [Serializable]
    public class SelectSettingEntity
    {
        private readonly List<FieldEntity> fieldList = new List<FieldEntity>();
        private readonly List<SelectFieldEntity> selectFieldList = new List<SelectFieldEntity>();

        public List<FieldEntity> FieldList { get { return fieldList; } }
        public List<SelectFieldEntity> SelectFieldList { get { return selectFieldList; } }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Remark { get; set; }
        public string TableName { get; set; }
        public string CTableName { get; set; }
        public string NameField { get; set; }
        public string IdField { get; set; }
        public string WhereClause { get; set; }
        public string OrderClause { get; set; }
        public DataSet GlobalDataSet { get; set; }
        public bool KeepConn { get; set; }
        public string Displayname { get; set; }
        public string ColorField { get; set; }
        public string BlobField { get; set; }
        public Size SelectorSize { get; set; }
        public bool SmallForm { get; set; }
        public string Top { get; set; }
        public string PageCount { get; set; }
        public bool PageFlag { get; set; }
        public int SortNumber { get; set; }
        public SelectMatch SelectMatch { get; set; }
        public bool BlnTree { get; set; }
        public string TreeTableName { get; set; }
        public string TreeCTableName { get; set; }
        public string TreeLevelChildField { get; set; }
        public string TreeLevelField { get; set; }
        public int TreeLevelNumber { get; set; }
        public string TreeLevelParentField { get; set; }
        public string TreeLevelType { get; set; }
        public string TreeMatchField { get; set; }
        public string TreeMatchFieldType { get; set; }
        public string TreeMatchType { get; set; }
        public string TreeNameField { get; set; }
        public string TreeOrderClause { get; set; }
        public string TreeValueField { get; set; }
        public string TreeWhereClause { get; set; }
    }

    /// <summary>
    /// A text box for a dictionary value. Typing lists the entries of Setting.TableName whose NameField starts with
    /// the text (Start) or holds it (Pinyin), within WhereClause and by OrderClause; the one picked (Enter or a click)
    /// becomes the text, and ReturnObject receives its fields.
    /// </summary>
    public class SelectBox : UserControl
    {
        private readonly TextBox box = new TextBox();
        private readonly ListBox entries = new ListBox();
        private readonly ToolStripDropDown dropDown = new ToolStripDropDown();
        private readonly ToolStripControlHost host;
        private DataTable found;
        private bool picking;

        public SelectBox()
        {
            box.Dock = DockStyle.Fill;
            Controls.Add(box);
            Height = box.PreferredHeight;
            entries.IntegralHeight = false;
            host = new ToolStripControlHost(entries);
            host.AutoSize = false;
            host.Size = new Size(300, 160);
            dropDown.Items.Add(host);
            dropDown.AutoClose = true;
            box.TextChanged += delegate { if (box.Focused && !picking) Find(); };
            box.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Down && dropDown.Visible) entries.Focus();
                if (e.KeyCode == Keys.Enter && found != null && found.Rows.Count > 0) Pick(Math.Max(entries.SelectedIndex, 0));
            };
            entries.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) Pick(entries.SelectedIndex); };
            entries.MouseClick += delegate { Pick(entries.SelectedIndex); };
        }

        public SelectSettingEntity Setting { get; set; }
        public DataSet GlobalDataSet { get; set; }
        public Hashtable ReturnObject { get; set; }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }

        private void Find()
        {
            if (Setting == null || string.IsNullOrEmpty(Setting.TableName) || box.Text.Trim() == "")
            {
                dropDown.Close();
                return;
            }
            string sql = "SELECT * FROM " + Setting.TableName + " WHERE " + Setting.NameField + " LIKE @p0"
                + (string.IsNullOrEmpty(Setting.WhereClause) ? "" : " AND (" + Setting.WhereClause + ")")
                + (string.IsNullOrEmpty(Setting.OrderClause) ? "" : " ORDER BY " + Setting.OrderClause) + " LIMIT 50";
            found = Com.Obvivio.PubSystem.Common.sqlite.SqliteQueryMgr.getInstance().queryDataServiceOracle(sql, (Setting.SelectMatch == SelectMatch.Pinyin ? "%" : "") + box.Text.Trim() + "%");
            entries.Items.Clear();
            foreach (DataRow row in found.Rows)
            {
                entries.Items.Add(Convert.ToString(row[Setting.NameField]));
            }
            if (found.Rows.Count > 0)
            {
                host.Size = Setting.SelectorSize.IsEmpty ? host.Size : Setting.SelectorSize;
                dropDown.Show(this, new Point(0, Height));
                box.Focus();
            }
            else
            {
                dropDown.Close();
            }
        }

        private void Pick(int index)
        {
            if (index < 0 || found == null || index >= found.Rows.Count)
            {
                return;
            }
            if (ReturnObject != null)
            {
                ReturnObject.Clear();
                foreach (DataColumn column in found.Columns)
                {
                    ReturnObject[column.ColumnName] = found.Rows[index][column];
                }
            }
            picking = true;
            box.Text = Convert.ToString(found.Rows[index][Setting.NameField]);
            picking = false;
            dropDown.Close();
            box.Focus();
        }
    }
}
