// A small replacement of the tree control the project was written against, written from the project's callers:
// the parts drawn in each row (check box, text, image), each bound to a node property by name.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Aga.Controls.Tree;

namespace Aga.Controls.Tree.NodeControls
{
    /// <summary>Common base of the row parts: which node property it shows and in which column.</summary>
    public abstract class NodeControl
    {
        public string DataPropertyName { get; set; }
        public int Column { get; set; }

        /// <summary>Width this part takes in a row; -1 means the rest of its column.</summary>
        internal abstract int GetWidth(Node node, int rowHeight);
        internal abstract void Draw(Graphics g, Rectangle r, Node node, bool selected, TreeViewAdv tree);
        internal virtual void OnClick(Node node) { }

        private PropertyInfo Property(Node node)
        {
            if (node == null || string.IsNullOrEmpty(DataPropertyName)) return null;
            return node.GetType().GetProperty(DataPropertyName, BindingFlags.Public | BindingFlags.Instance);
        }

        internal object GetValue(Node node)
        {
            PropertyInfo p = Property(node);
            return p != null && p.CanRead && p.GetIndexParameters().Length == 0 ? p.GetValue(node, null) : null;
        }

        internal bool SetValue(Node node, object value)
        {
            PropertyInfo p = Property(node);
            if (p == null || !p.CanWrite || p.GetSetMethod() == null) return false;
            p.SetValue(node, value, null);
            return true;
        }
    }

    /// <summary>A check box bound to a CheckState (or bool) property; a click toggles it.</summary>
    public class NodeCheckBox : NodeControl
    {
        private const int Box = 13;

        /// <summary>Raised after a click changed the value; the path ends with the node.</summary>
        public event EventHandler<TreePathEventArgs> CheckStateChanged;

        internal CheckState GetState(Node node)
        {
            object v = GetValue(node);
            if (v is CheckState) return (CheckState)v;
            if (v is bool) return (bool)v ? CheckState.Checked : CheckState.Unchecked;
            return CheckState.Unchecked;
        }

        internal override int GetWidth(Node node, int rowHeight) { return Box + 4; }

        internal override void Draw(Graphics g, Rectangle r, Node node, bool selected, TreeViewAdv tree)
        {
            var box = new Rectangle(r.X + 1, r.Y + (r.Height - Box) / 2, Box, Box);
            CheckState s = GetState(node);
            ButtonState bs = s == CheckState.Unchecked ? ButtonState.Normal
                : s == CheckState.Checked ? ButtonState.Checked : ButtonState.Checked | ButtonState.Inactive;
            ControlPaint.DrawCheckBox(g, box, bs | ButtonState.Flat);
        }

        internal override void OnClick(Node node)
        {
            object v = GetValue(node);
            bool done;
            if (v is bool)
                done = SetValue(node, !(bool)v);
            else
                done = SetValue(node, GetState(node) == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
            EventHandler<TreePathEventArgs> h = CheckStateChanged;
            if (done && h != null) h(this, new TreePathEventArgs(TreePath.Of(node)));
        }
    }

    /// <summary>Text of the bound property (any type, shown with ToString); no in-place editing.</summary>
    public class NodeTextBox : NodeControl
    {
        public bool EditEnabled { get; set; }
        public HorizontalAlignment TextAlign { get; set; }

        internal string GetText(Node node)
        {
            object v = GetValue(node);
            return v == null ? string.Empty : v.ToString();
        }

        internal override int GetWidth(Node node, int rowHeight) { return -1; }

        internal override void Draw(Graphics g, Rectangle r, Node node, bool selected, TreeViewAdv tree)
        {
            TextFormatFlags f = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine |
                                TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            if (TextAlign == HorizontalAlignment.Right) f |= TextFormatFlags.Right;
            else if (TextAlign == HorizontalAlignment.Center) f |= TextFormatFlags.HorizontalCenter;
            Color c = selected ? SystemColors.HighlightText : tree.ForeColor;
            TextRenderer.DrawText(g, GetText(node), tree.Font, r, c, f);
        }
    }

    /// <summary>The image of the bound property (an Image, e.g. a colour swatch), drawn at its own size.</summary>
    public class NodeStateIcon : NodeControl
    {
        internal Image GetImage(Node node) { return GetValue(node) as Image; }

        internal override int GetWidth(Node node, int rowHeight)
        {
            Image i = GetImage(node);
            return (i != null ? i.Width : 16) + 2;
        }

        internal override void Draw(Graphics g, Rectangle r, Node node, bool selected, TreeViewAdv tree)
        {
            Image i = GetImage(node);
            if (i == null) return;
            g.DrawImage(i, new Rectangle(r.X + 1, r.Y + (r.Height - i.Height) / 2, i.Width, i.Height));
        }
    }
}
