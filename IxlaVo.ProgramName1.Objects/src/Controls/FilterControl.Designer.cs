namespace IxlaVo.ProgramName1.Objects.Controls
{
    partial class FilterControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AddFilterbutton = new System.Windows.Forms.Button();
            this.EditFilterbutton = new System.Windows.Forms.Button();
            this.Clearbutton = new System.Windows.Forms.Button();
            this.RemindMeWizardbutton = new System.Windows.Forms.Button();
            this.DeleteFilterbutton = new System.Windows.Forms.Button();
            this.ScreenShotFilterlistView = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FiltertabControl = new System.Windows.Forms.TabControl();
            this.FiltertabPage = new System.Windows.Forms.TabPage();
            this.PrivacytabPage = new System.Windows.Forms.TabPage();
            this.PrivacyFilterlistView = new System.Windows.Forms.ListView();
            this.contextMenuStrip1.SuspendLayout();
            this.FiltertabControl.SuspendLayout();
            this.FiltertabPage.SuspendLayout();
            this.PrivacytabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // AddFilterbutton
            // 
            this.AddFilterbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AddFilterbutton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AddFilterbutton.Location = new System.Drawing.Point(3, 36);
            this.AddFilterbutton.Name = "AddFilterbutton";
            this.AddFilterbutton.Size = new System.Drawing.Size(128, 23);
            this.AddFilterbutton.TabIndex = 12;
            this.AddFilterbutton.Text = "Add";
            this.AddFilterbutton.UseVisualStyleBackColor = true;
            this.AddFilterbutton.Click += new System.EventHandler(this.AddFilterbutton_Click);
            // 
            // EditFilterbutton
            // 
            this.EditFilterbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EditFilterbutton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EditFilterbutton.Location = new System.Drawing.Point(3, 65);
            this.EditFilterbutton.Name = "EditFilterbutton";
            this.EditFilterbutton.Size = new System.Drawing.Size(128, 23);
            this.EditFilterbutton.TabIndex = 16;
            this.EditFilterbutton.Text = "Edit";
            this.EditFilterbutton.UseVisualStyleBackColor = true;
            this.EditFilterbutton.Click += new System.EventHandler(this.EditFilterbutton_Click);
            // 
            // Clearbutton
            // 
            this.Clearbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Clearbutton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Clearbutton.Location = new System.Drawing.Point(3, 133);
            this.Clearbutton.Name = "Clearbutton";
            this.Clearbutton.Size = new System.Drawing.Size(128, 23);
            this.Clearbutton.TabIndex = 14;
            this.Clearbutton.Text = "Clear";
            this.Clearbutton.UseVisualStyleBackColor = true;
            this.Clearbutton.Click += new System.EventHandler(this.Clearbutton_Click);
            // 
            // RemindMeWizardbutton
            // 
            this.RemindMeWizardbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RemindMeWizardbutton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RemindMeWizardbutton.Location = new System.Drawing.Point(3, 162);
            this.RemindMeWizardbutton.Name = "RemindMeWizardbutton";
            this.RemindMeWizardbutton.Size = new System.Drawing.Size(128, 23);
            this.RemindMeWizardbutton.TabIndex = 15;
            this.RemindMeWizardbutton.Text = "Wizard";
            this.RemindMeWizardbutton.UseVisualStyleBackColor = true;
            this.RemindMeWizardbutton.Visible = false;
            this.RemindMeWizardbutton.Click += new System.EventHandler(this.RemindMeWizardbutton_Click);
            // 
            // DeleteFilterbutton
            // 
            this.DeleteFilterbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DeleteFilterbutton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DeleteFilterbutton.Location = new System.Drawing.Point(3, 94);
            this.DeleteFilterbutton.Name = "DeleteFilterbutton";
            this.DeleteFilterbutton.Size = new System.Drawing.Size(128, 23);
            this.DeleteFilterbutton.TabIndex = 13;
            this.DeleteFilterbutton.Text = "Delete";
            this.DeleteFilterbutton.UseVisualStyleBackColor = true;
            this.DeleteFilterbutton.Click += new System.EventHandler(this.DeleteFilterbutton_Click);
            // 
            // ScreenShotFilterlistView
            // 
            this.ScreenShotFilterlistView.AllowDrop = true;
            this.ScreenShotFilterlistView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ScreenShotFilterlistView.FullRowSelect = true;
            this.ScreenShotFilterlistView.Location = new System.Drawing.Point(0, 0);
            this.ScreenShotFilterlistView.MultiSelect = false;
            this.ScreenShotFilterlistView.Name = "ScreenShotFilterlistView";
            this.ScreenShotFilterlistView.Size = new System.Drawing.Size(202, 326);
            this.ScreenShotFilterlistView.TabIndex = 4;
            this.ScreenShotFilterlistView.UseCompatibleStateImageBehavior = false;
            this.ScreenShotFilterlistView.View = System.Windows.Forms.View.List;
            this.ScreenShotFilterlistView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ScreenShotFilterlistView_MouseClick);
            this.ScreenShotFilterlistView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ScreenShotFilterlistView_DragDrop);
            this.ScreenShotFilterlistView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ScreenShotFilterlistView_ItemSelectionChanged);
            this.ScreenShotFilterlistView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ScreenShotFilterlistView_DragEnter);
            this.ScreenShotFilterlistView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ScreenShotFilterlistView_ItemDrag);
            this.ScreenShotFilterlistView.DragOver += new System.Windows.Forms.DragEventHandler(this.ScreenShotFilterlistView_DragOver);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFilterToolStripMenuItem,
            this.DeleteToolStripMenuItem,
            this.EditToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.wizardToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(132, 114);
            // 
            // addFilterToolStripMenuItem
            // 
            this.addFilterToolStripMenuItem.Name = "addFilterToolStripMenuItem";
            this.addFilterToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.addFilterToolStripMenuItem.Text = "Add Filter";
            this.addFilterToolStripMenuItem.Click += new System.EventHandler(this.addFilterToolStripMenuItem_Click);
            // 
            // DeleteToolStripMenuItem
            // 
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.DeleteToolStripMenuItem.Text = "Delete";
            this.DeleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteToolStripMenuItem_Click);
            // 
            // EditToolStripMenuItem
            // 
            this.EditToolStripMenuItem.Name = "EditToolStripMenuItem";
            this.EditToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.EditToolStripMenuItem.Text = "Edit";
            this.EditToolStripMenuItem.Click += new System.EventHandler(this.EditToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // wizardToolStripMenuItem
            // 
            this.wizardToolStripMenuItem.Name = "wizardToolStripMenuItem";
            this.wizardToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.wizardToolStripMenuItem.Text = "Wizard";
            this.wizardToolStripMenuItem.Click += new System.EventHandler(this.wizardToolStripMenuItem_Click);
            // 
            // FiltertabControl
            // 
            this.FiltertabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FiltertabControl.Controls.Add(this.FiltertabPage);
            this.FiltertabControl.Controls.Add(this.PrivacytabPage);
            this.FiltertabControl.Location = new System.Drawing.Point(140, 0);
            this.FiltertabControl.Name = "FiltertabControl";
            this.FiltertabControl.SelectedIndex = 0;
            this.FiltertabControl.Size = new System.Drawing.Size(210, 351);
            this.FiltertabControl.TabIndex = 17;
            this.FiltertabControl.SelectedIndexChanged += new System.EventHandler(this.FiltertabControl_SelectedIndexChanged);
            // 
            // FiltertabPage
            // 
            this.FiltertabPage.Controls.Add(this.ScreenShotFilterlistView);
            this.FiltertabPage.Location = new System.Drawing.Point(4, 22);
            this.FiltertabPage.Name = "FiltertabPage";
            this.FiltertabPage.Padding = new System.Windows.Forms.Padding(3);
            this.FiltertabPage.Size = new System.Drawing.Size(202, 325);
            this.FiltertabPage.TabIndex = 0;
            this.FiltertabPage.Text = "Standard";
            this.FiltertabPage.UseVisualStyleBackColor = true;
            // 
            // PrivacytabPage
            // 
            this.PrivacytabPage.Controls.Add(this.PrivacyFilterlistView);
            this.PrivacytabPage.Location = new System.Drawing.Point(4, 22);
            this.PrivacytabPage.Name = "PrivacytabPage";
            this.PrivacytabPage.Padding = new System.Windows.Forms.Padding(3);
            this.PrivacytabPage.Size = new System.Drawing.Size(202, 325);
            this.PrivacytabPage.TabIndex = 1;
            this.PrivacytabPage.Text = "Privacy";
            this.PrivacytabPage.UseVisualStyleBackColor = true;
            // 
            // PrivacyFilterlistView
            // 
            this.PrivacyFilterlistView.AllowDrop = true;
            this.PrivacyFilterlistView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PrivacyFilterlistView.FullRowSelect = true;
            this.PrivacyFilterlistView.Location = new System.Drawing.Point(0, 0);
            this.PrivacyFilterlistView.MultiSelect = false;
            this.PrivacyFilterlistView.Name = "PrivacyFilterlistView";
            this.PrivacyFilterlistView.Size = new System.Drawing.Size(202, 326);
            this.PrivacyFilterlistView.TabIndex = 5;
            this.PrivacyFilterlistView.UseCompatibleStateImageBehavior = false;
            this.PrivacyFilterlistView.View = System.Windows.Forms.View.List;
            this.PrivacyFilterlistView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PrivacyFilterlistView_MouseClick);
            this.PrivacyFilterlistView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.PrivacyFilterlistView_ItemSelectionChanged);
            // 
            // FilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.Controls.Add(this.FiltertabControl);
            this.Controls.Add(this.AddFilterbutton);
            this.Controls.Add(this.EditFilterbutton);
            this.Controls.Add(this.RemindMeWizardbutton);
            this.Controls.Add(this.Clearbutton);
            this.Controls.Add(this.DeleteFilterbutton);
            this.DoubleBuffered = true;
            this.Name = "FilterControl";
            this.Size = new System.Drawing.Size(350, 350);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FilterControl_Paint);
            this.contextMenuStrip1.ResumeLayout(false);
            this.FiltertabControl.ResumeLayout(false);
            this.FiltertabPage.ResumeLayout(false);
            this.PrivacytabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addFilterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wizardToolStripMenuItem;
        private System.Windows.Forms.TabControl FiltertabControl;
        private System.Windows.Forms.TabPage FiltertabPage;
        private System.Windows.Forms.TabPage PrivacytabPage;
        private System.Windows.Forms.ListView PrivacyFilterlistView;
        private System.Windows.Forms.Button EditFilterbutton;
        private System.Windows.Forms.Button Clearbutton;
        private System.Windows.Forms.Button RemindMeWizardbutton;
        private System.Windows.Forms.Button DeleteFilterbutton;
        private System.Windows.Forms.Button AddFilterbutton;
        private System.Windows.Forms.ListView ScreenShotFilterlistView;
    }
}
