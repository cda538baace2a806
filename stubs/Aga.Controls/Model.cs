// A small replacement of the tree control the project was written against, written from the project's callers:
// the model side (TreeModel, Node and its child collection, the path handed to check box events).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    /// <summary>The data behind a tree: top-level nodes under a hidden root. Raises Changed on any edit.</summary>
    public class TreeModel
    {
        internal readonly Node Root;
        internal event EventHandler Changed;

        public TreeModel()
        {
            Root = new Node();
            Root.model = this;
        }

        public Collection<Node> Nodes { get { return Root.Nodes; } }

        internal void OnChanged()
        {
            EventHandler h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    /// <summary>One tree node; carries the project's own members (client, project and task category ids, time).</summary>
    public class Node
    {
        internal TreeModel model;       // set on the hidden root only
        internal Node parent;
        internal bool expanded;
        internal TreeItem item;
        private readonly NodeCollection nodes;
        private string name, text, time;
        private Image color;
        private CheckState checkState;

        internal Node() { nodes = new NodeCollection(this); }

        /// <summary>Node with ClientID, ProjectID and TaskCatID.</summary>
        public Node(string name, string text, string time, Image color, int clientId, int projectId, int taskCatId, CheckState state)
            : this()
        {
            this.name = name;
            this.text = text;
            this.time = time;
            this.color = color;
            ClientID = clientId;
            ProjectID = projectId;
            TaskCatID = taskCatId;
            checkState = state;
        }

        /// <summary>Node without a client: ClientID is -1.</summary>
        public Node(string name, string text, string time, Image color, int projectId, int taskCatId, CheckState state)
            : this(name, text, time, color, -1, projectId, taskCatId, state)
        {
        }

        public Collection<Node> Nodes { get { return nodes; } }

        /// <summary>The parent node; null for a top-level node or a node outside any tree.</summary>
        public Node Parent { get { return parent != null && parent.model == null ? parent : null; } }

        public object Tag { get; set; }
        public int ClientID { get; private set; }
        public int ProjectID { get; private set; }
        public int TaskCatID { get; private set; }
        public bool IsChecked { get { return checkState == CheckState.Checked; } }

        public string Name { get { return name; } set { name = value; NotifyChanged(); } }
        public string Text { get { return text; } set { text = value; NotifyChanged(); } }
        public string Time { get { return time; } set { time = value; NotifyChanged(); } }
        public Image Color { get { return color; } set { color = value; NotifyChanged(); } }
        public CheckState CheckState { get { return checkState; } set { checkState = value; NotifyChanged(); } }

        public override string ToString() { return text ?? name ?? string.Empty; }

        internal TreeModel FindModel()
        {
            Node n = this;
            while (n.parent != null) n = n.parent;
            return n.model;
        }

        internal void NotifyChanged()
        {
            TreeModel m = FindModel();
            if (m != null) m.OnChanged();
        }

        private sealed class NodeCollection : Collection<Node>
        {
            private readonly Node owner;
            public NodeCollection(Node owner) { this.owner = owner; }

            protected override void InsertItem(int index, Node item)
            {
                if (item == null) throw new ArgumentNullException("item");
                Detach(item);
                item.parent = owner;
                base.InsertItem(index, item);
                owner.NotifyChanged();
            }

            protected override void SetItem(int index, Node item)
            {
                if (item == null) throw new ArgumentNullException("item");
                Detach(item);
                this[index].parent = null;
                item.parent = owner;
                base.SetItem(index, item);
                owner.NotifyChanged();
            }

            protected override void RemoveItem(int index)
            {
                this[index].parent = null;
                base.RemoveItem(index);
                owner.NotifyChanged();
            }

            protected override void ClearItems()
            {
                foreach (Node n in this) n.parent = null;
                base.ClearItems();
                owner.NotifyChanged();
            }

            private void Detach(Node item)
            {
                if (item.parent != null && item.parent != owner) item.parent.nodes.Remove(item);
            }
        }
    }

    /// <summary>The way from a top-level node down to a node.</summary>
    public class TreePath
    {
        private readonly object[] fullPath;
        public TreePath(object[] fullPath) { this.fullPath = fullPath ?? new object[0]; }

        /// <summary>Top-level node first, the node itself last.</summary>
        public object[] FullPath { get { return fullPath; } }

        internal static TreePath Of(Node node)
        {
            var list = new System.Collections.Generic.List<object>();
            for (Node n = node; n != null && n.model == null; n = n.parent) list.Insert(0, n);
            return new TreePath(list.ToArray());
        }
    }

    public class TreePathEventArgs : EventArgs
    {
        public TreePathEventArgs(TreePath path) { Path = path; }
        public TreePath Path { get; private set; }
    }
}
