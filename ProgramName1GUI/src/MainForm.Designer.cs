namespace ProgramName1GUI
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MenuStrip MainmenuStrip;
        private IxlaVo.ProgramName1.Objects.Controls.FilterControl FilterControl1;
        private IxlaVo.ProgramName1.Objects.Controls.DocumentControl DocumentControl1;
        private System.Windows.Forms.ToolStripMenuItem FileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ImportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ConfigurationMenuItem;
        private IxlaVo.ProgramName1.Objects.Controls.WeekCalander weekCalander;
        private IxlaVo.ProgramName1.Objects.Controls.GradientBlueToolStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importPluginsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportPluginsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UpdatesoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activateFullVersionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem howToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem workWithTheCalendarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem useRemindMeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem useWordExportPluginToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem useOutlookImportPluginToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem classicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem weekToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prememberHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.HelpProvider MainhelpProvider;
        private IxlaVo.ProgramName1.Objects.Controls.NavigationPaneControl NavigationPaneControl1;
        private System.Windows.Forms.NotifyIcon TrayIcon;
        private System.Windows.Forms.ContextMenuStrip TrayIconMenu;
        private IxlaVo.ProgramName1.Objects.Controls.ClientProjectTaskCatTreeControl ClientProjectTaskCatTreeControl1;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.TrayIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MainmenuStrip = new System.Windows.Forms.MenuStrip();
            this.FileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.weekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.classicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ConfigurationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prememberHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.howToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workWithTheCalendarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useRemindMeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useWordExportPluginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useOutlookImportPluginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.activateFullVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdatesoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.AboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.NavigationPaneControl1 = new IxlaVo.ProgramName1.Objects.Controls.NavigationPaneControl();
            this.weekCalander = new IxlaVo.ProgramName1.Objects.Controls.WeekCalander();
            this.ClientProjectTaskCatTreeControl1 = new IxlaVo.ProgramName1.Objects.Controls.ClientProjectTaskCatTreeControl();
            this.FilterControl1 = new IxlaVo.ProgramName1.Objects.Controls.FilterControl();
            this.DocumentControl1 = new IxlaVo.ProgramName1.Objects.Controls.DocumentControl();
            this.statusStrip = new IxlaVo.ProgramName1.Objects.Controls.GradientBlueToolStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.MainmenuStrip.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // TrayIcon
            // 
            this.TrayIcon.ContextMenuStrip = this.TrayIconMenu;
            this.TrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("TrayIcon.Icon")));
            this.TrayIcon.Text = "Premember";
            this.TrayIcon.Visible = true;
            this.TrayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TrayIcon_MouseDoubleClick);
            // 
            // TrayIconMenu
            // 
            this.TrayIconMenu.Name = "TrayIconMenu";
            this.TrayIconMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // MainmenuStrip
            // 
            this.MainmenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenuItem,
            this.ImportMenuItem,
            this.ExportMenuItem,
            this.ViewMenuItem,
            this.ConfigurationMenuItem,
            this.helpToolStripMenuItem});
            this.MainmenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MainmenuStrip.Name = "MainmenuStrip";
            this.MainmenuStrip.Size = new System.Drawing.Size(467, 24);
            this.MainmenuStrip.TabIndex = 6;
            this.MainmenuStrip.Text = "View";
            // 
            // FileMenuItem
            // 
            this.FileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExitMenuItem});
            this.FileMenuItem.Name = "FileMenuItem";
            this.FileMenuItem.Size = new System.Drawing.Size(35, 20);
            this.FileMenuItem.Text = "File";
            // 
            // ExitMenuItem
            // 
            this.ExitMenuItem.Name = "ExitMenuItem";
            this.ExitMenuItem.Size = new System.Drawing.Size(103, 22);
            this.ExitMenuItem.Text = "Exit";
            this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            // 
            // ImportMenuItem
            // 
            this.ImportMenuItem.Name = "ImportMenuItem";
            this.ImportMenuItem.Size = new System.Drawing.Size(51, 20);
            this.ImportMenuItem.Text = "Import";
            // 
            // ExportMenuItem
            // 
            this.ExportMenuItem.Name = "ExportMenuItem";
            this.ExportMenuItem.Size = new System.Drawing.Size(51, 20);
            this.ExportMenuItem.Text = "Export";
            // 
            // ViewMenuItem
            // 
            this.ViewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.weekToolStripMenuItem,
            this.monthToolStripMenuItem,
            this.classicToolStripMenuItem});
            this.ViewMenuItem.Name = "ViewMenuItem";
            this.ViewMenuItem.Size = new System.Drawing.Size(41, 20);
            this.ViewMenuItem.Text = "View";
            this.ViewMenuItem.Click += new System.EventHandler(this.ViewMenuItem_Click);
            // 
            // weekToolStripMenuItem
            // 
            this.weekToolStripMenuItem.Name = "weekToolStripMenuItem";
            this.weekToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.weekToolStripMenuItem.Text = "Week";
            this.weekToolStripMenuItem.Click += new System.EventHandler(this.weekToolStripMenuItem_Click);
            // 
            // monthToolStripMenuItem
            // 
            this.monthToolStripMenuItem.Name = "monthToolStripMenuItem";
            this.monthToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.monthToolStripMenuItem.Text = "Month";
            this.monthToolStripMenuItem.Click += new System.EventHandler(this.monthToolStripMenuItem_Click);
            // 
            // classicToolStripMenuItem
            // 
            this.classicToolStripMenuItem.Name = "classicToolStripMenuItem";
            this.classicToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.classicToolStripMenuItem.Text = "Classic";
            this.classicToolStripMenuItem.Click += new System.EventHandler(this.classicToolStripMenuItem_Click);
            // 
            // ConfigurationMenuItem
            // 
            this.ConfigurationMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importPluginsToolStripMenuItem,
            this.exportPluginsToolStripMenuItem,
            this.generalToolStripMenuItem});
            this.ConfigurationMenuItem.Name = "ConfigurationMenuItem";
            this.ConfigurationMenuItem.Size = new System.Drawing.Size(84, 20);
            this.ConfigurationMenuItem.Text = "Configuration";
            this.ConfigurationMenuItem.Click += new System.EventHandler(this.ConfigurationMenuItem_Click);
            // 
            // importPluginsToolStripMenuItem
            // 
            this.importPluginsToolStripMenuItem.Name = "importPluginsToolStripMenuItem";
            this.importPluginsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.importPluginsToolStripMenuItem.Text = "Import Plugins";
            // 
            // exportPluginsToolStripMenuItem
            // 
            this.exportPluginsToolStripMenuItem.Name = "exportPluginsToolStripMenuItem";
            this.exportPluginsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.exportPluginsToolStripMenuItem.Text = "Export Plugins";
            // 
            // generalToolStripMenuItem
            // 
            this.generalToolStripMenuItem.Name = "generalToolStripMenuItem";
            this.generalToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.generalToolStripMenuItem.Text = "General";
            this.generalToolStripMenuItem.Click += new System.EventHandler(this.generalToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prememberHelpToolStripMenuItem,
            this.howToToolStripMenuItem,
            this.toolStripSeparator1,
            this.activateFullVersionToolStripMenuItem,
            this.UpdatesoolStripMenuItem,
            this.toolStripSeparator2,
            this.AboutMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // prememberHelpToolStripMenuItem
            // 
            this.prememberHelpToolStripMenuItem.Name = "prememberHelpToolStripMenuItem";
            this.prememberHelpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.prememberHelpToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.prememberHelpToolStripMenuItem.Text = "Premember Help ";
            this.prememberHelpToolStripMenuItem.Click += new System.EventHandler(this.prememberHelpToolStripMenuItem_Click);
            // 
            // howToToolStripMenuItem
            // 
            this.howToToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.workWithTheCalendarToolStripMenuItem,
            this.useRemindMeToolStripMenuItem,
            this.useWordExportPluginToolStripMenuItem,
            this.useOutlookImportPluginToolStripMenuItem});
            this.howToToolStripMenuItem.Name = "howToToolStripMenuItem";
            this.howToToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.howToToolStripMenuItem.Text = "How To";
            this.howToToolStripMenuItem.Visible = false;
            // 
            // workWithTheCalendarToolStripMenuItem
            // 
            this.workWithTheCalendarToolStripMenuItem.Name = "workWithTheCalendarToolStripMenuItem";
            this.workWithTheCalendarToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.workWithTheCalendarToolStripMenuItem.Text = "Work with the calendar";
            this.workWithTheCalendarToolStripMenuItem.Click += new System.EventHandler(this.workWithTheCalendarToolStripMenuItem_Click);
            // 
            // useRemindMeToolStripMenuItem
            // 
            this.useRemindMeToolStripMenuItem.Name = "useRemindMeToolStripMenuItem";
            this.useRemindMeToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.useRemindMeToolStripMenuItem.Text = "Use \"Remind Me\"";
            this.useRemindMeToolStripMenuItem.Click += new System.EventHandler(this.useRemindMeToolStripMenuItem_Click);
            // 
            // useWordExportPluginToolStripMenuItem
            // 
            this.useWordExportPluginToolStripMenuItem.Name = "useWordExportPluginToolStripMenuItem";
            this.useWordExportPluginToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.useWordExportPluginToolStripMenuItem.Text = "Use Word Export Plugin";
            this.useWordExportPluginToolStripMenuItem.Click += new System.EventHandler(this.useWordExportPluginToolStripMenuItem_Click);
            // 
            // useOutlookImportPluginToolStripMenuItem
            // 
            this.useOutlookImportPluginToolStripMenuItem.Name = "useOutlookImportPluginToolStripMenuItem";
            this.useOutlookImportPluginToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.useOutlookImportPluginToolStripMenuItem.Text = "Use Outlook Import Plugin";
            this.useOutlookImportPluginToolStripMenuItem.Click += new System.EventHandler(this.useOutlookImportPluginToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(207, 6);
            // 
            // activateFullVersionToolStripMenuItem
            // 
            this.activateFullVersionToolStripMenuItem.Name = "activateFullVersionToolStripMenuItem";
            this.activateFullVersionToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.activateFullVersionToolStripMenuItem.Text = "Activate Standard Version";
            this.activateFullVersionToolStripMenuItem.Click += new System.EventHandler(this.activateFullVersionToolStripMenuItem_Click);
            // 
            // UpdatesoolStripMenuItem
            // 
            this.UpdatesoolStripMenuItem.Name = "UpdatesoolStripMenuItem";
            this.UpdatesoolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.UpdatesoolStripMenuItem.Text = "Check for updates";
            this.UpdatesoolStripMenuItem.Click += new System.EventHandler(this.UpdatesoolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(207, 6);
            // 
            // AboutMenuItem
            // 
            this.AboutMenuItem.Name = "AboutMenuItem";
            this.AboutMenuItem.Size = new System.Drawing.Size(210, 22);
            this.AboutMenuItem.Text = "About";
            this.AboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.splitContainer1.Location = new System.Drawing.Point(0, 27);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.NavigationPaneControl1);
            this.splitContainer1.Panel1MinSize = 110;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.weekCalander);
            this.splitContainer1.Panel2.Controls.Add(this.ClientProjectTaskCatTreeControl1);
            this.splitContainer1.Panel2.Controls.Add(this.FilterControl1);
            this.splitContainer1.Panel2.Controls.Add(this.DocumentControl1);
            this.splitContainer1.Size = new System.Drawing.Size(467, 353);
            this.splitContainer1.Panel2MinSize = 350;
            this.splitContainer1.SplitterDistance = 110;
            this.splitContainer1.TabIndex = 9;
            this.splitContainer1.TabStop = false;
            // 
            // NavigationPaneControl1
            // 
            this.NavigationPaneControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationPaneControl1.BackColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.NavigationPaneControl1.Location = new System.Drawing.Point(0, 0);
            this.NavigationPaneControl1.Name = "NavigationPaneControl1";
            this.NavigationPaneControl1.Size = new System.Drawing.Size(107, 350);
            this.NavigationPaneControl1.TabIndex = 0;
            this.NavigationPaneControl1.OptionControlChanged += new IxlaVo.ProgramName1.Objects.Controls.NavigationPaneControl.OptionControlChangedHandler(this.NavigationPane_OptionControlChanged);
            // 
            // weekCalander
            // 
            this.weekCalander.AllowDrop = true;
            this.weekCalander.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.weekCalander.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.weekCalander.Location = new System.Drawing.Point(0, 0);
            this.weekCalander.Name = "weekCalander";
            this.weekCalander.Size = new System.Drawing.Size(350, 350);
            this.weekCalander.TabIndex = 7;
            this.weekCalander.RemindMeButtonClicked += new IxlaVo.ProgramName1.Objects.Controls.WeekCalander.RemindMeButtonClickedHandler(this.RemindMeButtonClicked);
            this.weekCalander.WeekChanged += new IxlaVo.ProgramName1.Objects.Controls.WeekCalander.WeekChangedHandler(this.WeekChanged);
            this.weekCalander.TasksMustBeAutoAdded += new IxlaVo.ProgramName1.Objects.Controls.CalanderBaseControl.AutoAddTasksHandler(this.AutoAddTasks);
            this.weekCalander.EventChanged += new IxlaVo.ProgramName1.Objects.Controls.CalanderBaseControl.EventChangedHandler(this.EventChanged);
            this.weekCalander.CalendarDataChanged += new IxlaVo.ProgramName1.Objects.Controls.CalanderBaseControl.CalendarDataChangedHandler(this.CalendarDataChanged);
            // 
            // ClientProjectTaskCatTreeControl1
            // 
            this.ClientProjectTaskCatTreeControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientProjectTaskCatTreeControl1.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.ClientProjectTaskCatTreeControl1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.ClientProjectTaskCatTreeControl1.Location = new System.Drawing.Point(0, 0);
            this.ClientProjectTaskCatTreeControl1.Name = "ClientProjectTaskCatTreeControl1";
            this.ClientProjectTaskCatTreeControl1.Size = new System.Drawing.Size(350, 350);
            this.ClientProjectTaskCatTreeControl1.TabIndex = 8;
            this.ClientProjectTaskCatTreeControl1.Visible = false;
            this.ClientProjectTaskCatTreeControl1.ClientorProjectorTaskCategoryChanged += new IxlaVo.ProgramName1.Objects.Controls.ClientProjectTaskCatTreeControl.ClientorProjectorTaskChangedHandler(this.ClientorProjectorTaskChanged);
            this.ClientProjectTaskCatTreeControl1.TaskChanged += new IxlaVo.ProgramName1.Objects.Controls.ClientProjectTaskCatTreeControl.TaskChangedHandler(this.TaskChanged);
            // 
            // FilterControl1
            // 
            this.FilterControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FilterControl1.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.FilterControl1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.FilterControl1.Location = new System.Drawing.Point(0, 0);
            this.FilterControl1.Name = "FilterControl1";
            this.FilterControl1.Size = new System.Drawing.Size(350, 350);
            this.FilterControl1.TabIndex = 8;
            this.FilterControl1.Visible = false;
            // 
            // DocumentControl1
            // 
            this.DocumentControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DocumentControl1.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.DocumentControl1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.DocumentControl1.Location = new System.Drawing.Point(0, 0);
            this.DocumentControl1.Name = "DocumentControl1";
            this.DocumentControl1.Size = new System.Drawing.Size(350, 350);
            this.DocumentControl1.TabIndex = 8;
            this.DocumentControl1.Visible = false;
            this.DocumentControl1.ExportDocumentNameChanged += new IxlaVo.ProgramName1.Objects.Controls.DocumentControl.ExportDocumentNameChangedHandler(this.ExportDocumentChanged);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 383);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip.Size = new System.Drawing.Size(467, 22);
            this.statusStrip.TabIndex = 8;
            this.statusStrip.Move += new System.EventHandler(this.statusStrip_Move);
            this.statusStrip.MouseMove += new System.Windows.Forms.MouseEventHandler(this.statusStrip_MouseMove);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 405);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.MainmenuStrip);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.MainmenuStrip;
            this.MinimumSize = new System.Drawing.Size(475, 438);
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.VisibleChanged += new System.EventHandler(this.MainForm_VisibleChanged);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.MainmenuStrip.ResumeLayout(false);
            this.MainmenuStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
