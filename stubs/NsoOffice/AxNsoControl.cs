// Stand-in for the NSO office-document ActiveX editor (AxNsoOfficeLib.AxNsoControl; not served here): a plain
// control that keeps the document in memory and answers the EMR forms' calls from it, written from those callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using NsoOfficeLib;

namespace AxNsoOfficeLib
{
    /// <summary>
    /// The document is an XML tree under DocObjContent: Section (data group) and NewCtrl (data element)
    /// nodes with an Id and their properties as attributes, text in a Content_Text child, plus Image and
    /// Table nodes. Files hold that XML. The control lists the nodes in a grid; a row is the cursor's
    /// place and the text column is editable.
    /// </summary>
    public class AxNsoControl : Control, ISupportInitialize
    {
        private const string Root = "DocObjContent";
        private const string Section = "Section";
        private const string NewCtrl = "NewCtrl";
        private const string ImageNode = "Image";
        private const string ContentText = "Content_Text";

        private readonly DataGridView grid = new DataGridView();
        private readonly List<XmlElement> rows = new List<XmlElement>();
        private XmlDocument doc;
        private XmlElement current;
        private int cursor;
        private string fileName;
        private bool modified;
        private bool protect;
        private bool filling;
        private int imageCount;

        public AxNsoControl()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("Name", "");
            grid.Columns.Add("Text", "");
            grid.Columns[0].ReadOnly = true;
            grid.CurrentCellChanged += (s, e) =>
            {
                if (!filling && grid.CurrentRow != null)
                {
                    Select(rows[grid.CurrentRow.Index]);
                }
            };
            grid.CellEndEdit += (s, e) =>
            {
                SetText(rows[e.RowIndex], Convert.ToString(grid.Rows[e.RowIndex].Cells[1].Value));
                Modify();
            };
            grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && rows[e.RowIndex].Name == Section && NsoSectionDBClick != null)
                {
                    NsoSectionDBClick(this, new _INsoControlEvents_NsoSectionDBClickEvent());
                }
            };
            grid.MouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Left && NsoLButtonDown != null)
                {
                    NsoLButtonDown(this, new _INsoControlEvents_NsoLButtonDownEvent());
                }
            };
            grid.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right)
                {
                    return;
                }
                int row = grid.HitTest(e.X, e.Y).RowIndex;
                if (row >= 0)
                {
                    grid.CurrentCell = grid.Rows[row].Cells[0];
                }
                if (NsoRButtonUp != null)
                {
                    NsoRButtonUp(this, new _INsoControlEvents_NsoRButtonUpEvent());
                }
            };
            Controls.Add(grid);
            CreateNew(null);
        }

        public event _INsoControlEvents_NsoFileModifyChangedEventHandler NsoFileModifyChanged;
        public event _INsoControlEvents_NsoFileOpenCompletedEventHandler NsoFileOpenCompleted;
        public event _INsoControlEvents_NsoFileSavedCompletedEventHandler NsoFileSavedCompleted;
        public event _INsoControlEvents_NsoLButtonDownEventHandler NsoLButtonDown;
        public event _INsoControlEvents_NsoRButtonUpEventHandler NsoRButtonUp;
        public event _INsoControlEvents_NsoSectionDBClickEventHandler NsoSectionDBClick;

        /// <summary>
        /// OcxState is stored and never read, whereas an AxHost wrapper such as the real
        /// AxNsoControl hands it to the ActiveX control to restore its saved settings.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #region document and file

        public void CreateNew(string kind)
        {
            doc = new XmlDocument();
            doc.LoadXml("<" + Root + "/>");
            fileName = null;
            modified = false;
            current = null;
            cursor = 0;
            Fill();
        }

        /// <summary>Opens a file of this control's XML; any other content opens as an empty document.</summary>
        public void OpenDocument(string path, int mode)
        {
            CreateNew(null);
            try
            {
                XmlDocument loaded = new XmlDocument();
                loaded.XmlResolver = null;
                loaded.Load(path);
                if (loaded.DocumentElement.Name == Root)
                {
                    doc = loaded;
                }
            }
            catch (XmlException)
            {
            }
            fileName = path;
            Fill();
            if (NsoFileOpenCompleted != null)
            {
                NsoFileOpenCompleted(this, new _INsoControlEvents_NsoFileOpenCompletedEvent());
            }
        }

        public void Save()
        {
            if (fileName != null)
            {
                doc.Save(fileName);
            }
            SetDocModified2(false);
            Saved();
        }

        /// <summary>Writes a copy; the open file stays the one being edited.</summary>
        public void SaveAs(string path)
        {
            doc.Save(path);
            Saved();
        }

        public void Close()
        {
            CreateNew(null);
        }

        public bool IsDocModified()
        {
            return modified;
        }

        public void SetDocModified()
        {
            SetDocModified2(true);
        }

        public void SetDocModified2(bool value)
        {
            modified = value;
            if (NsoFileModifyChanged != null)
            {
                NsoFileModifyChanged(this, new _INsoControlEvents_NsoFileModifyChangedEvent());
            }
        }

        public void ProtectDoc(bool value)
        {
            protect = value;
            Fill();
        }

        public void ShowRecension(WdRecesionState state)
        {
        }

        #endregion

        #region toolbars, focus and listeners (nothing to show or hook here)

        public void SetMenuBarVisible(bool visible)
        {
        }

        public void SetSpecificToolBarVisible(string name, bool visible)
        {
        }

        public void SetCustomToolbarVisible(string name, bool visible)
        {
        }

        public void SetFocus2()
        {
            grid.Focus();
        }

        public void AddFileListener()
        {
        }

        public void RemoveFileListener()
        {
        }

        public void AddGlobalDocumentListener()
        {
        }

        public void RemoveGlobalDocumentListener()
        {
        }

        public void SetGlobalDocumentListener(bool open, bool close, bool paste, bool delete)
        {
        }

        public void AddMouseListener(int mode)
        {
        }

        public void RemoveMouseListener()
        {
        }

        public void AddKeyListener(int mode)
        {
        }

        #endregion

        #region clipboard (text of the current structure)

        public void SetCanCopyWithStruct(bool value)
        {
        }

        public void Copy()
        {
            if (current != null && GetText(current) != "")
            {
                Clipboard.SetText(GetText(current));
            }
        }

        public void Cut()
        {
            Copy();
            if (current != null && !protect)
            {
                SetText(current, "");
                Changed();
            }
        }

        public void PasteAtCurrentCursor()
        {
            if (current != null && !protect && Clipboard.ContainsText())
            {
                SetText(current, GetText(current) + Clipboard.GetText());
                Changed();
            }
        }

        #endregion

        #region structure

        /// <summary>Data element names, each followed by a comma.</summary>
        public string GetAllControlNameByCurrentDoc()
        {
            return Names(NewCtrl);
        }

        /// <summary>Section names, each followed by a comma.</summary>
        public string GetAllSectionNamesByCurrentDoc()
        {
            return Names(Section);
        }

        public string GetAllSectAndNewCtrlContentByCurrentDoc2(string sectionKinds, string controlKinds, int a, int b)
        {
            return StructXml();
        }

        public string GetStructsXmlInfoByParament(string sectionProp, string controlProp, string filter, string region, string other)
        {
            return StructXml();
        }

        public string GetControlBySelectArea()
        {
            return "";
        }

        public string GetObjectBySelectArea()
        {
            return "";
        }

        public string GetSelectText()
        {
            return "";
        }

        public string GetCurrentRegionName()
        {
            return "";
        }

        public string GetCurrentControlName()
        {
            return current != null && current.Name == NewCtrl ? current.GetAttribute("Id") : "";
        }

        /// <summary>The innermost section holding the current structure.</summary>
        public string GetCurrentSectionName()
        {
            XmlElement e = current;
            while (e != null && e.Name != Section)
            {
                e = e.ParentNode as XmlElement;
            }
            return e == null ? "" : e.GetAttribute("Id");
        }

        public void JumpToOnePostion(int position)
        {
            cursor = Math.Max(0, Math.Min(position, rows.Count));
        }

        /// <summary>Puts the cursor after the structure and everything inside it.</summary>
        public void CursorJumpOutOfOneStruct(string name, int mode)
        {
            XmlElement e = Find(name, Section) ?? Find(name, NewCtrl);
            if (e == null)
            {
                return;
            }
            cursor = rows.IndexOf(e) + 1;
            while (cursor < rows.Count && Inside(rows[cursor], e))
            {
                cursor++;
            }
        }

        public int GetNewControlBegin(string name)
        {
            return rows.IndexOf(Find(name, NewCtrl));
        }

        public int GetCursorAbsoluteScreenXPoint()
        {
            return 0;
        }

        public int GetStructScreenStartXPoint(string name)
        {
            return 0;
        }

        public string GetNewControlProp(string name, string prop)
        {
            return Prop(Find(name, NewCtrl), prop);
        }

        public string GetSectionProp(string name, string prop)
        {
            return Prop(Find(name, Section), prop);
        }

        public void SetSectionProp(string name, string prop, string value)
        {
            XmlElement e = Find(name, Section);
            if (e != null)
            {
                e.SetAttribute(XmlConvert.EncodeLocalName(prop), value);
                Changed();
            }
        }

        public void SetNewControlText(string name, string text)
        {
            XmlElement e = Find(name, NewCtrl);
            if (e != null)
            {
                SetText(e, text);
                Changed();
            }
        }

        public void InsertSectionAtCurrentCursor(string name, string text)
        {
            XmlElement e = doc.CreateElement(Section);
            e.SetAttribute("Id", name);
            SetText(e, text ?? "");
            Insert(e);
        }

        public void DeleteSection(string name)
        {
            Remove(Find(name, Section));
        }

        public void DeleteNewControl(string name)
        {
            Remove(Find(name, NewCtrl));
        }

        public void SelectOneNewCtrl(string name)
        {
            Select(Find(name, NewCtrl));
        }

        public void SelectOneSection(string name)
        {
            Select(Find(name, Section));
        }

        #endregion

        #region tables and images

        public void InsertTable(string name, int columns, int rowCount)
        {
            XmlElement e = doc.CreateElement("Table");
            e.SetAttribute("Id", name);
            e.SetAttribute("Cols", columns.ToString());
            e.SetAttribute("Rows", rowCount.ToString());
            Insert(e);
        }

        public void AddImageObject(string path, int mode)
        {
            AddImage(Convert.ToBase64String(File.ReadAllBytes(path)));
        }

        /// <summary>Inserts the image at the cursor and returns its name.</summary>
        public string AddSignaturePicBase64(string base64, int mode)
        {
            return AddImage(base64);
        }

        public void DeleteImage(string name)
        {
            Remove(Find(name, ImageNode));
        }

        public bool SetImageDeleteProtection(string name, bool value)
        {
            XmlElement e = Find(name, ImageNode);
            if (e != null)
            {
                e.SetAttribute("DeleteProtection", value ? "1" : "0");
            }
            return e != null;
        }

        public void SetImageSize(string name, int width, int height)
        {
            XmlElement e = Find(name, ImageNode);
            if (e != null)
            {
                e.SetAttribute("Width", width.ToString());
                e.SetAttribute("Height", height.ToString());
                Changed();
            }
        }

        public void SetParaLineSpacing(int mode, int spacing)
        {
        }

        #endregion

        #region model

        private string AddImage(string base64)
        {
            string name;
            do
            {
                name = ImageNode + (++imageCount);
            }
            while (Find(name, ImageNode) != null);
            XmlElement e = doc.CreateElement(ImageNode);
            e.SetAttribute("Id", name);
            e.SetAttribute("Data", base64);
            Insert(e);
            return name;
        }

        private XmlElement Find(string name, string kind)
        {
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName(kind))
            {
                if (e.GetAttribute("Id") == name)
                {
                    return e;
                }
            }
            return null;
        }

        private static string Prop(XmlElement e, string prop)
        {
            return e == null ? "" : e.GetAttribute(XmlConvert.EncodeLocalName(prop));
        }

        private static bool Inside(XmlNode node, XmlNode container)
        {
            for (XmlNode n = node.ParentNode; n != null; n = n.ParentNode)
            {
                if (n == container)
                {
                    return true;
                }
            }
            return false;
        }

        private string Names(string kind)
        {
            string names = "";
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName(kind))
            {
                names += e.GetAttribute("Id") + ",";
            }
            return names;
        }

        /// <summary>The sections and data elements with their text, without images and tables.</summary>
        private string StructXml()
        {
            XmlElement copy = (XmlElement)doc.DocumentElement.CloneNode(true);
            foreach (string kind in new[] { ImageNode, "Table" })
            {
                XmlNodeList found = copy.GetElementsByTagName(kind);
                while (found.Count > 0)
                {
                    found[0].ParentNode.RemoveChild(found[0]);
                }
            }
            return copy.OuterXml;
        }

        private static string GetText(XmlElement e)
        {
            XmlNode text = e[ContentText];
            return text == null ? "" : text.InnerText;
        }

        private void SetText(XmlElement e, string value)
        {
            XmlNode text = e[ContentText];
            if (text == null)
            {
                text = e.PrependChild(e.OwnerDocument.CreateElement(ContentText));
            }
            text.InnerText = value ?? "";
        }

        private void Insert(XmlElement e)
        {
            if (cursor < rows.Count)
            {
                rows[cursor].ParentNode.InsertBefore(e, rows[cursor]);
            }
            else
            {
                doc.DocumentElement.AppendChild(e);
            }
            Changed();
            Select(e);
        }

        private void Remove(XmlElement e)
        {
            if (e == null)
            {
                return;
            }
            if (current != null && (current == e || Inside(current, e)))
            {
                current = null;
            }
            cursor = rows.IndexOf(e);
            e.ParentNode.RemoveChild(e);
            Changed();
        }

        private void Select(XmlElement e)
        {
            if (e == null)
            {
                return;
            }
            current = e;
            cursor = rows.IndexOf(e) + 1;
            if (grid.CurrentRow == null || grid.CurrentRow.Index != cursor - 1)
            {
                filling = true;
                grid.CurrentCell = grid.Rows[cursor - 1].Cells[0];
                filling = false;
            }
        }

        private void Changed()
        {
            Fill();
            Modify();
        }

        private void Modify()
        {
            if (!modified)
            {
                SetDocModified2(true);
            }
        }

        private void Saved()
        {
            if (NsoFileSavedCompleted != null)
            {
                NsoFileSavedCompleted(this, new _INsoControlEvents_NsoFileSavedCompletedEvent());
            }
        }

        /// <summary>Lists the structures in document order, indented by depth.</summary>
        private void Fill()
        {
            filling = true;
            rows.Clear();
            grid.Rows.Clear();
            foreach (XmlElement e in doc.DocumentElement.SelectNodes(".//*[not(self::" + ContentText + ")]"))
            {
                rows.Add(e);
                string label = e.GetAttribute("Reserve2");
                if (label == "")
                {
                    label = e.Name == Section || e.Name == NewCtrl ? e.GetAttribute("Id") : "[" + e.Name + "]";
                }
                int depth = e.SelectNodes("ancestor::*").Count - 1;
                int row = grid.Rows.Add(new string(' ', depth * 2) + label, GetText(e));
                grid.Rows[row].Cells[1].ReadOnly = protect || (e.Name != Section && e.Name != NewCtrl);
            }
            if (current != null && rows.Contains(current))
            {
                grid.CurrentCell = grid.Rows[rows.IndexOf(current)].Cells[0];
            }
            filling = false;
        }

        #endregion
    }
}
