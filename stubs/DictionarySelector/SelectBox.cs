// Stand-in for Medical.Control.DictionarySelector (not served here): the selector box and its settings,
// written from the EMR forms' designer code. Its dictionary queries are not here yet.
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

    /// <summary>A text box for a dictionary value; ReturnObject receives the chosen entry's fields.</summary>
    public class SelectBox : UserControl
    {
        private readonly TextBox box = new TextBox();

        public SelectBox()
        {
            box.Dock = DockStyle.Fill;
            Controls.Add(box);
            Height = box.PreferredHeight;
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
    }
}
