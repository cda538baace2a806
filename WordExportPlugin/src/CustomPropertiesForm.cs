/*
 * Shows a modal dialog for viewing, adding, editing and deleting custom properties, either as one
 * flat list or split across five tabbed lists (task, task category, project, client and general).
 * Each constructor stores what Clone() returns for the lists it is given, then fills the matching
 * list views. The Add, Edit and Delete handlers change those stored lists directly and then
 * rebuild the affected view. The handlers treat tabControl1.Visible as the mode switch:
 * single-list mode hides the tab control, and five-list mode hides the flat list view that sits in
 * the same area. Callers read the results back through the Get methods.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Forms;


namespace WordExportPlugin
{
	/// <summary>
	/// Both display modes share the Add, Edit, Delete, Ok and Cancel buttons; only the list area
	/// above them changes.
	/// </summary>
	public class CustomPropertiesForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Working list for single-list mode; only the one-argument constructor sets it.
		/// </summary>
		private CustomPropertyList CustomPropertiesList;
		/// <summary>
		/// Working lists for tab mode, filled by the five-argument constructor. SelectedIndex 0 to
		/// 4 maps to Task, TaskCat, Project, Client and General, in that order.
		/// </summary>
		private CustomPropertyList TaskCustomPropertiesList;
		private CustomPropertyList TaskCatCustomPropertiesList;
		private CustomPropertyList ClientCustomPropertiesList;
		private CustomPropertyList ProjectCustomPropertiesList;
		private System.Windows.Forms.TabPage ClienttabPage;
		private System.Windows.Forms.ListView ClientCustomPropertiesListView;
		private CustomPropertyList GeneralCustomPropertiesList;


		/// <summary>
		/// Parameters arrive in the order Task, TaskCat, Project, Client, General, which differs
		/// from the field order above. A null argument throws at its Clone() call. The catch then
		/// disposes the half-built form and rethrows.
		/// </summary>
		public CustomPropertiesForm(CustomPropertyList TaskCustomPropertiesList,CustomPropertyList TaskCatCustomPropertiesList, CustomPropertyList ProjectCustomPropertiesList,  CustomPropertyList ClientCustomPropertiesList, CustomPropertyList GeneralCustomPropertiesList)
		{
			try
			{
				InitializeComponent();

				this.TaskCustomPropertiesList = (TaskCustomPropertiesList.Clone() as CustomPropertyList);
				this.TaskCatCustomPropertiesList = (TaskCatCustomPropertiesList.Clone() as CustomPropertyList);
				this.ProjectCustomPropertiesList = (ProjectCustomPropertiesList.Clone() as CustomPropertyList);
				this.ClientCustomPropertiesList = (ClientCustomPropertiesList.Clone() as CustomPropertyList);
				this.GeneralCustomPropertiesList = (GeneralCustomPropertiesList.Clone() as CustomPropertyList);
				// Fills each tab's view from the stored list, so every tab shows its data before
				// the dialog opens.
				SetTaskCustomPropertiesListview();
				SetTaskCatCustomPropertiesListview();
				SetProjectCustomPropertiesListview();
				SetClientCustomPropertiesListview();
				SetGeneralCustomPropertiesListview();
				// The flat list view and the tab control overlap on the form. Hiding one and
				// showing the other also sets the mode that the button handlers test through
				// tabControl1.Visible.
				CustomPropertiesListView.Visible = false;
				tabControl1.Visible = true;
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		/// <summary>
		/// Single-list mode: the five tab lists stay null, and the flat list view is the only list
		/// shown.
		/// </summary>
		public CustomPropertiesForm(CustomPropertyList CustomPropertiesList)
		{
			try
			{
				InitializeComponent();
				this.CustomPropertiesList = (CustomPropertiesList.Clone() as CustomPropertyList);
				SetCustomPropertiesListview();
				// Hides the tab control, which sends every button handler into its else branch.
				tabControl1.Visible = false;
				CustomPropertiesListView.Visible = true;

			}
			catch
			{
				Dispose();
				throw;
			}
		}

		/// <summary>
		/// Only builds the controls: no list is assigned, so every working list stays null.
		/// </summary>
		public CustomPropertiesForm()
		{
			try
			{
				InitializeComponent();
				CustomPropertiesListView.Visible = true;
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		/// <summary>
		/// Rebuilds the client view from ClientCustomPropertiesList. Each call clears the rows but
		/// adds the three columns only once. Row i is list item i, and the Edit and Delete handlers
		/// rely on that to map a selection back to the list. A null list leaves only the column
		/// headers.
		/// </summary>
		public void SetClientCustomPropertiesListview()
		{
			ClientCustomPropertiesListView.Items.Clear();
			ClientCustomPropertiesListView.View = System.Windows.Forms.View.Details;

			if (ClientCustomPropertiesListView.Columns.Count == 0)
			{
				ClientCustomPropertiesListView.Columns.Add("Name");
				ClientCustomPropertiesListView.Columns.Add("Type");
				ClientCustomPropertiesListView.Columns.Add("Value");
			}
			if (ClientCustomPropertiesList == null) return;
			ListViewItem item = null;
			for (int i = 0; i < ClientCustomPropertiesList.Count; i++)
			{
				item = new ListViewItem(ClientCustomPropertiesList[i].Name);
				// Enum.GetName returns null for a value that CustomPropertyTypes does not define,
				// and the Type cell then shows nothing.
				item.SubItems.Add((System.Enum.GetName(typeof(CustomPropertyTypes), ClientCustomPropertiesList[i].CustomPropertyType)));
				item.SubItems.Add(ClientCustomPropertiesList[i].GetValue());
				ClientCustomPropertiesListView.Items.Add(item);
			}
		}
		/// <summary>
		/// Same rebuild as the client version, for the Task tab and TaskCustomPropertiesList.
		/// </summary>
		public void SetTaskCustomPropertiesListview()
		{
			TaskCustomPropertiesListView.Items.Clear();
			TaskCustomPropertiesListView.View = System.Windows.Forms.View.Details;

			if (TaskCustomPropertiesListView.Columns.Count == 0)
			{
				TaskCustomPropertiesListView.Columns.Add("Name");
				TaskCustomPropertiesListView.Columns.Add("Type");
				TaskCustomPropertiesListView.Columns.Add("Value");
			}
			if (TaskCustomPropertiesList == null) return;
			ListViewItem item = null;
			for (int i = 0; i < TaskCustomPropertiesList.Count; i++)
			{
				item = new ListViewItem(TaskCustomPropertiesList[i].Name);
				item.SubItems.Add((System.Enum.GetName(typeof(CustomPropertyTypes), TaskCustomPropertiesList[i].CustomPropertyType)));
				item.SubItems.Add(TaskCustomPropertiesList[i].GetValue());
				TaskCustomPropertiesListView.Items.Add(item);
			}
		}
		/// <summary>
		/// Same rebuild as the client version, for the Task Category tab.
		/// </summary>
		public void SetTaskCatCustomPropertiesListview()
		{
			TaskCatCustomPropertiesListView.Items.Clear();
			TaskCatCustomPropertiesListView.View = System.Windows.Forms.View.Details;

			if (TaskCatCustomPropertiesListView.Columns.Count == 0)
			{
				TaskCatCustomPropertiesListView.Columns.Add("Name");
				TaskCatCustomPropertiesListView.Columns.Add("Type");
				TaskCatCustomPropertiesListView.Columns.Add("Value");
			}
			if (TaskCatCustomPropertiesList == null) return;
			ListViewItem item = null;
			for (int i = 0; i < TaskCatCustomPropertiesList.Count; i++)
			{
				item = new ListViewItem(TaskCatCustomPropertiesList[i].Name);
				item.SubItems.Add((System.Enum.GetName(typeof(CustomPropertyTypes), TaskCatCustomPropertiesList[i].CustomPropertyType)));
				item.SubItems.Add(TaskCatCustomPropertiesList[i].GetValue());
				TaskCatCustomPropertiesListView.Items.Add(item);
			}
		}
		/// <summary>
		/// Same rebuild as the client version, for the Project tab.
		/// </summary>
		public void SetProjectCustomPropertiesListview()
		{
			ProjectCustomPropertiesListView.Items.Clear();
			ProjectCustomPropertiesListView.View = System.Windows.Forms.View.Details;

			if (ProjectCustomPropertiesListView.Columns.Count == 0)
			{
				ProjectCustomPropertiesListView.Columns.Add("Name");
				ProjectCustomPropertiesListView.Columns.Add("Type");
				ProjectCustomPropertiesListView.Columns.Add("Value");
			}
			if (ProjectCustomPropertiesList == null) return;
			ListViewItem item = null;
			for (int i = 0; i < ProjectCustomPropertiesList.Count; i++)
			{
				item = new ListViewItem(ProjectCustomPropertiesList[i].Name);
				item.SubItems.Add((System.Enum.GetName(typeof(CustomPropertyTypes), ProjectCustomPropertiesList[i].CustomPropertyType)));
				item.SubItems.Add(ProjectCustomPropertiesList[i].GetValue());
				ProjectCustomPropertiesListView.Items.Add(item);
			}
		}
		/// <summary>
		/// Same rebuild as the client version, for the General tab.
		/// </summary>
		public void SetGeneralCustomPropertiesListview()
		{
			GeneralCustomPropertiesListView.Items.Clear();
			GeneralCustomPropertiesListView.View = System.Windows.Forms.View.Details;

			if (GeneralCustomPropertiesListView.Columns.Count == 0)
			{
				GeneralCustomPropertiesListView.Columns.Add("Name");
				GeneralCustomPropertiesListView.Columns.Add("Type");
				GeneralCustomPropertiesListView.Columns.Add("Value");
			}
			if (GeneralCustomPropertiesList == null) return;
			ListViewItem item = null;
			for (int i = 0; i < GeneralCustomPropertiesList.Count; i++)
			{
				item = new ListViewItem(GeneralCustomPropertiesList[i].Name);
				item.SubItems.Add((System.Enum.GetName(typeof(CustomPropertyTypes), GeneralCustomPropertiesList[i].CustomPropertyType)));
				item.SubItems.Add(GeneralCustomPropertiesList[i].GetValue());
				GeneralCustomPropertiesListView.Items.Add(item);
			}
		}
		/// <summary>
		/// Same rebuild as the client version, for the flat list view used in single-list mode.
		/// </summary>
		public void SetCustomPropertiesListview()
		{
			CustomPropertiesListView.Items.Clear();
			CustomPropertiesListView.View = System.Windows.Forms.View.Details;

			if (CustomPropertiesListView.Columns.Count == 0)
			{
				CustomPropertiesListView.Columns.Add("Name");
				CustomPropertiesListView.Columns.Add("Type");
				CustomPropertiesListView.Columns.Add("Value");
			}
			if (CustomPropertiesList == null) return;
			ListViewItem item = null;
			for (int i = 0; i < CustomPropertiesList.Count; i++)
			{
				item = new ListViewItem(CustomPropertiesList[i].Name);
				item.SubItems.Add((System.Enum.GetName(typeof(CustomPropertyTypes), CustomPropertiesList[i].CustomPropertyType)));
				item.SubItems.Add(CustomPropertiesList[i].GetValue());
				CustomPropertiesListView.Items.Add(item);
			}
		}

		/// <summary>
		/// Each getter returns the form's working list, not the list the caller passed in. Edits
		/// are applied to it as they happen, so it holds the user's changes whichever button closed
		/// the dialog. The caller must check the DialogResult before using it.
		/// </summary>
		public CustomPropertyList GetCustomPropertiesList()
		{
			return CustomPropertiesList;
		}

		public CustomPropertyList GetTaskCustomPropertiesList()
		{
			return TaskCustomPropertiesList;
		}
		public CustomPropertyList GetTaskCatCustomPropertiesList()
		{
			return TaskCatCustomPropertiesList;
		}
		public CustomPropertyList GetClientCustomPropertiesList()
		{
			return ClientCustomPropertiesList;
		}
		public CustomPropertyList GetProjectCustomPropertiesList()
		{
			return ProjectCustomPropertiesList;
		}

		public CustomPropertyList GetGeneralCustomPropertiesList()
		{
			return GeneralCustomPropertiesList;
		}

		/// <summary>
		/// Flat list view for single-list mode. It lies under the tab control in the layout.
		/// </summary>
		private System.Windows.Forms.ListView CustomPropertiesListView;
		private System.Windows.Forms.Button Addbutton;
		private System.Windows.Forms.Button Editbutton;
		private System.Windows.Forms.Button Deletebutton;
		/// <summary>
		/// button4 is Ok and button5 is Cancel. Their DialogResult values close the modal dialog
		/// without any handler code.
		/// </summary>
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button5;
		#region Windows Form Designer generated code
		/// <summary>
		/// Releases the designer container if one exists, then lets the base Form dispose the child
		/// controls.
		/// </summary>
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

		/// <summary>
		/// Creates and lays out every control. The order in which the tab pages are added to
		/// tabControl1 (Task, Task Category, Project, Client, General) sets the SelectedIndex
		/// values that the switch statements in the handlers use.
		/// </summary>
		private void InitializeComponent()
		{
			CustomPropertiesListView = new System.Windows.Forms.ListView();
			Addbutton = new System.Windows.Forms.Button();
			Editbutton = new System.Windows.Forms.Button();
			Deletebutton = new System.Windows.Forms.Button();
			button4 = new System.Windows.Forms.Button();
			button5 = new System.Windows.Forms.Button();
			TasktabPage = new System.Windows.Forms.TabPage();
			TaskCustomPropertiesListView = new System.Windows.Forms.ListView();
			TaskCattabPage = new System.Windows.Forms.TabPage();
			TaskCatCustomPropertiesListView = new System.Windows.Forms.ListView();
			ProjecttabPage = new System.Windows.Forms.TabPage();
			ProjectCustomPropertiesListView = new System.Windows.Forms.ListView();
			GeneraltabPage = new System.Windows.Forms.TabPage();
			GeneralCustomPropertiesListView = new System.Windows.Forms.ListView();
			tabControl1 = new System.Windows.Forms.TabControl();
			ClienttabPage = new System.Windows.Forms.TabPage();
			ClientCustomPropertiesListView = new System.Windows.Forms.ListView();
			TasktabPage.SuspendLayout();
			TaskCattabPage.SuspendLayout();
			ProjecttabPage.SuspendLayout();
			GeneraltabPage.SuspendLayout();
			tabControl1.SuspendLayout();
			ClienttabPage.SuspendLayout();
			SuspendLayout();
			// 
			// CustomPropertiesListView
			// 
			CustomPropertiesListView.Location = new System.Drawing.Point(12, 12);
			CustomPropertiesListView.Name = "CustomPropertiesListView";
			CustomPropertiesListView.Size = new System.Drawing.Size(300, 263);
			CustomPropertiesListView.TabIndex = 0;
			CustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// Addbutton
			// 
			Addbutton.Location = new System.Drawing.Point(12, 294);
			Addbutton.Name = "Addbutton";
			Addbutton.Size = new System.Drawing.Size(75, 23);
			Addbutton.TabIndex = 1;
			Addbutton.Text = "Add";
			Addbutton.UseVisualStyleBackColor = true;
			Addbutton.Click += new System.EventHandler(Addbutton_Click);
			// 
			// Editbutton
			// 
			Editbutton.Location = new System.Drawing.Point(117, 294);
			Editbutton.Name = "Editbutton";
			Editbutton.Size = new System.Drawing.Size(75, 23);
			Editbutton.TabIndex = 2;
			Editbutton.Text = "Edit";
			Editbutton.UseVisualStyleBackColor = true;
			Editbutton.Click += new System.EventHandler(Editbutton_Click);
			// 
			// Deletebutton
			// 
			Deletebutton.Location = new System.Drawing.Point(222, 294);
			Deletebutton.Name = "Deletebutton";
			Deletebutton.Size = new System.Drawing.Size(75, 23);
			Deletebutton.TabIndex = 3;
			Deletebutton.Text = "Delete ";
			Deletebutton.UseVisualStyleBackColor = true;
			Deletebutton.Click += new System.EventHandler(Deletebutton_Click);
			// 
			// button4
			// 
			button4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			button4.DialogResult = System.Windows.Forms.DialogResult.OK;
			button4.Location = new System.Drawing.Point(148, 351);
			button4.Name = "button4";
			button4.Size = new System.Drawing.Size(75, 23);
			button4.TabIndex = 4;
			button4.Text = "Ok";
			button4.UseVisualStyleBackColor = true;
			button4.Click += new System.EventHandler(button4_Click);
			// 
			// button5
			// 
			button5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			button5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			button5.Location = new System.Drawing.Point(234, 351);
			button5.Name = "button5";
			button5.Size = new System.Drawing.Size(75, 23);
			button5.TabIndex = 5;
			button5.Text = "Cancel";
			button5.UseVisualStyleBackColor = true;
			// 
			// TasktabPage
			// 
			TasktabPage.Controls.Add(TaskCustomPropertiesListView);
			TasktabPage.Location = new System.Drawing.Point(4, 22);
			TasktabPage.Name = "TasktabPage";
			TasktabPage.Padding = new System.Windows.Forms.Padding(3);
			TasktabPage.Size = new System.Drawing.Size(305, 260);
			TasktabPage.TabIndex = 0;
			TasktabPage.Text = "Task";
			TasktabPage.UseVisualStyleBackColor = true;
			// 
			// TaskCustomPropertiesListView
			// 
			TaskCustomPropertiesListView.Anchor =
        System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom |
        System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right
        ;
			TaskCustomPropertiesListView.Location = new System.Drawing.Point(3, 8);
			TaskCustomPropertiesListView.Name = "TaskCustomPropertiesListView";
			TaskCustomPropertiesListView.Size = new System.Drawing.Size(302, 245);
			TaskCustomPropertiesListView.TabIndex = 1;
			TaskCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// TaskCattabPage
			// 
			TaskCattabPage.Controls.Add(TaskCatCustomPropertiesListView);
			TaskCattabPage.Location = new System.Drawing.Point(4, 22);
			TaskCattabPage.Name = "TaskCattabPage";
			TaskCattabPage.Padding = new System.Windows.Forms.Padding(3);
			TaskCattabPage.Size = new System.Drawing.Size(305, 260);
			TaskCattabPage.TabIndex = 1;
			TaskCattabPage.Text = "Task Category";
			TaskCattabPage.UseVisualStyleBackColor = true;
			// 
			// TaskCatCustomPropertiesListView
			// 
			TaskCatCustomPropertiesListView.Anchor =
        System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom |
        System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right
        ;
			TaskCatCustomPropertiesListView.Location = new System.Drawing.Point(3, 8);
			TaskCatCustomPropertiesListView.Name = "TaskCatCustomPropertiesListView";
			TaskCatCustomPropertiesListView.Size = new System.Drawing.Size(302, 245);
			TaskCatCustomPropertiesListView.TabIndex = 2;
			TaskCatCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// ProjecttabPage
			// 
			ProjecttabPage.Controls.Add(ProjectCustomPropertiesListView);
			ProjecttabPage.Location = new System.Drawing.Point(4, 22);
			ProjecttabPage.Name = "ProjecttabPage";
			ProjecttabPage.Padding = new System.Windows.Forms.Padding(3);
			ProjecttabPage.Size = new System.Drawing.Size(305, 260);
			ProjecttabPage.TabIndex = 2;
			ProjecttabPage.Text = "Project";
			ProjecttabPage.UseVisualStyleBackColor = true;
			// 
			// ProjectCustomPropertiesListView
			// 
			ProjectCustomPropertiesListView.Anchor = 
      System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom |
      System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right
      ;
			ProjectCustomPropertiesListView.Location = new System.Drawing.Point(3, 8);
			ProjectCustomPropertiesListView.Name = "ProjectCustomPropertiesListView";
			ProjectCustomPropertiesListView.Size = new System.Drawing.Size(302, 245);
			ProjectCustomPropertiesListView.TabIndex = 2;
			ProjectCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// GeneraltabPage
			// 
			GeneraltabPage.Controls.Add(GeneralCustomPropertiesListView);
			GeneraltabPage.Location = new System.Drawing.Point(4, 22);
			GeneraltabPage.Name = "GeneraltabPage";
			GeneraltabPage.Padding = new System.Windows.Forms.Padding(3);
			GeneraltabPage.Size = new System.Drawing.Size(305, 260);
			GeneraltabPage.TabIndex = 3;
			GeneraltabPage.Text = "General";
			GeneraltabPage.UseVisualStyleBackColor = true;
			// 
			// GeneralCustomPropertiesListView
			// 
			GeneralCustomPropertiesListView.Anchor =
        System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom |
        System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right
        ;
			GeneralCustomPropertiesListView.Location = new System.Drawing.Point(3, 8);
			GeneralCustomPropertiesListView.Name = "GeneralCustomPropertiesListView";
			GeneralCustomPropertiesListView.Size = new System.Drawing.Size(302, 245);
			GeneralCustomPropertiesListView.TabIndex = 2;
			GeneralCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// tabControl1
			// 
			tabControl1.Controls.Add(TasktabPage);
			tabControl1.Controls.Add(TaskCattabPage);
			tabControl1.Controls.Add(ProjecttabPage);
			tabControl1.Controls.Add(ClienttabPage);
			tabControl1.Controls.Add(GeneraltabPage);
			tabControl1.Location = new System.Drawing.Point(6, 2);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new System.Drawing.Size(313, 286);
			tabControl1.TabIndex = 6;
			// 
			// ClienttabPage
			// 
			ClienttabPage.Controls.Add(ClientCustomPropertiesListView);
			ClienttabPage.Location = new System.Drawing.Point(4, 22);
			ClienttabPage.Name = "ClienttabPage";
			ClienttabPage.Padding = new System.Windows.Forms.Padding(3);
			ClienttabPage.Size = new System.Drawing.Size(305, 260);
			ClienttabPage.TabIndex = 4;
			ClienttabPage.Text = "Client";
			ClienttabPage.UseVisualStyleBackColor = true;
			// 
			// ClientCustomPropertiesListView
			// 
			ClientCustomPropertiesListView.Anchor =
      System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom  |
      System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right
      ;
			ClientCustomPropertiesListView.Location = new System.Drawing.Point(3, 8);
			ClientCustomPropertiesListView.Name = "ClientCustomPropertiesListView";
			ClientCustomPropertiesListView.Size = new System.Drawing.Size(302, 245);
			ClientCustomPropertiesListView.TabIndex = 3;
			ClientCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// CustomPropertiesForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(321, 386);
			ControlBox = false;
			Controls.Add(tabControl1);
			Controls.Add(button5);
			Controls.Add(button4);
			Controls.Add(Deletebutton);
			Controls.Add(Editbutton);
			Controls.Add(Addbutton);
			Controls.Add(CustomPropertiesListView);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "CustomPropertiesForm";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Custom Properties";
			TasktabPage.ResumeLayout(false);
			TaskCattabPage.ResumeLayout(false);
			ProjecttabPage.ResumeLayout(false);
			GeneraltabPage.ResumeLayout(false);
			tabControl1.ResumeLayout(false);
			ClienttabPage.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion


		/// <summary>
		/// Opens a property dialog seeded with a new CustomProperty. Only when that dialog returns
		/// OK does it append the result to the list for the current mode or tab and rebuild that
		/// view.
		/// </summary>
		private void Addbutton_Click(object sender, System.EventArgs e)
		{
			CustomPropertyForm frm = null;

			// Tab mode: the selected tab picks the target list. Each case shows the dialog only
			// for its own list, so a cancelled dialog changes nothing.
			if (tabControl1.Visible)
			{
				frm = new CustomPropertyForm(new CustomProperty());
				switch (tabControl1.SelectedIndex)
				{
					case 0:
						if (frm.ShowDialog() == DialogResult.OK)
						{
							TaskCustomPropertiesList.Add(frm.GetCustomProperty());
							SetTaskCustomPropertiesListview();
						}
						break;
					case 1:
						if (frm.ShowDialog() == DialogResult.OK)
						{
							TaskCatCustomPropertiesList.Add(frm.GetCustomProperty());
							SetTaskCatCustomPropertiesListview();
						}
						break;
					case 2:
						if (frm.ShowDialog() == DialogResult.OK)
						{
							ProjectCustomPropertiesList.Add(frm.GetCustomProperty());
							SetProjectCustomPropertiesListview();
						}
						break;
					case 3:
						if (frm.ShowDialog() == DialogResult.OK)
						{
							ClientCustomPropertiesList.Add(frm.GetCustomProperty());
							SetClientCustomPropertiesListview();
						}
						break;
					case 4:
						if (frm.ShowDialog() == DialogResult.OK)
						{
							GeneralCustomPropertiesList.Add(frm.GetCustomProperty());
							SetGeneralCustomPropertiesListview();
						}
						break;
				}
			}
			else
			{
				// Single-list mode: the new property always goes to the end of
				// CustomPropertiesList.
				frm = new CustomPropertyForm(new CustomProperty());
				if (frm.ShowDialog() == DialogResult.OK)
				{
					CustomPropertiesList.Add(frm.GetCustomProperty());
					SetCustomPropertiesListview();
				}
			}
			// The child dialog is disposed whichever branch ran. If SelectedIndex matched no case,
			// it is disposed without ever being shown.
			if (frm != null) frm.Dispose();

		}
		/// <summary>
		/// Removes the first selected row's item from the list behind the current view, then
		/// rebuilds that view. For example, with rows A, B and C and B selected, index 1 is removed
		/// and the view is rebuilt as A, C. With several rows selected, only the first is removed.
		/// With none selected, the handler returns without change.
		/// </summary>
		private void Deletebutton_Click(object sender, System.EventArgs e)
		{
			if (tabControl1.Visible)
			{
				switch (tabControl1.SelectedIndex)
				{
					case 0:
						// These three guards stop RemoveAt from being called with no selection or
						// an invalid index.
						if (TaskCustomPropertiesListView.SelectedIndices == null) return;
						if (TaskCustomPropertiesListView.SelectedIndices.Count < 1) return;
						if (TaskCustomPropertiesListView.SelectedIndices[0] < 0) return;
						TaskCustomPropertiesList.RemoveAt(TaskCustomPropertiesListView.SelectedIndices[0]);
						SetTaskCustomPropertiesListview();
						break;
					case 1:
						if (TaskCatCustomPropertiesListView.SelectedIndices == null) return;
						if (TaskCatCustomPropertiesListView.SelectedIndices.Count < 1) return;
						if (TaskCatCustomPropertiesListView.SelectedIndices[0] < 0) return;
						TaskCatCustomPropertiesList.RemoveAt(TaskCatCustomPropertiesListView.SelectedIndices[0]);
						SetTaskCatCustomPropertiesListview();
						break;
					case 2:
						if (ProjectCustomPropertiesListView.SelectedIndices == null) return;
						if (ProjectCustomPropertiesListView.SelectedIndices.Count < 1) return;
						if (ProjectCustomPropertiesListView.SelectedIndices[0] < 0) return;
						ProjectCustomPropertiesList.RemoveAt(ProjectCustomPropertiesListView.SelectedIndices[0]);
						SetProjectCustomPropertiesListview();
						break;
					case 3:
						if (ClientCustomPropertiesListView.SelectedIndices == null) return;
						if (ClientCustomPropertiesListView.SelectedIndices.Count < 1) return;
						if (ClientCustomPropertiesListView.SelectedIndices[0] < 0) return;
						ClientCustomPropertiesList.RemoveAt(ClientCustomPropertiesListView.SelectedIndices[0]);
						SetClientCustomPropertiesListview();
						break;
					case 4:
						if (GeneralCustomPropertiesListView.SelectedIndices == null) return;
						if (GeneralCustomPropertiesListView.SelectedIndices.Count < 1) return;
						if (GeneralCustomPropertiesListView.SelectedIndices[0] < 0) return;
						GeneralCustomPropertiesList.RemoveAt(GeneralCustomPropertiesListView.SelectedIndices[0]);
						SetGeneralCustomPropertiesListview();
						break;
				}
			}
			else
			{
				// Single-list mode uses the same guards and the same removal, applied to
				// CustomPropertiesList.
				if (CustomPropertiesListView.SelectedIndices == null) return;
				if (CustomPropertiesListView.SelectedIndices.Count < 1) return;
				if (CustomPropertiesListView.SelectedIndices[0] < 0) return;
				CustomPropertiesList.RemoveAt(CustomPropertiesListView.SelectedIndices[0]);
				SetCustomPropertiesListview();
			}
		}
		/// <summary>
		/// Opens the property dialog on the selected item. On OK, it stores what the dialog returns
		/// in that same list slot and rebuilds the view. The early returns happen before any dialog
		/// is created, so nothing is left to dispose.
		/// </summary>
		private void Editbutton_Click(object sender, System.EventArgs e)
		{
			CustomPropertyForm frm = null;
			if (tabControl1.Visible)
			{
				switch (tabControl1.SelectedIndex)
				{
					case 0:
						if (TaskCustomPropertiesListView.SelectedIndices == null) return;
						if (TaskCustomPropertiesListView.SelectedIndices.Count < 1) return;
						if (TaskCustomPropertiesListView.SelectedIndices[0] < 0) return;
						// The list item itself is passed to the dialog, and the same index is read
						// again afterwards. The view is not rebuilt while the dialog is open, so
						// the selection still points at the same row.
						frm = new CustomPropertyForm(TaskCustomPropertiesList[TaskCustomPropertiesListView.SelectedIndices[0]]);
						if (frm.ShowDialog() == DialogResult.OK)
						{
							// The slot is replaced with GetCustomProperty(), so the list holds
							// whatever object the dialog returns, whether or not it is the one
							// passed in.
							TaskCustomPropertiesList[TaskCustomPropertiesListView.SelectedIndices[0]] = frm.GetCustomProperty();
							SetTaskCustomPropertiesListview();
						}
						break;
					case 1:
						if (TaskCatCustomPropertiesListView.SelectedIndices == null) return;
						if (TaskCatCustomPropertiesListView.SelectedIndices.Count < 1) return;
						if (TaskCatCustomPropertiesListView.SelectedIndices[0] < 0) return;
						frm = new CustomPropertyForm(TaskCatCustomPropertiesList[TaskCatCustomPropertiesListView.SelectedIndices[0]]);
						if (frm.ShowDialog() == DialogResult.OK)
						{
							TaskCatCustomPropertiesList[TaskCatCustomPropertiesListView.SelectedIndices[0]] = frm.GetCustomProperty();
							SetTaskCatCustomPropertiesListview();
						}
						break;
					case 2:
						if (ProjectCustomPropertiesListView.SelectedIndices == null) return;
						if (ProjectCustomPropertiesListView.SelectedIndices.Count < 1) return;
						if (ProjectCustomPropertiesListView.SelectedIndices[0] < 0) return;
						frm = new CustomPropertyForm(ProjectCustomPropertiesList[ProjectCustomPropertiesListView.SelectedIndices[0]]);
						if (frm.ShowDialog() == DialogResult.OK)
						{
							ProjectCustomPropertiesList[ProjectCustomPropertiesListView.SelectedIndices[0]] = frm.GetCustomProperty();
							SetProjectCustomPropertiesListview();
						}
						break;
					case 3:
						if (ClientCustomPropertiesListView.SelectedIndices == null) return;
						if (ClientCustomPropertiesListView.SelectedIndices.Count < 1) return;
						if (ClientCustomPropertiesListView.SelectedIndices[0] < 0) return;
						frm = new CustomPropertyForm(ClientCustomPropertiesList[ClientCustomPropertiesListView.SelectedIndices[0]]);
						if (frm.ShowDialog() == DialogResult.OK)
						{
							ClientCustomPropertiesList[ClientCustomPropertiesListView.SelectedIndices[0]] = frm.GetCustomProperty();
							SetClientCustomPropertiesListview();
						}
						break;
					case 4:
						if (GeneralCustomPropertiesListView.SelectedIndices == null) return;
						if (GeneralCustomPropertiesListView.SelectedIndices.Count < 1) return;
						if (GeneralCustomPropertiesListView.SelectedIndices[0] < 0) return;
						frm = new CustomPropertyForm(GeneralCustomPropertiesList[GeneralCustomPropertiesListView.SelectedIndices[0]]);
						if (frm.ShowDialog() == DialogResult.OK)
						{
							GeneralCustomPropertiesList[GeneralCustomPropertiesListView.SelectedIndices[0]] = frm.GetCustomProperty();
							SetGeneralCustomPropertiesListview();
						}
						break;
				}
			}
			else
			{
				if (CustomPropertiesListView.SelectedIndices == null) return;
				if (CustomPropertiesListView.SelectedIndices.Count < 1) return;
				if (CustomPropertiesListView.SelectedIndices[0] < 0) return;
				// Single-list mode follows the same open, check for OK, replace and refresh
				// sequence on CustomPropertiesList.
				frm = new CustomPropertyForm(CustomPropertiesList[CustomPropertiesListView.SelectedIndices[0]]);
				if (frm.ShowDialog() == DialogResult.OK)
				{
					CustomPropertiesList[CustomPropertiesListView.SelectedIndices[0]] = frm.GetCustomProperty();
					SetCustomPropertiesListview();
				}
			}
			// Disposes the child dialog only if one was created; every path that returned early
			// left frm null.
			if (frm != null) frm.Dispose();
		}

		private System.Windows.Forms.TabPage TasktabPage;
		private System.Windows.Forms.TabPage TaskCattabPage;
		private System.Windows.Forms.TabPage ProjecttabPage;
		private System.Windows.Forms.TabPage GeneraltabPage;
		private System.Windows.Forms.ListView TaskCustomPropertiesListView;
		private System.Windows.Forms.ListView TaskCatCustomPropertiesListView;
		private System.Windows.Forms.ListView ProjectCustomPropertiesListView;
		private System.Windows.Forms.ListView GeneralCustomPropertiesListView;
		private System.Windows.Forms.TabControl tabControl1;
		private void CustomPropertiesForm_Load(object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// The dialog already closes through button4's DialogResult of OK, so this click handler
		/// needs no body for the dialog to close.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// Stays null in this class; Dispose checks for null before disposing it.
		/// </summary>
		private System.ComponentModel.Container components = null;

	}
}
