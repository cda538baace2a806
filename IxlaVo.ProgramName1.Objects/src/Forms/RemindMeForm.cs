/*
 * The Remind Me view of a day: the day's tasks (DayCalander, with the previous and next day) beside
 * the screenshots and window titles recorded that day (RemindMeControl). A day change in the
 * calendar moves both. The main window is disabled while this form is open; closing it closes the
 * floating legend and enables the main window again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.RemindMe;
using RemindMeTexts = IxlaVo.ProgramName1.Objects.Text.FormsAndControls.RemindMe;

namespace IxlaVo.ProgramName1.Objects.Forms
{
    public class RemindMeForm : Form
    {
        private Form MainForm;
        private DayCalander DayCalander;
        private RemindMeControl RemindMeControl;
        private RemindMeManager RemindMeManager;
        private TaskManager TaskManager;

        /// <summary>
        /// MonthForm and WeekForm are the main window's month and week views (null when not open);
        /// the main window keeps them up to date itself.
        /// </summary>
        public RemindMeForm(Form owner, Form MonthForm, Form WeekForm, ValueType Day, RunTypeManager RunTypeManager, TaskManager TaskManager,
                            RemindMeManager RemindMeManager, MainConfiguration Configuration, Text.Text CurText)
        {
            MainForm = owner;
            this.RemindMeManager = RemindMeManager;
            this.TaskManager = TaskManager;
            DayCalander = new DayCalander();
            DayCalander.Dock = DockStyle.Left;
            DayCalander.Width = 300;
            RemindMeControl = new RemindMeControl();
            RemindMeControl.Dock = DockStyle.Fill;
            Controls.Add(RemindMeControl);
            Controls.Add(DayCalander);
            ClientSize = new Size(1000, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Text = CurText.GetText(typeof(RemindMeTexts), RemindMeTexts.Title);
            DayCalander.Set(Day, TaskManager, Configuration);
            DayCalander.DayChanged += DayCalander_DayChanged;
            DayCalander.TasksMustBeAutoAdded += DayCalander_TasksMustBeAutoAdded;
            RemindMeControl.Set(RunTypeManager, CurText, Configuration, RemindMeManager, TaskManager);
            RemindMeControl.SetOwnerForm(this);
            RemindMeControl.SetTime(0, 24, 0, Configuration.RemindMe.NrVisibleHours);
            RemindMeControl.SetDay(Day);
            FormClosed += new FormClosedEventHandler(RemindMeForm_FormClosed);
        }

        private void DayCalander_DayChanged(ValueType OldDay, ValueType NewDay)
        {
            RemindMeControl.SetDay(NewDay);
        }

        private void DayCalander_TasksMustBeAutoAdded(ValueType FirstDate, ValueType LastDate)
        {
            RemindMeManager.AutoAddTasks(FirstDate, LastDate, TaskManager);
            DayCalander.Refresh();
        }

        private void RemindMeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            RemindMeControl.Close();
            MainForm.Enabled = true;
            MainForm.Activate();
        }
    }
}
