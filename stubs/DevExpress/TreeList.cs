// Stand-in for DevExpress XtraTreeList (not served here): only what the report screens name, a
// Windows Forms TreeView whose nodes are TreeListNodes, with hit testing and focusing a node.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Cell }

    public class TreeListHitInfo
    {
        public TreeListHitInfo(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public HitInfoType HitInfoType => Node != null ? HitInfoType.Cell : HitInfoType.None;
    }

    public class TreeList : TreeView
    {
        public TreeListHitInfo CalcHitInfo(Point pt) => new TreeListHitInfo(GetNodeAt(pt) as TreeListNode);
        public void SetFocusedNode(TreeListNode node) { SelectedNode = node; }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode { }
}
