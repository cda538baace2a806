/*
 * Displays, in a fixed-size dialog, the names of the standard properties, custom properties and
 * tables held by three document objects. It copies the command of the selected entry to the
 * clipboard wrapped in '#' marks. The constructor stores the three objects and calls
 * FillvariableLists, which puts each list into its ListView through the SetListView overloads;
 * only names are shown. On a copy request, the selected name is looked up again in the same stored
 * list to find its command, so the stored objects must match what the views show. Closebutton is
 * both the accept and the cancel button, so Enter and Esc both close a modal dialog with
 * DialogResult.Cancel.
 */
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxlaVo.ProgramName1.Objects.Forms
{
	public class ShowVariablesForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Source for the Standard Variables tab; read again at copy time to map a selected name
		/// back to its command.
		/// </summary>
		private IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentStandardProperties DocumentStandProperties; 
		/// <summary>
		/// Source for the Custom Variables tab; its lists are converted with ToBasicPropertyList
		/// before each lookup.
		/// </summary>
		private IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentCustomProperties DocumentCustProperties; 
		/// <summary>
		/// Source for the Tables tab; searched with GetTableBasedOnName rather than
		/// GetCommandBasedOnName.
		/// </summary>
		private IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentTables DocTables; 
		private System.Windows.Forms.Button Closebutton;
		private System.Windows.Forms.TabPage TablestabPage;
		/// <summary>
		/// One menu shared by every ListView. Its Copy item finds the target from the selected
		/// tabs, not from the control that opened the menu.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip CopycontextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.TabControl TablestabControl;
		private System.Windows.Forms.TabPage TaskTabletabPage;
		private System.Windows.Forms.ListView TaskTableslistView;
		private System.Windows.Forms.TabPage TaskCategorytabPage;
		private System.Windows.Forms.ListView TaskCategoryTableslistView;
		private System.Windows.Forms.TabPage ProjectTablestabPage;
		private System.Windows.Forms.ListView ProjectTableslistView;
		private System.Windows.Forms.TabPage ClientTablestabPage;
		private System.Windows.Forms.ListView ClientTableslistView;
		private System.Windows.Forms.TabControl GeneralCustomtabControl;
		private System.Windows.Forms.TabPage GeneraltabPage;
		private System.Windows.Forms.TabPage CustomtabPage;
		private System.Windows.Forms.Button CopyToClipboardbutton;
		private System.Windows.Forms.TabControl GeneralVariablestabControl;
		private System.Windows.Forms.TabPage StandardTasktabPage;
		private System.Windows.Forms.ListView TaskStandardPropertiesListView;
		private System.Windows.Forms.TabPage StandardTaskCattabPage;
		private System.Windows.Forms.ListView TaskCategoryStandardPropertiesListView;
		private System.Windows.Forms.TabPage StandardProjecttabPage;
		private System.Windows.Forms.ListView ProjectStandardPropertiesListView;
		private System.Windows.Forms.TabPage StandardClienttabPage;
		private System.Windows.Forms.ListView ClientStandardPropertiesListView;
		private System.Windows.Forms.TabPage StandardGeneraltabPage;
		private System.Windows.Forms.ListView GeneralStandardPropertiesListView;
		private System.Windows.Forms.TabControl CustomVariablestabControl;
		private System.Windows.Forms.TabPage CustomTasktabPage;
		private System.Windows.Forms.ListView TaskCustomPropertiesListView;
		private System.Windows.Forms.TabPage CustomTaskCattabPage;
		private System.Windows.Forms.ListView TaskCatCustomPropertiesListView;
		private System.Windows.Forms.TabPage CustomProjecttabPage;
		private System.Windows.Forms.ListView ProjectCustomPropertiesListView;
		private System.Windows.Forms.TabPage CustomClienttabPage;
		private System.Windows.Forms.ListView ClientCustomPropertiesListView;
		private System.Windows.Forms.TabPage CustomGeneraltabPage;
		private System.Windows.Forms.ListView GeneralCustomPropertiesListView;

		/// <summary>
		/// Owns the context menu, so disposing it in Dispose also releases the menu.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// DSP, DCP and DocumentTables must be non-null, because FillvariableLists dereferences
		/// each of them without a check.
		/// </summary>
		public ShowVariablesForm(IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentStandardProperties DSP, IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentCustomProperties DCP, IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentTables DocumentTables)
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				// Controls must exist before FillvariableLists writes into the list views.
				InitializeComponent();
				DocumentStandProperties=DSP;
				DocumentCustProperties=DCP;
				DocTables=DocumentTables;
				FillvariableLists();
			}
			catch
			{
				// Releases the partly built form when initialisation or filling fails; the bare
				// throw passes on the original exception with its stack trace.
				Dispose();
				throw;
			}
		}



		/// <summary>
		/// Can be called again to refresh the views, because each SetListView call clears its view
		/// first, so entries are never doubled. Each call picks its overload by the static type of
		/// the list passed.
		/// </summary>
		public void FillvariableLists()
		{
			SetListView(TaskStandardPropertiesListView,DocumentStandProperties.StandardTaskProperties);
			SetListView(TaskCategoryStandardPropertiesListView,DocumentStandProperties.StandardTaskCatProperties);
			SetListView(ProjectStandardPropertiesListView,DocumentStandProperties.StandardProjectProperties);
			SetListView(ClientStandardPropertiesListView,DocumentStandProperties.StandardClientProperties);
			SetListView(GeneralStandardPropertiesListView,DocumentStandProperties.StandardGeneralProperties);


			SetListView(TaskCustomPropertiesListView,DocumentCustProperties.TaskCustomProperties);
			SetListView(TaskCatCustomPropertiesListView,DocumentCustProperties.TaskCategoryCustomProperties);
			SetListView(ProjectCustomPropertiesListView,DocumentCustProperties.ProjectCustomProperties);
			SetListView(ClientCustomPropertiesListView,DocumentCustProperties.ClientCustomProperties);
			SetListView(GeneralCustomPropertiesListView,DocumentCustProperties.GeneralCustomProperties);

			SetListView(this.TaskTableslistView,this.DocTables.TaskTables);
			SetListView(this.TaskCategoryTableslistView,this.DocTables.TaskCategoryTables);
			SetListView(this.ProjectTableslistView,this.DocTables.ProjectTables);
			SetListView(this.ClientTableslistView,this.DocTables.ClientTables);
		}



		/// <summary>
		/// Linear search that returns the Command of the first entry whose Name equals Name, using
		/// case-sensitive ordinal string equality. It returns null if either argument is null or
		/// nothing matches. If two entries share a name, both appear in the view, but the command
		/// returned is always that of the earlier entry.
		/// </summary>
		public string GetCommandBasedOnName(string Name,BasicPropertyList BPL)
		{
			if(BPL==null || Name==null)return null;
			for (int i=0; i<BPL.Count; i++)
			{
				if(BPL[i].Name==Name)
				{
					return BPL[i].Command;
				}
			}
			return null;
		}

		/// <summary>
		/// Same first-match search as GetCommandBasedOnName, but with no null guard: tpl must be
		/// non-null, and a null Name matches only an entry whose Name is null.
		/// </summary>
		public string GetTableBasedOnName(string Name,TablePropertiesList tpl)
		{
			
			for (int i=0; i<tpl.Count; i++)
			{
				if(tpl[i].Name==Name)
				{
					return tpl[i].Command;
				}
			}
			return null;
		}

		/// <summary>
		/// Shows only the Name of each entry as one row in a single-column details view. The
		/// command is not stored in the item and is recovered later by name.
		/// </summary>
		public void SetListView(System.Windows.Forms.ListView lv, CustomPropertyList CPL)
		{
			lv.Items.Clear();

			lv.View=System.Windows.Forms.View.Details; 

			// The column is added only on the first fill, so refills keep one column. Its width
			// follows the view's width at that moment; for example, 301 gives 296, which leaves a
			// small margin.
			if (lv.Columns.Count == 0) 
			{ 
				lv.Columns.Add( "Name"); 
				lv.Columns[0].Width=lv.Width-5;
			} 

			System.Windows.Forms.ListViewItem NewItem = null; 
			
			// The check comes after Clear, so a null list leaves the view empty instead of keeping
			// old rows.
			if(CPL==null)return;

			for (int i=0;i<CPL.Count; i++)
			{
				NewItem = new System.Windows.Forms.ListViewItem( CPL[i].Name);
				lv.Items.Add(NewItem);
			}
		}

		/// <summary>
		/// Same steps as the CustomPropertyList overload, for standard properties.
		/// </summary>
		public void SetListView(System.Windows.Forms.ListView lv, BasicPropertyList BPL)
		{
			lv.Items.Clear();

			lv.View=System.Windows.Forms.View.Details; 

			if (lv.Columns.Count == 0) 
			{ 
				lv.Columns.Add( "Name"); 
				lv.Columns[0].Width=lv.Width-5;
			} 

			System.Windows.Forms.ListViewItem NewItem = null; 
			
			if(BPL==null)return;

			for (int i=0;i<BPL.Count; i++)
			{
				NewItem = new System.Windows.Forms.ListViewItem( BPL[i].Name);
				lv.Items.Add(NewItem);
			}
		}

		/// <summary>
		/// Same steps as the other overloads, for table lists.
		/// </summary>
		public void SetListView(System.Windows.Forms.ListView lv, TablePropertiesList ITL)
		{

			lv.Items.Clear();

			lv.View=System.Windows.Forms.View.Details; 

			if (lv.Columns.Count == 0) 
			{ 
				lv.Columns.Add("Name"); 
				lv.Columns[0].Width=lv.Width-5;
			} 

			System.Windows.Forms.ListViewItem NewItem = null; 
			
			if(ITL==null)return;

			for (int i=0;i<ITL.Count; i++)
			{
				NewItem = new System.Windows.Forms.ListViewItem(ITL[i].Name);
				lv.Items.Add(NewItem);
			}

		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.GeneralCustomtabControl = new System.Windows.Forms.TabControl();
			this.GeneraltabPage = new System.Windows.Forms.TabPage();
			this.GeneralVariablestabControl = new System.Windows.Forms.TabControl();
			this.StandardTasktabPage = new System.Windows.Forms.TabPage();
			this.TaskStandardPropertiesListView = new System.Windows.Forms.ListView();
			this.CopycontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StandardTaskCattabPage = new System.Windows.Forms.TabPage();
			this.TaskCategoryStandardPropertiesListView = new System.Windows.Forms.ListView();
			this.StandardProjecttabPage = new System.Windows.Forms.TabPage();
			this.ProjectStandardPropertiesListView = new System.Windows.Forms.ListView();
			this.StandardClienttabPage = new System.Windows.Forms.TabPage();
			this.ClientStandardPropertiesListView = new System.Windows.Forms.ListView();
			this.StandardGeneraltabPage = new System.Windows.Forms.TabPage();
			this.GeneralStandardPropertiesListView = new System.Windows.Forms.ListView();
			this.CustomtabPage = new System.Windows.Forms.TabPage();
			this.CustomVariablestabControl = new System.Windows.Forms.TabControl();
			this.CustomTasktabPage = new System.Windows.Forms.TabPage();
			this.TaskCustomPropertiesListView = new System.Windows.Forms.ListView();
			this.CustomTaskCattabPage = new System.Windows.Forms.TabPage();
			this.TaskCatCustomPropertiesListView = new System.Windows.Forms.ListView();
			this.CustomProjecttabPage = new System.Windows.Forms.TabPage();
			this.ProjectCustomPropertiesListView = new System.Windows.Forms.ListView();
			this.CustomClienttabPage = new System.Windows.Forms.TabPage();
			this.ClientCustomPropertiesListView = new System.Windows.Forms.ListView();
			this.CustomGeneraltabPage = new System.Windows.Forms.TabPage();
			this.GeneralCustomPropertiesListView = new System.Windows.Forms.ListView();
			this.TablestabPage = new System.Windows.Forms.TabPage();
			this.TablestabControl = new System.Windows.Forms.TabControl();
			this.TaskTabletabPage = new System.Windows.Forms.TabPage();
			this.TaskTableslistView = new System.Windows.Forms.ListView();
			this.TaskCategorytabPage = new System.Windows.Forms.TabPage();
			this.TaskCategoryTableslistView = new System.Windows.Forms.ListView();
			this.ProjectTablestabPage = new System.Windows.Forms.TabPage();
			this.ProjectTableslistView = new System.Windows.Forms.ListView();
			this.ClientTablestabPage = new System.Windows.Forms.TabPage();
			this.ClientTableslistView = new System.Windows.Forms.ListView();
			this.CopyToClipboardbutton = new System.Windows.Forms.Button();
			this.Closebutton = new System.Windows.Forms.Button();
			this.GeneralCustomtabControl.SuspendLayout();
			this.GeneraltabPage.SuspendLayout();
			this.GeneralVariablestabControl.SuspendLayout();
			this.StandardTasktabPage.SuspendLayout();
			this.CopycontextMenuStrip.SuspendLayout();
			this.StandardTaskCattabPage.SuspendLayout();
			this.StandardProjecttabPage.SuspendLayout();
			this.StandardClienttabPage.SuspendLayout();
			this.StandardGeneraltabPage.SuspendLayout();
			this.CustomtabPage.SuspendLayout();
			this.CustomVariablestabControl.SuspendLayout();
			this.CustomTasktabPage.SuspendLayout();
			this.CustomTaskCattabPage.SuspendLayout();
			this.CustomProjecttabPage.SuspendLayout();
			this.CustomClienttabPage.SuspendLayout();
			this.CustomGeneraltabPage.SuspendLayout();
			this.TablestabPage.SuspendLayout();
			this.TablestabControl.SuspendLayout();
			this.TaskTabletabPage.SuspendLayout();
			this.TaskCategorytabPage.SuspendLayout();
			this.ProjectTablestabPage.SuspendLayout();
			this.ClientTablestabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// GeneralCustomtabControl
			// 
			this.GeneralCustomtabControl.Controls.Add(this.GeneraltabPage);
			this.GeneralCustomtabControl.Controls.Add(this.CustomtabPage);
			this.GeneralCustomtabControl.Controls.Add(this.TablestabPage);
			this.GeneralCustomtabControl.Location = new System.Drawing.Point(12, 12);
			this.GeneralCustomtabControl.Name = "GeneralCustomtabControl";
			this.GeneralCustomtabControl.SelectedIndex = 0;
			this.GeneralCustomtabControl.Size = new System.Drawing.Size(335, 462);
			this.GeneralCustomtabControl.TabIndex = 0;
			// 
			// GeneraltabPage
			// 
			this.GeneraltabPage.Controls.Add(this.GeneralVariablestabControl);
			this.GeneraltabPage.Location = new System.Drawing.Point(4, 22);
			this.GeneraltabPage.Name = "GeneraltabPage";
			this.GeneraltabPage.Padding = new System.Windows.Forms.Padding(3);
			this.GeneraltabPage.Size = new System.Drawing.Size(327, 436);
			this.GeneraltabPage.TabIndex = 0;
			this.GeneraltabPage.Text = "Standard Variables";
			this.GeneraltabPage.UseVisualStyleBackColor = true;
			// 
			// GeneralVariablestabControl
			// 
			this.GeneralVariablestabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.GeneralVariablestabControl.Controls.Add(this.StandardTasktabPage);
			this.GeneralVariablestabControl.Controls.Add(this.StandardTaskCattabPage);
			this.GeneralVariablestabControl.Controls.Add(this.StandardProjecttabPage);
			this.GeneralVariablestabControl.Controls.Add(this.StandardClienttabPage);
			this.GeneralVariablestabControl.Controls.Add(this.StandardGeneraltabPage);
			this.GeneralVariablestabControl.Location = new System.Drawing.Point(3, 7);
			this.GeneralVariablestabControl.Multiline = true;
			this.GeneralVariablestabControl.Name = "GeneralVariablestabControl";
			this.GeneralVariablestabControl.SelectedIndex = 0;
			this.GeneralVariablestabControl.Size = new System.Drawing.Size(318, 424);
			this.GeneralVariablestabControl.TabIndex = 14;
			// 
			// StandardTasktabPage
			// 
			this.StandardTasktabPage.Controls.Add(this.TaskStandardPropertiesListView);
			this.StandardTasktabPage.Location = new System.Drawing.Point(4, 22);
			this.StandardTasktabPage.Name = "StandardTasktabPage";
			this.StandardTasktabPage.Padding = new System.Windows.Forms.Padding(3);
			this.StandardTasktabPage.Size = new System.Drawing.Size(310, 398);
			this.StandardTasktabPage.TabIndex = 0;
			this.StandardTasktabPage.Text = "Task";
			this.StandardTasktabPage.UseVisualStyleBackColor = true;
			// 
			// TaskStandardPropertiesListView
			// 
			this.TaskStandardPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TaskStandardPropertiesListView.ContextMenuStrip = this.CopycontextMenuStrip;
			this.TaskStandardPropertiesListView.FullRowSelect = true;
			this.TaskStandardPropertiesListView.Location = new System.Drawing.Point(3, 8);
			this.TaskStandardPropertiesListView.Name = "TaskStandardPropertiesListView";
			this.TaskStandardPropertiesListView.Size = new System.Drawing.Size(301, 383);
			this.TaskStandardPropertiesListView.TabIndex = 1;
			this.TaskStandardPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// CopycontextMenuStrip
			// 
			this.CopycontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
			this.CopycontextMenuStrip.Name = "CopycontextMenuStrip";
			this.CopycontextMenuStrip.Size = new System.Drawing.Size(111, 26);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// StandardTaskCattabPage
			// 
			this.StandardTaskCattabPage.Controls.Add(this.TaskCategoryStandardPropertiesListView);
			this.StandardTaskCattabPage.Location = new System.Drawing.Point(4, 22);
			this.StandardTaskCattabPage.Name = "StandardTaskCattabPage";
			this.StandardTaskCattabPage.Padding = new System.Windows.Forms.Padding(3);
			this.StandardTaskCattabPage.Size = new System.Drawing.Size(310, 398);
			this.StandardTaskCattabPage.TabIndex = 1;
			this.StandardTaskCattabPage.Text = "Task Category";
			this.StandardTaskCattabPage.UseVisualStyleBackColor = true;
			// 
			// TaskCategoryStandardPropertiesListView
			// 
			this.TaskCategoryStandardPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TaskCategoryStandardPropertiesListView.ContextMenuStrip = this.CopycontextMenuStrip;
			this.TaskCategoryStandardPropertiesListView.FullRowSelect = true;
			this.TaskCategoryStandardPropertiesListView.Location = new System.Drawing.Point(3, 8);
			this.TaskCategoryStandardPropertiesListView.Name = "TaskCategoryStandardPropertiesListView";
			this.TaskCategoryStandardPropertiesListView.Size = new System.Drawing.Size(301, 383);
			this.TaskCategoryStandardPropertiesListView.TabIndex = 2;
			this.TaskCategoryStandardPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// StandardProjecttabPage
			// 
			this.StandardProjecttabPage.Controls.Add(this.ProjectStandardPropertiesListView);
			this.StandardProjecttabPage.Location = new System.Drawing.Point(4, 22);
			this.StandardProjecttabPage.Name = "StandardProjecttabPage";
			this.StandardProjecttabPage.Padding = new System.Windows.Forms.Padding(3);
			this.StandardProjecttabPage.Size = new System.Drawing.Size(310, 398);
			this.StandardProjecttabPage.TabIndex = 2;
			this.StandardProjecttabPage.Text = "Project";
			this.StandardProjecttabPage.UseVisualStyleBackColor = true;
			// 
			// ProjectStandardPropertiesListView
			// 
			this.ProjectStandardPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ProjectStandardPropertiesListView.ContextMenuStrip = this.CopycontextMenuStrip;
			this.ProjectStandardPropertiesListView.FullRowSelect = true;
			this.ProjectStandardPropertiesListView.Location = new System.Drawing.Point(3, 8);
			this.ProjectStandardPropertiesListView.Name = "ProjectStandardPropertiesListView";
			this.ProjectStandardPropertiesListView.Size = new System.Drawing.Size(301, 383);
			this.ProjectStandardPropertiesListView.TabIndex = 2;
			this.ProjectStandardPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// StandardClienttabPage
			// 
			this.StandardClienttabPage.Controls.Add(this.ClientStandardPropertiesListView);
			this.StandardClienttabPage.Location = new System.Drawing.Point(4, 22);
			this.StandardClienttabPage.Name = "StandardClienttabPage";
			this.StandardClienttabPage.Padding = new System.Windows.Forms.Padding(3);
			this.StandardClienttabPage.Size = new System.Drawing.Size(310, 398);
			this.StandardClienttabPage.TabIndex = 4;
			this.StandardClienttabPage.Text = "Client";
			this.StandardClienttabPage.UseVisualStyleBackColor = true;
			// 
			// ClientStandardPropertiesListView
			// 
			this.ClientStandardPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ClientStandardPropertiesListView.ContextMenuStrip = this.CopycontextMenuStrip;
			this.ClientStandardPropertiesListView.FullRowSelect = true;
			this.ClientStandardPropertiesListView.Location = new System.Drawing.Point(3, 8);
			this.ClientStandardPropertiesListView.Name = "ClientStandardPropertiesListView";
			this.ClientStandardPropertiesListView.Size = new System.Drawing.Size(301, 383);
			this.ClientStandardPropertiesListView.TabIndex = 3;
			this.ClientStandardPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// StandardGeneraltabPage
			// 
			this.StandardGeneraltabPage.Controls.Add(this.GeneralStandardPropertiesListView);
			this.StandardGeneraltabPage.Location = new System.Drawing.Point(4, 22);
			this.StandardGeneraltabPage.Name = "StandardGeneraltabPage";
			this.StandardGeneraltabPage.Padding = new System.Windows.Forms.Padding(3);
			this.StandardGeneraltabPage.Size = new System.Drawing.Size(310, 398);
			this.StandardGeneraltabPage.TabIndex = 3;
			this.StandardGeneraltabPage.Text = "General";
			this.StandardGeneraltabPage.UseVisualStyleBackColor = true;
			// 
			// GeneralStandardPropertiesListView
			// 
			this.GeneralStandardPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.GeneralStandardPropertiesListView.ContextMenuStrip = this.CopycontextMenuStrip;
			this.GeneralStandardPropertiesListView.FullRowSelect = true;
			this.GeneralStandardPropertiesListView.Location = new System.Drawing.Point(3, 8);
			this.GeneralStandardPropertiesListView.Name = "GeneralStandardPropertiesListView";
			this.GeneralStandardPropertiesListView.Size = new System.Drawing.Size(301, 383);
			this.GeneralStandardPropertiesListView.TabIndex = 2;
			this.GeneralStandardPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// CustomtabPage
			// 
			this.CustomtabPage.Controls.Add(this.CustomVariablestabControl);
			this.CustomtabPage.Location = new System.Drawing.Point(4, 22);
			this.CustomtabPage.Name = "CustomtabPage";
			this.CustomtabPage.Padding = new System.Windows.Forms.Padding(3);
			this.CustomtabPage.Size = new System.Drawing.Size(327, 436);
			this.CustomtabPage.TabIndex = 1;
			this.CustomtabPage.Text = "Custom Variables";
			this.CustomtabPage.UseVisualStyleBackColor = true;
			// 
			// CustomVariablestabControl
			// 
			this.CustomVariablestabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.CustomVariablestabControl.Controls.Add(this.CustomTasktabPage);
			this.CustomVariablestabControl.Controls.Add(this.CustomTaskCattabPage);
			this.CustomVariablestabControl.Controls.Add(this.CustomProjecttabPage);
			this.CustomVariablestabControl.Controls.Add(this.CustomClienttabPage);
			this.CustomVariablestabControl.Controls.Add(this.CustomGeneraltabPage);
			this.CustomVariablestabControl.Location = new System.Drawing.Point(3, 7);
			this.CustomVariablestabControl.Multiline = true;
			this.CustomVariablestabControl.Name = "CustomVariablestabControl";
			this.CustomVariablestabControl.SelectedIndex = 0;
			this.CustomVariablestabControl.Size = new System.Drawing.Size(318, 424);
			this.CustomVariablestabControl.TabIndex = 14;
			// 
			// CustomTasktabPage
			// 
			this.CustomTasktabPage.Controls.Add(this.TaskCustomPropertiesListView);
			this.CustomTasktabPage.Location = new System.Drawing.Point(4, 22);
			this.CustomTasktabPage.Name = "CustomTasktabPage";
			this.CustomTasktabPage.Padding = new System.Windows.Forms.Padding(3);
			this.CustomTasktabPage.Size = new System.Drawing.Size(310, 398);
			this.CustomTasktabPage.TabIndex = 0;
			this.CustomTasktabPage.Text = "Task";
			this.CustomTasktabPage.UseVisualStyleBackColor = true;
			// 
			// TaskCustomPropertiesListView
			// 
			this.TaskCustomPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TaskCustomPropertiesListView.ContextMenuStrip = this.CopycontextMenuStrip;
			this.TaskCustomPropertiesListView.FullRowSelect = true;
			this.TaskCustomPropertiesListView.Location = new System.Drawing.Point(3, 8);
			this.TaskCustomPropertiesListView.Name = "TaskCustomPropertiesListView";
			this.TaskCustomPropertiesListView.Size = new System.Drawing.Size(301, 383);
			this.TaskCustomPropertiesListView.TabIndex = 1;
			this.TaskCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// CustomTaskCattabPage
			// 
			this.CustomTaskCattabPage.Controls.Add(this.TaskCatCustomPropertiesListView);
			this.CustomTaskCattabPage.Location = new System.Drawing.Point(4, 22);
			this.CustomTaskCattabPage.Name = "CustomTaskCattabPage";
			this.CustomTaskCattabPage.Padding = new System.Windows.Forms.Padding(3);
			this.CustomTaskCattabPage.Size = new System.Drawing.Size(310, 398);
			this.CustomTaskCattabPage.TabIndex = 1;
			this.CustomTaskCattabPage.Text = "Task Category";
			this.CustomTaskCattabPage.UseVisualStyleBackColor = true;
			// 
			// TaskCatCustomPropertiesListView
			// 
			this.TaskCatCustomPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TaskCatCustomPropertiesListView.ContextMenuStrip = this.CopycontextMenuStrip;
			this.TaskCatCustomPropertiesListView.FullRowSelect = true;
			this.TaskCatCustomPropertiesListView.Location = new System.Drawing.Point(3, 8);
			this.TaskCatCustomPropertiesListView.Name = "TaskCatCustomPropertiesListView";
			this.TaskCatCustomPropertiesListView.Size = new System.Drawing.Size(301, 383);
			this.TaskCatCustomPropertiesListView.TabIndex = 2;
			this.TaskCatCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// CustomProjecttabPage
			// 
			this.CustomProjecttabPage.Controls.Add(this.ProjectCustomPropertiesListView);
			this.CustomProjecttabPage.Location = new System.Drawing.Point(4, 22);
			this.CustomProjecttabPage.Name = "CustomProjecttabPage";
			this.CustomProjecttabPage.Padding = new System.Windows.Forms.Padding(3);
			this.CustomProjecttabPage.Size = new System.Drawing.Size(310, 398);
			this.CustomProjecttabPage.TabIndex = 2;
			this.CustomProjecttabPage.Text = "Project";
			this.CustomProjecttabPage.UseVisualStyleBackColor = true;
			// 
			// ProjectCustomPropertiesListView
			// 
			this.ProjectCustomPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ProjectCustomPropertiesListView.ContextMenuStrip = this.CopycontextMenuStrip;
			this.ProjectCustomPropertiesListView.FullRowSelect = true;
			this.ProjectCustomPropertiesListView.Location = new System.Drawing.Point(3, 8);
			this.ProjectCustomPropertiesListView.Name = "ProjectCustomPropertiesListView";
			this.ProjectCustomPropertiesListView.Size = new System.Drawing.Size(301, 383);
			this.ProjectCustomPropertiesListView.TabIndex = 2;
			this.ProjectCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// CustomClienttabPage
			// 
			this.CustomClienttabPage.Controls.Add(this.ClientCustomPropertiesListView);
			this.CustomClienttabPage.Location = new System.Drawing.Point(4, 22);
			this.CustomClienttabPage.Name = "CustomClienttabPage";
			this.CustomClienttabPage.Padding = new System.Windows.Forms.Padding(3);
			this.CustomClienttabPage.Size = new System.Drawing.Size(310, 398);
			this.CustomClienttabPage.TabIndex = 4;
			this.CustomClienttabPage.Text = "Client";
			this.CustomClienttabPage.UseVisualStyleBackColor = true;
			// 
			// ClientCustomPropertiesListView
			// 
			this.ClientCustomPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ClientCustomPropertiesListView.ContextMenuStrip = this.CopycontextMenuStrip;
			this.ClientCustomPropertiesListView.FullRowSelect = true;
			this.ClientCustomPropertiesListView.Location = new System.Drawing.Point(3, 8);
			this.ClientCustomPropertiesListView.Name = "ClientCustomPropertiesListView";
			this.ClientCustomPropertiesListView.Size = new System.Drawing.Size(301, 383);
			this.ClientCustomPropertiesListView.TabIndex = 3;
			this.ClientCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// CustomGeneraltabPage
			// 
			this.CustomGeneraltabPage.Controls.Add(this.GeneralCustomPropertiesListView);
			this.CustomGeneraltabPage.Location = new System.Drawing.Point(4, 22);
			this.CustomGeneraltabPage.Name = "CustomGeneraltabPage";
			this.CustomGeneraltabPage.Padding = new System.Windows.Forms.Padding(3);
			this.CustomGeneraltabPage.Size = new System.Drawing.Size(310, 398);
			this.CustomGeneraltabPage.TabIndex = 3;
			this.CustomGeneraltabPage.Text = "General";
			this.CustomGeneraltabPage.UseVisualStyleBackColor = true;
			// 
			// GeneralCustomPropertiesListView
			// 
			this.GeneralCustomPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.GeneralCustomPropertiesListView.ContextMenuStrip = this.CopycontextMenuStrip;
			this.GeneralCustomPropertiesListView.FullRowSelect = true;
			this.GeneralCustomPropertiesListView.Location = new System.Drawing.Point(3, 8);
			this.GeneralCustomPropertiesListView.Name = "GeneralCustomPropertiesListView";
			this.GeneralCustomPropertiesListView.Size = new System.Drawing.Size(301, 383);
			this.GeneralCustomPropertiesListView.TabIndex = 2;
			this.GeneralCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
			// 
			// TablestabPage
			// 
			this.TablestabPage.Controls.Add(this.TablestabControl);
			this.TablestabPage.Location = new System.Drawing.Point(4, 22);
			this.TablestabPage.Name = "TablestabPage";
			this.TablestabPage.Padding = new System.Windows.Forms.Padding(3);
			this.TablestabPage.Size = new System.Drawing.Size(327, 436);
			this.TablestabPage.TabIndex = 2;
			this.TablestabPage.Text = "Tables";
			this.TablestabPage.UseVisualStyleBackColor = true;
			// 
			// TablestabControl
			// 
			this.TablestabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TablestabControl.Controls.Add(this.TaskTabletabPage);
			this.TablestabControl.Controls.Add(this.TaskCategorytabPage);
			this.TablestabControl.Controls.Add(this.ProjectTablestabPage);
			this.TablestabControl.Controls.Add(this.ClientTablestabPage);
			this.TablestabControl.Location = new System.Drawing.Point(3, 7);
			this.TablestabControl.Multiline = true;
			this.TablestabControl.Name = "TablestabControl";
			this.TablestabControl.SelectedIndex = 0;
			this.TablestabControl.Size = new System.Drawing.Size(318, 424);
			this.TablestabControl.TabIndex = 15;
			// 
			// TaskTabletabPage
			// 
			this.TaskTabletabPage.Controls.Add(this.TaskTableslistView);
			this.TaskTabletabPage.Location = new System.Drawing.Point(4, 22);
			this.TaskTabletabPage.Name = "TaskTabletabPage";
			this.TaskTabletabPage.Padding = new System.Windows.Forms.Padding(3);
			this.TaskTabletabPage.Size = new System.Drawing.Size(310, 398);
			this.TaskTabletabPage.TabIndex = 0;
			this.TaskTabletabPage.Text = "Task";
			this.TaskTabletabPage.UseVisualStyleBackColor = true;
			// 
			// TaskTableslistView
			// 
			this.TaskTableslistView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TaskTableslistView.ContextMenuStrip = this.CopycontextMenuStrip;
			this.TaskTableslistView.FullRowSelect = true;
			this.TaskTableslistView.Location = new System.Drawing.Point(6, 6);
			this.TaskTableslistView.Name = "TaskTableslistView";
			this.TaskTableslistView.Size = new System.Drawing.Size(301, 383);
			this.TaskTableslistView.TabIndex = 1;
			this.TaskTableslistView.UseCompatibleStateImageBehavior = false;
			// 
			// TaskCategorytabPage
			// 
			this.TaskCategorytabPage.Controls.Add(this.TaskCategoryTableslistView);
			this.TaskCategorytabPage.Location = new System.Drawing.Point(4, 22);
			this.TaskCategorytabPage.Name = "TaskCategorytabPage";
			this.TaskCategorytabPage.Padding = new System.Windows.Forms.Padding(3);
			this.TaskCategorytabPage.Size = new System.Drawing.Size(310, 398);
			this.TaskCategorytabPage.TabIndex = 1;
			this.TaskCategorytabPage.Text = "Task Category";
			this.TaskCategorytabPage.UseVisualStyleBackColor = true;
			// 
			// TaskCategoryTableslistView
			// 
			this.TaskCategoryTableslistView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TaskCategoryTableslistView.ContextMenuStrip = this.CopycontextMenuStrip;
			this.TaskCategoryTableslistView.FullRowSelect = true;
			this.TaskCategoryTableslistView.Location = new System.Drawing.Point(3, 8);
			this.TaskCategoryTableslistView.Name = "TaskCategoryTableslistView";
			this.TaskCategoryTableslistView.Size = new System.Drawing.Size(301, 383);
			this.TaskCategoryTableslistView.TabIndex = 2;
			this.TaskCategoryTableslistView.UseCompatibleStateImageBehavior = false;
			// 
			// ProjectTablestabPage
			// 
			this.ProjectTablestabPage.Controls.Add(this.ProjectTableslistView);
			this.ProjectTablestabPage.Location = new System.Drawing.Point(4, 22);
			this.ProjectTablestabPage.Name = "ProjectTablestabPage";
			this.ProjectTablestabPage.Padding = new System.Windows.Forms.Padding(3);
			this.ProjectTablestabPage.Size = new System.Drawing.Size(310, 398);
			this.ProjectTablestabPage.TabIndex = 2;
			this.ProjectTablestabPage.Text = "Project";
			this.ProjectTablestabPage.UseVisualStyleBackColor = true;
			// 
			// ProjectTableslistView
			// 
			this.ProjectTableslistView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ProjectTableslistView.ContextMenuStrip = this.CopycontextMenuStrip;
			this.ProjectTableslistView.FullRowSelect = true;
			this.ProjectTableslistView.Location = new System.Drawing.Point(3, 8);
			this.ProjectTableslistView.Name = "ProjectTableslistView";
			this.ProjectTableslistView.Size = new System.Drawing.Size(301, 383);
			this.ProjectTableslistView.TabIndex = 2;
			this.ProjectTableslistView.UseCompatibleStateImageBehavior = false;
			// 
			// ClientTablestabPage
			// 
			this.ClientTablestabPage.Controls.Add(this.ClientTableslistView);
			this.ClientTablestabPage.Location = new System.Drawing.Point(4, 22);
			this.ClientTablestabPage.Name = "ClientTablestabPage";
			this.ClientTablestabPage.Padding = new System.Windows.Forms.Padding(3);
			this.ClientTablestabPage.Size = new System.Drawing.Size(310, 398);
			this.ClientTablestabPage.TabIndex = 4;
			this.ClientTablestabPage.Text = "Client";
			this.ClientTablestabPage.UseVisualStyleBackColor = true;
			// 
			// ClientTableslistView
			// 
			this.ClientTableslistView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ClientTableslistView.ContextMenuStrip = this.CopycontextMenuStrip;
			this.ClientTableslistView.FullRowSelect = true;
			this.ClientTableslistView.Location = new System.Drawing.Point(3, 8);
			this.ClientTableslistView.Name = "ClientTableslistView";
			this.ClientTableslistView.Size = new System.Drawing.Size(301, 383);
			this.ClientTableslistView.TabIndex = 3;
			this.ClientTableslistView.UseCompatibleStateImageBehavior = false;
			// 
			// CopyToClipboardbutton
			// 
			this.CopyToClipboardbutton.Location = new System.Drawing.Point(115, 480);
			this.CopyToClipboardbutton.Name = "CopyToClipboardbutton";
			this.CopyToClipboardbutton.Size = new System.Drawing.Size(151, 23);
			this.CopyToClipboardbutton.TabIndex = 0;
			this.CopyToClipboardbutton.Text = "Copy to Clipboard (Ctrl + C)";
			this.CopyToClipboardbutton.UseVisualStyleBackColor = true;
			this.CopyToClipboardbutton.Click += new System.EventHandler(this.CopyToClipboardbutton_Click);
			// 
			// Closebutton
			// 
			this.Closebutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Closebutton.Location = new System.Drawing.Point(272, 480);
			this.Closebutton.Name = "Closebutton";
			this.Closebutton.Size = new System.Drawing.Size(75, 23);
			this.Closebutton.TabIndex = 1;
			this.Closebutton.Text = "Close";
			this.Closebutton.UseVisualStyleBackColor = true;
			// 
			// ShowVariablesForm
			// 
			this.AcceptButton = this.Closebutton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Closebutton;
			this.ClientSize = new System.Drawing.Size(354, 509);
			this.ControlBox = false;
			this.Controls.Add(this.Closebutton);
			this.Controls.Add(this.CopyToClipboardbutton);
			this.Controls.Add(this.GeneralCustomtabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ShowVariablesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Variables";
			this.TopMost = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShowVariablesForm_KeyDown);
			this.GeneralCustomtabControl.ResumeLayout(false);
			this.GeneraltabPage.ResumeLayout(false);
			this.GeneralVariablestabControl.ResumeLayout(false);
			this.StandardTasktabPage.ResumeLayout(false);
			this.CopycontextMenuStrip.ResumeLayout(false);
			this.StandardTaskCattabPage.ResumeLayout(false);
			this.StandardProjecttabPage.ResumeLayout(false);
			this.StandardClienttabPage.ResumeLayout(false);
			this.StandardGeneraltabPage.ResumeLayout(false);
			this.CustomtabPage.ResumeLayout(false);
			this.CustomVariablestabControl.ResumeLayout(false);
			this.CustomTasktabPage.ResumeLayout(false);
			this.CustomTaskCattabPage.ResumeLayout(false);
			this.CustomProjecttabPage.ResumeLayout(false);
			this.CustomClienttabPage.ResumeLayout(false);
			this.CustomGeneraltabPage.ResumeLayout(false);
			this.TablestabPage.ResumeLayout(false);
			this.TablestabControl.ResumeLayout(false);
			this.TaskTabletabPage.ResumeLayout(false);
			this.TaskCategorytabPage.ResumeLayout(false);
			this.ProjectTablestabPage.ResumeLayout(false);
			this.ClientTablestabPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Copies "#" + command + "#" for the first selected row of the visible list; for example,
		/// a command ABC becomes #ABC#. The outer index follows the order in which the top pages
		/// were added: 0 Standard Variables, 1 Custom Variables, 2 Tables. Only the first selected
		/// item is used. Nothing is copied when no row is selected or the name has no command.
		/// </summary>
		private void CopyCurrentSelectedVarAsCommandToClipBoard()
		{
			string CommandString=null;
			switch(GeneralCustomtabControl.SelectedIndex)
			{
				case 0:
					// A TabControl shows only its selected page, so the Visible checks pick out
					// the sub-tab currently shown. The later checks fail once one page has
					// matched.
					if(StandardTasktabPage.Visible && TaskStandardPropertiesListView.SelectedItems!=null && TaskStandardPropertiesListView.SelectedItems.Count>0 && TaskStandardPropertiesListView.SelectedItems[0]!=null)
					{
						CommandString=GetCommandBasedOnName(TaskStandardPropertiesListView.SelectedItems[0].Text,DocumentStandProperties.StandardTaskProperties);
						if (CommandString!=null) 
						{
							// Passing true keeps the data on the clipboard after the application
							// exits. The break leaves the switch so that no later branch runs.
							System.Windows.Forms.Clipboard.SetDataObject("#"+CommandString+"#",true);
							break;
						}
					}
					// Reached only when the previous page was hidden, nothing was selected, or the
					// name had no command.
					if(StandardTaskCattabPage.Visible && TaskCategoryStandardPropertiesListView.SelectedItems!=null && TaskCategoryStandardPropertiesListView.SelectedItems.Count>0 && TaskCategoryStandardPropertiesListView.SelectedItems[0]!=null)
					{
						CommandString=GetCommandBasedOnName(TaskCategoryStandardPropertiesListView.SelectedItems[0].Text,DocumentStandProperties.StandardTaskCatProperties);
						if (CommandString!=null) 
						{
							System.Windows.Forms.Clipboard.SetDataObject("#"+CommandString+"#",true);
							break;
						}
					}
					if(StandardProjecttabPage.Visible && ProjectStandardPropertiesListView.SelectedItems!=null && ProjectStandardPropertiesListView.SelectedItems.Count>0 && ProjectStandardPropertiesListView.SelectedItems[0]!=null)
					{
						CommandString=GetCommandBasedOnName(ProjectStandardPropertiesListView.SelectedItems[0].Text,DocumentStandProperties.StandardProjectProperties);
						if (CommandString!=null) 
						{
							System.Windows.Forms.Clipboard.SetDataObject("#"+CommandString+"#",true);
							break;
						}
					}
					if(StandardClienttabPage.Visible && ClientStandardPropertiesListView.SelectedItems!=null && ClientStandardPropertiesListView.SelectedItems.Count>0 && ClientStandardPropertiesListView.SelectedItems[0]!=null)
					{
						CommandString=GetCommandBasedOnName(ClientStandardPropertiesListView.SelectedItems[0].Text,DocumentStandProperties.StandardClientProperties);
						if (CommandString!=null) 
						{
							System.Windows.Forms.Clipboard.SetDataObject("#"+CommandString+"#",true);
							break;
						}
					}
					if(StandardGeneraltabPage.Visible && GeneralStandardPropertiesListView.SelectedItems!=null && GeneralStandardPropertiesListView.SelectedItems.Count>0 && GeneralStandardPropertiesListView.SelectedItems[0]!=null)
					{
						CommandString=GetCommandBasedOnName(GeneralStandardPropertiesListView.SelectedItems[0].Text,DocumentStandProperties.StandardGeneralProperties);
						if (CommandString!=null) 
						{
							// The last branch has no inner break, because the break after the
							// if-chain ends the case anyway.
							System.Windows.Forms.Clipboard.SetDataObject("#"+CommandString+"#",true);
						}
					}

					break;
				case 1:
					if(CustomTasktabPage.Visible && TaskCustomPropertiesListView.SelectedItems!=null && TaskCustomPropertiesListView.SelectedItems.Count>0 && TaskCustomPropertiesListView.SelectedItems[0]!=null)
					{
						// A fresh BasicPropertyList is built on each copy, so the lookup reflects
						// the custom list as it is at that moment.
						CommandString=GetCommandBasedOnName(TaskCustomPropertiesListView.SelectedItems[0].Text,DocumentCustProperties.TaskCustomProperties.ToBasicPropertyList());
						if (CommandString!=null) 
						{
							System.Windows.Forms.Clipboard.SetDataObject("#"+CommandString+"#",true);
							break;
						}
					}
					if(CustomTaskCattabPage.Visible && TaskCatCustomPropertiesListView.SelectedItems!=null && TaskCatCustomPropertiesListView.SelectedItems.Count>0 && TaskCatCustomPropertiesListView.SelectedItems[0]!=null)
					{
						CommandString=GetCommandBasedOnName(TaskCatCustomPropertiesListView.SelectedItems[0].Text,DocumentCustProperties.TaskCategoryCustomProperties.ToBasicPropertyList());
						if (CommandString!=null) 
						{
							System.Windows.Forms.Clipboard.SetDataObject("#"+CommandString+"#",true);
							break;
						}
					}
					if(CustomProjecttabPage.Visible && ProjectCustomPropertiesListView.SelectedItems!=null && ProjectCustomPropertiesListView.SelectedItems.Count>0 && ProjectCustomPropertiesListView.SelectedItems[0]!=null)
					{
						CommandString=GetCommandBasedOnName(ProjectCustomPropertiesListView.SelectedItems[0].Text,DocumentCustProperties.ProjectCustomProperties.ToBasicPropertyList());
						if (CommandString!=null) 
						{
							System.Windows.Forms.Clipboard.SetDataObject("#"+CommandString+"#",true);
							break;
						}
					}
					if(CustomClienttabPage.Visible && ClientCustomPropertiesListView.SelectedItems!=null && ClientCustomPropertiesListView.SelectedItems.Count>0 && ClientCustomPropertiesListView.SelectedItems[0]!=null)
					{
						CommandString=GetCommandBasedOnName(ClientCustomPropertiesListView.SelectedItems[0].Text,DocumentCustProperties.ClientCustomProperties.ToBasicPropertyList());
						if (CommandString!=null) 
						{
							System.Windows.Forms.Clipboard.SetDataObject("#"+CommandString+"#",true);
							break;
						}
					}
					if(CustomGeneraltabPage.Visible && GeneralCustomPropertiesListView.SelectedItems!=null && GeneralCustomPropertiesListView.SelectedItems.Count>0 && GeneralCustomPropertiesListView.SelectedItems[0]!=null)
					{
						CommandString=GetCommandBasedOnName(GeneralCustomPropertiesListView.SelectedItems[0].Text,DocumentCustProperties.GeneralCustomProperties.ToBasicPropertyList());
						if (CommandString!=null) 
						{
							System.Windows.Forms.Clipboard.SetDataObject("#"+CommandString+"#",true);
						}
					}
					break;
				case 2:
					// The inner index follows the order of the Tables sub-pages: 0 Task, 1 Task
					// Category, 2 Project, 3 Client.
					switch(TablestabControl.SelectedIndex)
					{
						case 0:
							if(TaskTableslistView.Visible && TaskTableslistView.SelectedItems!=null && TaskTableslistView.SelectedItems.Count>0 && TaskTableslistView.SelectedItems[0]!=null)
							{
								CommandString=this.GetTableBasedOnName(TaskTableslistView.SelectedItems[0].Text,DocTables.TaskTables);
								if (CommandString!=null) 
								{
									System.Windows.Forms.Clipboard.SetDataObject("#"+CommandString+"#",true);
									// This break leaves only the inner switch; the outer case then
									// ends at its own break.
									break;
								}
							}
							
							break;

						case 1:
							if(TaskCategoryTableslistView.Visible && TaskCategoryTableslistView.SelectedItems!=null && TaskCategoryTableslistView.SelectedItems.Count>0 && TaskCategoryTableslistView.SelectedItems[0]!=null)
							{
								CommandString=this.GetTableBasedOnName(TaskCategoryTableslistView.SelectedItems[0].Text,DocTables.TaskCategoryTables);
								if (CommandString!=null) 
								{
									System.Windows.Forms.Clipboard.SetDataObject("#"+CommandString+"#",true);
									break;
								}
							}
						
							break;

						case 2:
							if(ProjectTableslistView.Visible && ProjectTableslistView.SelectedItems!=null && ProjectTableslistView.SelectedItems.Count>0 && ProjectTableslistView.SelectedItems[0]!=null)
							{
								CommandString=this.GetTableBasedOnName(ProjectTableslistView.SelectedItems[0].Text,DocTables.ProjectTables);
								if (CommandString!=null) 
								{
									System.Windows.Forms.Clipboard.SetDataObject("#"+CommandString+"#",true);
									break;
								}
							}
							break;

							
						case 3:
							if(ClientTableslistView.Visible && ClientTableslistView.SelectedItems!=null && ClientTableslistView.SelectedItems.Count>0 && ClientTableslistView.SelectedItems[0]!=null)
							{
								CommandString=this.GetTableBasedOnName(ClientTableslistView.SelectedItems[0].Text,DocTables.ClientTables);
								if (CommandString!=null) 
								{
									System.Windows.Forms.Clipboard.SetDataObject("#"+CommandString+"#",true);
								}
							}
							break;

						default:
							break;

					}
									
					break;
				default:
				break;
			}
		
			
		}
		/// <summary>
		/// One of three entry points, with the context menu and the keyboard, that all run the same
		/// copy routine.
		/// </summary>
		private void CopyToClipboardbutton_Click(object sender, System.EventArgs e)
		{

			CopyCurrentSelectedVarAsCommandToClipBoard();
			
		}

		/// <summary>
		/// The form's KeyPreview is set, so these keys reach the form even when a ListView has
		/// focus.
		/// </summary>
		private void ShowVariablesForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	
			// Ctrl+X is treated the same as Ctrl+C: it copies and removes nothing from the list.
			if(e.KeyCode == Keys.C || e.KeyCode == Keys.X)
			{
				if(e.Control)
				{
					this.CopyCurrentSelectedVarAsCommandToClipBoard();
				}
			}
		}

		/// <summary>
		/// Acts on the visible tab's selection, whichever view the menu was opened from.
		/// </summary>
		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CopyCurrentSelectedVarAsCommandToClipBoard();
		}

		
	}

}
