/*
 * The dialog that edits a task: its client, project and task category, title, start and end, the
 * times kept between the bounds it is given. It edits the task it is given; OK checks it with
 * TaskManager.IsvalidTask and stays open while it is not valid.
 */
using System;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace IxlaVo.ProgramName1.Objects.Forms
{
    public class TaskForm : ClientProjectTaskCategoryFormBase
    {
        public Task Task;

        /// <summary>
        /// Only the hour and minute of MinTime and MaxTime are used.
        /// </summary>
        public TaskForm(TimeNotation TimeNotation, Task Task, TaskManager TM, PrememberDateTime MinTime, PrememberDateTime MaxTime) : base("Task")
        {
            this.Task = Task;
            ClientProjectTaskCatPickerControl Picker = AddRow("", new ClientProjectTaskCatPickerControl());
            Picker.Width = 300;
            Picker.Set(TM.GetAllClients(), TM.GetAllProjects());
            Picker.SetSelectedProject(Task.Projectid);
            Picker.SetSelectedTaskCategory(Task.Categoryid);
            TextBox Title = AddTextRow("Title", Task.Title);
            TimeControl Start = AddRow("Start", new TimeControl());
            TimeControl End = AddRow("End", new TimeControl());
            foreach (TimeControl Time in new TimeControl[] { Start, End })
            {
                Time.SetMinMaxTime(MinTime, MaxTime);
                Time.SetType(TimeNotation, true);
            }
            Start.SetTime(Task.StartDateTime.Hour, Task.StartDateTime.Minute);
            End.SetTime(Task.EndDateTime.Hour, Task.EndDateTime.Minute);
            OKbutton.DialogResult = DialogResult.None;
            OKbutton.Click += delegate
            {
                TaskCategory TaskCat = Picker.GetSeletedTaskCategory();
                Task.Projectid = TaskCat == null ? -1 : TaskCat.Projectid;
                Task.Categoryid = TaskCat == null ? -1 : TaskCat.id;
                Task.Title = Title.Text;
                PrememberDateTime Time = Start.GetSelectedTime();
                Task.StartDateTime.Hour = Time.Hour;
                Task.StartDateTime.Minute = Time.Minute;
                Time = End.GetSelectedTime();
                Task.EndDateTime.Hour = Time.Hour;
                Task.EndDateTime.Minute = Time.Minute;
                if (!TM.IsvalidTask(Task))
                {
                    MessageBox.Show("A task needs a title, a project, a task category and an end after its start.", "Task");
                    DialogResult = DialogResult.None;
                }
                else
                    DialogResult = DialogResult.OK;
            };
        }
    }
}
