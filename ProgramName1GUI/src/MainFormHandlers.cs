/*
 * The part of MainForm that its designer and its code call but that was not there: the caption,
 * the navigation pane's page switch, auto-added tasks, and the help menu.
 */
using System;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using MainTexts = IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Main;

namespace ProgramName1GUI
{
    public partial class MainForm
    {
        /// <summary>
        /// The caption shows the program's name and, but for the full version, the run type. It
        /// also sets the text type that SetTexts relies on.
        /// </summary>
        private void SetTitle()
        {
            string Title = this.MainObject.Text.GetText(typeof(MainTexts), MainTexts.Title);
            RunTypes RunType = RunTypeManager.GetCurrentRunType();
            this.Text = RunType == RunTypes.Full ? Title : Title + " " + RunType.ToString();
        }

        /// <summary>
        /// Shows the page of the chosen option (Calendar, Projects, Filters, Documents, in the
        /// order of the navigation pane); a week picked in the calendar pane moves the calendar.
        /// </summary>
        private void NavigationPane_OptionControlChanged(int Option, int Controlid, object value)
        {
            Control[] Pages = { this.weekCalander, this.ClientProjectTaskCatTreeControl1, this.FilterControl1, this.DocumentControl1 };
            for (int i = 0; i < Pages.Length; i++)
            {
                Pages[i].Visible = i == Option;
            }
            if (Option == 0 && value is DateTime)
            {
                this.weekCalander.SetWeek((DateTime)value);
            }
        }

        private void AutoAddTasks(ValueType FirstDate, ValueType LastDateTime)
        {
            this.MainObject.RemindMeManager.AutoAddTasks(FirstDate, LastDateTime, this.MainObject.TM);
            this.weekCalander.Refresh();
        }

        private void prememberHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuestionmarkControl.ShowHelpTopic("Help.htm");
        }

        private void workWithTheCalendarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuestionmarkControl.ShowHelpTopic("WorkWithTheCalendar.htm");
        }

        private void useRemindMeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuestionmarkControl.ShowHelpTopic("UseRemindMe.htm");
        }

        private void useWordExportPluginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuestionmarkControl.ShowHelpTopic("UseWordExportPlugin.htm");
        }

        private void useOutlookImportPluginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuestionmarkControl.ShowHelpTopic("UseOutlookImportPlugin.htm");
        }
    }
}
