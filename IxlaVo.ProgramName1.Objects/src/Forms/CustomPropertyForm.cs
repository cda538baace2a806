/*
 * Dialog that edits a copy of one custom property: its display name, display type and value text,
 * with a command name derived from the name on Ok. With a document manager, the two Fill methods
 * read the document's standard and custom properties, limited by the hierarchy level passed in.
 * They build a right-click menu and the lists behind a Ctrl+Space popup, and either one puts a
 * chosen property into the value box at the cursor as " #command# ". Okbutton_Click checks the
 * input, writes the controls back into the copy and sets DialogResult to OK, and GetCustomProperty
 * then returns that copy. Mouse, move, activate, close and dispose events close the popup if it is
 * showing.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing.Drawing2D;

using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.Forms;
using IxlaVo.ProgramName1.Objects.Documents;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;

using System.Resources;

namespace IxlaVo.ProgramName1.Objects.Forms
{
	public partial class CustomPropertyForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Source of the standard and custom property lists and of the command-name and value
		/// checks. It stays null with the single-argument constructor, which turns off the menu,
		/// the popup lists and the value check on Ok.
		/// </summary>
		IxlaVo.ProgramName1.Objects.Documents.DocumentManager DocMan;
		/// <summary>
		/// Clone of the property passed in. Every edit goes into this copy, so this form never
		/// writes to the caller's object, and GetCustomProperty hands back this clone.
		/// </summary>
		IxlaVo.ProgramName1.Objects.DataStructures.CustomProperty CustomProperty;
		/// <summary>
		/// Hierarchy level being edited. It sets how many levels of properties are offered, and
		/// each level adds to the ones before it: All offers General only, Client adds Client, and
		/// so on until Task offers all five.
		/// </summary>
		IxlaVo.ProgramName1.Objects.DataStructures.Enums.PrememberHierachyUnits PropertyList;
		/// <summary>
		/// Ctrl+Space popup. It is null until the first Ctrl+Space and is replaced by a new form on
		/// each press.
		/// </summary>
		ExtendedintellisenseSingleTabForm CustomAndStandartdPropertiesForm;
		/// <summary>
		/// Item lists for the popup, kept in step with CustomAndStandartdListTitles: after filling,
		/// index 0 is the Standard tab and index 1 the Custom tab. Both stay empty when there is no
		/// document manager.
		/// </summary>
		List<intellisenseTextItemList> CustomAndStandartdintellisenseTextItemListList = new List<intellisenseTextItemList>();
		List<string> CustomAndStandartdListTitles = new List<string>();
		/// <summary>
		/// Right-click menu of the value box. It is created in InitializeComponent, so it already
		/// exists when FillVariablesContextMenuStrip adds items to it.
		/// </summary>
		ContextMenuStrip VariablescontextMenuStrip;

		/// <summary>
		/// Id of the property as it was passed in, read before the clone is made.
		/// </summary>
		int CurrentPropertyid;

		private System.Windows.Forms.Button Okbutton;
		private System.Windows.Forms.Button Cancelbutton;
		private System.Windows.Forms.ComboBox TypecomboBox;
		private System.Windows.Forms.ComboBox DisplayTypecomboBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox NametextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox CommandtextBox;
		private System.Windows.Forms.TextBox ValuetextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// Full editor. The clone is loaded into the controls, then the menu and the popup lists
		/// are built from the document manager.
		/// </summary>
		public CustomPropertyForm(IxlaVo.ProgramName1.Objects.Documents.DocumentManager DocumentMan, IxlaVo.ProgramName1.Objects.DataStructures.CustomProperty CustomProperty, IxlaVo.ProgramName1.Objects.DataStructures.Enums.PrememberHierachyUnits PropList)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			PropertyList = PropList;

			CurrentPropertyid = CustomProperty.id;

			// The clone is what makes Cancel leave the caller's property as it was. Only Ok
			// writes, and it writes only into this copy.
			this.CustomProperty = CustomProperty.Clone() as IxlaVo.ProgramName1.Objects.DataStructures.CustomProperty;

			// InitializeControls reads only the clone, so it can run before DocMan is set.
			InitializeControls();
			//Set the document manager
			this.DocMan = DocumentMan;

			
			// Both fill methods call DocMan, so they must come after it is assigned. The menu is
			// built only once here, and a second call would add a second Standard entry beside the
			// first.
			FillVariablesContextMenuStrip();
			FillVariablesForCustomAndStandartdPropertiesForm();
			// Attaching the menu to the value box is what makes a right-click there show it. The
			// other constructor attaches no menu.
			ValuetextBox.ContextMenuStrip = VariablescontextMenuStrip;
		}

		/// <summary>
		/// Without a document manager (the Word plug-in's own lists): no variables to pick from,
		/// and the command is made from the name.
		/// </summary>
		public CustomPropertyForm(IxlaVo.ProgramName1.Objects.DataStructures.CustomProperty CustomProperty)
		{
			InitializeComponent();
			// Without a document manager All is stored, but nothing here reads it, because neither
			// fill method runs.
			PropertyList = IxlaVo.ProgramName1.Objects.DataStructures.Enums.PrememberHierachyUnits.All;
			CurrentPropertyid = CustomProperty.id;
			// Same cloning as in the full constructor, so Cancel still leaves the caller's object
			// unchanged.
			this.CustomProperty = CustomProperty.Clone() as IxlaVo.ProgramName1.Objects.DataStructures.CustomProperty;
			InitializeControls();
		}

		/// <summary>
		/// Rebuilds the popup's two tabs from new, empty lists, so repeated calls do not pile up
		/// entries. Standard and then custom properties are walked level by level. General is
		/// offered for all five levels, Client from Client on, Project from Project on,
		/// TaskCategory for TaskCategory and Task, and the Task level only for Task. A PropertyList
		/// outside those five still gives both titles, each with an empty list.
		/// </summary>
		public void FillVariablesForCustomAndStandartdPropertiesForm()
		{
			IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentCustomProperties DocCustomProp = null;
			IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentStandardProperties DocStandardProp = null;

			CustomAndStandartdListTitles = new List<string>(0);
			CustomAndStandartdintellisenseTextItemListList = new List<intellisenseTextItemList>(0);

			DocStandardProp = DocMan.GetDocumentStandardProperties();
			int i,a,b,c,d,e,f,g,h;

			// The title and its list are added together, so both lists keep the same index for the
			// same tab.
			CustomAndStandartdListTitles.Add("Standard");
			CustomAndStandartdintellisenseTextItemListList.Add(new intellisenseTextItemList());

			// On bools, | evaluates every comparison but gives the same result as ||.
			if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.All |
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Client | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Project | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
			{
				for(i=0;i< DocStandardProp.StandardGeneralProperties.Count;i++)
				{
					// Each entry pairs the property name with its insert text: command duedate
					// gives " #duedate# ". Count-1 is the list added last, which is Standard here
					// and Custom further down.
					CustomAndStandartdintellisenseTextItemListList[CustomAndStandartdintellisenseTextItemListList.Count-1].Add(new intellisenseTextItem(DocStandardProp.StandardGeneralProperties[i].Name," #" + DocStandardProp.StandardGeneralProperties[i].Command + "# "));
				}
			}
			// Client properties are added for the Client level and every level after it, but not
			// for All.
			if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Client | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Project | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
			{
				for(a=0;a< DocStandardProp.StandardClientProperties.Count;a++)
				{
					CustomAndStandartdintellisenseTextItemListList[CustomAndStandartdintellisenseTextItemListList.Count-1].Add(new intellisenseTextItem(DocStandardProp.StandardClientProperties[a].Name," #" + DocStandardProp.StandardClientProperties[a].Command + "# "));
				}
			}
			if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Project | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
			{
				for(b=0;b< DocStandardProp.StandardProjectProperties.Count;b++)
				{
					CustomAndStandartdintellisenseTextItemListList[CustomAndStandartdintellisenseTextItemListList.Count-1].Add(new intellisenseTextItem(DocStandardProp.StandardProjectProperties[b].Name," #" + DocStandardProp.StandardProjectProperties[b].Command + "# "));
				}
			}
			if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
			{
				for(c=0;c< DocStandardProp.StandardTaskCatProperties.Count;c++)
				{
					CustomAndStandartdintellisenseTextItemListList[CustomAndStandartdintellisenseTextItemListList.Count-1].Add(new intellisenseTextItem(DocStandardProp.StandardTaskCatProperties[c].Name," #" + DocStandardProp.StandardTaskCatProperties[c].Command + "# "));
				}
			}
			// Only the Task level sees the task-level standard properties.
			if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
			{
				for(d=0;d< DocStandardProp.StandardTaskProperties.Count;d++)
				{
					CustomAndStandartdintellisenseTextItemListList[CustomAndStandartdintellisenseTextItemListList.Count-1].Add(new intellisenseTextItem(DocStandardProp.StandardTaskProperties[d].Name," #" + DocStandardProp.StandardTaskProperties[d].Command + "# "));
				}
			}	

			// Custom properties are read once the Standard tab is complete, and every loop below
			// appends to the Custom list.
			DocCustomProp = DocMan.GetDocumentCustomProperties();

			// The Custom title and its list are added even when no custom property ends up in it.
			CustomAndStandartdListTitles.Add("Custom");
			CustomAndStandartdintellisenseTextItemListList.Add(new intellisenseTextItemList());

			if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.All | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Client | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Project | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
			{
				for(e=0;e< DocCustomProp.GeneralCustomProperties.Count;e++)
				{
					CustomAndStandartdintellisenseTextItemListList[CustomAndStandartdintellisenseTextItemListList.Count-1].Add(new intellisenseTextItem(DocCustomProp.GeneralCustomProperties[e].Name," #" + DocCustomProp.GeneralCustomProperties[e].Command + "# "));
				}
			}
			if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Client | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Project | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
			{
				for(f=0;f< DocCustomProp.ClientCustomProperties.Count;f++)
				{
					CustomAndStandartdintellisenseTextItemListList[CustomAndStandartdintellisenseTextItemListList.Count-1].Add(new intellisenseTextItem(DocCustomProp.ClientCustomProperties[f].Name," #" + DocCustomProp.ClientCustomProperties[f].Command + "# "));
				}
			}
			if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Project | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
			{
				for(g=0;g< DocCustomProp.ProjectCustomProperties.Count;g++)
				{
					CustomAndStandartdintellisenseTextItemListList[CustomAndStandartdintellisenseTextItemListList.Count-1].Add(new intellisenseTextItem(DocCustomProp.ProjectCustomProperties[g].Name," #" + DocCustomProp.ProjectCustomProperties[g].Command + "# "));
				}
			}
			if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
				this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
			{
				for(h=0;h< DocCustomProp.TaskCategoryCustomProperties.Count;h++)
				{
					CustomAndStandartdintellisenseTextItemListList[CustomAndStandartdintellisenseTextItemListList.Count-1].Add(new intellisenseTextItem(DocCustomProp.TaskCategoryCustomProperties[h].Name," #" + DocCustomProp.TaskCategoryCustomProperties[h].Command + "# "));
				}
			}
			if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
			{
				for(i=0;i< DocCustomProp.TaskCustomProperties.Count;i++)
				{
					CustomAndStandartdintellisenseTextItemListList[CustomAndStandartdintellisenseTextItemListList.Count-1].Add(new intellisenseTextItem(DocCustomProp.TaskCustomProperties[i].Name," #" + DocCustomProp.TaskCustomProperties[i].Command + "# "));
				}
			}	
		}

		/// <summary>
		/// Builds the value box's right-click menu. There is always a Standard top item, and a
		/// Custom top item only when a level in view has custom properties. Under each is a submenu
		/// for each non-empty level, with one item per property. Each leaf gets the property name
		/// as its Name, which its click handler later uses to find the property again. Any
		/// exception stops the build at that point and shows a message box, leaving the menu as far
		/// as it got.
		/// </summary>
		public void FillVariablesContextMenuStrip()
		{

			IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentCustomProperties DocCustomProp = null;
			IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentStandardProperties DocStandardProp = null;

			ToolStripMenuItem StandardToolStripMenuItem;
			ToolStripMenuItem CustomToolStripMenuItem = null;
			ToolStripMenuItem Xem;
			ToolStripMenuItem GeneralStandardToolStripMenuItem = null;
			ToolStripMenuItem ClientStandardToolStripMenuItem = null;
			ToolStripMenuItem ProjectStandardToolStripMenuItem = null;
			ToolStripMenuItem TaskCategoryStandardToolStripMenuItem = null;
			ToolStripMenuItem TaskStandardToolStripMenuItem = null;
			ToolStripMenuItem GeneralCustomToolStripMenuItem = null;
			ToolStripMenuItem ClientCustomToolStripMenuItem = null;
			ToolStripMenuItem ProjectCustomToolStripMenuItem = null;
			ToolStripMenuItem TaskCategoryCustomToolStripMenuItem = null;
			ToolStripMenuItem TaskCustomToolStripMenuItem = null;

			try
			{
				// This item is added whatever the lists hold, so with no standard properties it is
				// an entry with no children.
				StandardToolStripMenuItem = VariablescontextMenuStrip.Items.Add("Standard") as ToolStripMenuItem;

				DocStandardProp = DocMan.GetDocumentStandardProperties();

				int e,f,g,h,i;
				if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.All |
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Client | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Project | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
				{
					// A submenu is made only for a non-empty list. When the list is empty the loop
					// below runs zero times, so the null submenu variable is never used.
					if (DocStandardProp.StandardGeneralProperties.Count != 0)
					{
						GeneralStandardToolStripMenuItem = StandardToolStripMenuItem.DropDownItems.Add("General") as ToolStripMenuItem;
					}
					for(e=0;e< DocStandardProp.StandardGeneralProperties.Count;e++)
					{
						Xem = GeneralStandardToolStripMenuItem.DropDownItems.Add(DocStandardProp.StandardGeneralProperties[e].Name,null,new EventHandler(GeneralStandardVariableContextMenuItemClicked)) as ToolStripMenuItem;
						// The menu text and the Name both carry the property name, and the click
						// handler matches on Name.
						Xem.Name = DocStandardProp.StandardGeneralProperties[e].Name;
					}
				}
				if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Client | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Project | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
				{
					if (DocStandardProp.StandardClientProperties.Count != 0)
					{
						ClientStandardToolStripMenuItem = StandardToolStripMenuItem.DropDownItems.Add("Client") as ToolStripMenuItem;
					}
					for(f=0;f< DocStandardProp.StandardClientProperties.Count;f++)
					{
						Xem = ClientStandardToolStripMenuItem.DropDownItems.Add(DocStandardProp.StandardClientProperties[f].Name,null,new EventHandler(ClientStandardVariableContextMenuItemClicked)) as ToolStripMenuItem;
						Xem.Name = DocStandardProp.StandardClientProperties[f].Name;
					}
				}
				if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Project | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
				{
					if (DocStandardProp.StandardProjectProperties.Count != 0)
					{
						ProjectStandardToolStripMenuItem = StandardToolStripMenuItem.DropDownItems.Add("Project") as ToolStripMenuItem;
					}
					for(g=0;g< DocStandardProp.StandardProjectProperties.Count;g++)
					{
						Xem = ProjectStandardToolStripMenuItem.DropDownItems.Add(DocStandardProp.StandardProjectProperties[g].Name,null,new EventHandler(ProjectStandardVariableContextMenuItemClicked)) as ToolStripMenuItem;
						Xem.Name = DocStandardProp.StandardProjectProperties[g].Name;
					}
				}
				if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
				{
					if (DocStandardProp.StandardTaskCatProperties.Count != 0)
					{
						TaskCategoryStandardToolStripMenuItem = StandardToolStripMenuItem.DropDownItems.Add("Task Category") as ToolStripMenuItem;
					}
					for(h=0;h< DocStandardProp.StandardTaskCatProperties.Count;h++)
					{
						Xem = TaskCategoryStandardToolStripMenuItem.DropDownItems.Add(DocStandardProp.StandardTaskCatProperties[h].Name,null,new EventHandler(TaskCategoryStandardVariableContextMenuItemClicked)) as ToolStripMenuItem;
						Xem.Name = DocStandardProp.StandardTaskCatProperties[h].Name;
					}
				}
				if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
				{
					if (DocStandardProp.StandardTaskProperties.Count != 0)
					{
						TaskStandardToolStripMenuItem = StandardToolStripMenuItem.DropDownItems.Add("Task") as ToolStripMenuItem;
					}
					for(i=0;i< DocStandardProp.StandardTaskProperties.Count;i++)
					{
						Xem = TaskStandardToolStripMenuItem.DropDownItems.Add(DocStandardProp.StandardTaskProperties[i].Name,null,new EventHandler(TaskStandardVariableContextMenuItemClicked)) as ToolStripMenuItem;
						Xem.Name = DocStandardProp.StandardTaskProperties[i].Name;
					}
				}

				// The custom lists are fetched only after every standard submenu is in place.
				DocCustomProp = DocMan.GetDocumentCustomProperties();

				// These five checks decide whether Custom exists. Each level tests only the lists
				// it can see: Project, for example, tests General, Client and Project. A level
				// whose visible custom lists are all empty gets no Custom item.
				if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.All)
				{
					if (DocCustomProp.GeneralCustomProperties.Count != 0)
					{
						CustomToolStripMenuItem = VariablescontextMenuStrip.Items.Add("Custom") as ToolStripMenuItem;
					}
				}
				// The Client level also counts client custom properties, so Custom appears when
				// either of its two lists has entries.
				if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Client)
				{
					if (DocCustomProp.GeneralCustomProperties.Count != 0 | DocCustomProp.ClientCustomProperties.Count != 0)
					{
						CustomToolStripMenuItem = VariablescontextMenuStrip.Items.Add("Custom") as ToolStripMenuItem;
					}
				}
				if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Project)
				{
					if (DocCustomProp.GeneralCustomProperties.Count != 0 | DocCustomProp.ClientCustomProperties.Count != 0 | DocCustomProp.ProjectCustomProperties.Count != 0)
					{
						CustomToolStripMenuItem = VariablescontextMenuStrip.Items.Add("Custom") as ToolStripMenuItem;
					}
				}
				if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory)
				{
					if (DocCustomProp.GeneralCustomProperties.Count != 0 | DocCustomProp.ClientCustomProperties.Count != 0 | DocCustomProp.ProjectCustomProperties.Count != 0 | DocCustomProp.TaskCategoryCustomProperties.Count != 0)
					{
						CustomToolStripMenuItem = VariablescontextMenuStrip.Items.Add("Custom") as ToolStripMenuItem;
					}
				}
				if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
				{
					if (DocCustomProp.GeneralCustomProperties.Count != 0 | DocCustomProp.ClientCustomProperties.Count != 0 | DocCustomProp.ProjectCustomProperties.Count != 0 | DocCustomProp.TaskCategoryCustomProperties.Count != 0 | DocCustomProp.TaskCustomProperties.Count != 0)
					{
						CustomToolStripMenuItem = VariablescontextMenuStrip.Items.Add("Custom") as ToolStripMenuItem;
					}
				}

				if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.All | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Client | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Project | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
				{
					// A custom submenu is added only when its own list is non-empty, and that same
					// count was part of the test that created Custom above. So
					// CustomToolStripMenuItem is set whenever this line runs.
					if (DocCustomProp.GeneralCustomProperties.Count != 0)
					{
						GeneralCustomToolStripMenuItem = CustomToolStripMenuItem.DropDownItems.Add("General") as ToolStripMenuItem;
					}
					for(i=0;i< DocCustomProp.GeneralCustomProperties.Count;i++)
					{
						Xem = GeneralCustomToolStripMenuItem.DropDownItems.Add(DocCustomProp.GeneralCustomProperties[i].Name,null,new EventHandler(GeneralCustomVariableContextMenuItemClicked)) as ToolStripMenuItem;
						Xem.Name = DocCustomProp.GeneralCustomProperties[i].Name;
					}
				}
				if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Client | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Project | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
				{
					if (DocCustomProp.ClientCustomProperties.Count != 0)
					{
						ClientCustomToolStripMenuItem = CustomToolStripMenuItem.DropDownItems.Add("Client") as ToolStripMenuItem;
					}
					for(i=0;i< DocCustomProp.ClientCustomProperties.Count;i++)
					{
						Xem = ClientCustomToolStripMenuItem.DropDownItems.Add(DocCustomProp.ClientCustomProperties[i].Name,null,new EventHandler(ClientCustomVariableContextMenuItemClicked)) as ToolStripMenuItem;
						Xem.Name = DocCustomProp.ClientCustomProperties[i].Name;
					}
				}
				if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Project | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
				{
					if (DocCustomProp.ProjectCustomProperties.Count != 0)
					{
						ProjectCustomToolStripMenuItem = CustomToolStripMenuItem.DropDownItems.Add("Project") as ToolStripMenuItem;
					}
					for(i=0;i< DocCustomProp.ProjectCustomProperties.Count;i++)
					{
						Xem = ProjectCustomToolStripMenuItem.DropDownItems.Add(DocCustomProp.ProjectCustomProperties[i].Name,null,new EventHandler(ProjectCustomVariableContextMenuItemClicked)) as ToolStripMenuItem;
						Xem.Name = DocCustomProp.ProjectCustomProperties[i].Name;
					}
				}
				if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.TaskCategory | 
					this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
				{
					if (DocCustomProp.TaskCategoryCustomProperties.Count != 0)
					{
						TaskCategoryCustomToolStripMenuItem = CustomToolStripMenuItem.DropDownItems.Add("Task Category") as ToolStripMenuItem;
					}
					for(i=0;i< DocCustomProp.TaskCategoryCustomProperties.Count;i++)
					{
						Xem = TaskCategoryCustomToolStripMenuItem.DropDownItems.Add(DocCustomProp.TaskCategoryCustomProperties[i].Name,null,new EventHandler(TaskCategoryCustomVariableContextMenuItemClicked)) as ToolStripMenuItem;
						Xem.Name = DocCustomProp.TaskCategoryCustomProperties[i].Name;
					}
				}
				if (this.PropertyList == Objects.DataStructures.Enums.PrememberHierachyUnits.Task)
				{
					if (DocCustomProp.TaskCustomProperties.Count != 0)
					{
						TaskCustomToolStripMenuItem = CustomToolStripMenuItem.DropDownItems.Add("Task") as ToolStripMenuItem;
					}
					for(i=0;i< DocCustomProp.TaskCustomProperties.Count;i++)
					{
						Xem = TaskCustomToolStripMenuItem.DropDownItems.Add(DocCustomProp.TaskCustomProperties[i].Name,null,new EventHandler(TaskCustomVariableContextMenuItemClicked)) as ToolStripMenuItem;
						Xem.Name = DocCustomProp.TaskCustomProperties[i].Name;
					}
				}
			}
			catch (Exception ex)
			{
				// ex.ToString() is appended straight after the text, with no separator, and
				// includes the stack trace.
				MessageBox.Show("Problem filling intelligent variable list" + ex.ToString());
			}
		}

		/// <summary>
		/// Copies the clone into the controls. Each combo box is bound to every value of its enum,
		/// and the item whose text equals the enum name of the stored value is selected. If none
		/// matches, the selection made by the binding is left in place.
		/// </summary>
		public void InitializeControls()
		{
			//set the correct values to the form controls
			NametextBox.Text		= CustomProperty.Name;
			CommandtextBox.Text		= CustomProperty.Command;
			
			// GetValue supplies the text shown here. On Ok the edited text goes back into the
			// property through Set.
			ValuetextBox.Text		= CustomProperty.GetValue();

			TypecomboBox.DataSource = Enum.GetValues(typeof(CustomPropertyTypes));

				for (int i = 0; i < TypecomboBox.Items.Count; i++)
				{
					// The comparison is on strings: the bound items are enum values, and their
					// ToString gives the same name that Enum.GetName returns for the stored value.
					if (TypecomboBox.Items[i].ToString() == Enum.GetName(typeof(CustomPropertyTypes),CustomProperty.CustomPropertyType))
					{
						TypecomboBox.SelectedIndex = i;
					}
				}


			DisplayTypecomboBox.DataSource = Enum.GetValues(typeof(CustomPropertyDisplayString));

				for (int i = 0; i < DisplayTypecomboBox.Items.Count; i++)
				{
					if (DisplayTypecomboBox.Items[i].ToString() == Enum.GetName(typeof(CustomPropertyDisplayString),CustomProperty.CustomPropertyDisplayString))
					{
						DisplayTypecomboBox.SelectedIndex = i;
					}
				}
		}

		/// <summary>
		/// Returns the clone. It holds the edited values only after Ok has passed its checks;
		/// otherwise it holds the values it was loaded with.
		/// </summary>
		public IxlaVo.ProgramName1.Objects.DataStructures.CustomProperty GetCustomProperty()
		{
			return CustomProperty;
		}


		#region Variable contextmenu strip click events

		/// <summary>
		/// Runs when a leaf of the Standard, General submenu is clicked. The list is fetched again
		/// from DocMan and the property is found by the item's Name, so the click inserts the
		/// command that name carries at that moment. " #command# " goes in at the cursor: for
		/// command date at position 10, eight characters are inserted and the cursor moves to 10 +
		/// 4 + 4 = 18, just after the closing space.
		/// </summary>
		private void GeneralStandardVariableContextMenuItemClicked(object sender, EventArgs e)
		{
			IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentStandardProperties DocStandardProp = null;
			ToolStripMenuItem ClickedMenuItem = null;

			ClickedMenuItem = sender as ToolStripMenuItem;

			DocStandardProp = DocMan.GetDocumentStandardProperties();

			// The cursor is saved first because assigning Text moves it back to the start of the
			// box.
			int ValuetextBoxSelectedIndex = ValuetextBox.SelectionStart;

			for (int i =0;i<DocStandardProp.StandardGeneralProperties.Count;i++)
			{
				if (DocStandardProp.StandardGeneralProperties[i].Name == ClickedMenuItem.Name)
				{
					ValuetextBox.Text = ValuetextBox.Text.Insert(ValuetextBox.SelectionStart," #" + DocStandardProp.StandardGeneralProperties[i].Command + "# ");
					// The 4 counts the two spaces and the two # signs around the command.
					ValuetextBox.SelectionStart = ValuetextBoxSelectedIndex + DocStandardProp.StandardGeneralProperties[i].Command.Length + 4;
				}
			}
		} 
		/// <summary>
		/// Works like the General handler but over the standard client list. Every entry whose Name
		/// matches is inserted.
		/// </summary>
		private void ClientStandardVariableContextMenuItemClicked(object sender, EventArgs e)
		{
			IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentStandardProperties DocStandardProp = null;
			ToolStripMenuItem ClickedMenuItem = null;

			ClickedMenuItem = sender as ToolStripMenuItem;

			DocStandardProp = DocMan.GetDocumentStandardProperties();

			int ValuetextBoxSelectedIndex = ValuetextBox.SelectionStart;

			for (int i =0;i<DocStandardProp.StandardClientProperties.Count;i++)
			{
				if (DocStandardProp.StandardClientProperties[i].Name == ClickedMenuItem.Name)
				{
					ValuetextBox.Text = ValuetextBox.Text.Insert(ValuetextBox.SelectionStart," #" + DocStandardProp.StandardClientProperties[i].Command + "# ");
					ValuetextBox.SelectionStart = ValuetextBoxSelectedIndex + DocStandardProp.StandardClientProperties[i].Command.Length + 4;
				}
			}
		} 
		/// <summary>
		/// Works like the General handler but over the standard project list.
		/// </summary>
		private void ProjectStandardVariableContextMenuItemClicked(object sender, EventArgs e)
		{
			IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentStandardProperties DocStandardProp = null;
			ToolStripMenuItem ClickedMenuItem = null;

			ClickedMenuItem = sender as ToolStripMenuItem;

			DocStandardProp = DocMan.GetDocumentStandardProperties();

			int ValuetextBoxSelectedIndex = ValuetextBox.SelectionStart;

			for (int i =0;i<DocStandardProp.StandardProjectProperties.Count;i++)
			{
				if (DocStandardProp.StandardProjectProperties[i].Name == ClickedMenuItem.Name)
				{
					ValuetextBox.Text = ValuetextBox.Text.Insert(ValuetextBox.SelectionStart," #" + DocStandardProp.StandardProjectProperties[i].Command + "# ");
					ValuetextBox.SelectionStart = ValuetextBoxSelectedIndex + DocStandardProp.StandardProjectProperties[i].Command.Length + 4;
				}
			}
		} 
		/// <summary>
		/// Works like the General handler but over the standard task-category list.
		/// </summary>
		private void TaskCategoryStandardVariableContextMenuItemClicked(object sender, EventArgs e)
		{
			IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentStandardProperties DocStandardProp = null;
			ToolStripMenuItem ClickedMenuItem = null;

			ClickedMenuItem = sender as ToolStripMenuItem;

			DocStandardProp = DocMan.GetDocumentStandardProperties();

			int ValuetextBoxSelectedIndex = ValuetextBox.SelectionStart;

			for (int i =0;i<DocStandardProp.StandardTaskCatProperties.Count;i++)
			{
				if (DocStandardProp.StandardTaskCatProperties[i].Name == ClickedMenuItem.Name)
				{
					ValuetextBox.Text = ValuetextBox.Text.Insert(ValuetextBox.SelectionStart," #" + DocStandardProp.StandardTaskCatProperties[i].Command + "# ");
					ValuetextBox.SelectionStart = ValuetextBoxSelectedIndex + DocStandardProp.StandardTaskCatProperties[i].Command.Length + 4;
				}
			}
		} 
		/// <summary>
		/// Works like the General handler but over the standard task list.
		/// </summary>
		private void TaskStandardVariableContextMenuItemClicked(object sender, EventArgs e)
		{
			IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentStandardProperties DocStandardProp = null;
			ToolStripMenuItem ClickedMenuItem = null;

			ClickedMenuItem = sender as ToolStripMenuItem;

			DocStandardProp = DocMan.GetDocumentStandardProperties();

			int ValuetextBoxSelectedIndex = ValuetextBox.SelectionStart;

			for (int i =0;i<DocStandardProp.StandardTaskProperties.Count;i++)
			{
				if (DocStandardProp.StandardTaskProperties[i].Name == ClickedMenuItem.Name)
				{
					ValuetextBox.Text = ValuetextBox.Text.Insert(ValuetextBox.SelectionStart," #" + DocStandardProp.StandardTaskProperties[i].Command + "# ");
					ValuetextBox.SelectionStart = ValuetextBoxSelectedIndex + DocStandardProp.StandardTaskProperties[i].Command.Length + 4;
				}
			}
		} 
		/// <summary>
		/// Custom counterpart of the standard handlers. It reads GeneralCustomProperties from the
		/// custom lists and inserts the same " #command# " form.
		/// </summary>
		private void GeneralCustomVariableContextMenuItemClicked(object sender, EventArgs e)
		{
			IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentCustomProperties DocCustomProp = null;
			ToolStripMenuItem ClickedMenuItem = null;

			ClickedMenuItem = sender as ToolStripMenuItem;

			DocCustomProp = DocMan.GetDocumentCustomProperties();

			int ValuetextBoxSelectedIndex = ValuetextBox.SelectionStart;

			for (int i =0;i<DocCustomProp.GeneralCustomProperties.Count;i++)
			{
				if (DocCustomProp.GeneralCustomProperties[i].Name == ClickedMenuItem.Name)
				{
					ValuetextBox.Text = ValuetextBox.Text.Insert(ValuetextBox.SelectionStart," #" + DocCustomProp.GeneralCustomProperties[i].Command + "# ");
					ValuetextBox.SelectionStart = ValuetextBoxSelectedIndex + DocCustomProp.GeneralCustomProperties[i].Command.Length + 4;
				}
			}
		} 
		/// <summary>
		/// Works like the custom General handler but over the client custom list.
		/// </summary>
		private void ClientCustomVariableContextMenuItemClicked(object sender, EventArgs e)
		{
			IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentCustomProperties DocCustomProp = null;
			ToolStripMenuItem ClickedMenuItem = null;

			ClickedMenuItem = sender as ToolStripMenuItem;

			DocCustomProp = DocMan.GetDocumentCustomProperties();

			int ValuetextBoxSelectedIndex = ValuetextBox.SelectionStart;

			for (int i =0;i<DocCustomProp.ClientCustomProperties.Count;i++)
			{
				if (DocCustomProp.ClientCustomProperties[i].Name == ClickedMenuItem.Name)
				{
					ValuetextBox.Text = ValuetextBox.Text.Insert(ValuetextBox.SelectionStart," #" + DocCustomProp.ClientCustomProperties[i].Command + "# ");
					ValuetextBox.SelectionStart = ValuetextBoxSelectedIndex + DocCustomProp.ClientCustomProperties[i].Command.Length + 4;
				}
			}
		} 
		/// <summary>
		/// Works like the custom General handler but over the project custom list.
		/// </summary>
		private void ProjectCustomVariableContextMenuItemClicked(object sender, EventArgs e)
		{
			IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentCustomProperties DocCustomProp = null;
			ToolStripMenuItem ClickedMenuItem = null;

			ClickedMenuItem = sender as ToolStripMenuItem;

			DocCustomProp = DocMan.GetDocumentCustomProperties();

			int ValuetextBoxSelectedIndex = ValuetextBox.SelectionStart;

			for (int i =0;i<DocCustomProp.ProjectCustomProperties.Count;i++)
			{
				if (DocCustomProp.ProjectCustomProperties[i].Name == ClickedMenuItem.Name)
				{
					ValuetextBox.Text = ValuetextBox.Text.Insert(ValuetextBox.SelectionStart," #" + DocCustomProp.ProjectCustomProperties[i].Command + "# ");
					ValuetextBox.SelectionStart = ValuetextBoxSelectedIndex + DocCustomProp.ProjectCustomProperties[i].Command.Length + 4;
				}
			}
		} 
		/// <summary>
		/// Works like the custom General handler but over the task-category custom list.
		/// </summary>
		private void TaskCategoryCustomVariableContextMenuItemClicked(object sender, EventArgs e)
		{
			IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentCustomProperties DocCustomProp = null;
			ToolStripMenuItem ClickedMenuItem = null;

			ClickedMenuItem = sender as ToolStripMenuItem;

			DocCustomProp = DocMan.GetDocumentCustomProperties();

			int ValuetextBoxSelectedIndex = ValuetextBox.SelectionStart;

			for (int i =0;i<DocCustomProp.TaskCategoryCustomProperties.Count;i++)
			{
				if (DocCustomProp.TaskCategoryCustomProperties[i].Name == ClickedMenuItem.Name)
				{
					ValuetextBox.Text = ValuetextBox.Text.Insert(ValuetextBox.SelectionStart," #" + DocCustomProp.TaskCategoryCustomProperties[i].Command + "# ");
					ValuetextBox.SelectionStart = ValuetextBoxSelectedIndex + DocCustomProp.TaskCategoryCustomProperties[i].Command.Length + 4;
				}
			}
		} 
		/// <summary>
		/// Works like the custom General handler but over the task custom list.
		/// </summary>
		private void TaskCustomVariableContextMenuItemClicked(object sender, EventArgs e)
		{
			IxlaVo.ProgramName1.Objects.Documents.DataStructures.DocumentCustomProperties DocCustomProp = null;
			ToolStripMenuItem ClickedMenuItem = null;

			ClickedMenuItem = sender as ToolStripMenuItem;

			DocCustomProp = DocMan.GetDocumentCustomProperties();

			int ValuetextBoxSelectedIndex = ValuetextBox.SelectionStart;

			for (int i =0;i<DocCustomProp.TaskCustomProperties.Count;i++)
			{
				if (DocCustomProp.TaskCustomProperties[i].Name == ClickedMenuItem.Name)
				{
					ValuetextBox.Text = ValuetextBox.Text.Insert(ValuetextBox.SelectionStart," #" + DocCustomProp.TaskCustomProperties[i].Command + "# ");
					ValuetextBox.SelectionStart = ValuetextBoxSelectedIndex + DocCustomProp.TaskCustomProperties[i].Command.Length + 4;
				}
			}
		} 
		#endregion Variable contextmenu strip click events

		#region MouseClick,MouseDown,FormClosed,LocationChanged,Valuetextbox_MouseDown

		/// <summary>
		/// Closes the popup when the user clicks into an input. It is wired to the value box and
		/// also to the name box, the command box and the display-type combo.
		/// </summary>
		private void ValuetextBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (CustomAndStandartdPropertiesForm != null)
			{
				if(CustomAndStandartdPropertiesForm.Visible)
				{
					// Close ends the popup, but the field still refers to it. The Visible check
					// stops the same form from being closed twice.
					CustomAndStandartdPropertiesForm.Close();
				}
			}
		}


		/// <summary>
		/// Called by the popup when a choice is confirmed. The value is the insert text built in
		/// FillVariablesForCustomAndStandartdPropertiesForm, such as " #date# ". It goes in at the
		/// cursor, and the cursor then sits right after it: start 3 plus length 8 gives 11.
		/// </summary>
		private void ItemSelectedAndConfirmed(string SelectedItem, string SelectedItemValue)
		{
			// Null or empty means no usable choice was made, so the text is left as it was.
			if (SelectedItemValue == null)
			{
				return;
			}

			if (SelectedItemValue == "")
			{
				return;
			}

			int ValuetextBoxSelectedIndex = ValuetextBox.SelectionStart;

			ValuetextBox.Text = ValuetextBox.Text.Insert(ValuetextBox.SelectionStart, SelectedItemValue);

			ValuetextBox.SelectionStart = ValuetextBoxSelectedIndex +  SelectedItemValue.Length;
		}
		/// <summary>
		/// A press on the form's own surface, outside any control, closes the popup.
		/// </summary>
		private void CustomPropertyForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (CustomAndStandartdPropertiesForm != null)
			{
				if(CustomAndStandartdPropertiesForm.Visible)
				{
					CustomAndStandartdPropertiesForm.Close();
				}
			}
		}
		/// <summary>
		/// A full click on the form's surface closes the popup the same way.
		/// </summary>
		private void CustomPropertyForm_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (CustomAndStandartdPropertiesForm != null)
			{
				if(CustomAndStandartdPropertiesForm.Visible)
				{
					CustomAndStandartdPropertiesForm.Close();
				}
			}
		}
		/// <summary>
		/// Closing the dialog also closes the popup if it is still showing.
		/// </summary>
		private void CustomPropertyForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (CustomAndStandartdPropertiesForm != null)
			{
				if(CustomAndStandartdPropertiesForm.Visible)
				{
					CustomAndStandartdPropertiesForm.Close();
				}
			}
		}
		/// <summary>
		/// This handler is also wired to Activated, so the popup closes when this form moves or
		/// becomes the active window again.
		/// </summary>
		private void CustomPropertyForm_LocationChanged(object sender, System.EventArgs e)
		{
			if (CustomAndStandartdPropertiesForm != null)
			{
				if(CustomAndStandartdPropertiesForm.Visible)
				{
					CustomAndStandartdPropertiesForm.Close();
				}
			}
		}
		/// <summary>
		/// A double-click on the form's surface also closes the popup.
		/// </summary>
		private void CustomPropertyForm_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (CustomAndStandartdPropertiesForm != null)
			{
				if(CustomAndStandartdPropertiesForm.Visible)
				{
					CustomAndStandartdPropertiesForm.Close();
				}
			}
		}
		#endregion MouseClick,MouseDown,FormClosed,LocationChanged,Valuetextbox_MouseDown
		#region Dispose, constructor and other uncategorized controls and functions

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Other forms are touched only when disposing is true, as in the usual Dispose
			// pattern.
			if( disposing )
			{
				if(CustomAndStandartdPropertiesForm != null)
				{
					if(CustomAndStandartdPropertiesForm.Visible == true)
					{
						CustomAndStandartdPropertiesForm.Close();
					}
				}

				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion Dispose, constructor and other uncategorized controls and functions

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout. The command box, the type combo and their labels are hidden and placed
		/// below the 233-pixel client area; the type combo still holds the value that
		/// Okbutton_Click reads. Okbutton has no DialogResult of its own, so only its click handler
		/// closes the dialog. Cancelbutton's DialogResult and the form's CancelButton close it with
		/// Cancel from the button or Esc. With ControlBox off there is no close box, and Activated
		/// shares the LocationChanged handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Okbutton = new System.Windows.Forms.Button();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.TypecomboBox = new System.Windows.Forms.ComboBox();
			this.DisplayTypecomboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.NametextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.CommandtextBox = new System.Windows.Forms.TextBox();
			this.ValuetextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.VariablescontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.SuspendLayout();
			// 
			// Okbutton
			// 
			this.Okbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.Okbutton.Location = new System.Drawing.Point(64, 198);
			this.Okbutton.Name = "Okbutton";
			this.Okbutton.Size = new System.Drawing.Size(75, 23);
			this.Okbutton.TabIndex = 4;
			this.Okbutton.Text = "Ok";
			this.Okbutton.UseVisualStyleBackColor = true;
			this.Okbutton.Click += new System.EventHandler(this.Okbutton_Click);
			// 
			// Cancelbutton
			// 
			this.Cancelbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancelbutton.Location = new System.Drawing.Point(145, 198);
			this.Cancelbutton.Name = "Cancelbutton";
			this.Cancelbutton.Size = new System.Drawing.Size(75, 23);
			this.Cancelbutton.TabIndex = 5;
			this.Cancelbutton.Text = "Cancel";
			this.Cancelbutton.UseVisualStyleBackColor = true;
			this.Cancelbutton.Click += new System.EventHandler(this.Cancelbutton_Click);
			// 
			// TypecomboBox
			// 
			this.TypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TypecomboBox.FormattingEnabled = true;
			this.TypecomboBox.Location = new System.Drawing.Point(12, 332);
			this.TypecomboBox.Name = "TypecomboBox";
			this.TypecomboBox.Size = new System.Drawing.Size(208, 21);
			this.TypecomboBox.TabIndex = 2;
			this.TypecomboBox.Visible = false;
			// 
			// DisplayTypecomboBox
			// 
			this.DisplayTypecomboBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.DisplayTypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DisplayTypecomboBox.FormattingEnabled = true;
			this.DisplayTypecomboBox.Location = new System.Drawing.Point(10, 70);
			this.DisplayTypecomboBox.Name = "DisplayTypecomboBox";
			this.DisplayTypecomboBox.Size = new System.Drawing.Size(208, 21);
			this.DisplayTypecomboBox.TabIndex = 2;
			this.DisplayTypecomboBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ValuetextBox_MouseDown);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(-25, 267);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Command name";
			this.label1.Visible = false;
			// 
			// NametextBox
			// 
			this.NametextBox.Location = new System.Drawing.Point(12, 24);
			this.NametextBox.Name = "NametextBox";
			this.NametextBox.Size = new System.Drawing.Size(208, 20);
			this.NametextBox.TabIndex = 0;
			this.NametextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ValuetextBox_MouseDown);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(73, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Display name ";
			// 
			// CommandtextBox
			// 
			this.CommandtextBox.Location = new System.Drawing.Point(11, 283);
			this.CommandtextBox.Name = "CommandtextBox";
			this.CommandtextBox.Size = new System.Drawing.Size(208, 20);
			this.CommandtextBox.TabIndex = 1;
			this.CommandtextBox.Visible = false;
			this.CommandtextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ValuetextBox_MouseDown);
			// 
			// ValuetextBox
			// 
			this.ValuetextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ValuetextBox.Location = new System.Drawing.Point(9, 121);
			this.ValuetextBox.Multiline = true;
			this.ValuetextBox.Name = "ValuetextBox";
			this.ValuetextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.ValuetextBox.Size = new System.Drawing.Size(208, 61);
			this.ValuetextBox.TabIndex = 3;
			this.ValuetextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ValuetextBox_KeyDown);
			this.ValuetextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ValuetextBox_MouseDown);
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(7, 105);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(34, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "Value";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 316);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(31, 13);
			this.label4.TabIndex = 10;
			this.label4.Text = "Type";
			this.label4.Visible = false;
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 54);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(67, 13);
			this.label5.TabIndex = 11;
			this.label5.Text = "Display type ";
			// 
			// VariablescontextMenuStrip
			// 
			this.VariablescontextMenuStrip.Name = "VariablescontextMenuStrip";
			this.VariablescontextMenuStrip.Size = new System.Drawing.Size(61, 4);
			// 
			// CustomPropertyForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancelbutton;
			this.ClientSize = new System.Drawing.Size(227, 233);
			this.ControlBox = false;
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ValuetextBox);
			this.Controls.Add(this.NametextBox);
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.CommandtextBox);
			this.Controls.Add(this.TypecomboBox);
			this.Controls.Add(this.DisplayTypecomboBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Okbutton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomPropertyForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Custom Variable";
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CustomPropertyForm_MouseDoubleClick);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CustomPropertyForm_MouseClick);
			this.Activated += new System.EventHandler(this.CustomPropertyForm_LocationChanged);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CustomPropertyForm_FormClosed);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CustomPropertyForm_MouseDown);
			this.LocationChanged += new System.EventHandler(this.CustomPropertyForm_LocationChanged);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Windows Form Designer generated code

		#region Form control events

		/// <summary>
		/// Left empty on purpose. The button's own DialogResult of Cancel closes the dialog, and
		/// since nothing was written to the clone it still holds the values it was loaded with.
		/// </summary>
		private void Cancelbutton_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Stores the name, a command made from it, the display type and the value; a value whose
		/// brackets do not match, that names an unknown #command# or the property itself is refused.
		/// </summary>
		private void Okbutton_Click(object sender, System.EventArgs e)
		{
			string Command;
			// An empty name is refused, and DialogResult stays at None so a modal dialog remains
			// open for another try.
			if (NametextBox.Text.Length == 0)
			{
				MessageBox.Show("Please insert a name.");
				this.DialogResult = DialogResult.None;
				return;
			}
			// Without a document manager the command is the name in lower case with spaces
			// removed: "Due Date" becomes "duedate". With one, the manager builds the command from
			// the name and the property's current command.
			if (DocMan == null)
				Command = NametextBox.Text.ToLower().Replace(" ", "");
			else
				Command = DocMan.GetValidPropertyCommandName(NametextBox.Text, CustomProperty.Command);
			// The check needs the manager, so a form opened without one accepts any value text.
			if (DocMan != null && DocMan.IsPropertyValueValid(ValuetextBox.Text, Command) == false)
			{
				MessageBox.Show("The value is not valid: check the brackets and the #variables# it uses.");
				this.DialogResult = DialogResult.None;
				return;
			}
			CustomProperty.Name = NametextBox.Text;
			CustomProperty.Command = Command;
			// SelectedItem holds a boxed enum value from the DataSource and is unboxed here. The
			// hidden type combo keeps the value selected in InitializeControls.
			CustomProperty.CustomPropertyType = (CustomPropertyTypes)TypecomboBox.SelectedItem;
			CustomProperty.CustomPropertyDisplayString = (CustomPropertyDisplayString)DisplayTypecomboBox.SelectedItem;
			// The value text is stored last, through the property's own Set, after the name and
			// command are in place.
			CustomProperty.Set(ValuetextBox.Text);
			// Setting OK closes a modal dialog, and the caller can then read the filled clone
			// through GetCustomProperty.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Ctrl+Space opens the standard and custom variables under the value box; the one picked
		/// there is put in at the cursor as #command#.
		/// </summary>
		private void ValuetextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Any key other than Ctrl+Space passes through to the box untouched.
			if (e.KeyCode != Keys.Space || e.Control == false)
				return;
			// Suppressing the key press stops the space from being typed into the value.
			e.SuppressKeyPress = true;
			// A new popup is built from the lists filled at construction, so properties added to
			// the document afterwards do not show up until the form is created again.
			CustomAndStandartdPropertiesForm = new ExtendedintellisenseSingleTabForm(CustomAndStandartdintellisenseTextItemListList, CustomAndStandartdListTitles, false);
			CustomAndStandartdPropertiesForm.ItemSelectedAndConfirmed += new ExtendedintellisenseSingleTabForm.ItemSelectedAndConfirmedHandler(ItemSelectedAndConfirmed);
			CustomAndStandartdPropertiesForm.StartPosition = FormStartPosition.Manual;
			// The popup is placed just under the value box's lower-left corner, in screen
			// coordinates.
			CustomAndStandartdPropertiesForm.Location = ValuetextBox.PointToScreen(new Point(0, ValuetextBox.Height));
			// Show(this) opens it modeless and owned by this dialog, so this form keeps taking
			// input and the close handlers above can end the popup.
			CustomAndStandartdPropertiesForm.Show(this);
		}

		#endregion Form control events
	}
}
