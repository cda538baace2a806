/*
 * The export of an export document through Word: ExportDoc fills a copy of the template per
 * client, project or task category for the tasks of a date range, and the members it rests on:
 * tables at their #command# places, texts and values of a command, calculations, table borders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IxlaVo.ProgramName1.Objects.CustomProperties;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;
using WDO = Microsoft.Office.Interop.Word;

namespace WordExportPlugin
{
    public partial class Word
    {
        /// <summary>
        /// Exports the document for the tasks that start within StartDate to EndDate (whole days)
        /// into its export folder, which is made when missing, and lists the files made. The
        /// lists handed over by Set are used and changed: the standard placeholders read them.
        /// </summary>
        public override void ExportDoc(ExportDocument ExportDoc, DocumentTables DocTables, DocumentCustomProperties CustomProp, DocumentStandardProperties StandardProp, ValueType StartDate, ValueType EndDate)
        {
            WDO.ApplicationClass WordApp = null;
            List<string> Documents = null;
            TaskList PeriodTasks = new TaskList();
            object missing = System.Type.Missing;

            this.StartDate = new PrememberDateTime(StartDate);
            this.EndDate = new PrememberDateTime(EndDate);
            for (int i = 0; i < TaskList.Count; i++)
            {
                DateTime TaskStart = (DateTime)TaskList[i].StartDateTime.GetDateTime();
                if (TaskStart >= ((DateTime)StartDate).Date && TaskStart < ((DateTime)EndDate).Date.AddDays(1))
                {
                    PeriodTasks.Add(TaskList[i]);
                }
            }
            TaskList = PeriodTasks;
            AddCustomProperties(ClientList, ProjectList, TaskList, CustomProp.GeneralCustomProperties, CustomProp.ClientCustomProperties, CustomProp.ProjectCustomProperties, CustomProp.TaskCategoryCustomProperties, CustomProp.TaskCustomProperties);

            Directory.CreateDirectory(ExportDoc.ExportDirectory);
            WordApp = new WDO.ApplicationClass();
            try
            {
                Documents = ExportTasks(WordApp, ExportDoc.Name, ExportDoc.TemplateFileName, ExportDoc.ExportDirectory, ExportDoc.SelectedExportType, ClientList, ProjectList, TaskList, ExportDoc.idlist1, ExportDoc.idlist2, DocTables);
            }
            finally
            {
                WordApp.Quit(ref missing, ref missing, ref missing);
            }
            new DocumentsCreatedForm(ExportDoc.ExportDirectory, Documents).ShowDialog();
        }

        /// <summary>
        /// Puts each table of DocTables in place of every #command# of it in the document, shaped
        /// by the Create*Table method of its kind for the selection given as ids (-1: none).
        /// </summary>
        public void InsertTables(WDO.ApplicationClass WordApp, WDO.Document Doc, ClientList CList, ProjectList PList, TaskList Tlist, int Clientid, int Projectid, int TaskCatid, int Taskid, DocumentTables DocTables)
        {
            int ClientPos = GetPositionFromClientId(CList, Clientid);
            int ProjPos = GetPositionFromProjectId(PList, Projectid);
            int TaskCatPos = GetPositionFromTaskCatId(PList, ProjPos, TaskCatid);
            int TaskPos = GetPositionFromTaskId(Tlist, Taskid);
            TablePropertiesList[] Tables = { DocTables.ClientTables, DocTables.ProjectTables, DocTables.TaskCategoryTables, DocTables.TaskTables };
            object unit = WDO.WdUnits.wdStory;
            object extend = WDO.WdMovementType.wdMove;

            for (int k = 0; k < Tables.Length; k++)
            {
                foreach (TableProperties Table in Tables[k])
                {
                    string COMMAND = CommandTextList[CommandTextList.Length - 2] + Table.Command + CommandTextList[CommandTextList.Length - 1];
                    WordApp.Selection.HomeKey(ref unit, ref extend);
                    // A find without replacement selects the placeholder, which the table replaces.
                    while (ExecuteReplace(WordApp.Selection.Find, WDO.WdReplace.wdReplaceNone, COMMAND, ""))
                    {
                        switch ((TableVariables)k)
                        {
                            case TableVariables.Client:
                                CreateClientTable(WordApp, Doc, Table, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, PList, Tlist);
                                break;
                            case TableVariables.Project:
                                CreateProjectTable(WordApp, Doc, Table, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, PList, Tlist);
                                break;
                            case TableVariables.TaskCat:
                                CreateTaskCategoryTable(WordApp, Doc, Table, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, PList, Tlist);
                                break;
                            case TableVariables.Task:
                                CreateTaskTable(WordApp, Doc, Table, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, PList, Tlist);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The text of a command for a selection given as positions: a standard command through the
        /// StandardVariables overload, any other as a custom property, after completing the
        /// positions upward as that overload does (a task gives its project and task category, a
        /// project its client).
        /// </summary>
        public string GetText(string Command, int ClientPos, int ProjPos, int TaskCatPos, int TaskPos, ClientList CList, ProjectList Plist, TaskList Tlist)
        {
            int Standard = Array.IndexOf(CommandTextList, Command, 0, CommandTextList.Length - 2);
            if (Standard != -1)
            {
                return GetText((StandardVariables)Standard, ClientPos, ProjPos, TaskCatPos, TaskPos, CList, Plist, Tlist);
            }
            if (ProjPos == -1 && TaskPos != -1)
            {
                ProjPos = GetPositionFromProjectId(Plist, Tlist[TaskPos].Projectid);
                TaskCatPos = GetPositionFromTaskCatId(Plist, ProjPos, Tlist[TaskPos].Categoryid);
            }
            if (ClientPos == -1 && ProjPos != -1)
            {
                ClientPos = GetClientPositionFromProjectid(CList, Plist[ProjPos].id);
            }
            return GetCustomPropertyText(Command, CList, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
        }

        /// <summary>
        /// The display text of the property with the command in CPL: a number in its display type,
        /// a text as it is, a calculation worked out for the given positions.
        /// </summary>
        public string GetCustumPropertyDisplayValue(string CommandName, CustomPropertyList CPL, ClientList Clist, ProjectList Plist, TaskList Tlist, int ClientPos, int ProjPos, int TaskCatPos, int TaskPos)
        {
            CustomProperty Property = CPL[GetPositionFromCommandName(CommandName, CPL)];
            if (Property.IsValueACalculatedValue())
            {
                return CustomProperty.ConvertToDisplayValue(Property.CustomPropertyDisplayString, Property.GetCalculatedValue());
            }
            if (Property.IsValueAString())
            {
                return Property.GetValue();
            }
            return GetValueFromCalculation(Property.GetValue(), Property.CustomPropertyDisplayString, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
        }

        /// <summary>
        /// The number of the property with the command in CPL; a text counts as 1, like the text
        /// members of GetValue.
        /// </summary>
        public double GetCustumPropertyValue(string CommandName, CustomPropertyList CPL, ClientList Clist, ProjectList Plist, TaskList Tlist, int ClientPos, int ProjPos, int TaskCatPos, int TaskPos)
        {
            CustomProperty Property = CPL[GetPositionFromCommandName(CommandName, CPL)];
            if (Property.IsValueACalculatedValue())
            {
                return Property.GetCalculatedValue();
            }
            if (Property.IsValueAString())
            {
                return 1;
            }
            return GetValueFromCalculation(Property.GetValue(), Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
        }

        /// <summary>
        /// Works out a calculation such as ((#hourlyrate# / 60) * #totaltimespent#): each #command#
        /// becomes its number for the given positions (a standard one through GetValue, any other
        /// through GetPropertyValue), and CustomPropCalculation does the arithmetic.
        /// </summary>
        public double GetCalculationFromText(string Value, ClientList Clist, ProjectList Plist, TaskList Tlist, int ClientPos, int ProjPos, int TaskCatPos, int TaskPos)
        {
            string Calculation = "";
            string CurrentCommandVar = "";
            foreach (char c in Value)
            {
                if (c == '#' && IsPropertyText(CurrentCommandVar))
                {
                    string Command = CurrentCommandVar.Substring(1);
                    int Standard = Array.IndexOf(CommandTextList, Command, 0, CommandTextList.Length - 2);
                    if (Standard != -1)
                        Calculation = Calculation + GetValue((StandardVariables)Standard, ClientPos, ProjPos, TaskCatPos, TaskPos, Clist, Plist, Tlist);
                    else
                        Calculation = Calculation + GetPropertyValue(Command, Clist, Plist, Tlist, ClientPos, ProjPos, TaskCatPos, TaskPos);
                    CurrentCommandVar = "";
                }
                else if (c == '#' || CurrentCommandVar.Length != 0)
                {
                    CurrentCommandVar = CurrentCommandVar + c;
                }
                else
                {
                    Calculation = Calculation + c;
                }
            }
            return new CustomPropCalculation().GetCalculationFromText(Calculation + CurrentCommandVar);
        }

        /// <summary>
        /// Shows or hides all borders of the table.
        /// </summary>
        public void SetBordersOnTable(WDO.Table Tbl, bool BorderVisible)
        {
            Tbl.Borders.Enable = BorderVisible ? 1 : 0;
        }
    }
}
