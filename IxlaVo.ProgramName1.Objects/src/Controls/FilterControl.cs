/*
 * Lets the user manage two lists of filters, screenshot display filters on the first tab and
 * privacy filters on the second, through buttons, a right-click menu and drag-and-drop reordering.
 * Set must run first: it stores the managers and text source that every handler uses and fills
 * both list views. Screenshot filters are kept in a list held by this control, changed in place,
 * then handed back to RemindMeManager and saved. Privacy filters are changed through
 * RemindMeManager calls, re-read on each refill, saved, and followed by a service restart. Each
 * action works on whichever tab is selected, and button state follows that tab's selection.
 */
#region using directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Forms;
using IxlaVo.ProgramName1.Objects.Forms.Wizard;
using IxlaVo.ProgramName1.Objects.RemindMe;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Text.FormsAndControls;
using IxlaVo.ProgramName1.Objects.Text;


#endregion

namespace IxlaVo.ProgramName1.Objects.Controls
{
    public partial class FilterControl : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Screenshot filters in display order; row i of ScreenShotFilterlistView always shows
        /// element i, which delete, edit and drag rely on. Null until Set runs.
        /// </summary>
        private RemindMeScreenShotDisplayFilterList ScreenShotDisplayFilterList;
        private RunTypeManager RunTypeManager;
        private RemindMeConfiguration RemindMeConfig;
        private TaskManager TaskManager;
        /// <summary>
        /// Text source used for the localized screenshot column headers and passed to the
        /// screenshot filter dialog.
        /// </summary>
        private Text.Text CurText;
        private RemindMeManager RemindMeManager;
        /// <summary>
        /// Colour of the border lines drawn in FilterControl_Paint.
        /// </summary>
        private Color DarkLineColor = Color.FromArgb(101, 147, 207);
        #endregion

        #region Constructor

        public FilterControl()
        {
            // Creates the child controls, so it has to run before InitializeButtons touches them.
            this.InitializeComponent();

            // Starts with Edit and Delete disabled because no row is selected yet.
            InitializeButtons();
        }
        #endregion

        #region "Public Methods "

        /// <summary>
        /// Must be called before any button, menu or public method is used, since those handlers
        /// dereference the fields set here and would throw on null.
        /// </summary>
        public void Set(TaskManager TaskMan,RemindMeManager RemindMeMan, RemindMeConfiguration RemindConfig, RunTypeManager RuntypeMan,Text.Text text)
        {
            TaskManager= TaskMan;
            RemindMeManager = RemindMeMan;
            RemindMeConfig = RemindConfig;
            RunTypeManager = RuntypeMan;
            CurText = text;
            // Kept as this control's working list; each later change to screenshot filters is made
            // on it and pushed back with SetScreenShotFilterList.
            ScreenShotDisplayFilterList = RemindMeMan.GetScreenShotFilters();

            // Both lists are filled with no row selected.
            FillScreenShotFilterlistView();
            FillPrivacyScreenShotFilterListView();
        }

        #endregion

        #region "Private Methods "

        /// <summary>
        /// Add, Clear and Wizard start enabled; Edit and Delete need a selected row, so they start
        /// disabled.
        /// </summary>
        private void InitializeButtons()
        {
            AddFilterbutton.Enabled = true;
            EditFilterbutton.Enabled = false;
            Clearbutton.Enabled = true;
            RemindMeWizardbutton.Enabled = true;
            DeleteFilterbutton.Enabled = false;

        }

        /// <summary>
        /// Rebuilds the privacy list from RemindMeManager.GetPrivacyFilters each time, so it always
        /// shows the manager's current filters. selectedrow of -1 leaves nothing selected; any
        /// other value must be a valid row index.
        /// </summary>
        private void FillPrivacyScreenShotFilterListView(int selectedrow)
        {
            PrivacyFilterList AllRemind;
            ListViewItem LVItem = null;

            PrivacyFilterlistView.Items.Clear();

            // The designer sets List view; switching to Details makes the column header show.
            PrivacyFilterlistView.View = View.Details;

            // The column is added only on the first fill, so repeated refills don't stack up
            // duplicate columns.
            if (PrivacyFilterlistView.Columns.Count == 0)
            {
                // A width of -2 makes WinForms size the column to fit its header text.
                PrivacyFilterlistView.Columns.Add("Name", -2, HorizontalAlignment.Left);
            }

            AllRemind = RemindMeManager.GetPrivacyFilters();
            for (int i = 0; i < AllRemind.Count; i++)
            {
                // A null title shows as an empty row instead of being passed to ListViewItem as
                // null.
                if (AllRemind[i].Title == null)
                {
                    LVItem = new ListViewItem("");
                }
                else
                {
                    LVItem = new ListViewItem(AllRemind[i].Title);
                }
                // The filter object rides in Tag so delete and edit can get its id and data from
                // the selected row.
                LVItem.Tag = AllRemind[i];
                LVItem.UseItemStyleForSubItems = false;
                PrivacyFilterlistView.Items.Add(LVItem);
            }

            // -1 means no selection to restore.
            if (selectedrow == -1)
            {
            }
            else
            {
                // Selecting the row and focusing the list lets the highlight show.
                PrivacyFilterlistView.Items[selectedrow].Selected = true;
                PrivacyFilterlistView.Select();
            }
        }
        /// <summary>
        /// Refills the privacy list with no row selected.
        /// </summary>
        void FillPrivacyScreenShotFilterListView()
        {
            FillPrivacyScreenShotFilterListView(-1);
        }

        /// <summary>
        /// Rebuilds the screenshot list from ScreenShotDisplayFilterList, one row per element in
        /// the same order, with columns name, title and a colour swatch. selectedrow works as in
        /// the privacy overload.
        /// </summary>
        private void FillScreenShotFilterlistView(int selectedrow)
        {
            ListViewItem LVItem = null;
            ListViewItem.ListViewSubItem LVItemSubItem = null;

            ScreenShotFilterlistView.Items.Clear();

            ScreenShotFilterlistView.View = View.Details;

            // Columns are created once; the second and third headers come from CurText, so they
            // are localized.
            if (ScreenShotFilterlistView.Columns.Count == 0)
            {
                ScreenShotFilterlistView.Columns.Add("Name", -2, HorizontalAlignment.Left);
                ScreenShotFilterlistView.Columns.Add(CurText.GetText(typeof(ScreenShotFilter), ScreenShotFilter.FilterTitle), -2, HorizontalAlignment.Left);
                ScreenShotFilterlistView.Columns.Add(CurText.GetText(ScreenShotFilter.Color), -2, HorizontalAlignment.Left);

            }

            for (int i = 0; i < ScreenShotDisplayFilterList.Count; i++)
            {
                if (ScreenShotDisplayFilterList[i].Name == null)
                {
                    LVItem = new ListViewItem("");
                }
                else
                {
                    LVItem = new ListViewItem(ScreenShotDisplayFilterList[i].Name);
                }
                if (ScreenShotDisplayFilterList[i].Title == null)
                {
                    LVItem.SubItems.Add("");
                }
                else
                {
                    LVItem.SubItems.Add(ScreenShotDisplayFilterList[i].Title);
                }
                // The third cell gets no text; with fore and back colour set to the filter's
                // colour it shows as a solid swatch.
                LVItemSubItem = LVItem.SubItems.Add("");
                LVItemSubItem.ForeColor = ScreenShotDisplayFilterList[i].Color.GetColor();
                LVItemSubItem.BackColor = ScreenShotDisplayFilterList[i].Color.GetColor();
                LVItem.Tag = ScreenShotDisplayFilterList[i];
                // Without this the item's own style would override the swatch colours on the
                // sub-item.
                LVItem.UseItemStyleForSubItems = false;
                ScreenShotFilterlistView.Items.Add(LVItem);
            }

            if (selectedrow == -1)
            {
            }
            else
            {
                ScreenShotFilterlistView.Items[selectedrow].Selected = true;
                ScreenShotFilterlistView.Select();
            }
        }
        /// <summary>
        /// Refills the screenshot list with no row selected.
        /// </summary>
        private void FillScreenShotFilterlistView()
        {
            FillScreenShotFilterlistView(-1);
        }
        #endregion

        #region Methods
 
        /// <summary>
        /// Tab index 0 is the Standard (screenshot) tab and 1 the Privacy tab; the action follows
        /// whichever tab is showing.
        /// </summary>
        private void AddFilterbutton_Click(object sender, EventArgs e)
        {
            PrivacyFilterForm CurForm=null;
            ScreenShotFilterForm ScrForm = null;
            switch(FiltertabControl.SelectedIndex)
            {
                case 0:
                    // In the Light run type, adding stops once the count equals
                    // LightNroffScreenshotFilters; for example with a limit of 3 and three
                    // filters, the message is shown and no dialog opens.
                    if(RunTypeManager.GetCurrentRunType() == RunTypes.Light && ScreenShotDisplayFilterList.Count == RunTypeManager.LightNroffScreenshotFilters)
                    {
                        int filters = RunTypeManager.LightNroffScreenshotFilters;
                        MessageBox.Show("Maximum number of screenshots filters reached. This version of premember only allows " + filters.ToString()
                        + " number of screenshots filters.\n Delete a filter or buy the whole version if you want to add a new one.");
                    }
                    else
                    {
                       // The dialog edits a fresh RemindMeScreenShotDisplayFilter, so cancelling
                       // leaves the list untouched.
                       ScrForm = new ScreenShotFilterForm(DateTime.Now, RemindMeManager, new RemindMeScreenShotDisplayFilter(), CurText ,RemindMeConfig,TaskManager.GetAllProjects(),TaskManager.GetAllClients());
                       if (ScrForm.ShowDialog() == DialogResult.OK)
                       {
                           // Order matters: the local list is changed first, the view is rebuilt
                           // from it, then the manager gets the list and saves it.
                           ScreenShotDisplayFilterList.Add(ScrForm.ScreenShotDisplayFilter);
                           FillScreenShotFilterlistView();
                           RemindMeManager.SetScreenShotFilterList(ScreenShotDisplayFilterList);
                           RemindMeManager.SaveScreenShotDisplayFilterListFileName();
                       }
                    }
                    break;
                case 1:
                    // The privacy dialog starts from a new PrivacyFilter.
                    CurForm = new PrivacyFilterForm(DateTime.Now, new PrivacyFilter(), RemindMeManager,RemindMeConfig);
                    if (CurForm.ShowDialog() == DialogResult.OK)
                    {
                        // Privacy filters live in RemindMeManager, so the refill after adding
                        // reads them back from there.
                        RemindMeManager.AddPrivacyFilter(CurForm.GetPrivacyFilter());
                        FillPrivacyScreenShotFilterListView();
                        RemindMeManager.SavePrivacyFilterList();
                        // After each privacy filter change the list is saved and the service
                        // restarted, as in Clear, Delete and Edit.
                        RemindMeManager.RestartService();

                    }
                    break;
            }
        }

        /// <summary>
        /// Asks for confirmation, then empties the list on the current tab and saves it.
        /// </summary>
        private void Clearbutton_Click(object sender, EventArgs e)
        {
            switch (FiltertabControl.SelectedIndex)
            {
                case 0:
                    if (MessageBox.Show("Are you sure you want to delete all Filters ?", "Delete Filters", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // The list is cleared in place, so the same object goes back to
                        // RemindMeManager.
                        ScreenShotDisplayFilterList.Clear();
                        FillScreenShotFilterlistView();
                        RemindMeManager.SetScreenShotFilterList(ScreenShotDisplayFilterList);
                        RemindMeManager.SaveScreenShotDisplayFilterListFileName();
                    }
                    break;
                case 1:
                    if (MessageBox.Show("Are you sure you want to delete all Filters ?", "Delete Filters", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // Privacy filters are removed through the manager, then the view is
                        // re-read.
                        RemindMeManager.DeleteAllPrivacyFilters();
                        FillPrivacyScreenShotFilterListView();
                        RemindMeManager.SavePrivacyFilterList();
                        RemindMeManager.RestartService();
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs the filter wizard; whatever tab is shown, its result is always added to the
        /// screenshot filter list.
        /// </summary>
        private void RemindMeWizardbutton_Click(object sender, EventArgs e)
        {
            FilterWizardForm CurForm = null;

            // Same Light run type limit as the Add button, so the wizard can't be used to get past
            // it.
            if (RunTypeManager.GetCurrentRunType() == RunTypes.Light && ScreenShotDisplayFilterList.Count == RunTypeManager.LightNroffScreenshotFilters)
            {
                int filters = RunTypeManager.LightNroffScreenshotFilters;
                MessageBox.Show("Maximum number of screenshots filters reached. This version of premember only allows " + filters.ToString()
                + " number of screenshots filters.\n Delete a filter or buy the whole version if you want to add a new one.");
            }
            else
            {
                CurForm = new FilterWizardForm(RemindMeManager, RemindMeConfig,TaskManager.GetAllProjects());
                if (CurForm.ShowDialog() == DialogResult.OK)
                {
                    // The new filter goes at the end of the list, then the view is rebuilt and the
                    // list saved.
                    ScreenShotDisplayFilterList.Add(CurForm.GetScreenShotDisplayFilter());
                    FillScreenShotFilterlistView();
                    RemindMeManager.SetScreenShotFilterList(ScreenShotDisplayFilterList);
                    RemindMeManager.SaveScreenShotDisplayFilterListFileName();
                }
            }

        }

        /// <summary>
        /// Deletes the one selected row on the current tab after confirmation; with no selection it
        /// does nothing.
        /// </summary>
        private void DeleteFilterbutton_Click(object sender, EventArgs e)
        {
            switch (FiltertabControl.SelectedIndex)
            {
                case 0:
                    // These three checks stop the handler when no row is selected, which can
                    // happen when it is called from the menu.
                    if (ScreenShotFilterlistView.SelectedIndices == null)
                    {
                        break;
                    }
                    if (ScreenShotFilterlistView.SelectedIndices.Count < 1)
                    {
                        break;
                    }
                    if (ScreenShotFilterlistView.SelectedIndices[0] < 0)
                    {
                        break;
                    }
                    if (MessageBox.Show("Are you sure you want to delete this filter ?", "Delete Filter", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // Removes by row index, which matches the list index because the view is
                        // built in list order.
                        ScreenShotDisplayFilterList.RemoveAt(ScreenShotFilterlistView.SelectedIndices[0]);
                        FillScreenShotFilterlistView();
                        RemindMeManager.SetScreenShotFilterList(ScreenShotDisplayFilterList);
                        RemindMeManager.SaveScreenShotDisplayFilterListFileName();
                    }
                    break;
                case 1:
                    if (PrivacyFilterlistView.SelectedIndices == null)
                    {
                        break;
                    }
                    if (PrivacyFilterlistView.SelectedIndices.Count < 1)
                    {
                        break;
                    }
                    if (PrivacyFilterlistView.SelectedIndices[0] < 0)
                    {
                        break;
                    }

                    if (MessageBox.Show("Are you sure you want to delete this filter ?", "Delete Filter", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // Privacy filters are deleted by the id of the filter stored in the
                        // selected row's Tag, not by position.
                        RemindMeManager.DeletePrivacyFilter((PrivacyFilterlistView.Items[PrivacyFilterlistView.SelectedIndices[0]].Tag as PrivacyFilter).id);
                        FillPrivacyScreenShotFilterListView();
                        RemindMeManager.SavePrivacyFilterList();
                        RemindMeManager.RestartService();
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the edit dialog for the selected row on the current tab; on OK the change is
        /// stored and saved, on cancel nothing changes.
        /// </summary>
        private void EditFilterbutton_Click(object sender, EventArgs e)
        {
            PrivacyFilterForm CurForm = null;
            ScreenShotFilterForm ScrForm = null;
            switch (FiltertabControl.SelectedIndex)
            {
                case 0:
                    if (ScreenShotFilterlistView.SelectedIndices == null)
                    {
                        break;
                    }
                    if (ScreenShotFilterlistView.SelectedIndices.Count < 1)
                    {
                        break;
                    }
                    if (ScreenShotFilterlistView.SelectedIndices[0] < 0)
                    {
                        break;
                    }

                    // The dialog gets a clone, so changes made in a cancelled dialog never reach
                    // the stored filter.
                    ScrForm = new ScreenShotFilterForm(DateTime.Now, RemindMeManager, ScreenShotDisplayFilterList[ScreenShotFilterlistView.SelectedIndices[0]].Clone() as RemindMeScreenShotDisplayFilter, CurText,RemindMeConfig,TaskManager.GetAllProjects(),TaskManager.GetAllClients());
                    if (ScrForm.ShowDialog() == DialogResult.OK)
                    {
                        // A clone of the dialog's result replaces the element at the same index,
                        // keeping the row's position.
                        ScreenShotDisplayFilterList[ScreenShotFilterlistView.SelectedIndices[0]] = 
                            (ScrForm.ScreenShotDisplayFilter.Clone() as RemindMeScreenShotDisplayFilter);
                        FillScreenShotFilterlistView();
                        RemindMeManager.SetScreenShotFilterList(ScreenShotDisplayFilterList);
                        RemindMeManager.SaveScreenShotDisplayFilterListFileName();
                    }
                    break;
                case 1:
                    if (PrivacyFilterlistView.SelectedIndices == null)
                    {
                        break;
                    }
                    if (PrivacyFilterlistView.SelectedIndices.Count < 1)
                    {
                        break;
                    }
                    if (PrivacyFilterlistView.SelectedIndices[0] < 0)
                    {
                        break;
                    }

                    // The privacy dialog is given the filter object from Tag directly, not a
                    // clone.
                    CurForm = new PrivacyFilterForm(DateTime.Now, PrivacyFilterlistView.Items[PrivacyFilterlistView.SelectedIndices[0]].Tag as PrivacyFilter, RemindMeManager,RemindMeConfig);
                    if (CurForm.ShowDialog() == DialogResult.OK)
                    {
                        // The update is matched by the edited filter's id.
                        RemindMeManager.UpdatePrivacyFilter(CurForm.GetPrivacyFilter(),CurForm.GetPrivacyFilter().id);
                        FillPrivacyScreenShotFilterListView();
                        RemindMeManager.SavePrivacyFilterList();
                        RemindMeManager.RestartService();

                    }
                    break;
            }
        }

        /// <summary>
        /// Keeps Edit and Delete in step with the screenshot list's selection.
        /// </summary>
        private void ScreenShotFilterlistView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            SetButtonsBasedOnVisibleListAndSelectedItem();
        }

        /// <summary>
        /// Sets buttons and menu items from the active tab's selection: Add, Clear and Wizard stay
        /// enabled; Edit and Delete are enabled only while a row is selected. Both tabs use the
        /// same rules.
        /// </summary>
        private void SetButtonsBasedOnVisibleListAndSelectedItem()
        {
            switch (FiltertabControl.SelectedIndex)
            {
                case 0:
                    // With nothing selected Edit and Delete are turned off; the Edit menu item is
                    // hidden while the Delete menu item is only disabled.
                    if (ScreenShotFilterlistView.SelectedIndices.Count == 0)
                    {
                        AddFilterbutton.Enabled = true;
                        EditFilterbutton.Enabled = false;
                        Clearbutton.Enabled = true;
                        RemindMeWizardbutton.Enabled = true;
                        DeleteFilterbutton.Enabled = false;
                        // Add and Clear menu items are switched by Visible, while Wizard and
                        // Delete are switched by Enabled.
                        addFilterToolStripMenuItem.Visible = true;
                        EditToolStripMenuItem.Visible = false;
                        clearToolStripMenuItem.Visible = true;
                        wizardToolStripMenuItem.Enabled = true;
                        DeleteToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        AddFilterbutton.Enabled = true;
                        EditFilterbutton.Enabled = true;
                        Clearbutton.Enabled = true;
                        RemindMeWizardbutton.Enabled = true;
                        DeleteFilterbutton.Enabled = true;
                        addFilterToolStripMenuItem.Visible = true;
                        EditToolStripMenuItem.Visible = true;
                        clearToolStripMenuItem.Visible = true;
                        wizardToolStripMenuItem.Enabled = true;
                        DeleteToolStripMenuItem.Enabled = true;
                    }
                    break;
                case 1:
                    if (PrivacyFilterlistView.SelectedIndices.Count == 0)
                    {
                        AddFilterbutton.Enabled = true;
                        EditFilterbutton.Enabled = false;
                        Clearbutton.Enabled = true;
                        RemindMeWizardbutton.Enabled = true;
                        DeleteFilterbutton.Enabled = false;
                        addFilterToolStripMenuItem.Visible = true;
                        EditToolStripMenuItem.Visible = false;
                        clearToolStripMenuItem.Visible = true;
                        wizardToolStripMenuItem.Enabled = true;
                        DeleteToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        AddFilterbutton.Enabled = true;
                        EditFilterbutton.Enabled = true;
                        Clearbutton.Enabled = true;
                        RemindMeWizardbutton.Enabled = true;
                        DeleteFilterbutton.Enabled = true;
                        addFilterToolStripMenuItem.Visible = true;
                        EditToolStripMenuItem.Visible = true;
                        clearToolStripMenuItem.Visible = true;
                        wizardToolStripMenuItem.Enabled = true;
                        DeleteToolStripMenuItem.Enabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Each menu item forwards to the matching button handler, so both paths behave alike.
        /// </summary>
        private void addFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddFilterbutton_Click(sender, e);
        }

        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteFilterbutton_Click(sender, e);
        }

        private void EditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditFilterbutton_Click(sender, e);
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clearbutton_Click(sender, e);
        }

        private void wizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemindMeWizardbutton_Click(sender, e);
        }

        /// <summary>
        /// The context menu is shown by hand on right click, after updating the items to match the
        /// current selection.
        /// </summary>
        private void ScreenShotFilterlistView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                SetButtonsBasedOnVisibleListAndSelectedItem();
                // e.X is relative to the list view, so the tab control's and list's Left are added
                // to place the menu in this control's coordinates.
                contextMenuStrip1.Show(this, FiltertabControl.Left + ScreenShotFilterlistView.Left + e.X, e.Y);
            }
        }
        /// <summary>
        /// Starts a move drag carrying the selected row index as a boxed int; with no selection no
        /// drag begins.
        /// </summary>
        private void ScreenShotFilterlistView_ItemDrag(object sender, ItemDragEventArgs e)
        {

            if (ScreenShotFilterlistView.SelectedIndices == null) return;

            if (ScreenShotFilterlistView.SelectedIndices.Count < 1) return;
            if (ScreenShotFilterlistView.SelectedIndices[0] < 0) return;

            DoDragDrop(ScreenShotFilterlistView.SelectedIndices[0], DragDropEffects.Move);
        }

        /// <summary>
        /// Only int data, the row index from ItemDrag, is accepted as a move; anything else shows
        /// the no-drop cursor.
        /// </summary>
        private void ScreenShotFilterlistView_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(int)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void ScreenShotFilterlistView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(int)) ? DragDropEffects.Move : DragDropEffects.None;
        }
        /// <summary>
        /// Moves the dragged filter to just after the row it is dropped on, then saves the new
        /// order.
        /// </summary>
        private void ScreenShotFilterlistView_DragDrop(object sender, DragEventArgs e)
        {
            int selectedRow;
            int toCopy;

            ListViewItem DestinationListViewItem = null;
            ListView DestinationListView = null;

            // The source row index placed in the data by ItemDrag.
            selectedRow = (int)e.Data.GetData(typeof(int));

            DestinationListView = ((ListView)sender);
            Point p = new Point(e.X, e.Y);
            // Drop coordinates come in screen space and must be turned into client space for
            // GetItemAt.
            p = ScreenShotFilterlistView.PointToClient(p);

            DestinationListViewItem = ScreenShotFilterlistView.GetItemAt(p.X, p.Y);
            // A drop on empty space under the last row finds no item and changes nothing.
            if (DestinationListViewItem == null)
                return;

            // A copy of the dragged element is inserted first, right after the target, which may
            // shift the original one place down.
            ScreenShotDisplayFilterList.Insert(DestinationListViewItem.Index + 1, ScreenShotDisplayFilterList[selectedRow]);

            toCopy = selectedRow;

            	// The original's index is bumped when it sits at or after the target. Example with
            	// A,B,C,D: dragging D (3) onto B (1) inserts at 2 giving A,B,D,C,D, then removes
            	// index 4 to give A,B,D,C; dragging A (0) onto C (2) inserts at 3 then removes
            	// index 0, giving B,C,A,D.
            	if (selectedRow >= DestinationListViewItem.Index)
                toCopy++;



            // When a row is dropped on itself this removes the copy just inserted, leaving the
            // order unchanged.
            ScreenShotDisplayFilterList.RemoveAt(toCopy);


            // The view is rebuilt from the reordered list before the list is pushed to the manager
            // and saved.
            FillScreenShotFilterlistView();
            RemindMeManager.SetScreenShotFilterList(ScreenShotDisplayFilterList);
            RemindMeManager.SaveScreenShotDisplayFilterListFileName();

        }
        private void splitContainer1_Resize(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Draws border lines in DarkLineColor along the top, left and bottom edges; the top and
        /// bottom lines run from x=0 to the list view's Left value.
        /// </summary>
        private void FilterControl_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(new Pen(DarkLineColor), 0, 0, ScreenShotFilterlistView.Left, 0);
            e.Graphics.DrawLine(new Pen(DarkLineColor), 0, 0, 0, this.Height);
            e.Graphics.DrawLine(new Pen(DarkLineColor), 0, this.Height - 1, ScreenShotFilterlistView.Left, this.Height - 1);
        }
        #endregion

        #region "Public Methods"
        /// <summary>
        /// Adds the selected item
        /// </summary>
        public void AddSelectedItem()
        {
            // Public entry points act only when the matching button is enabled, so outside callers
            // follow the same rules as the UI.
            if (AddFilterbutton.Enabled)
            {
                AddFilterbutton_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Deletes the selected item
        /// </summary>
        public void DeleteSelectedItem()
        {
            if (DeleteFilterbutton.Enabled)
            {
                DeleteFilterbutton_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Edits the selected item
        /// </summary>
        public void EditSelectedItem()
        {
            if (EditFilterbutton.Enabled)
            {
                EditFilterbutton_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Runs the wizard
        /// </summary>
        public void RunWizard()
        {
            // Checks Enabled, not Visible, so the wizard runs from here even though the designer
            // hides its button.
            if (RemindMeWizardbutton.Enabled)
            {
                RemindMeWizardbutton_Click(this, new EventArgs());
            }
        }


        /// <summary>
        /// Clear all items (do ya think)
        /// </summary>
        public void DeleteAllItems()
        {
            if (Clearbutton.Enabled)
            {
                Clearbutton_Click(this, new EventArgs());
            }
        }


        #endregion

        /// <summary>
        /// Each tab has its own selection, so button state is refreshed when the user switches
        /// tabs.
        /// </summary>
        private void FiltertabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtonsBasedOnVisibleListAndSelectedItem();
        }

        private void PrivacyFilterlistView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            SetButtonsBasedOnVisibleListAndSelectedItem();
        }

        /// <summary>
        /// Right click on the privacy list shows the same shared menu, refreshed for this tab's
        /// selection.
        /// </summary>
        private void PrivacyFilterlistView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                SetButtonsBasedOnVisibleListAndSelectedItem();
                // The offset uses the screenshot list's Left; both list views sit at x=0 in their
                // tab pages, so it gives the same position.
                contextMenuStrip1.Show(this, FiltertabControl.Left + ScreenShotFilterlistView.Left + e.X, e.Y);
            }
        }
    }
}
