using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace IxlaVo.ProgramName1.Objects.Controls
{
    public partial class LegendTreeviewControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private TreeViewAdv treeView;
        private NodeStateIcon icon;
        private NodeTextBox nodeTextBox;
        private NodeTextBox nodeTimeBox;
        private NodeStateIcon nodeColorBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TreeColumn nameColumn = new TreeColumn();
            TreeColumn colorColumn = new TreeColumn();
            TreeColumn timeColumn = new TreeColumn();
            this.nodeCheckBox = new NodeCheckBox();
            this.nodeTextBox = new NodeTextBox();
            this.nodeTimeBox = new NodeTextBox();
            this.nodeColorBox = new NodeStateIcon();
            this.icon = new NodeStateIcon();
            this.treeView = new TreeViewAdv();
            this.SuspendLayout();
            // 
            // nameColumn
            // 
            nameColumn.Header = "Name";
            nameColumn.Width = 200;
            // 
            // colorColumn
            // 
            colorColumn.Header = "Color";
            colorColumn.Width = ColorColumnWidth;
            // 
            // timeColumn
            // 
            timeColumn.Header = "Time";
            timeColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // treeView
            // 
            this.treeView.Columns.Add(nameColumn);
            this.treeView.Columns.Add(colorColumn);
            this.treeView.Columns.Add(timeColumn);
            this.treeView.Cursor = Cursors.Default;
            this.treeView.Dock = DockStyle.Fill;
            this.treeView.DragDropMarkColor = Color.Black;
            this.treeView.FullRowSelect = true;
            this.treeView.LineColor = SystemColors.ControlDark;
            this.treeView.Location = new Point(0, 0);
            this.treeView.Model = null;
            this.treeView.Name = "treeView";
            this.treeView.NodeControls.Add(this.nodeCheckBox);
            this.treeView.NodeControls.Add(this.nodeTextBox);
            this.treeView.NodeControls.Add(this.nodeColorBox);
            this.treeView.NodeControls.Add(this.nodeTimeBox);
            this.treeView.SelectedNode = null;
            this.treeView.ShowNodeToolTips = true;
            this.treeView.Size = new Size(533, 327);
            this.treeView.TabIndex = 0;
            this.treeView.Text = "treeViewAdv1";
            this.treeView.UseColumns = true;
            // 
            // nodeCheckBox
            // 
            this.nodeCheckBox.DataPropertyName = "CheckState";
            // 
            // icon
            // 
            this.icon.DataPropertyName = "Icon";
            // 
            // nodeTextBox
            // 
            this.nodeTextBox.DataPropertyName = "Name";
            this.nodeTextBox.EditEnabled = false;
            // 
            // nodeTimeBox
            // 
            this.nodeTimeBox.Column = 2;
            this.nodeTimeBox.DataPropertyName = "Time";
            this.nodeTimeBox.TextAlign = HorizontalAlignment.Right;
            // 
            // nodeColorBox
            // 
            this.nodeColorBox.Column = 1;
            this.nodeColorBox.DataPropertyName = "Color";
            // 
            // LegendTreeviewControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.treeView);
            this.Name = "LegendTreeviewControl";
            this.Size = new Size(399, 311);
            this.ResumeLayout(false);
        }
    }
}
