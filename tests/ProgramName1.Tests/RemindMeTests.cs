using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Forms;
using IxlaVo.ProgramName1.Objects.Forms.Wizard;
using IxlaVo.ProgramName1.Objects.RemindMe;
using Xunit;
using Task = IxlaVo.ProgramName1.Objects.DataStructures.Task;

namespace ProgramName1.Tests
{
    /// <summary>
    /// "Remind Me" on records and screenshots written here in the format the README gives.
    /// </summary>
    public class RemindMeTests
    {
        static readonly DateTime Day = new DateTime(2026, 3, 2);

        static MainConfiguration NewConfiguration()
        {
            MainConfiguration Configuration = TestSupport.NewConfiguration();
            Configuration.RemindMe.ScreenshotDirectory = Path.Combine(Configuration.Directory, "Screenshots");
            Configuration.RemindMe.MetaDataDirectory = Path.Combine(Configuration.Directory, "MetaData");
            return Configuration;
        }

        static RemindMeMetaData Record(string Title, int Hour, int Minute, RemindMeEvents Event, string ScreenshotName)
        {
            return new RemindMeMetaData(Title, new ExtendedPrememberDateTime(Day.Year, Day.Month, Day.Day, Hour, Minute, 0), Event, ScreenshotName);
        }

        /// <summary>
        /// A day's record file, and a screenshot for each record that names one.
        /// </summary>
        static void WriteDay(MainConfiguration Configuration, DateTime Date, params RemindMeMetaData[] Records)
        {
            RemindMeMetaDataList List = new RemindMeMetaDataList();
            List.AddRange(Records);
            Directory.CreateDirectory(Configuration.RemindMe.MetaDataDirectory);
            using (StreamWriter Writer = new StreamWriter(Path.Combine(Configuration.RemindMe.MetaDataDirectory, Date.ToString("yyyy-MM-dd") + ".xml")))
                new XmlSerializer(typeof(RemindMeMetaDataList)).Serialize(Writer, List);
            string Shots = Path.Combine(Configuration.RemindMe.ScreenshotDirectory, Date.ToString("yyyy-MM-dd"));
            Directory.CreateDirectory(Shots);
            foreach (RemindMeMetaData Record in Records)
                if (Record.ScreenshotName != "")
                    using (Bitmap Image = new Bitmap(40 + Record.ExtendedPrememberDateTime.Minute, 30))
                        Image.Save(Path.Combine(Shots, Record.ScreenshotName), ImageFormat.Png);
        }

        static RemindMeMetaData[] MorningRecords()
        {
            return new[]
            {
                Record("Inbox - Mozilla Thunderbird", 9, 0, RemindMeEvents.OtherProgramSelected, "0900.png"),
                Record("Report.odt - LibreOffice Writer", 9, 20, RemindMeEvents.OtherProgramSelected, "0920.png"),
                Record("Report.odt - LibreOffice Writer", 9, 25, RemindMeEvents.TitleCurrentProgramChanged, ""),
                Record("Drafts - Mozilla Thunderbird", 9, 40, RemindMeEvents.IntervalScreenshot, "0940.png"),
                Record("Online Banking - Firefox", 10, 0, RemindMeEvents.OtherProgramSelected, "1000.png"),
            };
        }

        [Fact]
        public void ADaysRecordsAreMatchedByFilterTitlesWithWildcardsAndEvents()
        {
            MainConfiguration Configuration = NewConfiguration();
            WriteDay(Configuration, Day, MorningRecords());
            RemindMeManager Manager = new RemindMeManager(new Database(Configuration), Configuration);
            Manager.SetCurrentDateTime(Day.AddHours(15));

            Assert.Equal(new[] { 9, 9 }, Manager.GetPrememberDataTimes(0, 24, RemindMeEvents.None, "*Thunderbird").ConvertAll(Time => Time.Hour));
            Assert.Equal(new[] { 20, 25 }, Manager.GetPrememberDataTimes(0, 24, RemindMeEvents.None, "Report.odt*").ConvertAll(Time => Time.Minute));
            Assert.Single(Manager.GetPrememberDataTimes(0, 24, RemindMeEvents.None, "*Banking*"));
            Assert.Single(Manager.GetPrememberDataTimes(0, 24, RemindMeEvents.OtherProgramSelected, "*Thunderbird"));
            Assert.Empty(Manager.GetPrememberDataTimes(0, 24, RemindMeEvents.None, "Thunderbird"));
            Assert.Empty(Manager.GetPrememberDataTimes(10, 24, RemindMeEvents.None, "*Thunderbird"));
            Assert.Empty(Manager.GetPrememberDataTimes(0, 24, RemindMeEvents.None, "*Thunderbird").FindAll(Time => Time.Day != Day.Day));
        }

        [Fact]
        public void TheScreenshotAtOrBeforeATimeAndItsNeighboursAreFound()
        {
            MainConfiguration Configuration = NewConfiguration();
            WriteDay(Configuration, Day, MorningRecords());
            RemindMeManager Manager = new RemindMeManager(new Database(Configuration), Configuration);
            Manager.SetCurrentDateTime(Day);

            Assert.Null(Manager.GetScreenshotAtOrBefore(8 * 3600));
            RemindMeMetaData Shown = Manager.GetScreenshotAtOrBefore(9 * 3600 + 30 * 60);
            Assert.Equal("0920.png", Shown.ScreenshotName);
            using (Image Screenshot = Manager.GetScreenshot(Shown))
                Assert.Equal(60, Screenshot.Width);
            Assert.Equal("0940.png", Manager.GetNextScreenshot(Shown).ScreenshotName);
            Assert.Equal("0900.png", Manager.GetPreviousScreenshot(Shown).ScreenshotName);
            Assert.Null(Manager.GetPreviousScreenshot(Manager.GetNextScreenshot(null)));
        }

        [Fact]
        public void TheTitleFormOffersTheDaysTitlesWithWildcardsAndKeepsTheManagersDay()
        {
            MainConfiguration Configuration = NewConfiguration();
            Configuration.RemindMe.AdvancedTitleSelection = true;
            WriteDay(Configuration, Day, MorningRecords());
            RemindMeManager Manager = new RemindMeManager(new Database(Configuration), Configuration);
            ValueType Today = Manager.GetCurrentDateTime();

            ScreenShotFilterTitleForm Form = new ScreenShotFilterTitleForm(Day, Manager, Configuration.RemindMe);
            Form.Shown += delegate
            {
                ExtendedintellisenseSingleTabControl Titles = (ExtendedintellisenseSingleTabControl)Form.Controls[0];
                Titles.GotoNextTab();
                Titles.GotoNextTab();
                Form.DialogResult = DialogResult.OK;
            };
            Assert.Equal(DialogResult.OK, Form.ShowDialog());
            Assert.Equal("*Thunderbird", Form.GetSelectedTitle());
            Assert.Equal(Today, Manager.GetCurrentDateTime());
        }

        [Fact]
        public void TheWizardGivesAFilterOfTheTitleNameAndColour()
        {
            MainConfiguration Configuration = NewConfiguration();
            RemindMeManager Manager = new RemindMeManager(new Database(Configuration), Configuration);
            FilterWizardForm Wizard = new FilterWizardForm(Manager, Configuration.RemindMe, new ProjectList());
            Func<string, Button> Button = Name => (Button)typeof(FilterWizardForm).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Wizard);
            Wizard.Shown += delegate
            {
                FindTextBox(Wizard).Text = "*Thunderbird";
                Button("Nextbutton").PerformClick();
                FindTextBox(Wizard).Text = "Mail";
                Button("Okbutton").PerformClick();
            };
            Assert.Equal(DialogResult.OK, Wizard.ShowDialog());
            RemindMeScreenShotDisplayFilter Filter = Wizard.GetScreenShotDisplayFilter();
            Assert.Equal("*Thunderbird", Filter.Title);
            Assert.Equal("Mail", Filter.Name);
        }

        static TextBox FindTextBox(Control Parent)
        {
            foreach (Control Child in Parent.Controls)
            {
                TextBox Found = Child as TextBox ?? FindTextBox(Child);
                if (Found != null)
                    return Found;
            }
            return null;
        }

        [Fact]
        public void FilterListAndPrivacyFiltersSurviveSaveAndReload()
        {
            MainConfiguration Configuration = NewConfiguration();
            RemindMeManager Manager = new RemindMeManager(new Database(Configuration), Configuration);
            RemindMeScreenShotDisplayFilter Mail = new RemindMeScreenShotDisplayFilter();
            Mail.Name = "Mail";
            Mail.Title = "*Thunderbird";
            Mail.Color = new PrememberColor(Color.Red);
            Mail.Categoryid = 4;
            Manager.GetScreenShotFilters().Add(Mail);
            Manager.SaveScreenShotDisplayFilterListFileName();
            Manager.AddPrivacyFilter(new PrivacyFilter("Banking", "*Online Banking*"));
            Manager.SavePrivacyFilterList();

            RemindMeManager Reloaded = new RemindMeManager(new Database(Configuration), Configuration);
            RemindMeScreenShotDisplayFilter ReadMail = Assert.Single(Reloaded.GetScreenShotFilters());
            Assert.Equal("*Thunderbird", ReadMail.Title);
            Assert.Equal(Color.Red.ToArgb(), ReadMail.Color.RGBColor);
            Assert.Equal(4, ReadMail.Categoryid);
            Assert.Equal("*Online Banking*", Assert.Single(Reloaded.GetPrivacyFilters()).WindowFilter);
        }

        [Fact]
        public void AFilterDraggedOntoAnotherIsSavedAfterItAndADropFromAnotherProgramIsRefused()
        {
            MainConfiguration Configuration = NewConfiguration();
            Database DB = new Database(Configuration);
            RemindMeManager Manager = new RemindMeManager(DB, Configuration);
            foreach (string Name in new[] { "Mail", "Web", "Edit" })
                Manager.GetScreenShotFilters().Add(new RemindMeScreenShotDisplayFilter { Name = Name, Title = "*" + Name });
            FilterControl Filters = new FilterControl();
            Filters.Set(new TaskManager(DB), Manager, Configuration.RemindMe, new RunTypeManager(), new IxlaVo.ProgramName1.Objects.Text.Text(IxlaVo.ProgramName1.Objects.Text.Language.EnglischGB));
            using (Form Host = new Form())
            {
                Host.Controls.Add(Filters);
                Host.Show();
                ListView List = (ListView)typeof(FilterControl).GetField("ScreenShotFilterlistView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Filters);
                Func<string, DragEventArgs, DragDropEffects> Raise = (Handler, Args) =>
                {
                    typeof(FilterControl).GetMethod("ScreenShotFilterlistView_" + Handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Filters, new object[] { List, Args });
                    return Args.Effect;
                };
                DragEventArgs Files = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "notes.txt" }), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move);
                Assert.Equal(DragDropEffects.None, Raise("DragEnter", Files));
                Assert.Equal(DragDropEffects.None, Raise("DragOver", Files));

                Rectangle Edit = List.Items[2].Bounds;
                Point OnEdit = List.PointToScreen(new Point(Edit.X + 5, Edit.Y + Edit.Height / 2));
                DragEventArgs Mail = new DragEventArgs(new DataObject(0), 0, OnEdit.X, OnEdit.Y, DragDropEffects.Move, DragDropEffects.None);
                Assert.Equal(DragDropEffects.Move, Raise("DragOver", Mail));
                Raise("DragDrop", Mail);
            }
            RemindMeScreenShotDisplayFilterList Saved = new RemindMeManager(new Database(Configuration), Configuration).GetScreenShotFilters();
            Assert.Equal(new[] { "Web", "Edit", "Mail" }, Saved.ConvertAll(Filter => Filter.Name));
        }

        [Fact]
        public void DeletingKeepsTheGivenNumberOfDaysUpToTheDate()
        {
            MainConfiguration Configuration = NewConfiguration();
            for (int i = 0; i < 4; i++)
                WriteDay(Configuration, Day.AddDays(-i), Record("Inbox", 9, 0, RemindMeEvents.OtherProgramSelected, "0900.png"));
            RemindMeManager Manager = new RemindMeManager(new Database(Configuration), Configuration);
            Manager.SetCurrentDateTime(Day);

            Manager.DeleteMetadata(Day.AddHours(12), 2);
            string[] Kept = Array.ConvertAll(Directory.GetFiles(Configuration.RemindMe.MetaDataDirectory), Path.GetFileName);
            Array.Sort(Kept);
            Assert.Equal(new[] { "2026-03-01.xml", "2026-03-02.xml" }, Kept);
            Assert.Equal(4, Directory.GetDirectories(Configuration.RemindMe.ScreenshotDirectory).Length);
            Manager.DeleteScreenshots(Day.AddHours(12), 0);
            Assert.Empty(Directory.GetDirectories(Configuration.RemindMe.ScreenshotDirectory));
            Assert.Single(Manager.GetRemindMeMetaDataList());
        }

        [Fact]
        public void AutoAddTurnsALinkedFiltersRecordsIntoQuarterHourTasksAroundExistingOnes()
        {
            MainConfiguration Configuration = NewConfiguration();
            WriteDay(Configuration, Day,
                Record("Inbox - Mozilla Thunderbird", 9, 2, RemindMeEvents.OtherProgramSelected, ""),
                Record("Report.odt - LibreOffice Writer", 9, 44, RemindMeEvents.OtherProgramSelected, ""),
                Record("Drafts - Mozilla Thunderbird", 11, 10, RemindMeEvents.OtherProgramSelected, ""),
                Record("Online Banking - Firefox", 11, 31, RemindMeEvents.OtherProgramSelected, ""));
            Database DB = new Database(Configuration);
            TaskManager TM = new TaskManager(DB);
            int Projectid = TM.AddProject(new Project { Name = "Office" });
            int Categoryid = TM.AddTaskCategory(Projectid, new TaskCategory(Projectid, -1, "Mail"));
            TM.AddTask(new Task(Projectid, Categoryid, -1, "Meeting", "", new PrememberDateTime(2026, 3, 2, 9, 15), new PrememberDateTime(2026, 3, 2, 9, 30)));
            RemindMeManager Manager = new RemindMeManager(DB, Configuration);
            RemindMeScreenShotDisplayFilter Unlinked = new RemindMeScreenShotDisplayFilter();
            Unlinked.Title = "Report*";
            RemindMeScreenShotDisplayFilter Mail = new RemindMeScreenShotDisplayFilter();
            Mail.Name = "Mail";
            Mail.Title = "*Thunderbird";
            Mail.Projectid = Projectid;
            Mail.Categoryid = Categoryid;
            Manager.GetScreenShotFilters().AddRange(new[] { Unlinked, Mail });

            Manager.AutoAddTasks(Day, Day, TM);

            TaskList Added = TM.GetAllTasks();
            Added.RemoveAll(Task => Task.Title != "Mail");
            Added.Sort((a, b) => a.StartDateTime.Hour * 60 + a.StartDateTime.Minute - b.StartDateTime.Hour * 60 - b.StartDateTime.Minute);
            Assert.Equal(new[] { "9:00-9:15", "9:30-9:45", "11:15-11:30" },
                Added.ConvertAll(Task => Task.StartDateTime.Hour + ":" + Task.StartDateTime.Minute.ToString("00") + "-" + Task.EndDateTime.Hour + ":" + Task.EndDateTime.Minute.ToString("00")));
            Assert.All(Added, Task => Assert.Equal(Categoryid, Task.Categoryid));
        }

        [Fact]
        public void TheStandInServiceIsStartedAndStoppedByTheManager()
        {
            MainConfiguration Configuration = NewConfiguration();
            RemindMeManager Manager = new RemindMeManager(new Database(Configuration), Configuration);
            FieldInfo ServiceField = typeof(RemindMeManager).GetField("ServiceProcess", BindingFlags.NonPublic | BindingFlags.Instance);

            Manager.StartService();
            Process Service = (Process)ServiceField.GetValue(Manager);
            int FirstId = Service.Id;
            Assert.False(Service.WaitForExit(1000));
            Manager.RestartService();
            int RestartedId = ((Process)ServiceField.GetValue(Manager)).Id;
            Assert.NotEqual(FirstId, RestartedId);
            Assert.Throws<ArgumentException>(() => Process.GetProcessById(FirstId));
            Manager.Dispose();
            Assert.Null(ServiceField.GetValue(Manager));
            Assert.Throws<ArgumentException>(() => Process.GetProcessById(RestartedId));
        }
    }
}
