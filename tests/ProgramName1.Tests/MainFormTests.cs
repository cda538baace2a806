using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Plugin;
using ProgramName1GUI;
using Xunit;
using Task = IxlaVo.ProgramName1.Objects.DataStructures.Task;

namespace ProgramName1.Tests
{
    /// <summary>
    /// An import plug-in that the program finds beside it (in this test assembly): two tasks, the
    /// first in a slot that already holds a task.
    /// </summary>
    public class TestImportPlugin : ImportPluginBase
    {
        public override string DisplayTitle()
        {
            return "Test import";
        }

        public override TaskList ImportTasks()
        {
            TaskList Tasks = new TaskList();
            Tasks.Add(new Task(1, 1, -1, "Clash", "", new PrememberDateTime(2026, 3, 2, 9, 0), new PrememberDateTime(2026, 3, 2, 10, 0)));
            Tasks.Add(new Task(1, 1, -1, "Imported", "", new PrememberDateTime(2026, 3, 2, 13, 0), new PrememberDateTime(2026, 3, 2, 14, 0)));
            return Tasks;
        }
    }

    public class MainFormTests
    {
        static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        static T Field<T>(object Owner, string Name)
        {
            return (T)Owner.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Owner);
        }

        /// <summary>
        /// The program's folder as at a first start: no configuration, run type or data files.
        /// </summary>
        static void EmptyProgramFolder()
        {
            foreach (string File in Directory.GetFiles(Folder, "*.xml").Where(f => Path.GetFileName(f) != "Welcome.xml"))
                System.IO.File.Delete(File);
            System.IO.File.Delete(Path.Combine(Folder, "RunType.txt"));
        }

        /// <summary>
        /// A program folder that holds a project with a task category, a task and a run type.
        /// </summary>
        static void ProgramFolderWithData(string RunType, DateTime TrialStart, Action<MainConfiguration> Configure)
        {
            EmptyProgramFolder();
            System.IO.File.WriteAllLines(Path.Combine(Folder, "RunType.txt"), new[] { RunType, TrialStart.ToString("yyyy-MM-dd") });
            MainConfiguration Configuration = new MainConfiguration();
            Configuration.Directory = Folder;
            Configuration.CustomerInformer.WelcomeScreenMustBeShowed = false;
            Configure(Configuration);
            using (StreamWriter Writer = new StreamWriter(Path.Combine(Folder, "MainConfiguration.xml")))
                new System.Xml.Serialization.XmlSerializer(typeof(MainConfiguration)).Serialize(Writer, Configuration);
            Database DB = new Database(Configuration);
            TaskManager TM = new TaskManager(DB);
            int Projectid = TM.AddProject(new Project { Name = "Website" });
            TM.AddTaskCategory(Projectid, new TaskCategory(Projectid, -1, "Design"));
            TM.AddTask(new Task(Projectid, 1, -1, "Existing", "", new PrememberDateTime(2026, 3, 2, 9, 0), new PrememberDateTime(2026, 3, 2, 10, 0)));
            DB.Dispose();
        }

        static MainForm Start(params Action<Form>[] Answers)
        {
            MainForm Form;
            using (new DialogDriver(Answers))
            {
                Form = new MainForm();
                Form.Show();
            }
            return Form;
        }

        static TaskManager TM(MainForm Form)
        {
            return Field<Main>(Form, "MainObject").TM;
        }

        [Fact]
        public void AFirstStartOnAnEmptyFolderRunsTheTrialAndSavesTheDataOnExit()
        {
            EmptyProgramFolder();
            DialogDriver Close = new DialogDriver();
            MainForm Form = Start(d => ((Button)d.CancelButton).PerformClick(), d => ((Button)d.CancelButton).PerformClick());

            Assert.EndsWith("Trial", Form.Text);
            Assert.True(Field<WeekCalander>(Form, "weekCalander").Visible);
            Assert.Equal("Trial", File.ReadAllLines(Path.Combine(Folder, "RunType.txt"))[0]);
            Assert.False(new RunTypeManager().ShowSerialInputForm);

            Form.Close();
            foreach (string File in new[] { "Tasks.xml", "Projects.xml", "Clients.xml", "ExportDocuments.xml", "DocumentCustomProperties.xml", "DocumentTables.xml", "PrivacyFilters.xml", "MainConfiguration.xml" })
                Assert.True(System.IO.File.Exists(Path.Combine(Folder, File)), File);
            Assert.Contains("<WelcomeScreenMustBeShowed>false", System.IO.File.ReadAllText(Path.Combine(Folder, "MainConfiguration.xml")));
        }

        [Fact]
        public void TheSavedLayoutComesBackOnceShownAndAPageFillsItsPanel()
        {
            ProgramFolderWithData("Trial", DateTime.Today, c => { });
            string Layouts = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Premember");
            Directory.CreateDirectory(Layouts);
            File.WriteAllText(Path.Combine(Layouts, "MainForm.xml"), "<FormLayoutData><Height>700</Height><Top>0</Top><Left>0</Left><Width>1000</Width>"
                + "<WindowState>Normal</WindowState><AdditionalData><int>6</int><int>8</int></AdditionalData><Splitter><Distance>282</Distance></Splitter></FormLayoutData>");
            MainForm Form = Start();
            Application.DoEvents();
            SplitContainer Split = Field<SplitContainer>(Form, "splitContainer1");
            Control Projects = Field<Control>(Form, "ClientProjectTaskCatTreeControl1");

            DialogDriver.All<Button>(Field<NavigationPaneControl>(Form, "NavigationPaneControl1")).First(b => b.Name == "1").PerformClick();
            Application.DoEvents();

            Assert.Equal(new System.Drawing.Rectangle(0, 0, 1000, 700), Form.Bounds);
            Assert.Equal(282, Split.SplitterDistance);
            Assert.True(Projects.Width > Split.Panel2.Width - 100 && Projects.Height > Split.Panel2.Height - 50, Projects.Size + " in " + Split.Panel2.Size);
            Form.Close();
        }

        [Fact]
        public void TheNavigationButtonsSwitchThePages()
        {
            ProgramFolderWithData("Trial", DateTime.Today, c => { });
            MainForm Form = Start();
            NavigationPaneControl Pane = Field<NavigationPaneControl>(Form, "NavigationPaneControl1");
            Control[] Pages = { Field<Control>(Form, "weekCalander"), Field<Control>(Form, "ClientProjectTaskCatTreeControl1"), Field<Control>(Form, "FilterControl1"), Field<Control>(Form, "DocumentControl1") };

            foreach (int Option in new[] { 1, 3, 0 })
            {
                DialogDriver.All<Button>(Pane).First(b => b.Name == Option.ToString()).PerformClick();
                Assert.Equal(new[] { Option }, Enumerable.Range(0, 4).Where(i => Pages[i].Visible));
            }
            Form.Close();
        }

        [Fact]
        public void HelpOpensTheHelpPageBesideTheProgramWithTheSystemsOpener()
        {
            ProgramFolderWithData("Trial", DateTime.Today, c => { });
            string Bin = TestSupport.NewConfiguration().Directory, Log = Path.Combine(Bin, "opened.txt");
            File.WriteAllText(Path.Combine(Bin, "xdg-open"), "#!/bin/sh\necho \"$@\" > " + Log + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(Bin, "xdg-open")).WaitForExit();
            string SearchPath = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Bin + ":" + SearchPath);
            MainForm Form = Start();
            try
            {
                Field<ToolStripMenuItem>(Form, "prememberHelpToolStripMenuItem").PerformClick();
                for (int Wait = 0; Wait < 50 && !File.Exists(Log); Wait++)
                    System.Threading.Thread.Sleep(100);
                Assert.Equal(Path.Combine(Folder, "Help.htm"), File.ReadAllText(Log).Trim());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", SearchPath);
                Form.Close();
            }
        }

        [Fact]
        public void AnExpiredTrialOffersTheLightVersionAndTrimsToIt()
        {
            ProgramFolderWithData("Trial", DateTime.Today.AddDays(-RunTypeManager.TrialDays - 1), c => { });
            MainForm Form = Start(d => DialogDriver.All<Button>(d).First(b => b.Text == "Light Version").PerformClick(), DialogDriver.Yes);

            Assert.Equal(RunTypes.Light, new RunTypeManager().GetCurrentRunType());
            Assert.EndsWith("Light", Form.Text);
            Form.Close();
        }

        [Fact]
        public void TheGeneralConfigurationIsSavedOnOk()
        {
            ProgramFolderWithData("Trial", DateTime.Today, c => c.Timenotation = TimeNotation.TwentyFour);
            MainForm Form = Start();
            ToolStripMenuItem General = Field<ToolStripMenuItem>(Form, "generalToolStripMenuItem");

            using (new DialogDriver(d =>
            {
                ComboBox Notation = DialogDriver.All<ComboBox>(d).First(c => c.Name == "TimeNotationcomboBox");
                Notation.SelectedItem = TimeNotation.Twelve;
                DialogDriver.All<Button>(d).First(b => b.Name == "Okbutton").PerformClick();
            }))
                General.PerformClick();

            Assert.Equal(TimeNotation.Twelve, Field<Main>(Form, "MainObject").Configuration.Timenotation);
            Assert.Contains("<Timenotation>Twelve</Timenotation>", File.ReadAllText(Path.Combine(Folder, "MainConfiguration.xml")));
            Assert.True(File.Exists(Path.Combine(Folder, "ServiceConfiguration.xml")));
            Form.Close();
        }

        [Fact]
        public void TheLightVersionKeepsTheStoredScreenshotDaysThatItsListLacksOnOk()
        {
            ProgramFolderWithData("Light", DateTime.Today, c => { });
            MainForm Form = Start();

            using (new DialogDriver(d => DialogDriver.All<Button>(d).First(b => b.Name == "Okbutton").PerformClick()))
                Field<ToolStripMenuItem>(Form, "generalToolStripMenuItem").PerformClick();

            Assert.Equal(7, Field<Main>(Form, "MainObject").Configuration.RemindMe.DaysScreenshotsSaved);
            Assert.Contains("<DaysScreenshotsSaved>7</DaysScreenshotsSaved>", File.ReadAllText(Path.Combine(Folder, "ServiceConfiguration.xml")));
            Form.Close();
        }

        [Fact]
        public void TheTrayMenuStartsAndStopsATaskThatIsStored()
        {
            ProgramFolderWithData("Trial", DateTime.Today, c => { c.TrayIcon.Item1Used = true; c.TrayIcon.Item1Project = 1; c.TrayIcon.Item1CatTask = 1; });
            MainForm Form = Start();
            ContextMenuStrip Tray = Field<ContextMenuStrip>(Form, "TrayIconMenu");
            int Before = TM(Form).GetAllTasks().Count;

            Tray.Items.Cast<ToolStripItem>().First(i => i.Text == "Start : Design").PerformClick();
            Tray.Items.Cast<ToolStripItem>().First(i => i.Text.StartsWith("Stop") && i.Available).PerformClick();

            Task Stored = TM(Form).GetAllTasks().Single(t => t.Title == "Design");
            Assert.Equal(Before + 1, TM(Form).GetAllTasks().Count);
            Assert.Equal(DateTime.Today.Day, Stored.StartDateTime.Day);
            Form.Close();
        }

        [Fact]
        public void TheImportMenuImportsThePluginsTasksAndAsksAboutAClash()
        {
            ProgramFolderWithData("Trial", DateTime.Today, c => { });
            MainForm Form = Start();
            MenuStrip Menu = Field<MenuStrip>(Form, "MainmenuStrip");
            ToolStripMenuItem Import = (ToolStripMenuItem)Menu.Items[1];
            DialogDriver Driver;

            // The clash is declined: the existing task stays, the other one is still imported.
            using (Driver = new DialogDriver(d => d.DialogResult = DialogResult.No))
                Import.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Test import").PerformClick();

            Assert.Single(Driver.Seen);
            Assert.Equal(new[] { "Existing", "Imported" }, TM(Form).GetAllTasks().Select(t => t.Title).OrderBy(t => t));
            Form.Close();
        }
    }
}
