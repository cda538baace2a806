/*
 * Lets the user lay out four tables (task, task category, project, client) by dragging variables
 * from per-level lists onto table lists, and dragging columns back out to remove them. Set must be
 * called first: it stores Clone copies of the four tables, fills every list view through
 * SetListView and loads the arrow images. Callers read the edited copies back through the
 * GetSelected methods. A drag from a variables list allows only Copy, and AddDroppedColumn turns
 * it into a new table column; a drag from a table allows only Move, and RemoveDroppedColumn takes
 * the column out when it lands on any variables list. The two tab controls filter each other's
 * pages by hierarchy level, and RepaintheTabControls keeps one rebuild from setting off the
 * other's handler.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;


using IxlaVo.ProgramName1.Objects.Documents.DataStructures;
using IxlaVo.ProgramName1.Objects.Forms;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Documents;
using IxlaVo.ProgramName1.Objects.DataStructures;


namespace IxlaVo.ProgramName1.Objects.Controls
{
    using IxlaVo.ProgramName1.Objects.Configuration;

    public partial class TableManagerControl : UserControl
    {
        #region Variables

        /// <summary>
        /// These hold the results of Clone taken in Set. Every drop and removal changes these
        /// objects, and the GetSelected methods return them.
        /// </summary>
        TableProperties TaskTable; // Holds all information about the task table
        TableProperties TaskCatTable;
        TableProperties ClientTable;
        TableProperties ProjectTable;

        /// <summary>
        /// Kept exactly as passed to Set, not cloned. The ItemDrag handlers index into these lists
        /// by list-view row, so their order must match what SetListView put on screen.
        /// </summary>
        DocumentStandardProperties DocumentStandardProperties; // holds all properties available in the program
        DocumentCustomProperties DocumentCustomProperties; // holds the custom properties available in the program
       

        /// <summary>
        /// Both SelectedIndexChanged handlers return early while this is false. Without it,
        /// rebuilding one tab control would fire its handler, which rebuilds the other control,
        /// whose handler would rebuild the first again.
        /// </summary>
        bool RepaintheTabControls; // used to make sure the 2 tab controls are not repainted when they are manually changed
        /// <summary>
        /// Names the table the current Move drag started from. The table ItemDrag handlers set it,
        /// and RemoveDroppedColumn reads it during the drop. It keeps its last value between drags.
        /// </summary>
        PrememberHierachyUnits SelectedTable;

        /// <summary>
        /// Only SetArrow reads this, to find the arrow image files.
        /// </summary>
        MainConfiguration Mainconfiguration;

        #endregion

        public TableManagerControl()
        {   
            InitializeComponent();
            RepaintheTabControls = true;
            // Task is the lowest level, so all five variable tabs show before any table is set.
            // The Tables control keeps its four designer pages until a variables tab change
            // filters it.
            SetPropertiesSelectedAndVisibleBasedOnSelectedTable(PrememberHierachyUnits.Task);
        }
        /// <summary>
        /// The table setters, the drop handlers and SetArrow all read fields assigned here. A null
        /// table argument throws NullReferenceException at its Clone call.
        /// </summary>
        public void Set(MainConfiguration Mainconfig, DocumentStandardProperties DocStandardProp,DocumentCustomProperties DocCustProp , TableProperties TaskTable, TableProperties TaskCatTable, TableProperties ProjectTable, TableProperties ClientTable)
        {
            Mainconfiguration = Mainconfig;
            // If Clone returns something that is not a TableProperties, the as-cast leaves the
            // field null. The Set...Table methods then skip that table.
            this.TaskTable = TaskTable.Clone() as TableProperties;
            this.TaskCatTable = TaskCatTable.Clone() as TableProperties;
            this.ProjectTable = ProjectTable.Clone() as TableProperties;
            this.ClientTable = ClientTable.Clone() as TableProperties;

            this.DocumentCustomProperties = DocCustProp;
            this.DocumentStandardProperties = DocStandardProp;

            // Loads each table's header check box and column list from the new copies.
            SetTaskTable();
            SetTaskCategoryTable();
            SetClientTable();
            SetProjectTable();

            // Standard and custom variables of each level go into separate list views. Rows follow
            // list order, so a selected row index in ItemDrag maps back to the same entry.
            SetListView(this.TaskStandardPropertiesListView, DocStandardProp.StandardTaskProperties);
            SetListView(this.TaskCatStandardPropertiesListView, DocStandardProp.StandardTaskCatProperties);
            SetListView(this.ClientStandardPropertiesListView, DocStandardProp.StandardClientProperties);
            SetListView(this.ProjectStandardPropertiesListView, DocStandardProp.StandardProjectProperties);
            SetListView(this.GeneralStandardPropertiesListView, DocStandardProp.StandardGeneralProperties);
            SetListView(this.TaskCustomPropertiesListView, DocCustProp.TaskCustomProperties);
            SetListView(this.TaskCatCustomPropertiesListView, DocCustProp.TaskCategoryCustomProperties);
            SetListView(this.ClientCustomPropertiesListView, DocCustProp.ClientCustomProperties);
            SetListView(this.ProjectCustomPropertiesListView, DocCustProp.ProjectCustomProperties);
            SetListView(this.GeneralCustomPropertiesListView, DocCustProp.GeneralCustomProperties);

            // Runs last, after Mainconfiguration has been assigned at the top of this method.
            // Image.FromFile inside it throws if an arrow file is missing.
            this.SetArrow();
        }

        /// <summary>
        /// Shows only the variable tabs a table at level PHU can draw from: its own level and every
        /// level above it, with General always last. For example, Project gives Project, Client and
        /// General, and Task gives all five. Any other value, such as All, matches no case and
        /// leaves the Properties control with no tabs. The outer and inner selections are saved
        /// first and put back afterwards, so the user keeps their place wherever that page is still
        /// shown.
        /// </summary>
        public void SetPropertiesSelectedAndVisibleBasedOnSelectedTable(IxlaVo.ProgramName1.Objects.DataStructures.Enums.PrememberHierachyUnits PHU)
        {
            TabPage SelectedTabProperites = null;
            TabPage SelectedTabProperitesInside = null;
            // Clearing and re-adding pages fires PropertiestabControl.SelectedIndexChanged. With
            // the flag off, that handler returns without rebuilding the Tables control.
            RepaintheTabControls = false;
            // store the current tab selected
            SelectedTabProperites = this.PropertiestabControl.SelectedTab;
            

            SelectedTabProperitesInside = null;

            // store the inner tab selected inside the current tab
                if (this.PropertiestabControl.SelectedTab == GeneraltabPage)
                {
                    SelectedTabProperitesInside = this.GeneralVariablestabControl.SelectedTab;
                }
                if (this.PropertiestabControl.SelectedTab == ClienttabPage)
                {
                   SelectedTabProperitesInside = this.ClientVariablestabControl.SelectedTab;
                }
                if (this.PropertiestabControl.SelectedTab == ProjecttabPage)
                {
                   SelectedTabProperitesInside = this.ProjectVariablestabControl.SelectedTab;
                }
                if (this.PropertiestabControl.SelectedTab == TaskCattabPage)
                {
                   SelectedTabProperitesInside = this.TaskCategoryVariablestabControl.SelectedTab;
                }
                if (PropertiestabControl.SelectedTab == TasktabPage)
                {
                   SelectedTabProperitesInside = this.TaskVariablestabControl.SelectedTab;
                }
                // Clearing only detaches the pages. The TabPage objects and their inner
                // Standard/Custom controls stay in fields, so they can be added back below with
                // their list views still filled.
                PropertiestabControl.TabPages.Clear();
            // Pages are added from the table's own level upward, so index 0 is always the nearest
            // level.
            switch (PHU)
            {
                case PrememberHierachyUnits.Client:
                    PropertiestabControl.TabPages.Add(ClienttabPage);
                    PropertiestabControl.TabPages.Add(GeneraltabPage);
                break;
                case PrememberHierachyUnits.Project:
                    PropertiestabControl.TabPages.Add(ProjecttabPage);
                    PropertiestabControl.TabPages.Add(ClienttabPage);
                    PropertiestabControl.TabPages.Add(GeneraltabPage);
                break;
                case PrememberHierachyUnits.TaskCategory:
                    PropertiestabControl.TabPages.Add(TaskCattabPage);
                    PropertiestabControl.TabPages.Add(ProjecttabPage);
                    PropertiestabControl.TabPages.Add(ClienttabPage);
                    PropertiestabControl.TabPages.Add(GeneraltabPage);
                break;
                case PrememberHierachyUnits.Task:
                     PropertiestabControl.TabPages.Add(TasktabPage);
                     PropertiestabControl.TabPages.Add(TaskCattabPage);
                     PropertiestabControl.TabPages.Add(ProjecttabPage);                   
                     PropertiestabControl.TabPages.Add(ClienttabPage);
                     PropertiestabControl.TabPages.Add(GeneraltabPage);
                break;
            }
            // restore the selected tab for TabControl TabControls
            PropertiestabControl.SelectedTab = SelectedTabProperites;
            // Setting SelectedTab to a page that was not added back, or to null, leaves
            // SelectedIndex at -1. In that case the first page is selected. For example, if the
            // Task tab was selected and the Client table is chosen, the pages become Client and
            // General, and Client at index 0 is selected.
            if (PropertiestabControl.SelectedIndex == -1 && PropertiestabControl.TabPages.Count > 0)
            {
                PropertiestabControl.SelectedIndex = 0;
            }

           
            // restore the selected tab for TabControl TabControls
            if (SelectedTabProperites == GeneraltabPage)
            {
                this.GeneralVariablestabControl.SelectedTab = SelectedTabProperitesInside;
            }
            if (SelectedTabProperites == ClienttabPage)
            {
               this.ClientVariablestabControl.SelectedTab = SelectedTabProperitesInside;
            }
            if (SelectedTabProperites == ProjecttabPage)
            {
               this.ProjectVariablestabControl.SelectedTab = SelectedTabProperitesInside;
            }
            if (SelectedTabProperites == TaskCattabPage)
            {
               this.TaskCategoryVariablestabControl.SelectedTab = SelectedTabProperitesInside;
            }
            if (SelectedTabProperites == TasktabPage)
            {
               this.TaskVariablestabControl.SelectedTab = SelectedTabProperitesInside;
            }
            // Turned back on only after the selection is restored, so the restore itself does not
            // set off the Tables control.
            RepaintheTabControls = true;
        }

        /// <summary>
        /// The mirror of the variables filter: shows the tables that can use variables of level
        /// PHU, meaning that level and every level below it. Task shows only the task table,
        /// TaskCategory adds the task category table, and Project adds the project table. Client,
        /// or All from the General tab, shows all four. Any exception is swallowed, and the pages
        /// stay as far as the rebuild got.
        /// </summary>
        public void SetTaskTablesSelectedAndVisibleBasedOnSelectedProperty(PrememberHierachyUnits PHU)
        {
            TabPage SelectedTabTables = null;
            try
            {
                //disregard the 2 tab controls from trying to update as we are going to be removing
                //tabs from them
                RepaintheTabControls = false;

                // store the current tab selected
                SelectedTabTables = this.TablestabControl.SelectedTab;

                // clear all the tabs
                this.TablestabControl.TabPages.Clear();

                // depending on what top level TabControl Tab is being selected only
                // these sub tabs will be visible
                switch (PHU)
                {
                    // All comes from the General variables tab and, like Client, shows every
                    // table.
                    case PrememberHierachyUnits.All:
                    case PrememberHierachyUnits.Client:
                        this.TablestabControl.TabPages.Add(TaskTabletabPage);
                        this.TablestabControl.TabPages.Add(TaskCatTabletabPage);
                        this.TablestabControl.TabPages.Add(ProjectTabletabPage);
                        this.TablestabControl.TabPages.Add(ClientTabletabPage);
                        break;
                    case PrememberHierachyUnits.Project:
                        this.TablestabControl.TabPages.Add(TaskTabletabPage);
                        this.TablestabControl.TabPages.Add(TaskCatTabletabPage);
                        this.TablestabControl.TabPages.Add(ProjectTabletabPage);
                        break;
                    case PrememberHierachyUnits.TaskCategory:
                        this.TablestabControl.TabPages.Add(TaskTabletabPage);
                        this.TablestabControl.TabPages.Add(TaskCatTabletabPage);
                        break;
                    case PrememberHierachyUnits.Task:
                        this.TablestabControl.TabPages.Add(TaskTabletabPage );
                        break;
                }

                // restore the selected tab for TabControl TabControls
                this.TablestabControl.SelectedTab = SelectedTabTables;
                // For example, if the Client table was selected and the Task variables tab is
                // chosen, only the Task table page is added back. Restoring the selection gives
                // -1, so index 0 (Task) is selected.
                if (TablestabControl.SelectedIndex == -1 && TablestabControl.TabPages.Count > 0)
                {
                    TablestabControl.SelectedIndex = 0;
                }

                //allow normal execution of tab options
                RepaintheTabControls = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Columns are matched only on Command, compared with ==, and Name is ignored. An entry
        /// with a different Name but the same Command counts as present. An empty table returns
        /// false.
        /// </summary>
        public  bool DoesPropertyExistInTable(TableProperties table, BasicProperty basicp)
        {
            for (int TIndex = 0; TIndex < table.UsedPropertiesCommands.Count; TIndex++)
            {
                if (table.UsedPropertiesCommands[TIndex].Command == basicp.Command)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the index of the first column whose Command matches, or -1 when there is none.
        /// RemoveDroppedColumn takes -1 to mean "nothing to remove".
        /// </summary>
        public int GetPropertyPositionInsideTable(TableProperties table, BasicProperty basicp)
        {
            for (int TIndex = 0; TIndex < table.UsedPropertiesCommands.Count; TIndex++)
            {
                if (table.UsedPropertiesCommands[TIndex].Command == basicp.Command)
                {
                    return TIndex;
                }
            }
            return -1;
        }
        /// <summary>
        /// These return the working copies made in Set, including every drop since. They are null
        /// until Set has run.
        /// </summary>
        public TableProperties GetSelectedClientTable()
        {
            return ClientTable;

        }
        public TableProperties GetSelectedProjectTable()
        {
            return ProjectTable;

        }

        public TableProperties GetSelectedTaskCategoryTable()
        {
            return TaskCatTable;

        }
        public TableProperties GetSelectedTaskTable()
        {
            return TaskTable;

        }
        #region Set ListView Of Porperties
        /// <summary>
        /// Clears and sets standard properties into a list view
        /// </summary>
        /// <param name="lv">listview of properties</param>
        /// <param name="BPL">properties straigt from configuration file</param>
        public void SetListView(ListView lv, BasicPropertyList BPL)
        {
            ListViewItem tempItem = null;

            lv.Items.Clear();
            // Details view with one column shows the names as a single full-width list, instead of
            // the View.List the layout started with.
            lv.View = View.Details;

            // The column is added only on the first fill, so repeated calls do not stack columns.
            // Its width comes from the control's width at that moment: a variables list at 236
            // pixels gets a 231-pixel column, and a table list at 215 gets 210.
            if (lv.Columns.Count == 0)
            {
                lv.Columns.Add("Name");
                lv.Columns[0].Width = lv.Width - 5;
            }
               
            // A null list leaves the view empty but with its column.
            if (BPL == null)
            {
                return;
            }

            // for each prememberhierarchy unit in the configfile
            for (int BPLCindex = 0; BPLCindex < BPL.Count; BPLCindex++)
            {
                tempItem = new ListViewItem(BPL[BPLCindex].Name);
                lv.Items.Add(tempItem);
            }

        }

        /// <summary>
        /// Clears and sets Standard and custom properties into a list view
        /// </summary>
        /// <param name="lv">listview of properties</param>
        /// <param name="BPL">properties straigt from configuration file</param>
        public void SetListView(ListView lv, BasicPropertyList BPL, CustomPropertyList CPL)
        {
            
            ListViewItem tempItem = null;

            lv.Items.Clear();
            lv.View = View.Details;

            if (lv.Columns.Count == 0)
            {
                lv.Columns.Add("Name");
                lv.Columns[0].Width = lv.Width - 5;
            }
               
            // Returning here also skips CPL. With a null standard list, no custom names are shown
            // even when CPL has entries.
            if (BPL == null)
            {
                return;
            }

            // for each property add it to the list
            for (int BplCindex = 0; BplCindex < BPL.Count; BplCindex++)
            {
                tempItem = new ListViewItem(BPL[BplCindex].Name);
                lv.Items.Add(tempItem);
            }

            // Custom names follow the standard ones, so any row at or after BPL.Count belongs to
            // CPL. With 3 standard and 2 custom entries, row 4 is CPL[1].
            if (CPL == null)
            {
                return;
            }
            for (int CplCIndex = 0; CplCIndex < CPL.Count; CplCIndex++)
            {
                tempItem = new ListViewItem(CPL[CplCIndex].Name);
                lv.Items.Add(tempItem);
            }                        
        }
        /// <summary>
        /// Clears and sets custom properties into a list view
        /// </summary>
        /// <param name="lv">listview of properties</param>
        /// <param name="CPL">properties straigt from configuration file</param>
        public void SetListView(ListView lv, CustomPropertyList CPL)
        {

            ListViewItem tempItem = null;

            lv.Items.Clear();
            lv.View = View.Details;

            if (lv.Columns.Count == 0)
            {
                lv.Columns.Add("Name");
                lv.Columns[0].Width = lv.Width - 5;
            }

            // As in the other overloads, a null list leaves an empty view that still has its Name
            // column.
            if (CPL == null)
            {
                return;
            }

            for (int CPLCindex = 0; CPLCindex < CPL.Count; CPLCindex++)
            {
                tempItem = new ListViewItem(CPL[CPLCindex].Name);
                lv.Items.Add(tempItem);
            } 
        }
        #endregion
        #region Table Load
        /// <summary>
        /// Clear and sets the task table items
        /// </summary>
        public void SetTaskTable()
        {

            // Null only before Set, or when Clone returned no TableProperties. The view then keeps
            // whatever it showed.
            if (TaskTable == null) return;

            TaskTableHeaderVisiblecheckBox.Checked = TaskTable.TitleVisible;


            // The whole view is rebuilt from the table's columns in order. The drop handlers call
            // this after every change, so row i always matches UsedPropertiesCommands[i], which
            // the table ItemDrag handler depends on.
            SetListView(TaskTablelistView, TaskTable.UsedPropertiesCommands);
        }

        /// <summary>
        /// Clear and sets the task category table items
        /// </summary>
        public void SetTaskCategoryTable()
        {
            if (TaskCatTable == null) return;

            TaskCatTableHeaderVisiblecheckBox.Checked = TaskCatTable.TitleVisible;
            SetListView(TaskCatTablelistView, TaskCatTable.UsedPropertiesCommands);
        }
        /// <summary>
        /// Clear and sets the project table items
        /// </summary>
        public void SetProjectTable()
        {
            if (ProjectTable == null) return;

            ProjectTableHeaderVisiblecheckBox.Checked = ProjectTable.TitleVisible;

            SetListView(ProjectTablelistView, ProjectTable.UsedPropertiesCommands);
        }
        /// <summary>
        /// Clear and sets the client table items
        /// </summary>
        public void SetClientTable()
        {
            if (ClientTable == null) return;

            ClientTableHeaderVisiblecheckBox.Checked = ClientTable.TitleVisible;
            SetListView(ClientTablelistView, ClientTable.UsedPropertiesCommands);
        }

       
        #endregion
        private void tabPage3_Click(object sender, EventArgs e)
        {
        }
        #region Listview Drag Events
        /// <summary>
        /// The drag effect chosen on entry. DragOver runs right after and sets e.Effect from
        /// AllowedEffect again. For drags started in this control, the value set here is replaced
        /// at once.
        /// </summary>
        private void TaskPropertiesListView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }
        private void TaskCatPropertiesListView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }
        private void ProjectPropertiesListView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }
        private void ClientPropertiesListView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }
        private void GeneralPropertiesListView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }
        /// <summary>
        /// Table lists show Move on entry. A variable dragged in carries AllowedEffect Copy, which
        /// DragOver turns back into Copy. AddDroppedColumn does not check the effect either way.
        /// </summary>
        private void TaskTablelistView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        private void TaskCatTablelistView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        private void ProjectTablelistView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        private void ClientTablelistView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        /// <summary>
        /// Standard variable lists set no effect on entry. Their DragOver handlers still set one,
        /// and that is what lets a table column be dropped back onto them.
        /// </summary>
        private void TaskStandardPropertiesListView_DragEnter(object sender, DragEventArgs e)
        {

        }
        private void TaskCatStandardPropertiesListView_DragEnter(object sender, DragEventArgs e)
        {
        }
        private void ProjectStandardPropertiesListView_DragEnter(object sender, DragEventArgs e)
        {
        }
        private void ClientStandardPropertiesListView_DragEnter(object sender, DragEventArgs e)
        {
        }
        private void GeneralStandardPropertiesListView_DragEnter(object sender, DragEventArgs e)
        {
        }


       
        #endregion
        #region Listview Drag Over
        /// <summary>
        /// Echoes the drag's own allowed effect. Drags started here allow exactly Copy (from a
        /// variables list) or exactly Move (from a table), and that value reaches DragDrop as
        /// e.Effect. A drag allowing both, such as Copy | Move from elsewhere, equals neither and
        /// leaves e.Effect as it was.
        /// </summary>
        private void TaskPropertiesListView_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;

            if (e.AllowedEffect == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }
        private void TaskCatPropertiesListView_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;

            if (e.AllowedEffect == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }
        private void ProjectPropertiesListView_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;

            if (e.AllowedEffect == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }
        private void ClientPropertiesListView_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;

            if (e.AllowedEffect == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }
        private void GeneralPropertiesListView_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;

            if (e.AllowedEffect == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }
        /// <summary>
        /// Same rule for the standard lists. A Move from a table stays Move here, so
        /// RemoveDroppedColumn will act on it.
        /// </summary>
        private void TaskStandardPropertiesListView_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;

            if (e.AllowedEffect == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }
        private void TaskCatStandardPropertiesListView_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;

            if (e.AllowedEffect == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }
        private void ProjectStandardPropertiesListView_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;

            if (e.AllowedEffect == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }
        private void ClientStandardPropertiesListView_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;

            if (e.AllowedEffect == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }
        private void GeneralStandardPropertiesListView_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;

            if (e.AllowedEffect == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }

        
        /// <summary>
        /// On table lists, this rule accepts both a variable (Copy) and a column from any table
        /// (Move).
        /// </summary>
        private void TaskTablelistView_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;

            if (e.AllowedEffect == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }
        private void TaskCatTablelistView_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;

            if (e.AllowedEffect == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }
        private void ProjectTablelistView_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;

            if (e.AllowedEffect == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }
        private void ClientTablelistView_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;

            if (e.AllowedEffect == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }

        #endregion
        #region Listview Drop
        /// <summary>
        /// Every variables list, standard or custom and at any level, handles a drop the same way.
        /// Only a Move drag that started on a table changes anything.
        /// </summary>
        private void TaskStandardPropertiesListView_DragDrop(object sender, DragEventArgs e) { RemoveDroppedColumn(e); }
        private void TaskPropertiesListView_DragDrop(object sender, DragEventArgs e) { RemoveDroppedColumn(e); }
        private void TaskCatStandardPropertiesListView_DragDrop(object sender, DragEventArgs e) { RemoveDroppedColumn(e); }
        private void TaskCatPropertiesListView_DragDrop(object sender, DragEventArgs e) { RemoveDroppedColumn(e); }
        private void ProjectStandardPropertiesListView_DragDrop(object sender, DragEventArgs e) { RemoveDroppedColumn(e); }
        private void ProjectPropertiesListView_DragDrop(object sender, DragEventArgs e) { RemoveDroppedColumn(e); }
        private void ClientStandardPropertiesListView_DragDrop(object sender, DragEventArgs e) { RemoveDroppedColumn(e); }
        private void ClientPropertiesListView_DragDrop(object sender, DragEventArgs e) { RemoveDroppedColumn(e); }
        private void GeneralStandardPropertiesListView_DragDrop(object sender, DragEventArgs e) { RemoveDroppedColumn(e); }
        private void GeneralPropertiesListView_DragDrop(object sender, DragEventArgs e) { RemoveDroppedColumn(e); }
        /// <summary>
        /// After adding, the target table's view is rebuilt so the new column shows last. A column
        /// dragged from one table onto another is added there and stays in its source table,
        /// because only a drop on a variables list removes it.
        /// </summary>
        private void TaskTablelistView_DragDrop(object sender, DragEventArgs e) { AddDroppedColumn(TaskTable, e); SetTaskTable(); }
        private void TaskCatTablelistView_DragDrop(object sender, DragEventArgs e) { AddDroppedColumn(TaskCatTable, e); SetTaskCategoryTable(); }
        private void ProjectTablelistView_DragDrop(object sender, DragEventArgs e) { AddDroppedColumn(ProjectTable, e); SetProjectTable(); }
        private void ClientTablelistView_DragDrop(object sender, DragEventArgs e) { AddDroppedColumn(ClientTable, e); SetClientTable(); }

        /// <summary>
        /// A column dragged out of a table (a move) and dropped on the variables leaves the table
        /// it was dragged from.
        /// </summary>
        private void RemoveDroppedColumn(DragEventArgs e)
        {
            // DragDrop runs while the table's ItemDrag is still inside DoDragDrop, so
            // SelectedTable already names the source table.
            BasicProperty Column = e.Data.GetData(typeof(BasicProperty)) as BasicProperty;
            // Copy drags from a variables list dropped on another variables list arrive here too.
            // The Move check makes them do nothing.
            if (Column == null || e.Effect != DragDropEffects.Move) return;
            // Client, or any other value of SelectedTable, picks the client table.
            TableProperties Table = SelectedTable == PrememberHierachyUnits.Task ? TaskTable
                : SelectedTable == PrememberHierachyUnits.TaskCategory ? TaskCatTable
                : SelectedTable == PrememberHierachyUnits.Project ? ProjectTable : ClientTable;
            int Position = GetPropertyPositionInsideTable(Table, Column);
            // Removes the first entry with the same Command. If no entry matches, the table is
            // left as it is.
            if (Position != -1) Table.UsedPropertiesCommands.RemoveAt(Position);
            // All four views are rebuilt because the source table is only known through
            // SelectedTable.
            SetTaskTable();
            SetTaskCategoryTable();
            SetProjectTable();
            SetClientTable();
        }

        /// <summary>
        /// A variable dropped on a table becomes its last column, unless the table has it already;
        /// custom variables are dragged as themselves, the others as BasicProperty.
        /// </summary>
        private void AddDroppedColumn(TableProperties Table, DragEventArgs e)
        {
            // Drag data is stored under the dragged object's own type, so a CustomProperty is not
            // found by the first lookup and needs the second. The as-cast then lets it through
            // only if it is a BasicProperty.
            BasicProperty Column = (e.Data.GetData(typeof(BasicProperty)) ?? e.Data.GetData(typeof(CustomProperty))) as BasicProperty;
            // Duplicates by Command are ignored. For example, columns [A, B] with a dropped C
            // become [A, B, C], and dropping B again changes nothing.
            if (Column == null || DoesPropertyExistInTable(Table, Column)) return;
            // Stores a new BasicProperty holding only Name and Command, not the dragged list
            // entry. Removing the column later leaves the variables lists untouched.
            Table.UsedPropertiesCommands.Add(new BasicProperty(Column.Name, Column.Command));
        }

        /// <summary>
        /// Shows the arrows between the variables and the tables: in to a table, and back out.
        /// </summary>
        private void SetArrow()
        {
            // Image.FromFile keeps each file open for as long as its image lives.
            string Folder = Path.Combine(Mainconfiguration.Directory, Mainconfiguration.Image.FolderName);
            pictureBox1.Image = Image.FromFile(Path.Combine(Folder, Mainconfiguration.Image.BlueRoundNextStandardButtonFileName));
            pictureBox2.Image = Image.FromFile(Path.Combine(Folder, Mainconfiguration.Image.BlueRoundBackStandardButtonFileName));
            // The third arrow reuses the first one's Image object, so both show the forward arrow.
            // Disposing that image through one box would affect the other.
            pictureBox3.Image = pictureBox1.Image;
        }
        #endregion
        #region Listview Drag Start
        /// <summary>
        /// The first selected index picks the same position in
        /// DocumentCustomProperties.TaskCustomProperties, because SetListView filled the rows in
        /// list order. MultiSelect is off, so at most one row is selected. The drag allows only
        /// Copy, which AddDroppedColumn accepts and RemoveDroppedColumn ignores.
        /// </summary>
        private void TaskCustomPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // ItemDrag can start with no row selected. Without this check, SelectedIndices[0]
            // would throw.
            if (TaskCustomPropertiesListView.SelectedIndices.Count == 0) return;
            if (TaskCustomPropertiesListView.SelectedIndices[0] == -1) return;

            // DoDragDrop does not return until the drop ends. Any DragDrop handler has already run
            // when it returns.
            DoDragDrop(this.DocumentCustomProperties.TaskCustomProperties[TaskCustomPropertiesListView.SelectedIndices[0]], DragDropEffects.Copy);
        }

        /// <summary>
        /// The same Copy drag, taken from the task category custom list.
        /// </summary>
        private void TaskCatCustomPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (TaskCatCustomPropertiesListView.SelectedIndices.Count == 0) return;
            if (TaskCatCustomPropertiesListView.SelectedIndices[0] == -1) return;

            DoDragDrop(this.DocumentCustomProperties.TaskCategoryCustomProperties[TaskCatCustomPropertiesListView.SelectedIndices[0]], DragDropEffects.Copy);
        }

        /// <summary>
        /// The same Copy drag, taken from the project custom list.
        /// </summary>
        private void ProjectCustomPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (ProjectCustomPropertiesListView.SelectedIndices.Count == 0) return;
            if (ProjectCustomPropertiesListView.SelectedIndices[0] == -1) return;

            DoDragDrop(this.DocumentCustomProperties.ProjectCustomProperties[ProjectCustomPropertiesListView.SelectedIndices[0]], DragDropEffects.Copy);

        }

        /// <summary>
        /// The same Copy drag, taken from the client custom list.
        /// </summary>
        private void ClientCustomPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (ClientCustomPropertiesListView.SelectedIndices.Count == 0) return;
            if (ClientCustomPropertiesListView.SelectedIndices[0] == -1) return;

             DoDragDrop(this.DocumentCustomProperties.ClientCustomProperties[ClientCustomPropertiesListView.SelectedIndices[0]], DragDropEffects.Copy);
        }

        /// <summary>
        /// The same Copy drag, taken from the general custom list.
        /// </summary>
        private void GeneralCustomPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (GeneralCustomPropertiesListView.SelectedIndices.Count == 0) return;
            if (GeneralCustomPropertiesListView.SelectedIndices[0] == -1) return;

             DoDragDrop(this.DocumentCustomProperties.GeneralCustomProperties[GeneralCustomPropertiesListView.SelectedIndices[0]], DragDropEffects.Copy);
        }

        /// <summary>
        /// Standard variables are dragged as the BasicProperty entries of the standard lists, which
        /// the first GetData lookup in AddDroppedColumn finds.
        /// </summary>
        private void TaskStandardPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (TaskStandardPropertiesListView.SelectedIndices.Count == 0) return;
            if (TaskStandardPropertiesListView.SelectedIndices[0] == -1) return;

            DoDragDrop(this.DocumentStandardProperties.StandardTaskProperties[TaskStandardPropertiesListView.SelectedIndices[0]], DragDropEffects.Copy);
        }

        private void TaskCatStandardPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (TaskCatStandardPropertiesListView.SelectedIndices.Count == 0) return;
            if (TaskCatStandardPropertiesListView.SelectedIndices[0] == -1) return;

            DoDragDrop(this.DocumentStandardProperties.StandardTaskCatProperties[TaskCatStandardPropertiesListView.SelectedIndices[0]], DragDropEffects.Copy);
        }

        /// <summary>
        /// Same as the other standard drags, with rows mapped into StandardProjectProperties.
        /// </summary>
        private void ProjectStandardPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (ProjectStandardPropertiesListView.SelectedIndices.Count == 0) return;
            if (ProjectStandardPropertiesListView.SelectedIndices[0] == -1) return;

            DoDragDrop(this.DocumentStandardProperties.StandardProjectProperties[ProjectStandardPropertiesListView.SelectedIndices[0]], DragDropEffects.Copy);

        }

        private void ClientStandardPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (ClientStandardPropertiesListView.SelectedIndices.Count == 0) return;
            if (ClientStandardPropertiesListView.SelectedIndices[0] == -1) return;

             DoDragDrop(this.DocumentStandardProperties.StandardClientProperties[ClientStandardPropertiesListView.SelectedIndices[0]], DragDropEffects.Copy);
        }

        private void GeneralStandardPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (GeneralStandardPropertiesListView.SelectedIndices.Count == 0) return;
            if (GeneralStandardPropertiesListView.SelectedIndices[0] == -1) return;

             DoDragDrop(this.DocumentStandardProperties.StandardGeneralProperties[GeneralStandardPropertiesListView.SelectedIndices[0]], DragDropEffects.Copy);
        }

        /// <summary>
        /// Table drags allow only Move, the one effect RemoveDroppedColumn acts on. The dragged
        /// object is the table's own entry, found by the same row-to-index mapping.
        /// </summary>
        private void TaskTablelistView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (TaskTablelistView.SelectedIndices.Count == 0) return;
            if (TaskTablelistView.SelectedIndices[0] == -1) return;

            // Must be set before DoDragDrop, because the drop handlers run during that call and
            // RemoveDroppedColumn reads this value to pick the table.
            SelectedTable = PrememberHierachyUnits.Task;
            DoDragDrop(this.TaskTable.UsedPropertiesCommands[TaskTablelistView.SelectedIndices[0]], DragDropEffects.Move);
        }

        private void TaskCatTablelistView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (TaskCatTablelistView.SelectedIndices.Count == 0) return;
            if (TaskCatTablelistView.SelectedIndices[0] == -1) return;

            // Same as the task table drag, naming the task category table as the source.
            SelectedTable = PrememberHierachyUnits.TaskCategory;
            DoDragDrop(this.TaskCatTable.UsedPropertiesCommands[TaskCatTablelistView.SelectedIndices[0]], DragDropEffects.Move);
        }

        private void ProjectTablelistView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (ProjectTablelistView.SelectedIndices.Count == 0) return;
            if (ProjectTablelistView.SelectedIndices[0] == -1) return;

            // Same as the task table drag, naming the project table as the source.
            SelectedTable = PrememberHierachyUnits.Project;
            DoDragDrop(this.ProjectTable.UsedPropertiesCommands[ProjectTablelistView.SelectedIndices[0]], DragDropEffects.Move);

        }

        private void ClientTablelistView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (ClientTablelistView.SelectedIndices.Count == 0) return;
            if (ClientTablelistView.SelectedIndices[0] == -1) return;

            // Same as the task table drag, naming the client table as the source.
            // RemoveDroppedColumn also falls back to this table for any other value.
            SelectedTable = PrememberHierachyUnits.Client;
            DoDragDrop(this.ClientTable.UsedPropertiesCommands[ClientTablelistView.SelectedIndices[0]], DragDropEffects.Move);
        }
        #endregion
          #region Tab Control Select
        #region Properties Tab Control Select

        private void PropertiestabControl_TabIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Filters the Tables control to the tables that can use the chosen variable level. General
        /// maps to All, which shows every table.
        /// </summary>
        private void PropertiestabControl_SelectedIndexChanged(object sender, EventArgs e)
        {

            int TabIndex = PropertiestabControl.SelectedIndex;

            //disregard the 2 tab controls from trying to update as we are editing through this event
            if (RepaintheTabControls == false) return;

            // Pages are told apart by Name, so each page must keep a distinct Name for this chain
            // to pick the right level.
            try
            {
                // if the tab selected is what we wanted then the index is not -1
                if (TabIndex != -1)
                {
                    if (PropertiestabControl.TabPages[TabIndex].Name == TasktabPage.Name)
                    {
                        SetTaskTablesSelectedAndVisibleBasedOnSelectedProperty(PrememberHierachyUnits.Task);

                    }
                    else if (PropertiestabControl.TabPages[TabIndex].Name == TaskCattabPage.Name)
                    {
                        SetTaskTablesSelectedAndVisibleBasedOnSelectedProperty(PrememberHierachyUnits.TaskCategory);

                    }
                    else if (PropertiestabControl.TabPages[TabIndex].Name == ProjecttabPage.Name)
                    {
                        SetTaskTablesSelectedAndVisibleBasedOnSelectedProperty(PrememberHierachyUnits.Project);
                    }
                    else if (PropertiestabControl.TabPages[TabIndex].Name == ClienttabPage.Name)
                    {
                        SetTaskTablesSelectedAndVisibleBasedOnSelectedProperty(PrememberHierachyUnits.Client);
                    }
                    else if (PropertiestabControl.TabPages[TabIndex].Name == GeneraltabPage.Name)
                    {
                        SetTaskTablesSelectedAndVisibleBasedOnSelectedProperty(PrememberHierachyUnits.All);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from the rebuild is shown in a message box instead of leaving the
                // event handler.
                MessageBox.Show("Error while loading tab pages");
            }
        }

        #endregion
        #region Table Tab Control Select
        /// <summary>
        /// The reverse direction: choosing a table tab shows the variable tabs that table can draw
        /// from. Only four table pages exist, so there is no All branch.
        /// </summary>
        private void TablestabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int TabIndex = TablestabControl.SelectedIndex; // get the select tab 

            //disregard the 2 tab controls from trying to update as we are changing them
            if (RepaintheTabControls == false) return;


            // if the selected tab new tab index exists
            if (TabIndex != -1)
            {
                try
                {
                    // The same Name comparison as in the variables handler. The setter it calls
                    // turns the flag off, so the Properties control's own handler does nothing
                    // meanwhile.
                    if (TablestabControl.TabPages[TabIndex].Name == TaskTabletabPage.Name)
                    {
                        SetPropertiesSelectedAndVisibleBasedOnSelectedTable(PrememberHierachyUnits.Task);

                    }
                    else if (TablestabControl.TabPages[TabIndex].Name == TaskCatTabletabPage.Name)
                    {
                        SetPropertiesSelectedAndVisibleBasedOnSelectedTable(PrememberHierachyUnits.TaskCategory);

                    }
                    else if (TablestabControl.TabPages[TabIndex].Name == ProjectTabletabPage.Name)
                    {
                        SetPropertiesSelectedAndVisibleBasedOnSelectedTable(PrememberHierachyUnits.Project);
                    }
                    else if (TablestabControl.TabPages[TabIndex].Name == ClientTabletabPage.Name)
                    {
                        SetPropertiesSelectedAndVisibleBasedOnSelectedTable(PrememberHierachyUnits.Client);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Error while loading tab pages");
                }

            }
            
        }
        #endregion
        #endregion
        #region Button Clicks
        /// <summary>
        /// Opens a modal preview of the working task table, passing both property sets along with
        /// it.
        /// </summary>
        private void TaskTablePreviewbutton_Click(object sender, EventArgs e)
        {
            TablePreviewForm Form = null;
            Form = new TablePreviewForm(TaskTable, DocumentStandardProperties, DocumentCustomProperties);
            // ShowDialog blocks until the form closes. A form shown modally is not disposed when
            // it closes, so Dispose is called here.
            Form.ShowDialog();
            Form.Dispose();
        }

        private void TaskCatTablePreviewbutton_Click(object sender, EventArgs e)
        {
            TablePreviewForm Form = null;
            // The same modal preview for the working task category table.
            Form = new TablePreviewForm(TaskCatTable, DocumentStandardProperties, DocumentCustomProperties);
            Form.ShowDialog();
            Form.Dispose();
        }

        private void ProjectTablePreviewbutton_Click(object sender, EventArgs e)
        {
             TablePreviewForm Form = null;
            // The same modal preview for the working project table.
            Form = new TablePreviewForm(ProjectTable, DocumentStandardProperties,DocumentCustomProperties);
            Form.ShowDialog();
            Form.Dispose();
        }

        private void ClientTablePreviewbutton_Click(object sender, EventArgs e)
        {
            TablePreviewForm Form = null;
            // The same modal preview for the working client table.
            Form = new TablePreviewForm(ClientTable, DocumentStandardProperties, DocumentCustomProperties);
            Form.ShowDialog();
            Form.Dispose();
        }
        #endregion
        
    }
}
