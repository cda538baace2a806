using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Forms;
using Xunit;
using Task = IxlaVo.ProgramName1.Objects.DataStructures.Task;

namespace ProgramName1.Tests
{
    public class CalendarTests
    {
        // The week shown: Monday 2 March 2026 (day 0) to Sunday 8 March.
        static readonly DateTime Monday = new DateTime(2026, 3, 2);

        MainConfiguration Configuration;
        TaskManager TM;
        int Projectid, Design, Build;

        public CalendarTests()
        {
            Configuration = TestSupport.NewConfiguration();
            // The button images shipped beside the tests (an absolute folder name wins in Path.Combine).
            Configuration.Image.FolderName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images");
            TM = new TaskManager(new Database(Configuration));
            Projectid = TM.AddProject(new Project { Name = "Website" });
            Design = TM.AddTaskCategory(Projectid, new TaskCategory(Projectid, -1, "Design"));
            Build = TM.AddTaskCategory(Projectid, new TaskCategory(Projectid, -1, "Build"));
        }

        int AddTask(int Categoryid, string Title, int Day, int StartHour, int StartMinute, int EndHour, int EndMinute)
        {
            DateTime Date = Monday.AddDays(Day);
            return TM.AddTask(new Task(Projectid, Categoryid, -1, Title, "", new PrememberDateTime(Date.Year, Date.Month, Date.Day, StartHour, StartMinute), new PrememberDateTime(Date.Year, Date.Month, Date.Day, EndHour, EndMinute)));
        }

        /// <summary>
        /// The tasks as the tasks XML holds them once saved.
        /// </summary>
        TaskList Stored()
        {
            TM.SaveTasks();
            return new Database(Configuration).GetTasks();
        }

        static string Times(Task Task)
        {
            return Task.StartDateTime.Day + " " + Task.StartDateTime.Hour + ":" + Task.StartDateTime.Minute.ToString("00") + "-" + Task.EndDateTime.Hour + ":" + Task.EndDateTime.Minute.ToString("00");
        }

        static object Member(object Target, string Name, params object[] Arguments)
        {
            for (Type Type = Target.GetType(); Type != null; Type = Type.BaseType)
            {
                const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                MethodInfo Method = Type.GetMethod(Name, Flags);
                if (Method != null)
                    return Method.Invoke(Target, Arguments);
                FieldInfo Field = Type.GetField(Name, Flags);
                if (Field != null)
                    return Field.GetValue(Target);
            }
            throw new MissingMemberException(Name);
        }

        /// <summary>
        /// The week calendar of 2 March in a shown window, 8:00 to 16:00 visible.
        /// </summary>
        WeekCalander Show()
        {
            Form Window = new Form { ClientSize = new Size(900, 640) };
            WeekCalander Week = new WeekCalander { Dock = DockStyle.Fill };
            Window.Controls.Add(Week);
            Window.Show();
            Week.Set(TM, Configuration);
            Week.SetWeek(Monday);
            Week.SetNumberHoursVisible(8);
            Week.SetTopVisibleHour(8);
            return Week;
        }

        static Point At(WeekCalander Week, int Day, int Hour, int Minute)
        {
            int TimeBarWidth = (int)Member(Week, "TimeBarWidth");
            int Width = (((Control)Member(Week, "HourScrollBar")).Left - TimeBarWidth) / 7;
            return new Point(TimeBarWidth + Width * Day + Width / 2, (int)Member(Week, "GetPositionFromTime", new PrememberDateTime(2026, 3, 2, Hour, Minute)));
        }

        static void Press(WeekCalander Week, MouseButtons Button, Point Point)
        {
            Member(Week, "WeekCalander_MouseDown", Week, new MouseEventArgs(Button, 1, Point.X, Point.Y, 0));
        }

        /// <summary>
        /// What a drag of the selected task to the point hands the calendar's drag handlers.
        /// </summary>
        static void DragSelectedTaskTo(WeekCalander Week, Point Point)
        {
            Point Screen = Week.PointToScreen(Point);
            DragEventArgs Args = new DragEventArgs(new DataObject(Member(Week, "CurrentSelectedTask")), 1, Screen.X, Screen.Y, DragDropEffects.Move | DragDropEffects.Link, DragDropEffects.None);
            Member(Week, "CalanderBaseControl_DragEnter", Week, Args);
            Member(Week, "CalanderBaseControl_DragOver", Week, Args);
            Member(Week, "CalanderBaseControl_DragDrop", Week, Args);
        }

        static void FillTaskForm(Form Dialog, string Title)
        {
            DialogDriver.All<TextBox>(Dialog).First(t => !(t.Parent is ComboBox)).Text = Title;
            DialogDriver.Accept(Dialog);
        }

        [Fact]
        public void ATaskAddedEditedAndDeletedOnTheCalendarIsStored()
        {
            WeekCalander Week = Show();
            int Changes = 0;
            Week.CalendarDataChanged += Tasks => Changes++;

            Press(Week, MouseButtons.Right, At(Week, 2, 10, 7));
            using (new DialogDriver(d => FillTaskForm(d, "Plan")))
                Week.AddSelectedItem();
            Task Added = Stored().Single();
            Assert.Equal("Plan", Added.Title);
            Assert.Equal("4 10:00-11:00", Times(Added));
            Assert.Equal(Design, Added.Categoryid);

            Press(Week, MouseButtons.Left, At(Week, 2, 10, 30));
            using (new DialogDriver(d => FillTaskForm(d, "Plan the site")))
                Week.EditSelectedItem();
            Assert.Equal("Plan the site", Stored().Single().Title);

            Week.DeleteSelectedItem();
            Assert.Empty(Stored());
            Assert.Equal(3, Changes);
            Week.FindForm().Dispose();
        }

        [Fact]
        public void TheTaskFormStaysOpenAfterARefusedOkAndClosesOnceCorrected()
        {
            WeekCalander Week = Show();
            Form Dialog = null;
            bool OpenAfterRefusal = false;
            Press(Week, MouseButtons.Right, At(Week, 2, 10, 7));

            // The end is put before the start: OK is refused with a message; then the end is mended.
            using (new DialogDriver(
                d => { Dialog = d; DialogDriver.All<TimeControl>(d).Last().SetTime(9, 0); FillTaskForm(d, "Plan"); },
                Message =>
                {
                    DialogDriver.All<Button>(Message).First().PerformClick();
                    // Once the refusing OK handler has returned.
                    Timer Later = new Timer { Interval = 300 };
                    Later.Tick += delegate
                    {
                        Later.Dispose();
                        OpenAfterRefusal = Dialog.Visible;
                        DialogDriver.All<TimeControl>(Dialog).Last().SetTime(11, 30);
                        DialogDriver.Accept(Dialog);
                    };
                    Later.Start();
                }))
                Week.AddSelectedItem();

            Assert.True(OpenAfterRefusal);
            Assert.Equal("4 10:00-11:30", Times(Stored().Single()));
            Week.FindForm().Dispose();
        }

        [Fact]
        public void ATaskMovedAndResizedByDragIsStored()
        {
            AddTask(Design, "Draw", 0, 9, 0, 10, 30);
            WeekCalander Week = Show();

            // Grabbed 37 minutes below its start and dropped on Wednesday 13:37.
            Press(Week, MouseButtons.Left, At(Week, 0, 9, 37));
            DragSelectedTaskTo(Week, At(Week, 2, 13, 37));
            Assert.Equal("4 13:00-14:30", Times(Stored().Single()));

            // Its bottom edge pulled above its start leaves the smallest task, a quarter hour.
            Press(Week, MouseButtons.Left, At(Week, 2, 14, 28));
            DragSelectedTaskTo(Week, At(Week, 2, 11, 0));
            Assert.Equal("4 13:00-13:15", Times(Stored().Single()));
            Week.FindForm().Dispose();
        }

        [Fact]
        public void AMoveOntoAnotherTaskIsRefused()
        {
            AddTask(Design, "Draw", 0, 9, 0, 10, 30);
            AddTask(Build, "Code", 1, 11, 0, 12, 0);
            WeekCalander Week = Show();
            bool Changed = false;
            Week.CalendarDataChanged += Tasks => Changed = true;

            Press(Week, MouseButtons.Left, At(Week, 0, 9, 7));
            DragSelectedTaskTo(Week, At(Week, 1, 11, 37));

            Assert.False(Changed);
            Assert.Equal(new[] { "2 9:00-10:30", "3 11:00-12:00" }, Stored().Select(Times).OrderBy(t => t));
            Week.FindForm().Dispose();
        }

        [Fact]
        public void NextAndPreviousWeekShiftTheShownWeekAndRaiseWeekChanged()
        {
            WeekCalander Week = Show();
            ValueType Changed = null;
            Week.WeekChanged += FirstDay => Changed = FirstDay;

            ((Button)Member(Week, "nextButton")).PerformClick();
            Assert.Equal(Monday.AddDays(7), Week.GetFirstDayOfWeek());
            Assert.Equal(Monday.AddDays(7), Changed);

            ((Button)Member(Week, "backButton")).PerformClick();
            ((Button)Member(Week, "backButton")).PerformClick();
            Assert.Equal(Monday.AddDays(-7), Week.GetFirstDayOfWeek());
            Assert.Equal(Monday.AddDays(-7), Changed);
            Week.FindForm().Dispose();
        }

        [Fact]
        public void TheWeekAndMonthGraphsSumTheHoursOfTheTasksGiven()
        {
            AddTask(Design, "Draw", 0, 9, 0, 10, 30);
            AddTask(Build, "Code", 1, 11, 0, 12, 0);
            AddTask(Design, "Sketch", 1, 14, 0, 14, 30);
            AddTask(Design, "Next week", 7, 9, 0, 10, 0);
            WeekViewForm Week = new WeekViewForm(Configuration, Configuration.Timenotation, TM.GetAllClients(), TM.GetAllProjects(), TM.GetAllTasks(), Monday, 0, 24);
            MonthViewForm Month = new MonthViewForm(Configuration, 24, Configuration.Timenotation, TM.GetAllClients(), TM.GetAllProjects(), TM.GetAllTasks(), Monday);
            Func<GraphViewForm, int, double> Minutes = (View, Categoryid) =>
                ((ProjectList)Member(Member(View, "Graph"), "ProjectHours")).Single().TCL.Single(c => c.id == Categoryid).CPL[0].GetCalculatedValue();
            Func<GraphViewForm, int, double> DayMinutes = (View, Day) =>
                ((TaskCategoryListList)Member(Member(View, "Graph"), "PeriodicTaskCategories"))[Day].Sum(c => c.CPL[0].GetCalculatedValue());

            Assert.Equal(120, Minutes(Week, Design));
            Assert.Equal(60, Minutes(Week, Build));
            Assert.Equal(new double[] { 90, 90, 0, 0, 0, 0, 0 }, Enumerable.Range(0, 7).Select(d => DayMinutes(Week, d)));
            Assert.Equal(180, Minutes(Month, Design));
            Assert.Equal(60, DayMinutes(Month, 8));

            AddTask(Build, "Test", 2, 9, 0, 9, 45);
            Week.UpdateData(null, null, TM.GetAllTasks());
            Assert.Equal(105, Minutes(Week, Build));
            Week.Dispose();
            Month.Dispose();
        }

        [Fact]
        public void TheOverviewTotalsTheTimeSpentBetweenTwoDates()
        {
            AddTask(Design, "Draw", 0, 9, 0, 10, 30);
            AddTask(Build, "Code", 1, 11, 0, 12, 0);
            AddTask(Design, "Next week", 7, 9, 0, 10, 0);
            ProgramName1GUI.OverviewForm Overview = new ProgramName1GUI.OverviewForm(Configuration, TM);

            ((DateTimePicker)Member(Overview, "EnddateTimePicker")).Value = Monday.AddDays(1);
            ((DateTimePicker)Member(Overview, "StartdateTimePicker")).Value = Monday;

            Assert.Equal("2 Hours 30 Minutes", ((Label)Member(Overview, "TotalTimelabel")).Text);
            Func<TreeNode, string> Time = Node => Node.Text + " " + ((PrememberDateTime)Node.Tag).Hour + ":" + ((PrememberDateTime)Node.Tag).Minute.ToString("00");
            TreeNode Website = ((TreeView)Member(Overview, "ProjecttaskCattreeView")).Nodes.Cast<TreeNode>().Single();
            Assert.Equal("Website 2:30", Time(Website));
            Assert.Equal(new[] { "Design 1:30", "Build 1:00" }, Website.Nodes.Cast<TreeNode>().Select(Time));
            Overview.Dispose();
        }
    }
}
