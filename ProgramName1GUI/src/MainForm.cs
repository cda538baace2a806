/*
 * Builds the main window around one shared Main object and routes user actions to it. The
 * constructor creates a RunTypeManager and a Main object, gives Main's TM, DM, configuration and
 * text table to each embedded control, then builds the tray, export and import menus from that
 * state. MainForm_Load restores the saved layout and may show activation, version-choice and
 * update dialogs; once an update starts, Main is disposed and MainForm_Shown closes the window.
 * Menu handlers find their plugin or document from the clicked item's Name: import items hold the
 * plugin index, export items the document ID plus 100, and export-configuration items the plugin
 * index plus 300. Events from the calendar and tree controls are passed on to the week and month
 * view forms, which are created on first use and then kept.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Forms;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.Plugin;

using IxlaVo.ProgramName1.Objects.Documents.DataStructures;

namespace ProgramName1GUI
{
    public partial class MainForm : Form
    {
        #region Members

        /// <summary>
        /// Shared by every handler and control. It is set to null after an update is started, which
        /// is why Load checks it for null before showing the welcome screen.
        /// </summary>
        private Main MainObject;
        /// <summary>
        /// Its current run type decides whether the activation menu entry is shown. The activation
        /// and version dialogs receive it and may change that run type.
        /// </summary>
        private RunTypeManager RunTypeManager;
        /// <summary>
        /// Modeless reminder window. While it is open the main form is disabled, and
        /// MainForm_Activated hands focus back to it.
        /// </summary>
        private RemindMeForm RemindForm;
        /// <summary>
        /// Created on first use from the View menu and then kept, so it is null until then. Resize,
        /// the tray icon and the data-change handlers all check it for null, and most also check
        /// visibility, before touching it.
        /// </summary>
        private WeekViewForm WeekForm;
        /// <summary>
        /// Same lifetime rules as WeekForm: created by the Month menu item, kept, and checked for
        /// null before use.
        /// </summary>
        private MonthViewForm MonthForm;
        /// <summary>
        /// Positions in TrayIconMenu.Items for each configured Start/Stop pair, filled by
        /// InitializeTrayIconMenu. Each Start sits at an even position and its Stop at the odd
        /// position right after it.
        /// </summary>
        private int TrayIconStartItem1MenuItem;
        private int TrayIconStopItem1MenuItem;
        private int TrayIconStartItem2MenuItem;
        private int TrayIconStopItem2MenuItem;
        private int TrayIconStartItem3MenuItem;
        private int TrayIconStopItem3MenuItem;
        /// <summary>
        /// Set once an update has been launched. MainForm_Shown then closes the form, and
        /// FormClosing skips saving the layout.
        /// </summary>
        private bool UpdaterIsRunning;

        #endregion

        #region Constructors

        public MainForm()
        {
            // Any exception during setup is shown as a message box, and the form is closed instead
            // of being left half built.
            Exception crashException = null;
            try
            {
                // Must run first so the designer controls exist before Set is called on them
                // below.
                this.InitializeComponent();

                UpdaterIsRunning                            = false;

                // Main is built for the run type read here, so the run type must be known before
                // any control is configured.
                RunTypeManager                              = new RunTypeManager();
                MainObject                                  = new Main(RunTypeManager.GetCurrentRunType());
                // Every embedded control receives the same Main members. Edits made in one control
                // therefore act on the same data the other controls and the view forms read.
                this.weekCalander.Set(this.MainObject.TM, this.MainObject.Configuration);
                this.ClientProjectTaskCatTreeControl1.Set(this.MainObject.TM, RunTypeManager, this.MainObject.Configuration);
                this.FilterControl1.Set(this.MainObject.TM, this.MainObject.RemindMeManager, this.MainObject.Configuration.RemindMe, RunTypeManager, this.MainObject.Text);
                this.DocumentControl1.Set(this.MainObject.Configuration , this.MainObject.DM , this.MainObject.TM);
                this.NavigationPaneControl1.Set(this.MainObject.Configuration);

                 
                // Texts and menus are built only after Main exists, because they read its text
                // table, configuration, TM, DM and plugin managers.
                this.SetTexts();

                this.InitializeTrayIconMenu();
                this.InitializeExportMenu();
                this.InitializeImportMenu();


                // Light runs hide the activation entry. Load may change this visibility again
                // after the activation or version dialogs.
                if (RunTypeManager.GetCurrentRunType() == RunTypes.Light)
                {
                    this.activateFullVersionToolStripMenuItem.Visible = false;   
                }
            }
            catch (Exception exc)
            {
                crashException = exc;
                MessageBox.Show(crashException.Message);
                this.Close();                
            }
        }

        #endregion

        #region Private Functions

        #region Dispose

        /// <summary>
        /// Releases the designer components and Main. Dispose(bool) calls this method before the
        /// base cleanup.
        /// </summary>
        private void Dispose()
        {
            if (this.components != null)
                this.components.Dispose();
            if (this.MainObject != null)
                this.MainObject.Dispose();
        }

        #endregion


        /// <summary>
        /// Lets callers outside the form learn whether closing was caused by a started update
        /// rather than by the user.
        /// </summary>
        public bool IsUpdaterRunning()
        {
            bool returnvalue = UpdaterIsRunning;
            return returnvalue;
        }


        #region Public Functions

        #region Set Texts

        /// <summary>
        /// Replaces the designer captions of the File, Import, Export, Configuration and Exit items
        /// with entries from Main's text table, after setting the window title.
        /// </summary>
        private void SetTexts()
        {
            this.SetTitle();
            ConfigurationMenuItem.Text  = this.MainObject.Text.GetText(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Main.Menu_Configuration);
            ExportMenuItem.Text         = this.MainObject.Text.GetText(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Main.Menu_Export);
            FileMenuItem.Text           = this.MainObject.Text.GetText(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Main.Menu_File);
            ImportMenuItem.Text         = this.MainObject.Text.GetText(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Main.Menu_Import);
            ExitMenuItem.Text           = this.MainObject.Text.GetText(typeof(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.General) , IxlaVo.ProgramName1.Objects.Text.FormsAndControls.General.Exit);
        }

        #endregion

        #region RepaintExportmenu

        /// <summary>
        /// Rebuilds the Export menu from the current document list. That menu is top-level item 2,
        /// in the order File, Import, Export, View, Configuration, Help. Clearing first drops the
        /// old entries together with their Click handlers, so renamed or removed documents do not
        /// linger. Naming follows InitializeExportMenu: a document with ID 7 becomes item "107".
        /// </summary>
        private void RepaintExportmenu()
        {
            ToolStripMenuItem ExportMenu                    = null;
            ExportDocumentList Documentlist                 = null;
            Documentlist                                    = null;
            ToolStripMenuItem SubMenu                       = null;

            ExportMenu                                      = this.MainmenuStrip.Items[2] as ToolStripMenuItem;

            Documentlist                                    = this.MainObject.DM.GetDocumentList();
            ExportMenu.DropDownItems.Clear();


            for (int i = 0;i < Documentlist.Count;i++)
            {
                ExportMenu                                  = this.MainmenuStrip.Items[2] as ToolStripMenuItem;
                SubMenu                                     = ExportMenu.DropDownItems.Add(Documentlist[i].Name) as ToolStripMenuItem;
                SubMenu.Name                                = (Documentlist[i].ID + 100).ToString();
                SubMenu.Click                               += this.ExportMenuItem_Click;
            }
        }

        #endregion

        #endregion


        #region Windows Eventhandlers

        #region MainForm_Load

        /// <summary>
        /// Runs once before the form is first shown. It restores the layout, then runs the
        /// activation and version dialogs if the RunTypeManager asks for them, then checks for
        /// updates, and finally shows the welcome screen.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            List<int>          savedformValues              = null;
            bool               startUpdater                 = true;
            VersionDecider     VDecider                     = null;
            ActivateFullForm   ActivateForm                 = null;
            VDecider = null;

            // Drawing is suspended so the restored sizes and calendar range appear together.
            // ResumeDrawing must follow whether or not saved values were found.
            WindowsInteraction.SuspendDrawing(this);

            // Restores the splitter and form geometry stored under this key. It returns the extra
            // integers FormClosing saved: [0] is the number of visible hours and [1] is the top
            // visible hour.
            savedformValues = LayoutManager.LoadFormLayout("Premember" , this.splitContainer1 , this);
            if (savedformValues != null)
            {
                // The hour count is applied only when it lies between 1 and 13. For example, [8,
                // 7] shows 8 hours starting at hour 7, while [20, 7] keeps the calendar's own
                // count but still scrolls to hour 7.
                if (   savedformValues.Count >= 2
                    && savedformValues[0] > 0
                    && savedformValues[0] < 14)
                {
                    this.weekCalander.SetNumberHoursVisible(savedformValues[0]);
                }
                if (savedformValues.Count >= 2)
                {
                    this.weekCalander.SetTopVisibleHour(savedformValues[1]);
                }
            }

            WindowsInteraction.ResumeDrawing(this);

            // If the activation dialog is not confirmed, the run mode falls back to Trial. The
            // title is redrawn afterwards because the run mode may have changed.
            if (RunTypeManager.ShowSerialInputForm)
            {
                ActivateForm                                        = new ActivateFullForm(RunTypeManager);
                if (ActivateForm.ShowDialog() != DialogResult.OK)
                    RunTypeManager.SetRunModus(RunTypes.Trial);

                this.activateFullVersionToolStripMenuItem.Visible   = true;
                this.SetTitle();
            }

            if (RunTypeManager.ShowVersionDeciderForm)
            {
                VDecider = new VersionDecider(RunTypeManager, this.MainObject);
                VDecider.ShowDialog();

                this.SetTitle();
                if (RunTypeManager.GetCurrentRunType() == RunTypes.Light)
                {
                    this.activateFullVersionToolStripMenuItem.Visible   = false;
                }
                else
                {
                    this.activateFullVersionToolStripMenuItem.Visible   = false;
                }
            }


            // Manual preference skips the check entirely. With Startup_Message the user is asked
            // first; with any other preference an available update starts without asking.
            if(this.MainObject.Configuration.Update.Preference != UpdatePreferences.Manual)
            {
                if (this.MainObject.UpdateManager.IsUpdateAvailable())
                {
                    if (this.MainObject.Configuration.Update.Preference == UpdatePreferences.Startup_Message)
                    {
                        if (MessageBox.Show("There is a new version of this program available do you want to update the program ?" , "Update" , MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            startUpdater = false;
                        }
                    }
                    // Starting the update disposes and drops Main, and MainForm_Shown then closes
                    // the form. Code after this point must not rely on MainObject.
                    if (startUpdater)
                    {
                        this.MainObject.UpdateManager.Update();
                        this.MainObject.Dispose();
                        this.MainObject = null;
                        UpdaterIsRunning = true;
                    }
                }
            }

            // Checked for null because an update started above leaves no Main. The configuration
            // is saved once the welcome form returns.
            if (this.MainObject != null && this.MainObject.Configuration.CustomerInformer.WelcomeScreenMustBeShowed)
            {
                this.MainObject.CustomerInformerManager.ShowWelcomeForm();
                this.MainObject.SaveConfiguration();
            }

        }

        #endregion

        #region MainForm_ResizeBegin

        /// <summary>
        /// Minimizing sends the program to the tray. The main form and any visible week or month
        /// view are hidden, so only the tray icon can bring them back.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            if(this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                if(this.MonthForm != null && this.MonthForm.Visible)
                {
                    this.MonthForm.Hide();               
                }
                if(this.WeekForm != null && this.WeekForm.Visible)
                {
                    this.WeekForm.Hide();
                }
            }            
        }

        #endregion

        #region TrayIcon_MouseDoubleClick

        /// <summary>
        /// Restores the window from the tray. Views that exist and are not disposed are shown
        /// again. The window state is set to Normal last, so the form leaves the minimized state
        /// after it is visible again.
        /// </summary>
        private void TrayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Show();

            if(this.MonthForm != null && this.MonthForm.IsDisposed == false)
            {
                this.MonthForm.Show();
            }
            if(this.WeekForm != null && this.WeekForm.IsDisposed == false)
            {
                this.WeekForm.Show();
            }
            this.WindowState        = FormWindowState.Normal;
        }
        #endregion

        #region TrayIconMenu

        /// <summary>
        /// Tray-menu Click handlers forward to the matching slot method. Each Start item is bound
        /// to its own slot's handler.
        /// </summary>
        private void StartTask1_OnClick(object sender, EventArgs e)
        {
            this.StartTask1();           
        }

        private void StartTask2_OnClick(object sender, EventArgs e)
        {
            this.StartTask2();
        }

        private void StartTask3_OnClick(object sender, EventArgs e)
        {
            this.StartTask3();

        }

        /// <summary>
        /// All Stop items share this handler, because StopTask stops whichever task is currently
        /// running rather than a given slot.
        /// </summary>
        private void StopTask_OnClick(object sender, EventArgs e)
        {
            this.StopTask();
        }

        #region InitalizeTrayMenu

        /// <summary>
        /// Rebuilds the tray menu from up to three configured slots. Each slot that is in use, and
        /// whose project and task category exist, adds a Start item and a hidden Stop item.
        /// itemCount always points at the Stop item of the pair being added. For example, with only
        /// slots 1 and 3 configured, slot 1 gets Start 0 and Stop 1, and slot 3 gets Start 2 and
        /// Stop 3. Slots that are off, or that point at a missing category, add no items.
        /// </summary>
        private void InitializeTrayIconMenu()
        {
            int                 itemCount           = 1;
            TaskCategory        TaskCategory1       = null;
            TaskCategory        TaskCategory2       = null;
            TaskCategory        TaskCategory3       = null;

            // Clearing first lets the menu be rebuilt after a configuration change without
            // duplicate entries.
            this.TrayIconMenu.Items.Clear(); 
            if(this.MainObject.Configuration.TrayIcon.Item1Used)
            {
                if(this.MainObject.TM.DoesTaskCategoryExists(this.MainObject.Configuration.TrayIcon.Item1Project , this.MainObject.Configuration.TrayIcon.Item1CatTask))
                {
                    TaskCategory1   = this.MainObject.TM.GetTaskCategory(this.MainObject.Configuration.TrayIcon.Item1Project , this.MainObject.Configuration.TrayIcon.Item1CatTask);
                    this.TrayIconMenu.Items.Add("Start : " + TaskCategory1.Name, null , this.StartTask1_OnClick);
                    this.TrayIconMenu.Items.Add("Stop  : " + TaskCategory1.Name , null , this.StopTask_OnClick);
                    TrayIconMenu.Items[itemCount].Visible = false;
                    this.TrayIconStartItem1MenuItem = itemCount - 1;
                    this.TrayIconStopItem1MenuItem  = itemCount;
                    itemCount                       = itemCount + 2;
                }
            }
            if(this.MainObject.Configuration.TrayIcon.Item2Used)
            {
                if (this.MainObject.TM.DoesTaskCategoryExists(this.MainObject.Configuration.TrayIcon.Item2Project, this.MainObject.Configuration.TrayIcon.Item2CatTask))
                {
                    TaskCategory2   = this.MainObject.TM.GetTaskCategory(this.MainObject.Configuration.TrayIcon.Item2Project , this.MainObject.Configuration.TrayIcon.Item2CatTask);
                    this.TrayIconMenu.Items.Add("Start : " + TaskCategory2.Name , null , this.StartTask2_OnClick);
                    this.TrayIconMenu.Items.Add("Stop  : " + TaskCategory2.Name , null , this.StopTask_OnClick);
                    TrayIconMenu.Items[itemCount].Visible = false;
                    this.TrayIconStartItem2MenuItem = itemCount - 1;
                    this.TrayIconStopItem2MenuItem  = itemCount;
                    itemCount                       = itemCount + 2;
                }
            }
            if(this.MainObject.Configuration.TrayIcon.Item3Used)
            {
                if(this.MainObject.TM.DoesTaskCategoryExists(this.MainObject.Configuration.TrayIcon.Item3Project , this.MainObject.Configuration.TrayIcon.Item3CatTask))
                {
                    TaskCategory3   = this.MainObject.TM.GetTaskCategory(this.MainObject.Configuration.TrayIcon.Item3Project , this.MainObject.Configuration.TrayIcon.Item3CatTask);

                    this.TrayIconMenu.Items.Add("Start : " + TaskCategory3.Name , null , this.StartTask3_OnClick);
                    this.TrayIconMenu.Items.Add("Stop  : " + TaskCategory3.Name , null , this.StopTask_OnClick);
                    // Slot 3 is the last pair, so itemCount is not advanced here.
                    TrayIconStartItem3MenuItem      = itemCount - 1;
                    TrayIconStopItem3MenuItem       = itemCount;
                    TrayIconMenu.Items[itemCount].Visible = false;
                }
            }
        }

        #endregion

        #region StartTask

        /// <summary>
        /// Starts slot 1's task. It then resets the menu to the idle pattern, with every
        /// even-position Start visible and every odd-position Stop hidden, and swaps this slot's
        /// pair so that only the running task offers Stop. This relies on InitializeTrayIconMenu
        /// always adding items as Start/Stop pairs.
        /// </summary>
        private void StartTask1()
        {
            this.MainObject.TM.StartTask(this.MainObject.Configuration.TrayIcon.Item1Project , this.MainObject.Configuration.TrayIcon.Item1CatTask);
            for (int i = 0; i < TrayIconMenu.Items.Count; i++)
            {
                if (i % 2 == 0)
                {
                    TrayIconMenu.Items[i].Visible = true;
                }
                else
                {
                    TrayIconMenu.Items[i].Visible = false;
                }
            }
            this.TrayIconMenu.Items[this.TrayIconStartItem1MenuItem].Visible       = false;
            this.TrayIconMenu.Items[this.TrayIconStopItem1MenuItem].Visible        = true;
        }

        /// <summary>
        /// Same steps as StartTask1, using slot 2's project, task category and stored positions.
        /// </summary>
        private void StartTask2()
        {
            this.MainObject.TM.StartTask(this.MainObject.Configuration.TrayIcon.Item2Project , this.MainObject.Configuration.TrayIcon.Item2CatTask);

            for (int i = 0; i < TrayIconMenu.Items.Count; i++)
            {
                if (i % 2 == 0)
                {
                    TrayIconMenu.Items[i].Visible = true;
                }
                else
                {
                    TrayIconMenu.Items[i].Visible = false;
                }
            }
            this.TrayIconMenu.Items[this.TrayIconStartItem2MenuItem].Visible       = false;
            this.TrayIconMenu.Items[this.TrayIconStopItem2MenuItem].Visible        = true;
        }

        /// <summary>
        /// Same steps as StartTask1, using slot 3's project, task category and stored positions.
        /// </summary>
        private void StartTask3()
        {
            this.MainObject.TM.StartTask(this.MainObject.Configuration.TrayIcon.Item3Project , this.MainObject.Configuration.TrayIcon.Item3CatTask);

            for (int i = 0; i < TrayIconMenu.Items.Count; i++)
            {
                if (i % 2 == 0)
                {
                    TrayIconMenu.Items[i].Visible = true;
                }
                else
                {
                    TrayIconMenu.Items[i].Visible = false;
                }
            }
            this.TrayIconMenu.Items[this.TrayIconStartItem3MenuItem].Visible = false;
            this.TrayIconMenu.Items[this.TrayIconStopItem3MenuItem].Visible  = true;

        }

        #endregion

        #region StopTask

        /// <summary>
        /// Stops whatever task TM reports as running, including one not started from the tray. It
        /// then restores the idle pattern: all Start items shown and all Stop items hidden.
        /// </summary>
        private void StopTask()
        {
            this.MainObject.TM.StopCurrentRunningTask();
            for (int i = 0; i < TrayIconMenu.Items.Count; i++)
            {
                if (i % 2 == 0)
                {
                    TrayIconMenu.Items[i].Visible = true;
                }
                else
                {
                    TrayIconMenu.Items[i].Visible = false;
                }
            }

        }

        #endregion

        #endregion

        #region Setup the menu's

        /// <summary>
        /// Adds one Import submenu item for each import plugin, named with its list index so
        /// ImportMenuItem_Click can fetch the same plugin. For example, the third plugin becomes
        /// item "2". Items[1] is the top-level Import menu.
        /// </summary>
        private void InitializeImportMenu()
        {
            int                 i               = 0;
            ImportPluginBaseList plugins        = null;
            ToolStripMenuItem   ImportMenu       = null;
            ToolStripMenuItem   SubMenu         = null;
            ToolStripMenuItem   ParentMenu      = null;
            bool                pluginUsed      = false;

            plugins                             = this.MainObject.ImportPluginManager.GetPlugins();

            for (i = 0; i < plugins.Count; i++)
            {
                ImportMenu                      = this.MainmenuStrip.Items[1] as ToolStripMenuItem;
                SubMenu                         = ImportMenu.DropDownItems.Add(plugins[i].DisplayTitle()) as ToolStripMenuItem;
                SubMenu.Name                    = i.ToString();
                SubMenu.Click                   += this.ImportMenuItem_Click;
            }

            // Items[4] is the Configuration menu, and its DropDownItems[0] is the Import Plugins
            // entry that this block hides.
            if (!pluginUsed)
            {
                ParentMenu                      = this.MainmenuStrip.Items[4] as ToolStripMenuItem;
                SubMenu                         = ParentMenu.DropDownItems[0] as ToolStripMenuItem;
                SubMenu.Visible                 = false;
            }

            
        }


        
        /// <summary>
        /// Fills the Export menu with one item per export document. It also fills the Configuration
        /// &gt; Export Plugins submenu with the plugins that offer configuration. The offsets keep
        /// the two naming schemes apart: document ID 3 becomes "103" and plugin index 2 becomes
        /// "302". The click handlers subtract 100 or 300 to get back the ID or the index.
        /// </summary>
        private void InitializeExportMenu()
        {
            ToolStripMenuItem ExportMenu                = null;
            ToolStripMenuItem SubMenu                   = null;
            ToolStripMenuItem ParentMenu                = null;

            int i;
            ExportDocumentList Documentlist             = null;
            ExportPluginBaseList ExportPlugins          = null;
            Documentlist                                = null;
            ParentMenu                                  = null;
            SubMenu                                     = null;
            bool pluginUsed                             = false;

            Documentlist                                = this.MainObject.DM.GetDocumentList();
            ExportPlugins                               = this.MainObject.ExportPluginManager.GetPlugins();

            for (i = 0; i < Documentlist.Count; i++)
            {
                ExportMenu                              = this.MainmenuStrip.Items[2] as ToolStripMenuItem;
                SubMenu                                 = ExportMenu.DropDownItems.Add(Documentlist[i].Name) as ToolStripMenuItem;
                SubMenu.Name                            = (Documentlist[i].ID + 100).ToString();
                SubMenu.Click                           += this.ExportMenuItem_Click;
            }
            

            // Only plugins reporting IsConfigurationUsed get an entry. The number kept is the
            // plugin's position in the full GetPlugins list, so skipping plugin 0 and showing
            // plugin 1 gives item "301".
            for (i = 0; i < ExportPlugins.Count; i++)
            {
                if(ExportPlugins[i].IsConfigurationUsed())
                {
                    ExportMenu                          = this.MainmenuStrip.Items[4] as ToolStripMenuItem;
                    SubMenu                             = ExportMenu.DropDownItems[1] as ToolStripMenuItem;
                    SubMenu                             = SubMenu.DropDownItems.Add(ExportPlugins[i].DisplayTitle()) as ToolStripMenuItem;
                    SubMenu.Name                        = (i + 300).ToString();
                    SubMenu.Click                       += this.ExportConfigurationMenuItem_Click;

                    pluginUsed                          = true;
                }
            }
            // When no plugin is configurable, the Export Plugins entry (Configuration item 1) is
            // hidden instead of being left empty.
            if (!pluginUsed)
            {
                ExportMenu                              = this.MainmenuStrip.Items[4] as ToolStripMenuItem;
                SubMenu                                 = ExportMenu.DropDownItems[1] as ToolStripMenuItem;
                SubMenu.Visible                         = false;
            }
        }

        #endregion

        #region Menu Events

        private void ConfigurationMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes through the normal path, so FormClosing still saves the layout.
        /// </summary>
        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        #endregion

        #region Event RemindMeButtonClicked

        /// <summary>
        /// Passes the clicked day to RemindMeManager before the reminder window is created. The
        /// window receives this form, both view forms (either may still be null) and the shared
        /// managers. The main form is disabled while the window is shown modelessly.
        /// </summary>
        private void RemindMeButtonClicked(ValueType day)
        {
            this.MainObject.RemindMeManager.SetCurrentDateTime(day);
            this.RemindForm = new RemindMeForm(this, this.MonthForm ,this.WeekForm ,day , this.RunTypeManager ,this.MainObject.TM ,this.MainObject.RemindMeManager , this.MainObject.Configuration , this.MainObject.Text);
            this.Enabled    = false;
            this.RemindForm.Show(); 
        }
        #endregion

        #region Events EventChanged

        /// <summary>
        /// Shows the calendar's message in the status label. Refresh repaints the strip at once
        /// instead of waiting for the next paint cycle.
        /// </summary>
        private void EventChanged(String Event)
        {
            this.toolStripStatusLabel.Text = Event;
            this.statusStrip.Refresh();
        }

        #endregion

        /// <summary>
        /// Passes the calendar's task list to the view forms as the third argument, with null for
        /// the first two. Only views that exist and are visible receive it; a hidden or
        /// never-opened view is skipped.
        /// </summary>
        private void CalendarDataChanged(TaskList tasklist)
        {
            if (this.WeekForm != null && this.WeekForm.Visible)
            {
                this.WeekForm.UpdateData(null, null, tasklist);
            }
            if (this.MonthForm != null && this.MonthForm.Visible)
            {
                this.MonthForm.UpdateData(null, null, tasklist);
            }
        }
        #region Menu Events

        #region Help Menu

        /// <summary>
        /// Modal About dialog showing the program version reported by UpdateManager.
        /// </summary>
        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm form  = null;
            form            = new AboutForm(this.MainObject.UpdateManager.GetMainProgramVersion());
            form.ShowDialog();
        }

        #endregion

        #region View Menu Item

        private void ViewMenuItem_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Import Menu

        /// <summary>
        /// Imports tasks from the import plugin chosen in the menu. Each task is handled on its
        /// own: it is clipped to one day, checked for collisions with existing tasks, corrected
        /// through TaskForm if TM rejects it, and then added.
        /// </summary>
        private void ImportMenuItem_Click(object sender, EventArgs e)
        {
            Task task;
            TaskForm taskForm;
            Task conflictTask;
            TaskList sortedList;
            bool boolContinueWithImport;
            Task currentItem;
            String confirmMessage = "";
            String boldtext = "Task position occupied";
            String item2string = "";
            String item1string = "";
            ToolStripMenuItem menuItem              = null;



            boolContinueWithImport                  = true;
            menuItem                                = sender as ToolStripMenuItem;


            try
            {
                // The menu item's Name holds the plugin index set by InitializeImportMenu. The
                // plugin receives the current clients and projects before ImportTasks runs.
                this.MainObject.ImportPluginManager.GetPlugin(Convert.ToInt32(menuItem.Name)).Set(this.MainObject.TM.GetAllClients() , this.MainObject.TM.GetAllProjects());
                sortedList                          = this.MainObject.ImportPluginManager.GetPlugin(Convert.ToInt32(menuItem.Name)).ImportTasks();

                // A null or empty result imports nothing and leaves the calendar untouched.
                if (sortedList != null && sortedList.Count > 0)
                {
                    for (int j = 0; j < sortedList.Count; j++)
                    {
                        // Reset for every task, so declining one task does not block the tasks
                        // after it.
                        boolContinueWithImport              = true;
                        currentItem                         = sortedList[j];
                        // Tasks that cross into another day are cut to end at 24:00 on their start
                        // day. For example, 22:00 to 02:00 becomes 22:00 to 24:00, which keeps
                        // each imported task within one calendar day.
                        if (currentItem.StartDateTime.Day != currentItem.EndDateTime.Day)
                        {
                            currentItem.EndDateTime         = currentItem.StartDateTime.Clone() as PrememberDateTime;
                            currentItem.EndDateTime.Hour    = 24;
                            currentItem.EndDateTime.Minute  = 0;
                        }
                        // An existing task at either the start or the end time counts as a
                        // collision. The message names the task at the start time if there is one,
                        // otherwise the task at the end time.
                        if (this.MainObject.TM.GetTaskAtTime(currentItem.StartDateTime) != null || this.MainObject.TM.GetTaskAtTime(currentItem.EndDateTime) != null)
                        {
                            if (this.MainObject.TM.GetTaskAtTime(currentItem.StartDateTime) != null)
                            {
                                item1string                 = this.MainObject.TM.GetTaskAtTime(currentItem.StartDateTime).Title;
                                item2string                 = this.MainObject.TM.GetTaskAtTime(currentItem.StartDateTime).StartDateTime.ToString(this.MainObject.Configuration.DateNotation , this.MainObject.Configuration.Timenotation);
                            }
                            else
                            {
                                if (this.MainObject.TM.GetTaskAtTime(currentItem.EndDateTime) != null)
                                {
                                    item1string             = this.MainObject.TM.GetTaskAtTime(currentItem.EndDateTime).Title;
                                }
                                item2string                 = this.MainObject.TM.GetTaskAtTime(currentItem.EndDateTime).StartDateTime.ToString(this.MainObject.Configuration.DateNotation , this.MainObject.Configuration.Timenotation);
                            }
                            confirmMessage                  = "There is already a task with the name: " + item1string + " at " + item2string +
                               ".\nDo you want to overwrite it with the task in outlook with the name :" + currentItem.Title + " ?";
                            // Yes deletes one colliding task: the one at the start time when
                            // present, otherwise the one at the end time. No skips this imported
                            // task.
                            if (MessageBox.Show(confirmMessage, boldtext, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                if (this.MainObject.TM.GetTaskAtTime(currentItem.StartDateTime) != null)
                                {
                                    this.MainObject.TM.DeleteTask(this.MainObject.TM.GetTaskAtTime(currentItem.StartDateTime).id);
                                }
                                else if (this.MainObject.TM.GetTaskAtTime(currentItem.EndDateTime) != null)
                                {
                                    this.MainObject.TM.DeleteTask(this.MainObject.TM.GetTaskAtTime(currentItem.EndDateTime).id);
                                }
                            }
                            else
                            {
                                boolContinueWithImport            = false;
                            }
                        }

                        // If TM still rejects the task, TaskForm lets the user adjust it between
                        // the end of the nearest earlier task and the start of the nearest later
                        // task. A missing neighbour widens that side to 0:00 or 24:00. Cancelling
                        // skips the task.
                        if (boolContinueWithImport && !this.MainObject.TM.IsvalidTask(currentItem))
                        {
                            task                = this.MainObject.TM.GetNearestLaterTask(currentItem.StartDateTime);
                            conflictTask        = this.MainObject.TM.GetNearestEalierTask(currentItem.StartDateTime);
                            if (task == null)
                            {
                                if (conflictTask == null)
                                {
                                    taskForm                = new TaskForm(this.MainObject.Configuration.Timenotation, currentItem, this.MainObject.TM, new PrememberDateTime(2008, 1, 1, 0, 0), new PrememberDateTime(2008, 1, 1, 24, 0));
                                }
                                else
                                {
                                    taskForm                = new TaskForm(this.MainObject.Configuration.Timenotation, currentItem, this.MainObject.TM, conflictTask.EndDateTime, new PrememberDateTime(2008, 1, 1, 24, 0));
                                }
                            }
                            else
                            {
                                if (conflictTask == null)
                                {
                                    taskForm            = new TaskForm(this.MainObject.Configuration.Timenotation, currentItem, this.MainObject.TM, new PrememberDateTime(2008, 1, 1, 0, 0), task.StartDateTime);
                                }
                                else
                                {
                                    taskForm            = new TaskForm(this.MainObject.Configuration.Timenotation, currentItem, this.MainObject.TM, conflictTask.EndDateTime, task.StartDateTime);
                                }
                            }
                            if (taskForm.ShowDialog() != DialogResult.OK)
                            {
                                boolContinueWithImport  = false;
                            }
                            // ShowDialog does not dispose the form when it closes, so the form is
                            // disposed here.
                            taskForm.Dispose();
                        }

                        if (boolContinueWithImport)
                        {
                                this.MainObject.TM.AddTask(currentItem);
                        }
                    }
                    // Refreshed once after the loop, so the calendar repaints with every added
                    // task at the same time.
                    this.weekCalander.Refresh();
                }
            }
            catch (Exception exc)
            {
                // Any exception stops the rest of the import; tasks already added stay in TM.
                MessageBox.Show(exc.ToString());
            }

        }
        #endregion

        #region Export Menu
        /// <summary>
        /// Asks for a date range, with both ends starting at today. It then gives all clients,
        /// projects and tasks to the document's plugin and creates documents for that range. Name
        /// minus 100 gives back the document ID set by InitializeExportMenu or RepaintExportmenu.
        /// </summary>
        private void ExportMenuItem_Click(object sender, EventArgs e)
        { 
            DateSelectorForm        DSForm                      = null;
            ToolStripMenuItem       menuItem                    = null;
            DSForm                                              = null;
            menuItem                                            = null;

            try
            {
                menuItem                                        = sender as ToolStripMenuItem;

                DateTime EndDate                            = DateTime.Today;


                DSForm = new DateSelectorForm(DateTime.Today, EndDate);
                if (DSForm.ShowDialog() == DialogResult.OK)
                {
                    // Repaints the main form after the dialog closes and before the export work
                    // begins.
                    this.Refresh();
                    this.MainObject.DM.SetPluginData(Convert.ToInt32(menuItem.Name) - 100, this.MainObject.TM.GetAllClients(), MainObject.TM.GetAllProjects(), MainObject.TM.GetAllTasks(), this.MainObject.Configuration.Timenotation, DateNotation.NonFixed);
                    this.MainObject.DM.CreateDocuments(Convert.ToInt32(menuItem.Name) - 100, DSForm.SelectedStartDate(), DSForm.SelectedEndDate());    
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }

        /// <summary>
        /// Name minus 300 gives back the plugin index. The plugin receives the current data before
        /// its configuration dialog opens.
        /// </summary>
        private void ExportConfigurationMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem       menuItem                    = null;

            try
            {
                menuItem                                        = sender as ToolStripMenuItem;
                this.MainObject.ExportPluginManager.GetPlugin(Convert.ToInt32(menuItem.Name) - 300).Set(this.MainObject.TM.GetAllClients(), MainObject.TM.GetAllProjects(), MainObject.TM.GetAllTasks(), this.MainObject.Configuration.Timenotation, DateNotation.NonFixed);
                this.MainObject.ExportPluginManager.GetPlugin(Convert.ToInt32(menuItem.Name) - 300).ShowConfiguration();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }

        }
        #endregion

        #region Configuration Menu
        /// <summary>
        /// Called by ConfigurationForm while it is still open. The new directory is written to both
        /// configurations and saved at once, whether or not the dialog later ends with OK.
        /// </summary>
        private void SaveScreenshotDirectory(String Directory)
        {
            this.MainObject.Configuration.RemindMe.ScreenshotDirectory      = Directory.Clone() as String;
            this.MainObject.ServiceConfiguration.ScreenshotDirectory        = Directory.Clone() as String;
            this.MainObject.SaveConfiguration();
            this.MainObject.SaveServiceConfiguration();
        }

        /// <summary>
        /// Same pattern as SaveScreenshotDirectory, applied to the metadata directory.
        /// </summary>
        private void SaveMetaDataDirectory(String Directory)
        {
            this.MainObject.Configuration.RemindMe.MetaDataDirectory        =  Directory.Clone() as String;
            this.MainObject.ServiceConfiguration.MetaDataDirectory          =  Directory.Clone() as String;
            this.MainObject.SaveConfiguration();
            this.MainObject.SaveServiceConfiguration();
        }

        private void generalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigurationForm CForm                         = null;
            
            CForm                                           = new ConfigurationForm(this.RunTypeManager , this.MainObject.Configuration, this.MainObject.ServiceConfiguration, this.MainObject.RemindMeManager.GetScreenShotFilters(), this.MainObject.TM , this.MainObject.RemindMeManager , this.MainObject.Text);
            CForm.MetadataDirectoryChanged                  += this.SaveMetaDataDirectory;
            CForm.ScreenshotDirectoryChanged                += this.SaveScreenshotDirectory;
            // The running task is stopped before the dialog opens, so the tray menu rebuilt below,
            // which has every Stop item hidden, matches the real state.
            this.MainObject.TM.StopCurrentRunningTask();
            if(CForm.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // On OK the edited settings are copied into the shared configuration object
                    // that the controls already hold, and the service configuration is replaced.
                    // The tray menu is rebuilt for the new slots, both configurations are saved,
                    // and the calendar and both views receive the new settings.
                    this.MainObject.Configuration.Set(CForm.Configuration);
                    this.MainObject.ServiceConfiguration        = CForm.GetServiceConfiguration();
                    this.InitializeTrayIconMenu();
                    this.MainObject.SaveConfiguration();
                    this.MainObject.SaveServiceConfiguration();
                    this.weekCalander.SetConfiguration(this.MainObject.Configuration);
                    if (this.WeekForm != null)
                    {
                        this.WeekForm.SetTimeNotation(this.MainObject.Configuration.Timenotation);
                    }
                    if (this.MonthForm != null)
                    {
                        this.MonthForm.SetTimeNotation(this.MainObject.Configuration.Timenotation);
                    }
                    this.weekCalander.Refresh();
                }
                catch(Exception e1)
                {
                    MessageBox.Show("Failed to save the configuration.\n" + e1.ToString());
                }
            }

            // Runs whether or not the dialog was confirmed, so visible views always get fresh
            // client and project lists.
            if (this.WeekForm != null && this.WeekForm.Visible)
            {
                this.WeekForm.UpdateData(this.MainObject.TM.GetAllClients(), this.MainObject.TM.GetAllProjects(), null);
            }
            if (this.MonthForm != null && this.MonthForm.Visible)
            {
                this.MonthForm.UpdateData(this.MainObject.TM.GetAllClients(), this.MainObject.TM.GetAllProjects(), null);
            }

        }
        #endregion

        #region MainForm_FormClosing

        /// <summary>
        /// Stores the two calendar values in the order Load reads them back. This is skipped once
        /// an update has started.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            List<int> values                = null;
            if (UpdaterIsRunning == false)
            {
                values = new List<int>(0);
                values.Add(this.weekCalander.GetNumberHoursVisible());
                values.Add(this.weekCalander.GetTopVisibleHour());
                LayoutManager.SaveFormLayout("Premember", this.splitContainer1, this, values);
            }
        }
        #endregion



        #region MainForm_Shown

        /// <summary>
        /// When Load has started an update, the form closes as soon as it first appears.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {

            if(this.UpdaterIsRunning)
            {
                 this.Close();
            }
        }

        #endregion

        /// <summary>
        /// Manual update check from the Help menu. If the user accepts, UpdaterIsRunning is set
        /// before Close, so FormClosing skips saving the layout.
        /// </summary>
        private void UpdatesoolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool executeUpdate              = true;

            if (this.MainObject.UpdateManager.IsUpdateAvailable() == true)
            {
                if (MessageBox.Show("There is a new version of this program available do you want to update the program ?", "Update", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    executeUpdate = false;
                }
                if (executeUpdate == true)
                {
                    if(this.MainObject != null)
                    {
                        this.MainObject.Dispose();
                    }
                    this.MainObject.UpdateManager.Update();

                    this.MainObject = null;
                    this.UpdaterIsRunning = true;
                    

                    this.Close();
                }
            }
            else
            {
                MessageBox.Show("There is no Update available.", "Update", MessageBoxButtons.OK);
            }

        }

        /// <summary>
        /// Hides the activation entry only when activation succeeds; the title is redrawn either
        /// way.
        /// </summary>
        private void activateFullVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActivateFullForm    Form        = null;
            Form                            = new ActivateFullForm(this.RunTypeManager);
            if(Form.ShowDialog() == DialogResult.OK)
            {
                this.activateFullVersionToolStripMenuItem.Visible            = false;                
            }
            this.SetTitle();
        }

        #endregion

        #region View Menu

        /// <summary>
        /// Creates the month view once and reuses it. Setting Owner ties the view to the main form,
        /// so it stays above the main form and minimizes and closes with it. If showing fails, for
        /// example on a view that was closed and disposed, a new view is built and shown.
        /// </summary>
        private void monthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.MonthForm == null)
                {
                    this.MonthForm = new MonthViewForm(this.MainObject.Configuration, 24, this.MainObject.Configuration.Timenotation, this.MainObject.TM.GetAllClients(), this.MainObject.TM.GetAllProjects(), this.MainObject.TM.GetAllTasks(), this.weekCalander.GetFirstDayOfWeek());
                }
                this.MonthForm.Owner = this;
                if (this.MonthForm.Visible == false)
                {
                    this.MonthForm.Show();
                }
            }
            catch (Exception)
            {
                this.MonthForm = new MonthViewForm(this.MainObject.Configuration, 24, this.MainObject.Configuration.Timenotation, this.MainObject.TM.GetAllClients(), this.MainObject.TM.GetAllProjects(), this.MainObject.TM.GetAllTasks(), this.weekCalander.GetFirstDayOfWeek());
                this.MonthForm.Owner = this;
                this.MonthForm.Show();
            }
        }

        /// <summary>
        /// Builds a new modal overview on every click and keeps no reference to it.
        /// </summary>
        private void classicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OverviewForm Form = null;
            Form = new OverviewForm(this.MainObject.Configuration, this.MainObject.TM);
            Form.ShowDialog();
        }

        /// <summary>
        /// Same create-once, reuse and rebuild-on-failure pattern as the month view, applied to the
        /// week view.
        /// </summary>
        private void weekToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.WeekForm == null)
                {
                    this.WeekForm = new WeekViewForm(this.MainObject.Configuration, this.MainObject.Configuration.Timenotation, this.MainObject.TM.GetAllClients(), this.MainObject.TM.GetAllProjects(), this.MainObject.TM.GetAllTasks(), this.weekCalander.GetFirstDayOfWeek(), 0, 24);
                }
                this.WeekForm.Owner = this;
                if (this.WeekForm.Visible == false)
                {
                    this.WeekForm.Show();
                }
            }
            catch (Exception)
            {
                this.WeekForm = new WeekViewForm(this.MainObject.Configuration, this.MainObject.Configuration.Timenotation, this.MainObject.TM.GetAllClients(), this.MainObject.TM.GetAllProjects(), this.MainObject.TM.GetAllTasks(), this.weekCalander.GetFirstDayOfWeek(), 0, 24);
                this.WeekForm.Owner = this;
                this.WeekForm.Show();
            }

        }

        #endregion

        #region Visible changed
        private void MainForm_VisibleChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region MyRegion

        /// <summary>
        /// While a reminder window keeps the main form disabled, activating the main form passes
        /// focus back to that window.
        /// </summary>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            if(this.Enabled == false)
            {
                this.RemindForm.Focus();
            }
        }

        #endregion

        #region WeekChanged

        /// <summary>
        /// Passes the calendar's new first day of the week to the navigation pane.
        /// </summary>
        private void WeekChanged(ValueType Firstdayofweek)
        {
            this.NavigationPaneControl1.SetControl(0, 0, Firstdayofweek);
        }

        #endregion

        #region TaskChanged

        /// <summary>
        /// After a task edit in the tree control, the main calendar is repainted and every visible
        /// view receives the full task list from TM.
        /// </summary>
        private void TaskChanged()
        {
            this.weekCalander.Refresh();
            if (this.WeekForm != null && this.WeekForm.Visible)
            {
                this.WeekForm.UpdateData(null, null, this.MainObject.TM.GetAllTasks());
            }
            if (this.MonthForm != null && this.MonthForm.Visible)
            {
                this.MonthForm.UpdateData(null, null, this.MainObject.TM.GetAllTasks());
            }
        }

        #endregion

        #region ClientorProjectorTaskChanged

        /// <summary>
        /// After a client, project or task-category change, visible views receive fresh client and
        /// project lists, with null for the task list.
        /// </summary>
        private void ClientorProjectorTaskChanged()
        {
            if(this.WeekForm != null && this.WeekForm.Visible)
            {
                this.WeekForm.UpdateData(this.MainObject.TM.GetAllClients(), this.MainObject.TM.GetAllProjects() , null);
            }
            if (this.MonthForm != null && this.MonthForm.Visible)
            {
                this.MonthForm.UpdateData(this.MainObject.TM.GetAllClients(), this.MainObject.TM.GetAllProjects() , null);
            }          
        }

        #endregion

        #region ExportMenuChanged

        /// <summary>
        /// Raised by DocumentControl when an export document's name changes. The Export menu is
        /// rebuilt so its captions match.
        /// </summary>
        private void ExportDocumentChanged()
        {
            this.RepaintExportmenu();
        }

        #endregion

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control. Return, Insert and
        /// Delete go to every visible panel control, to edit, add or delete its selected item. Left
        /// and Right page the week calendar only while it is visible.
        /// </summary>
        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            Keys keyCode                                    = e.KeyCode;


            switch (keyCode)
            {
                case Keys.Return:
                    if (this.DocumentControl1.Visible      == true)
                    {
                        this.DocumentControl1.EditSelectedItem();
                    }
                    if (this.FilterControl1.Visible        == true)
                    {
                        this.FilterControl1.EditSelectedItem();
                    }
                    if (this.weekCalander.Visible          == true)
                    {
                        this.weekCalander.EditSelectedItem();
                    }
                    if (this.ClientProjectTaskCatTreeControl1.Visible == true)
                    {
                        this.ClientProjectTaskCatTreeControl1.EditSelectedItem();
                    }
                    break;
                case Keys.Left:
                    if(this.weekCalander.Visible            == true)
                    {
                        this.weekCalander.PreviousWeek();
                    } 
                    break;

                case Keys.Right:
                    if (this.weekCalander.Visible            == true)
                    {
                        this.weekCalander.NextWeek();
                    } 
                    break;

                case Keys.Insert:
                    if (this.DocumentControl1.Visible == true)
                    {
                        this.DocumentControl1.AddSelectedItem();
                    }
                    if (this.FilterControl1.Visible == true)
                    {
                        this.FilterControl1.AddSelectedItem();
                    }
                    if (this.weekCalander.Visible == true)
                    {
                        this.weekCalander.AddSelectedItem();
                    }
                    if (this.ClientProjectTaskCatTreeControl1.Visible == true)
                    {
                        this.ClientProjectTaskCatTreeControl1.AddSelectedItem();
                    }
                    break;
                case Keys.Delete:
                    if (this.DocumentControl1.Visible == true)
                    {
                        this.DocumentControl1.DeleteSelectedItem();
                    }
                    if (this.FilterControl1.Visible == true)
                    {
                        this.FilterControl1.DeleteSelectedItem();
                    }
                    if (this.weekCalander.Visible == true)
                    {
                        this.weekCalander.DeleteSelectedItem();
                    }
                    if (this.ClientProjectTaskCatTreeControl1.Visible == true)
                    {
                        this.ClientProjectTaskCatTreeControl1.DeleteSelectedItem();
                    }
                    break;
            }
        }
        #endregion

        #region Status Stripe

        private void statusStrip_Move(object sender, EventArgs e)
        {

        }

        #endregion

        private void MainForm_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void statusStrip_MouseMove(object sender, MouseEventArgs e)
        {

        }

        #endregion

        #region Protected Functions

        /// <summary>
        /// Inside this class, this.Dispose() binds to the private parameterless Dispose, which
        /// releases components and Main. The finally block makes the base cleanup run even if that
        /// call throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion
    }
}
