/*
 * Hosts a panel where export documents, their table definitions and their custom variables are
 * listed, added, edited and deleted, with every change passed to the document manager and saved
 * through it. Set stores the managers and fills three tab pages: a tree of documents, four table
 * lists (one per hierarchy level) and five variable lists (one per level). Each list view is
 * filled in the same order as a cached list field, so a selected row index addresses the matching
 * entry. The Add, Edit and Delete buttons, the context menu and the public AddSelectedItem,
 * EditSelectedItem and DeleteSelectedItem methods all branch on the selected outer and inner tab
 * to pick a level. They then open a modal form, re-read that level's list, refill its view and
 * save. One shared selection handler keeps Edit and Delete enabled only while the visible list has
 * a selection, and Set must run with a non-null manager before any button is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace IxlaVo.ProgramName1.Objects.Controls
{
    /// <summary>
    /// Manages document control
    /// </summary>
    public partial class DocumentControl : UserControl
    {
        #region Declarations

        #region Events

        /// <summary>
        /// Export Document Name Changed Event Handler
        /// </summary>
        public delegate void ExportDocumentNameChangedHandler();

        /// <summary>
        /// Export Document Name Changed event, which is raised when the export
        /// document name changes
        /// </summary>
        public event ExportDocumentNameChangedHandler ExportDocumentNameChanged;

        #endregion

        #region Primitive data types

        #endregion

        #region User defined data types

        #region Project Data

        /// <summary>
        /// Declares GUI for managing Document settings
        /// </summary>
        private IxlaVo.ProgramName1.Objects.Documents.DocumentManager DM;

        /// <summary>
        /// Task manager
        /// </summary>
        private TaskManager TM;

        /// <summary>
        /// Main configuration
        /// </summary>
        private MainConfiguration MainConfig;

        /// <summary>
        /// List of project standard properties to select from
        /// </summary>
        private DocumentStandardProperties DSP;

        /// <summary>
        /// List of Document Tables this add-in can manipulate
        /// </summary>
        private DocumentTables DT;

        /// <summary>
        /// Custom Properties List for all document default variables
        /// </summary>
        private CustomPropertyList CustomPropertiesList;

        /// <summary>
        /// Custom Properties List for all document task variables
        /// </summary>
        private CustomPropertyList TaskCustomPropertiesList;

        /// <summary>
        /// Custom Properties List for all document task category variables
        /// </summary>
        private CustomPropertyList TaskCatCustomPropertiesList;

        /// <summary>
        /// Custom Properties List for all document client variables
        /// </summary>
        private CustomPropertyList ClientCustomPropertiesList;

        /// <summary>
        /// Custom Properties List for all document project variables
        /// </summary>
        private CustomPropertyList ProjectCustomPropertiesList;

        /// <summary>
        /// Custom Properties List for all document general variables
        /// </summary>
        private CustomPropertyList GeneralCustomPropertiesList;

        #endregion

        #endregion

        #region GUI Data

        /// <summary>
        /// Declares the button to show all variables
        /// </summary>
        private Button ShowVariablesbutton;

        /// <summary>
        /// Declares the Tables tab page for tables
        /// </summary>
        private TabPage TablestabPage;

        /// <summary>
        /// Declares the tab control for tables
        /// </summary>
        private TabControl TablestabControl;
        
        /// <summary>
        /// Declares the tab page for task tables
        /// </summary>
        private TabPage tabPage1;

        /// <summary>
        /// Declares the list view for Task Table Properties
        /// </summary>
        private ListView TaskTableListView;

        /// <summary>
        /// Declares the tab page for task category tables
        /// </summary>
        private TabPage tabPage2;

        /// <summary>
        /// Declares the list view for Task Category Table Properties
        /// </summary>
        private ListView TaskCategoryTableListView;
        
        /// <summary>
        /// Declares the tab page for project tables
        /// </summary>
        private TabPage tabPage3;

        /// <summary>
        /// Declares the list view for Project Table Properties
        /// </summary>
        private ListView ProjectTableListView;

        /// <summary>
        /// Declares the tab page for client tables
        /// </summary>
        private TabPage tabPage4;
        
        /// <summary>
        /// Declares the list view for Client Table Properties
        /// </summary>
        private ListView ClientTableListView;
        
        /// <summary>
        /// Declares the context menu strip for this control
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;

        /// <summary>
        /// Declares the Add ToolStripMenu Item for this control
        /// </summary>
        private ToolStripMenuItem addToolStripMenuItem;
        
        /// <summary>
        /// Declares the Edit ToolStripMenu Item for this control
        /// </summary>
        private ToolStripMenuItem editToolStripMenuItem;

        /// <summary>
        /// Declares the Delete ToolStripMenu Item for this control
        /// </summary>
        private ToolStripMenuItem deleteToolStripMenuItem;

        /// <summary>
        /// Declares the Dark Color used in drawing lines for all column list
        /// controls
        /// </summary>
        private ValueType DarkLineColor;

        /// <summary>
        /// Declares the document property tab control
        /// </summary>
        private TabControl DocumentCustProptabControl;

        /// <summary>
        /// Declares the tab page for the document
        /// </summary>
        private TabPage DocumentPage;

        /// <summary>
        /// Declares the tab page for the custom properties
        /// </summary>
        private TabPage CustomPropertiesPage;

        /// <summary>
        /// Declares the delete button
        /// </summary>
        private Button Deletebutton;

        /// <summary>
        /// Declares the add button
        /// </summary>
        private Button Addbutton;

        /// <summary>
        /// Declares the edit button
        /// </summary>
        private Button Editbutton;
        
        /// <summary>
        /// Declares the main tree view for documents
        /// </summary>
        private TreeViewAdv treeView;

        /// <summary>
        /// Declares the tab control for the custom property panel
        /// </summary>
        private TabControl CustomPropertiestabControl;
        
        /// <summary>
        /// Declares the task tab page for custom properties
        /// </summary>
        private TabPage TasktabPage;

        /// <summary>
        /// Declares the list view for task custom properties
        /// </summary>
        private ListView TaskCustomPropertiesListView;

        /// <summary>
        /// Declares the task category tab page for custom properties
        /// </summary>
        private TabPage TaskCattabPage;

        /// <summary>
        /// Declares the list view for task category custom properties
        /// </summary>
        private ListView TaskCatCustomPropertiesListView;

        /// <summary>
        /// Declares the project tab page for custom properties
        /// </summary>
        private TabPage ProjecttabPage;

        /// <summary>
        /// Declares the list view for project custom properties
        /// </summary>
        private ListView ProjectCustomPropertiesListView;

        /// <summary>
        /// Declares the client tab page for custom properties
        /// </summary>
        private TabPage ClienttabPage;
        
        /// <summary>
        /// Declares the list view for the client custom properties
        /// </summary>
        private ListView ClientCustomPropertiesListView;

        /// <summary>
        /// Declares the general tab page for custom properties
        /// </summary>
        private TabPage GeneraltabPage;

        /// <summary>
        /// Declares the list view for the general custom properties
        /// </summary>
        private ListView GeneralCustomPropertiesListView;

        /// <summary>
        /// Declares the tree model for documents
        /// </summary>
        private TreeModel model;

        /// <summary>
        /// Declares the components for this control
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Declares the NodeTextBox used in the treeview for document names
        /// and the NodeStateIcon used for displaying the color
        /// </summary>
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox;
        /// <summary>
        /// Shows each node's Color value as a state icon. Its Column is left unset while
        /// nodeTextBox is placed in column 1, so the color and the name go to different columns of
        /// the two tree columns added in InitializeComponent (78 and 200 pixels wide).
        /// </summary>
        private Aga.Controls.Tree.NodeControls.NodeStateIcon nodeColorBox;

        #endregion

        #endregion

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Constructor for this control
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public DocumentControl()
        {
            // InitializeComponent must run first. It creates treeView, the buttons and every list
            // view that the following lines and InitializeButtons touch, and it leaves
            // treeView.Model set to null.
            InitializeComponent();
            // One TreeModel is created per control and bound to the tree here. SetDocumentTree
            // only clears and refills its Nodes collection, so the tree stays bound to this same
            // instance for the life of the control.
            this.model = new Aga.Controls.Tree.TreeModel();
            this.treeView.Model = this.model;

            // Color.FromArgb with three components yields an opaque color with red 101, green 147
            // and blue 207. It is boxed into the ValueType field DarkLineColor and cast back to
            // Color every time DocumentControl_Paint draws the border lines.
            Color GrayColorinitialization = Color.FromArgb(101, 147, 207);
            DarkLineColor = GrayColorinitialization;

            // Starts with only Add enabled because nothing is selected yet. After this,
            // SetButtonsBasedOnVisibleListAndSelectedItem sets the button states whenever a tab or
            // a selection changes.
            InitializeButtons();
        }

        #region Methods

        #region Form

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Sets the form for the control
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public void Set(
            MainConfiguration MainCon,
            IxlaVo.ProgramName1.Objects.Documents.DocumentManager docman,
            TaskManager taskman)
        {
            // These three references become shared state for every handler in the control and are
            // not checked here. With a null document manager, each loader called below returns at
            // once, the lists stay empty, and the button handlers cannot work.
            DM = docman;
            TM = taskman;
            MainConfig = MainCon;
            // SetPropertiesLists has to come before SetColumnsWidths, because it is what adds the
            // Name, Type and Value columns to the five variable list views. Called the other way
            // round, SetColumnsWidths finds no columns and sets no widths.
            SetPropertiesLists();
            SetTableLists();
            // The tree is rebuilt after the tables and properties are loaded. Nothing in
            // SetDocumentTree depends on them; it only reads the manager's document list.
            SetDocumentTree();
            SetColumnsWidths();
        }

         // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Initializes buttons
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public void InitializeButtons()
        {
            // Public so a host can return the buttons to their start state. No code in this
            // control ever disables Add; Edit and Delete stay off until a selection in the visible
            // list turns them on.
            Addbutton.Enabled = true;
            Editbutton.Enabled = false;
            Deletebutton.Enabled = false;
        }
       
        #endregion

        #region Document Tree

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Fills the document tree with one node per export document; the node's Name holds the
        /// document's ID, which edit and delete read back
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public void SetDocumentTree()
        {
            // Without a manager there is nothing to list, so the method returns before touching
            // the model and leaves any existing nodes in place.
            if (DM == null)
                return;
            // Clearing first makes every call a full rebuild, so the add, edit and delete paths
            // can call this after each change without producing duplicate nodes.
            model.Nodes.Clear();
            ExportDocumentList Documents = DM.GetDocumentList();
            for (int i = 0; i < Documents.Count; i++)
            {
                // The ID goes into the node as text and the document's Name is passed as the
                // second argument; the other arguments are the same for every node. Edit and
                // Delete read the ID back with Convert.ToInt32, so ID 12 is stored as "12" and
                // parsed back to 12.
                model.Nodes.Add(new Node(Documents[i].ID.ToString(), Documents[i].Name, "0", null, -1, -1, -1, CheckState.Unchecked));
            }
        }

        #endregion

        #region Table Lists

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Sets the table lists
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public void SetTableLists()
        {
            // With no manager there is no table set to show, and DT keeps whatever value it had
            // before.
            if (DM == null)
                return;
            // DT caches the whole table set. The add, edit and delete paths later replace one of
            // its four lists at a time, so this is the only place where all four are loaded
            // together.
            DT = DM.GetDocumentTables();
            // Each list view is paired with one DT list. Rows are added in list order, which lets
            // Edit and Delete use the selected row index as an index into the same DT list.
            SetListTableListView(TaskTableListView, DT.TaskTables);
            SetListTableListView(TaskCategoryTableListView, DT.TaskCategoryTables);
            SetListTableListView(ProjectTableListView, DT.ProjectTables);
            SetListTableListView(ClientTableListView, DT.ClientTables);
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Sets a given list view to a given table properties list
        /// </summary>
        /// <param name="LV">List view to set</param>
        /// <param name="TPL">Table properties list to set to</param>
        // ------------------------------------------------------------------------------------------
        public void SetListTableListView(ListView LV, TablePropertiesList TPL)
        {
            // Reused for each row; every row gets a new ListViewItem, so nothing is shared between
            // rows.
            ListViewItem LVI = null;

            // Only Items is cleared, so a refill replaces the rows while the column created on the
            // first call survives.
            LV.Items.Clear();
            // Details view is needed for the Name column header to show and for each entry to
            // appear as one row.
            LV.View = View.Details;

            // Set Column names if not set
            if (LV.Columns.Count == 0)
            {
                // The single column is added only once per list view. Later calls find
                // Columns.Count above zero and keep the existing column and its width.
                LV.Columns.Add("Name");
                // The width is fixed when the column is created: the view's current width minus 5,
                // so a 188-pixel view gets a 183-pixel column. SetColumnsWidths handles only the
                // variable lists, so this width does not change on resize.
                LV.Columns[0].Width = LV.Width - 5;
            }
            // A null list still leaves an empty view with its Name header, so an empty level and a
            // missing level look the same.
            if (TPL == null)
                return;
            for (int i = 0; i < TPL.Count; i++)
            {
                // Row i shows the Name of entry i. This matching order is what the selection-based
                // edit and delete paths rely on; sorting the view would break it.
                LVI = new ListViewItem(TPL[i].Name);
                LV.Items.Add(LVI);
            }
        }

        #endregion

        #region Setting Properties Lists

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Sets the properties lists for the Document control
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public void SetPropertiesLists()
        {
            // With no manager the method returns before any list field is assigned and before any
            // variable list view gets its columns.
            if (DM == null)
                return;
            // DSP is cached for the document forms opened by Add and Edit. The table forms instead
            // get a fresh GetDocumentStandardProperties result on each open.
            DSP = DM.GetDocumentStandardProperties();

            // One list per hierarchy level. Each field is the row source for its list view, and
            // edit and delete index it by the selected row, so a field and its view must always be
            // refreshed together.
            TaskCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Task);
            TaskCatCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.TaskCategory);
            ProjectCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Project);
            ClientCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Client);
            // The All level is the one shown on the General tab and edited through index 4 of the
            // custom properties tab control.
            GeneralCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.All);

            // The list fields must be assigned before these calls, because each Set...Listview
            // method reads only its own field and never asks the manager.
            SetTaskCustomPropertiesListview();
            SetTaskCatCustomPropertiesListview();
            SetProjectCustomPropertiesListview();
            SetClientCustomPropertiesListview();
            SetGeneralCustomPropertiesListview();
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Sets the client custom properties
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public void SetClientCustomPropertiesListview()
        {
            // Same pattern as the other four variable list views: clear the rows, switch to
            // Details, add the three columns once, then add one row per list entry in list order.
            ListViewItem LVI = null;

            // Only the rows are cleared. The columns and the widths set by SetColumnsWidths stay
            // as they were.
            ClientCustomPropertiesListView.Items.Clear();
            ClientCustomPropertiesListView.View = View.Details;
            
            //Set columns names if not set
            if (ClientCustomPropertiesListView.Columns.Count == 0)
            {
                // SetColumnsWidths indexes columns 0 to 2 directly, so these three must be added
                // together and in this order. Their widths stay at the default until that method
                // runs.
                ClientCustomPropertiesListView.Columns.Add("Name");
                ClientCustomPropertiesListView.Columns.Add("Type");
                ClientCustomPropertiesListView.Columns.Add("Value");
            }

            // A null Client list leaves the view with its headers and no rows; edit and delete
            // then find no selection and do nothing.
            if (ClientCustomPropertiesList == null)
                return;

            for (int i = 0; i < ClientCustomPropertiesList.Count; i++)
            {
                // The row text is the property Name, which also appears in the delete confirmation
                // read from the same list position.
                LVI = new ListViewItem(ClientCustomPropertiesList[i].Name);
                // The Type column shows the name of the CustomPropertyDisplayString enum member
                // that matches the property's value, looked up with Enum.GetName. A value with no
                // named member gives a null name.
                LVI.SubItems.Add(Enum.GetName(typeof(CustomPropertyDisplayString), ClientCustomPropertiesList[i].CustomPropertyDisplayString));
                // The Value column is whatever GetValue returns. After a command rename in another
                // level, this text is re-read from the manager when the Edit path refills the
                // view.
                LVI.SubItems.Add(ClientCustomPropertiesList[i].GetValue());
                ClientCustomPropertiesListView.Items.Add(LVI);
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Sets the task custom properties
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public void SetTaskCustomPropertiesListview()
        {
            // Same fill pattern as the Client list, for the Task level.
            ListViewItem LVI = null;

            // Clearing the rows also clears the selection, so Edit and Delete see no selected row
            // after a refill until the user picks one again.
            TaskCustomPropertiesListView.Items.Clear();
            TaskCustomPropertiesListView.View = View.Details;

            //Set columns names if not set
            if (TaskCustomPropertiesListView.Columns.Count == 0)
            {
                // Three columns in the fixed order Name, Type, Value, which the widths in
                // SetColumnsWidths assume.
                TaskCustomPropertiesListView.Columns.Add("Name");
                TaskCustomPropertiesListView.Columns.Add("Type");
                TaskCustomPropertiesListView.Columns.Add("Value");
            }

            // A null Task list leaves an empty view with headers.
            if (TaskCustomPropertiesList == null)
                return;

            for (int i = 0; i < TaskCustomPropertiesList.Count; i++)
            {
                LVI = new ListViewItem(TaskCustomPropertiesList[i].Name);
                // The Type text comes from the enum member name, just as in the other variable
                // lists.
                LVI.SubItems.Add(Enum.GetName(typeof(CustomPropertyDisplayString), TaskCustomPropertiesList[i].CustomPropertyDisplayString));
                // The Value text comes from GetValue on the same entry.
                LVI.SubItems.Add(TaskCustomPropertiesList[i].GetValue());
                TaskCustomPropertiesListView.Items.Add(LVI);
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Sets the task category custom properties
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public void SetTaskCatCustomPropertiesListview()
        {
            // Same fill pattern for the Task Category level.
            ListViewItem LVI = null;

            TaskCatCustomPropertiesListView.Items.Clear();
            TaskCatCustomPropertiesListView.View = View.Details;

            //Set columns names if not set
            if (TaskCatCustomPropertiesListView.Columns.Count == 0)
            {
                // Added only once per view, so repeated refills after add, edit or delete keep the
                // columns and their widths.
                TaskCatCustomPropertiesListView.Columns.Add("Name");
                TaskCatCustomPropertiesListView.Columns.Add("Type");
                TaskCatCustomPropertiesListView.Columns.Add("Value");
            }

            // A null Task Category list leaves the view empty.
            if (TaskCatCustomPropertiesList == null)
                return;

            for (int i = 0; i < TaskCatCustomPropertiesList.Count; i++)
            {
                LVI = new ListViewItem(TaskCatCustomPropertiesList[i].Name);
                // Row order follows list order, so the selected row index maps straight to
                // TaskCatCustomPropertiesList in the edit and delete paths.
                LVI.SubItems.Add(Enum.GetName(typeof(CustomPropertyDisplayString), TaskCatCustomPropertiesList[i].CustomPropertyDisplayString));
                LVI.SubItems.Add(TaskCatCustomPropertiesList[i].GetValue());
                TaskCatCustomPropertiesListView.Items.Add(LVI);
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Sets the project custom properties
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public void SetProjectCustomPropertiesListview()
        {
            // Same fill pattern for the Project level.
            ListViewItem LVI = null;

            ProjectCustomPropertiesListView.Items.Clear();
            ProjectCustomPropertiesListView.View = View.Details;

            //Set columns names if not set
            if (ProjectCustomPropertiesListView.Columns.Count == 0)
            {
                // Column order Name, Type, Value, as in the other variable lists.
                ProjectCustomPropertiesListView.Columns.Add("Name");
                ProjectCustomPropertiesListView.Columns.Add("Type");
                ProjectCustomPropertiesListView.Columns.Add("Value");
            }

            // A null Project list leaves the view empty.
            if (ProjectCustomPropertiesList == null)
                return;

            for (int i = 0; i < ProjectCustomPropertiesList.Count; i++)
            {
                LVI = new ListViewItem(ProjectCustomPropertiesList[i].Name);
                // The Type text comes from the enum member name, and the Value from GetValue on
                // the next line.
                LVI.SubItems.Add(Enum.GetName(typeof(CustomPropertyDisplayString), ProjectCustomPropertiesList[i].CustomPropertyDisplayString));
                LVI.SubItems.Add(ProjectCustomPropertiesList[i].GetValue());
                ProjectCustomPropertiesListView.Items.Add(LVI);
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Sets the general custom properties
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public void SetGeneralCustomPropertiesListview()
        {
            // Same fill pattern for the General tab, whose list holds the All-level properties.
            ListViewItem LVI = null;

            GeneralCustomPropertiesListView.Items.Clear();
            GeneralCustomPropertiesListView.View = View.Details;

            //Set columns names if not set
            if (GeneralCustomPropertiesListView.Columns.Count == 0)
            {
                // The three columns are created once and later sized by SetColumnsWidths.
                GeneralCustomPropertiesListView.Columns.Add("Name");
                GeneralCustomPropertiesListView.Columns.Add("Type");
                GeneralCustomPropertiesListView.Columns.Add("Value");
            }

            // A null General list leaves the view empty.
            if (GeneralCustomPropertiesList == null)
                return;

            for (int i = 0; i < GeneralCustomPropertiesList.Count; i++)
            {
                LVI = new ListViewItem(GeneralCustomPropertiesList[i].Name);
                // Row i shows entry i of GeneralCustomPropertiesList, which edit and delete index
                // with the selected row.
                LVI.SubItems.Add(Enum.GetName(typeof(CustomPropertyDisplayString), GeneralCustomPropertiesList[i].CustomPropertyDisplayString));
                LVI.SubItems.Add(GeneralCustomPropertiesList[i].GetValue());
                GeneralCustomPropertiesListView.Items.Add(LVI);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components, such as the context menu created with components as its
            // container, are released only when disposing is true, meaning Dispose was called
            // rather than the finalizer.
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        // The container disposes every component registered with it, including
                        // contextMenuStrip1.
                        components.Dispose();
                    }
                }
                finally
                {
                    // base.Dispose is in a finally block so the control's own cleanup still runs
                    // if disposing the component container throws.
                    base.Dispose(disposing);
                }
            }
            else
            {
                // On the finalizer path only the base control cleanup runs, and managed components
                // are not touched.
                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Aga.Controls.Tree.TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn2 = new Aga.Controls.Tree.TreeColumn();
            this.DocumentCustProptabControl = new System.Windows.Forms.TabControl();
            this.DocumentPage = new System.Windows.Forms.TabPage();
            this.treeView = new Aga.Controls.Tree.TreeViewAdv();
            this.nodeColorBox = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
            this.nodeTextBox = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.TablestabPage = new System.Windows.Forms.TabPage();
            this.TablestabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.TaskTableListView = new System.Windows.Forms.ListView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.TaskCategoryTableListView = new System.Windows.Forms.ListView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ProjectTableListView = new System.Windows.Forms.ListView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.ClientTableListView = new System.Windows.Forms.ListView();
            this.CustomPropertiesPage = new System.Windows.Forms.TabPage();
            this.CustomPropertiestabControl = new System.Windows.Forms.TabControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TasktabPage = new System.Windows.Forms.TabPage();
            this.TaskCustomPropertiesListView = new System.Windows.Forms.ListView();
            this.TaskCattabPage = new System.Windows.Forms.TabPage();
            this.TaskCatCustomPropertiesListView = new System.Windows.Forms.ListView();
            this.ProjecttabPage = new System.Windows.Forms.TabPage();
            this.ProjectCustomPropertiesListView = new System.Windows.Forms.ListView();
            this.ClienttabPage = new System.Windows.Forms.TabPage();
            this.ClientCustomPropertiesListView = new System.Windows.Forms.ListView();
            this.GeneraltabPage = new System.Windows.Forms.TabPage();
            this.GeneralCustomPropertiesListView = new System.Windows.Forms.ListView();
            this.Deletebutton = new System.Windows.Forms.Button();
            this.Addbutton = new System.Windows.Forms.Button();
            this.Editbutton = new System.Windows.Forms.Button();
            this.ShowVariablesbutton = new System.Windows.Forms.Button();
            this.DocumentCustProptabControl.SuspendLayout();
            this.DocumentPage.SuspendLayout();
            this.TablestabPage.SuspendLayout();
            this.TablestabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.CustomPropertiesPage.SuspendLayout();
            this.CustomPropertiestabControl.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.TasktabPage.SuspendLayout();
            this.TaskCattabPage.SuspendLayout();
            this.ProjecttabPage.SuspendLayout();
            this.ClienttabPage.SuspendLayout();
            this.GeneraltabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // DocumentCustProptabControl
            // 
            this.DocumentCustProptabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DocumentCustProptabControl.Controls.Add(this.DocumentPage);
            this.DocumentCustProptabControl.Controls.Add(this.TablestabPage);
            this.DocumentCustProptabControl.Controls.Add(this.CustomPropertiesPage);
            this.DocumentCustProptabControl.Location = new System.Drawing.Point(140, 0);
            this.DocumentCustProptabControl.Name = "DocumentCustProptabControl";
            this.DocumentCustProptabControl.SelectedIndex = 0;
            this.DocumentCustProptabControl.Size = new System.Drawing.Size(210, 351);
            this.DocumentCustProptabControl.TabIndex = 0;
            this.DocumentCustProptabControl.Click += new System.EventHandler(this.DocumentCustProptabControl_Click);
            this.DocumentCustProptabControl.SelectedIndexChanged += new System.EventHandler(this.TaskTableListView_SelectedIndexChanged);
            // 
            // DocumentPage
            // 
            this.DocumentPage.Controls.Add(this.treeView);
            this.DocumentPage.Location = new System.Drawing.Point(4, 22);
            this.DocumentPage.Name = "DocumentPage";
            this.DocumentPage.Padding = new System.Windows.Forms.Padding(3);
            this.DocumentPage.Size = new System.Drawing.Size(202, 325);
            this.DocumentPage.TabIndex = 0;
            this.DocumentPage.Text = "Export Projects";
            this.DocumentPage.UseVisualStyleBackColor = true;
            // 
            // treeView
            // 
            this.treeView.AllowDrop = true;
            this.treeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView.BackColor = System.Drawing.SystemColors.Window;
            treeColumn1.Header = "";
            treeColumn1.Width = 78;
            treeColumn2.Header = "Name";
            treeColumn2.Width = 200;
            this.treeView.Columns.Add(treeColumn1);
            this.treeView.Columns.Add(treeColumn2);
            this.treeView.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeView.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeView.FullRowSelect = true;
            this.treeView.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Model = null;
            this.treeView.Name = "treeView";
            this.treeView.NodeControls.Add(this.nodeColorBox);
            this.treeView.NodeControls.Add(this.nodeTextBox);
            this.treeView.SelectedNode = null;
            this.treeView.ShowNodeToolTips = true;
            this.treeView.Size = new System.Drawing.Size(202, 326);
            this.treeView.TabIndex = 1;
            this.treeView.Text = "treeViewAdv1";
            this.treeView.UseColumns = true;
            this.treeView.SelectionChanged += new System.EventHandler(this.TaskTableListView_SelectedIndexChanged);
            this.treeView.Click += new System.EventHandler(this.treeView_Click);
            this.treeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseClick);
            // 
            // nodeColorBox
            // 
            this.nodeColorBox.DataPropertyName = "Color";
            // 
            // nodeTextBox
            // 
            this.nodeTextBox.Column = 1;
            this.nodeTextBox.DataPropertyName = "Text";
            // 
            // TablestabPage
            // 
            this.TablestabPage.Controls.Add(this.TablestabControl);
            this.TablestabPage.Location = new System.Drawing.Point(4, 22);
            this.TablestabPage.Name = "TablestabPage";
            this.TablestabPage.Padding = new System.Windows.Forms.Padding(3);
            this.TablestabPage.Size = new System.Drawing.Size(202, 325);
            this.TablestabPage.TabIndex = 2;
            this.TablestabPage.Text = "Tables";
            this.TablestabPage.UseVisualStyleBackColor = true;
            // 
            // TablestabControl
            // 
            this.TablestabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TablestabControl.Controls.Add(this.tabPage1);
            this.TablestabControl.Controls.Add(this.tabPage2);
            this.TablestabControl.Controls.Add(this.tabPage3);
            this.TablestabControl.Controls.Add(this.tabPage4);
            this.TablestabControl.Location = new System.Drawing.Point(0, 3);
            this.TablestabControl.Multiline = true;
            this.TablestabControl.Name = "TablestabControl";
            this.TablestabControl.SelectedIndex = 0;
            this.TablestabControl.Size = new System.Drawing.Size(199, 321);
            this.TablestabControl.TabIndex = 12;
            this.TablestabControl.SelectedIndexChanged += new System.EventHandler(this.TaskTableListView_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.TaskTableListView);
            this.tabPage1.Location = new System.Drawing.Point(4, 40);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(191, 277);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Task";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // TaskTableListView
            // 
            this.TaskTableListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TaskTableListView.FullRowSelect = true;
            this.TaskTableListView.Location = new System.Drawing.Point(3, 8);
            this.TaskTableListView.Name = "TaskTableListView";
            this.TaskTableListView.Size = new System.Drawing.Size(188, 262);
            this.TaskTableListView.TabIndex = 1;
            this.TaskTableListView.UseCompatibleStateImageBehavior = false;
            this.TaskTableListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TaskTableListView_MouseClick);
            this.TaskTableListView.SelectedIndexChanged += new System.EventHandler(this.TaskTableListView_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.TaskCategoryTableListView);
            this.tabPage2.Location = new System.Drawing.Point(4, 40);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(191, 277);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Task Category";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // TaskCategoryTableListView
            // 
            this.TaskCategoryTableListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TaskCategoryTableListView.FullRowSelect = true;
            this.TaskCategoryTableListView.Location = new System.Drawing.Point(3, 8);
            this.TaskCategoryTableListView.Name = "TaskCategoryTableListView";
            this.TaskCategoryTableListView.Size = new System.Drawing.Size(188, 262);
            this.TaskCategoryTableListView.TabIndex = 2;
            this.TaskCategoryTableListView.UseCompatibleStateImageBehavior = false;
            this.TaskCategoryTableListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TaskCategoryTableListView_MouseClick);
            this.TaskCategoryTableListView.SelectedIndexChanged += new System.EventHandler(this.TaskTableListView_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.ProjectTableListView);
            this.tabPage3.Location = new System.Drawing.Point(4, 40);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(191, 277);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Project";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // ProjectTableListView
            // 
            this.ProjectTableListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ProjectTableListView.FullRowSelect = true;
            this.ProjectTableListView.Location = new System.Drawing.Point(3, 8);
            this.ProjectTableListView.Name = "ProjectTableListView";
            this.ProjectTableListView.Size = new System.Drawing.Size(188, 262);
            this.ProjectTableListView.TabIndex = 2;
            this.ProjectTableListView.UseCompatibleStateImageBehavior = false;
            this.ProjectTableListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ProjectTableListView_MouseClick);
            this.ProjectTableListView.SelectedIndexChanged += new System.EventHandler(this.TaskTableListView_SelectedIndexChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.ClientTableListView);
            this.tabPage4.Location = new System.Drawing.Point(4, 40);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(191, 277);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "Client";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // ClientTableListView
            // 
            this.ClientTableListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientTableListView.FullRowSelect = true;
            this.ClientTableListView.Location = new System.Drawing.Point(3, 8);
            this.ClientTableListView.Name = "ClientTableListView";
            this.ClientTableListView.Size = new System.Drawing.Size(188, 262);
            this.ClientTableListView.TabIndex = 3;
            this.ClientTableListView.UseCompatibleStateImageBehavior = false;
            this.ClientTableListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ClientTableListView_MouseClick);
            this.ClientTableListView.SelectedIndexChanged += new System.EventHandler(this.TaskTableListView_SelectedIndexChanged);
            // 
            // CustomPropertiesPage
            // 
            this.CustomPropertiesPage.Controls.Add(this.CustomPropertiestabControl);
            this.CustomPropertiesPage.Location = new System.Drawing.Point(4, 22);
            this.CustomPropertiesPage.Name = "CustomPropertiesPage";
            this.CustomPropertiesPage.Padding = new System.Windows.Forms.Padding(3);
            this.CustomPropertiesPage.Size = new System.Drawing.Size(202, 325);
            this.CustomPropertiesPage.TabIndex = 1;
            this.CustomPropertiesPage.Text = "Custom Variables";
            this.CustomPropertiesPage.UseVisualStyleBackColor = true;
            // 
            // CustomPropertiestabControl
            // 
            this.CustomPropertiestabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CustomPropertiestabControl.Controls.Add(this.TasktabPage);
            this.CustomPropertiestabControl.Controls.Add(this.TaskCattabPage);
            this.CustomPropertiestabControl.Controls.Add(this.ProjecttabPage);
            this.CustomPropertiestabControl.Controls.Add(this.ClienttabPage);
            this.CustomPropertiestabControl.Controls.Add(this.GeneraltabPage);
            this.CustomPropertiestabControl.Location = new System.Drawing.Point(0, 3);
            this.CustomPropertiestabControl.Multiline = true;
            this.CustomPropertiestabControl.Name = "CustomPropertiestabControl";
            this.CustomPropertiestabControl.SelectedIndex = 0;
            this.CustomPropertiestabControl.Size = new System.Drawing.Size(199, 321);
            this.CustomPropertiestabControl.TabIndex = 11;
            this.CustomPropertiestabControl.SelectedIndexChanged += new System.EventHandler(this.TaskTableListView_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(117, 70);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.addToolStripMenuItem.Text = "Add";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // TasktabPage
            // 
            this.TasktabPage.Controls.Add(this.TaskCustomPropertiesListView);
            this.TasktabPage.Location = new System.Drawing.Point(4, 40);
            this.TasktabPage.Name = "TasktabPage";
            this.TasktabPage.Padding = new System.Windows.Forms.Padding(3);
            this.TasktabPage.Size = new System.Drawing.Size(191, 277);
            this.TasktabPage.TabIndex = 0;
            this.TasktabPage.Text = "Task";
            this.TasktabPage.UseVisualStyleBackColor = true;
            // 
            // TaskCustomPropertiesListView
            // 
            this.TaskCustomPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TaskCustomPropertiesListView.FullRowSelect = true;
            this.TaskCustomPropertiesListView.Location = new System.Drawing.Point(3, 8);
            this.TaskCustomPropertiesListView.Name = "TaskCustomPropertiesListView";
            this.TaskCustomPropertiesListView.Size = new System.Drawing.Size(188, 262);
            this.TaskCustomPropertiesListView.TabIndex = 1;
            this.TaskCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
            this.TaskCustomPropertiesListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TaskCustomPropertiesListView_MouseClick);
            this.TaskCustomPropertiesListView.SelectedIndexChanged += new System.EventHandler(this.TaskTableListView_SelectedIndexChanged);
            // 
            // TaskCattabPage
            // 
            this.TaskCattabPage.Controls.Add(this.TaskCatCustomPropertiesListView);
            this.TaskCattabPage.Location = new System.Drawing.Point(4, 40);
            this.TaskCattabPage.Name = "TaskCattabPage";
            this.TaskCattabPage.Padding = new System.Windows.Forms.Padding(3);
            this.TaskCattabPage.Size = new System.Drawing.Size(191, 277);
            this.TaskCattabPage.TabIndex = 1;
            this.TaskCattabPage.Text = "Task Category";
            this.TaskCattabPage.UseVisualStyleBackColor = true;
            // 
            // TaskCatCustomPropertiesListView
            // 
            this.TaskCatCustomPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TaskCatCustomPropertiesListView.FullRowSelect = true;
            this.TaskCatCustomPropertiesListView.Location = new System.Drawing.Point(3, 8);
            this.TaskCatCustomPropertiesListView.Name = "TaskCatCustomPropertiesListView";
            this.TaskCatCustomPropertiesListView.Size = new System.Drawing.Size(188, 262);
            this.TaskCatCustomPropertiesListView.TabIndex = 2;
            this.TaskCatCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
            this.TaskCatCustomPropertiesListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TaskCatCustomPropertiesListView_MouseClick);
            this.TaskCatCustomPropertiesListView.SelectedIndexChanged += new System.EventHandler(this.TaskTableListView_SelectedIndexChanged);
            // 
            // ProjecttabPage
            // 
            this.ProjecttabPage.Controls.Add(this.ProjectCustomPropertiesListView);
            this.ProjecttabPage.Location = new System.Drawing.Point(4, 40);
            this.ProjecttabPage.Name = "ProjecttabPage";
            this.ProjecttabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ProjecttabPage.Size = new System.Drawing.Size(191, 277);
            this.ProjecttabPage.TabIndex = 2;
            this.ProjecttabPage.Text = "Project";
            this.ProjecttabPage.UseVisualStyleBackColor = true;
            // 
            // ProjectCustomPropertiesListView
            // 
            this.ProjectCustomPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ProjectCustomPropertiesListView.FullRowSelect = true;
            this.ProjectCustomPropertiesListView.Location = new System.Drawing.Point(3, 8);
            this.ProjectCustomPropertiesListView.Name = "ProjectCustomPropertiesListView";
            this.ProjectCustomPropertiesListView.Size = new System.Drawing.Size(188, 262);
            this.ProjectCustomPropertiesListView.TabIndex = 2;
            this.ProjectCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
            this.ProjectCustomPropertiesListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ProjectCustomPropertiesListView_MouseClick);
            this.ProjectCustomPropertiesListView.SelectedIndexChanged += new System.EventHandler(this.TaskTableListView_SelectedIndexChanged);
            // 
            // ClienttabPage
            // 
            this.ClienttabPage.Controls.Add(this.ClientCustomPropertiesListView);
            this.ClienttabPage.Location = new System.Drawing.Point(4, 40);
            this.ClienttabPage.Name = "ClienttabPage";
            this.ClienttabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ClienttabPage.Size = new System.Drawing.Size(191, 277);
            this.ClienttabPage.TabIndex = 4;
            this.ClienttabPage.Text = "Client";
            this.ClienttabPage.UseVisualStyleBackColor = true;
            // 
            // ClientCustomPropertiesListView
            // 
            this.ClientCustomPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientCustomPropertiesListView.FullRowSelect = true;
            this.ClientCustomPropertiesListView.Location = new System.Drawing.Point(3, 8);
            this.ClientCustomPropertiesListView.Name = "ClientCustomPropertiesListView";
            this.ClientCustomPropertiesListView.Size = new System.Drawing.Size(188, 262);
            this.ClientCustomPropertiesListView.TabIndex = 3;
            this.ClientCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
            this.ClientCustomPropertiesListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ClientCustomPropertiesListView_MouseClick);
            this.ClientCustomPropertiesListView.SelectedIndexChanged += new System.EventHandler(this.TaskTableListView_SelectedIndexChanged);
            // 
            // GeneraltabPage
            // 
            this.GeneraltabPage.Controls.Add(this.GeneralCustomPropertiesListView);
            this.GeneraltabPage.Location = new System.Drawing.Point(4, 40);
            this.GeneraltabPage.Name = "GeneraltabPage";
            this.GeneraltabPage.Padding = new System.Windows.Forms.Padding(3);
            this.GeneraltabPage.Size = new System.Drawing.Size(191, 277);
            this.GeneraltabPage.TabIndex = 3;
            this.GeneraltabPage.Text = "General";
            this.GeneraltabPage.UseVisualStyleBackColor = true;
            // 
            // GeneralCustomPropertiesListView
            // 
            this.GeneralCustomPropertiesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GeneralCustomPropertiesListView.FullRowSelect = true;
            this.GeneralCustomPropertiesListView.Location = new System.Drawing.Point(3, 8);
            this.GeneralCustomPropertiesListView.Name = "GeneralCustomPropertiesListView";
            this.GeneralCustomPropertiesListView.Size = new System.Drawing.Size(188, 262);
            this.GeneralCustomPropertiesListView.TabIndex = 2;
            this.GeneralCustomPropertiesListView.UseCompatibleStateImageBehavior = false;
            this.GeneralCustomPropertiesListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GeneralCustomPropertiesListView_MouseClick);
            this.GeneralCustomPropertiesListView.SelectedIndexChanged += new System.EventHandler(this.TaskTableListView_SelectedIndexChanged);
            // 
            // Deletebutton
            // 
            this.Deletebutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Deletebutton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Deletebutton.Location = new System.Drawing.Point(3, 94);
            this.Deletebutton.Name = "Deletebutton";
            this.Deletebutton.Size = new System.Drawing.Size(128, 23);
            this.Deletebutton.TabIndex = 10;
            this.Deletebutton.Text = "Delete";
            this.Deletebutton.UseVisualStyleBackColor = true;
            this.Deletebutton.Click += new System.EventHandler(this.Deletebutton_Click);
            // 
            // Addbutton
            // 
            this.Addbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Addbutton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Addbutton.Location = new System.Drawing.Point(3, 36);
            this.Addbutton.Name = "Addbutton";
            this.Addbutton.Size = new System.Drawing.Size(128, 23);
            this.Addbutton.TabIndex = 8;
            this.Addbutton.Text = "Add";
            this.Addbutton.UseVisualStyleBackColor = true;
            this.Addbutton.Click += new System.EventHandler(this.Addbutton_Click);
            // 
            // Editbutton
            // 
            this.Editbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Editbutton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Editbutton.Location = new System.Drawing.Point(3, 65);
            this.Editbutton.Name = "Editbutton";
            this.Editbutton.Size = new System.Drawing.Size(128, 23);
            this.Editbutton.TabIndex = 9;
            this.Editbutton.Text = "Edit";
            this.Editbutton.UseVisualStyleBackColor = true;
            this.Editbutton.Click += new System.EventHandler(this.Editbutton_Click);
            // 
            // ShowVariablesbutton
            // 
            this.ShowVariablesbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShowVariablesbutton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ShowVariablesbutton.Location = new System.Drawing.Point(3, 133);
            this.ShowVariablesbutton.Name = "ShowVariablesbutton";
            this.ShowVariablesbutton.Size = new System.Drawing.Size(128, 23);
            this.ShowVariablesbutton.TabIndex = 11;
            this.ShowVariablesbutton.Text = "Show Variables";
            this.ShowVariablesbutton.UseVisualStyleBackColor = true;
            this.ShowVariablesbutton.Click += new System.EventHandler(this.ShowVariablesbutton_Click);
            // 
            // DocumentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.ShowVariablesbutton);
            this.Controls.Add(this.Deletebutton);
            this.Controls.Add(this.Addbutton);
            this.Controls.Add(this.Editbutton);
            this.Controls.Add(this.DocumentCustProptabControl);
            this.Name = "DocumentControl";
            this.Size = new System.Drawing.Size(350, 350);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DocumentControl_Paint);
            this.Resize += new System.EventHandler(this.DocumentControl_Resize);
            this.DocumentCustProptabControl.ResumeLayout(false);
            this.DocumentPage.ResumeLayout(false);
            this.TablestabPage.ResumeLayout(false);
            this.TablestabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.CustomPropertiesPage.ResumeLayout(false);
            this.CustomPropertiestabControl.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.TasktabPage.ResumeLayout(false);
            this.TaskCattabPage.ResumeLayout(false);
            this.ProjecttabPage.ResumeLayout(false);
            this.ClienttabPage.ResumeLayout(false);
            this.GeneraltabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region Set Button texts

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Sets the button text to the selected items context
        /// </summary>
        /// <param name="IsItemSelected">
        /// if true an item is selected so the edit and delete button should be visible
        /// otherwise the edit and delete buttons shoudl not be visible.
        /// </param>
        // ------------------------------------------------------------------------------------------
        private void SetToolStripButtonsBasedifItemisSelected(bool IsItemSelected)
        {
            // The menu offers either Add alone or Edit and Delete together, never all three.
            // Visibility is set here just before each contextMenuStrip1.Show call.
            if (IsItemSelected)
            {
                // The list-view right-click handlers always pass true, so the menu on those lists
                // shows only Edit and Delete. On the tree, Add appears only when no node is
                // selected.
                this.addToolStripMenuItem.Visible = false;
                this.editToolStripMenuItem.Visible = true;
                this.deleteToolStripMenuItem.Visible = true;
            }
            else
            {
                // Shown when nothing is selected; the Add menu item calls Addbutton_Click for
                // whichever page is active.
                this.addToolStripMenuItem.Visible = true;
                this.editToolStripMenuItem.Visible = false;
                this.deleteToolStripMenuItem.Visible = false;
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Sets buttons base on visible list and selected item
        /// </summary>
        // ------------------------------------------------------------------------------------------
        private void SetButtonsBasedOnVisibleListAndSelectedItem()
        {
            // The outer tab index picks the page: 0 is the document tree, 1 the Tables page and 2
            // the Custom Variables page, in the order the pages were added to
            // DocumentCustProptabControl. Any other index leaves the buttons as they are.
            int SelectedTabIndex = DocumentCustProptabControl.SelectedIndex;
            switch (SelectedTabIndex)
            {
                case 0:
                    {
                        // The tree is checked through SelectedNodes, so one or more selected nodes
                        // enable Edit and Delete. Both of those then act on SelectedNode only.
                        if (treeView.SelectedNodes.Count == 0)
                        {
                            // In every branch of this method Add stays enabled; only Edit and
                            // Delete follow the selection.
                            Addbutton.Enabled = true;
                            Editbutton.Enabled = false;
                            Deletebutton.Enabled = false;
                        }
                        else
                        {
                            Addbutton.Enabled = true;
                            Editbutton.Enabled = true;
                            Deletebutton.Enabled = true;
                        }
                        break;
                    }
                case 1:
                    {
                        // Inner indices 0 to 3 match the Task, Task Category, Project and Client
                        // table pages, in the order they were added to TablestabControl.
                        switch (TablestabControl.SelectedIndex)
                        {
                            case 0:
                                {
                                    // One selected row is enough to enable Edit and Delete on the
                                    // Task tables page.
                                    if (TaskTableListView.SelectedIndices.Count == 0)
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = false;
                                        Deletebutton.Enabled = false;
                                    }
                                    else 
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = true;
                                        Deletebutton.Enabled = true;
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    // The same rule applies to the Task Category tables list.
                                    if (TaskCategoryTableListView.SelectedIndices.Count == 0)
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = false;
                                        Deletebutton.Enabled = false;
                                    }
                                    else
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = true;
                                        Deletebutton.Enabled = true;
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    // The same rule applies to the Project tables list.
                                    if (ProjectTableListView.SelectedIndices.Count == 0)
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = false;
                                        Deletebutton.Enabled = false;
                                    }
                                    else 
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = true;
                                        Deletebutton.Enabled = true;
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    // The same rule applies to the Client tables list.
                                    if(ClientTableListView.SelectedIndices.Count == 0)
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = false;
                                        Deletebutton.Enabled = false;
                                    }
                                    else 
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = true;
                                        Deletebutton.Enabled = true;
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                case 2:
                    {
                        // Indices 0 to 4 follow the order the pages were added to
                        // CustomPropertiestabControl: Task, Task Category, Project, Client,
                        // General. GeneraltabPage has TabIndex 3, but SelectedIndex follows page
                        // order, so General is index 4.
                        switch (CustomPropertiestabControl.SelectedIndex)
                        {
                            case 0:
                                {
                                    // Task variables: Edit and Delete need a selected row.
                                    if (TaskCustomPropertiesListView.SelectedIndices.Count == 0)
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = false;
                                        Deletebutton.Enabled = false;
                                    }
                                    else 
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = true;
                                        Deletebutton.Enabled = true;
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    // Task Category variables: the same selection rule.
                                    if (TaskCatCustomPropertiesListView.SelectedIndices.Count == 0)
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = false;
                                        Deletebutton.Enabled = false;
                                    }
                                    else
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = true;
                                        Deletebutton.Enabled = true;
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    // Project variables: the same selection rule.
                                    if (ProjectCustomPropertiesListView.SelectedIndices.Count == 0)
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = false;
                                        Deletebutton.Enabled = false;
                                    }
                                    else 
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = true;
                                        Deletebutton.Enabled = true;
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    // Client variables: the same selection rule.
                                    if(ClientCustomPropertiesListView.SelectedIndices.Count == 0)
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = false;
                                        Deletebutton.Enabled = false;
                                    }
                                    else 
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = true;
                                        Deletebutton.Enabled = true;
                                    }
                                    break;
                                }
                            case 4:
                                {
                                    // General variables, backed by the All level: the same
                                    // selection rule.
                                    if(GeneralCustomPropertiesListView.SelectedIndices.Count == 0)
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = false;
                                        Deletebutton.Enabled = false;
                                    }
                                    else 
                                    {
                                        Addbutton.Enabled = true;
                                        Editbutton.Enabled = true;
                                        Deletebutton.Enabled = true;
                                    }
                                    break;
                                }
                        }
                        break;
                    }
            }
        }
        #endregion

        #region Button Events

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Add Button event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        // ------------------------------------------------------------------------------------------
        private void Addbutton_Click(object sender, EventArgs e)
        {
            // The whole add path runs in one try block. Any exception from the forms or the
            // manager is shown as its full ToString text in a message box, and the remaining steps
            // of the handler do not run.
            try
            {
                // Only the form for the active page is created. The others stay null, so the
                // Dispose calls after the switch skip them.
                IxlaVo.ProgramName1.Objects.Forms.DocumentExportProjectForm DPF = null;
                IxlaVo.ProgramName1.Objects.Forms.TableForm TF = null;
                IxlaVo.ProgramName1.Objects.Forms.CustomPropertyForm CPF = null;
                // Same page numbering as in SetButtonsBasedOnVisibleListAndSelectedItem: 0
                // documents, 1 tables, 2 custom variables.
                int SelectedTabIndex = DocumentCustProptabControl.SelectedIndex;
                switch (SelectedTabIndex)
                {
                    case 0:
                        {
                            // A new, empty ExportDocument is the starting value. Clients and
                            // projects come from TM, and custom properties and tables come from
                            // DM, all at click time; the standard properties come from the DSP
                            // cached by SetPropertiesLists.
                            DPF = new IxlaVo.ProgramName1.Objects.Forms.DocumentExportProjectForm(MainConfig, 
                                new ExportDocument(), 
                                TM.GetAllClients(), 
                                TM.GetAllProjects(), 
                                DM.GetDocumentCustomProperties(), 
                                DSP, 
                                DM.GetDocumentTables());
                            // Nothing changes unless the dialog returns OK. Cancel leaves the
                            // manager, the saved list and the tree untouched.
                            if (DPF.ShowDialog() == DialogResult.OK)
                            {
                                ExportDocument EPD = DPF.GetSelectedDocumentExportProject();
                                // Every document added here is given the plug-in name "Word". The
                                // edit path does not set this value again.
                                EPD.ExportPluginidName = "Word";
                                // The form's result is handed to the manager first. The event that
                                // follows lets subscribers react to the changed document set
                                // before the list is saved and the tree rebuilt.
                                DM.AddDocument(DPF.GetSelectedDocumentExportProject());
                                // The event field stays null until a host attaches a handler, so
                                // it is raised only when someone is listening.
                                if (ExportDocumentNameChanged != null)
                                    ExportDocumentNameChanged();
                                // Saved before the rebuild. SetDocumentTree then reads
                                // DM.GetDocumentList, so the tree shows the manager's current
                                // list, including the new document.
                                DM.SaveDocumentProjectList();
                                SetDocumentTree();
                            }
                            break;
                        }
                    case 1:
                        {
                            // The inner tab decides the hierarchy level passed to TableForm. The
                            // same index is read again after the dialog to choose where the result
                            // goes; the modal dialog blocks input to this control in between, so
                            // the index cannot change.
                            switch(TablestabControl.SelectedIndex)
                            {
                                case 0:
                                    {
                                        // Each TableForm gets the manager itself, a new
                                        // TableProperties, and fresh standard and custom property
                                        // lists. Only the level argument differs between the four
                                        // branches.
                                        TF = new IxlaVo.ProgramName1.Objects.Forms.TableForm(MainConfig, DM, 
                                            new TableProperties(), 
                                            DM.GetDocumentStandardProperties(),
                                            DM.GetDocumentCustomProperties(),
                                            PrememberHierachyUnits.Task);
                                        break;
                                    }
                                case 1:
                                    {
                                        TF = new IxlaVo.ProgramName1.Objects.Forms.TableForm(MainConfig, DM,
                                         new TableProperties(),
                                         DM.GetDocumentStandardProperties(),
                                         DM.GetDocumentCustomProperties(),
                                         PrememberHierachyUnits.TaskCategory);
                                        break;
                                    }
                                case 2:
                                    {
                                        TF = new IxlaVo.ProgramName1.Objects.Forms.TableForm(MainConfig, DM,
                                         new TableProperties(),
                                         DM.GetDocumentStandardProperties(),
                                         DM.GetDocumentCustomProperties(),
                                         PrememberHierachyUnits.Project);
                                        break;
                                    }
                                case 3:
                                    {
                                        TF = new IxlaVo.ProgramName1.Objects.Forms.TableForm(MainConfig, DM,
                                         new TableProperties(),
                                         DM.GetDocumentStandardProperties(),
                                         DM.GetDocumentCustomProperties(),
                                         PrememberHierachyUnits.Client);
                                        break;
                                    }
                            }
                            // After OK, the same inner index picks the add call, list reload and
                            // view refill for that level.
                            if (TF.ShowDialog() == DialogResult.OK)
                            {
                                switch (TablestabControl.SelectedIndex)
                                {
                                    case 0:
                                        {
                                            // Add, then re-read the whole Task list into
                                            // DT.TaskTables and refill the view from it, so rows
                                            // and DT entries stay index-aligned. The table list is
                                            // saved last.
                                            DM.AddDocumentTablePropery(PrememberHierachyUnits.Task, TF.GetSelectedTableProperties());
                                            DT.TaskTables = DM.GetDocumentTablePropertiesList(PrememberHierachyUnits.Task);
                                            SetListTableListView(TaskTableListView, DT.TaskTables);
                                            DM.SaveDocumentTableList();
                                            break;
                                        }
                                    case 1:
                                        {
                                            // Same add, reload, refill and save sequence for the
                                            // Task Category level.
                                            DM.AddDocumentTablePropery(PrememberHierachyUnits.TaskCategory, TF.GetSelectedTableProperties());
                                            DT.TaskCategoryTables = DM.GetDocumentTablePropertiesList(PrememberHierachyUnits.TaskCategory);
                                            SetListTableListView(TaskCategoryTableListView, DT.TaskCategoryTables);
                                            DM.SaveDocumentTableList();
                                            break;
                                        }
                                    case 2:
                                        {
                                            // Same sequence for the Project level.
                                            DM.AddDocumentTablePropery(PrememberHierachyUnits.Project, TF.GetSelectedTableProperties());
                                            DT.ProjectTables = DM.GetDocumentTablePropertiesList(PrememberHierachyUnits.Project);
                                            SetListTableListView(ProjectTableListView, DT.ProjectTables);
                                            DM.SaveDocumentTableList();
                                            break;
                                        }
                                    case 3:
                                        {
                                            // Same sequence for the Client level.
                                            DM.AddDocumentTablePropery(PrememberHierachyUnits.Client, TF.GetSelectedTableProperties());
                                            DT.ClientTables = DM.GetDocumentTablePropertiesList(PrememberHierachyUnits.Client);
                                            SetListTableListView(ClientTableListView, DT.ClientTables);
                                            DM.SaveDocumentTableList();
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    case 2:
                        {
                            // The inner custom properties tab picks one of five levels, index 4
                            // being All. As with tables, it is read once to build the form and
                            // once after OK.
                            switch (CustomPropertiestabControl.SelectedIndex)
                            {
                                case 0:
                                    {
                                        // CustomPropertyForm receives the manager, a new
                                        // CustomProperty and the level to edit it under.
                                        CPF = new IxlaVo.ProgramName1.Objects.Forms.CustomPropertyForm(DM, 
                                            new CustomProperty(), 
                                            PrememberHierachyUnits.Task);
                                        break;
                                    }
                                case 1:
                                    {
                                        CPF = new IxlaVo.ProgramName1.Objects.Forms.CustomPropertyForm(DM,
                                            new CustomProperty(),
                                            PrememberHierachyUnits.TaskCategory);
                                        break;
                                    }
                                case 2:
                                    {
                                        CPF = new IxlaVo.ProgramName1.Objects.Forms.CustomPropertyForm(DM,
                                           new CustomProperty(),
                                           PrememberHierachyUnits.Project);
                                        break;
                                    }
                                case 3:
                                    {
                                        CPF = new IxlaVo.ProgramName1.Objects.Forms.CustomPropertyForm(DM,
                                           new CustomProperty(),
                                           PrememberHierachyUnits.Client);
                                        break;
                                    }
                                case 4:
                                    {
                                        // The General tab edits All-level properties, so the form
                                        // is opened with PrememberHierachyUnits.All.
                                        CPF = new IxlaVo.ProgramName1.Objects.Forms.CustomPropertyForm(DM,
                                          new CustomProperty(),
                                          PrememberHierachyUnits.All);
                                        break;
                                    }
                            }
                            // Only OK stores the new property; any other result just falls through
                            // to the Dispose calls.
                            if (CPF.ShowDialog() == DialogResult.OK)
                            {
                                switch (CustomPropertiestabControl.SelectedIndex)
                                {
                                    case 0:
                                        {
                                            // Add, re-read the Task list into its field, refill
                                            // the view, then save the whole custom property list
                                            // through SaveDocumentCustomPropertyList.
                                            DM.AddDocumentCustomProperty(PrememberHierachyUnits.Task, CPF.GetCustomProperty());
                                            TaskCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Task);
                                            SetTaskCustomPropertiesListview();
                                            DM.SaveDocumentCustomPropertyList();
                                            break;
                                        }
                                    case 1:
                                        {
                                            // Same sequence for the Task Category level.
                                            DM.AddDocumentCustomProperty(PrememberHierachyUnits.TaskCategory, CPF.GetCustomProperty());
                                            TaskCatCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.TaskCategory);
                                            SetTaskCatCustomPropertiesListview();
                                            DM.SaveDocumentCustomPropertyList();
                                            break;
                                        }
                                    case 2:
                                        {
                                            // Same sequence for the Project level.
                                            DM.AddDocumentCustomProperty(PrememberHierachyUnits.Project, CPF.GetCustomProperty());
                                            ProjectCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Project);
                                            SetProjectCustomPropertiesListview();
                                            DM.SaveDocumentCustomPropertyList();
                                            break;
                                        }
                                    case 3:
                                        {
                                            // Same sequence for the Client level.
                                            DM.AddDocumentCustomProperty(PrememberHierachyUnits.Client, CPF.GetCustomProperty());
                                            ClientCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Client);
                                            SetClientCustomPropertiesListview();
                                            DM.SaveDocumentCustomPropertyList();
                                            break;
                                        }
                                    case 4:
                                        {
                                            // Same sequence for the All level, which refills the
                                            // General tab.
                                            DM.AddDocumentCustomProperty(PrememberHierachyUnits.All, CPF.GetCustomProperty());
                                            GeneralCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.All);
                                            SetGeneralCustomPropertiesListview();
                                            DM.SaveDocumentCustomPropertyList();
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                }
                // Whichever form was created is disposed once the chosen branch finishes, whether
                // or not the dialog returned OK.
                if (DPF != null) DPF.Dispose();
                if (TF != null) TF.Dispose();
                if (CPF != null) CPF.Dispose();
            }
            catch (Exception exe)
            {
                // Shows the full exception text, including its stack trace, and then leaves the
                // handler.
                MessageBox.Show(exe.ToString());
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Delete Button event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void Deletebutton_Click(object sender, EventArgs e)
        {
            // SelectedList, TPL and PHV are chosen together in the table case, so one shared block
            // can check the selection, confirm and delete. Every inner case replaces the initial
            // Task value of PHV.
            ListView SelectedList = null;
            TablePropertiesList TPL = null;
            PrememberHierachyUnits PHV = PrememberHierachyUnits.Task;

            int SelectedTabIndex = DocumentCustProptabControl.SelectedIndex;
            switch (SelectedTabIndex)
            {
                case 0:
                    {
                        // The question is asked before the selection is checked, so with no node
                        // selected a Yes changes nothing.
                        if (MessageBox.Show("Are you sure you want to delete this document ?", "Delete Document", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (treeView.SelectedNode == null)
                                break;
                            // TreeViewAdv wraps each model node in a TreeNodeAdv whose Tag is that
                            // model node. The cast recovers the Node added by SetDocumentTree,
                            // with the document ID in its Name.
                            Node   nodetmp = treeView.SelectedNode.Tag as Node;

                            if (nodetmp.Name == null)
                                break;
                            // The ID text written by SetDocumentTree is parsed back (for example
                            // "12" becomes 12) and identifies the document to the manager.
                            DM.DeleteDocument(Convert.ToInt32(nodetmp.Name));
                            // Subscribers are told before the save and the rebuild, in the same
                            // order as the add path.
                            if (ExportDocumentNameChanged != null)
                                ExportDocumentNameChanged();
                            DM.SaveDocumentProjectList();
                            SetDocumentTree();
                        }
                        break;
                    }
                case 1:
                    {
                        // The same inner index mapping as in the add path selects the view, the DT
                        // list and the level for the shared block below.
                        switch (TablestabControl.SelectedIndex)
                        {
                            case 0:
                                {
                                    SelectedList = TaskTableListView;
                                    TPL = DT.TaskTables;
                                    PHV = PrememberHierachyUnits.Task;
                                    break;
                                }
                            case 1:
                                {
                                    SelectedList = TaskCategoryTableListView;
                                    TPL = DT.TaskCategoryTables;
                                    PHV = PrememberHierachyUnits.TaskCategory;
                                    break;
                                }
                            case 2:
                                {
                                    SelectedList = ProjectTableListView;
                                    TPL = DT.ProjectTables;
                                    PHV = PrememberHierachyUnits.Project;
                                    break;
                                }
                            case 3:
                                {
                                    SelectedList = ClientTableListView;
                                    TPL = DT.ClientTables;
                                    PHV = PrememberHierachyUnits.Client;
                                    break;
                                }

                        }
                        // The guards check, in order: no inner page matched, no selection
                        // collection, no selected row, or a negative index. Any of them ends the
                        // case without asking the user.
                        if (SelectedList == null)
                            break;
                        if (SelectedList.SelectedIndices == null)
                            break;
                        if (SelectedList.SelectedIndices.Count < 1)
                            break;
                        if (SelectedList.SelectedIndices[0] < 0)
                            break;

                        // The row index equals the list index because SetListTableListView fills
                        // rows in list order. With the third row selected, SelectedIndices[0] is 2
                        // and the name comes from TPL[2].
                        if (MessageBox.Show("Are you sure you want to delete the table " + TPL[SelectedList.SelectedIndices[0]].Name + "?", "Delete Table", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // The table is deleted by its id, not by its position. The level's
                            // list is then re-read, so later entries move up to match the refilled
                            // view.
                            DM.DeleteDocumentTablePropery(PHV, TPL[SelectedList.SelectedIndices[0]].id);
                            // PHV picks which DT list to replace; SelectedList already points to
                            // the matching view.
                            switch (PHV)
                            {
                                case PrememberHierachyUnits.Task:
                                    DT.TaskTables = DM.GetDocumentTablePropertiesList(PHV);
                                    SetListTableListView(SelectedList, DT.TaskTables);
                                    break;
                                case PrememberHierachyUnits.TaskCategory:
                                    DT.TaskCategoryTables = DM.GetDocumentTablePropertiesList(PHV);
                                    SetListTableListView(SelectedList, DT.TaskCategoryTables);
                                    break;
                                case PrememberHierachyUnits.Project:
                                    DT.ProjectTables = DM.GetDocumentTablePropertiesList(PHV);
                                    SetListTableListView(SelectedList, DT.ProjectTables);
                                    break;
                                case PrememberHierachyUnits.Client:
                                    DT.ClientTables = DM.GetDocumentTablePropertiesList(PHV);
                                    SetListTableListView(SelectedList, DT.ClientTables);
                                    break;
                            }
                            // Saved once after whichever of the four level refreshes ran.
                            DM.SaveDocumentTableList();
                        }
                        break;
                    }
                case 2:
                    {
                        // Custom variables repeat guard, confirm, delete by id, reload, refill and
                        // save for each level, without a shared block.
                        switch (CustomPropertiestabControl.SelectedIndex)
                        {
                            case 0:
                                {
                                    // The same three guards as in the table case stop the branch
                                    // when no Task variable row is selected.
                                    if (TaskCustomPropertiesListView.SelectedIndices == null)
                                        break;
                                    if (TaskCustomPropertiesListView.SelectedIndices.Count < 1)
                                        break;
                                    if (TaskCustomPropertiesListView.SelectedIndices[0] < 0)
                                        break;

                                     // The confirmation names the variable at the selected row,
                                     // read from the cached Task list at the same index.
                                     if (MessageBox.Show("Are you sure you want to delete the variable " + TaskCustomPropertiesList[TaskCustomPropertiesListView.SelectedIndices[0]].Name + "?", "Delete Document", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        // Deletion is by the property id. The Task list is then
                                        // re-read so its field and view agree again before saving.
                                        DM.DeleteDocumentCustomProperty(PrememberHierachyUnits.Task, TaskCustomPropertiesList[TaskCustomPropertiesListView.SelectedIndices[0]].id);
                                        TaskCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Task);
                                        SetTaskCustomPropertiesListview();
                                        DM.SaveDocumentCustomPropertyList();
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    // The same guards for the Task Category list.
                                    if (TaskCatCustomPropertiesListView.SelectedIndices == null)
                                        break;
                                    if (TaskCatCustomPropertiesListView.SelectedIndices.Count < 1)
                                        break;
                                    if (TaskCatCustomPropertiesListView.SelectedIndices[0] < 0)
                                        break;
                                     if (MessageBox.Show("Are you sure you want to delete the variable " + TaskCatCustomPropertiesList[TaskCatCustomPropertiesListView.SelectedIndices[0]].Name + "?", "Delete Document", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        // Deleted by id at the Task Category level, then reload,
                                        // refill and save.
                                        DM.DeleteDocumentCustomProperty(PrememberHierachyUnits.TaskCategory, TaskCatCustomPropertiesList[TaskCatCustomPropertiesListView.SelectedIndices[0]].id);
                                        TaskCatCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.TaskCategory);
                                        SetTaskCatCustomPropertiesListview();
                                        DM.SaveDocumentCustomPropertyList();
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    // The same guards for the Project list.
                                    if (ProjectCustomPropertiesListView.SelectedIndices == null)
                                        break;
                                    if (ProjectCustomPropertiesListView.SelectedIndices.Count < 1)
                                        break;
                                    if (ProjectCustomPropertiesListView.SelectedIndices[0] < 0)
                                        break;

                                    if (MessageBox.Show("Are you sure you want to delete the variable " + ProjectCustomPropertiesList[ProjectCustomPropertiesListView.SelectedIndices[0]].Name + "?", "Delete Document", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        // Deleted by id at the Project level, then reload, refill
                                        // and save.
                                        DM.DeleteDocumentCustomProperty(PrememberHierachyUnits.Project, ProjectCustomPropertiesList[ProjectCustomPropertiesListView.SelectedIndices[0]].id);
                                        ProjectCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Project);
                                        SetProjectCustomPropertiesListview();
                                        DM.SaveDocumentCustomPropertyList();
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    // The same guards for the Client list.
                                    if (ClientCustomPropertiesListView.SelectedIndices == null)
                                        break;
                                    if (ClientCustomPropertiesListView.SelectedIndices.Count < 1)
                                        break;
                                    if (ClientCustomPropertiesListView.SelectedIndices[0] < 0)
                                        break;

                                    if (MessageBox.Show("Are you sure you want to delete the variable " + ClientCustomPropertiesList[ClientCustomPropertiesListView.SelectedIndices[0]].Name + "?", "Delete Document", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        // Deleted by id at the Client level, then reload, refill
                                        // and save.
                                        DM.DeleteDocumentCustomProperty(PrememberHierachyUnits.Client, ClientCustomPropertiesList[ClientCustomPropertiesListView.SelectedIndices[0]].id);
                                        ClientCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Client);
                                        SetClientCustomPropertiesListview();
                                        DM.SaveDocumentCustomPropertyList();
                                    }
                                    break;
                                }
                            case 4:
                                {
                                    // The same guards for the General list.
                                    if (GeneralCustomPropertiesListView.SelectedIndices == null)
                                        break;
                                    if (GeneralCustomPropertiesListView.SelectedIndices.Count < 1)
                                        break;
                                    if (GeneralCustomPropertiesListView.SelectedIndices[0] < 0)
                                        break;

                                    if (MessageBox.Show("Are you sure you want to delete the variable " + GeneralCustomPropertiesList[GeneralCustomPropertiesListView.SelectedIndices[0]].Name + "?", "Delete Document", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        // General-tab variables are deleted at the All level, then
                                        // the All list is reloaded and the General view refilled.
                                        DM.DeleteDocumentCustomProperty(PrememberHierachyUnits.All, GeneralCustomPropertiesList[GeneralCustomPropertiesListView.SelectedIndices[0]].id);
                                        GeneralCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.All);
                                        SetGeneralCustomPropertiesListview();
                                        DM.SaveDocumentCustomPropertyList();
                                    }
                                    break;
                                }
                        }
                        break;
                    }
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Edit Button event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void Editbutton_Click(object sender, EventArgs e)
        {
            // Each form local stays null unless its branch opens a form; the Dispose calls after
            // the switch skip the null ones.
            ExportDocument EPD = null;
            IxlaVo.ProgramName1.Objects.Forms.DocumentExportProjectForm DPF = null;
            IxlaVo.ProgramName1.Objects.Forms.TableForm TF = null;
            IxlaVo.ProgramName1.Objects.Forms.CustomPropertyForm CPF = null;
            int SelectedTabIndex = DocumentCustProptabControl.SelectedIndex;
            switch (SelectedTabIndex)
            {
                case 0:
                    {
                        // With no node selected the document branch ends without opening a form.
                        if (treeView.SelectedNode == null)
                            break;
                        Node nodetmp = treeView.SelectedNode.Tag as Node;
                        if (nodetmp.Name == null)
                            break;
                        // The document is fetched from the manager by the parsed ID and handed to
                        // the form as its starting value.
                        EPD = DM.GetDocument(Convert.ToInt32(nodetmp.Name));
                        // Same dependencies as when adding: clients and projects from TM, custom
                        // properties and tables from DM, and standard properties from the cached
                        // DSP.
                        DPF = new IxlaVo.ProgramName1.Objects.Forms.DocumentExportProjectForm(MainConfig, EPD, TM.GetAllClients(), TM.GetAllProjects(), DM.GetDocumentCustomProperties(), DSP, DM.GetDocumentTables());
                        if (DPF.ShowDialog() == DialogResult.OK)
                        {
                            // The form's result replaces the stored document. Here the tree is
                            // rebuilt before the document list is saved, the reverse of the order
                            // in the add path.
                            DM.UpdateDocument(DPF.GetSelectedDocumentExportProject());
                            if (ExportDocumentNameChanged != null)
                                ExportDocumentNameChanged();
                            SetDocumentTree();
                            DM.SaveDocumentProjectList();
                        }
                        break;
                    }
                case 1:
                    {
                        switch (TablestabControl.SelectedIndex)
                        {
                            case 0:
                                {
                                    // The guards stop the Task tables branch when no row is
                                    // selected, before any list indexing happens.
                                    if (TaskTableListView.SelectedIndices == null)
                                        break;
                                    if (TaskTableListView.SelectedIndices.Count < 1)
                                        break;
                                    if (TaskTableListView.SelectedIndices[0] < 0)
                                        break;

                                    // The form starts from the DT entry at the selected row index,
                                    // which matches the row because the view was filled in list
                                    // order.
                                    TF = new IxlaVo.ProgramName1.Objects.Forms.TableForm(MainConfig, DM,
                                        DT.TaskTables[TaskTableListView.SelectedIndices[0]],
                                        DM.GetDocumentStandardProperties(),
                                        DM.GetDocumentCustomProperties(),
                                        PrememberHierachyUnits.Task);
                                    if (TF.ShowDialog() == DialogResult.OK)
                                    {
                                        // Update, re-read the Task list into DT, refill the view,
                                        // then save the table list.
                                        DM.UpdateDocumentTablePropery(PrememberHierachyUnits.Task, TF.GetSelectedTableProperties());
                                        DT.TaskTables = DM.GetDocumentTablePropertiesList(PrememberHierachyUnits.Task);
                                        SetListTableListView(TaskTableListView, DT.TaskTables);
                                        DM.SaveDocumentTableList();
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    // The same guards for the Task Category tables list.
                                    if (TaskCategoryTableListView.SelectedIndices == null)
                                        break;
                                    if (TaskCategoryTableListView.SelectedIndices.Count < 1)
                                        break;
                                    if (TaskCategoryTableListView.SelectedIndices[0] < 0)
                                        break;

                                    TF = new IxlaVo.ProgramName1.Objects.Forms.TableForm(MainConfig, DM,
                                        DT.TaskCategoryTables[TaskCategoryTableListView.SelectedIndices[0]],
                                        DM.GetDocumentStandardProperties(),
                                        DM.GetDocumentCustomProperties(),
                                        PrememberHierachyUnits.TaskCategory);
                                    if (TF.ShowDialog() == DialogResult.OK)
                                    {
                                        // Update, reload, refill and save at the Task Category
                                        // level.
                                        DM.UpdateDocumentTablePropery(PrememberHierachyUnits.TaskCategory, TF.GetSelectedTableProperties());
                                        DT.TaskCategoryTables = DM.GetDocumentTablePropertiesList(PrememberHierachyUnits.TaskCategory);
                                        SetListTableListView(TaskCategoryTableListView, DT.TaskCategoryTables);
                                        DM.SaveDocumentTableList();
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    // The same guards for the Project tables list.
                                    if (ProjectTableListView.SelectedIndices == null)
                                        break;
                                    if (ProjectTableListView.SelectedIndices.Count < 1)
                                        break;
                                    if (ProjectTableListView.SelectedIndices[0] < 0)
                                        break;

                                    TF = new IxlaVo.ProgramName1.Objects.Forms.TableForm(MainConfig, DM,
                                     DT.ProjectTables[ProjectTableListView.SelectedIndices[0]],
                                     DM.GetDocumentStandardProperties(),
                                     DM.GetDocumentCustomProperties(),
                                     PrememberHierachyUnits.Project);
                                    if (TF.ShowDialog() == DialogResult.OK)
                                    {
                                        // Update, reload, refill and save at the Project level.
                                        DM.UpdateDocumentTablePropery(PrememberHierachyUnits.Project, TF.GetSelectedTableProperties());
                                        DT.ProjectTables = DM.GetDocumentTablePropertiesList(PrememberHierachyUnits.Project);
                                        SetListTableListView(ProjectTableListView, DT.ProjectTables);
                                        DM.SaveDocumentTableList();
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    // The same guards for the Client tables list.
                                    if (ClientTableListView.SelectedIndices == null)
                                        break;
                                    if (ClientTableListView.SelectedIndices.Count < 1)
                                        break;
                                    if (ClientTableListView.SelectedIndices[0] < 0)
                                        break;
                                    TF = new IxlaVo.ProgramName1.Objects.Forms.TableForm(MainConfig, DM,
                                        DT.ClientTables[ClientTableListView.SelectedIndices[0]],
                                        DM.GetDocumentStandardProperties(),
                                        DM.GetDocumentCustomProperties(),
                                        PrememberHierachyUnits.Client);
                                    if (TF.ShowDialog() == DialogResult.OK)
                                    {
                                        // Update, reload, refill and save at the Client level.
                                        DM.UpdateDocumentTablePropery(PrememberHierachyUnits.Client, TF.GetSelectedTableProperties());
                                        DT.ClientTables = DM.GetDocumentTablePropertiesList(PrememberHierachyUnits.Client);
                                        SetListTableListView(ClientTableListView, DT.ClientTables);
                                        DM.SaveDocumentTableList();
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                case 2:
                    {
                        switch (CustomPropertiestabControl.SelectedIndex)
                        {
                            case 0:
                                {
                                    // The guards stop the Task variables branch when no row is
                                    // selected.
                                    if (TaskCustomPropertiesListView.SelectedIndices == null)
                                        break;
                                    if (TaskCustomPropertiesListView.SelectedIndices.Count < 1)
                                        break;
                                    if (TaskCustomPropertiesListView.SelectedIndices[0] < 0)
                                        break;

                                    // The form is opened on the cached list entry at the selected
                                    // row, with the Task level.
                                    CPF = new IxlaVo.ProgramName1.Objects.Forms.CustomPropertyForm(DM,
                                        TaskCustomPropertiesList[TaskCustomPropertiesListView.SelectedIndices[0]],
                                        PrememberHierachyUnits.Task
                                        );
                                    if (CPF.ShowDialog() == DialogResult.OK)
                                    {
                                        // The form's Command is compared with the Command on the
                                        // cached list entry at the selected row. When they differ,
                                        // the manager is asked to rewrite references before the
                                        // property itself is updated.
                                        if (CPF.GetCustomProperty().Command != TaskCustomPropertiesList[TaskCustomPropertiesListView.SelectedIndices[0]].Command)
                                        {
                                            // The arguments are the new Command, the old Command,
                                            // the level and the property's id. The other four
                                            // levels' lists are then re-read and refilled so their
                                            // views show any values the manager rewrote.
                                            DM.UpdatePropertyCommandInsideValues(CPF.GetCustomProperty().Command,
                                                TaskCustomPropertiesList[TaskCustomPropertiesListView.SelectedIndices[0]].Command,
                                                PrememberHierachyUnits.Task,
                                                TaskCustomPropertiesList[TaskCustomPropertiesListView.SelectedIndices[0]].id);
                                            GeneralCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.All);
                                            ClientCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Client);
                                            ProjectCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Project);
                                            TaskCatCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.TaskCategory);

                                            SetGeneralCustomPropertiesListview();
                                            SetClientCustomPropertiesListview();
                                            SetProjectCustomPropertiesListview();
                                            SetTaskCatCustomPropertiesListview();
                                        }
                                        
                                        // The edited property is stored only after the command
                                        // rewrite. The Task list is then re-read and refilled, and
                                        // the whole custom property list is saved.
                                        DM.UpdateDocumentCustomProperty(PrememberHierachyUnits.Task, CPF.GetCustomProperty());
                                        TaskCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Task);
                                        SetTaskCustomPropertiesListview();
                                        DM.SaveDocumentCustomPropertyList();
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    // The same guards for the Task Category variables list.
                                    if (TaskCatCustomPropertiesListView.SelectedIndices == null)
                                        break;
                                    if (TaskCatCustomPropertiesListView.SelectedIndices.Count < 1)
                                        break;
                                    if (TaskCatCustomPropertiesListView.SelectedIndices[0] < 0)
                                        break;

                                    CPF = new IxlaVo.ProgramName1.Objects.Forms.CustomPropertyForm(DM,
                                        TaskCatCustomPropertiesList[TaskCatCustomPropertiesListView.SelectedIndices[0]],
                                        PrememberHierachyUnits.TaskCategory);
                                    if (CPF.ShowDialog() == DialogResult.OK)
                                    {
                                        // The same Command comparison for the Task Category level,
                                        // made against the cached entry before the update.
                                        if (CPF.GetCustomProperty().Command != TaskCatCustomPropertiesList[TaskCatCustomPropertiesListView.SelectedIndices[0]].Command)
                                        {
                                            // Rewrites the references, then refreshes the General,
                                            // Client, Project and Task lists and views.
                                            DM.UpdatePropertyCommandInsideValues(CPF.GetCustomProperty().Command,
                                                TaskCatCustomPropertiesList[TaskCatCustomPropertiesListView.SelectedIndices[0]].Command,
                                                PrememberHierachyUnits.TaskCategory,
                                                TaskCatCustomPropertiesList[TaskCatCustomPropertiesListView.SelectedIndices[0]].id);
                                            GeneralCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.All);
                                            ClientCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Client);
                                            ProjectCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Project);
                                            TaskCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Task);

                                            SetGeneralCustomPropertiesListview();
                                            SetClientCustomPropertiesListview();
                                            SetProjectCustomPropertiesListview();
                                            SetTaskCustomPropertiesListview();
                                        }

                                        // Stores the Task Category property, then reloads, refills
                                        // and saves.
                                        DM.UpdateDocumentCustomProperty(PrememberHierachyUnits.TaskCategory, CPF.GetCustomProperty());
                                        TaskCatCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.TaskCategory);
                                        SetTaskCatCustomPropertiesListview();
                                        DM.SaveDocumentCustomPropertyList();
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    // The same guards for the Project variables list.
                                    if (ProjectCustomPropertiesListView.SelectedIndices == null)
                                        break;
                                    if (ProjectCustomPropertiesListView.SelectedIndices.Count < 1)
                                        break;
                                    if (ProjectCustomPropertiesListView.SelectedIndices[0] < 0)
                                        break;

                                    CPF = new IxlaVo.ProgramName1.Objects.Forms.CustomPropertyForm(DM,
                                     ProjectCustomPropertiesList[ProjectCustomPropertiesListView.SelectedIndices[0]],
                                     PrememberHierachyUnits.Project);
                                    if (CPF.ShowDialog() == DialogResult.OK)
                                    {
                                        // The same Command comparison for the Project level.
                                        if (CPF.GetCustomProperty().Command != ProjectCustomPropertiesList[ProjectCustomPropertiesListView.SelectedIndices[0]].Command)
                                        {
                                            // Rewrites the references, then refreshes every level
                                            // except Project, which is refreshed after the update
                                            // below.
                                            DM.UpdatePropertyCommandInsideValues(CPF.GetCustomProperty().Command,
                                                ProjectCustomPropertiesList[ProjectCustomPropertiesListView.SelectedIndices[0]].Command,
                                                PrememberHierachyUnits.Project,
                                                ProjectCustomPropertiesList[ProjectCustomPropertiesListView.SelectedIndices[0]].id);
                                            GeneralCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.All);
                                            ClientCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Client);
                                            TaskCatCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.TaskCategory);
                                            TaskCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Task);

                                            SetGeneralCustomPropertiesListview();
                                            SetClientCustomPropertiesListview();
                                            SetTaskCatCustomPropertiesListview();
                                            SetTaskCustomPropertiesListview();
                                        }

                                        // Stores the Project property, then reloads, refills and
                                        // saves.
                                        DM.UpdateDocumentCustomProperty(PrememberHierachyUnits.Project, CPF.GetCustomProperty());
                                        ProjectCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Project);
                                        SetProjectCustomPropertiesListview();
                                        DM.SaveDocumentCustomPropertyList();
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    // The same guards for the Client variables list.
                                    if (ClientCustomPropertiesListView.SelectedIndices == null)
                                        break;
                                    if (ClientCustomPropertiesListView.SelectedIndices.Count < 1)
                                        break;
                                    if (ClientCustomPropertiesListView.SelectedIndices[0] < 0)
                                        break;

                                    CPF = new IxlaVo.ProgramName1.Objects.Forms.CustomPropertyForm(DM,
                                        ClientCustomPropertiesList[ClientCustomPropertiesListView.SelectedIndices[0]],
                                        PrememberHierachyUnits.Client);
                                    if (CPF.ShowDialog() == DialogResult.OK)
                                    {
                                        // The same Command comparison for the Client level.
                                        if (CPF.GetCustomProperty().Command != ClientCustomPropertiesList[ClientCustomPropertiesListView.SelectedIndices[0]].Command)
                                        {
                                            // Rewrites the references, then refreshes the General,
                                            // Project, Task Category and Task views.
                                            DM.UpdatePropertyCommandInsideValues(CPF.GetCustomProperty().Command,
                                                ClientCustomPropertiesList[ClientCustomPropertiesListView.SelectedIndices[0]].Command,
                                                PrememberHierachyUnits.Client,
                                                ClientCustomPropertiesList[ClientCustomPropertiesListView.SelectedIndices[0]].id);
                                            GeneralCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.All);
                                            ProjectCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Project);
                                            TaskCatCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.TaskCategory);
                                            TaskCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Task);

                                            SetGeneralCustomPropertiesListview();
                                            SetProjectCustomPropertiesListview();
                                            SetTaskCatCustomPropertiesListview();
                                            SetTaskCustomPropertiesListview();
                                        }

                                        // Stores the Client property, then reloads, refills and
                                        // saves.
                                        DM.UpdateDocumentCustomProperty(PrememberHierachyUnits.Client, CPF.GetCustomProperty());
                                        ClientCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Client);
                                        SetClientCustomPropertiesListview();
                                        DM.SaveDocumentCustomPropertyList();
                                    }
                                    break;
                                }
                            case 4:
                                {
                                    // The same guards for the General variables list.
                                    if (GeneralCustomPropertiesListView.SelectedIndices == null)
                                        break;
                                    if (GeneralCustomPropertiesListView.SelectedIndices.Count < 1)
                                        break;
                                    if (GeneralCustomPropertiesListView.SelectedIndices[0] < 0)
                                        break;

                                    CPF = new IxlaVo.ProgramName1.Objects.Forms.CustomPropertyForm(DM,
                                    GeneralCustomPropertiesList[GeneralCustomPropertiesListView.SelectedIndices[0]],
                                    PrememberHierachyUnits.All);
                                    if (CPF.ShowDialog() == DialogResult.OK)
                                    {
                                        // The same Command comparison for the All level shown on
                                        // the General tab.
                                        if (CPF.GetCustomProperty().Command != GeneralCustomPropertiesList[GeneralCustomPropertiesListView.SelectedIndices[0]].Command)
                                        {
                                            // Rewrites the references at the All level, then
                                            // refreshes the four level-specific lists and views.
                                            DM.UpdatePropertyCommandInsideValues(CPF.GetCustomProperty().Command,
                                                GeneralCustomPropertiesList[GeneralCustomPropertiesListView.SelectedIndices[0]].Command,
                                                PrememberHierachyUnits.All,
                                                GeneralCustomPropertiesList[GeneralCustomPropertiesListView.SelectedIndices[0]].id);
                                            ClientCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Client);
                                            ProjectCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Project);
                                            TaskCatCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.TaskCategory);
                                            TaskCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.Task);

                                            SetClientCustomPropertiesListview();
                                            SetProjectCustomPropertiesListview();
                                            SetTaskCatCustomPropertiesListview();
                                            SetTaskCustomPropertiesListview();
                                        }

                                        // Stores the All-level property, then reloads the General
                                        // list, refills its view and saves.
                                        DM.UpdateDocumentCustomProperty(PrememberHierachyUnits.All, CPF.GetCustomProperty());
                                        GeneralCustomPropertiesList = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.All);
                                        SetGeneralCustomPropertiesListview();
                                        DM.SaveDocumentCustomPropertyList();
                                    }
                                    break;
                                }
                        }
                        break;
                    }
            }
            // Disposes whichever form was created once the chosen branch finishes, whatever the
            // dialog result.
            if (DPF != null) DPF.Dispose();
            if (TF != null) TF.Dispose();
            if (CPF != null) CPF.Dispose();
        }
        #endregion

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Draws lines around the documents custom propertied tab control panel
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">PaintEvent Arguments</param>
        // ------------------------------------------------------------------------------------------
        private void DocumentControl_Paint(object sender, PaintEventArgs e)
        {
            // A new pen in DarkLineColor is created for each paint and disposed once the three
            // lines are drawn.
            Pen DarkPen = new Pen((Color)DarkLineColor);

            // Top edge from the control's left side to where the tab control starts. With the
            // layout from InitializeComponent, that runs from x 0 to x 140.
            e.Graphics.DrawLine(DarkPen, 0, 0, DocumentCustProptabControl.Left, 0);
            // Left edge over the full height of the control.
            e.Graphics.DrawLine(DarkPen, 0, 0, 0, this.Height);
            // Bottom edge at Height - 1, the last visible pixel row. For a 350-pixel-high control
            // that is y = 349, again ending at the tab control's left edge.
            e.Graphics.DrawLine(DarkPen, 0, this.Height - 1, DocumentCustProptabControl.Left, this.Height - 1);
            DarkPen.Dispose();
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Add Selected Item.  This is used when the user presses the add button
        /// from the context menu strip.  This sets the add button click to true
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public void AddSelectedItem()
        {
            // Honors the button state, so a host call does nothing while Add is disabled. No code
            // in this control disables Add.
            if (Addbutton.Enabled == true)
                Addbutton_Click(this, new EventArgs());
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Delete Selected Item.  This is used when the user presses the delete button
        /// from the context menu strip.  This sets the delete button click to true
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public void DeleteSelectedItem()
        {
            // Delete is enabled only while the visible list has a selection, so this call does
            // nothing otherwise.
            if (Deletebutton.Enabled == true)
                Deletebutton_Click(this, new EventArgs());
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Edits Selected Item.  This is used when the user presses the Edit button
        /// from the context menu strip.  This sets the Edit button click to true
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public void EditSelectedItem()
        {
            // Runs the edit handler only while Edit is enabled, which
            // SetButtonsBasedOnVisibleListAndSelectedItem ties to a selection in the visible list.
            if (Editbutton.Enabled == true)
                Editbutton_Click(this, new EventArgs());
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Show Variables - Shows all variables used in exporting documents.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void ShowVariablesbutton_Click(object sender, EventArgs e)
        {
            // The variables form gets fresh standard property, custom property and table data from
            // DM, so it needs Set to have supplied a manager.
            IxlaVo.ProgramName1.Objects.Forms.ShowVariablesForm SVF = null;

            SVF = new IxlaVo.ProgramName1.Objects.Forms.ShowVariablesForm(
                DM.GetDocumentStandardProperties(),
                DM.GetDocumentCustomProperties(),
                DM.GetDocumentTables()
                );
            // Shown modally; the result is ignored and the form is disposed right after it closes.
            SVF.ShowDialog();
            SVF.Dispose();
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Set Columns Widths
        /// </summary>
        // ------------------------------------------------------------------------------------------
        private void SetColumnsWidths()
        {
            // The widths are 100, 100 and whatever remains of the Task variable view's width, so a
            // 400-pixel view gives 100, 100 and 200. The same three widths go to all five variable
            // views.
            int FirstColumnWidth = 100;
            int SecondColumnWidth = 100;
            int ThirdColumnWidth = TaskCustomPropertiesListView.Width - SecondColumnWidth - FirstColumnWidth;

            // Columns exist only after the Set...Listview methods have run. These checks skip the
            // indexers while the views have none, for example when Resize fires before Set.
            if (TaskCatCustomPropertiesListView.Columns.Count != 0)
            {
                TaskCustomPropertiesListView.Columns[0].Width = FirstColumnWidth;
                TaskCustomPropertiesListView.Columns[1].Width = SecondColumnWidth;
                TaskCustomPropertiesListView.Columns[2].Width = ThirdColumnWidth;
            }
            if (TaskCatCustomPropertiesListView.Columns.Count != 0)
            {
                TaskCatCustomPropertiesListView.Columns[0].Width = FirstColumnWidth;
                TaskCatCustomPropertiesListView.Columns[1].Width = SecondColumnWidth;
                TaskCatCustomPropertiesListView.Columns[2].Width = ThirdColumnWidth;
            }
            // Client view gets the same three widths.
            if (ClientCustomPropertiesListView.Columns.Count != 0)
            {
                ClientCustomPropertiesListView.Columns[0].Width = FirstColumnWidth;
                ClientCustomPropertiesListView.Columns[1].Width = SecondColumnWidth;
                ClientCustomPropertiesListView.Columns[2].Width = ThirdColumnWidth;
            }
            // Project view gets the same three widths.
            if (ProjectCustomPropertiesListView.Columns.Count != 0)
            {
                ProjectCustomPropertiesListView.Columns[0].Width = FirstColumnWidth;
                ProjectCustomPropertiesListView.Columns[1].Width = SecondColumnWidth;
                ProjectCustomPropertiesListView.Columns[2].Width = ThirdColumnWidth;
            }
            // General view gets the same three widths.
            if (GeneralCustomPropertiesListView.Columns.Count != 0)
            {
                GeneralCustomPropertiesListView.Columns[0].Width = FirstColumnWidth;
                GeneralCustomPropertiesListView.Columns[1].Width = SecondColumnWidth;
                GeneralCustomPropertiesListView.Columns[2].Width = ThirdColumnWidth;
            }
        }
        
        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Document Control Resize Event.  This is called wh the document control is resized.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void DocumentControl_Resize(object sender, EventArgs e)
        {
            // Runs on every resize, so the third column follows the Task view's current width. The
            // table lists keep the width they got when their column was created.
            SetColumnsWidths();
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Document Custom Property tab control click. This is called when thd document control
        /// panel is clicked,  This method is called to set the column widths in the event the document
        /// control has redisplayed its tab control.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void DocumentCustProptabControl_Click(object sender, EventArgs e)
        {
            // Reapplies the same three widths whenever the outer tab strip is clicked.
            SetColumnsWidths();
        }
        
        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Task Table List View Selected Index Changed.  This is called when an event occures on a list
        /// view item.  This method is used to change the buttons inside this control based upon
        /// the selected item.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void TaskTableListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This one handler is wired to SelectedIndexChanged of all three tab controls and
            // every list view, and to the tree's SelectionChanged. Any tab switch or selection
            // change therefore re-evaluates the buttons for whichever list is now visible.
            SetButtonsBasedOnVisibleListAndSelectedItem();
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Add Tool Strip menu Item clicked.  This is called when the add item in the tool strip menu
        /// is pressed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            // Calls the add handler directly, without the Enabled check that AddSelectedItem
            // makes. Since Add is never disabled, the outcome is the same.
            Addbutton_Click(this, new EventArgs());
            
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Edit Tool strip menu item clicked.  This is called when the edit item is pressed in the tool
        /// strip menu.  This will set the edit button as if it has been pressed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Calls the edit handler without the Enabled check. With no selection, every branch of
            // Editbutton_Click stops before opening a form.
            Editbutton_Click(this, new EventArgs());
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Delete Tool strip menu item clicked.  This is called when the delete item is pressed
        /// in the tool strip menu.  This will set the delete button as if it has been pressed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Calls the delete handler without the Enabled check. On the tree page the
            // confirmation still appears before the selection is tested.
            Deletebutton_Click(this, new EventArgs());
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Tree view clicked.  This is called when the tree view is clicked.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void treeView_Click(object sender, EventArgs e)
        {
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Mouse clicked inside the tree view.  This is called when the mouse is clicked inside the
        /// tree view.  This method is called to set the tool strip menu items on the list.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void treeView_MouseClick(object sender, MouseEventArgs e)
        {
            // Only right clicks open the menu; left clicks are left to the tree's own selection
            // handling.
            if (e.Button == MouseButtons.Right)
            {
                // The menu follows the tree selection: Edit and Delete when a node is selected,
                // Add alone otherwise. The buttons are refreshed by the same rule before the menu
                // opens.
                if (this.treeView.SelectedNode != null)
                {
                    SetToolStripButtonsBasedifItemisSelected(true);
                    SetButtonsBasedOnVisibleListAndSelectedItem();
                    // The position is relative to this control: the tab control's and the tree's
                    // offsets are added to the click point, plus 15 on y. A click at (20, 40) in
                    // the tree, with the tab control at (140, 0), shows the menu at (160, 55).
                    contextMenuStrip1.Show(this,
                        this.DocumentCustProptabControl.Left + this.treeView.Left + e.X,
                        this.treeView.Top + this.DocumentCustProptabControl.Top + e.Y + 15);
                }
                else
                {
                    // With no node selected, only Add is offered, at the same offset position.
                    SetToolStripButtonsBasedifItemisSelected(false);
                    SetButtonsBasedOnVisibleListAndSelectedItem();
                    contextMenuStrip1.Show(this,
                        this.DocumentCustProptabControl.Left + this.treeView.Left + e.X,
                        this.treeView.Top + this.DocumentCustProptabControl.Top + e.Y + 15);
                }
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Mouse clicked inside the Task Table List view.  This is called when the mouse is clicked inside the
        /// Task Table List view.  This method is called to set the tool strip menu items on the list.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void TaskTableListView_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click always offers Edit and Delete here, whether or not a row is under the
            // pointer. The menu is placed in the list view's own coordinates at the click point.
            if (e.Button == MouseButtons.Right)
            {
                SetToolStripButtonsBasedifItemisSelected(true);
                contextMenuStrip1.Show(TaskTableListView, e.X, e.Y);
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Mouse clicked inside the Task Category Table List view.  This is called when the mouse is clicked inside the
        /// Task Category Table List view.  This method is called to set the tool strip menu items on the list.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void TaskCategoryTableListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The Task Category tables list shows the same Edit and Delete menu at the
                // pointer.
                SetToolStripButtonsBasedifItemisSelected(true);
                contextMenuStrip1.Show(TaskCategoryTableListView, e.X, e.Y);
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Mouse clicked inside the Project Table List view.  This is called when the mouse is clicked inside the
        /// Project Table List view.  This method is called to set the tool strip menu items on the list.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void ProjectTableListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The Project tables list shows the same menu; a menu action with no selection is
                // stopped by the handler's guards.
                SetToolStripButtonsBasedifItemisSelected(true);
                contextMenuStrip1.Show(ProjectTableListView, e.X, e.Y);
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Mouse clicked inside the Client Table List view.  This is called when the mouse is clicked inside the
        /// Client Table List view.  This method is called to set the tool strip menu items on the list.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void ClientTableListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The Client tables list shows the same Edit and Delete menu at the pointer.
                SetToolStripButtonsBasedifItemisSelected(true);
                contextMenuStrip1.Show(ClientTableListView, e.X, e.Y);
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Mouse clicked inside the Task Custom Properties List view.  This is called when the mouse is clicked inside the
        /// Task Custom Properties List view.  This method is called to set the tool strip menu items on the list.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void TaskCustomPropertiesListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The Task variables list shows the same menu. Button states are not refreshed
                // here; the selection handler already did that when the row changed.
                SetToolStripButtonsBasedifItemisSelected(true);
                contextMenuStrip1.Show(TaskCustomPropertiesListView, e.X, e.Y);
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Mouse clicked inside the Task Category Custom Properties List view.  This is called when the mouse is clicked inside the
        /// Task Category Custom Properties List view.  This method is called to set the tool strip menu items on the list.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void TaskCatCustomPropertiesListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The Task Category variables list shows the same menu at the click point.
                SetToolStripButtonsBasedifItemisSelected(true);
                contextMenuStrip1.Show(TaskCatCustomPropertiesListView, e.X, e.Y);
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Mouse clicked inside the Project Custom Properties List view.  This is called when the mouse is clicked inside the
        /// Project Custom Properties List view.  This method is called to set the tool strip menu items on the list.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void ProjectCustomPropertiesListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The Project variables list shows the same Edit and Delete menu.
                SetToolStripButtonsBasedifItemisSelected(true);
                contextMenuStrip1.Show(ProjectCustomPropertiesListView, e.X, e.Y);
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Mouse clicked inside the General Custom Properties List view.  This is called when the mouse is clicked inside the
        /// General Custom Properties List view.  This method is called to set the tool strip menu items on the list.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void GeneralCustomPropertiesListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The General variables list shows the same menu; its actions act on the All
                // level.
                SetToolStripButtonsBasedifItemisSelected(true);
                contextMenuStrip1.Show(GeneralCustomPropertiesListView, e.X, e.Y);
            }
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Mouse clicked inside the Client Custom Properties List view.  This is called when the mouse is clicked inside the
        /// Client Custom Properties List view.  This method is called to set the tool strip menu items on the list.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        // ------------------------------------------------------------------------------------------
        private void ClientCustomPropertiesListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The Client variables list shows the same Edit and Delete menu at the pointer.
                SetToolStripButtonsBasedifItemisSelected(true);
                contextMenuStrip1.Show(ClientCustomPropertiesListView, e.X, e.Y);
            }
        }
    }
        #endregion
}
