// Stand-in for the Crownwood DotNetMagic control library, a commercial library that no package
// registry serves: only the TreeControl and Node members that the plug-ins call, over WinForms'
// own TreeView. Node pictures are kept but not drawn.
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
    public delegate void LabelEditEventHandler(TreeControl tc, LabelEditEventArgs e);

    public class TreeControl : TreeView
    {
        public Node FocusNode { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotForeColor { get; set; }
        public Color SelectedNoFocusBackColor { get; set; }

        public new event LabelEditEventHandler AfterLabelEdit;

        public new Node SelectedNode
        {
            get { return (Node)base.SelectedNode; }
            set { base.SelectedNode = value; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Any button selects the node under the mouse before Click and the context menu run.
            TreeNode node = GetNodeAt(e.Location);
            if (node != null)
                base.SelectedNode = node;
            base.OnMouseDown(e);
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            LabelEditEventArgs args = new LabelEditEventArgs(e.Node.Index, e.Label);
            if (AfterLabelEdit != null)
                AfterLabelEdit(this, args);
            e.CancelEdit = args.CancelEdit;
            base.OnAfterLabelEdit(e);
        }
    }

    public class Node : TreeNode
    {
        public Node()
        {
        }

        public Node(string text) : base(text)
        {
        }

        public string Tooltip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        public Image Image { get; set; }
        public Image SelectedImage { get; set; }

        public new void BeginEdit()
        {
            // TreeView ends its label edit after AfterLabelEdit returns, so an edit asked for in
            // that handler starts once the current one has ended.
            TreeView.BeginInvoke(new MethodInvoker(base.BeginEdit));
        }

        public void Select()
        {
            TreeView.SelectedNode = this;
        }
    }
}
