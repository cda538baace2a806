// A small replacement of the tree control the project was written against, written from the project's callers:
// the control itself (columns with a header row, rows drawn by the node controls, expand/collapse,
// scrolling, single selection, check box clicks), painted with plain Windows Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    /// <summary>A column of the tree: header text, width and header alignment.</summary>
    public class TreeColumn
    {
        public TreeColumn() { Header = string.Empty; Width = 50; }
        public string Header { get; set; }
        public int Width { get; set; }
        public HorizontalAlignment TextAlign { get; set; }
    }

    /// <summary>What SelectedNode hands out: its Tag is the model Node.</summary>
    public class TreeItem
    {
        internal TreeItem(Node node) { Tag = node; }
        public object Tag { get; private set; }
    }

    public class TreeViewAdv : Control
    {
        private const int Indent = 16;
        private readonly ChangeList<TreeColumn> columns;
        private readonly ChangeList<NodeControl> nodeControls;
        private readonly VScrollBar vbar = new VScrollBar();
        private readonly HScrollBar hbar = new HScrollBar();
        private readonly ToolTip tip = new ToolTip();
        private readonly List<KeyValuePair<Node, int>> rows = new List<KeyValuePair<Node, int>>(); // node, level
        private bool rowsDirty = true;
        private TreeModel model;
        private Node selected;
        private string tipText = string.Empty;

        public event EventHandler SelectionChanged;

        public TreeViewAdv()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            columns = new ChangeList<TreeColumn>(Changed);
            nodeControls = new ChangeList<NodeControl>(Changed);
            vbar.Visible = hbar.Visible = false;
            vbar.ValueChanged += delegate { Invalidate(); };
            hbar.ValueChanged += delegate { Invalidate(); };
            Controls.Add(vbar);
            Controls.Add(hbar);
        }

        public Collection<TreeColumn> Columns { get { return columns; } }
        public Collection<NodeControl> NodeControls { get { return nodeControls; } }
        public Color DragDropMarkColor { get; set; }
        public bool FullRowSelect { get; set; }
        public Color LineColor { get; set; } = SystemColors.ControlDark;
        public bool ShowNodeToolTips { get; set; }
        public bool UseColumns { get; set; }

        public TreeModel Model
        {
            get { return model; }
            set
            {
                if (model == value) return;
                if (model != null) model.Changed -= ModelChanged;
                model = value;
                if (model != null) model.Changed += ModelChanged;
                ModelChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The selected row (its Tag is the model Node), or null.</summary>
        public TreeItem SelectedNode
        {
            get
            {
                if (selected == null) return null;
                return selected.item ?? (selected.item = new TreeItem(selected));
            }
            set { Select(value == null ? null : value.Tag as Node); }
        }

        public ReadOnlyCollection<TreeItem> SelectedNodes
        {
            get { return new ReadOnlyCollection<TreeItem>(selected == null ? new TreeItem[0] : new[] { SelectedNode }); }
        }

        public void ExpandAll()
        {
            if (model != null) SetExpanded(model.Nodes);
            Changed();
        }

        private static void SetExpanded(Collection<Node> nodes)
        {
            foreach (Node n in nodes) { n.expanded = true; SetExpanded(n.Nodes); }
        }

        private void Select(Node node)
        {
            if (node == selected) return;
            selected = node;
            Invalidate();
            EventHandler h = SelectionChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        private void ModelChanged(object sender, EventArgs e)
        {
            if (selected != null && (model == null || selected.FindModel() != model)) Select(null);
            Changed();
        }

        private void Changed()
        {
            rowsDirty = true;
            Invalidate();
        }

        // ---- layout -------------------------------------------------------------------------

        private int RowHeight { get { return Math.Max(Font.Height, 16) + 2; } }
        private int HeaderHeight { get { return UseColumns ? Font.Height + 6 : 0; } }
        private int FirstRow { get { return vbar.Visible ? vbar.Value : 0; } }
        private int ScrollX { get { return hbar.Visible ? hbar.Value : 0; } }
        private int ViewWidth { get { return ClientSize.Width - (vbar.Visible ? vbar.Width : 0); } }
        private int ViewBottom { get { return ClientSize.Height - (hbar.Visible ? hbar.Height : 0); } }

        private bool HasColumns { get { return UseColumns && columns.Count > 0; } }
        private int ColumnCount { get { return HasColumns ? columns.Count : 1; } }

        private int ColumnLeft(int c)
        {
            int x = 0;
            for (int i = 0; i < c; i++) x += columns[i].Width;
            return x;
        }

        private int ColumnWidth(int c)
        {
            return HasColumns ? columns[c].Width : Math.Max(ViewWidth, 1);
        }

        private void EnsureRows()
        {
            if (!rowsDirty) return;
            rowsDirty = false;
            rows.Clear();
            if (model != null) AddRows(model.Nodes, 0);
            UpdateScrollBars();
        }

        private void AddRows(Collection<Node> nodes, int level)
        {
            foreach (Node n in nodes)
            {
                rows.Add(new KeyValuePair<Node, int>(n, level));
                if (n.expanded) AddRows(n.Nodes, level + 1);
            }
        }

        private void UpdateScrollBars()
        {
            int w = ClientSize.Width, h = ClientSize.Height, rh = RowHeight;
            int content = HasColumns ? ColumnLeft(columns.Count) : 0;
            bool needV = false, needH = false;
            for (int pass = 0; pass < 2; pass++)
            {
                needH = content > w - (needV ? vbar.Width : 0);
                needV = rows.Count * rh > h - HeaderHeight - (needH ? hbar.Height : 0);
            }
            int viewW = w - (needV ? vbar.Width : 0), viewH = h - (needH ? hbar.Height : 0);
            int visibleRows = Math.Max(1, (viewH - HeaderHeight) / rh);
            vbar.SetBounds(w - vbar.Width, 0, vbar.Width, viewH);
            vbar.Minimum = 0;
            vbar.Maximum = Math.Max(0, rows.Count - 1);
            vbar.LargeChange = visibleRows;
            vbar.Value = Math.Max(0, Math.Min(vbar.Value, rows.Count - visibleRows));
            vbar.Visible = needV;
            hbar.SetBounds(0, h - hbar.Height, viewW, hbar.Height);
            hbar.Minimum = 0;
            hbar.Maximum = Math.Max(0, content - 1);
            hbar.LargeChange = Math.Max(1, viewW);
            hbar.Value = Math.Max(0, Math.Min(hbar.Value, content - viewW));
            hbar.Visible = needH;
        }

        /// <summary>Places the node controls of one row; stops when the callback returns true.</summary>
        private void LayoutRow(int index, Func<NodeControl, Rectangle, bool> visit)
        {
            Node node = rows[index].Key;
            int y = HeaderHeight + (index - FirstRow) * RowHeight, rh = RowHeight;
            for (int c = 0; c < ColumnCount; c++)
            {
                int x = ColumnLeft(c) - ScrollX, right = x + ColumnWidth(c);
                if (c == 0) x += (rows[index].Value + 1) * Indent;
                foreach (NodeControl nc in nodeControls)
                {
                    if ((HasColumns ? nc.Column : 0) != c || x >= right) continue;
                    int cw = nc.GetWidth(node, rh);
                    int width = cw < 0 ? right - x : Math.Min(cw, right - x);
                    if (visit(nc, new Rectangle(x, y, width, rh))) return;
                    x += width;
                }
            }
        }

        private Rectangle GlyphRect(int index)
        {
            int y = HeaderHeight + (index - FirstRow) * RowHeight;
            return new Rectangle(rows[index].Value * Indent - ScrollX, y, Indent, RowHeight);
        }

        private int RowAt(int y)
        {
            EnsureRows();
            if (y < HeaderHeight || y >= ViewBottom) return -1;
            int i = FirstRow + (y - HeaderHeight) / RowHeight;
            return i < rows.Count ? i : -1;
        }

        private NodeControl ControlAt(int row, Point p, out Rectangle rect)
        {
            NodeControl found = null;
            Rectangle r0 = Rectangle.Empty;
            LayoutRow(row, (nc, r) => { if (r.Contains(p)) { found = nc; r0 = r; return true; } return false; });
            rect = r0;
            return found;
        }

        // ---- painting -----------------------------------------------------------------------

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureRows();
            Graphics g = e.Graphics;
            int rh = RowHeight, viewW = ViewWidth, bottom = ViewBottom;
            using (var pen = new Pen(LineColor))
            {
                for (int i = FirstRow; i < rows.Count; i++)
                {
                    int y = HeaderHeight + (i - FirstRow) * rh;
                    if (y >= bottom) break;
                    Node node = rows[i].Key;
                    bool sel = node == selected;
                    if (sel)
                    {
                        int x0 = FullRowSelect ? 0 : (rows[i].Value + 1) * Indent - ScrollX;
                        g.FillRectangle(SystemBrushes.Highlight, new Rectangle(x0, y, viewW - x0, rh));
                    }
                    if (node.Nodes.Count > 0)
                    {
                        Rectangle gr = GlyphRect(i);
                        var box = new Rectangle(gr.X + (gr.Width - 9) / 2, gr.Y + (gr.Height - 9) / 2, 8, 8);
                        g.FillRectangle(SystemBrushes.Window, box);
                        g.DrawRectangle(pen, box);
                        Color gc = sel ? SystemColors.HighlightText : ForeColor;
                        using (var gp = new Pen(gc))
                        {
                            g.DrawLine(gp, box.X + 2, box.Y + 4, box.X + 6, box.Y + 4);
                            if (!node.expanded) g.DrawLine(gp, box.X + 4, box.Y + 2, box.X + 4, box.Y + 6);
                        }
                    }
                    LayoutRow(i, (nc, r) =>
                    {
                        g.SetClip(Rectangle.Intersect(r, new Rectangle(0, HeaderHeight, viewW, bottom - HeaderHeight)));
                        nc.Draw(g, r, node, sel, this);
                        g.ResetClip();
                        return false;
                    });
                }
                if (UseColumns) PaintHeader(g, pen, viewW);
            }
        }

        private void PaintHeader(Graphics g, Pen pen, int viewW)
        {
            int h = HeaderHeight;
            g.FillRectangle(SystemBrushes.Control, 0, 0, viewW, h);
            g.DrawLine(pen, 0, h - 1, viewW, h - 1);
            for (int c = 0; c < columns.Count; c++)
            {
                TreeColumn col = columns[c];
                var r = new Rectangle(ColumnLeft(c) - ScrollX, 0, col.Width, h);
                TextFormatFlags f = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine |
                                    TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
                if (col.TextAlign == HorizontalAlignment.Right) f |= TextFormatFlags.Right;
                else if (col.TextAlign == HorizontalAlignment.Center) f |= TextFormatFlags.HorizontalCenter;
                TextRenderer.DrawText(g, col.Header, Font, Rectangle.Inflate(r, -3, 0), SystemColors.ControlText, f);
                g.DrawLine(pen, r.Right - 1, 2, r.Right - 1, h - 3);
            }
        }

        // ---- mouse --------------------------------------------------------------------------

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (CanFocus) Focus();
            if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right) return;
            int row = RowAt(e.Y);
            if (row < 0) return;
            Node node = rows[row].Key;
            Select(node);
            if (e.Button != MouseButtons.Left) return;
            Rectangle r;
            NodeControl nc = ControlAt(row, e.Location, out r);
            if (GlyphRect(row).Contains(e.Location) || (e.Clicks == 2 && !(nc is NodeCheckBox)))
            {
                if (node.Nodes.Count > 0) { node.expanded = !node.expanded; Changed(); }
            }
            else if (nc is NodeCheckBox)
                nc.OnClick(node);   // handlers may edit the model; rows are rebuilt lazily afterwards
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!vbar.Visible) return;
            int max = vbar.Maximum - vbar.LargeChange + 1;
            vbar.Value = Math.Max(0, Math.Min(max, vbar.Value - e.Delta / 120 * 3));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!ShowNodeToolTips) return;
            string text = string.Empty;
            int row = RowAt(e.Y);
            Rectangle r = Rectangle.Empty;
            var tb = row < 0 ? null : ControlAt(row, e.Location, out r) as NodeTextBox;
            if (tb != null)
            {
                string s = tb.GetText(rows[row].Key);
                if (TextRenderer.MeasureText(s, Font).Width > r.Width) text = s;
            }
            if (text != tipText) { tipText = text; tip.SetToolTip(this, text); }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Changed();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Changed();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>A collection that tells its owner about every change.</summary>
        private sealed class ChangeList<T> : Collection<T>
        {
            private readonly Action changed;
            public ChangeList(Action changed) { this.changed = changed; }
            protected override void InsertItem(int i, T item) { base.InsertItem(i, item); changed(); }
            protected override void SetItem(int i, T item) { base.SetItem(i, item); changed(); }
            protected override void RemoveItem(int i) { base.RemoveItem(i); changed(); }
            protected override void ClearItems() { base.ClearItems(); changed(); }
        }
    }
}
