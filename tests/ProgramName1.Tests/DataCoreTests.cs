using System;
using System.IO;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures;
using Xunit;
using Task = IxlaVo.ProgramName1.Objects.DataStructures.Task;

namespace ProgramName1.Tests
{
    public class DataCoreTests
    {
        static Task NewTask(int Projectid, int Categoryid, int StartHour, int StartMinute, int EndHour, int EndMinute)
        {
            return new Task(Projectid, Categoryid, -1, "Work", "", new PrememberDateTime(2026, 3, 2, StartHour, StartMinute), new PrememberDateTime(2026, 3, 2, EndHour, EndMinute));
        }

        [Fact]
        public void ClientsProjectsAndTasksAreSavedAndReadBack()
        {
            MainConfiguration Configuration = TestSupport.NewConfiguration();
            Database DB = new Database(Configuration);
            TaskManager TM = new TaskManager(DB);
            Client Client = new Client();
            Client.CompanyName = "Acme";
            int Clientid = TM.AddClient(Client);
            int Projectid = TM.AddProject(new Project { Name = "Website" });
            TaskCategory Category = new TaskCategory(Projectid, -1, "Design");
            Category.FillColor = new PrememberColor(System.Drawing.Color.Orange);
            int Categoryid = TM.AddTaskCategory(Projectid, Category);
            Assert.True(TM.AddTask(NewTask(Projectid, Categoryid, 9, 0, 10, 30)) > 0);
            DB.Dispose();

            Assert.True(File.Exists(Path.Combine(Configuration.Directory, Configuration.Database.TasksXMLFileName)));
            TaskManager Reloaded = new TaskManager(new Database(Configuration));
            Assert.Equal("Acme", Reloaded.GetAllClients().Find(c => c.id == Clientid).CompanyName);
            Assert.Equal("Website", Reloaded.GetProject(Projectid).Name);
            TaskCategory ReadCategory = Reloaded.GetTaskCategory(Projectid, Categoryid);
            Assert.Equal("Design", ReadCategory.Name);
            Assert.Equal(System.Drawing.Color.Orange.ToArgb(), ReadCategory.FillColor.GetColor().ToArgb());
            Task ReadTask = Reloaded.GetAllTasks()[0];
            Assert.Equal(10, ReadTask.EndDateTime.Hour);
            Assert.Equal(30, ReadTask.EndDateTime.Minute);
        }

        [Fact]
        public void FirstStartWithNoFilesGivesEmptyListsAndTheDefaultDocuments()
        {
            Database DB = new Database(TestSupport.NewConfiguration());
            Assert.Empty(DB.GetTasks());
            Assert.Empty(DB.GetProjects());
            Assert.Empty(DB.GetPrivacyFilters());
            Assert.Equal(2, DB.GetCompleteDocumentList().Count);
            Assert.NotNull(DB.GetDocumentTables());
        }

        [Fact]
        public void ValidTaskRules()
        {
            TaskManager TM = new TaskManager(new Database(TestSupport.NewConfiguration()));
            Assert.True(TM.IsvalidTask(NewTask(1, 1, 10, 0, 10, 45)));
            Assert.False(TM.IsvalidTask(NewTask(1, 1, 10, 0, 10, 0)));
            Assert.False(TM.IsvalidTask(NewTask(1, 1, 11, 0, 10, 0)));
            Assert.False(TM.IsvalidTask(NewTask(1, -1, 10, 0, 11, 0)));
            Task NextDay = NewTask(1, 1, 10, 0, 11, 0);
            NextDay.EndDateTime.Day = 3;
            Assert.False(TM.IsvalidTask(NextDay));
        }

        [Fact]
        public void OverlapAndNearestTasksOfTheDay()
        {
            TaskManager TM = new TaskManager(new Database(TestSupport.NewConfiguration()));
            TM.AddTask(NewTask(1, 1, 9, 0, 10, 0));
            TM.AddTask(NewTask(1, 1, 13, 0, 14, 0));
            Task Otherday = NewTask(1, 1, 11, 0, 12, 0);
            Otherday.StartDateTime.Day = Otherday.EndDateTime.Day = 3;
            TM.AddTask(Otherday);

            Assert.Equal(9, TM.GetTaskAtTime(new PrememberDateTime(2026, 3, 2, 9, 30)).StartDateTime.Hour);
            Assert.Null(TM.GetTaskAtTime(new PrememberDateTime(2026, 3, 2, 10, 0)));
            Assert.Null(TM.GetTaskAtTime(new PrememberDateTime(2026, 3, 2, 11, 30)));
            PrememberDateTime Noon = new PrememberDateTime(2026, 3, 2, 12, 0);
            Assert.Equal(13, TM.GetNearestLaterTask(Noon).StartDateTime.Hour);
            Assert.Equal(10, TM.GetNearestEalierTask(Noon).EndDateTime.Hour);
            Assert.Null(TM.GetNearestLaterTask(new PrememberDateTime(2026, 3, 2, 14, 0)));
            Assert.Equal(2, TM.GetTasks(new PrememberDateTime(2026, 3, 2, 0, 0), new PrememberDateTime(2026, 3, 2, 23, 59)).Count);
            Assert.Single(TM.GetTasks(new PrememberDateTime(2026, 3, 3, 0, 0), new PrememberDateTime(2026, 3, 3, 24, 0), 1, 1));
        }

        [Fact]
        public void ARunningTaskIsStoredWhenStopped()
        {
            TaskManager TM = new TaskManager(new Database(TestSupport.NewConfiguration()));
            int Projectid = TM.AddProject(new Project { Name = "P" });
            int Categoryid = TM.AddTaskCategory(Projectid, new TaskCategory(Projectid, -1, "Meeting"));
            Assert.True(TM.StartTask(Projectid, Categoryid));
            Assert.Empty(TM.GetAllTasks());
            TM.StopCurrentRunningTask();
            Task Stored = Assert.Single(TM.GetAllTasks());
            Assert.Equal("Meeting", Stored.Title);
            Assert.True(TM.IsvalidTask(Stored));
            Assert.False(TM.StartTask(Projectid, Categoryid));
        }
    }
}
