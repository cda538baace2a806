/*
 * Lets the user build the column list of one table by drag and drop, using five tabs (Task, Task
 * Category, Project, Client, General), each holding a standard and a custom variable list. Set
 * must run first: it stores the configuration and both property sets, works on a clone of the
 * given table, fills the ten variable lists and the table list, and loads the arrow images.
 * Dragging a variable onto the table list appends it as a column unless one with the same Command
 * is already there. Dragging a table row onto any variable list, or choosing Delete on it, removes
 * that column. Row indices in every list view are used directly as positions in the backing lists,
 * so a list must be refilled after its source changes. The caller reads the edited table back
 * through GetSelectedTable.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Forms;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;
using IxlaVo.ProgramName1.Objects.Configuration;

namespace IxlaVo.ProgramName1.Objects.Controls
    
{
    public partial class SingleTableManagerControl : UserControl
    {
        /// <summary>
        /// Working table edited by every handler; row i of TablelistView is
        /// UsedPropertiesCommands[i]. Null until Set runs, so the table handlers assume Set has
        /// been called.
        /// </summary>
        private TableProperties Table;
        /// <summary>
        /// Its lists are shown in the Standard tabs in the same order, so a selected row index is
        /// also the index into the matching list.
        /// </summary>
        private DocumentStandardProperties DocumentStandardProperties;
        /// <summary>
        /// Same row-to-index rule as DocumentStandardProperties, for the Custom tabs.
        /// </summary>
        private DocumentCustomProperties DocumentCustomProperties;
        /// <summary>
        /// While false, PropertiestabControl_SelectedIndexChanged returns at once, so tab changes
        /// made by the code itself are not acted on.
        /// </summary>
        private bool RepaintheTabControls;
        /// <summary>
        /// Written by TablelistView_ItemDrag after its drag has finished.
        /// </summary>
        private PrememberHierachyUnits SelectedTable;
        /// <summary>
        /// Supplies the directory and image file names that SetArrow loads.
        /// </summary>
        private MainConfiguration Mainconfiguration;

        /// <summary>
        /// Table is still null here, so the table list stays empty until Set is called.
        /// </summary>
        public SingleTableManagerControl()
        {
            InitializeComponent();
            // Enables the tab handler before the first tab is selected.
            RepaintheTabControls = true;
            this.SetPropertiesSelectedAndVisibleBasedOnSelectedTable(PrememberHierachyUnits.Task);
        }

        #region public methods

        /// <summary>
        /// Can be called again to rebind, because every SetListView call clears its list first. The
        /// order matters: SetTable needs Table, and SetArrow needs Mainconfiguration.
        /// </summary>
        public void Set(MainConfiguration Mainconfig, DocumentStandardProperties DocStandardProp,  DocumentCustomProperties DocCustProp, TableProperties Table, PrememberHierachyUnits TableKind)
        {
            Mainconfiguration = Mainconfig;
            // Edits go to the object returned by Clone(), not to the caller's argument, until the
            // caller fetches it through GetSelectedTable.
            this.Table = this.Table = Table.Clone() as TableProperties;
            this.DocumentCustomProperties = DocCustProp;
            this.DocumentStandardProperties = DocStandardProp;

            // Fills TablelistView from the clone and copies TitleVisible into the check box.
            this.SetTable();

            // Each list view is filled in the order of its source list, which the ItemDrag
            // handlers rely on when they index by selected row.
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

            // If an image file is missing, Image.FromFile throws and Set stops here, so the final
            // tab selection call is skipped.
            SetArrow();
            this.SetPropertiesSelectedAndVisibleBasedOnSelectedTable(TableKind);
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Clears RepaintheTabControls for the duration of the body, so any tab selection made
        /// between the two assignments does not reach the SelectedIndexChanged handler. The flag is
        /// left true on return.
        /// </summary>
        public void SetPropertiesSelectedAndVisibleBasedOnSelectedTable(PrememberHierachyUnits PHU)
        {
            this.RepaintheTabControls = false;

            this.RepaintheTabControls = true;
        }

        public void SetTablesSelectedAndVisibleBasedOnSelectedProperty(PrememberHierachyUnits PHU)
        {
        }

        /// <summary>
        /// Two properties count as the same column when their Command values compare equal,
        /// whatever their other fields. This is the duplicate check used when a variable is dropped
        /// on the table.
        /// </summary>
        public Boolean DoesPropertyExistInTable(TableProperties table, BasicProperty basicp)
        {
            for (int i = 0; i < table.UsedPropertiesCommands.Count; i++)
            {
                if (table.UsedPropertiesCommands[i].Command == basicp.Command)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first matching index, or -1. Example: with commands A, B, C and basicp
        /// carrying B, the loop returns 1.
        /// </summary>
        public int GetPropertyPositionInsideTable(TableProperties table, BasicProperty basicp)
        {
            for (int i = 0; i < table.UsedPropertiesCommands.Count; i++)
            {
                if (table.UsedPropertiesCommands[i].Command == basicp.Command)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns the working clone with all edits applied so far; it is null before Set.
        /// </summary>
        public TableProperties GetSelectedTable()
        {
            return this.Table;
        }

        #endregion

        #region drag and drop methods custom

        /// <summary>
        /// The custom lists show Copy on entry; the DragOver handlers then set the effect to match
        /// the drag's source.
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
        /// Move is shown only on entry; TablelistView_DragOver then switches to Copy when a
        /// variable is being dragged in.
        /// </summary>
        private void TablelistView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        #endregion

        #region drag and drop methods standard

        /// <summary>
        /// The standard lists set nothing on entry; the effect is set by the DragOver handler that
        /// follows.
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

        #region drag and drop methods custom 2

        /// <summary>
        /// Compares AllowedEffect exactly, so a combined flag value would leave Effect unchanged.
        /// Each DoDragDrop in this class offers a single effect, so one branch always matches. A
        /// drag from the table (Move) shows Move here; a drag between variable lists shows Copy.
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

        #endregion

        #region drag and drop methods standard 2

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

        #endregion

        /// <summary>
        /// A variable drag offers only Copy, so the Move set on entry is replaced. A table row
        /// dragged over its own list keeps Move.
        /// </summary>
        private void TablelistView_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;
            if (e.AllowedEffect == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }

        #region drop methods

        /// <summary>
        /// All ten variable lists route drops here, so a column can leave the table through any
        /// tab, whatever tab it came from.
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
        /// A column dragged out of the table (a move) and dropped on the variables leaves the table.
        /// </summary>
        private void RemoveDroppedColumn(DragEventArgs e)
        {
            // GetData yields null when the dragged data is not a BasicProperty, for example data
            // from another program.
            BasicProperty Column = e.Data.GetData(typeof(BasicProperty)) as BasicProperty;
            // Only a drag started in TablelistView offers Move. A variable dropped on another
            // variable list arrives with Copy and is ignored.
            if (Column == null || e.Effect != DragDropEffects.Move)
                return;
            // The column is found by Command, not by reference; -1 means it is no longer in the
            // table.
            int Position = this.GetPropertyPositionInsideTable(this.Table, Column);
            if (Position != -1)
                this.Table.UsedPropertiesCommands.RemoveAt(Position);
            // Refills TablelistView so its rows match UsedPropertiesCommands again.
            this.SetTable();
        }

        /// <summary>
        /// A variable dropped on the table becomes its last column, unless the table has it already.
        /// </summary>
        private void TablelistView_DragDrop(object sender, DragEventArgs e)
        {
            BasicProperty Column = e.Data.GetData(typeof(BasicProperty)) as BasicProperty;
            // A row dragged from the table back onto it is found here and nothing happens, so
            // columns cannot be reordered by dragging.
            if (Column == null || this.DoesPropertyExistInTable(this.Table, Column))
                return;
            // Adds the result of Clone() rather than the dragged object, which for a standard
            // variable is the item stored in DocumentStandardProperties.
            this.Table.UsedPropertiesCommands.Add(Column.Clone() as BasicProperty);
            this.SetTable();
        }

        /// <summary>
        /// Shows the arrows between the variables and the table: in to the table, and back out.
        /// </summary>
        private void SetArrow()
        {
            // Both image files are looked up in the folder named in the configuration, under the
            // configured directory.
            string Folder = Path.Combine(Mainconfiguration.Directory, Mainconfiguration.Image.FolderName);
            this.pictureBox1.Image = Image.FromFile(Path.Combine(Folder, Mainconfiguration.Image.BlueRoundNextStandardButtonFileName));
            this.pictureBox2.Image = Image.FromFile(Path.Combine(Folder, Mainconfiguration.Image.BlueRoundBackStandardButtonFileName));
            // The third arrow shows the same Image instance as the first.
            this.pictureBox3.Image = this.pictureBox1.Image;
        }

        #endregion

        #region item drag methods custom

        /// <summary>
        /// Starts a Copy drag with the variable at the selected row. This relies on the list view
        /// rows being in the same order as TaskCustomProperties. The custom item is turned into a
        /// BasicProperty so that the drop handlers, which only accept BasicProperty data, can read
        /// it.
        /// </summary>
        private void TaskCustomPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (this.TaskCustomPropertiesListView.SelectedIndices.Count == 0)
                return;

            // Guards against a -1 index before it is used to index the property list.
            if (this.TaskCustomPropertiesListView.SelectedIndices[0] == -1)
                return;

            // DoDragDrop does not return until the drop has been handled or cancelled.
            this.DoDragDrop(this.DocumentCustomProperties.TaskCustomProperties[this.TaskCustomPropertiesListView.SelectedIndices[0]].ToBasicProperty(), DragDropEffects.Copy);

        }

        private void TaskCatCustomPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (this.TaskCatCustomPropertiesListView.SelectedIndices.Count == 0)
                return;

            if (this.TaskCatCustomPropertiesListView.SelectedIndices[0] == -1)
                return;

            this.DoDragDrop(this.DocumentCustomProperties.TaskCategoryCustomProperties[this.TaskCatCustomPropertiesListView.SelectedIndices[0]].ToBasicProperty(), DragDropEffects.Copy);
        }

        private void ProjectCustomPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (this.ProjectCustomPropertiesListView.SelectedIndices.Count == 0)
                return;

            if (this.ProjectCustomPropertiesListView.SelectedIndices[0] == -1)
                return;

            this.DoDragDrop(this.DocumentCustomProperties.ProjectCustomProperties[this.ProjectCustomPropertiesListView.SelectedIndices[0]].ToBasicProperty(), DragDropEffects.Copy);
        }

        private void ClientCustomPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (this.ClientCustomPropertiesListView.SelectedIndices.Count == 0)
                return;

            if (this.ClientCustomPropertiesListView.SelectedIndices[0] == -1)
                return;

            this.DoDragDrop(this.DocumentCustomProperties.ClientCustomProperties[this.ClientCustomPropertiesListView.SelectedIndices[0]].ToBasicProperty(), DragDropEffects.Copy);
        }

        private void GeneralCustomPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (this.GeneralCustomPropertiesListView.SelectedIndices.Count == 0)
                return;

            if (this.GeneralCustomPropertiesListView.SelectedIndices[0] == -1)
                return;

            this.DoDragDrop(this.DocumentCustomProperties.GeneralCustomProperties[this.GeneralCustomPropertiesListView.SelectedIndices[0]].ToBasicProperty(), DragDropEffects.Copy);
        }

        #endregion

        #region item drag methods standard

        /// <summary>
        /// Standard variables are dragged as the stored objects themselves; TablelistView_DragDrop
        /// adds a clone.
        /// </summary>
        private void TaskStandardPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (this.TaskStandardPropertiesListView.SelectedIndices.Count == 0)
                return;

            if (this.TaskStandardPropertiesListView.SelectedIndices[0] == -1)
                return;

            this.DoDragDrop(this.DocumentStandardProperties.StandardTaskProperties[this.TaskStandardPropertiesListView.SelectedIndices[0]], DragDropEffects.Copy);
        }

        private void TaskCatStandardPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (this.TaskCatStandardPropertiesListView.SelectedIndices.Count == 0)
                return;

            if (this.TaskCatStandardPropertiesListView.SelectedIndices[0] == -1)
                return;

            this.DoDragDrop(this.DocumentStandardProperties.StandardTaskCatProperties[this.TaskCatStandardPropertiesListView.SelectedIndices[0]], DragDropEffects.Copy);
        }

        private void ProjectStandardPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (this.ProjectStandardPropertiesListView.SelectedIndices.Count == 0)
                return;

            if (this.ProjectStandardPropertiesListView.SelectedIndices[0] == -1)
                return;

            this.DoDragDrop(this.DocumentStandardProperties.StandardProjectProperties[this.ProjectStandardPropertiesListView.SelectedIndices[0]], DragDropEffects.Copy);
        }

        private void ClientStandardPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (this.ClientStandardPropertiesListView.SelectedIndices.Count == 0)
                return;

            if (this.ClientStandardPropertiesListView.SelectedIndices[0] == -1)
                return;

            this.DoDragDrop(this.DocumentStandardProperties.StandardClientProperties[this.ClientStandardPropertiesListView.SelectedIndices[0]], DragDropEffects.Copy);
        }

        private void GeneralStandardPropertiesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (this.GeneralStandardPropertiesListView.SelectedIndices.Count == 0)
                return;

            if (this.GeneralStandardPropertiesListView.SelectedIndices[0] == -1)
                return;

            this.DoDragDrop(this.DocumentStandardProperties.StandardGeneralProperties[this.GeneralStandardPropertiesListView.SelectedIndices[0]], DragDropEffects.Copy);
        }

        #endregion

        /// <summary>
        /// Offers only Move, which is what RemoveDroppedColumn requires before it deletes a column.
        /// </summary>
        private void TablelistView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (this.TablelistView.SelectedIndices.Count == 0)
                return;

            if (this.TablelistView.SelectedIndices[0] == -1)
                return;

            // Passes the table's own element, so RemoveDroppedColumn can match it by Command.
            this.DoDragDrop(this.Table.UsedPropertiesCommands[this.TablelistView.SelectedIndices[0]], DragDropEffects.Move);
            // Runs only after DoDragDrop returns, that is, after the drop handler has already run.
            this.SelectedTable = PrememberHierachyUnits.Task;
        }

        #region register list methods

        /// <summary>
        /// Switches to Details view, overriding the designer's List setting. The single Name column
        /// is added only on the first call, so refilling does not stack columns. Its width is the
        /// list width minus 5, so 231 for a 236-pixel variable list.
        /// </summary>
        public void SetListView(ListView lv, BasicPropertyList BPL)
        {
            lv.Items.Clear();
            lv.View = View.Details;

            if (lv.Columns.Count == 0)
            {
                lv.Columns.Add("Name");
                lv.Columns[0].Width = lv.Width - 5;
            }

            // With a null list, the view is left empty but keeps its header.
            if (BPL == null)
                return;

            ListViewItem temp = null;

            for (Int32 i = 0; i < BPL.Count; i++)
            {
                temp = new ListViewItem(BPL[i].Name);
                lv.Items.Add(temp);
            }
        }

        /// <summary>
        /// Shows the BPL rows first and then the CPL rows. If either list is null, no rows are
        /// added at all, even when the other list has items.
        /// </summary>
        public void SetListView(ListView lv, BasicPropertyList BPL, CustomPropertyList CPL)
        {
            lv.Items.Clear();
            lv.View = View.Details;

            if (lv.Columns.Count == 0)
            {
                lv.Columns.Add("Name");
                lv.Columns[0].Width = lv.Width - 5;
            }

            if (BPL == null)
                return;

            if (CPL == null)
                return;

            ListViewItem temp = null;

            for (Int32 i = 0; i < BPL.Count; i++)
            {
                temp = new ListViewItem(BPL[i].Name);
                lv.Items.Add(temp);
            }

            for (Int32 i = 0; i < CPL.Count; i++)
            {
                temp = new ListViewItem(CPL[i].Name);
                lv.Items.Add(temp);
            }
        }

        /// <summary>
        /// Custom-list variant; its rows follow the order of CPL.
        /// </summary>
        public void SetListView(ListView lv, CustomPropertyList CPL)
        {
            lv.Items.Clear();
            lv.View = View.Details;

            if (lv.Columns.Count == 0)
            {
                lv.Columns.Add("Name");
                lv.Columns[0].Width = lv.Width - 5;
            }

            if (CPL == null)
                return;

            ListViewItem temp = null;

            for (Int32 i = 0; i < CPL.Count; i++)
            {
                temp = new ListViewItem(CPL[i].Name);
                lv.Items.Add(temp);
            }
        }

        /// <summary>
        /// Does nothing before Set, when Table is null.
        /// </summary>
        public void SetTable()
        {
            if (this.Table == null)
                return;
            // If this changes the check box, CheckedChanged fires and writes the same value back
            // into Table.TitleVisible.
            this.TableHeaderVisiblecheckBox.Checked = this.Table.TitleVisible;
            this.SetListView(this.TablelistView, this.Table.UsedPropertiesCommands);
        }

        #endregion
        
        #region tab events

        private void PropertiestabControl_TabIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Maps the selected tab to a hierarchy unit and passes it to
        /// SetTablesSelectedAndVisibleBasedOnSelectedProperty.
        /// </summary>
        private void PropertiestabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = this.PropertiestabControl.SelectedIndex;

            // Skipped while SetPropertiesSelectedAndVisibleBasedOnSelectedTable holds the flag
            // false.
            if (this.RepaintheTabControls == false)
                return;

            try
            {

                // Tabs are matched by Name rather than by position, so reordering the tab pages
                // does not change the mapping. The General tab maps to All.
                if (i == -1)
                    return;
                else if (this.PropertiestabControl.TabPages[i].Name == "TasktabPage")
                {
                    this.SetTablesSelectedAndVisibleBasedOnSelectedProperty(PrememberHierachyUnits.Task);
                    return;
                }
                else if (this.PropertiestabControl.TabPages[i].Name == "TaskCattabPage")
                {
                    this.SetTablesSelectedAndVisibleBasedOnSelectedProperty(PrememberHierachyUnits.TaskCategory);
                    return;
                }
                else if (this.PropertiestabControl.TabPages[i].Name == "ProjecttabPage")
                {
                    this.SetTablesSelectedAndVisibleBasedOnSelectedProperty(PrememberHierachyUnits.Project);
                    return;
                }
                else if (this.PropertiestabControl.TabPages[i].Name == "ClienttabPage")
                {
                    this.SetTablesSelectedAndVisibleBasedOnSelectedProperty(PrememberHierachyUnits.Client);
                    return;
                }
                else if (this.PropertiestabControl.TabPages[i].Name == "GeneraltabPage")
                {
                    this.SetTablesSelectedAndVisibleBasedOnSelectedProperty(PrememberHierachyUnits.All);
                    return;
                }
            }
            catch (Exception)
            {
                // Any exception from the mapping or from the called method is reported in a
                // message box and otherwise discarded.
                MessageBox.Show("Error while loading tab pages");
                return;
            }
        }

        #endregion

        #region button events

        private void TablePreviewbutton_Click(object sender, EventArgs e)
        {
            TablePreviewForm TPF = null;
            // The preview gets the current working table, so it shows unsaved edits along with
            // both property sets, and it opens modally.
            TPF = new TablePreviewForm(this.Table, this.DocumentStandardProperties, this.DocumentCustomProperties);
            TPF.ShowDialog();
        }

        #endregion
        
        #region check box events

        private void TableHeaderVisiblecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the change straight into the working table; this assumes Set has already run.
            this.Table.TitleVisible = this.TableHeaderVisiblecheckBox.Checked;
        }

        #endregion

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected, and its index is the column's
            // position in UsedPropertiesCommands.
            if (this.TablelistView.SelectedIndices == null)
                return;

            if (this.TablelistView.SelectedIndices.Count <= 0)
                return;
            if (this.TablelistView.SelectedIndices[0] == -1)
                return;
            // Removal is by position, which is valid only while TablelistView reflects the current
            // UsedPropertiesCommands; SetTable then rebuilds the rows.
            this.Table.UsedPropertiesCommands.RemoveAt(this.TablelistView.SelectedIndices[0]);
            this.SetTable();
        }

    }
}
