/*
 * A Windows Forms dialog that edits the projects, task categories and tasks held by the Database
 * passed to its constructor. Choosing a project reloads the category combo box and selects its
 * first category. That in turn loads the category's tasks into the property grid, so project to
 * category to tasks cascades through the two SelectedValueChanged handlers. The add and delete
 * buttons write through DB, reload the affected combo box from DB and then set a selection, which
 * fires the same cascade. The two name text boxes write the selected object back to DB when focus
 * leaves them.
 */
namespace IxlaVo.ProgramName1.Objects.Forms
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using DataStructures;

	public class DatabaseConfigurationForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox ProjectcomboBox;
		private System.Windows.Forms.ComboBox TaskCategorycomboBox;
		private System.Windows.Forms.Button Okbutton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button AddProjbutton;
		private System.Windows.Forms.Button AddTaskCatbutton;
		private System.Windows.Forms.TextBox ProjTasktextBox;
		/// <summary>
		/// Set once by the constructor and read by every event handler.
		/// </summary>
		Database DB;
		private System.Windows.Forms.Button DeleteProjbutton;
		private System.Windows.Forms.Button DeleteTaskCatbutton;
		private System.Windows.Forms.Button AddTaskbutton;
		private System.Windows.Forms.Label Projidlabel;
		private System.Windows.Forms.Label TaskCatidlabel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox ProjNametextBox;
		private System.Windows.Forms.TextBox TaskCattextBox;
		private System.Windows.Forms.PropertyGrid TaskpropertyGrid;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button TaskTablePreviewbutton;
		private System.Windows.Forms.CheckBox TaskTableHeaderVisiblecheckBox;
		private System.Windows.Forms.ListView TaskTablelistView;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabControl PropertiestabControl;
		private System.Windows.Forms.TabPage TasktabPage;
		private System.Windows.Forms.TabControl TaskVariablestabControl;
		private System.Windows.Forms.TabPage TaskStandardVariabletabPage;
		private System.Windows.Forms.ListView TaskStandardPropertiesListView;
		private System.Windows.Forms.TabPage TaskCustomVariabletabPage;
		private System.Windows.Forms.ListView TaskCustomPropertiesListView;
		private System.Windows.Forms.TabPage TaskCattabPage;
		private System.Windows.Forms.TabControl TaskCategoryVariablestabControl;
		private System.Windows.Forms.TabPage TaskCategoryStandardVariabletabPage;
		private System.Windows.Forms.ListView TaskCatStandardPropertiesListView;
		private System.Windows.Forms.TabPage TaskCategoryCustomVariabletabPage;
		private System.Windows.Forms.ListView TaskCatCustomPropertiesListView;
		private System.Windows.Forms.TabPage ProjecttabPage;
		private System.Windows.Forms.TabControl ProjectVariablestabControl;
		private System.Windows.Forms.TabPage ProjectStandardVariabletabPage;
		private System.Windows.Forms.ListView ProjectStandardPropertiesListView;
		private System.Windows.Forms.TabPage ProjectCustomVariabletabPage;
		private System.Windows.Forms.ListView ProjectCustomPropertiesListView;
		private System.Windows.Forms.TabPage ClienttabPage;
		private System.Windows.Forms.TabControl ClientVariablestabControl;
		private System.Windows.Forms.TabPage ClientStandardVariabletabPage;
		private System.Windows.Forms.ListView ClientStandardPropertiesListView;
		private System.Windows.Forms.TabPage ClientCustomVariabletabPage;
		private System.Windows.Forms.ListView ClientCustomPropertiesListView;
		private System.Windows.Forms.TabPage GeneraltabPage;
		private System.Windows.Forms.TabControl GeneralVariablestabControl;
		private System.Windows.Forms.TabPage GeneralStandardVariabletabPage;
		private System.Windows.Forms.ListView GeneralStandardPropertiesListView;
		private System.Windows.Forms.TabPage GeneralCustomVariabletabPage;
		private System.Windows.Forms.ListView GeneralCustomPropertiesListView;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBox1;
		private System.ComponentModel.Container components = null;

		public DatabaseConfigurationForm(Database DataB)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This must come before the selection below, because setting SelectedItem runs
			// ProjectcomboBox_SelectedValueChanged, which reads DB.
			DB = DataB;
			ProjectcomboBox.Items.AddRange(DB.GetProjects().ToArray());
			// With no projects nothing is selected, so the category combo stays empty and the id
			// labels keep their designer text.
			if(ProjectcomboBox.Items.Count < 1)
				return;
			ProjectcomboBox.SelectedItem = ProjectcomboBox.Items[0];
		}

		void InitializeComponent()
		{
			ProjectcomboBox = new System.Windows.Forms.ComboBox();
			TaskCategorycomboBox = new System.Windows.Forms.ComboBox();
			Okbutton = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			AddProjbutton = new System.Windows.Forms.Button();
			AddTaskCatbutton = new System.Windows.Forms.Button();
			ProjTasktextBox = new System.Windows.Forms.TextBox();
			DeleteProjbutton = new System.Windows.Forms.Button();
			DeleteTaskCatbutton = new System.Windows.Forms.Button();
			AddTaskbutton = new System.Windows.Forms.Button();
			Projidlabel = new System.Windows.Forms.Label();
			TaskCatidlabel = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			ProjNametextBox = new System.Windows.Forms.TextBox();
			TaskCattextBox = new System.Windows.Forms.TextBox();
			TaskpropertyGrid = new System.Windows.Forms.PropertyGrid();
			groupBox1 = new System.Windows.Forms.GroupBox();
			label5 = new System.Windows.Forms.Label();
			textBox1 = new System.Windows.Forms.TextBox();
			TaskTablelistView = new System.Windows.Forms.ListView();
			TaskTablePreviewbutton = new System.Windows.Forms.Button();
			TaskTableHeaderVisiblecheckBox = new System.Windows.Forms.CheckBox();
			groupBox2 = new System.Windows.Forms.GroupBox();
			label2 = new System.Windows.Forms.Label();
			PropertiestabControl = new System.Windows.Forms.TabControl();
			TasktabPage = new System.Windows.Forms.TabPage();
			TaskVariablestabControl = new System.Windows.Forms.TabControl();
			TaskStandardVariabletabPage = new System.Windows.Forms.TabPage();
			TaskStandardPropertiesListView = new System.Windows.Forms.ListView();
			TaskCustomVariabletabPage = new System.Windows.Forms.TabPage();
			TaskCustomPropertiesListView = new System.Windows.Forms.ListView();
			TaskCattabPage = new System.Windows.Forms.TabPage();
			TaskCategoryVariablestabControl = new System.Windows.Forms.TabControl();
			TaskCategoryStandardVariabletabPage = new System.Windows.Forms.TabPage();
			TaskCatStandardPropertiesListView = new System.Windows.Forms.ListView();
			TaskCategoryCustomVariabletabPage = new System.Windows.Forms.TabPage();
			TaskCatCustomPropertiesListView = new System.Windows.Forms.ListView();
			ProjecttabPage = new System.Windows.Forms.TabPage();
			ProjectVariablestabControl = new System.Windows.Forms.TabControl();
			ProjectStandardVariabletabPage = new System.Windows.Forms.TabPage();
			ProjectStandardPropertiesListView = new System.Windows.Forms.ListView();
			ProjectCustomVariabletabPage = new System.Windows.Forms.TabPage();
			ProjectCustomPropertiesListView = new System.Windows.Forms.ListView();
			ClienttabPage = new System.Windows.Forms.TabPage();
			ClientVariablestabControl = new System.Windows.Forms.TabControl();
			ClientStandardVariabletabPage = new System.Windows.Forms.TabPage();
			ClientStandardPropertiesListView = new System.Windows.Forms.ListView();
			ClientCustomVariabletabPage = new System.Windows.Forms.TabPage();
			ClientCustomPropertiesListView = new System.Windows.Forms.ListView();
			GeneraltabPage = new System.Windows.Forms.TabPage();
			GeneralVariablestabControl = new System.Windows.Forms.TabControl();
			GeneralStandardVariabletabPage = new System.Windows.Forms.TabPage();
			GeneralStandardPropertiesListView = new System.Windows.Forms.ListView();
			GeneralCustomVariabletabPage = new System.Windows.Forms.TabPage();
			GeneralCustomPropertiesListView = new System.Windows.Forms.ListView();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			PropertiestabControl.SuspendLayout();
			TasktabPage.SuspendLayout();
			TaskVariablestabControl.SuspendLayout();
			TaskStandardVariabletabPage.SuspendLayout();
			TaskCustomVariabletabPage.SuspendLayout();
			TaskCattabPage.SuspendLayout();
			TaskCategoryVariablestabControl.SuspendLayout();
			TaskCategoryStandardVariabletabPage.SuspendLayout();
			TaskCategoryCustomVariabletabPage.SuspendLayout();
			ProjecttabPage.SuspendLayout();
			ProjectVariablestabControl.SuspendLayout();
			ProjectStandardVariabletabPage.SuspendLayout();
			ProjectCustomVariabletabPage.SuspendLayout();
			ClienttabPage.SuspendLayout();
			ClientVariablestabControl.SuspendLayout();
			ClientStandardVariabletabPage.SuspendLayout();
			ClientCustomVariabletabPage.SuspendLayout();
			GeneraltabPage.SuspendLayout();
			GeneralVariablestabControl.SuspendLayout();
			GeneralStandardVariabletabPage.SuspendLayout();
			GeneralCustomVariabletabPage.SuspendLayout();
			this.SuspendLayout();
			//
			// ProjectcomboBox
			//
			ProjectcomboBox.FormattingEnabled = true;
			ProjectcomboBox.Location = new System.Drawing.Point(79, 12);
			ProjectcomboBox.Name = "ProjectcomboBox";
			ProjectcomboBox.Size = new System.Drawing.Size(121, 21);
			ProjectcomboBox.TabIndex = 0;
			ProjectcomboBox.SelectedValueChanged += new System.EventHandler(ProjectcomboBox_SelectedValueChanged);
			//
			// TaskCategorycomboBox
			//
			TaskCategorycomboBox.FormattingEnabled = true;
			TaskCategorycomboBox.Location = new System.Drawing.Point(79, 60);
			TaskCategorycomboBox.Name = "TaskCategorycomboBox";
			TaskCategorycomboBox.Size = new System.Drawing.Size(121, 21);
			TaskCategorycomboBox.TabIndex = 1;
			TaskCategorycomboBox.SelectedValueChanged += new System.EventHandler(TaskCategorycomboBox_SelectedValueChanged);
			//
			// Okbutton
			//
			Okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
			Okbutton.Location = new System.Drawing.Point(332, 448);
			Okbutton.Name = "Okbutton";
			Okbutton.Size = new System.Drawing.Size(75, 23);
			Okbutton.TabIndex = 2;
			Okbutton.Text = "Close";
			Okbutton.UseVisualStyleBackColor = true;
			//
			// label1
			//
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 19);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(40, 13);
			label1.TabIndex = 4;
			label1.Text = "Project";
			//
			// AddProjbutton
			//
			AddProjbutton.Location = new System.Drawing.Point(133, 116);
			AddProjbutton.Name = "AddProjbutton";
			AddProjbutton.Size = new System.Drawing.Size(181, 23);
			AddProjbutton.TabIndex = 5;
			AddProjbutton.Text = "Add As New Project ";
			AddProjbutton.UseVisualStyleBackColor = true;
			AddProjbutton.Click += new System.EventHandler(AddProjbutton_Click);
			//
			// AddTaskCatbutton
			//
			AddTaskCatbutton.Location = new System.Drawing.Point(133, 145);
			AddTaskCatbutton.Name = "AddTaskCatbutton";
			AddTaskCatbutton.Size = new System.Drawing.Size(181, 23);
			AddTaskCatbutton.TabIndex = 6;
			AddTaskCatbutton.Text = "Add as task To Current Project";
			AddTaskCatbutton.UseVisualStyleBackColor = true;
			AddTaskCatbutton.Click += new System.EventHandler(AddTaskCatbutton_Click);
			//
			// ProjTasktextBox
			//
			ProjTasktextBox.Location = new System.Drawing.Point(25, 147);
			ProjTasktextBox.Name = "ProjTasktextBox";
			ProjTasktextBox.Size = new System.Drawing.Size(100, 20);
			ProjTasktextBox.TabIndex = 7;
			//
			// DeleteProjbutton
			//
			DeleteProjbutton.Location = new System.Drawing.Point(286, 10);
			DeleteProjbutton.Name = "DeleteProjbutton";
			DeleteProjbutton.Size = new System.Drawing.Size(75, 23);
			DeleteProjbutton.TabIndex = 8;
			DeleteProjbutton.Text = "Delete";
			DeleteProjbutton.UseVisualStyleBackColor = true;
			DeleteProjbutton.Click += new System.EventHandler(DeleteProjbutton_Click);
			//
			// DeleteTaskCatbutton
			//
			DeleteTaskCatbutton.Location = new System.Drawing.Point(286, 58);
			DeleteTaskCatbutton.Name = "DeleteTaskCatbutton";
			DeleteTaskCatbutton.Size = new System.Drawing.Size(75, 23);
			DeleteTaskCatbutton.TabIndex = 9;
			DeleteTaskCatbutton.Text = "Delete";
			DeleteTaskCatbutton.UseVisualStyleBackColor = true;
			DeleteTaskCatbutton.Click += new System.EventHandler(DeleteTaskCatbutton_Click);
			//
			// AddTaskbutton
			//
			AddTaskbutton.Location = new System.Drawing.Point(133, 174);
			AddTaskbutton.Name = "AddTaskbutton";
			AddTaskbutton.Size = new System.Drawing.Size(181, 23);
			AddTaskbutton.TabIndex = 10;
			AddTaskbutton.Text = "Add as new Task";
			AddTaskbutton.UseVisualStyleBackColor = true;
			AddTaskbutton.Click += new System.EventHandler(AddTaskbutton_Click);
			//
			// Projidlabel
			//
			Projidlabel.AutoSize = true;
			Projidlabel.Location = new System.Drawing.Point(38, 6);
			Projidlabel.Name = "Projidlabel";
			Projidlabel.Size = new System.Drawing.Size(35, 13);
			Projidlabel.TabIndex = 12;
			Projidlabel.Text = "label2";
			//
			// TaskCatidlabel
			//
			TaskCatidlabel.AutoSize = true;
			TaskCatidlabel.Location = new System.Drawing.Point(38, 58);
			TaskCatidlabel.Name = "TaskCatidlabel";
			TaskCatidlabel.Size = new System.Drawing.Size(35, 13);
			TaskCatidlabel.TabIndex = 13;
			TaskCatidlabel.Text = "label3";
			//
			// label4
			//
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(12, 71);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(50, 13);
			label4.TabIndex = 14;
			label4.Text = "Task Cat";
			//
			// ProjNametextBox
			//
			ProjNametextBox.Location = new System.Drawing.Point(206, 12);
			ProjNametextBox.Name = "ProjNametextBox";
			ProjNametextBox.Size = new System.Drawing.Size(74, 20);
			ProjNametextBox.TabIndex = 15;
			ProjNametextBox.Leave += new System.EventHandler(ProjNametextBox_Leave);
			//
			// TaskCattextBox
			//
			TaskCattextBox.Location = new System.Drawing.Point(206, 61);
			TaskCattextBox.Name = "TaskCattextBox";
			TaskCattextBox.Size = new System.Drawing.Size(74, 20);
			TaskCattextBox.TabIndex = 16;
			TaskCattextBox.Leave += new System.EventHandler(TaskCattextBox_Leave);
			//
			// TaskpropertyGrid
			//
			TaskpropertyGrid.Location = new System.Drawing.Point(25, 203);
			TaskpropertyGrid.Name = "TaskpropertyGrid";
			TaskpropertyGrid.Size = new System.Drawing.Size(382, 222);
			TaskpropertyGrid.TabIndex = 17;
			//
			// groupBox1
			//
			groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(textBox1);
			groupBox1.Controls.Add(TaskTablelistView);
			groupBox1.Controls.Add(TaskTablePreviewbutton);
			groupBox1.Controls.Add(TaskTableHeaderVisiblecheckBox);
			groupBox1.Location = new System.Drawing.Point(449, 95);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(330, 386);
			groupBox1.TabIndex = 18;
			groupBox1.TabStop = false;
			groupBox1.Text = "Table";
			//
			// label5
			//
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(6, 20);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(35, 13);
			label5.TabIndex = 22;
			label5.Text = "Name";
			//
			// textBox1
			//
			textBox1.Location = new System.Drawing.Point(104, 21);
			textBox1.Name = "textBox1";
			textBox1.Size = new System.Drawing.Size(214, 20);
			textBox1.TabIndex = 20;
			//
			// TaskTablelistView
			//
			TaskTablelistView.AllowDrop = true;
			TaskTablelistView.FullRowSelect = true;
			TaskTablelistView.Location = new System.Drawing.Point(0, 82);
			TaskTablelistView.MultiSelect = false;
			TaskTablelistView.Name = "TaskTablelistView";
			TaskTablelistView.Size = new System.Drawing.Size(325, 294);
			TaskTablelistView.TabIndex = 3;
			TaskTablelistView.UseCompatibleStateImageBehavior = false;
			TaskTablelistView.View = System.Windows.Forms.View.List;
			//
			// TaskTablePreviewbutton
			//
			TaskTablePreviewbutton.Location = new System.Drawing.Point(104, 47);
			TaskTablePreviewbutton.Name = "TaskTablePreviewbutton";
			TaskTablePreviewbutton.Size = new System.Drawing.Size(75, 23);
			TaskTablePreviewbutton.TabIndex = 16;
			TaskTablePreviewbutton.Text = "Preview";
			TaskTablePreviewbutton.UseVisualStyleBackColor = true;
			//
			// TaskTableHeaderVisiblecheckBox
			//
			TaskTableHeaderVisiblecheckBox.AutoSize = true;
			TaskTableHeaderVisiblecheckBox.Location = new System.Drawing.Point(9, 51);
			TaskTableHeaderVisiblecheckBox.Name = "TaskTableHeaderVisiblecheckBox";
			TaskTableHeaderVisiblecheckBox.Size = new System.Drawing.Size(89, 17);
			TaskTableHeaderVisiblecheckBox.TabIndex = 15;
			TaskTableHeaderVisiblecheckBox.Text = "Show header";
			TaskTableHeaderVisiblecheckBox.UseVisualStyleBackColor = true;
			//
			// groupBox2
			//
			groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			groupBox2.Controls.Add(label2);
			groupBox2.Controls.Add(PropertiestabControl);
			groupBox2.Location = new System.Drawing.Point(817, 95);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(291, 386);
			groupBox2.TabIndex = 19;
			groupBox2.TabStop = false;
			groupBox2.Text = "Variables";
			//
			// label2
			//
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(312, 136);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(16, 13);
			label2.TabIndex = 16;
			label2.Text = "->";
			//
			// PropertiestabControl
			//
			PropertiestabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			PropertiestabControl.Controls.Add(TasktabPage);
			PropertiestabControl.Controls.Add(TaskCattabPage);
			PropertiestabControl.Controls.Add(ProjecttabPage);
			PropertiestabControl.Controls.Add(ClienttabPage);
			PropertiestabControl.Controls.Add(GeneraltabPage);
			PropertiestabControl.Location = new System.Drawing.Point(6, 20);
			PropertiestabControl.Multiline = true;
			PropertiestabControl.Name = "PropertiestabControl";
			PropertiestabControl.SelectedIndex = 0;
			PropertiestabControl.Size = new System.Drawing.Size(279, 360);
			PropertiestabControl.TabIndex = 12;
			//
			// TasktabPage
			//
			TasktabPage.Controls.Add(TaskVariablestabControl);
			TasktabPage.Location = new System.Drawing.Point(4, 22);
			TasktabPage.Name = "TasktabPage";
			TasktabPage.Padding = new System.Windows.Forms.Padding(3);
			TasktabPage.Size = new System.Drawing.Size(271, 334);
			TasktabPage.TabIndex = 0;
			TasktabPage.Text = "Task";
			TasktabPage.UseVisualStyleBackColor = true;
			//
			// TaskVariablestabControl
			//
			TaskVariablestabControl.Controls.Add(TaskStandardVariabletabPage);
			TaskVariablestabControl.Controls.Add(TaskCustomVariabletabPage);
			TaskVariablestabControl.Location = new System.Drawing.Point(6, 6);
			TaskVariablestabControl.Name = "TaskVariablestabControl";
			TaskVariablestabControl.SelectedIndex = 0;
			TaskVariablestabControl.Size = new System.Drawing.Size(253, 297);
			TaskVariablestabControl.TabIndex = 7;
			//
			// TaskStandardVariabletabPage
			//
			TaskStandardVariabletabPage.Controls.Add(TaskStandardPropertiesListView);
			TaskStandardVariabletabPage.Location = new System.Drawing.Point(4, 22);
			TaskStandardVariabletabPage.Name = "TaskStandardVariabletabPage";
			TaskStandardVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
			TaskStandardVariabletabPage.Size = new System.Drawing.Size(245, 271);
			TaskStandardVariabletabPage.TabIndex = 0;
			TaskStandardVariabletabPage.Text = "Standard";
			TaskStandardVariabletabPage.UseVisualStyleBackColor = true;
			//
			// TaskStandardPropertiesListView
			//
			TaskStandardPropertiesListView.AllowDrop = true;
			TaskStandardPropertiesListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			TaskStandardPropertiesListView.FullRowSelect = true;
			TaskStandardPropertiesListView.Location = new System.Drawing.Point(6, 6);
			TaskStandardPropertiesListView.MultiSelect = false;
			TaskStandardPropertiesListView.Name = "TaskStandardPropertiesListView";
			TaskStandardPropertiesListView.Size = new System.Drawing.Size(236, 262);
			TaskStandardPropertiesListView.TabIndex = 2;
			TaskStandardPropertiesListView.UseCompatibleStateImageBehavior = false;
			TaskStandardPropertiesListView.View = System.Windows.Forms.View.List;
			//
			// TaskCustomVariabletabPage
			//
			TaskCustomVariabletabPage.Controls.Add(TaskCustomPropertiesListView);
			TaskCustomVariabletabPage.Location = new System.Drawing.Point(4, 22);
			TaskCustomVariabletabPage.Name = "TaskCustomVariabletabPage";
			TaskCustomVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
			TaskCustomVariabletabPage.Size = new System.Drawing.Size(245, 271);
			TaskCustomVariabletabPage.TabIndex = 1;
			TaskCustomVariabletabPage.Text = "Custom";
			TaskCustomVariabletabPage.UseVisualStyleBackColor = true;
			//
			// TaskCustomPropertiesListView
			//
			TaskCustomPropertiesListView.AllowDrop = true;
			TaskCustomPropertiesListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			TaskCustomPropertiesListView.FullRowSelect = true;
			TaskCustomPropertiesListView.Location = new System.Drawing.Point(6, 6);
			TaskCustomPropertiesListView.MultiSelect = false;
			TaskCustomPropertiesListView.Name = "TaskCustomPropertiesListView";
			TaskCustomPropertiesListView.Size = new System.Drawing.Size(236, 262);
			TaskCustomPropertiesListView.TabIndex = 1;
			TaskCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			TaskCustomPropertiesListView.View = System.Windows.Forms.View.List;
			//
			// TaskCattabPage
			//
			TaskCattabPage.Controls.Add(TaskCategoryVariablestabControl);
			TaskCattabPage.Location = new System.Drawing.Point(4, 22);
			TaskCattabPage.Name = "TaskCattabPage";
			TaskCattabPage.Padding = new System.Windows.Forms.Padding(3);
			TaskCattabPage.Size = new System.Drawing.Size(271, 334);
			TaskCattabPage.TabIndex = 1;
			TaskCattabPage.Text = "Task Category";
			TaskCattabPage.UseVisualStyleBackColor = true;
			//
			// TaskCategoryVariablestabControl
			//
			TaskCategoryVariablestabControl.Controls.Add(TaskCategoryStandardVariabletabPage);
			TaskCategoryVariablestabControl.Controls.Add(TaskCategoryCustomVariabletabPage);
			TaskCategoryVariablestabControl.Location = new System.Drawing.Point(6, 6);
			TaskCategoryVariablestabControl.Name = "TaskCategoryVariablestabControl";
			TaskCategoryVariablestabControl.SelectedIndex = 0;
			TaskCategoryVariablestabControl.Size = new System.Drawing.Size(253, 297);
			TaskCategoryVariablestabControl.TabIndex = 6;
			//
			// TaskCategoryStandardVariabletabPage
			//
			TaskCategoryStandardVariabletabPage.Controls.Add(TaskCatStandardPropertiesListView);
			TaskCategoryStandardVariabletabPage.Location = new System.Drawing.Point(4, 22);
			TaskCategoryStandardVariabletabPage.Name = "TaskCategoryStandardVariabletabPage";
			TaskCategoryStandardVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
			TaskCategoryStandardVariabletabPage.Size = new System.Drawing.Size(245, 271);
			TaskCategoryStandardVariabletabPage.TabIndex = 0;
			TaskCategoryStandardVariabletabPage.Text = "Standard";
			TaskCategoryStandardVariabletabPage.UseVisualStyleBackColor = true;
			//
			// TaskCatStandardPropertiesListView
			//
			TaskCatStandardPropertiesListView.AllowDrop = true;
			TaskCatStandardPropertiesListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			TaskCatStandardPropertiesListView.FullRowSelect = true;
			TaskCatStandardPropertiesListView.Location = new System.Drawing.Point(6, 6);
			TaskCatStandardPropertiesListView.MultiSelect = false;
			TaskCatStandardPropertiesListView.Name = "TaskCatStandardPropertiesListView";
			TaskCatStandardPropertiesListView.Size = new System.Drawing.Size(236, 262);
			TaskCatStandardPropertiesListView.TabIndex = 6;
			TaskCatStandardPropertiesListView.UseCompatibleStateImageBehavior = false;
			TaskCatStandardPropertiesListView.View = System.Windows.Forms.View.List;
			//
			// TaskCategoryCustomVariabletabPage
			//
			TaskCategoryCustomVariabletabPage.Controls.Add(TaskCatCustomPropertiesListView);
			TaskCategoryCustomVariabletabPage.Location = new System.Drawing.Point(4, 22);
			TaskCategoryCustomVariabletabPage.Name = "TaskCategoryCustomVariabletabPage";
			TaskCategoryCustomVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
			TaskCategoryCustomVariabletabPage.Size = new System.Drawing.Size(245, 271);
			TaskCategoryCustomVariabletabPage.TabIndex = 1;
			TaskCategoryCustomVariabletabPage.Text = "Custom";
			TaskCategoryCustomVariabletabPage.UseVisualStyleBackColor = true;
			//
			// TaskCatCustomPropertiesListView
			//
			TaskCatCustomPropertiesListView.AllowDrop = true;
			TaskCatCustomPropertiesListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			TaskCatCustomPropertiesListView.FullRowSelect = true;
			TaskCatCustomPropertiesListView.Location = new System.Drawing.Point(6, 6);
			TaskCatCustomPropertiesListView.MultiSelect = false;
			TaskCatCustomPropertiesListView.Name = "TaskCatCustomPropertiesListView";
			TaskCatCustomPropertiesListView.Size = new System.Drawing.Size(236, 262);
			TaskCatCustomPropertiesListView.TabIndex = 2;
			TaskCatCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			TaskCatCustomPropertiesListView.View = System.Windows.Forms.View.List;
			//
			// ProjecttabPage
			//
			ProjecttabPage.Controls.Add(ProjectVariablestabControl);
			ProjecttabPage.Location = new System.Drawing.Point(4, 22);
			ProjecttabPage.Name = "ProjecttabPage";
			ProjecttabPage.Padding = new System.Windows.Forms.Padding(3);
			ProjecttabPage.Size = new System.Drawing.Size(271, 334);
			ProjecttabPage.TabIndex = 2;
			ProjecttabPage.Text = "Project";
			ProjecttabPage.UseVisualStyleBackColor = true;
			//
			// ProjectVariablestabControl
			//
			ProjectVariablestabControl.Controls.Add(ProjectStandardVariabletabPage);
			ProjectVariablestabControl.Controls.Add(ProjectCustomVariabletabPage);
			ProjectVariablestabControl.Location = new System.Drawing.Point(6, 6);
			ProjectVariablestabControl.Name = "ProjectVariablestabControl";
			ProjectVariablestabControl.SelectedIndex = 0;
			ProjectVariablestabControl.Size = new System.Drawing.Size(253, 297);
			ProjectVariablestabControl.TabIndex = 5;
			//
			// ProjectStandardVariabletabPage
			//
			ProjectStandardVariabletabPage.Controls.Add(ProjectStandardPropertiesListView);
			ProjectStandardVariabletabPage.Location = new System.Drawing.Point(4, 22);
			ProjectStandardVariabletabPage.Name = "ProjectStandardVariabletabPage";
			ProjectStandardVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
			ProjectStandardVariabletabPage.Size = new System.Drawing.Size(245, 271);
			ProjectStandardVariabletabPage.TabIndex = 0;
			ProjectStandardVariabletabPage.Text = "Standard";
			ProjectStandardVariabletabPage.UseVisualStyleBackColor = true;
			//
			// ProjectStandardPropertiesListView
			//
			ProjectStandardPropertiesListView.AllowDrop = true;
			ProjectStandardPropertiesListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			ProjectStandardPropertiesListView.FullRowSelect = true;
			ProjectStandardPropertiesListView.Location = new System.Drawing.Point(6, 6);
			ProjectStandardPropertiesListView.MultiSelect = false;
			ProjectStandardPropertiesListView.Name = "ProjectStandardPropertiesListView";
			ProjectStandardPropertiesListView.Size = new System.Drawing.Size(236, 262);
			ProjectStandardPropertiesListView.TabIndex = 5;
			ProjectStandardPropertiesListView.UseCompatibleStateImageBehavior = false;
			ProjectStandardPropertiesListView.View = System.Windows.Forms.View.List;
			//
			// ProjectCustomVariabletabPage
			//
			ProjectCustomVariabletabPage.Controls.Add(ProjectCustomPropertiesListView);
			ProjectCustomVariabletabPage.Location = new System.Drawing.Point(4, 22);
			ProjectCustomVariabletabPage.Name = "ProjectCustomVariabletabPage";
			ProjectCustomVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
			ProjectCustomVariabletabPage.Size = new System.Drawing.Size(245, 271);
			ProjectCustomVariabletabPage.TabIndex = 1;
			ProjectCustomVariabletabPage.Text = "Custom";
			ProjectCustomVariabletabPage.UseVisualStyleBackColor = true;
			//
			// ProjectCustomPropertiesListView
			//
			ProjectCustomPropertiesListView.AllowDrop = true;
			ProjectCustomPropertiesListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			ProjectCustomPropertiesListView.FullRowSelect = true;
			ProjectCustomPropertiesListView.Location = new System.Drawing.Point(6, 6);
			ProjectCustomPropertiesListView.MultiSelect = false;
			ProjectCustomPropertiesListView.Name = "ProjectCustomPropertiesListView";
			ProjectCustomPropertiesListView.Size = new System.Drawing.Size(236, 262);
			ProjectCustomPropertiesListView.TabIndex = 2;
			ProjectCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			ProjectCustomPropertiesListView.View = System.Windows.Forms.View.List;
			//
			// ClienttabPage
			//
			ClienttabPage.Controls.Add(ClientVariablestabControl);
			ClienttabPage.Location = new System.Drawing.Point(4, 22);
			ClienttabPage.Name = "ClienttabPage";
			ClienttabPage.Padding = new System.Windows.Forms.Padding(3);
			ClienttabPage.Size = new System.Drawing.Size(271, 334);
			ClienttabPage.TabIndex = 4;
			ClienttabPage.Text = "Client";
			ClienttabPage.UseVisualStyleBackColor = true;
			//
			// ClientVariablestabControl
			//
			ClientVariablestabControl.Controls.Add(ClientStandardVariabletabPage);
			ClientVariablestabControl.Controls.Add(ClientCustomVariabletabPage);
			ClientVariablestabControl.Location = new System.Drawing.Point(6, 6);
			ClientVariablestabControl.Name = "ClientVariablestabControl";
			ClientVariablestabControl.SelectedIndex = 0;
			ClientVariablestabControl.Size = new System.Drawing.Size(253, 297);
			ClientVariablestabControl.TabIndex = 4;
			//
			// ClientStandardVariabletabPage
			//
			ClientStandardVariabletabPage.Controls.Add(ClientStandardPropertiesListView);
			ClientStandardVariabletabPage.Location = new System.Drawing.Point(4, 22);
			ClientStandardVariabletabPage.Name = "ClientStandardVariabletabPage";
			ClientStandardVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
			ClientStandardVariabletabPage.Size = new System.Drawing.Size(245, 271);
			ClientStandardVariabletabPage.TabIndex = 0;
			ClientStandardVariabletabPage.Text = "Standard";
			ClientStandardVariabletabPage.UseVisualStyleBackColor = true;
			//
			// ClientStandardPropertiesListView
			//
			ClientStandardPropertiesListView.AllowDrop = true;
			ClientStandardPropertiesListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			ClientStandardPropertiesListView.FullRowSelect = true;
			ClientStandardPropertiesListView.Location = new System.Drawing.Point(6, 6);
			ClientStandardPropertiesListView.MultiSelect = false;
			ClientStandardPropertiesListView.Name = "ClientStandardPropertiesListView";
			ClientStandardPropertiesListView.Size = new System.Drawing.Size(236, 262);
			ClientStandardPropertiesListView.TabIndex = 4;
			ClientStandardPropertiesListView.UseCompatibleStateImageBehavior = false;
			ClientStandardPropertiesListView.View = System.Windows.Forms.View.List;
			//
			// ClientCustomVariabletabPage
			//
			ClientCustomVariabletabPage.Controls.Add(ClientCustomPropertiesListView);
			ClientCustomVariabletabPage.Location = new System.Drawing.Point(4, 22);
			ClientCustomVariabletabPage.Name = "ClientCustomVariabletabPage";
			ClientCustomVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
			ClientCustomVariabletabPage.Size = new System.Drawing.Size(245, 271);
			ClientCustomVariabletabPage.TabIndex = 1;
			ClientCustomVariabletabPage.Text = "Custom";
			ClientCustomVariabletabPage.UseVisualStyleBackColor = true;
			//
			// ClientCustomPropertiesListView
			//
			ClientCustomPropertiesListView.AllowDrop = true;
			ClientCustomPropertiesListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			ClientCustomPropertiesListView.FullRowSelect = true;
			ClientCustomPropertiesListView.Location = new System.Drawing.Point(6, 6);
			ClientCustomPropertiesListView.MultiSelect = false;
			ClientCustomPropertiesListView.Name = "ClientCustomPropertiesListView";
			ClientCustomPropertiesListView.Size = new System.Drawing.Size(236, 262);
			ClientCustomPropertiesListView.TabIndex = 3;
			ClientCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			ClientCustomPropertiesListView.View = System.Windows.Forms.View.List;
			//
			// GeneraltabPage
			//
			GeneraltabPage.Controls.Add(GeneralVariablestabControl);
			GeneraltabPage.Location = new System.Drawing.Point(4, 22);
			GeneraltabPage.Name = "GeneraltabPage";
			GeneraltabPage.Padding = new System.Windows.Forms.Padding(3);
			GeneraltabPage.Size = new System.Drawing.Size(271, 334);
			GeneraltabPage.TabIndex = 3;
			GeneraltabPage.Text = "General";
			GeneraltabPage.UseVisualStyleBackColor = true;
			//
			// GeneralVariablestabControl
			//
			GeneralVariablestabControl.Controls.Add(GeneralStandardVariabletabPage);
			GeneralVariablestabControl.Controls.Add(GeneralCustomVariabletabPage);
			GeneralVariablestabControl.Location = new System.Drawing.Point(6, 6);
			GeneralVariablestabControl.Name = "GeneralVariablestabControl";
			GeneralVariablestabControl.SelectedIndex = 0;
			GeneralVariablestabControl.Size = new System.Drawing.Size(253, 297);
			GeneralVariablestabControl.TabIndex = 3;
			//
			// GeneralStandardVariabletabPage
			//
			GeneralStandardVariabletabPage.Controls.Add(GeneralStandardPropertiesListView);
			GeneralStandardVariabletabPage.Location = new System.Drawing.Point(4, 22);
			GeneralStandardVariabletabPage.Name = "GeneralStandardVariabletabPage";
			GeneralStandardVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
			GeneralStandardVariabletabPage.Size = new System.Drawing.Size(245, 271);
			GeneralStandardVariabletabPage.TabIndex = 0;
			GeneralStandardVariabletabPage.Text = "Standard";
			GeneralStandardVariabletabPage.UseVisualStyleBackColor = true;
			//
			// GeneralStandardPropertiesListView
			//
			GeneralStandardPropertiesListView.AllowDrop = true;
			GeneralStandardPropertiesListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			GeneralStandardPropertiesListView.FullRowSelect = true;
			GeneralStandardPropertiesListView.Location = new System.Drawing.Point(6, 6);
			GeneralStandardPropertiesListView.MultiSelect = false;
			GeneralStandardPropertiesListView.Name = "GeneralStandardPropertiesListView";
			GeneralStandardPropertiesListView.Size = new System.Drawing.Size(236, 262);
			GeneralStandardPropertiesListView.TabIndex = 3;
			GeneralStandardPropertiesListView.UseCompatibleStateImageBehavior = false;
			GeneralStandardPropertiesListView.View = System.Windows.Forms.View.List;
			//
			// GeneralCustomVariabletabPage
			//
			GeneralCustomVariabletabPage.Controls.Add(GeneralCustomPropertiesListView);
			GeneralCustomVariabletabPage.Location = new System.Drawing.Point(4, 22);
			GeneralCustomVariabletabPage.Name = "GeneralCustomVariabletabPage";
			GeneralCustomVariabletabPage.Padding = new System.Windows.Forms.Padding(3);
			GeneralCustomVariabletabPage.Size = new System.Drawing.Size(245, 271);
			GeneralCustomVariabletabPage.TabIndex = 1;
			GeneralCustomVariabletabPage.Text = "Custom";
			GeneralCustomVariabletabPage.UseVisualStyleBackColor = true;
			//
			// GeneralCustomPropertiesListView
			//
			GeneralCustomPropertiesListView.AllowDrop = true;
			GeneralCustomPropertiesListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			GeneralCustomPropertiesListView.FullRowSelect = true;
			GeneralCustomPropertiesListView.Location = new System.Drawing.Point(6, 6);
			GeneralCustomPropertiesListView.MultiSelect = false;
			GeneralCustomPropertiesListView.Name = "GeneralCustomPropertiesListView";
			GeneralCustomPropertiesListView.Size = new System.Drawing.Size(236, 262);
			GeneralCustomPropertiesListView.TabIndex = 2;
			GeneralCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			GeneralCustomPropertiesListView.View = System.Windows.Forms.View.List;
			//
			// DatabaseConfigurationForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1188, 595);
			this.Controls.Add(groupBox2);
			this.Controls.Add(groupBox1);
			this.Controls.Add(TaskpropertyGrid);
			this.Controls.Add(TaskCattextBox);
			this.Controls.Add(ProjNametextBox);
			this.Controls.Add(label4);
			this.Controls.Add(TaskCatidlabel);
			this.Controls.Add(Projidlabel);
			this.Controls.Add(AddTaskbutton);
			this.Controls.Add(DeleteTaskCatbutton);
			this.Controls.Add(DeleteProjbutton);
			this.Controls.Add(ProjTasktextBox);
			this.Controls.Add(AddTaskCatbutton);
			this.Controls.Add(AddProjbutton);
			this.Controls.Add(label1);
			this.Controls.Add(Okbutton);
			this.Controls.Add(TaskCategorycomboBox);
			this.Controls.Add(ProjectcomboBox);
			this.Name = "DatabaseConfigurationForm";
			this.Text = "DatabaseConfigurationForm";
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			PropertiestabControl.ResumeLayout(false);
			TasktabPage.ResumeLayout(false);
			TaskVariablestabControl.ResumeLayout(false);
			TaskStandardVariabletabPage.ResumeLayout(false);
			TaskCustomVariabletabPage.ResumeLayout(false);
			TaskCattabPage.ResumeLayout(false);
			TaskCategoryVariablestabControl.ResumeLayout(false);
			TaskCategoryStandardVariabletabPage.ResumeLayout(false);
			TaskCategoryCustomVariabletabPage.ResumeLayout(false);
			ProjecttabPage.ResumeLayout(false);
			ProjectVariablestabControl.ResumeLayout(false);
			ProjectStandardVariabletabPage.ResumeLayout(false);
			ProjectCustomVariabletabPage.ResumeLayout(false);
			ClienttabPage.ResumeLayout(false);
			ClientVariablestabControl.ResumeLayout(false);
			ClientStandardVariabletabPage.ResumeLayout(false);
			ClientCustomVariabletabPage.ResumeLayout(false);
			GeneraltabPage.ResumeLayout(false);
			GeneralVariablestabControl.ResumeLayout(false);
			GeneralStandardVariabletabPage.ResumeLayout(false);
			GeneralCustomVariabletabPage.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Builds the task from the selected category's Projectid and id, with ProjTasktextBox as
		/// its text. It then reloads that category's tasks so the grid shows the new list.
		/// </summary>
		void AddTaskbutton_Click(object sender, System.EventArgs e)
		{
			// Without a selected category there is no project or category id to attach the task
			// to.
			if(TaskCategorycomboBox.SelectedItem == null)
				return;
			DB.InsertTask(new Task( (TaskCategorycomboBox.SelectedItem as DataStructures.TaskCategory).Projectid, 
				(TaskCategorycomboBox.SelectedItem as DataStructures.TaskCategory).id, 
				0, ProjTasktextBox.Text, "", new PrememberDateTime(), new PrememberDateTime()));
			TaskpropertyGrid.Tag = DB.GetTasks((TaskCategorycomboBox.SelectedItem as DataStructures.TaskCategory).Projectid, (TaskCategorycomboBox.SelectedItem as DataStructures.TaskCategory).id);
			// The "as" cast gives the grid null if the Tag is not a TaskList.
			TaskpropertyGrid.SelectedObject = TaskpropertyGrid.Tag as TaskList;
		}

		/// <summary>
		/// Uses the same shared ProjTasktextBox as the project and task buttons, so one typed name
		/// can be added at any of the three levels.
		/// </summary>
		void AddTaskCatbutton_Click(object sender, System.EventArgs e)
		{
			if(ProjectcomboBox.SelectedItem == null)
				return;
			DB.InsertTaskCategory((ProjectcomboBox.SelectedItem as DataStructures.Project).id, ProjTasktextBox.Text);
			// Cleared before AddRange so the reloaded list replaces the old entries instead of
			// being appended to them.
			TaskCategorycomboBox.Items.Clear();
			TaskCategorycomboBox.Items.AddRange(DB.GetTaskCategorys((ProjectcomboBox.SelectedItem as DataStructures.Project).id).ToArray());
			// Selecting the last item of the reloaded list runs
			// TaskCategorycomboBox_SelectedValueChanged, which loads that category's tasks.
			TaskCategorycomboBox.SelectedItem = TaskCategorycomboBox.Items[TaskCategorycomboBox.Items.Count-1];
		}

		void AddProjbutton_Click(object sender, System.EventArgs e)
		{
			// The new project's name is taken from ProjTasktextBox.
			DB.InsertProject(ProjTasktextBox.Text);
			ProjectcomboBox.Items.Clear();
			ProjectcomboBox.Items.AddRange(DB.GetProjects().ToArray());
			// Selecting the last project runs the project handler, which refills the categories.
			ProjectcomboBox.SelectedItem = ProjectcomboBox.Items[ProjectcomboBox.Items.Count-1];
		}

		void ProjectcomboBox_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Clearing the selection first runs the category handler's null branch, which resets
			// TaskCatidlabel to "-1" and empties TaskCattextBox before the list is rebuilt.
			TaskCategorycomboBox.SelectedItem = null;
			TaskCategorycomboBox.Items.Clear();
			if(ProjectcomboBox.SelectedItem == null)
				return;
			// If DB returns null, the method stops here, so Projidlabel and ProjNametextBox keep
			// the previous project's values.
			if(DB.GetTaskCategorys((ProjectcomboBox.SelectedItem as DataStructures.Project).id) == null)
				return;
			TaskCategorycomboBox.Items.AddRange(DB.GetTaskCategorys((ProjectcomboBox.SelectedItem as DataStructures.Project).id).ToArray());
			Projidlabel.Text = (ProjectcomboBox.SelectedItem as DataStructures.Project).id + "";
			ProjNametextBox.Text = (ProjectcomboBox.SelectedItem as DataStructures.Project).Name;
			
			// Picking the first category continues the cascade into the task grid. A project with
			// no categories leaves the grid as it was.
			if(TaskCategorycomboBox.Items.Count >= 1)
			{
				TaskCategorycomboBox.SelectedItem = TaskCategorycomboBox.Items[0];
			} 
		}

		void TaskCategorycomboBox_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// The null branch resets only the label and the text box; the property grid keeps the
			// last task list it was given.
			if(TaskCategorycomboBox.SelectedItem == null)
			{
				TaskCatidlabel.Text = "-1";
				TaskCattextBox.Text = "";
				return;
			}
			// A null task list leaves the grid, the id label and the name box unchanged.
			if(DB.GetTasks((TaskCategorycomboBox.SelectedItem as DataStructures.TaskCategory).Projectid, (TaskCategorycomboBox.SelectedItem as DataStructures.TaskCategory).id) == null)
				return;
			TaskpropertyGrid.Tag = DB.GetTasks((TaskCategorycomboBox.SelectedItem as DataStructures.TaskCategory).Projectid, (TaskCategorycomboBox.SelectedItem as DataStructures.TaskCategory).id);
			TaskpropertyGrid.SelectedObject = TaskpropertyGrid.Tag;

			TaskCatidlabel.Text = (TaskCategorycomboBox.SelectedItem as DataStructures.TaskCategory).id + "";
			TaskCattextBox.Text = (TaskCategorycomboBox.SelectedItem as DataStructures.TaskCategory).Name;
		}

		/// <summary>
		/// After the delete, the list is reloaded and index 0 is selected, which re-runs the
		/// project cascade for the first remaining project.
		/// </summary>
		void DeleteProjbutton_Click(object sender, System.EventArgs e)
		{
			if(ProjectcomboBox.SelectedItem == null)
				return;
			DB.DeleteProject((ProjectcomboBox.SelectedItem as DataStructures.Project).id);
			ProjectcomboBox.Items.Clear();
			ProjectcomboBox.Items.AddRange(DB.GetProjects().ToArray());
			if(ProjectcomboBox.Items.Count >= 1)
				ProjectcomboBox.SelectedIndex = 0;
		}

		void DeleteTaskCatbutton_Click(object sender, System.EventArgs e)
		{
			if(TaskCategorycomboBox.SelectedItem == null)
				return;
			// The project id is captured before Items.Clear, because after that the selected item
			// is gone and the reload below needs the id.
			int ProjectID = (TaskCategorycomboBox.SelectedItem as DataStructures.TaskCategory).Projectid;
			// Because of the short-circuit, Count is checked only when DeleteTaskCategory returns
			// true. Removing the last category clears the selection explicitly, which runs the
			// null branch of the category handler.
			if(DB.DeleteTaskCategory(ProjectID, (TaskCategorycomboBox.SelectedItem as DataStructures.TaskCategory).id) && TaskCategorycomboBox.Items.Count == 1)
			{
				TaskCategorycomboBox.SelectedItem = null;
			}
			TaskCategorycomboBox.Items.Clear();
			TaskCategorycomboBox.Items.AddRange(DB.GetTaskCategorys(ProjectID).ToArray());
			// Selects the last remaining category, if there is one, which reloads its tasks.
			if(TaskCategorycomboBox.Items.Count >= 1)
				TaskCategorycomboBox.SelectedItem = TaskCategorycomboBox.Items[TaskCategorycomboBox.Items.Count - 1];

		}
		/// <summary>
		/// The selected Project object is changed in place and then passed to UpdateProject, so the
		/// combo item and DB get the same name.
		/// </summary>
		void ProjNametextBox_Leave(object sender, System.EventArgs e)
		{
			if(ProjectcomboBox.SelectedItem == null)
				return;
			(ProjectcomboBox.SelectedItem as DataStructures.Project).Name = ProjNametextBox.Text;
			DB.UpdateProject((ProjectcomboBox.SelectedItem as DataStructures.Project));
		}

		/// <summary>
		/// Works the same way as ProjNametextBox_Leave, but for the selected TaskCategory.
		/// </summary>
		void TaskCattextBox_Leave(object sender, System.EventArgs e)
		{
			if(TaskCategorycomboBox.SelectedItem == null)
				return;
			(TaskCategorycomboBox.SelectedItem as DataStructures.TaskCategory).Name = TaskCattextBox.Text;
			DB.UpdateTaskCategory((TaskCategorycomboBox.SelectedItem as DataStructures.TaskCategory));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit dispose. The finally block makes
			// sure base.Dispose still runs if components.Dispose throws.
			if (disposing)
			{
				try
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
	}
}
