/*
 * Fills word-processor templates with time-tracking data through Word interop: an export opens a
 * template, replaces each "#command#" placeholder with text for the selected client, project, TCL
 * entry or task, inserts tables at the current selection and saves under a new name.
 * AddCustomProperties copies configured property lists onto every level and then computes the
 * minute totals that placeholders read. Selections arrive as ids, become list positions through
 * the GetPositionFrom lookups, and -1 means not selected at every level. Text lookups complete
 * missing parent positions, descend to lower levels when one is left open, and join the results
 * with newlines.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using WS = System.Windows.Forms;
using WDO = Microsoft.Office.Interop.Word;
using COMObj = System.Runtime.InteropServices;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;
using IxlaVo.ProgramName1.Objects.Plugin;
using Microsoft.Win32;
using Enums = IxlaVo.ProgramName1.Objects.DataStructures.Enums;



namespace WordExportPlugin
{
    public partial class Word: ExportPluginBase, IDisposable

    {
       
        /// <summary>
        /// Command names of the Double custom properties that AddTotalTime creates or updates on
        /// tasks, TCL entries, projects and clients; SetCommandTexts assigns them. Because they
        /// live in each entity's CPL, InsertVariables replaces them in its custom-property passes,
        /// not in the standard-variable pass, and they are distinct from the StandardVariables
        /// time-spent names that end in 123.
        /// </summary>
        string TotalTaskTimeCommandName;
        string TotalTaskCatTimeCommandName;
        string TotalProjectTimeCommandName;
        string TotalClientTimeCommandName;
        
        /// <summary>
        /// Sum in minutes of all task durations; AddTotalTime resets it to 0 and rebuilds it.
        /// GetText and GetValue read it for TotalTimeSpend, so until AddTotalTime has run that
        /// placeholder shows "0:0".
        /// </summary>
        private int TotalMinTime;

        /// <summary>
        /// Placeholder names indexed by the integer value of each StandardVariables member, plus
        /// two trailing slots that hold the delimiter "#". InsertVariables wraps each name in the
        /// last two slots, so the TaskName entry "taskname" is searched for as "#taskname#".
        /// </summary>
        string[] CommandTextList;
        /// <summary>
        /// Table command names indexed by the integer value of each TableVariables member; bookmark
        /// texts are matched against these whole strings.
        /// </summary>
        string[] TableCommandTextList;
        /// <summary>
        /// Keeps the export project list and custom property settings that ShowConfiguration edits
        /// and saves; Dispose releases it.
        /// </summary>
        WordExportManager WordExpManager;
        /// <summary>
        /// Custom properties shared by the whole export. AddCustomPropertiesToGeneralList replaces
        /// this list, InsertVariables replaces its commands for every selection, and the lookups
        /// fall back to it when no selected level has a command, or use it alone when nothing is
        /// selected.
        /// </summary>
        CustomPropertyList GeneralCustomProperties;
       /// <summary>
       /// Period bounds for the startdate and enddate placeholders; GetText returns "0" for a bound
       /// that is null.
       /// </summary>
       private PrememberDateTime StartDate;
       private PrememberDateTime EndDate;
        
        /// <summary>
        /// Builds the command tables and an empty general property list at construction, because
        /// InsertVariables indexes CommandTextList and AddCustomPropertiesToGeneralList reads
        /// GeneralCustomProperties.Count without null checks.
        /// </summary>
        public Word()
    {
            //We maken hier  dummy constructor aan omdat de plugin manager objecten anders niet kan maken
            IDName = "Word";
            SetCommandTexts();
            // Created here so ShowConfiguration can read the manager's lists as soon as the object
            // exists.
            WordExpManager = new WordExportManager();
            GeneralCustomProperties = new CustomPropertyList();
    }
        /// <summary>
        /// Does its work only when disposing is true, the path Dispose() takes; a call with false
        /// changes nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {

                 DestroyThis();
            }
        }
        /// <summary>
        /// Sealed, so derived classes extend cleanup through Dispose(bool); SuppressFinalize tells
        /// the runtime that finalization is no longer needed for this object.
        /// </summary>
        public override sealed void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Drops both command tables, disposes the export manager when present, and disposes
        /// GeneralCustomProperties only if its runtime type implements IDisposable. Afterwards
        /// CommandTextList and TableCommandTextList are null, so InsertVariables, GetTableVariables
        /// and IsBookmarkTextaValidTableCommand must not be called on this object again.
        /// </summary>
        void DestroyThis()
        {
            SetCommandTexts();
            CommandTextList = null;
            TableCommandTextList = null;
            if (WordExpManager != null) { WordExpManager.Dispose(); }
            if (GeneralCustomProperties as IDisposable != null) { (GeneralCustomProperties as IDisposable).Dispose(); }

           
        }
        /// <summary>
        /// Wraps File.Exists, which returns false instead of throwing for a null, empty or
        /// malformed path and for a path the process cannot access; every document export calls it
        /// before asking Word to open the template.
        /// </summary>
        public bool DoesFileExists(string FileName)
        {
           return File.Exists(FileName);
        }

        /// <summary>
        /// Name shown for this exporter; it matches the IDName set in the constructor.
        /// </summary>
        public override String DisplayTitle()
        {
            return "Word";
        }
        public override Boolean IsConfigurationUsed()
        {
            return false;
        }
        /// <summary>
        /// Shows the configuration dialog seeded with the inherited ClientList and ProjectList and
        /// the manager's current export projects and custom properties. Only an OK result writes
        /// the dialog's values back and persists them; any other result discards the edits.
        /// </summary>
        public override void ShowConfiguration()
        {
            WordConfigurationForm WordConfigForm = null;
            Exception e = null;
            WordConfigForm = new WordConfigurationForm(ClientList, ProjectList, WordExpManager.GetWordExportProjectList(), WordExpManager.GetWordCustomProperties());
            if (WordConfigForm.ShowDialog() == WS.DialogResult.OK)
            {
                try
                {
                    // Properties are stored before the project list and both before Save, so if
                    // Save throws, the manager already holds the new values in memory even though
                    // saving failed.
                    WordExpManager.SetWordCustomProperties(WordConfigForm.GetWordCustomProperties());
                    WordExpManager.SetWordExportProjectList(WordConfigForm.GetWordExportProjectList());
                    WordExpManager.Save();
                }
                catch (Exception ex)
                {
                    // A failure is shown to the user and swallowed; the method returns normally
                    // either way.
                    e = ex;
                    MessageBox.Show(e.Message);
                }
            }
        }
        
        /// <summary>
        /// Builds the placeholder vocabulary. Each array slot is addressed through an enum cast, so
        /// the members of StandardVariables and TableVariables must have the values 0 to Length-1
        /// without gaps; a larger value would throw IndexOutOfRangeException, and a skipped value
        /// would leave a null slot that InsertVariables turns into the search text "##".
        /// </summary>
        public void SetCommandTexts()
        {
            System.Array Temp = null;
            System.Array TableTemp = null;

            // Names for the total properties AddTotalTime writes; a placeholder such as
            // "#projecttimespent#" is therefore resolved through each project's CPL, not through
            // the ProjectTimeSpend case of GetText.
            TotalTaskTimeCommandName = "tasktimespent";
            TotalTaskCatTimeCommandName = "taskcategorytimespent";
            TotalProjectTimeCommandName = "projecttimespent";
            TotalClientTimeCommandName = "clienttimespent";


            Temp = Enum.GetValues(typeof(StandardVariables));
            // Two slots more than the enum has members, reserved for the opening and closing
            // delimiter.
            CommandTextList = new string[Temp.Length + 2];
            CommandTextList[(int)StandardVariables.TotalTimeSpend] = "totaltimespent";
            CommandTextList[(int)StandardVariables.CurrentDate] = "currentdate";
            CommandTextList[(int)StandardVariables.StartDate] = "startdate";
            CommandTextList[(int)StandardVariables.EndDate] = "enddate";
            CommandTextList[(int)StandardVariables.ProjectName] = "projectname";
            CommandTextList[(int)StandardVariables.ProjectID] = "projectid";
            // The time-spent standard names end in 123, so they never collide with the total
            // property names above; GetText answers them with "*Invalid Command*".
            CommandTextList[(int)StandardVariables.ProjectTimeSpend] = "projecttimespent123";
            CommandTextList[(int)StandardVariables.TaskCatName] = "taskcategoryname";
            CommandTextList[(int)StandardVariables.TaskCatID] = "taskcategoryid";
            CommandTextList[(int)StandardVariables.TaskCatTimespend] = "taskcategorytimespent123";
            CommandTextList[(int)StandardVariables.TaskName] = "taskname";
            CommandTextList[(int)StandardVariables.TaskID] = "taskid";
            CommandTextList[(int)StandardVariables.TaskStartDateTime] = "taskstartdate";
            CommandTextList[(int)StandardVariables.TaskEndDateTime] = "taskenddate";
            CommandTextList[(int)StandardVariables.TaskTimeSpend] = "tasktimespend123";
            CommandTextList[(int)StandardVariables.TaskDescription] = "taskdescription";
            CommandTextList[(int)StandardVariables.ClientCompanyName] = "clientcompanyname";
            CommandTextList[(int)StandardVariables.ClientContactPerson1givenname] = "clientcontactpersongivenname";
            CommandTextList[(int)StandardVariables.ClientContactPerson1surname] = "clientcontactpersonsurname";
            CommandTextList[(int)StandardVariables.ClientContactPersonGender] = "clientcontactpersongender";
            CommandTextList[(int)StandardVariables.ClientContactPerson1title] = "clientcontactpersontitle";
            CommandTextList[(int)StandardVariables.ClientStreet] = "clientstreetname";
            CommandTextList[(int)StandardVariables.ClientStreetNumber] = "clientstreetnumber";
            CommandTextList[(int)StandardVariables.ClientZipCode] = "clientzipcode";
            CommandTextList[(int)StandardVariables.ClientCity] = "clientcity";
            CommandTextList[(int)StandardVariables.ClientState] = "clientstate";
            CommandTextList[(int)StandardVariables.ClientCountry] = "clientcountry";
            CommandTextList[(int)StandardVariables.ClientTelephone] = "clienttelephone";
            CommandTextList[(int)StandardVariables.ClientID] = "clientid";
            CommandTextList[(int)StandardVariables.ClientTimespend] = "clienttimespent123";
            // Delimiters sit at index Length and Length+1; InsertVariables reads them as
            // CommandTextList.Length-2 and Length-1. With, e.g., 30 members the delimiters are at
            // 30 and 31, past the 0 to 29 range the standard loop visits.
            CommandTextList[Temp.Length] = "#";
            CommandTextList[(Temp.Length+1)] = "#";
           

            TableTemp = Enum.GetValues(typeof(TableVariables));
            // Table names carry no delimiters because they are compared with whole bookmark texts.
            TableCommandTextList = new string[TableTemp.Length];
            TableCommandTextList[(int)TableVariables.Client] = "clienttable";
            TableCommandTextList[(int)TableVariables.Project] = "projecttable";
            TableCommandTextList[(int)TableVariables.TaskCat] = "taskcategorytable";
            TableCommandTextList[(int)TableVariables.Task] = "tasktable";

         
        }

        //MetOdes in verbintenis met de bijkomende object instancety's
        public void CreateClientTable(WDO.ApplicationClass WordApp, WDO.Document Doc, TableProperties SelectedTable, int ClientPosition, int ProjectPosition, int TaskCategoryPosition, int TaskPosition, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist)
        {
            int k;
            int i;
            int j;
            WDO.Table Tbl = null;
            int offset;

            // With TitleVisible, CreatTable puts the column names in row 1, so data rows are
            // shifted down by this offset. Word table indexes are 1-based, which is why every row
            // and column index also gets +1: without a header the first data row is 1, with one it
            // is 2.
            if (SelectedTable.TitleVisible == true)
            { offset = 1; }
            else { offset = 0; }
            if (ClientPosition != -1)
            {
                Tbl = CreatTable(Doc, WordApp.Selection.Range, SelectedTable.UsedPropertiesCommands, 1, SelectedTable.TitleVisible, SelectedTable.ShowBorder);
                for (k = 0; k < SelectedTable.UsedPropertiesCommands.Count; k++)
                {
                    Tbl.Cell(offset + 1, k + 1).Range.Text = GetText(SelectedTable.UsedPropertiesCommands[k].Command, ClientPosition, ProjectPosition, TaskCategoryPosition, TaskPosition, CList, PList, Tlist);
                }
            }
            else
            {
                // Row count equals CList.Count, so an empty CList asks CreatTable for 0 data rows.
                Tbl = CreatTable(Doc, WordApp.Selection.Range, SelectedTable.UsedPropertiesCommands, CList.Count, SelectedTable.TitleVisible, SelectedTable.ShowBorder);
                for (i = 0; i < CList.Count; i++)
                {
                    for (j = 0; j < SelectedTable.UsedPropertiesCommands.Count; j++)
                    {
                        // Client i lands in row i+1+offset; with a header, client 0 is row 2 and
                        // client 2 is row 4.
                        Tbl.Cell(i + 1 + offset, j + 1).Range.Text = GetText(SelectedTable.UsedPropertiesCommands[j].Command, i, -1, -1, -1, CList, PList, Tlist);
                    }
                }
            }


        }
        /// <summary>
        /// Inserts a project table whose shape depends on the selection: all positions -1 lists
        /// every project in PList, a client alone lists the projects of its ProjectIdList, and a
        /// selected project gives one row. Any other combination, for instance a client together
        /// with a TCL entry but no project, matches none of the branches and inserts no table.
        /// </summary>
        public void CreateProjectTable(WDO.ApplicationClass WordApp, WDO.Document Doc, TableProperties SelectedTable, int ClientPosition, int ProjectPosition, int TaskCategoryPosition, int TaskPosition, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist)
        {
            WDO.Table Tbl = null;
            int i;
            int k;
            int j;
            int offset;
            int TempProjPos;

            if (SelectedTable.TitleVisible == true)
            { offset = 1; }
            else { offset = 0; }

            // Overview case: each row passes project position k with client -1, and GetText then
            // finds the owning client from the project id.
            if (ClientPosition == -1 && ProjectPosition == -1 && TaskCategoryPosition == -1 && TaskPosition == -1)
            {
                Tbl = CreatTable(Doc, WordApp.Selection.Range, SelectedTable.UsedPropertiesCommands, PList.Count, SelectedTable.TitleVisible, SelectedTable.ShowBorder);
                for (k = 0; k < PList.Count; k++)
                {
                    for (j = 0; j < SelectedTable.UsedPropertiesCommands.Count; j++)
                    {
                        Tbl.Cell(k + 1 + offset, j + 1).Range.Text = GetText(SelectedTable.UsedPropertiesCommands[j].Command, ClientPosition, k, -1, -1, CList, PList, Tlist);
                    }
                }

            }
            else if (ClientPosition != -1 && ProjectPosition == -1 && TaskCategoryPosition == -1 && TaskPosition == -1)
            {
                // Rows follow the client's ProjectIdList; each id is converted to a PList position
                // before its row is written.
                Tbl = CreatTable(Doc, WordApp.Selection.Range, SelectedTable.UsedPropertiesCommands, CList[ClientPosition].ProjectIdList.Count, SelectedTable.TitleVisible, SelectedTable.ShowBorder);
                for (i = 0; i < CList[ClientPosition].ProjectIdList.Count; i++)
                {
                    TempProjPos = GetPositionFromProjectId(PList, CList[ClientPosition].ProjectIdList[i]);
                    // An id with no project in PList is skipped so PList is never indexed with -1.
                    if (TempProjPos != -1)
                    {
                        for (j = 0; j < SelectedTable.UsedPropertiesCommands.Count; j++)
                        {
                            Tbl.Cell(i + 1 + offset, j + 1).Range.Text = GetText(SelectedTable.UsedPropertiesCommands[j].Command, ClientPosition, TempProjPos, -1, -1, CList, PList, Tlist);
                        }
                    }

                }
            }
            else if (ProjectPosition != -1)
            {
                // A selected project yields one row; the TCL and task positions passed in reach
                // GetText unchanged.
                Tbl = CreatTable(Doc, WordApp.Selection.Range, SelectedTable.UsedPropertiesCommands, 1, SelectedTable.TitleVisible, SelectedTable.ShowBorder);
                for (k = 0; k < SelectedTable.UsedPropertiesCommands.Count; k++)
                {

                    Tbl.Cell(offset + 1, k + 1).Range.Text = GetText(SelectedTable.UsedPropertiesCommands[k].Command, ClientPosition, ProjectPosition, TaskCategoryPosition, TaskPosition, CList, PList, Tlist);

                }
            }


        }
        /// <summary>
        /// Inserts a table of TCL entries. Each multi-row case counts rows first, creates the table
        /// with that many rows, then walks the same structure again using the reset counter as the
        /// next row index; the counting and filling passes must visit the same entries in the same
        /// order, or rows stay empty or a cell beyond the table is addressed. Cases: nothing
        /// selected covers every project, a client covers its projects, a project covers its own
        /// entries, and a project with an entry gives one row.
        /// </summary>
        public void CreateTaskCategoryTable(WDO.ApplicationClass WordApp, WDO.Document Doc, TableProperties SelectedTable, int ClientPosition, int ProjectPosition, int TaskCategoryPosition, int TaskPosition, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist)
        {
            int NrofrowsNeeded = 0;
            WDO.Table Tbl = null;
            int i;
            int k;
            int j;
            int PosProj;
            int offset;
            // Holds the PList positions of the client's projects so both passes use identical
            // lookups.
            List<int> templist = new List<int>(0);
            int y;
            

            if (SelectedTable.TitleVisible == true)
            { offset = 1; }
            else { offset = 0; }

            NrofrowsNeeded = 0;
            if (ClientPosition == -1 && ProjectPosition == -1 && TaskCategoryPosition == -1 && TaskPosition == -1)
            {
                NrofrowsNeeded = 0;
                templist.Clear();
                // Counting pass: e.g. projects with 2, 0 and 3 entries need 5 rows.
                for (i = 0; i < PList.Count; i++)
                {
                    for (y = 0; y < PList[i].TCL.Count; y++)
                    {
                        NrofrowsNeeded++;
                    }
                }
                Tbl = CreatTable(Doc, WordApp.Selection.Range, SelectedTable.UsedPropertiesCommands, NrofrowsNeeded, SelectedTable.TitleVisible, SelectedTable.ShowBorder);

                // The counter restarts at 0 and becomes the row index of the filling pass.
                NrofrowsNeeded = 0;
                for (i = 0; i < PList.Count; i++)
                {
                    
                    for (y = 0; y < PList[i].TCL.Count; y++)
                    {
                        for (j = 0; j < SelectedTable.UsedPropertiesCommands.Count; j++)
                        {
                            // The third entry written (counter 2) lands in row 3, or row 4 with a
                            // header; the project position is i and the entry position y.
                            Tbl.Cell(NrofrowsNeeded + 1 + offset, j + 1).Range.Text = GetText(SelectedTable.UsedPropertiesCommands[j].Command, ClientPosition, i, y, -1, CList, PList, Tlist);
                        }
                        NrofrowsNeeded++;
                    }
                }
            }
            else if (ClientPosition != -1 && ProjectPosition == -1 && TaskCategoryPosition == -1 && TaskPosition == -1)
            {
                List<int> Temp = CList[ClientPosition].ProjectIdList;
                
                NrofrowsNeeded = 0;
                for (i = 0; i < Temp.Count; i++)
                {
                    // Stores -1 for an id without a project; both passes skip such slots, so the
                    // row count matches the rows written.
                    templist.Add(PList.GetProjectPositionBasedonProjectid(Temp[i]));
                    if (templist[templist.Count-1] != -1)
                    {
                        for (y = 0; y < PList[templist[templist.Count - 1]].TCL.Count; y++)
                        {
                            NrofrowsNeeded++;
                        }
                    }
                }
                Tbl = CreatTable(Doc, WordApp.Selection.Range, SelectedTable.UsedPropertiesCommands, NrofrowsNeeded, SelectedTable.TitleVisible, SelectedTable.ShowBorder);

                NrofrowsNeeded = 0;
                for (k = 0; k < templist.Count; k++)
                {
                    // The ProjectPosition parameter is reused as the current project, since the
                    // branch has already been chosen.
                    ProjectPosition = templist[k];
                    if (ProjectPosition != -1)
                    {
                        for (y = 0; y < PList[ProjectPosition].TCL.Count; y++)
                        {
                            for (j = 0; j < SelectedTable.UsedPropertiesCommands.Count; j++)
                            {
                                Tbl.Cell( NrofrowsNeeded + 1 + offset, j + 1).Range.Text = GetText(SelectedTable.UsedPropertiesCommands[j].Command, ClientPosition, ProjectPosition, y, -1, CList, PList, Tlist);
                            }
                            NrofrowsNeeded++;
                        }
                    }
                }
                


            }
            else if (ProjectPosition != -1  && TaskCategoryPosition == -1 && TaskPosition == -1)
            {
                // A project alone: one row per entry of its TCL list, with TaskPosition passed
                // through.
                NrofrowsNeeded = PList[ProjectPosition].TCL.Count;
                Tbl = CreatTable(Doc, WordApp.Selection.Range, SelectedTable.UsedPropertiesCommands, NrofrowsNeeded, SelectedTable.TitleVisible, SelectedTable.ShowBorder);
                for (i = 0; i < PList[ProjectPosition].TCL.Count; i++)
                {
                    for (j = 0; j < SelectedTable.UsedPropertiesCommands.Count; j++)
                    {

                        Tbl.Cell(i + 1 + offset, j + 1).Range.Text = GetText(SelectedTable.UsedPropertiesCommands[j].Command, ClientPosition, ProjectPosition, i, TaskPosition, CList, PList, Tlist);
                    }
                }
                
            }
            else if (ProjectPosition != -1 && TaskCategoryPosition != -1)
            {
                // Project and TCL entry both given: one row for that entry.
                Tbl = CreatTable(Doc, WordApp.Selection.Range, SelectedTable.UsedPropertiesCommands, 1, SelectedTable.TitleVisible, SelectedTable.ShowBorder);
                for (j = 0; j < SelectedTable.UsedPropertiesCommands.Count; j++)
                {

                    Tbl.Cell(offset + 1, j + 1).Range.Text = GetText(SelectedTable.UsedPropertiesCommands[j].Command, ClientPosition, ProjectPosition, TaskCategoryPosition, TaskPosition, CList, PList, Tlist);


                }


            }
        }
        /// <summary>
        /// Inserts a task table. Nothing selected lists every task in Tlist order; a client alone
        /// lists tasks whose Projectid appears in the client's ProjectIdList; a project lists tasks
        /// with its id; a TCL entry lists tasks whose Categoryid equals that entry's id; a task
        /// gives one row. In the filtered cases rows are counted with the same test used to fill
        /// them, and TempCounter1 is the next data-row index.
        /// </summary>
        public void CreateTaskTable(WDO.ApplicationClass WordApp, WDO.Document Doc, TableProperties SelectedTable, int ClientPosition, int ProjectPosition, int TaskCategoryPosition, int TaskPosition, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist)
        {
            int NrofrowsNeeded = 0;
            WDO.Table Tbl = null;
            int i;
            int k;
            int j;
            int offset;
            int TempProjPos = -1;
            int TempTaskCatPos = -1;
            List<int> TempProjId = null;
            int y;
            Exception myexception = null;
            int TempCounter1;

            TempCounter1 = 0;
            if (SelectedTable.TitleVisible == true)
            { offset = 1; }
            else { offset = 0; }
            if (ClientPosition == -1 && ProjectPosition == -1 && TaskCategoryPosition == -1 && TaskPosition == -1)
            {


                // Each row passes its own task position i with project and TCL -1, so GetText
                // derives them from the task.
                Tbl = CreatTable(Doc, WordApp.Selection.Range, SelectedTable.UsedPropertiesCommands, Tlist.Count, SelectedTable.TitleVisible, SelectedTable.ShowBorder);
                for (i = 0; i < Tlist.Count; i++)
                {
                    for (j = 0; j < SelectedTable.UsedPropertiesCommands.Count; j++)
                    {
                        Tbl.Cell(i + 1 + offset, j + 1).Range.Text = GetText(SelectedTable.UsedPropertiesCommands[j].Command, ClientPosition, ProjectPosition, TaskCategoryPosition, i, CList, PList, Tlist);
                    }
                }

            }

            else
            {
                try
                {
                    // The client case runs inside the try; the project, TCL and task cases after
                    // it each need a project, TCL or task position, which the client case
                    // excludes, so at most one table is created.
                    if (ClientPosition != -1 && ProjectPosition == -1 && TaskCategoryPosition == -1 && TaskPosition == -1)
                    {
                        NrofrowsNeeded = 0;
                        TempProjId = CList[ClientPosition].ProjectIdList;
                        for (k = 0; k < Tlist.Count; k++)
                        {

                            // The break after the first match counts a task once even if its
                            // project id appears twice in the client's list.
                            for (y = 0; y < TempProjId.Count; y++)
                            {

                                if (Tlist[k].Projectid == TempProjId[y])
                                {
                                    NrofrowsNeeded++;
                                    break;
                                }
                            }
                        }
                        Tbl = CreatTable(Doc, WordApp.Selection.Range, SelectedTable.UsedPropertiesCommands, NrofrowsNeeded, SelectedTable.TitleVisible, SelectedTable.ShowBorder);
                        for (i = 0; i < Tlist.Count; i++)
                        {

                            for (y = 0; y < TempProjId.Count; y++)
                            {
                                if (Tlist[i].Projectid == TempProjId[y])
                                {
                                    for (j = 0; j < SelectedTable.UsedPropertiesCommands.Count; j++)
                                    {

                                        // Passes the task's position i with project and TCL -1, so
                                        // GetText derives those from the task while keeping the
                                        // given client.
                                        Tbl.Cell(TempCounter1 + 1 + offset, j + 1).Range.Text = GetText(SelectedTable.UsedPropertiesCommands[j].Command, ClientPosition, ProjectPosition, TaskCategoryPosition, i, CList, PList, Tlist);
                                    }
                                    TempCounter1 = TempCounter1 + 1;
                                    break;
                                }
                            }

                        }
                    }
                }
                catch (Exception e)
                {
                    myexception = e;
                    throw myexception;
                }
                // A project without TCL entry or task: rows are the tasks whose Projectid equals
                // the project's id, in Tlist order.
                if (ProjectPosition != -1 && TaskCategoryPosition == -1 && TaskPosition == -1)
                {
                    NrofrowsNeeded = 0;
                    for (i = 0; i < Tlist.Count; i++)
                    {
                        if (Tlist[i].Projectid == PList[ProjectPosition].id)
                        {
                            NrofrowsNeeded++;
                        }

                    }
                    Tbl = CreatTable(Doc, WordApp.Selection.Range, SelectedTable.UsedPropertiesCommands, NrofrowsNeeded, SelectedTable.TitleVisible, SelectedTable.ShowBorder);

                    for (j = 0; j < Tlist.Count; j++)
                    {
                        if (Tlist[j].Projectid == PList[ProjectPosition].id)
                        {
                            for (k = 0; k < SelectedTable.UsedPropertiesCommands.Count; k++)
                            {
                                Tbl.Cell(TempCounter1 + 1 + offset, k + 1).Range.Text = GetText(SelectedTable.UsedPropertiesCommands[k].Command, ClientPosition, ProjectPosition, TaskCategoryPosition, j, CList, PList, Tlist);
                            }
                            TempCounter1 = TempCounter1 + 1;
                        }

                    }


                }
                else if (TaskCategoryPosition != -1 && TaskPosition == -1)
                {
                    NrofrowsNeeded = 0;
                    for (i = 0; i < Tlist.Count; i++)
                    {
                        // The TCL entry is looked up inside the selected project, so
                        // ProjectPosition must be a valid position here; tasks are compared on
                        // Categoryid only.
                        if (Tlist[i].Categoryid == PList[ProjectPosition].TCL[TaskCategoryPosition].id)
                        {
                            NrofrowsNeeded++;
                        }

                    }
                    Tbl = CreatTable(Doc, WordApp.Selection.Range, SelectedTable.UsedPropertiesCommands, NrofrowsNeeded, SelectedTable.TitleVisible, SelectedTable.ShowBorder);

                    for (j = 0; j < Tlist.Count; j++)
                    {
                        if (Tlist[j].Categoryid == PList[ProjectPosition].TCL[TaskCategoryPosition].id)
                        {
                            for (k = 0; k < SelectedTable.UsedPropertiesCommands.Count; k++)
                            {
                                Tbl.Cell(TempCounter1 + 1 + offset, k + 1).Range.Text = GetText(SelectedTable.UsedPropertiesCommands[k].Command, ClientPosition, ProjectPosition, TaskCategoryPosition, j, CList, PList, Tlist);
                            }
                            TempCounter1 = TempCounter1 + 1;
                        }

                    }
                }
                else if (TaskPosition != -1)
                {
                    // A single task: one row, with all positions passed to GetText.
                    Tbl = CreatTable(Doc, WordApp.Selection.Range, SelectedTable.UsedPropertiesCommands, 1, SelectedTable.TitleVisible, SelectedTable.ShowBorder);
                    for (j = 0; j < SelectedTable.UsedPropertiesCommands.Count; j++)
                    {
                        Tbl.Cell(offset + 1, j + 1).Range.Text = GetText(SelectedTable.UsedPropertiesCommands[j].Command, ClientPosition, ProjectPosition, TaskCategoryPosition, TaskPosition, CList, PList, Tlist);
                    }




                }
            }
            }
        /// <summary>
        /// Returns a custom property's display text for the most specific selected level and, when
        /// that level lacks the command, descends to the levels below and joins their texts with
        /// newlines. The level is chosen by which positions are -1: task, TCL entry and project set
        /// means a task, task -1 a TCL entry, task and TCL -1 a project (the client may be -1 for a
        /// project without one), only the client set a client, all -1 the general list. Unlike
        /// GetCustomPropertyText it never looks upward to parents.
        /// </summary>
        public String GetCustomPropertyTextFromPositionAndUnderlaying(string CommandName, IxlaVo.ProgramName1.Objects.DataStructures.ClientList Clist, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList Plist, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, int ClientPos, int ProjPos, int TaskCatPos, int TaskPos)
        {
            const bool found = true;
            String tempstr = null;
            String returnstr;
            tempstr = "";

            if (TaskPos != -1 && TaskCatPos != -1 && ProjPos != -1)
            {
                if (DoesCustomPropertyExists(CommandName, Tlist[TaskPos].CPL)==found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, Tlist[TaskPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else
                {
                    // A task has nothing below it, so a missing command yields the marker with
                    // asterisks.
                    returnstr = "*Custom Prop Does not exist*";
                }

            }
            else if (TaskPos == -1 && TaskCatPos != -1 && ProjPos != -1)
            {
                if (DoesCustomPropertyExists(CommandName, Plist[ProjPos].TCL[TaskCatPos].CPL)==found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, Plist[ProjPos].TCL[TaskCatPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else
                {
                    // Collects every task of this project and TCL entry; each recursive call lands
                    // in the task branch above.
                    for (int j = 0; j < Tlist.Count; j++)
                    {


                        // A result that so far is a single character, as when the first piece was
                        // empty and only its newline was appended, is cleared before the next
                        // piece is added.
                        if (tempstr.Length == 1)
                        {
                            tempstr = tempstr.Substring(0, tempstr.Length - 1);
                        }
                        if (Tlist[j].Projectid == Plist[ProjPos].id && Tlist[j].Categoryid == Plist[ProjPos].TCL[TaskCatPos].id)
                        {
                            // Each piece ends with a newline; two tasks with values 3 and 5 give
                            // "3\n5\n" before trimming.
                            tempstr = tempstr + GetCustomPropertyTextFromPositionAndUnderlaying(CommandName, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, j) + "\n";
                        }
                    }
                    // Removes the final newline, so the example becomes "3\n5"; an empty result
                    // stays empty instead of failing in Substring.
                    if (tempstr.Length != 0)
                    {
                        tempstr = tempstr.Substring(0, tempstr.Length - 1);
                    }
                    returnstr = tempstr;

                }


            }
            else if (TaskPos == -1 && TaskCatPos == -1 && ProjPos != -1)
            {
                if (DoesCustomPropertyExists(CommandName, Plist[ProjPos].CPL)==found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, Plist[ProjPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else
                {
                    // Project level: one recursive call per entry of its TCL list, with TaskPos
                    // still -1 so each call lands in the TCL-entry branch.
                    for (int i = 0; i < Plist[ProjPos].TCL.Count; i++)
                    {


                        if (tempstr.Length == 1)
                        {
                            tempstr = tempstr.Substring(0, tempstr.Length - 1);
                        }
                        tempstr = tempstr + GetCustomPropertyTextFromPositionAndUnderlaying(CommandName, Clist, Plist, Tlist, ClientPos, ProjPos, i, TaskPos) + "\n";

                    }
                    if (tempstr.Length != 0)
                    {
                        tempstr = tempstr.Substring(0, tempstr.Length - 1);
                    }
                    returnstr = tempstr;
                }


            }
            else if (TaskPos == -1 && TaskCatPos == -1 && ProjPos == -1 && ClientPos != -1)
            {
                if (DoesCustomPropertyExists(CommandName, Clist[ClientPos].CPL)==found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, Clist[ClientPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else
                {
                    // Client level: one recursive call per project of the client's ProjectIdList,
                    // joined the same way.
                    for (int i = 0; i < Clist[ClientPos].ProjectIdList.Count; i++)
                    {

                        ProjPos = GetPositionFromProjectId(Plist, Clist[ClientPos].ProjectIdList[i]);
                        if (ProjPos == -1) { continue; }

                        if (tempstr.Length == 1)
                        {
                            tempstr = tempstr.Substring(0, tempstr.Length - 1);
                        }
                        tempstr = tempstr + GetCustomPropertyTextFromPositionAndUnderlaying(CommandName, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos) + "\n";


                    }
                    if (tempstr.Length != 0)
                    {
                        tempstr = tempstr.Substring(0, tempstr.Length - 1);
                    }
                    returnstr = tempstr;
                }


            }
            else if (TaskPos == -1 && TaskCatPos == -1 && ProjPos == -1 && ClientPos == -1)
            {
                // General level: the general list answers directly when it has the command;
                // otherwise every client is visited, then every project id returned by
                // GetUnassignedProjectIDS.
                if (DoesCustomPropertyExists(CommandName, GeneralCustomProperties)==found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, GeneralCustomProperties, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else
                {

                    for (int i = 0; i < Clist.Count; i++)
                    {
                        if (tempstr.Length == 1)
                        {
                            tempstr = tempstr.Substring(0, tempstr.Length - 1);
                        }
                        tempstr = tempstr + GetCustomPropertyTextFromPositionAndUnderlaying(CommandName, Clist, Plist, Tlist, i, ProjPos, TaskCatPos, TaskPos) + "\n";
                    }
                    List<int> ProjIds = Clist.GetUnassignedProjectIDS(Plist);
                    for (int i = 0; i < ProjIds.Count; i++)
                    {
                        // Extra check if there exists projects not assigned to any users
                        if (tempstr.Length == 1)
                        {
                            tempstr = tempstr.Substring(0, tempstr.Length - 1);
                        }
                        ProjPos = GetPositionFromProjectId(Plist, ProjIds[i]);
                        tempstr = tempstr + GetCustomPropertyTextFromPositionAndUnderlaying(CommandName, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos) + "\n";

                    }
                    if (tempstr.Length != 0)
                    {
                        tempstr = tempstr.Substring(0, tempstr.Length - 1);
                    }
                    returnstr = tempstr;
                }

            }
            else
            {
                // Any other pattern, such as a task category position without its project, gets
                // this marker, which lacks the asterisks of the task-level marker.
                returnstr = "Custom Prop Does not exist";
            }
            return returnstr;
        }
        /// <summary>
        /// Returns the position of the first client whose ProjectIdList contains the project id, so
        /// if two clients list the same project the earlier one in CList wins; -1 for a -1 id, a
        /// null list or a project no client lists.
        /// </summary>
        public int GetClientPositionFromProjectid(IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, int Projid)
        {
            int i;
            int j;
            if (Projid == -1)
            {
                return -1;
            }

            if (CList != null)
            {
                for (i = 0; i < CList.Count; i++)
                {
                    for (j = 0; j < CList[i].ProjectIdList.Count; j++)
                    {
                        if (CList[i].ProjectIdList[j] == Projid)
                        {
                            return i;
                        }
                    }

                }
                return -1;
            }
            return -1;
        }
        /// <summary>
        /// Linear search by id; -1 is both the "not selected" input and the not-found result, so
        /// export code can pass selection ids straight through and receive -1 positions back.
        /// </summary>
        public int GetPositionFromClientId(IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, int Clientid)
        {
            int i;

            if (Clientid == -1)
            {
                return -1;
            }
            if (CList != null)
            {
                for (i = 0; i < CList.Count; i++)
                {
                    if (CList[i].id == Clientid)
                    {
                        return i;
                    }
                }
                return -1;
            }
            return -1;
        }
        /// <summary>
        /// First PList position with the id, so duplicate ids resolve to the earlier project; -1
        /// for a -1 id, a null list or no match.
        /// </summary>
        public int GetPositionFromProjectId(IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, int Projid)
        {
            int i;

            if (Projid == -1)
            {
                return -1;
            }
            if (PList != null)
            {
                for (i = 0; i < PList.Count; i++)
                {
                    if (PList[i].id == Projid)
                    {
                        return i;
                    }
                }
                return -1;
            }
            return -1;
        }
        /// <summary>
        /// Searches only the TCL list of the project at Projposition, so the same category id under
        /// another project is not found. A -1 project position returns -1 before PList is touched,
        /// which lets a failed project lookup flow through as -1.
        /// </summary>
        public int GetPositionFromTaskCatId(IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, int Projposition, int TaskCatid)
        {
            int i;
            if (Projposition == -1)
            {
                return -1;
            }
            if (TaskCatid == -1)
            {
                return -1;
            }

            if (PList != null)
            {
                for (i = 0; i < PList[Projposition].TCL.Count; i++)
                {
                    if (PList[Projposition].TCL[i].id == TaskCatid)
                    {
                        return i;
                    }

                }
                return -1;
            }
            return -1;
        }
        /// <summary>
        /// Position of the task with the id in TList, or -1 for a null list, a -1 id or no match;
        /// GetTasks indexes Tlist with this result directly.
        /// </summary>
        public int GetPositionFromTaskId(IxlaVo.ProgramName1.Objects.DataStructures.TaskList TList, int Taskid)
        {
            int i;

            if (TList == null)
            {
                return -1;
            }

            if (Taskid == -1)
            {
                return -1;
            }


            if (TList != null)
            {
                for (i = 0; i < TList.Count; i++)
                {
                    if (TList[i].id == Taskid)
                    {
                        return i;
                    }
                }
                return -1;
            }
            return -1;
        }


        /// <summary>
        /// Exact, case-sensitive comparison with each property's Command, not its Name;
        /// CustomPropList must not be null.
        /// </summary>
        public Boolean DoesCustomPropertyExists(String CommandName, IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList CustomPropList)
        {
            int j = 0;
            for (j = 0; j < CustomPropList.Count; j++)
            {
                if (CommandName == CustomPropList[j].Command)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// First index whose Command equals the name, or -1; AddTotalTime uses it to update an
        /// existing total rather than insert another.
        /// </summary>
        public int GetPositionFromCommandName(String CommandName, IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList CustomPropList)
        {
            int j = 0;
            for (j = 0; j < CustomPropList.Count; j++)
            {
                if (CommandName == CustomPropList[j].Command)
                {
                    return j;
                }
            }
            return -1;
        }

        /// <summary>
        /// Computes minute totals bottom-up and stores them as Double custom properties: each task
        /// gets its duration, each TCL entry the sum of its tasks, each project the sum of its TCL
        /// totals, and each client the sum of its project totals, while TotalMinTime gets the sum
        /// over all tasks. The three stages must run in this order because each reads the totals
        /// written by the stage before; a null list skips its stage.
        /// </summary>
        public void AddTotalTime(IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList TList)
        {
            TotalMinTime = 0;
            int i;
            int j;
            int Taskminutes;
            int ProjPos = -1;
            int ByVar;
            int TaskCatPos = -1;
            int CPLPosition;

            //Will Execute only if TList defined
            if (TList != null)
            {
                for (i = 0; i < TList.Count; i++)
                {
                    //Will Execute if the CPL is empty
                    if (TList[i].CPL.Count == 0)
                    {
                        // Duration from hour and minute of day only, with dates and seconds
                        // ignored: 09:15 to 11:05 gives 665 - 555 = 110 minutes.
                        Taskminutes = TList[i].EndDateTime.Hour * 60 + TList[i].EndDateTime.Minute - (TList[i].StartDateTime.Hour * 60 + TList[i].StartDateTime.Minute);


                        // Inserted at index 0, so the total becomes the first property of the
                        // task.
                        TList[i].CPL.Insert(0, new CustomProperty(TotalTaskTimeCommandName, TotalTaskTimeCommandName, Enums.CustomPropertyTypes.Double, Enums.CustomPropertyDisplayString.Default, (float)Taskminutes));
                        TotalMinTime = TotalMinTime + Taskminutes;
                    }
                    //If CPL Not empty first check if the task already has a TotalTask command custom property
                    else if (DoesCustomPropertyExists(TotalTaskTimeCommandName, TList[i].CPL) == false)
                    {
                        // Properties exist but none is the total: the same duration is computed
                        // and inserted at the front.
                        Taskminutes = TList[i].EndDateTime.Hour * 60 + TList[i].EndDateTime.Minute - (TList[i].StartDateTime.Hour * 60 + TList[i].StartDateTime.Minute);


                        TList[i].CPL.Insert(0, new CustomProperty(TotalTaskTimeCommandName, TotalTaskTimeCommandName, Enums.CustomPropertyTypes.Double, Enums.CustomPropertyDisplayString.Default, (float)Taskminutes));
                        TotalMinTime = TotalMinTime + Taskminutes;
                    }
                    else
                    {
                        Taskminutes = TList[i].EndDateTime.Hour * 60 + TList[i].EndDateTime.Minute - (TList[i].StartDateTime.Hour * 60 + TList[i].StartDateTime.Minute);


                        // A total already exists: its position is found and the fresh duration is
                        // written with Set rather than adding a second entry; the duration still
                        // counts toward TotalMinTime.
                        CPLPosition = GetPositionFromCommandName(TotalTaskTimeCommandName, TList[i].CPL);

                        TotalMinTime = TotalMinTime + Taskminutes;

                        //Is Executed when the custom property exists
                        if (CPLPosition != -1)
                        {
                            TList[i].CPL[CPLPosition].Set((float)Taskminutes);
                        }
                    }

                    // Routes the duration to the TCL entry matching both the task's project and
                    // its category; if either is not found, no TCL total receives it, though
                    // TotalMinTime already has.
                    ProjPos = GetPositionFromProjectId(PList, TList[i].Projectid);
                    TaskCatPos = GetPositionFromTaskCatId(PList, ProjPos, TList[i].Categoryid);
                    if (ProjPos != -1 && TaskCatPos != -1)
                    {
                        if (PList[ProjPos].TCL[TaskCatPos].CPL.Count == 0)
                        {
                            // An empty list gets a new total that starts with this task's minutes.
                            PList[ProjPos].TCL[TaskCatPos].CPL.Insert(0, new CustomProperty(TotalTaskCatTimeCommandName, TotalTaskCatTimeCommandName, Enums.CustomPropertyTypes.Double, Enums.CustomPropertyDisplayString.Default, (float)Taskminutes));
                        }
                        else
                        {
                            ByVar = GetPositionFromCommandName(TotalTaskCatTimeCommandName, PList[ProjPos].TCL[TaskCatPos].CPL);
                            if (ByVar != -1)
                            {
                                // An existing total receives the task's minutes through
                                // AddValueToCalculatedValue.
                                PList[ProjPos].TCL[TaskCatPos].CPL[ByVar].AddValueToCalculatedValue(Taskminutes);
                            }
                            else
                            {

                                // Properties without a total: a new one starting with this task's
                                // minutes is inserted at the front.
                                PList[ProjPos].TCL[TaskCatPos].CPL.Insert(0, new CustomProperty(TotalTaskCatTimeCommandName, TotalTaskCatTimeCommandName, Enums.CustomPropertyTypes.Double, Enums.CustomPropertyDisplayString.Default, (float)Taskminutes));
                            }
                        }
                    }
                }
            }

            //Will Execute if PList defined
            if (PList != null)
            {
                // Project stage: each project's total is created at the front or reset to 0 with
                // Set, then every TCL total of the project is added to it.
                for (i = 0; i < PList.Count; i++)
                {
                    // empty Customlist
                    if (PList[i].CPL.Count == 0)
                    {
                        PList[i].CPL.Insert(0, new CustomProperty(TotalProjectTimeCommandName, TotalProjectTimeCommandName, Enums.CustomPropertyTypes.Double, Enums.CustomPropertyDisplayString.Default, 0));
                    }
                    else
                    {
                        ByVar = GetPositionFromCommandName(TotalProjectTimeCommandName, PList[i].CPL);
                        if (ByVar == -1)
                        {
                            PList[i].CPL.Insert(0, new CustomProperty(TotalProjectTimeCommandName, TotalProjectTimeCommandName, Enums.CustomPropertyTypes.Double, Enums.CustomPropertyDisplayString.Default, 0));
                        }
                        else
                        {
                            PList[i].CPL[ByVar].Set(0);
                        }

                    }


                    // Looked up again because an insert above may have moved it; it is always
                    // found, having just been created or reset.
                    ByVar = GetPositionFromCommandName(TotalProjectTimeCommandName, PList[i].CPL);

                    for (j = 0; j < PList[i].TCL.Count; j++)
                    {
                        int ByVar2;
                        ByVar2 = GetPositionFromCommandName(TotalTaskCatTimeCommandName, PList[i].TCL[j].CPL);
                        if (ByVar2 != -1)
                        {
                            // The TCL value is cast to int before being added, so any fractional
                            // part is dropped.
                            PList[i].CPL[ByVar].AddValueToCalculatedValue((int)PList[i].TCL[j].CPL[ByVar2].GetCalculatedValue());
                        }
                        else
                        {
                            // An entry that received no task gets a 0 total here, so later lookups
                            // by name find one.
                            PList[i].TCL[j].CPL.Insert(0, new CustomProperty(TotalTaskCatTimeCommandName, TotalTaskCatTimeCommandName, Enums.CustomPropertyTypes.Double, Enums.CustomPropertyDisplayString.Default, 0));
                        }
                    }
                }
            }

            //Will execute if CList defined
            int ClientPos;
            int TempProjPos;
            int CPLPos;
            // Client stage: a missing total is appended at the end of the list, not the front, and
            // its index is kept in CPLPos.
            if (CList != null)
            {
                for (i = 0; i < CList.Count; i++)
                {
                    CPLPos = GetPositionFromCommandName(TotalClientTimeCommandName, CList[i].CPL);
                    if (CPLPos == -1)
                    {
                        CList[i].CPL.Add(new CustomProperty(TotalClientTimeCommandName, TotalClientTimeCommandName, Enums.CustomPropertyTypes.Double, Enums.CustomPropertyDisplayString.Default, 0));
                        CPLPos = CList[i].CPL.Count - 1;
                    }
                    for (j = 0; j < CList[i].ProjectIdList.Count; j++)
                    {


                        // Projects listed by the client but missing from PList are skipped;
                        // ClientPos here holds the index of the project total inside the project's
                        // list.
                        TempProjPos = GetPositionFromProjectId(PList, CList[i].ProjectIdList[j]);

                        if (TempProjPos != -1)
                        {
                            ClientPos = GetPositionFromCommandName(TotalProjectTimeCommandName, PList[TempProjPos].CPL);
                            if (ClientPos != -1)
                            {
                                CList[i].CPL[CPLPos].AddValueToCalculatedValue((int)PList[TempProjPos].CPL[ClientPos].GetCalculatedValue());
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Assigns configured property lists to tasks, projects with their TCL entries, clients and
        /// the general list, and only then runs AddTotalTime, which inserts totals into the lists
        /// just assigned. Computing totals first would let the later assignments replace lists that
        /// already held them.
        /// </summary>
        public void AddCustomProperties(IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList TList, IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList GeneralCustomProp, IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList ClientCustomProp, IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList ProjectCustomProp, IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList TaskCatCustomProp, IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList TaskCustomProp)
        {
            AddCustomPropertiesToTasks(TList, TaskCustomProp);
            AddCustomPropertiesToProjectAndTaskCat(PList, ProjectCustomProp, TaskCatCustomProp);
            AddCustomPropertiesToClientList(CList, ClientCustomProp);
            AddCustomPropertiesToGeneralList(GeneralCustomProp);
            AddTotalTime(CList, PList, TList);
        }
        /// <summary>
        /// Both branches end with the result of TaskCustomProp.Clone(): a non-empty task list is
        /// replaced by the clone directly, and an empty one is merged, which for an empty target
        /// returns the same clone.
        /// </summary>
        public void AddCustomPropertiesToTasks(IxlaVo.ProgramName1.Objects.DataStructures.TaskList TList, IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList TaskCustomProp)
        {
            if (TList != null)
            {
                for (int i = 0; i < TList.Count; i++)
                {
                    if (TList[i].CPL.Count != 0)
                    {
                        TList[i].CPL = TaskCustomProp.Clone() as CustomPropertyList;
                    }
                    else
                    {
                        TList[i].CPL = AddCustomPropertiesToCustomProplist(TList[i].CPL, TaskCustomProp);
                    }
                }
            }
        }
        /// <summary>
        /// Assigns each project a list built from ProjectCustomProp and each of its TCL entries one
        /// built from TaskCatCustomProp, replacing what they held.
        /// </summary>
        public void AddCustomPropertiesToProjectAndTaskCat(IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList ProjectCustomProp, IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList TaskCatCustomProp)
        {
            if (PList != null)
            {
                for (int i = 0; i < PList.Count; i++)
                {
                    if (PList[i].CPL.Count != -1)
                    {
                        PList[i].CPL = ProjectCustomProp.Clone() as CustomPropertyList;
                    }
                    else
                    {
                        PList[i].CPL = AddCustomPropertiesToCustomProplist(PList[i].CPL, ProjectCustomProp);
                    }
                    for (int j = 0; j < PList[i].TCL.Count; j++)
                    {
                        if (PList[i].TCL[j].CPL.Count != -1)
                        {
                            PList[i].TCL[j].CPL = TaskCatCustomProp.Clone() as CustomPropertyList;
                        }
                        else
                        {
                            PList[i].TCL[j].CPL = AddCustomPropertiesToCustomProplist(PList[i].TCL[j].CPL, ProjectCustomProp);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the shared GeneralCustomProperties with the result of
        /// GeneralCustomProp.Clone(), which the general-level lookups and InsertVariables then
        /// read.
        /// </summary>
        public void AddCustomPropertiesToGeneralList(IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList GeneralCustomProp)
        {
            if (GeneralCustomProperties.Count != -1)
            {
                GeneralCustomProperties = GeneralCustomProp.Clone() as CustomPropertyList;
            }
            else
            {
                GeneralCustomProperties = AddCustomPropertiesToCustomProplist(GeneralCustomProperties, GeneralCustomProp);
            }
        }
        /// <summary>
        /// Replaces each client's list with the result of ClientCustomProp.Clone().
        /// </summary>
        public void AddCustomPropertiesToClientList(IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList ClientCustomProp)
        {
            if (CList != null)
            {
                for (int i = 0; i < CList.Count; i++)
                {
                    if (CList[i].CPL.Count != -1)
                    {
                        CList[i].CPL = ClientCustomProp.Clone() as CustomPropertyList;
                    }
                    else
                    {
                        CList[i].CPL = AddCustomPropertiesToCustomProplist(CList[i].CPL, ClientCustomProp);
                    }
                }
            }
        }

        /// <summary>
        /// Merges two property lists into a new list: null inputs count as empty, an empty target
        /// yields a clone of the source, otherwise the target is cloned and each source property
        /// replaces every entry with the same Name or is appended when none matches. Example:
        /// target [a=1, b=2] and source [b=5, c=7] give [a=1, b=5, c=7].
        /// </summary>
        public CustomPropertyList AddCustomPropertiesToCustomProplist(CustomPropertyList IistToAddTo, CustomPropertyList IistToAddFrom)
        {
            const bool FOUND = true;
            const bool NOTFOUND = false;
            int i;
            CustomPropertyList ReturnProp = null;

            int j;
            bool FoundFlag = NOTFOUND;

            if (IistToAddTo == null)
            {
                IistToAddTo = new CustomPropertyList();
            }
            if (IistToAddFrom == null)
            {
                IistToAddFrom = new CustomPropertyList();
            }


            if (IistToAddTo.Count == 0)
            {
                ReturnProp = IistToAddFrom.Clone() as CustomPropertyList;
            }
            else
            {
                ReturnProp = IistToAddTo.Clone() as CustomPropertyList;
                for (i = 0; i < IistToAddFrom.Count; i++)
                {
                    for (j = 0; j < ReturnProp.Count; j++)
                    {
                        if (IistToAddFrom[i].Name == ReturnProp[j].Name)
                        {
                            // Matching is by Name, whereas the lookups elsewhere match Command; a
                            // replacement is a clone of the source property.
                            ReturnProp[j] = IistToAddFrom[i].Clone() as CustomProperty;
                            FoundFlag = FOUND;
                        }
                    }
                    if (FoundFlag == NOTFOUND)
                    {
                        // An unmatched source property is appended as the same object, not a
                        // clone, so the result and the source share it.
                        ReturnProp.Add(IistToAddFrom[i]);
                    }
                    // Reset for each source property so one match does not carry over to the next.
                    FoundFlag = NOTFOUND;
                }

            }
            return ReturnProp;
        }



        /// <summary>
        /// Dispatches an export by type and returns the paths of the files written. An overview
        /// always writes overview.doc in ExportDirectory; clients and projects take their ids from
        /// idlist1; TCL exports pair idlist1 as project ids with idlist2 as category ids by index.
        /// An export type with no case returns null.
        /// </summary>
        public List<string> ExportTasks(WDO.ApplicationClass WordApplication, string WordExportProjectName, string TemplateFilename, string ExportDirectory, Enums.ExportTypes SelectedExportType, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList TList, List<int> idlist1, List<int> idlist2, DocumentTables DocTables)
        {
            List<string> tmplist=null;
            Exception TempExp = null;
            try
            {
                switch (SelectedExportType)
                {
                    case Enums.ExportTypes.Overview:
                        return ExportAsOvervieuw(WordApplication, TemplateFilename, Path.Combine(ExportDirectory, "overview.doc"), CList, PList, TList,DocTables); 
                    case Enums.ExportTypes.Client:
                        return ExportAsClients(WordApplication, WordExportProjectName, TemplateFilename, ExportDirectory, CList, PList, TList, idlist1, DocTables);
                    case Enums.ExportTypes.Project:
                        return ExportAsProjects(WordApplication, WordExportProjectName, TemplateFilename, ExportDirectory, CList, PList, TList, idlist1, DocTables);
                    case Enums.ExportTypes.TaskCategory:
                        return ExportAsTaskCategorys(WordApplication, WordExportProjectName, TemplateFilename, ExportDirectory, CList, PList, TList, idlist1, idlist2, DocTables);

                }
            }
            catch (Exception e)
            {
                TempExp = e;
                throw TempExp;
            }
            return tmplist;
        }
        /// <summary>
        /// Writes one document per pair of project id and category id at the same index of the two
        /// lists. A pair whose project or category cannot be resolved is skipped without a file.
        /// The file name is the export project name, a space, then project and category names run
        /// together, e.g. "Report", "Alpha" and "Design" give "Report AlphaDesign.doc".
        /// </summary>
        public List<string> ExportAsTaskCategorys(WDO.ApplicationClass WordApplication, string WordExportProjectName, string TemplateFilename, string ExportDirectory, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, List<int> projectidlistpart, List<int> taskcatidlistpart, DocumentTables DocTables)
        {
            int i;
            int iTempProjPos = -1;
            int iTempTaskPos = -1;
            string strFilename=null;
            List<string> ReturnStringList =null;
            Exception TempExp = null;

            // Checked before any document is opened, so unequal lists write nothing.
            if (projectidlistpart.Count != taskcatidlistpart.Count) { throw new Exception("Error projectidlistpart and taskcatidlistpart are a different size"); }

            iTempProjPos = -1;
            iTempTaskPos = -1;
            ReturnStringList = new List<string>(0);
            try
            {
                for (i = 0; i < projectidlistpart.Count; i++)
                {
                    iTempProjPos = GetPositionFromProjectId(PList, projectidlistpart[i]);
                    // An unknown project id gives -1, which GetPositionFromTaskCatId passes on as
                    // -1, so one check covers both lookups.
                    iTempTaskPos = GetPositionFromTaskCatId(PList, iTempProjPos, taskcatidlistpart[i]);
                    if (iTempTaskPos != -1)
                    {
                        strFilename = WordExportProjectName + " " + PList[iTempProjPos].Name + PList[iTempProjPos].TCL[iTempTaskPos].Name;
                        // Passes ids, not positions; the client id -1 leaves the client unselected
                        // in InsertVariables, and GetText derives it from the project.
                        ExportAsTaskCategory(WordApplication, TemplateFilename, Path.Combine(ExportDirectory, strFilename + ".doc"), CList, PList, Tlist, -1, projectidlistpart[i], taskcatidlistpart[i], DocTables);
                        ReturnStringList.Add(Path.Combine(ExportDirectory, strFilename + ".doc"));
                        
                    }
                    
                }
                return ReturnStringList;
            }
            catch ( Exception e)
            {
                TempExp = e;
                throw TempExp;
            }
        }
        /// <summary>
        /// Writes one document per project id found in PList, named after the export project name
        /// and the project name, and returns their paths in input order; ids not found are skipped.
        /// </summary>
        public List<string> ExportAsProjects(WDO.ApplicationClass WordApplication, string WordExportProjectName, string TemplateFilename, string ExportDirectory, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, List<int> ProjectidList, DocumentTables DocTables)
        {
            int i;
            int j =-1;
            string strFilename = null;
            List<string> ReturnStringList = null;
            Exception TempExp = null;

            j = -1;
            ReturnStringList = new List<string>(0);

            try
            {
                    for (i = 0; i < ProjectidList.Count; i++)
                {
                    j = GetPositionFromProjectId(PList, ProjectidList[i]);
                    if (j != -1)
                    {
                        strFilename = WordExportProjectName + " " + PList[j].Name;
                        // Client id -1: the owning client is derived from the project wherever
                        // GetText needs it.
                        ExportAsProject(WordApplication, TemplateFilename, Path.Combine(ExportDirectory, strFilename + ".doc"), CList, PList, Tlist, -1, ProjectidList[i], DocTables);
                        ReturnStringList.Add((Path.Combine(ExportDirectory, strFilename + ".doc")));
                    }
                }
                return ReturnStringList;
            }
            catch (Exception e)
            {
                TempExp = e;
                throw TempExp;
            }
        }
        /// <summary>
        /// Writes one document per client id found in CList, named after the export project name
        /// and the client's CompanyName, returning the paths in input order; unknown ids are
        /// skipped.
        /// </summary>
        public List<string> ExportAsClients(WDO.ApplicationClass WordApplication, string WordExportProjectName, string TemplateFilename, string ExportDirectory, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, List<int> ClientidList, DocumentTables DocTables)
        {
            int i;
            int j=-1;
            string strFilename = null;
            List<string> ReturnStringList = null;
            Exception TempExp = null;

            j = -1;
            ReturnStringList = new List<string>(0);

            try
            {
                for (i = 0; i < ClientidList.Count; i++)
                {
                    j = GetPositionFromClientId(CList, ClientidList[i]);
                    if (j != -1)
                    {
                        strFilename = WordExportProjectName + " " + CList[j].CompanyName;
                        // Only the client id is given; project, TCL and task stay unselected, so
                        // project and task placeholders expand over every project of the client,
                        // one line per item.
                        ExportAsClient(WordApplication, TemplateFilename, Path.Combine(ExportDirectory, strFilename + ".doc"), CList, PList, Tlist, ClientidList[i], DocTables);
                        ReturnStringList.Add((Path.Combine(ExportDirectory, strFilename + ".doc")));
                    }
                }
                return ReturnStringList;
            }
            catch (Exception e)
            {
                TempExp = e;
                throw TempExp;
            }
        }
        /// <summary>
        /// Opens the template, fills it for the whole data set with every id -1, inserts all tables
        /// and saves it as ExportFilename, returning a list with that one path. Errors are reported
        /// in two stages, "Failed to load document" and "Failed to save document", and the original
        /// exception is not attached, so the template check's own message never reaches the caller.
        /// </summary>
        public List<string> ExportAsOvervieuw(WDO.ApplicationClass WordApplication, string TemplateFilename, string ExportFilename, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, DocumentTables DocTables)
        {
            WDO.Document document;
            List<string> Temp;
            object missing =null;
            object temp = null;
            object ReadOnly=null;
            missing = System.Type.Missing;
            temp = false;
            document = null;
            ReadOnly = System.Type.Missing;

            Temp = new List<string>(0);

            try
            {
                // The template is checked before Word is asked to open it; the exception thrown
                // here is caught just below and replaced.
                if (DoesFileExists(TemplateFilename) == false)
                {
                    throw new Exception("Template File does not exists");
                }
                
                object file = TemplateFilename;
                // The third argument, temp set to false, is Word's ReadOnly flag, so the template
                // opens editable; the variable named ReadOnly holds Type.Missing and fills the
                // last optional slot. All other optional arguments are Type.Missing so Word
                // applies its defaults.
                document =  WordApplication.Documents.Open(ref file, ref missing,
                                    ref temp, ref missing, ref missing, ref missing,
                                    ref missing, ref missing, ref missing, ref missing,
                                    ref missing, ref missing, ref missing, ref missing,
                                    ref missing, ref ReadOnly);
            }
            catch (Exception)
            {                
                throw new Exception("Failed to load document");
            }

            try
            {
                // Placeholders are replaced before tables are inserted; InsertVariables works
                // through the application's Selection, which follows the newly opened document as
                // the active one.
                InsertVariables(WordApplication, CList, PList, Tlist, -1, -1, -1, -1);
                InsertTables(WordApplication, document, CList, PList, Tlist, DocTables);
                
                // SaveAs writes to the export path, so the template file is left unchanged; this
                // method does not close the document afterwards.
                object TempExportFilename = ExportFilename;
                (document).SaveAs(ref TempExportFilename, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                
                Temp.Add(ExportFilename);
                return Temp;
            }
            catch (Exception)
            {                
                throw new Exception("Failed to save document");
            }
        }
        /// <summary>
        /// Single-document export for one project and TCL entry: the same open, fill and save steps
        /// as the overview, with the ids passed to InsertVariables and to the InsertTables overload
        /// without a task id.
        /// </summary>
        public void ExportAsTaskCategory(WDO.ApplicationClass WordApplication, string TemplateFilename, string ExportFilename, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, int Clientid, int Projectid, int TaskCatid, DocumentTables DocTables)
        {
            WDO.Document document;

            object missing = null;
            object ReadOnly = null;
            missing = System.Type.Missing;
            ReadOnly = false;
            document = null;
            

            try
            {
                if (DoesFileExists(TemplateFilename) == false)
                {
                    throw new Exception("Template File does not exists");
                }

                object file = TemplateFilename;

                // Here the variable named ReadOnly is the third argument and is false, so the
                // template opens editable.
                document = WordApplication.Documents.Open(ref file, ref missing,
                                  ref ReadOnly, ref missing, ref missing, ref missing,
                                  ref missing, ref missing, ref missing, ref missing,
                                  ref missing, ref missing, ref missing, ref missing,
                                  ref missing, ref missing);


                
            }
            catch (Exception)
            {                
                throw new Exception("Failed to load document");
            }

            try
            {
                InsertVariables(WordApplication, CList, PList, Tlist, Clientid, Projectid, TaskCatid, -1);
                InsertTables(WordApplication, document, CList, PList, Tlist, Clientid, Projectid, TaskCatid, DocTables);

                object TempExportFilename = ExportFilename;
                (document).SaveAs(ref TempExportFilename, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                
            }
            catch (Exception)
            {                
                throw new Exception("Failed to save document");
            }
        }
        /// <summary>
        /// Single-document export for one project, with the client id chosen by the caller
        /// (ExportAsProjects passes -1) and TCL and task unselected.
        /// </summary>
        public void ExportAsProject(WDO.ApplicationClass WordApplication, string TemplateFilename, string ExportFilename, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, int Clientid, int Projectid, DocumentTables DocTables)
        {
            WDO.Document document;

            object missing = null;
            object ReadOnly = null;
            missing = System.Type.Missing;
            ReadOnly = false;
            document = null;

            try
            {
                if (DoesFileExists(TemplateFilename) == false)
                {
                    throw new Exception("Template File does not exists");
                }

                object file = TemplateFilename;
                document = WordApplication.Documents.Open(ref file, ref missing,
                                  ref ReadOnly, ref missing, ref missing, ref missing,
                                  ref missing, ref missing, ref missing, ref missing,
                                  ref missing, ref missing, ref missing, ref missing,
                                  ref missing, ref missing);
            }
            catch (Exception)
            {                
                throw new Exception("Failed to load document");
            }

            try
            {
                InsertVariables(WordApplication, CList, PList, Tlist, Clientid, Projectid, -1, -1);
                InsertTables(WordApplication, document, CList, PList, Tlist, Clientid, Projectid, DocTables);

                object TempExportFilename = ExportFilename;
                (document).SaveAs(ref TempExportFilename, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                
            }
            catch (Exception)
            {                
                throw new Exception("Failed to save document");
            }
        }
        /// <summary>
        /// Single-document export for one client; project, TCL and task ids are -1.
        /// </summary>
        public void ExportAsClient(WDO.ApplicationClass WordApplication, string TemplateFilename, string ExportFilename, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, int Clientid, DocumentTables DocTables)
        {
            WDO.Document document;

            object missing = null;
            object ReadOnly = null;
            missing = System.Type.Missing;
            ReadOnly = false;
            document = null;

            try
            {
                if (DoesFileExists(TemplateFilename) == false)
                {
                    throw new Exception("Template File does not exists");
                }

                object file = TemplateFilename;
                document = WordApplication.Documents.Open(ref file, ref missing,
                                  ref ReadOnly, ref missing, ref missing, ref missing,
                                  ref missing, ref missing, ref missing, ref missing,
                                  ref missing, ref missing, ref missing, ref missing,
                                  ref missing, ref missing);
            }
            catch (Exception)
            {                
                throw new Exception("Failed to load document");
            }

            try
            {
                InsertVariables(WordApplication, CList, PList, Tlist, Clientid, -1, -1, -1);
                InsertTables(WordApplication, document, CList, PList, Tlist, Clientid, -1, DocTables);

                object TempExportFilename = ExportFilename;
                (document).SaveAs(ref TempExportFilename, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                
            }
            catch (Exception)
            {                
                throw new Exception("Failed to save document");
            }
        }

        /// <summary>
        /// Adds a table at Position with one column per entry of Columns and NrofRows data rows,
        /// plus a header row of column Names when HeaderUsed, then applies borders through
        /// SetBordersOnTable. E.g. 3 columns and 4 rows with a header give a 5 by 3 table whose
        /// first row holds the names.
        /// </summary>
        public WDO.Table CreatTable(WDO.Document Doc, WDO.Range Position, BasicPropertyList Columns, int NrofRows, bool HeaderUsed, bool BorderVisible)
        {
            int i;
            WDO.Table Tbl;
            object va1; //Autofit Settings for Cells and Text
            object va2;
            va1 = null;
            va2 = null;
            Tbl = null;
            // Tables.Add takes the default table behaviour fourth and the auto-fit behaviour
            // fifth; the first stays Type.Missing and the second fixes the column widths.
            va1 = WDO.WdAutoFitBehavior.wdAutoFitFixed;
            va2 = System.Type.Missing;

            if (HeaderUsed == true)
            {
                 Tbl = Doc.Tables.Add(Position, NrofRows + 1, Columns.Count, ref va2, ref va1);

                for (i = 0; i < Columns.Count; i++)
                {

                    // Header cells sit in row 1, which is why the table fillers shift data rows by
                    // one when TitleVisible.
                    Tbl.Cell(1, i + 1).Range.Text = Columns[i].Name;
                    //load Headers

                }
            }
            else
            {
                
                 Tbl = Doc.Tables.Add(Position, NrofRows, Columns.Count, ref va2, ref va1);
            }
            SetBordersOnTable(Tbl, BorderVisible);
            return Tbl;
        }

        /// <summary>
        /// Exact, case-sensitive comparison of the whole bookmark text with the four table command
        /// names.
        /// </summary>
        public bool IsBookmarkTextaValidTableCommand(string BookmarkText)
        {
            int i = 0;
            for (i = 0; i < TableCommandTextList.Length; i++)
            {
                if (TableCommandTextList[i] == BookmarkText)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Maps a table command name to its enum member; an unknown name falls back to Project, so
        /// callers should first confirm the text with IsBookmarkTextaValidTableCommand to tell a
        /// real project table from an unknown one.
        /// </summary>
        public TableVariables GetTableVariables(String Name)
        {
            if (TableCommandTextList[(int)TableVariables.Client] == Name)
            {
                return TableVariables.Client;
            }
            else if (TableCommandTextList[(int)TableVariables.Project] == Name)
            {
                return TableVariables.Project;
            }
            else if (TableCommandTextList[(int)TableVariables.TaskCat] == Name)
            {
                return TableVariables.TaskCat;
            }
            else if (TableCommandTextList[(int)TableVariables.Task] == Name)
            {
                return TableVariables.Task;
            }
            return TableVariables.Project;
        }

        /// <summary>
        /// Whole hours are counted by repeated subtraction and the remainder appended without
        /// padding: 125 gives "2:5", 60 gives "1:0" and 59 gives "0:59". Negative input never
        /// enters the loop, so -30 gives "0:-30".
        /// </summary>
        public String TimeInMinutesToHourMinString(int Minutes)
        {
            //Converts Minutes to a String View "hh:mm"
            int Hours = 0;
            int TempMinutes = Minutes;
            while (TempMinutes > 59)
            {
                Hours++;
                TempMinutes = TempMinutes - 60;
            }
            Minutes = Minutes - (Hours * 60);
            return "" + Hours + ":" + Minutes;
        }

        /// <summary>
        /// Filters Tlist by selection: a task id returns a new one-task list, a project id of -1
        /// returns Tlist itself rather than a copy, and otherwise the tasks of the project,
        /// narrowed to one category id when TaskCatid is not -1, are collected into a new list in
        /// Tlist order.
        /// </summary>
        public IxlaVo.ProgramName1.Objects.DataStructures.TaskList GetTasks(IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, int Projectid, int TaskCatid, int Taskid)
        {
            int i;
            IxlaVo.ProgramName1.Objects.DataStructures.TaskList ReturnTaskList = null;

            ReturnTaskList = new IxlaVo.ProgramName1.Objects.DataStructures.TaskList();

            //Get 1 task
            if (Taskid != -1)
            {
                // The task id must exist in Tlist, since the position returned by
                // GetPositionFromTaskId is used directly as an index.
                ReturnTaskList.Add(Tlist[GetPositionFromTaskId(Tlist, Taskid)]);
                return ReturnTaskList;

            }

            //Get all Tasks
            else if (Projectid == -1)
            {
                return Tlist;
            }


            //check if the Tlist is not empty
            if (Tlist != null)
            {
                for (i = 0; i < Tlist.Count; i++)
                {

                    //Get all Tasks with right project and right taskcat
                    if (TaskCatid != -1 && Tlist[i].Categoryid == TaskCatid && Tlist[i].Projectid == Projectid)
                    {
                        ReturnTaskList.Add(Tlist[i]);
                    }

                    // This test and the one above differ in TaskCatid == -1, so no task is added
                    // twice.
                    if (TaskCatid == -1 && Tlist[i].Projectid == Projectid)
                    {
                        ReturnTaskList.Add(Tlist[i]);
                    }

                }
            }
            return ReturnTaskList;
        }

        //MetHodes rechtstreeks gelinkt aan Word Interface

        public Boolean ExecuteReplace(WDO.Find find, object replaceOption, String Findtext, String ReplaceText)
        {
            

            // Runs Find.Execute with case-sensitive matching, the given replacement text and
            // replace mode, leaving every other option as Type.Missing so it is not specified;
            // returns whether Word found a match.
            object findText;
            object replaceWithText;
            object matchCase = true;
            object matchWholeWord = null;
            object matchWildCards = null;
            object matchSoundsLike = null;
            object matchAllWordForms = null;
            object forward = null;
            object wrap = null;
            object format = null;

            object matchKashida = null;
            object matchDiacritics = null;
            object matchAlefHamza = null;

            Boolean returnBool;

            matchDiacritics = System.Type.Missing;
            matchAlefHamza = System.Type.Missing;
            matchKashida = System.Type.Missing;

            
            findText = null;
            replaceWithText = null;
            matchWholeWord = System.Type.Missing;
            matchWildCards = System.Type.Missing;
            matchSoundsLike = System.Type.Missing;
            matchAllWordForms = System.Type.Missing;
            forward = System.Type.Missing;
            wrap = System.Type.Missing;
            format = System.Type.Missing;

            findText = Findtext;
            replaceWithText = ReplaceText;


            matchCase = true;
            // The last two slots, MatchAlefHamza and MatchControl, both receive the matchAlefHamza
            // variable, which holds Type.Missing.
            returnBool = find.Execute(ref findText, ref matchCase, ref matchWholeWord,
                  ref matchWildCards, ref matchSoundsLike, ref matchAllWordForms,
                  ref forward, ref wrap, ref format, ref replaceWithText,
                  ref replaceOption, ref matchKashida, ref matchDiacritics,
                  ref matchAlefHamza, ref matchAlefHamza);
            return returnBool;


        }
        public Boolean ExecuteReplace(WDO.Find find, String Findtext, String ReplaceText)
        {
            // Replace-all form used by InsertVariables: every occurrence Find reaches is replaced
            // in one call.
            return ExecuteReplace(find, WDO.WdReplace.wdReplaceAll, Findtext, ReplaceText);
            
            
        }

        /// <summary>
        /// Resolves one standard placeholder to text for a selection given as positions, -1 meaning
        /// not selected. It first completes the positions upward: a task without a project supplies
        /// its project and TCL entry, and a project without a client supplies its owner. Each
        /// entity field then recurses downward while its own level is open, joining texts with
        /// newlines, so taskname for a client lists every task under each of its projects and
        /// entries, one per line. Client fields never recurse, and the three time-spent members
        /// always give "*Invalid Command*".
        /// </summary>
        public string GetText(StandardVariables StandardVariable, int ClientPos, int ProjPos, int TaskCatPos, int TaskPos, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList Plist, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist)
        {
            string Returntext = null;
            string Temp;
            Returntext = "";
            
            //Fix so that the position fit with the given Task,Project,TaskCat
            if (ProjPos == -1 && TaskPos != -1)
            {
                // Only when no project is given is it taken from the task; a caller passing both
                // keeps its own TaskCatPos, even -1.
                ProjPos = GetPositionFromProjectId(Plist, Tlist[TaskPos].Projectid);
                TaskCatPos = GetPositionFromTaskCatId(Plist, ProjPos, Tlist[TaskPos].Categoryid);
            }

            //Fix so that the Client posiition Fit with the given Project position
            if (ClientPos == -1 && ProjPos != -1)
            {
                // The first client listing the project is used, or -1 when none does.
                ClientPos = GetClientPositionFromProjectid(CList, Plist[ProjPos].id);
            }
            switch (StandardVariable)
            {
                case StandardVariables.TotalTimeSpend:
                    // Overall minutes formatted as hours and minutes, e.g. 125 becomes "2:5".
                    Returntext = TimeInMinutesToHourMinString(TotalMinTime);
                    break;
                case StandardVariables.CurrentDate:
                    
                    // The current date is formatted with the inherited DateNotation, like the
                    // period bounds below.
                    Temp = new PrememberDateTime(DateTime.Now).ToString(DateNotation);
                    Returntext = Temp;
                    break;
                case StandardVariables.StartDate:
                    // Returns early with "0" rather than formatting a null bound.
                    if (StartDate == null) { return "0"; }
                    Returntext = StartDate.ToString(DateNotation);
                    break;
                case StandardVariables.EndDate:
                    if(EndDate ==null ){return "0";}
                    Returntext = EndDate.ToString(DateNotation);
                    break;
                case StandardVariables.ProjectName:
                    if (ProjPos == -1)
                    {
                        // No project: a client's projects are listed in ProjectIdList order,
                        // skipping an id with no project; without a client the projects from
                        // GetUnassignedProjectIDS are listed instead. The same pattern opens every
                        // entity case below.
                        if (ClientPos != -1)
                        {
                            for (int i1 = 0; i1 < CList[ClientPos].ProjectIdList.Count; i1++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList[ClientPos].ProjectIdList[i1]);
                                if (ProjPos == -1) { continue; }
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            // Cuts the newline added after the last piece: projects "A" and "B"
                            // give "A\nB\n", trimmed to "A\nB".
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                        else
                        {
                            for (int i1 = 0; i1 < CList.GetUnassignedProjectIDS(Plist).Count; i1++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList.GetUnassignedProjectIDS(Plist)[i1]);
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                    }
                    else
                    {
                        Returntext = Plist[ProjPos].Name;
                    }
                    break;
                case StandardVariables.ProjectID:

                    if (ProjPos == -1)
                    {
                        if (ClientPos != -1)
                        {
                            for (int i1 = 0; i1 < CList[ClientPos].ProjectIdList.Count; i1++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList[ClientPos].ProjectIdList[i1]);
                                if (ProjPos == -1) { continue; }
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                        else
                        {
                            for (int i1 = 0; i1 < CList.GetUnassignedProjectIDS(Plist).Count; i1++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList.GetUnassignedProjectIDS(Plist)[i1]);
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                    }
                    else
                    {
                        Returntext = "" + Plist[ProjPos].id;

                    }
                    break;
                case StandardVariables.ProjectTimeSpend:
                    // Project time is not served here; the projecttimespent total that
                    // AddTotalTime stores is replaced through the custom-property passes of
                    // InsertVariables.
                    Returntext = "*Invalid Command*";
                    break;
                case StandardVariables.TaskCatName:
                    if (ProjPos == -1)
                    {
                        if (ClientPos != -1)
                        {
                            for (int i2 = 0; i2 < CList[ClientPos].ProjectIdList.Count; i2++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList[ClientPos].ProjectIdList[i2]);
                                if (ProjPos == -1) { continue; }
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                        else
                        {
                            for (int i1 = 0; i1 < CList.GetUnassignedProjectIDS(Plist).Count; i1++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList.GetUnassignedProjectIDS(Plist)[i1]);
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                    }
                    else
                    {
                        if (TaskCatPos == -1)
                        {
                            //Instances where no TaskCategory is given out of this project
                            if (ProjPos != -1)
                            {
                                // A project without a TCL entry lists every entry name of that
                                // project, one per line.
                                for (int i1 = 0; i1 < Plist[ProjPos].TCL.Count; i1++)
                                {
                                    Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, i1, TaskPos, CList, Plist, Tlist) + "\n";
                                }
                                if (Returntext.Length != 0)
                                {
                                    Returntext = Returntext.Substring(0, Returntext.Length - 1);
                                }
                            }
                            else
                            {
                                Returntext = "invalid project";
                            }
                        }
                        else
                        {
                            Returntext = Plist[ProjPos].TCL[TaskCatPos].Name;

                        }
                    }
                    break;
                case StandardVariables.TaskCatID:
                    if (ProjPos == -1)
                    {
                        if (ClientPos != -1)
                        {
                            for (int i2 = 0; i2 < CList[ClientPos].ProjectIdList.Count; i2++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList[ClientPos].ProjectIdList[i2]);
                                if (ProjPos == -1) { continue; }
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                        else
                        {
                            for (int i1 = 0; i1 < CList.GetUnassignedProjectIDS(Plist).Count; i1++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList.GetUnassignedProjectIDS(Plist)[i1]);
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                    }
                    else
                    {
                        if (TaskCatPos == -1)
                        {
                            //Instances where no TaskCategory is given out of this project
                            if (ProjPos != -1)
                            {
                                for (int i1 = 0; i1 < Plist[ProjPos].TCL.Count; i1++)
                                {
                                    Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, i1, TaskPos, CList, Plist, Tlist) + "\n";
                                }
                                if (Returntext.Length != 0)
                                {
                                    Returntext = Returntext.Substring(0, Returntext.Length - 1);
                                }
                            }
                            else
                            {
                                Returntext = "invalid project";
                            }
                        }
                        else
                        {
                            // Ids are turned into text by concatenation with an empty string.
                            Returntext = "" + Plist[ProjPos].TCL[TaskCatPos].id;

                        }
                    }
                    break;
                case StandardVariables.TaskCatTimespend:
                    Returntext = "*Invalid Command*";
                    break;
                case StandardVariables.TaskName:
                    if (ProjPos == -1)
                    {
                        if (ClientPos != -1)
                        {
                            for (int i2 = 0; i2 < CList[ClientPos].ProjectIdList.Count; i2++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList[ClientPos].ProjectIdList[i2]);
                                if (ProjPos == -1) { continue; }
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                        else
                        {
                            for (int i1 = 0; i1 < CList.GetUnassignedProjectIDS(Plist).Count; i1++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList.GetUnassignedProjectIDS(Plist)[i1]);
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                    }
                    else
                    {
                        if (TaskCatPos == -1)
                        {
                            //Instances where no TaskCategory is given out of this project
                            if (ProjPos != -1)
                            {
                                for (int i1 = 0; i1 < Plist[ProjPos].TCL.Count; i1++)
                                {
                                    Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, i1, TaskPos, CList, Plist, Tlist) + "\n";
                                }
                                if (Returntext.Length != 0)
                                {
                                    Returntext = Returntext.Substring(0, Returntext.Length - 1);
                                }
                            }
                            else
                            {
                                Returntext = "invalid project";
                            }
                        }
                        else
                        {
                            if (TaskPos == -1)
                            {
                                //Instances where no Task is given out of this project
                                if (TaskCatPos != -1 && ProjPos != -1)
                                {
                                    // With a TCL entry but no task, tasks must match both the
                                    // project id and the entry's id, so the same category id in
                                    // another project is excluded.
                                    for (int i1 = 0; i1 < Tlist.Count; i1++)
                                    {
                                        if (Tlist[i1].Projectid == Plist[ProjPos].id && Tlist[i1].Categoryid == Plist[ProjPos].TCL[TaskCatPos].id)
                                        {
                                            Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, i1, CList, Plist, Tlist) + "\n";
                                        }
                                    }
                                    if (Returntext.Length != 0)
                                    {
                                        Returntext = Returntext.Substring(0, Returntext.Length - 1);
                                    }
                                }
                                else
                                {
                                    Returntext = "invalid task cat";
                                }
                            }
                            else
                            {
                                if (TaskPos == -1)
                                {
                                    //Execute if Task is unknown(mostly cause no Tasks are available)
                                    Returntext = "";
                                }
                                else
                                {
                                    //Task name will go here
                                    Returntext = Tlist[TaskPos].Title;
                                }
                            }
                        }
                    }
                    break;
                case StandardVariables.TaskID:
                    if (ProjPos == -1)
                    {
                        if (ClientPos != -1)
                        {
                            for (int i2 = 0; i2 < CList[ClientPos].ProjectIdList.Count; i2++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList[ClientPos].ProjectIdList[i2]);
                                if (ProjPos == -1) { continue; }
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                        else
                        {
                            for (int i1 = 0; i1 < CList.GetUnassignedProjectIDS(Plist).Count; i1++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList.GetUnassignedProjectIDS(Plist)[i1]);
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                    }
                    else
                    {
                        if (TaskCatPos == -1)
                        {
                            //Instances where no TaskCategory is given out of this project
                            if (ProjPos != -1)
                            {
                                for (int i1 = 0; i1 < Plist[ProjPos].TCL.Count; i1++)
                                {
                                    Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, i1, TaskPos, CList, Plist, Tlist) + "\n";
                                }
                                if (Returntext.Length != 0)
                                {
                                    Returntext = Returntext.Substring(0, Returntext.Length - 1);
                                }
                            }
                            else
                            {
                                Returntext = "invalid project";
                            }
                        }
                        else
                        {
                            if (TaskPos == -1)
                            {
                                //Instances where no Task is given out of this project
                                if (TaskCatPos != -1 && ProjPos != -1)
                                {
                                    for (int i1 = 0; i1 < Tlist.Count; i1++)
                                    {
                                        if (Tlist[i1].Projectid == Plist[ProjPos].id && Tlist[i1].Categoryid == Plist[ProjPos].TCL[TaskCatPos].id)
                                        {
                                            Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, i1, CList, Plist, Tlist) + "\n";
                                        }
                                    }
                                    if (Returntext.Length != 0)
                                    {
                                        Returntext = Returntext.Substring(0, Returntext.Length - 1);
                                    }
                                }
                                else
                                {
                                    Returntext = "invalid task cat";
                                }
                            }
                            else
                            {
                                if (TaskPos == -1)
                                {
                                    //Execute if Task is unknown(mostly cause no Tasks are available)
                                    Returntext = "";
                                }
                                else
                                {
                                    //task id will go here
                                    Returntext = "" + Tlist[TaskPos].id;
                                }
                            }
                        }
                    }
                    break;
                // Task start and end follow the same expansion as taskname; at the deepest level
                // the time is formatted with both DateNotation and TimeNotation.
                case StandardVariables.TaskStartDateTime:
                    if (ProjPos == -1)
                    {
                        if (ClientPos != -1)
                        {
                            for (int i2 = 0; i2 < CList[ClientPos].ProjectIdList.Count; i2++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList[ClientPos].ProjectIdList[i2]);
                                if (ProjPos == -1) { continue; }
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                        else
                        {
                            for (int i1 = 0; i1 < CList.GetUnassignedProjectIDS(Plist).Count; i1++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList.GetUnassignedProjectIDS(Plist)[i1]);
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                    }
                    else
                    {
                        if (TaskCatPos == -1)
                        {
                            //Instances where no TaskCategory is given out of this project
                            if (ProjPos != -1)
                            {
                                for (int i1 = 0; i1 < Plist[ProjPos].TCL.Count; i1++)
                                {
                                    Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, i1, TaskPos, CList, Plist, Tlist) + "\n";
                                }
                                if (Returntext.Length != 0)
                                {
                                    Returntext = Returntext.Substring(0, Returntext.Length - 1);
                                }
                            }
                            else
                            {
                                Returntext = "invalid project";
                            }
                        }
                        else
                        {
                            if (TaskPos == -1)
                            {
                                //Instances where no Task is given out of this project
                                if (TaskCatPos != -1 && ProjPos != -1)
                                {
                                    for (int i1 = 0; i1 < Tlist.Count; i1++)
                                    {
                                        if (Tlist[i1].Projectid == Plist[ProjPos].id && Tlist[i1].Categoryid == Plist[ProjPos].TCL[TaskCatPos].id)
                                        {
                                            Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, i1, CList, Plist, Tlist) + "\n";
                                        }
                                    }
                                    if (Returntext.Length != 0)
                                    {
                                        Returntext = Returntext.Substring(0, Returntext.Length - 1);
                                    }
                                }
                                else
                                {
                                    Returntext = "invalid task cat";
                                }
                            }
                            else
                            {
                                if (TaskPos == -1)
                                {
                                    //Execute if Task is unknown(mostly cause no Tasks are available)
                                    Returntext = "";
                                }
                                else
                                {
                                    //task start date time will go here
                                    Returntext = Tlist[TaskPos].StartDateTime.ToString(DateNotation, TimeNotation);
                                }
                            }
                        }
                    }
                    break;
                case StandardVariables.TaskEndDateTime:

                    if (ProjPos == -1)
                    {
                        if (ClientPos != -1)
                        {
                            for (int i2 = 0; i2 < CList[ClientPos].ProjectIdList.Count; i2++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList[ClientPos].ProjectIdList[i2]);
                                if (ProjPos == -1) { continue; }
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                        else
                        {
                            for (int i1 = 0; i1 < CList.GetUnassignedProjectIDS(Plist).Count; i1++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList.GetUnassignedProjectIDS(Plist)[i1]);
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                    }
                    else
                    {
                        if (TaskCatPos == -1)
                        {
                            //Instances where no TaskCategory is given out of this project
                            if (ProjPos != -1)
                            {
                                for (int i1 = 0; i1 < Plist[ProjPos].TCL.Count; i1++)
                                {
                                    Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, i1, TaskPos, CList, Plist, Tlist) + "\n";
                                }
                                if (Returntext.Length != 0)
                                {
                                    Returntext = Returntext.Substring(0, Returntext.Length - 1);
                                }
                            }
                            else
                            {
                                Returntext = "invalid project";
                            }
                        }
                        else
                        {
                            if (TaskPos == -1)
                            {
                                //Instances where no Task is given out of this project
                                if (TaskCatPos != -1 && ProjPos != -1)
                                {
                                    for (int i1 = 0; i1 < Tlist.Count; i1++)
                                    {
                                        if (Tlist[i1].Projectid == Plist[ProjPos].id && Tlist[i1].Categoryid == Plist[ProjPos].TCL[TaskCatPos].id)
                                        {
                                            Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, i1, CList, Plist, Tlist) + "\n";
                                        }
                                    }
                                    if (Returntext.Length != 0)
                                    {
                                        Returntext = Returntext.Substring(0, Returntext.Length - 1);
                                    }
                                }
                                else
                                {
                                    Returntext = "invalid task cat";
                                }
                            }
                            else
                            {
                                if (TaskPos == -1)
                                {
                                    //Execute if Task is unknown(mostly cause no Tasks are available)
                                    Returntext = "";
                                }
                                else
                                {
                                    //task end date time will go here
                                    Returntext = Tlist[TaskPos].EndDateTime.ToString(DateNotation, TimeNotation);
                                }
                            }
                        }
                    }
                    break;
                case StandardVariables.TaskTimeSpend:
                    Returntext = "*Invalid Command*";
                    break;
                case StandardVariables.TaskDescription:
                    if (ProjPos == -1)
                    {
                        if (ClientPos != -1)
                        {
                            for (int i2 = 0; i2 < CList[ClientPos].ProjectIdList.Count; i2++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList[ClientPos].ProjectIdList[i2]);
                                if (ProjPos == -1) { continue; }
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                        else
                        {
                            for (int i1 = 0; i1 < CList.GetUnassignedProjectIDS(Plist).Count; i1++)
                            {
                                ProjPos = GetPositionFromProjectId(Plist, CList.GetUnassignedProjectIDS(Plist)[i1]);
                                Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist) + "\n";
                            }
                            if (Returntext.Length != 0)
                            {
                                Returntext = Returntext.Substring(0, Returntext.Length - 1);
                            }
                        }
                    }
                    else
                    {
                        if (TaskCatPos == -1)
                        {
                            //Instances where no TaskCategory is given out of this project
                            if (ProjPos != -1)
                            {
                                for (int i1 = 0; i1 < Plist[ProjPos].TCL.Count; i1++)
                                {
                                    Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, i1, TaskPos, CList, Plist, Tlist) + "\n";
                                }
                                if (Returntext.Length != 0)
                                {
                                    Returntext = Returntext.Substring(0, Returntext.Length - 1);
                                }
                            }
                            else
                            {
                                Returntext = "invalid project";
                            }
                        }
                        else
                        {
                            if (TaskPos == -1)
                            {
                                //Instances where no Task is given out of this project
                                if (TaskCatPos != -1 && ProjPos != -1)
                                {
                                    for (int i1 = 0; i1 < Tlist.Count; i1++)
                                    {
                                        if (Tlist[i1].Projectid == Plist[ProjPos].id && Tlist[i1].Categoryid == Plist[ProjPos].TCL[TaskCatPos].id)
                                        {
                                            Returntext = Returntext + GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, i1, CList, Plist, Tlist) + "\n";
                                        }
                                    }
                                    if (Returntext.Length != 0)
                                    {
                                        Returntext = Returntext.Substring(0, Returntext.Length - 1);
                                    }
                                }
                                else
                                {
                                    Returntext = "invalid task cat";
                                }
                            }
                            else
                            {
                                if (TaskPos == -1)
                                {
                                    //Execute if Task is unknown(mostly cause no Tasks are available)
                                    Returntext = "";
                                }
                                else
                                {
                                    //task description will go here
                                    Returntext = Tlist[TaskPos].Description;
                                }
                            }
                        }
                    }
                    break;
                case StandardVariables.ClientCompanyName:
                    //client data will go here
                    if (ClientPos == -1)
                    {
                        // Client fields do not recurse: with no client, even in the overview where
                        // every position is -1, each gives this marker. A client derived from a
                        // project or task above still prints its owner's details.
                        Returntext = "*Client does not exist*";
                    }
                    else
                    {
                        Returntext = CList[ClientPos].CompanyName;
                    }
                    break;
                case StandardVariables.ClientContactPerson1givenname:

                    if (ClientPos == -1)
                    {
                        Returntext = "*Client does not exist*";
                    }
                    else
                    {
                        Returntext = CList[ClientPos].ContactPerson1givenname;
                    }
                    break;
                case StandardVariables.ClientContactPerson1surname:

                    if (ClientPos == -1)
                    {
                        Returntext = "*Client does not exist*";
                    }
                    else
                    {
                        Returntext = CList[ClientPos].ContactPerson1surname;
                    }
                    break;
                case StandardVariables.ClientContactPersonGender:

                    if (ClientPos == -1)
                    {
                        Returntext = "*Client does not exist*";
                    }
                    else
                    {
                        // Gender is printed as the enum member name; a value with no named member
                        // gives null from Enum.GetName.
                        Returntext = Enum.GetName(typeof(IxlaVo.ProgramName1.Objects.DataStructures.Enums.GenderTypes), CList[ClientPos].ContactPersonGender);
                    }
                    break;
                case StandardVariables.ClientContactPerson1title:

                    if (ClientPos == -1)
                    {
                        Returntext = "*Client does not exist*";
                    }
                    else
                    {
                        Returntext = CList[ClientPos].ContactPerson1title;
                    }
                    break;
                case StandardVariables.ClientStreet:

                    if (ClientPos == -1)
                    {
                        Returntext = "*Client does not exist*";
                    }
                    else
                    {
                        Returntext = CList[ClientPos].Street;
                    }
                    break;
                case StandardVariables.ClientStreetNumber:

                    if (ClientPos == -1)
                    {
                        Returntext = "*Client does not exist*";
                    }
                    else
                    {
                        Returntext = CList[ClientPos].Number;
                    }
                    break;
                case StandardVariables.ClientZipCode:

                    if (ClientPos == -1)
                    {
                        Returntext = "*Client does not exist*";
                    }
                    else
                    {
                        Returntext = CList[ClientPos].ZipCode;
                    }
                    break;
                case StandardVariables.ClientCity:

                    if (ClientPos == -1)
                    {
                        Returntext = "*Client does not exist*";
                    }
                    else
                    {
                        Returntext = CList[ClientPos].City;
                    }
                    break;
                case StandardVariables.ClientState:

                    if (ClientPos == -1)
                    {
                        Returntext = "*Client does not exist*";
                    }
                    else
                    {
                        Returntext = CList[ClientPos].State;
                    }
                    break;
                case StandardVariables.ClientCountry:

                    if (ClientPos == -1)
                    {
                        Returntext = "*Client does not exist*";
                    }
                    else
                    {
                        Returntext = CList[ClientPos].Country;
                    }
                    break;
                case StandardVariables.ClientTelephone:

                    if (ClientPos == -1)
                    {
                        Returntext = "*Client does not exist*";
                    }
                    else
                    {
                        Returntext = CList[ClientPos].Telephone;
                    }
                    break;
                case StandardVariables.ClientID:
                    //Clientid komt hier
                    if (ClientPos == -1)
                    {
                        Returntext = "*Client does not exist*";
                    }
                    else
                    {
                        Returntext = "" + CList[ClientPos].id;
                    }
                    break;
               
                default:
                    Returntext = "*Invalid Command*";
                    break;
            }
            return Returntext;
        }
        /// <summary>
        /// Resolves against the inherited ClientList, ProjectList and TaskList rather than lists
        /// from the caller, so the positions passed in must index those lists.
        /// </summary>
        public string GetText(StandardVariables StandardVariable, int ClientPos, int ProjPos, int TaskCatPos, int TaskPos)
        {
            string Returntext;
            Returntext = GetText(StandardVariable, ClientPos, ProjPos, TaskCatPos, TaskPos, ClientList, ProjectList, TaskList);
            return Returntext;
        }
        /// <summary>
        /// Numeric counterpart of GetText: the same upward completion of positions, then
        /// TotalMinTime or the id of the selected project, TCL entry, task or client, and 1 for
        /// every text, date or time-spent member. It does not recurse, so each call yields a single
        /// number.
        /// </summary>
        public double GetValue(StandardVariables StandardVariable, int Clientpos, int ProjPos, int TaskCatPos, int TaskPos, IxlaVo.ProgramName1.Objects.DataStructures.ClientList Clist, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList Plist, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist)
        {

            //Fix so that the position fit with the given Task,Project,TaskCat
            if (ProjPos == -1 && TaskPos != -1)
            {
                ProjPos = GetPositionFromProjectId(Plist, Tlist[TaskPos].Projectid);
                TaskCatPos = GetPositionFromTaskCatId(Plist, ProjPos, Tlist[TaskPos].Categoryid);
            }

            //Fix so that the Client posiition Fit with the given Project position
            if (Clientpos == -1 && ProjPos != -1)
            {
                Clientpos = GetClientPositionFromProjectid(Clist, Plist[ProjPos].id);
            }
            switch (StandardVariable)
            {
                case StandardVariables.TotalTimeSpend:
                    return TotalMinTime;
                case StandardVariables.CurrentDate:
                    return 1;
                case StandardVariables.StartDate:
                    return 1;
                case StandardVariables.EndDate:
                    return 1;
                case StandardVariables.ProjectName:
                    return 1;
                case StandardVariables.ProjectID:
                    if (ProjPos == -1) { return 1; }
                    return Plist[ProjPos].id;
                case StandardVariables.ProjectTimeSpend:
                    // The time-spent members break out and reach the final return of 1.
                    break;
                case StandardVariables.TaskCatName:
                    return 1;
                case StandardVariables.TaskCatID:
                    // A TCL id needs both a project and an entry position; if either is -1 the
                    // result is 1.
                    if (ProjPos == -1)
                    {

                        return 1;
                    }
                    else
                    {
                        if (TaskCatPos == -1)
                        {
                            return 1;
                        }
                        else
                        {
                            return Plist[ProjPos].TCL[TaskCatPos].id;
                        }
                    }
                case StandardVariables.TaskCatTimespend:
                    break;
                case StandardVariables.TaskName:
                    return 1;
                case StandardVariables.TaskID:
                    if (TaskPos == -1)
                    {
                        return 1;
                    }
                    else
                    {
                        return Tlist[TaskPos].id;
                    }
                case StandardVariables.TaskStartDateTime:
                    return 1;
                case StandardVariables.TaskEndDateTime:
                    return 1;
                case StandardVariables.TaskTimeSpend:
                    break;
                case StandardVariables.TaskDescription:
                    return 1;
                case StandardVariables.ClientCompanyName:

                    return 1;
                case StandardVariables.ClientContactPerson1givenname:

                    return 1;
                case StandardVariables.ClientContactPerson1surname:

                    return 1;
                case StandardVariables.ClientContactPersonGender:

                    return 1;
                case StandardVariables.ClientContactPerson1title:

                    return 1;
                case StandardVariables.ClientStreet:

                    return 1;
                case StandardVariables.ClientStreetNumber:

                    return 1;
                case StandardVariables.ClientZipCode:

                    return 1;
                case StandardVariables.ClientCity:

                    return 1;
                case StandardVariables.ClientState:

                    return 1;
                case StandardVariables.ClientCountry:

                    return 1;
                case StandardVariables.ClientTelephone:

                    return 1;
                case StandardVariables.ClientID:
                    //Clientid komt hier
                    if (Clientpos == -1) { return 1; }
                    return Clist[Clientpos].id;
                                
                
                default:
                    return 1;
            }
            return 1;
        }

        /// <summary>
        /// Searches the document from its start for Searchtext as a whole word, ignoring case, with
        /// an empty replacement text, and when found adds a bookmark named BookmarkText on the
        /// range Find left behind. It then calls itself for the next occurrence, so recursion depth
        /// grows by one per match and ends when Find reports no match.
        /// </summary>
        public void ChangeTextToBookmarkAtSelectedText(string Searchtext, string BookmarkText, WDO.ApplicationClass WordApp, WDO.Document Doc)
        {
         
            const bool FOUND = true;

                object what = null;
                object which = null;
                what = WDO.WdUnits.wdStory;
                which = WDO.WdMovementType.wdMove;

                WordApp.Selection.HomeKey(ref what, ref which);// Move Cursor to beginning of document
                WDO.Range Word_Range = null;
                Word_Range = WordApp.Selection.Range;

                object searchString;
                object matchCase;
                object matchWholeWord;
                object matchWildCards;
                object matchSoundsLike;
                object matchAllWordForms;
                object forward;
                object wrap;
                object format;
                object replaceWith;
                object replace;
               
                object matchKashida;
                object matchDiacritics;
                object matchAlefHamza;

                searchString = null;
                matchCase = null;
                matchWholeWord = null;
                matchWildCards =null;
                matchSoundsLike = null;
                matchAllWordForms =null;
                forward = null;
                wrap =null;
                format =null;
                replaceWith =null;
                replace = null;


                matchDiacritics = System.Type.Missing;
                matchAlefHamza = System.Type.Missing;
                matchKashida = System.Type.Missing;

                searchString = Searchtext;
                // Case-insensitive whole-word matching without wildcards, unlike ExecuteReplace,
                // which matches case and leaves whole-word unspecified.
                matchCase = false;
                matchWholeWord = true;
                matchWildCards = false;
                matchSoundsLike = false;
                matchAllWordForms = System.Type.Missing;
                forward = System.Type.Missing;
                wrap = System.Type.Missing;
                format = System.Type.Missing;
                replaceWith = "";
                replace = true;

                if (Word_Range.Find.Execute(ref searchString, ref matchCase, ref matchWholeWord,
                        ref matchWildCards, ref matchSoundsLike, ref matchAllWordForms,
                        ref forward, ref wrap, ref format, ref replaceWith,
                        ref replace, ref matchKashida, ref matchDiacritics,
                        ref matchAlefHamza, ref matchAlefHamza) == FOUND)
                {
                    try
                    {
                        object anchor = Word_Range;
                        // Bookmarks.Add takes the anchor range by reference as an object.
                        Doc.Bookmarks.Add(BookmarkText, ref anchor);

                    }
                    catch (Exception)
                    {
                        MessageBox.Show("123");
                    }
                    ChangeTextToBookmarkAtSelectedText(Searchtext, BookmarkText, WordApp, Doc);
                }
        }

        /// <summary>
        /// Replaces every placeholder of the active document for a selection given as ids. The ids
        /// become positions first; then each standard variable, followed by each custom property
        /// Command of the selected project, its TCL entry, the task, the client and finally the
        /// general list, is wrapped in the "#" delimiters and replaced everywhere. Before each
        /// replacement the selection is collapsed to the start of the document so the search covers
        /// the whole text.
        /// </summary>
        public void InsertVariables(WDO.ApplicationClass WordApp, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, int Clientid, int Projectid, int TaskCatid, int Taskid)
        {
            int i;
            int temppos;
            string COMMAND;
            string TempReturnString;
            int TempProjPos;
            int TaskCatPos;
            int TaskPos;
            int ByVar;
            int ClientPos;
            object unit;
            object extend;

            Exception e = null;
            System.Array Temp = null;

            WDO.Find FindObject;
            temppos = 0;
            COMMAND = null;
            TempReturnString = null;

            // Loop index i is cast back to StandardVariables below, which relies on the members
            // having the values 0 to Length-1.
            Temp = Enum.GetValues(typeof(StandardVariables)); //lengte nodig
            // Ids to positions: a -1 or unknown id becomes -1, and the TCL entry is searched only
            // inside the resolved project.
            TempProjPos = GetPositionFromProjectId(PList, Projectid);
            TaskCatPos = GetPositionFromTaskCatId(PList, TempProjPos, TaskCatid);
            TaskPos = GetPositionFromTaskId(Tlist, Taskid);
            ClientPos = GetPositionFromClientId(CList, Clientid);

            try
            {
                for (i = 0; i < Temp.Length; i++)
                {
                    // For TaskName this builds "#" + "taskname" + "#", i.e. "#taskname#".
                    COMMAND = CommandTextList[CommandTextList.Length - 2] + CommandTextList[i] + CommandTextList[CommandTextList.Length - 1];
                    // This GetText overload reads the inherited lists, not the CList, PList and
                    // Tlist passed in.
                    TempReturnString = GetText((StandardVariables)Enum.ToObject(typeof(StandardVariables), i), ClientPos, TempProjPos, TaskCatPos, TaskPos);
                    unit = WDO.WdUnits.wdStory;
                    extend = WDO.WdMovementType.wdMove;
                    // wdStory with wdMove collapses the selection to the document start, so Find
                    // begins at the top.
                    WordApp.Selection.HomeKey(ref unit, ref extend);
                    FindObject = WordApp.Selection.Find; //Sla Find action in tijdelijke variabele
                    ExecuteReplace(FindObject, COMMAND, TempReturnString);
                }
            }
            catch (Exception f1)
            {
                // An error stops the standard pass at the failing variable and is shown in a
                // message box; the custom-property passes below still run.
                e = f1;
                MessageBox.Show(e.ToString());
            }

            // Custom properties follow in a fixed order: project, its TCL entry, task, client,
            // general. Since each replacement rewrites every occurrence, a Command present at
            // several levels is filled by the first level in this order and later passes find
            // nothing left.
            if (PList != null)
            {
                // Project properties are replaced only when a project is selected.
                if (PList.Count >= TempProjPos - 1 && TempProjPos != -1)
                {
                    if (PList[TempProjPos].CPL != null)
                    {
                        for (i = 0; i < PList[TempProjPos].CPL.Count; i++)
                        {
                            COMMAND = CommandTextList[CommandTextList.Length - 2] + PList[TempProjPos].CPL[i].Command + CommandTextList[CommandTextList.Length - 1];
                            // Resolved by command name with the full set of positions and the
                            // lists passed in.
                            TempReturnString = GetText(PList[TempProjPos].CPL[i].Command, ClientPos, TempProjPos, TaskCatPos, TaskPos, CList, PList, Tlist);
                            unit = WDO.WdUnits.wdStory;
                            extend = WDO.WdMovementType.wdMove;
                            WordApp.Selection.HomeKey(ref unit, ref extend);
                            FindObject = WordApp.Selection.Find; //Sla Find action in tijdelijke variabele
                            ExecuteReplace(FindObject, COMMAND, TempReturnString);
                        }
                    }
                    if (PList[TempProjPos].TCL != null)
                    {
                        // TCL properties only when an entry of the selected project is selected
                        // too.
                        if (PList[TempProjPos].TCL.Count >= TaskCatPos - 1 && TaskCatPos != -1)
                        {
                            for (ByVar = 0; ByVar < PList[TempProjPos].TCL[TaskCatPos].CPL.Count; ByVar++)
                            {
                                COMMAND = CommandTextList[CommandTextList.Length - 2] + PList[TempProjPos].TCL[TaskCatPos].CPL[ByVar].Command + CommandTextList[CommandTextList.Length - 1];
                                TempReturnString = GetText(PList[TempProjPos].TCL[TaskCatPos].CPL[ByVar].Command, ClientPos, TempProjPos, TaskCatPos, TaskPos, CList, PList, Tlist);
                                unit = WDO.WdUnits.wdStory;
                                extend = WDO.WdMovementType.wdMove;
                                WordApp.Selection.HomeKey(ref unit, ref extend);
                                FindObject = WordApp.Selection.Find; //Sla Find action in tijdelijke variabele
                                ExecuteReplace(FindObject, COMMAND, TempReturnString);
                            }
                        }
                    }
                }
            }
            if (Tlist != null)
            {
                // Task properties only when a task is selected.
                if (Tlist.Count >= TaskPos - 1 && TaskPos != -1)
                {
                    for (ByVar = 0; ByVar < Tlist[TaskPos].CPL.Count; ByVar++)
                    {
                        COMMAND = CommandTextList[CommandTextList.Length - 2] + Tlist[TaskPos].CPL[ByVar].Command + CommandTextList[CommandTextList.Length - 1];
                        TempReturnString = GetText(Tlist[TaskPos].CPL[ByVar].Command, ClientPos, TempProjPos, TaskCatPos, TaskPos, CList, PList, Tlist);
                        unit = WDO.WdUnits.wdStory;
                        extend = WDO.WdMovementType.wdMove;
                        WordApp.Selection.HomeKey(ref unit, ref extend);
                        FindObject = WordApp.Selection.Find; //Sla Find action in tijdelijke variabele
                        ExecuteReplace(FindObject, COMMAND, TempReturnString);
                    }
                }
            }
            if (CList != null)
            {
                // Client properties only when a client id was given; a client that GetText derives
                // from a project does not count here.
                if (CList.Count >= ClientPos - 1 && ClientPos != -1)
                {
                    for (ByVar = 0; ByVar < CList[ClientPos].CPL.Count; ByVar++)
                    {
                        COMMAND = CommandTextList[CommandTextList.Length - 2] + CList[ClientPos].CPL[ByVar].Command + CommandTextList[CommandTextList.Length - 1];
                        TempReturnString = GetText(CList[ClientPos].CPL[ByVar].Command, ClientPos, TempProjPos, TaskCatPos, TaskPos, CList, PList, Tlist);
                        unit = WDO.WdUnits.wdStory;
                        extend = WDO.WdMovementType.wdMove;
                        WordApp.Selection.HomeKey(ref unit, ref extend);
                        FindObject = WordApp.Selection.Find; //Sla Find action in tijdelijke variabele
                        ExecuteReplace(FindObject, COMMAND, TempReturnString);
                    }
                }
            }
            // General properties are replaced for every selection, including none.
            if (GeneralCustomProperties != null)
            {
                for (i = 0; i < GeneralCustomProperties.Count; i++)
                {
                    COMMAND = CommandTextList[CommandTextList.Length - 2] + GeneralCustomProperties[i].Command + CommandTextList[CommandTextList.Length - 1];
                    TempReturnString = GetText(GeneralCustomProperties[i].Command, ClientPos, TempProjPos, TaskCatPos, TaskPos, CList, PList, Tlist);
                    unit = WDO.WdUnits.wdStory;
                    extend = WDO.WdMovementType.wdMove;
                    WordApp.Selection.HomeKey(ref unit, ref extend);
                    FindObject = WordApp.Selection.Find; //Sla Find action in tijdelijke variabele
                    ExecuteReplace(FindObject, COMMAND, TempReturnString);
                }
            }
        }

        /// <summary>
        /// Forwards with task id -1, for exports that select down to a TCL entry.
        /// </summary>
        public void InsertTables(WDO.ApplicationClass WordApp, WDO.Document Doc, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, int Clientid, int Projectid, int TaskCatid, DocumentTables DocTables)
        {
            InsertTables(WordApp, Doc, CList, PList, Tlist, Clientid, Projectid, TaskCatid, -1, DocTables);
            return;
        }
        /// <summary>
        /// Forwards with TCL and task ids -1, for client and project exports.
        /// </summary>
        public void InsertTables(WDO.ApplicationClass WordApp, WDO.Document Doc, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, int Clientid, int Projectid, DocumentTables DocTables)
        {
            InsertTables(WordApp, Doc, CList, PList, Tlist, Clientid, Projectid, -1, -1, DocTables);
            return;
        }
        /// <summary>
        /// Forwards with every id -1, the overview selection.
        /// </summary>
        public void InsertTables(WDO.ApplicationClass WordApp, WDO.Document Doc, IxlaVo.ProgramName1.Objects.DataStructures.ClientList CList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList PList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist,DocumentTables DocTables)
        {
            InsertTables(WordApp, Doc, CList, PList, Tlist, -1, -1, -1, -1, DocTables);
            return;
        }

        /// <summary>
        /// Evaluates a calculation text to a number through GetCalculationFromText for the given
        /// positions.
        /// </summary>
        public double GetValueFromCalculation(string Value, IxlaVo.ProgramName1.Objects.DataStructures.ClientList Clist, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList Plist, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, int ClientPos, int ProjPos, int TaskCatPos, int TaskPos)
        {
            double  Temp;
            Temp = GetCalculationFromText( Value,  Clist,  Plist,  Tlist,  ClientPos,  ProjPos,  TaskCatPos,  TaskPos);
            return Temp;
      
        }
        /// <summary>
        /// Same evaluation, turned into text with CustomProperty.ConvertToDisplayValue according to
        /// DisplayType.
        /// </summary>
        public string GetValueFromCalculation(string Value, IxlaVo.ProgramName1.Objects.DataStructures.Enums.CustomPropertyDisplayString DisplayType, IxlaVo.ProgramName1.Objects.DataStructures.ClientList Clist, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList Plist, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, int ClientPos, int ProjPos, int TaskCatPos, int TaskPos)
        {
            string tempstr;
            tempstr = IxlaVo.ProgramName1.Objects.DataStructures.CustomProperty.ConvertToDisplayValue(DisplayType, GetCalculationFromText(Value, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos));
            return tempstr;

        }

       

        /// <summary>
        /// True only for the four single-character operators; a longer token such as "+-" or one
        /// with spaces is not an operator.
        /// </summary>
        public bool IsCommandText(string CurrentCommandVar)
        {
            if (CurrentCommandVar == "+" || CurrentCommandVar == "-" || CurrentCommandVar == "/" || CurrentCommandVar == "*")
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// A token is a property reference when it has at least three characters, starts with '#'
        /// and does not end with '#': "#ab" passes, while "#ab#" and "#a" do not.
        /// </summary>
        public bool IsPropertyText(string CurrentCommandVar)
        {
            if ((CurrentCommandVar.Length >= 3) && (CurrentCommandVar[0] == '#') && (CurrentCommandVar[CurrentCommandVar.Length - 1] != '#'))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Finds a command from the most specific selected level upward (task, TCL entry, project,
        /// client, general list) and returns the first match's numeric value; a command found
        /// nowhere gives 1. Each level is consulted only when its position is set, so a task
        /// position alone reaches the task's list but not its parents unless their positions are
        /// passed too.
        /// </summary>
        public double GetPropertyValue(String CommandName, IxlaVo.ProgramName1.Objects.DataStructures.ClientList Clist, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList Plist, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, int ClientPos, int ProjPos, int TaskCatPos, int TaskPos)
        {
            const bool found = true;
            if ((TaskPos != -1) && (DoesCustomPropertyExists(CommandName, Tlist[TaskPos].CPL)==found))
            {
                return (GetCustumPropertyValue(CommandName, Tlist[TaskPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos));
            }
            else if ((TaskCatPos != -1 && ProjPos != -1 )&& DoesCustomPropertyExists(CommandName, Plist[ProjPos].TCL[TaskCatPos].CPL)==found)
            {
                return (GetCustumPropertyValue(CommandName, Plist[ProjPos].TCL[TaskCatPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos));
            }
            else if ((ProjPos != -1) && DoesCustomPropertyExists(CommandName, Plist[ProjPos].CPL)==found)
            {
                return (GetCustumPropertyValue(CommandName, Plist[ProjPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos));
            }
            else if ((ClientPos != -1) && DoesCustomPropertyExists(CommandName, Clist[ClientPos].CPL)==found)
            {
                return (GetCustumPropertyValue(CommandName, Clist[ClientPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos));
            }
            else if (DoesCustomPropertyExists(CommandName, GeneralCustomProperties)==found)
            {
                return (GetCustumPropertyValue(CommandName, GeneralCustomProperties, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos));
            }
            return 1;
        }

        /// <summary>
        /// Text counterpart that looks both ways: from the selected level it searches upward
        /// through the parents and the general list, and only when none defines the command does it
        /// descend through GetCustomPropertyTextFromPositionAndUnderlaying, joining lower texts
        /// with newlines. The selection patterns are the same five as there.
        /// </summary>
        public String GetCustomPropertyText(String CommandName, IxlaVo.ProgramName1.Objects.DataStructures.ClientList Clist, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList Plist, IxlaVo.ProgramName1.Objects.DataStructures.TaskList Tlist, int ClientPos, int ProjPos, int TaskCatPos, int TaskPos)
        {
            const bool found = true;
            String tempstr = null;
            String returnstr;
            tempstr = "";

            if (TaskPos != -1 && TaskCatPos != -1 && ProjPos != -1)
            {
                if (DoesCustomPropertyExists(CommandName, Tlist[TaskPos].CPL) == found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, Tlist[TaskPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else if (DoesCustomPropertyExists(CommandName, Plist[ProjPos].TCL[TaskCatPos].CPL) == found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, Plist[ProjPos].TCL[TaskCatPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);

                }
                else if ((ProjPos != -1) && DoesCustomPropertyExists(CommandName, Plist[ProjPos].CPL) == found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, Plist[ProjPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else if ((ClientPos != -1) && DoesCustomPropertyExists(CommandName, Clist[ClientPos].CPL) == found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, Clist[ClientPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else if (DoesCustomPropertyExists(CommandName, GeneralCustomProperties) == found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, GeneralCustomProperties, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else
                {
                    returnstr = "*Custom Prop Does not exist*";
                }
            }
            else if (TaskPos == -1 && TaskCatPos != -1 && ProjPos != -1)
            {
                if (DoesCustomPropertyExists(CommandName, Plist[ProjPos].TCL[TaskCatPos].CPL) == found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, Plist[ProjPos].TCL[TaskCatPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else if ((ProjPos != -1) && DoesCustomPropertyExists(CommandName, Plist[ProjPos].CPL) == found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, Plist[ProjPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else if ((ClientPos != -1) && DoesCustomPropertyExists(CommandName, Clist[ClientPos].CPL) == found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, Clist[ClientPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else if (DoesCustomPropertyExists(CommandName, GeneralCustomProperties) == found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, GeneralCustomProperties, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else
                {
                    // Nothing found upward: the values of every task of this project and TCL
                    // entry, one per line.
                    for (int j = 0; j < Tlist.Count; j++)
                    {


                        if (tempstr.Length == 1)
                        {
                            tempstr = tempstr.Substring(0, tempstr.Length - 1);
                        }

                        if (Tlist[j].Projectid == Plist[ProjPos].id && Tlist[j].Categoryid == Plist[ProjPos].TCL[TaskCatPos].id)
                        {
                            tempstr = tempstr + GetCustomPropertyTextFromPositionAndUnderlaying(CommandName, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, j) + "\n";
                        }
                    }
                    if (tempstr.Length != 0)
                    {
                        tempstr = tempstr.Substring(0, tempstr.Length - 1);
                    }
                    returnstr = tempstr;

                }
            }
            else if (TaskPos == -1 && TaskCatPos == -1 && ProjPos != -1)
            {
                if (DoesCustomPropertyExists(CommandName, Plist[ProjPos].CPL) == found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, Plist[ProjPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else if ((ClientPos != -1) && DoesCustomPropertyExists(CommandName, Clist[ClientPos].CPL) == found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, Clist[ClientPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else if (DoesCustomPropertyExists(CommandName, GeneralCustomProperties) == found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, GeneralCustomProperties, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else
                {
                    // One recursive call per TCL entry of the project, with TaskPos still -1.
                    for (int j = 0; j < Plist[ProjPos].TCL.Count; j++)
                    {


                        if (tempstr.Length == 1)
                        {
                            tempstr = tempstr.Substring(0, tempstr.Length - 1);
                        }
                        tempstr = tempstr + GetCustomPropertyTextFromPositionAndUnderlaying(CommandName, Clist, Plist, Tlist, ClientPos, ProjPos, j, TaskPos) + "\n";

                    }
                    if (tempstr.Length != 0)
                    {
                        tempstr = tempstr.Substring(0, tempstr.Length - 1);
                    }
                    returnstr = tempstr;
                }


            }
            else if (TaskPos == -1 && TaskCatPos == -1 && ProjPos == -1 && ClientPos != -1)
            {
                if (DoesCustomPropertyExists(CommandName, Clist[ClientPos].CPL) == found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, Clist[ClientPos].CPL, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else if (DoesCustomPropertyExists(CommandName, GeneralCustomProperties) == found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, GeneralCustomProperties, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else
                {
                    // One recursive call per project of the client's ProjectIdList, joined as above.
                    for (int i = 0; i < Clist[ClientPos].ProjectIdList.Count; i++)
                    {

                        ProjPos = GetPositionFromProjectId(Plist, Clist[ClientPos].ProjectIdList[i]);
                        if (ProjPos == -1) { continue; }

                        if (tempstr.Length == 1)
                        {
                            tempstr = tempstr.Substring(0, tempstr.Length - 1);
                        }
                        tempstr = tempstr + GetCustomPropertyTextFromPositionAndUnderlaying(CommandName, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos) + "\n";


                    }
                    if (tempstr.Length != 0)
                    {
                        tempstr = tempstr.Substring(0, tempstr.Length - 1);
                    }
                    returnstr = tempstr;
                }
            }
            else if (TaskPos == -1 && TaskCatPos == -1 && ProjPos == -1 && ClientPos == -1)
            {
                if (DoesCustomPropertyExists(CommandName, GeneralCustomProperties) == found)
                {
                    returnstr = GetCustumPropertyDisplayValue(CommandName, GeneralCustomProperties, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                }
                else
                {
                    // Nothing selected and no general property: every client is visited, then the
                    // project ids from GetUnassignedProjectIDS.
                    for (int i = 0; i < Clist.Count; i++)
                    {
                        if (tempstr.Length == 1)
                        {
                            tempstr = tempstr.Substring(0, tempstr.Length - 1);
                        }
                        tempstr = tempstr + GetCustomPropertyTextFromPositionAndUnderlaying(CommandName, Clist, Plist, Tlist, i, ProjPos, TaskCatPos, TaskPos) + "\n";
                    }
                    List<int> ProjIds = Clist.GetUnassignedProjectIDS(Plist);
                    for (int i = 0; i < ProjIds.Count; i++)
                    {
                        // Extra check if there exists projects not assigned to any users
                        if (tempstr.Length == 1)
                        {
                            tempstr = tempstr.Substring(0, tempstr.Length - 1);
                        }
                        ProjPos = GetPositionFromProjectId(Plist, ProjIds[i]);
                        tempstr = tempstr + GetCustomPropertyTextFromPositionAndUnderlaying(CommandName, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos) + "\n";

                    }
                    if (tempstr.Length != 0)
                    {
                        tempstr = tempstr.Substring(0, tempstr.Length - 1);
                    }
                    returnstr = tempstr;
                }
            }
            else
            {
                // Other patterns of -1 values end here.
                returnstr = "Custom Prop Does not exist";
            }

            return returnstr;


        }

    }
    
}
