namespace IxlaVo.ProgramName1.Objects.Controls
{
    partial class TableManagerControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ClientTablePreviewbutton = new System.Windows.Forms.Button();
            this.PropertiestabControl = new System.Windows.Forms.TabControl();
            this.TasktabPage = new System.Windows.Forms.TabPage();
            this.TaskVariablestabControl = new System.Windows.Forms.TabControl();
            this.TaskStandardVariabletabPage = new System.Windows.Forms.TabPage();
            this.TaskStandardPropertiesListView = new System.Windows.Forms.ListView();
            this.TaskCustomVariabletabPage = new System.Windows.Forms.TabPage();
            this.TaskCustomPropertiesListView = new System.Windows.Forms.ListView();
            this.TaskCattabPage = new System.Windows.Forms.TabPage();
            this.TaskCategoryVariablestabControl = new System.Windows.Forms.TabControl();
            this.TaskCategoryStandardVariabletabPage = new System.Windows.Forms.TabPage();
            this.TaskCatStandardPropertiesListView = new System.Windows.Forms.ListView();
            this.TaskCategoryCustomVariabletabPage = new System.Windows.Forms.TabPage();
            this.TaskCatCustomPropertiesListView = new System.Windows.Forms.ListView();
            this.ProjecttabPage = new System.Windows.Forms.TabPage();
            this.ProjectVariablestabControl = new System.Windows.Forms.TabControl();
            this.ProjectStandardVariabletabPage = new System.Windows.Forms.TabPage();
            this.ProjectStandardPropertiesListView = new System.Windows.Forms.ListView();
            this.ProjectCustomVariabletabPage = new System.Windows.Forms.TabPage();
            this.ProjectCustomPropertiesListView = new System.Windows.Forms.ListView();
            this.ClienttabPage = new System.Windows.Forms.TabPage();
            this.ClientVariablestabControl = new System.Windows.Forms.TabControl();
            this.ClientStandardVariabletabPage = new System.Windows.Forms.TabPage();
            this.ClientStandardPropertiesListView = new System.Windows.Forms.ListView();
            this.ClientCustomVariabletabPage = new System.Windows.Forms.TabPage();
            this.ClientCustomPropertiesListView = new System.Windows.Forms.ListView();
            this.GeneraltabPage = new System.Windows.Forms.TabPage();
            this.GeneralVariablestabControl = new System.Windows.Forms.TabControl();
            this.GeneralStandardVariabletabPage = new System.Windows.Forms.TabPage();
            this.GeneralStandardPropertiesListView = new System.Windows.Forms.ListView();
            this.GeneralCustomVariabletabPage = new System.Windows.Forms.TabPage();
            this.GeneralCustomPropertiesListView = new System.Windows.Forms.ListView();
            this.TablestabControl = new System.Windows.Forms.TabControl();
            this.TaskTabletabPage = new System.Windows.Forms.TabPage();
            this.TaskTablePreviewbutton = new System.Windows.Forms.Button();
            this.TaskTableHeaderVisiblecheckBox = new System.Windows.Forms.CheckBox();
            this.TaskTablelistView = new System.Windows.Forms.ListView();
            this.TaskCatTabletabPage = new System.Windows.Forms.TabPage();
            this.TaskCatTablePreviewbutton = new System.Windows.Forms.Button();
            this.TaskCatTableHeaderVisiblecheckBox = new System.Windows.Forms.CheckBox();
            this.TaskCatTablelistView = new System.Windows.Forms.ListView();
            this.ProjectTabletabPage = new System.Windows.Forms.TabPage();
            this.ProjectTablePreviewbutton = new System.Windows.Forms.Button();
            this.ProjectTableHeaderVisiblecheckBox = new System.Windows.Forms.CheckBox();
            this.ProjectTablelistView = new System.Windows.Forms.ListView();
            this.ClientTabletabPage = new System.Windows.Forms.TabPage();
            this.ClientTableHeaderVisiblecheckBox = new System.Windows.Forms.CheckBox();
            this.ClientTablelistView = new System.Windows.Forms.ListView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.PropertiestabControl.SuspendLayout();
            this.TasktabPage.SuspendLayout();
            this.TaskVariablestabControl.SuspendLayout();
            this.TaskStandardVariabletabPage.SuspendLayout();
            this.TaskCustomVariabletabPage.SuspendLayout();
            this.TaskCattabPage.SuspendLayout();
            this.TaskCategoryVariablestabControl.SuspendLayout();
            this.TaskCategoryStandardVariabletabPage.SuspendLayout();
            this.TaskCategoryCustomVariabletabPage.SuspendLayout();
            this.ProjecttabPage.SuspendLayout();
            this.ProjectVariablestabControl.SuspendLayout();
            this.ProjectStandardVariabletabPage.SuspendLayout();
            this.ProjectCustomVariabletabPage.SuspendLayout();
            this.ClienttabPage.SuspendLayout();
            this.ClientVariablestabControl.SuspendLayout();
            this.ClientStandardVariabletabPage.SuspendLayout();
            this.ClientCustomVariabletabPage.SuspendLayout();
            this.GeneraltabPage.SuspendLayout();
            this.GeneralVariablestabControl.SuspendLayout();
            this.GeneralStandardVariabletabPage.SuspendLayout();
            this.GeneralCustomVariabletabPage.SuspendLayout();
            this.TablestabControl.SuspendLayout();
            this.TaskTabletabPage.SuspendLayout();
            this.TaskCatTabletabPage.SuspendLayout();
            this.ProjectTabletabPage.SuspendLayout();
            this.ClientTabletabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // ClientTablePreviewbutton
            // 
            this.ClientTablePreviewbutton.Location = new System.Drawing.Point(135, 4);
            this.ClientTablePreviewbutton.Name = "ClientTablePreviewbutton";
            this.ClientTablePreviewbutton.Size = new System.Drawing.Size(75, 23);
            this.ClientTablePreviewbutton.TabIndex = 4;
            this.ClientTablePreviewbutton.Text = "Preview";
            this.ClientTablePreviewbutton.UseVisualStyleBackColor = true;
            this.ClientTablePreviewbutton.Click += new System.EventHandler(this.ClientTablePreviewbutton_Click);
            // 
            // PropertiestabControl
            // 
            this.PropertiestabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PropertiestabControl.Controls.Add(this.TasktabPage);
            this.PropertiestabControl.Controls.Add(this.TaskCattabPage);
            this.PropertiestabControl.Controls.Add(this.ProjecttabPage);
            this.PropertiestabControl.Controls.Add(this.ClienttabPage);
            this.PropertiestabControl.Controls.Add(this.GeneraltabPage);
            this.PropertiestabControl.Location = new System.Drawing.Point(6, 20);
            this.PropertiestabControl.Multiline = true;
            this.PropertiestabControl.Name = "PropertiestabControl";
            this.PropertiestabControl.SelectedIndex = 0;
            this.PropertiestabControl.Size = new System.Drawing.Size(270, 332);
            this.PropertiestabControl.TabIndex = 12;
            this.PropertiestabControl.TabIndexChanged += new System.EventHandler(this.PropertiestabControl_TabIndexChanged);
            this.PropertiestabControl.SelectedIndexChanged += new System.EventHandler(this.PropertiestabControl_SelectedIndexChanged);
            // 
            // TasktabPage
            // 
            this.TasktabPage.Controls.Add(this.TaskVariablestabControl);
            this.TasktabPage.Location = new System.Drawing.Point(4, 22);
            this.TasktabPage.Name = "TasktabPage";
            this.TasktabPage.Padding = new System.Windows.Forms.Padding(3);
            this.TasktabPage.Size = new System.Drawing.Size(262, 306);
            this.TasktabPage.TabIndex = 0;
            this.TasktabPage.Text = "Task";
            this.TasktabPage.UseVisualStyleBackColor = true;
            // 
            // TaskVariablestabControl
            // 
            this.TaskVariablestabControl.Controls.Add(this.TaskStandardVariabletabPage);
            this.TaskVariablestabControl.Controls.Add(this.TaskCustomVariabletabPage);
            this.TaskVariablestabControl.Location = new System.Drawing.Point(6, 6);
            this.TaskVariablestabControl.Name = "TaskVariablestabControl";
            this.TaskVariablestabControl.SelectedIndex = 0;
            this.TaskVariablestabControl.Size = new System.Drawing.Size(253, 297);
            this.TaskVariablestabControl.TabIndex = 7;
            // 
            // TaskStandardVariabletabPage
            // 
            this.TaskStandardVariabletabPage.Controls.Add(this.TaskStandardPropertiesListView);
            this.TaskStandardVariabletabPage.Location = new System.Drawing.Point(4, 22);
            this.TaskStandardVariabletabPage.Name = "TaskStandardVariabletabPage";
            this.TaskStandardVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
            this.TaskStandardVariabletabPage.Size = new System.Drawing.Size(245, 271);
            this.TaskStandardVariabletabPage.TabIndex = 0;
            this.TaskStandardVariabletabPage.Text = "Standard";
            this.TaskStandardVariabletabPage.UseVisualStyleBackColor = true;
            // 
            // TaskStandardPropertiesListView
            // 
            this.TaskStandardPropertiesListView.AllowDrop = true;
            this.TaskStandardPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TaskStandardPropertiesListView.FullRowSelect = true;
            this.TaskStandardPropertiesListView.Location = new System.Drawing.Point(6, 6);
            this.TaskStandardPropertiesListView.MultiSelect = false;
            this.TaskStandardPropertiesListView.Name = "TaskStandardPropertiesListView";
            this.TaskStandardPropertiesListView.Size = new System.Drawing.Size(236, 262);
            this.TaskStandardPropertiesListView.TabIndex = 2;
            this.TaskStandardPropertiesListView.UseCompatibleStateImageBehavior = false;
            this.TaskStandardPropertiesListView.View = System.Windows.Forms.View.List;
            this.TaskStandardPropertiesListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.TaskStandardPropertiesListView_DragDrop);
            this.TaskStandardPropertiesListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.TaskStandardPropertiesListView_DragEnter);
            this.TaskStandardPropertiesListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TaskStandardPropertiesListView_ItemDrag);
            this.TaskStandardPropertiesListView.DragOver += new System.Windows.Forms.DragEventHandler(this.TaskStandardPropertiesListView_DragOver);
            // 
            // TaskCustomVariabletabPage
            // 
            this.TaskCustomVariabletabPage.Controls.Add(this.TaskCustomPropertiesListView);
            this.TaskCustomVariabletabPage.Location = new System.Drawing.Point(4, 22);
            this.TaskCustomVariabletabPage.Name = "TaskCustomVariabletabPage";
            this.TaskCustomVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
            this.TaskCustomVariabletabPage.Size = new System.Drawing.Size(245, 271);
            this.TaskCustomVariabletabPage.TabIndex = 1;
            this.TaskCustomVariabletabPage.Text = "Custom";
            this.TaskCustomVariabletabPage.UseVisualStyleBackColor = true;
            // 
            // TaskCustomPropertiesListView
            // 
            this.TaskCustomPropertiesListView.AllowDrop = true;
            this.TaskCustomPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TaskCustomPropertiesListView.FullRowSelect = true;
            this.TaskCustomPropertiesListView.Location = new System.Drawing.Point(6, 6);
            this.TaskCustomPropertiesListView.MultiSelect = false;
            this.TaskCustomPropertiesListView.Name = "TaskCustomPropertiesListView";
            this.TaskCustomPropertiesListView.Size = new System.Drawing.Size(236, 262);
            this.TaskCustomPropertiesListView.TabIndex = 1;
            this.TaskCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
            this.TaskCustomPropertiesListView.View = System.Windows.Forms.View.List;
            this.TaskCustomPropertiesListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.TaskPropertiesListView_DragDrop);
            this.TaskCustomPropertiesListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.TaskPropertiesListView_DragEnter);
            this.TaskCustomPropertiesListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TaskCustomPropertiesListView_ItemDrag);
            this.TaskCustomPropertiesListView.DragOver += new System.Windows.Forms.DragEventHandler(this.TaskPropertiesListView_DragOver);
            // 
            // TaskCattabPage
            // 
            this.TaskCattabPage.Controls.Add(this.TaskCategoryVariablestabControl);
            this.TaskCattabPage.Location = new System.Drawing.Point(4, 22);
            this.TaskCattabPage.Name = "TaskCattabPage";
            this.TaskCattabPage.Padding = new System.Windows.Forms.Padding(3);
            this.TaskCattabPage.Size = new System.Drawing.Size(262, 306);
            this.TaskCattabPage.TabIndex = 1;
            this.TaskCattabPage.Text = "Task Category";
            this.TaskCattabPage.UseVisualStyleBackColor = true;
            // 
            // TaskCategoryVariablestabControl
            // 
            this.TaskCategoryVariablestabControl.Controls.Add(this.TaskCategoryStandardVariabletabPage);
            this.TaskCategoryVariablestabControl.Controls.Add(this.TaskCategoryCustomVariabletabPage);
            this.TaskCategoryVariablestabControl.Location = new System.Drawing.Point(6, 6);
            this.TaskCategoryVariablestabControl.Name = "TaskCategoryVariablestabControl";
            this.TaskCategoryVariablestabControl.SelectedIndex = 0;
            this.TaskCategoryVariablestabControl.Size = new System.Drawing.Size(253, 297);
            this.TaskCategoryVariablestabControl.TabIndex = 6;
            // 
            // TaskCategoryStandardVariabletabPage
            // 
            this.TaskCategoryStandardVariabletabPage.Controls.Add(this.TaskCatStandardPropertiesListView);
            this.TaskCategoryStandardVariabletabPage.Location = new System.Drawing.Point(4, 22);
            this.TaskCategoryStandardVariabletabPage.Name = "TaskCategoryStandardVariabletabPage";
            this.TaskCategoryStandardVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
            this.TaskCategoryStandardVariabletabPage.Size = new System.Drawing.Size(245, 271);
            this.TaskCategoryStandardVariabletabPage.TabIndex = 0;
            this.TaskCategoryStandardVariabletabPage.Text = "Standard";
            this.TaskCategoryStandardVariabletabPage.UseVisualStyleBackColor = true;
            // 
            // TaskCatStandardPropertiesListView
            // 
            this.TaskCatStandardPropertiesListView.AllowDrop = true;
            this.TaskCatStandardPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TaskCatStandardPropertiesListView.FullRowSelect = true;
            this.TaskCatStandardPropertiesListView.Location = new System.Drawing.Point(6, 6);
            this.TaskCatStandardPropertiesListView.MultiSelect = false;
            this.TaskCatStandardPropertiesListView.Name = "TaskCatStandardPropertiesListView";
            this.TaskCatStandardPropertiesListView.Size = new System.Drawing.Size(236, 262);
            this.TaskCatStandardPropertiesListView.TabIndex = 6;
            this.TaskCatStandardPropertiesListView.UseCompatibleStateImageBehavior = false;
            this.TaskCatStandardPropertiesListView.View = System.Windows.Forms.View.List;
            this.TaskCatStandardPropertiesListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.TaskCatStandardPropertiesListView_DragDrop);
            this.TaskCatStandardPropertiesListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.TaskCatStandardPropertiesListView_DragEnter);
            this.TaskCatStandardPropertiesListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TaskCatStandardPropertiesListView_ItemDrag);
            this.TaskCatStandardPropertiesListView.DragOver += new System.Windows.Forms.DragEventHandler(this.TaskCatStandardPropertiesListView_DragOver);
            // 
            // TaskCategoryCustomVariabletabPage
            // 
            this.TaskCategoryCustomVariabletabPage.Controls.Add(this.TaskCatCustomPropertiesListView);
            this.TaskCategoryCustomVariabletabPage.Location = new System.Drawing.Point(4, 22);
            this.TaskCategoryCustomVariabletabPage.Name = "TaskCategoryCustomVariabletabPage";
            this.TaskCategoryCustomVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
            this.TaskCategoryCustomVariabletabPage.Size = new System.Drawing.Size(245, 271);
            this.TaskCategoryCustomVariabletabPage.TabIndex = 1;
            this.TaskCategoryCustomVariabletabPage.Text = "Custom";
            this.TaskCategoryCustomVariabletabPage.UseVisualStyleBackColor = true;
            // 
            // TaskCatCustomPropertiesListView
            // 
            this.TaskCatCustomPropertiesListView.AllowDrop = true;
            this.TaskCatCustomPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TaskCatCustomPropertiesListView.FullRowSelect = true;
            this.TaskCatCustomPropertiesListView.Location = new System.Drawing.Point(6, 6);
            this.TaskCatCustomPropertiesListView.MultiSelect = false;
            this.TaskCatCustomPropertiesListView.Name = "TaskCatCustomPropertiesListView";
            this.TaskCatCustomPropertiesListView.Size = new System.Drawing.Size(236, 262);
            this.TaskCatCustomPropertiesListView.TabIndex = 2;
            this.TaskCatCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
            this.TaskCatCustomPropertiesListView.View = System.Windows.Forms.View.List;
            this.TaskCatCustomPropertiesListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.TaskCatPropertiesListView_DragDrop);
            this.TaskCatCustomPropertiesListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.TaskCatPropertiesListView_DragEnter);
            this.TaskCatCustomPropertiesListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TaskCatCustomPropertiesListView_ItemDrag);
            this.TaskCatCustomPropertiesListView.DragOver += new System.Windows.Forms.DragEventHandler(this.TaskCatPropertiesListView_DragOver);
            // 
            // ProjecttabPage
            // 
            this.ProjecttabPage.Controls.Add(this.ProjectVariablestabControl);
            this.ProjecttabPage.Location = new System.Drawing.Point(4, 22);
            this.ProjecttabPage.Name = "ProjecttabPage";
            this.ProjecttabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ProjecttabPage.Size = new System.Drawing.Size(262, 306);
            this.ProjecttabPage.TabIndex = 2;
            this.ProjecttabPage.Text = "Project";
            this.ProjecttabPage.UseVisualStyleBackColor = true;
            // 
            // ProjectVariablestabControl
            // 
            this.ProjectVariablestabControl.Controls.Add(this.ProjectStandardVariabletabPage);
            this.ProjectVariablestabControl.Controls.Add(this.ProjectCustomVariabletabPage);
            this.ProjectVariablestabControl.Location = new System.Drawing.Point(6, 6);
            this.ProjectVariablestabControl.Name = "ProjectVariablestabControl";
            this.ProjectVariablestabControl.SelectedIndex = 0;
            this.ProjectVariablestabControl.Size = new System.Drawing.Size(253, 297);
            this.ProjectVariablestabControl.TabIndex = 5;
            // 
            // ProjectStandardVariabletabPage
            // 
            this.ProjectStandardVariabletabPage.Controls.Add(this.ProjectStandardPropertiesListView);
            this.ProjectStandardVariabletabPage.Location = new System.Drawing.Point(4, 22);
            this.ProjectStandardVariabletabPage.Name = "ProjectStandardVariabletabPage";
            this.ProjectStandardVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ProjectStandardVariabletabPage.Size = new System.Drawing.Size(245, 271);
            this.ProjectStandardVariabletabPage.TabIndex = 0;
            this.ProjectStandardVariabletabPage.Text = "Standard";
            this.ProjectStandardVariabletabPage.UseVisualStyleBackColor = true;
            // 
            // ProjectStandardPropertiesListView
            // 
            this.ProjectStandardPropertiesListView.AllowDrop = true;
            this.ProjectStandardPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProjectStandardPropertiesListView.FullRowSelect = true;
            this.ProjectStandardPropertiesListView.Location = new System.Drawing.Point(6, 6);
            this.ProjectStandardPropertiesListView.MultiSelect = false;
            this.ProjectStandardPropertiesListView.Name = "ProjectStandardPropertiesListView";
            this.ProjectStandardPropertiesListView.Size = new System.Drawing.Size(236, 262);
            this.ProjectStandardPropertiesListView.TabIndex = 5;
            this.ProjectStandardPropertiesListView.UseCompatibleStateImageBehavior = false;
            this.ProjectStandardPropertiesListView.View = System.Windows.Forms.View.List;
            this.ProjectStandardPropertiesListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ProjectStandardPropertiesListView_DragDrop);
            this.ProjectStandardPropertiesListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ProjectStandardPropertiesListView_DragEnter);
            this.ProjectStandardPropertiesListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ProjectStandardPropertiesListView_ItemDrag);
            this.ProjectStandardPropertiesListView.DragOver += new System.Windows.Forms.DragEventHandler(this.ProjectStandardPropertiesListView_DragOver);
            // 
            // ProjectCustomVariabletabPage
            // 
            this.ProjectCustomVariabletabPage.Controls.Add(this.ProjectCustomPropertiesListView);
            this.ProjectCustomVariabletabPage.Location = new System.Drawing.Point(4, 22);
            this.ProjectCustomVariabletabPage.Name = "ProjectCustomVariabletabPage";
            this.ProjectCustomVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ProjectCustomVariabletabPage.Size = new System.Drawing.Size(245, 271);
            this.ProjectCustomVariabletabPage.TabIndex = 1;
            this.ProjectCustomVariabletabPage.Text = "Custom";
            this.ProjectCustomVariabletabPage.UseVisualStyleBackColor = true;
            // 
            // ProjectCustomPropertiesListView
            // 
            this.ProjectCustomPropertiesListView.AllowDrop = true;
            this.ProjectCustomPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProjectCustomPropertiesListView.FullRowSelect = true;
            this.ProjectCustomPropertiesListView.Location = new System.Drawing.Point(6, 6);
            this.ProjectCustomPropertiesListView.MultiSelect = false;
            this.ProjectCustomPropertiesListView.Name = "ProjectCustomPropertiesListView";
            this.ProjectCustomPropertiesListView.Size = new System.Drawing.Size(236, 262);
            this.ProjectCustomPropertiesListView.TabIndex = 2;
            this.ProjectCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
            this.ProjectCustomPropertiesListView.View = System.Windows.Forms.View.List;
            this.ProjectCustomPropertiesListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ProjectPropertiesListView_DragDrop);
            this.ProjectCustomPropertiesListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ProjectPropertiesListView_DragEnter);
            this.ProjectCustomPropertiesListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ProjectCustomPropertiesListView_ItemDrag);
            this.ProjectCustomPropertiesListView.DragOver += new System.Windows.Forms.DragEventHandler(this.ProjectPropertiesListView_DragOver);
            // 
            // ClienttabPage
            // 
            this.ClienttabPage.Controls.Add(this.ClientVariablestabControl);
            this.ClienttabPage.Location = new System.Drawing.Point(4, 22);
            this.ClienttabPage.Name = "ClienttabPage";
            this.ClienttabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ClienttabPage.Size = new System.Drawing.Size(262, 306);
            this.ClienttabPage.TabIndex = 4;
            this.ClienttabPage.Text = "Client";
            this.ClienttabPage.UseVisualStyleBackColor = true;
            // 
            // ClientVariablestabControl
            // 
            this.ClientVariablestabControl.Controls.Add(this.ClientStandardVariabletabPage);
            this.ClientVariablestabControl.Controls.Add(this.ClientCustomVariabletabPage);
            this.ClientVariablestabControl.Location = new System.Drawing.Point(6, 6);
            this.ClientVariablestabControl.Name = "ClientVariablestabControl";
            this.ClientVariablestabControl.SelectedIndex = 0;
            this.ClientVariablestabControl.Size = new System.Drawing.Size(253, 297);
            this.ClientVariablestabControl.TabIndex = 4;
            // 
            // ClientStandardVariabletabPage
            // 
            this.ClientStandardVariabletabPage.Controls.Add(this.ClientStandardPropertiesListView);
            this.ClientStandardVariabletabPage.Location = new System.Drawing.Point(4, 22);
            this.ClientStandardVariabletabPage.Name = "ClientStandardVariabletabPage";
            this.ClientStandardVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ClientStandardVariabletabPage.Size = new System.Drawing.Size(245, 271);
            this.ClientStandardVariabletabPage.TabIndex = 0;
            this.ClientStandardVariabletabPage.Text = "Standard";
            this.ClientStandardVariabletabPage.UseVisualStyleBackColor = true;
            // 
            // ClientStandardPropertiesListView
            // 
            this.ClientStandardPropertiesListView.AllowDrop = true;
            this.ClientStandardPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientStandardPropertiesListView.FullRowSelect = true;
            this.ClientStandardPropertiesListView.Location = new System.Drawing.Point(6, 6);
            this.ClientStandardPropertiesListView.MultiSelect = false;
            this.ClientStandardPropertiesListView.Name = "ClientStandardPropertiesListView";
            this.ClientStandardPropertiesListView.Size = new System.Drawing.Size(236, 262);
            this.ClientStandardPropertiesListView.TabIndex = 4;
            this.ClientStandardPropertiesListView.UseCompatibleStateImageBehavior = false;
            this.ClientStandardPropertiesListView.View = System.Windows.Forms.View.List;
            this.ClientStandardPropertiesListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ClientStandardPropertiesListView_DragDrop);
            this.ClientStandardPropertiesListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ClientStandardPropertiesListView_DragEnter);
            this.ClientStandardPropertiesListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ClientStandardPropertiesListView_ItemDrag);
            this.ClientStandardPropertiesListView.DragOver += new System.Windows.Forms.DragEventHandler(this.ClientStandardPropertiesListView_DragOver);
            // 
            // ClientCustomVariabletabPage
            // 
            this.ClientCustomVariabletabPage.Controls.Add(this.ClientCustomPropertiesListView);
            this.ClientCustomVariabletabPage.Location = new System.Drawing.Point(4, 22);
            this.ClientCustomVariabletabPage.Name = "ClientCustomVariabletabPage";
            this.ClientCustomVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ClientCustomVariabletabPage.Size = new System.Drawing.Size(245, 271);
            this.ClientCustomVariabletabPage.TabIndex = 1;
            this.ClientCustomVariabletabPage.Text = "Custom";
            this.ClientCustomVariabletabPage.UseVisualStyleBackColor = true;
            // 
            // ClientCustomPropertiesListView
            // 
            this.ClientCustomPropertiesListView.AllowDrop = true;
            this.ClientCustomPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientCustomPropertiesListView.FullRowSelect = true;
            this.ClientCustomPropertiesListView.Location = new System.Drawing.Point(6, 6);
            this.ClientCustomPropertiesListView.MultiSelect = false;
            this.ClientCustomPropertiesListView.Name = "ClientCustomPropertiesListView";
            this.ClientCustomPropertiesListView.Size = new System.Drawing.Size(236, 262);
            this.ClientCustomPropertiesListView.TabIndex = 3;
            this.ClientCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
            this.ClientCustomPropertiesListView.View = System.Windows.Forms.View.List;
            this.ClientCustomPropertiesListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ClientPropertiesListView_DragDrop);
            this.ClientCustomPropertiesListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ClientPropertiesListView_DragEnter);
            this.ClientCustomPropertiesListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ClientCustomPropertiesListView_ItemDrag);
            this.ClientCustomPropertiesListView.DragOver += new System.Windows.Forms.DragEventHandler(this.ClientPropertiesListView_DragOver);
            // 
            // GeneraltabPage
            // 
            this.GeneraltabPage.Controls.Add(this.GeneralVariablestabControl);
            this.GeneraltabPage.Location = new System.Drawing.Point(4, 22);
            this.GeneraltabPage.Name = "GeneraltabPage";
            this.GeneraltabPage.Padding = new System.Windows.Forms.Padding(3);
            this.GeneraltabPage.Size = new System.Drawing.Size(262, 306);
            this.GeneraltabPage.TabIndex = 3;
            this.GeneraltabPage.Text = "General";
            this.GeneraltabPage.UseVisualStyleBackColor = true;
            // 
            // GeneralVariablestabControl
            // 
            this.GeneralVariablestabControl.Controls.Add(this.GeneralStandardVariabletabPage);
            this.GeneralVariablestabControl.Controls.Add(this.GeneralCustomVariabletabPage);
            this.GeneralVariablestabControl.Location = new System.Drawing.Point(6, 6);
            this.GeneralVariablestabControl.Name = "GeneralVariablestabControl";
            this.GeneralVariablestabControl.SelectedIndex = 0;
            this.GeneralVariablestabControl.Size = new System.Drawing.Size(253, 297);
            this.GeneralVariablestabControl.TabIndex = 3;
            // 
            // GeneralStandardVariabletabPage
            // 
            this.GeneralStandardVariabletabPage.Controls.Add(this.GeneralStandardPropertiesListView);
            this.GeneralStandardVariabletabPage.Location = new System.Drawing.Point(4, 22);
            this.GeneralStandardVariabletabPage.Name = "GeneralStandardVariabletabPage";
            this.GeneralStandardVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
            this.GeneralStandardVariabletabPage.Size = new System.Drawing.Size(245, 271);
            this.GeneralStandardVariabletabPage.TabIndex = 0;
            this.GeneralStandardVariabletabPage.Text = "Standard";
            this.GeneralStandardVariabletabPage.UseVisualStyleBackColor = true;
            // 
            // GeneralStandardPropertiesListView
            // 
            this.GeneralStandardPropertiesListView.AllowDrop = true;
            this.GeneralStandardPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GeneralStandardPropertiesListView.FullRowSelect = true;
            this.GeneralStandardPropertiesListView.Location = new System.Drawing.Point(6, 6);
            this.GeneralStandardPropertiesListView.MultiSelect = false;
            this.GeneralStandardPropertiesListView.Name = "GeneralStandardPropertiesListView";
            this.GeneralStandardPropertiesListView.Size = new System.Drawing.Size(236, 262);
            this.GeneralStandardPropertiesListView.TabIndex = 3;
            this.GeneralStandardPropertiesListView.UseCompatibleStateImageBehavior = false;
            this.GeneralStandardPropertiesListView.View = System.Windows.Forms.View.List;
            this.GeneralStandardPropertiesListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.GeneralStandardPropertiesListView_DragDrop);
            this.GeneralStandardPropertiesListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.GeneralStandardPropertiesListView_DragEnter);
            this.GeneralStandardPropertiesListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.GeneralStandardPropertiesListView_ItemDrag);
            this.GeneralStandardPropertiesListView.DragOver += new System.Windows.Forms.DragEventHandler(this.GeneralStandardPropertiesListView_DragOver);
            // 
            // GeneralCustomVariabletabPage
            // 
            this.GeneralCustomVariabletabPage.Controls.Add(this.GeneralCustomPropertiesListView);
            this.GeneralCustomVariabletabPage.Location = new System.Drawing.Point(4, 22);
            this.GeneralCustomVariabletabPage.Name = "GeneralCustomVariabletabPage";
            this.GeneralCustomVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
            this.GeneralCustomVariabletabPage.Size = new System.Drawing.Size(245, 271);
            this.GeneralCustomVariabletabPage.TabIndex = 1;
            this.GeneralCustomVariabletabPage.Text = "Custom";
            this.GeneralCustomVariabletabPage.UseVisualStyleBackColor = true;
            // 
            // GeneralCustomPropertiesListView
            // 
            this.GeneralCustomPropertiesListView.AllowDrop = true;
            this.GeneralCustomPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GeneralCustomPropertiesListView.FullRowSelect = true;
            this.GeneralCustomPropertiesListView.Location = new System.Drawing.Point(6, 6);
            this.GeneralCustomPropertiesListView.MultiSelect = false;
            this.GeneralCustomPropertiesListView.Name = "GeneralCustomPropertiesListView";
            this.GeneralCustomPropertiesListView.Size = new System.Drawing.Size(236, 262);
            this.GeneralCustomPropertiesListView.TabIndex = 2;
            this.GeneralCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
            this.GeneralCustomPropertiesListView.View = System.Windows.Forms.View.List;
            this.GeneralCustomPropertiesListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.GeneralPropertiesListView_DragDrop);
            this.GeneralCustomPropertiesListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.GeneralPropertiesListView_DragEnter);
            this.GeneralCustomPropertiesListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.GeneralCustomPropertiesListView_ItemDrag);
            this.GeneralCustomPropertiesListView.DragOver += new System.Windows.Forms.DragEventHandler(this.GeneralPropertiesListView_DragOver);
            // 
            // TablestabControl
            // 
            this.TablestabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TablestabControl.Controls.Add(this.TaskTabletabPage);
            this.TablestabControl.Controls.Add(this.TaskCatTabletabPage);
            this.TablestabControl.Controls.Add(this.ProjectTabletabPage);
            this.TablestabControl.Controls.Add(this.ClientTabletabPage);
            this.TablestabControl.Location = new System.Drawing.Point(6, 19);
            this.TablestabControl.Multiline = true;
            this.TablestabControl.Name = "TablestabControl";
            this.TablestabControl.SelectedIndex = 0;
            this.TablestabControl.Size = new System.Drawing.Size(226, 333);
            this.TablestabControl.TabIndex = 13;
            this.TablestabControl.SelectedIndexChanged += new System.EventHandler(this.TablestabControl_SelectedIndexChanged);
            // 
            // TaskTabletabPage
            // 
            this.TaskTabletabPage.Controls.Add(this.TaskTablePreviewbutton);
            this.TaskTabletabPage.Controls.Add(this.TaskTableHeaderVisiblecheckBox);
            this.TaskTabletabPage.Controls.Add(this.TaskTablelistView);
            this.TaskTabletabPage.Location = new System.Drawing.Point(4, 22);
            this.TaskTabletabPage.Name = "TaskTabletabPage";
            this.TaskTabletabPage.Padding = new System.Windows.Forms.Padding(3);
            this.TaskTabletabPage.Size = new System.Drawing.Size(218, 307);
            this.TaskTabletabPage.TabIndex = 4;
            this.TaskTabletabPage.Text = "Task";
            this.TaskTabletabPage.UseVisualStyleBackColor = true;
            // 
            // TaskTablePreviewbutton
            // 
            this.TaskTablePreviewbutton.Location = new System.Drawing.Point(135, 4);
            this.TaskTablePreviewbutton.Name = "TaskTablePreviewbutton";
            this.TaskTablePreviewbutton.Size = new System.Drawing.Size(75, 23);
            this.TaskTablePreviewbutton.TabIndex = 16;
            this.TaskTablePreviewbutton.Text = "Preview";
            this.TaskTablePreviewbutton.UseVisualStyleBackColor = true;
            this.TaskTablePreviewbutton.Click += new System.EventHandler(this.TaskTablePreviewbutton_Click);
            // 
            // TaskTableHeaderVisiblecheckBox
            // 
            this.TaskTableHeaderVisiblecheckBox.AutoSize = true;
            this.TaskTableHeaderVisiblecheckBox.Location = new System.Drawing.Point(6, 6);
            this.TaskTableHeaderVisiblecheckBox.Name = "TaskTableHeaderVisiblecheckBox";
            this.TaskTableHeaderVisiblecheckBox.Size = new System.Drawing.Size(89, 17);
            this.TaskTableHeaderVisiblecheckBox.TabIndex = 15;
            this.TaskTableHeaderVisiblecheckBox.Text = "Show header";
            this.TaskTableHeaderVisiblecheckBox.UseVisualStyleBackColor = true;
            // 
            // TaskTablelistView
            // 
            this.TaskTablelistView.AllowDrop = true;
            this.TaskTablelistView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TaskTablelistView.FullRowSelect = true;
            this.TaskTablelistView.Location = new System.Drawing.Point(3, 33);
            this.TaskTablelistView.MultiSelect = false;
            this.TaskTablelistView.Name = "TaskTablelistView";
            this.TaskTablelistView.Size = new System.Drawing.Size(215, 267);
            this.TaskTablelistView.TabIndex = 3;
            this.TaskTablelistView.UseCompatibleStateImageBehavior = false;
            this.TaskTablelistView.View = System.Windows.Forms.View.List;
            this.TaskTablelistView.DragDrop += new System.Windows.Forms.DragEventHandler(this.TaskTablelistView_DragDrop);
            this.TaskTablelistView.DragEnter += new System.Windows.Forms.DragEventHandler(this.TaskTablelistView_DragEnter);
            this.TaskTablelistView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TaskTablelistView_ItemDrag);
            this.TaskTablelistView.DragOver += new System.Windows.Forms.DragEventHandler(this.TaskTablelistView_DragOver);
            // 
            // TaskCatTabletabPage
            // 
            this.TaskCatTabletabPage.Controls.Add(this.TaskCatTablePreviewbutton);
            this.TaskCatTabletabPage.Controls.Add(this.TaskCatTableHeaderVisiblecheckBox);
            this.TaskCatTabletabPage.Controls.Add(this.TaskCatTablelistView);
            this.TaskCatTabletabPage.Location = new System.Drawing.Point(4, 22);
            this.TaskCatTabletabPage.Name = "TaskCatTabletabPage";
            this.TaskCatTabletabPage.Padding = new System.Windows.Forms.Padding(3);
            this.TaskCatTabletabPage.Size = new System.Drawing.Size(218, 307);
            this.TaskCatTabletabPage.TabIndex = 2;
            this.TaskCatTabletabPage.Text = "Task Category";
            this.TaskCatTabletabPage.UseVisualStyleBackColor = true;
            this.TaskCatTabletabPage.Click += new System.EventHandler(this.tabPage3_Click);
            // 
            // TaskCatTablePreviewbutton
            // 
            this.TaskCatTablePreviewbutton.Location = new System.Drawing.Point(135, 4);
            this.TaskCatTablePreviewbutton.Name = "TaskCatTablePreviewbutton";
            this.TaskCatTablePreviewbutton.Size = new System.Drawing.Size(75, 23);
            this.TaskCatTablePreviewbutton.TabIndex = 17;
            this.TaskCatTablePreviewbutton.Text = "Preview";
            this.TaskCatTablePreviewbutton.UseVisualStyleBackColor = true;
            this.TaskCatTablePreviewbutton.Click += new System.EventHandler(this.TaskCatTablePreviewbutton_Click);
            // 
            // TaskCatTableHeaderVisiblecheckBox
            // 
            this.TaskCatTableHeaderVisiblecheckBox.AutoSize = true;
            this.TaskCatTableHeaderVisiblecheckBox.Location = new System.Drawing.Point(6, 6);
            this.TaskCatTableHeaderVisiblecheckBox.Name = "TaskCatTableHeaderVisiblecheckBox";
            this.TaskCatTableHeaderVisiblecheckBox.Size = new System.Drawing.Size(89, 17);
            this.TaskCatTableHeaderVisiblecheckBox.TabIndex = 16;
            this.TaskCatTableHeaderVisiblecheckBox.Text = "Show header";
            this.TaskCatTableHeaderVisiblecheckBox.UseVisualStyleBackColor = true;
            // 
            // TaskCatTablelistView
            // 
            this.TaskCatTablelistView.AllowDrop = true;
            this.TaskCatTablelistView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TaskCatTablelistView.FullRowSelect = true;
            this.TaskCatTablelistView.Location = new System.Drawing.Point(3, 33);
            this.TaskCatTablelistView.MultiSelect = false;
            this.TaskCatTablelistView.Name = "TaskCatTablelistView";
            this.TaskCatTablelistView.Size = new System.Drawing.Size(215, 267);
            this.TaskCatTablelistView.TabIndex = 2;
            this.TaskCatTablelistView.UseCompatibleStateImageBehavior = false;
            this.TaskCatTablelistView.View = System.Windows.Forms.View.List;
            this.TaskCatTablelistView.DragDrop += new System.Windows.Forms.DragEventHandler(this.TaskCatTablelistView_DragDrop);
            this.TaskCatTablelistView.DragEnter += new System.Windows.Forms.DragEventHandler(this.TaskCatTablelistView_DragEnter);
            this.TaskCatTablelistView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TaskCatTablelistView_ItemDrag);
            this.TaskCatTablelistView.DragOver += new System.Windows.Forms.DragEventHandler(this.TaskCatTablelistView_DragOver);
            // 
            // ProjectTabletabPage
            // 
            this.ProjectTabletabPage.Controls.Add(this.ProjectTablePreviewbutton);
            this.ProjectTabletabPage.Controls.Add(this.ProjectTableHeaderVisiblecheckBox);
            this.ProjectTabletabPage.Controls.Add(this.ProjectTablelistView);
            this.ProjectTabletabPage.Location = new System.Drawing.Point(4, 22);
            this.ProjectTabletabPage.Name = "ProjectTabletabPage";
            this.ProjectTabletabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ProjectTabletabPage.Size = new System.Drawing.Size(218, 307);
            this.ProjectTabletabPage.TabIndex = 1;
            this.ProjectTabletabPage.Text = "Project";
            this.ProjectTabletabPage.UseVisualStyleBackColor = true;
            // 
            // ProjectTablePreviewbutton
            // 
            this.ProjectTablePreviewbutton.Location = new System.Drawing.Point(135, 4);
            this.ProjectTablePreviewbutton.Name = "ProjectTablePreviewbutton";
            this.ProjectTablePreviewbutton.Size = new System.Drawing.Size(75, 23);
            this.ProjectTablePreviewbutton.TabIndex = 17;
            this.ProjectTablePreviewbutton.Text = "Preview";
            this.ProjectTablePreviewbutton.UseVisualStyleBackColor = true;
            this.ProjectTablePreviewbutton.Click += new System.EventHandler(this.ProjectTablePreviewbutton_Click);
            // 
            // ProjectTableHeaderVisiblecheckBox
            // 
            this.ProjectTableHeaderVisiblecheckBox.AutoSize = true;
            this.ProjectTableHeaderVisiblecheckBox.Location = new System.Drawing.Point(6, 6);
            this.ProjectTableHeaderVisiblecheckBox.Name = "ProjectTableHeaderVisiblecheckBox";
            this.ProjectTableHeaderVisiblecheckBox.Size = new System.Drawing.Size(89, 17);
            this.ProjectTableHeaderVisiblecheckBox.TabIndex = 16;
            this.ProjectTableHeaderVisiblecheckBox.Text = "Show header";
            this.ProjectTableHeaderVisiblecheckBox.UseVisualStyleBackColor = true;
            // 
            // ProjectTablelistView
            // 
            this.ProjectTablelistView.AllowDrop = true;
            this.ProjectTablelistView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProjectTablelistView.FullRowSelect = true;
            this.ProjectTablelistView.Location = new System.Drawing.Point(3, 33);
            this.ProjectTablelistView.MultiSelect = false;
            this.ProjectTablelistView.Name = "ProjectTablelistView";
            this.ProjectTablelistView.Size = new System.Drawing.Size(215, 267);
            this.ProjectTablelistView.TabIndex = 2;
            this.ProjectTablelistView.UseCompatibleStateImageBehavior = false;
            this.ProjectTablelistView.View = System.Windows.Forms.View.List;
            this.ProjectTablelistView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ProjectTablelistView_DragDrop);
            this.ProjectTablelistView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ProjectTablelistView_DragEnter);
            this.ProjectTablelistView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ProjectTablelistView_ItemDrag);
            this.ProjectTablelistView.DragOver += new System.Windows.Forms.DragEventHandler(this.ProjectTablelistView_DragOver);
            // 
            // ClientTabletabPage
            // 
            this.ClientTabletabPage.Controls.Add(this.ClientTableHeaderVisiblecheckBox);
            this.ClientTabletabPage.Controls.Add(this.ClientTablelistView);
            this.ClientTabletabPage.Controls.Add(this.ClientTablePreviewbutton);
            this.ClientTabletabPage.Location = new System.Drawing.Point(4, 22);
            this.ClientTabletabPage.Name = "ClientTabletabPage";
            this.ClientTabletabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ClientTabletabPage.Size = new System.Drawing.Size(218, 307);
            this.ClientTabletabPage.TabIndex = 0;
            this.ClientTabletabPage.Text = "Client";
            this.ClientTabletabPage.UseVisualStyleBackColor = true;
            // 
            // ClientTableHeaderVisiblecheckBox
            // 
            this.ClientTableHeaderVisiblecheckBox.AutoSize = true;
            this.ClientTableHeaderVisiblecheckBox.Location = new System.Drawing.Point(6, 6);
            this.ClientTableHeaderVisiblecheckBox.Name = "ClientTableHeaderVisiblecheckBox";
            this.ClientTableHeaderVisiblecheckBox.Size = new System.Drawing.Size(89, 17);
            this.ClientTableHeaderVisiblecheckBox.TabIndex = 16;
            this.ClientTableHeaderVisiblecheckBox.Text = "Show header";
            this.ClientTableHeaderVisiblecheckBox.UseVisualStyleBackColor = true;
            // 
            // ClientTablelistView
            // 
            this.ClientTablelistView.AllowDrop = true;
            this.ClientTablelistView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientTablelistView.FullRowSelect = true;
            this.ClientTablelistView.Location = new System.Drawing.Point(3, 33);
            this.ClientTablelistView.MultiSelect = false;
            this.ClientTablelistView.Name = "ClientTablelistView";
            this.ClientTablelistView.Size = new System.Drawing.Size(215, 267);
            this.ClientTablelistView.TabIndex = 1;
            this.ClientTablelistView.UseCompatibleStateImageBehavior = false;
            this.ClientTablelistView.View = System.Windows.Forms.View.List;
            this.ClientTablelistView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ClientTablelistView_DragDrop);
            this.ClientTablelistView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ClientTablelistView_DragEnter);
            this.ClientTablelistView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ClientTablelistView_ItemDrag);
            this.ClientTablelistView.DragOver += new System.Windows.Forms.DragEventHandler(this.ClientTablelistView_DragOver);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.TablestabControl);
            this.groupBox1.Location = new System.Drawing.Point(311, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(238, 358);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tables";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.PropertiestabControl);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(282, 358);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Variables";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(312, 136);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "->";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(288, 78);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 27);
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(288, 194);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 27);
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(288, 325);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 27);
            this.pictureBox3.TabIndex = 18;
            this.pictureBox3.TabStop = false;
            // 
            // TableManagerControl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "TableManagerControl";
            this.Size = new System.Drawing.Size(550, 360);
            this.PropertiestabControl.ResumeLayout(false);
            this.TasktabPage.ResumeLayout(false);
            this.TaskVariablestabControl.ResumeLayout(false);
            this.TaskStandardVariabletabPage.ResumeLayout(false);
            this.TaskCustomVariabletabPage.ResumeLayout(false);
            this.TaskCattabPage.ResumeLayout(false);
            this.TaskCategoryVariablestabControl.ResumeLayout(false);
            this.TaskCategoryStandardVariabletabPage.ResumeLayout(false);
            this.TaskCategoryCustomVariabletabPage.ResumeLayout(false);
            this.ProjecttabPage.ResumeLayout(false);
            this.ProjectVariablestabControl.ResumeLayout(false);
            this.ProjectStandardVariabletabPage.ResumeLayout(false);
            this.ProjectCustomVariabletabPage.ResumeLayout(false);
            this.ClienttabPage.ResumeLayout(false);
            this.ClientVariablestabControl.ResumeLayout(false);
            this.ClientStandardVariabletabPage.ResumeLayout(false);
            this.ClientCustomVariabletabPage.ResumeLayout(false);
            this.GeneraltabPage.ResumeLayout(false);
            this.GeneralVariablestabControl.ResumeLayout(false);
            this.GeneralStandardVariabletabPage.ResumeLayout(false);
            this.GeneralCustomVariabletabPage.ResumeLayout(false);
            this.TablestabControl.ResumeLayout(false);
            this.TaskTabletabPage.ResumeLayout(false);
            this.TaskTabletabPage.PerformLayout();
            this.TaskCatTabletabPage.ResumeLayout(false);
            this.TaskCatTabletabPage.PerformLayout();
            this.ProjectTabletabPage.ResumeLayout(false);
            this.ProjectTabletabPage.PerformLayout();
            this.ClientTabletabPage.ResumeLayout(false);
            this.ClientTabletabPage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        private System.Windows.Forms.TabControl ClientVariablestabControl;
        private System.Windows.Forms.TabPage ClientStandardVariabletabPage;
        private System.Windows.Forms.TabPage ClientCustomVariabletabPage;
        private System.Windows.Forms.Button ClientTablePreviewbutton;
        private System.Windows.Forms.TabControl PropertiestabControl;
        private System.Windows.Forms.TabPage TasktabPage;
        private System.Windows.Forms.TabPage TaskCattabPage;
        private System.Windows.Forms.TabPage ClienttabPage;
        private System.Windows.Forms.TabPage ProjecttabPage;
        private System.Windows.Forms.TabPage GeneraltabPage;
        private System.Windows.Forms.TabControl GeneralVariablestabControl;
        private System.Windows.Forms.TabPage GeneralStandardVariabletabPage;
        private System.Windows.Forms.TabPage GeneralCustomVariabletabPage;
        private System.Windows.Forms.TabControl TaskVariablestabControl;
        private System.Windows.Forms.TabPage TaskStandardVariabletabPage;
        private System.Windows.Forms.TabPage TaskCustomVariabletabPage;
        private System.Windows.Forms.TabControl TaskCategoryVariablestabControl;
        private System.Windows.Forms.TabPage TaskCategoryStandardVariabletabPage;
        private System.Windows.Forms.TabPage TaskCategoryCustomVariabletabPage;
        private System.Windows.Forms.TabControl ProjectVariablestabControl;
        private System.Windows.Forms.TabPage ProjectStandardVariabletabPage;
        private System.Windows.Forms.TabPage ProjectCustomVariabletabPage;
        private System.Windows.Forms.ListView TaskStandardPropertiesListView;
        private System.Windows.Forms.ListView TaskCustomPropertiesListView;
        private System.Windows.Forms.ListView TaskCatStandardPropertiesListView;
        private System.Windows.Forms.ListView TaskCatCustomPropertiesListView;
        private System.Windows.Forms.ListView ProjectStandardPropertiesListView;
        private System.Windows.Forms.ListView ProjectCustomPropertiesListView;
        private System.Windows.Forms.ListView ClientStandardPropertiesListView;
        private System.Windows.Forms.ListView ClientCustomPropertiesListView;
        private System.Windows.Forms.ListView GeneralStandardPropertiesListView;
        private System.Windows.Forms.ListView GeneralCustomPropertiesListView;
        private System.Windows.Forms.TabControl TablestabControl;
        private System.Windows.Forms.TabPage ClientTabletabPage;
        private System.Windows.Forms.TabPage ProjectTabletabPage;
        private System.Windows.Forms.TabPage TaskCatTabletabPage;
        private System.Windows.Forms.TabPage TaskTabletabPage;
        private System.Windows.Forms.CheckBox ClientTableHeaderVisiblecheckBox;
        private System.Windows.Forms.ListView ClientTablelistView;
        
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ProjectTableHeaderVisiblecheckBox;
        private System.Windows.Forms.ListView ProjectTablelistView;
        private System.Windows.Forms.Button ProjectTablePreviewbutton;
        private System.Windows.Forms.CheckBox TaskCatTableHeaderVisiblecheckBox;
        private System.Windows.Forms.ListView TaskCatTablelistView;
        private System.Windows.Forms.Button TaskCatTablePreviewbutton;
        private System.Windows.Forms.CheckBox TaskTableHeaderVisiblecheckBox;
        private System.Windows.Forms.ListView TaskTablelistView;
        private System.Windows.Forms.Button TaskTablePreviewbutton;
       
    }
}
