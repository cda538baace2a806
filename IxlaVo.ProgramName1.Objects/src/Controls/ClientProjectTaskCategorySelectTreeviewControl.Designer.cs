namespace IxlaVo.ProgramName1.Objects.Controls
{
    partial class ClientProjectTaskCategorySelectTreeviewControl
    {
        private System.ComponentModel.Container components = null;

        private Aga.Controls.Tree.TreeViewAdv treeView;
        private Aga.Controls.Tree.NodeControls.NodeStateIcon icon;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Aga.Controls.Tree.TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            this.nodeCheckBox = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeTextBox = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.icon = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
            this.treeView = new Aga.Controls.Tree.TreeViewAdv();
            this.SuspendLayout();
            // treeColumn1
            treeColumn1.Header = "Name";
            treeColumn1.Width = 200;
            // treeView
            this.treeView.Columns.Add(treeColumn1);
            this.treeView.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeView.FullRowSelect = true;
            this.treeView.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Model = null;
            this.treeView.Name = "treeView";
            this.treeView.NodeControls.Add(this.nodeCheckBox);
            this.treeView.NodeControls.Add(this.nodeTextBox);
            this.treeView.SelectedNode = null;
            this.treeView.ShowNodeToolTips = true;
            this.treeView.Size = new System.Drawing.Size(533, 327);
            this.treeView.TabIndex = 0;
            this.treeView.Text = "treeViewAdv1";
            this.treeView.UseColumns = true;
            // nodeCheckBox
            this.nodeCheckBox.DataPropertyName = "CheckState";
            // nodeTextBox
            this.nodeTextBox.DataPropertyName = "Name";
            this.nodeTextBox.EditEnabled = false;
            this.nodeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // ClientProjectTaskCategorySelectTreeviewControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView);
            this.Name = "LegendTreeviewControl";
            this.Size = new System.Drawing.Size(399, 311);
            this.ResumeLayout(false);
        }
    }
}
