// Stand-in for the EMR shell's framework (Com.Obvivio.PubSystem.*, not served here): written from the request forms' callers.
using System.Windows.Forms;

namespace Com.Obvivio.PubSystem.ResidentControl
{
    public delegate void CloseFormHandler();

    /// <summary>A control the host shell docks in its main window; CloseForm is the host's close call.</summary>
    public class ResidentControl : UserControl
    {
        public CloseFormHandler CloseForm;

        public virtual bool Close()
        {
            return true;
        }
    }
}

namespace Com.Obvivio.PubSystem.Common.GraphRefer
{
    /// <summary>The host's picture picker: ImagePath is the picked file.</summary>
    public class FrmGraphRefer : Form
    {
        public string ImagePath { get; set; }
    }
}

namespace Com.Obvivio.PubSystem.Common.NsOfficeCommon
{
    /// <summary>The document-structure tree: one node per XML element, its Tag the XmlNode.</summary>
    public class CaseTreePanel : TreeView
    {
        public event TreeViewEventHandler SelectedChanged;

        public CaseTreePanel()
        {
            AfterSelect += delegate(object sender, TreeViewEventArgs e)
            {
                if (SelectedChanged != null)
                {
                    SelectedChanged(this, e);
                }
            };
        }

        public void SetCaseNode(System.Xml.XmlNode root)
        {
            Nodes.Clear();
            Nodes.Add(AddNode(root));
            ExpandAll();
        }

        private TreeNode AddNode(System.Xml.XmlNode xml)
        {
            TreeNode node = new TreeNode(xml.Name);
            node.Tag = xml;
            foreach (System.Xml.XmlNode child in xml.ChildNodes)
            {
                if (child.NodeType == System.Xml.XmlNodeType.Element)
                {
                    node.Nodes.Add(AddNode(child));
                }
            }
            return node;
        }
    }
}
