using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aga.Controls.Tree;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using Xunit;
using Task = IxlaVo.ProgramName1.Objects.DataStructures.Task;

namespace ProgramName1.Tests
{
    public class TreeControlTests
    {
        static void Type(Form Dialog, string Text)
        {
            DialogDriver.All<TextBox>(Dialog).First().Text = Text;
            DialogDriver.Accept(Dialog);
        }

        static TreeView TreeOf(ClientProjectTaskCatTreeControl Control)
        {
            return DialogDriver.All<TreeView>(Control).First();
        }

        [Fact]
        public void ClientProjectAndTaskCategoryAddedOnTheProjectsPageAreSaved()
        {
            MainConfiguration Configuration = TestSupport.NewConfiguration();
            TaskManager TM = new TaskManager(new Database(Configuration));
            ClientProjectTaskCatTreeControl Control = new ClientProjectTaskCatTreeControl();
            Control.Set(TM, new RunTypeManager(), Configuration);
            int Changes = 0;
            Control.ClientorProjectorTaskCategoryChanged += () => Changes++;
            TreeView Tree = TreeOf(Control);

            using (new DialogDriver(d => Type(d, "Acme")))
                Control.AddSelectedItem();
            Tree.SelectedNode = Tree.Nodes[0];
            using (new DialogDriver(d => Type(d, "Website")))
                Control.AddSelectedItem();
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
            using (new DialogDriver(d => Type(d, "Design")))
                Control.AddSelectedItem();

            Assert.Equal(3, Changes);
            Project Website = TM.GetAllProjects().Single();
            Assert.Equal("Design", Website.TCL.Single().Name);
            Assert.Equal(new[] { Website.id }, TM.GetAllClients().Single().ProjectIdList);
            TaskManager Reloaded = new TaskManager(new Database(Configuration));
            Assert.Equal("Acme", Reloaded.GetAllClients().Single().CompanyName);
            Assert.Equal("Design", Reloaded.GetAllProjects().Single().TCL.Single().Name);
        }

        [Fact]
        public void DeletingAProjectRemovesItsCategoriesAndTasks()
        {
            MainConfiguration Configuration = TestSupport.NewConfiguration();
            TaskManager TM = new TaskManager(new Database(Configuration));
            int Projectid = TM.AddProject(new Project { Name = "Website" });
            int Categoryid = TM.AddTaskCategory(Projectid, new TaskCategory(Projectid, -1, "Design"));
            TM.AddTask(new Task(Projectid, Categoryid, -1, "Draw", "", new PrememberDateTime(2026, 3, 2, 9, 0), new PrememberDateTime(2026, 3, 2, 10, 0)));
            ClientProjectTaskCatTreeControl Control = new ClientProjectTaskCatTreeControl();
            Control.Set(TM, new RunTypeManager(), Configuration);
            bool TasksChanged = false;
            Control.TaskChanged += () => TasksChanged = true;
            TreeView Tree = TreeOf(Control);
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];

            using (new DialogDriver(DialogDriver.Yes))
                Control.DeleteSelectedItem();

            Assert.True(TasksChanged);
            Assert.Empty(TM.GetAllProjects());
            Assert.Empty(TM.GetAllTasks());
            Assert.Null(TM.GetTaskCategory(Projectid, Categoryid));
            Assert.Empty(new TaskManager(new Database(Configuration)).GetAllTasks());
        }

        [Fact]
        public void TheLightVersionRefusesAProjectPastItsLimit()
        {
            File.WriteAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RunType.txt"), new[] { "Light", DateTime.Today.ToString("yyyy-MM-dd") });
            RunTypeManager Light = new RunTypeManager();
            TaskManager TM = new TaskManager(new Database(TestSupport.NewConfiguration()));
            for (int i = 0; i < Light.LightNroffProjects; i++)
                TM.AddProject(new Project { Name = "P" + i });
            ClientProjectTaskCatTreeControl Control = new ClientProjectTaskCatTreeControl();
            Control.Set(TM, Light, TestSupport.NewConfiguration());
            TreeOf(Control).SelectedNode = TreeOf(Control).Nodes[0];
            DialogDriver Driver;
            using (Driver = new DialogDriver(DialogDriver.Accept))
                Control.AddSelectedItem();
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RunType.txt"));
            Assert.Equal(Light.LightNroffProjects, TM.GetNumberOfProjects());
            Assert.DoesNotContain("Project", Driver.Seen);
        }

        [Fact]
        public void ThePickerReturnsTheProjectAndCategoryThatWereSet()
        {
            TaskManager TM = new TaskManager(new Database(TestSupport.NewConfiguration()));
            int First = TM.AddProject(new Project { Name = "First" });
            TM.AddTaskCategory(First, new TaskCategory(First, -1, "A"));
            int Second = TM.AddProject(new Project { Name = "Second" });
            TM.AddTaskCategory(Second, new TaskCategory(Second, -1, "B"));
            int Wanted = TM.AddTaskCategory(Second, new TaskCategory(Second, -1, "C"));
            Client Client = new Client { CompanyName = "Acme" };
            Client.ProjectIdList.Add(First);
            TM.AddClient(Client);
            ClientProjectTaskCatPickerControl Picker = new ClientProjectTaskCatPickerControl();
            Picker.Set(TM.GetAllClients(), TM.GetAllProjects());
            Assert.Equal("A", Picker.GetSeletedTaskCategory().Name);

            Picker.SetSelectedProject(Second);
            Picker.SetSelectedTaskCategory(Wanted);

            Assert.Equal(Second, Picker.GetSeletedProject().id);
            Assert.Equal("C", Picker.GetSeletedTaskCategory().Name);
        }

        [Theory]
        [InlineData(ExportTypes.Client)]
        [InlineData(ExportTypes.Project)]
        [InlineData(ExportTypes.TaskCategory)]
        public void TheSelectTreeReturnsTheIdsThatWereSet(ExportTypes ExportType)
        {
            TaskManager TM = new TaskManager(new Database(TestSupport.NewConfiguration()));
            int P1 = TM.AddProject(new Project { Name = "P1" });
            int P2 = TM.AddProject(new Project { Name = "P2" });
            int C1 = TM.AddTaskCategory(P2, new TaskCategory(P2, -1, "C1"));
            int C2 = TM.AddTaskCategory(P2, new TaskCategory(P2, -1, "C2"));
            Client Client = new Client { CompanyName = "Acme" };
            Client.ProjectIdList.Add(P2);
            int Clientid = TM.AddClient(Client);
            TM.AddClient(new Client { CompanyName = "Other" });
            var Ids1 = ExportType == ExportTypes.Client ? new[] { Clientid } : ExportType == ExportTypes.Project ? new[] { P1, P2 } : new[] { P2 };
            var Ids2 = ExportType == ExportTypes.TaskCategory ? new[] { C2 } : new int[0];

            ClientProjectTaskCategorySelectTreeviewControl Tree = new ClientProjectTaskCategorySelectTreeviewControl();
            Tree.SetClientList(TM.GetAllClients());
            Tree.SetProjectList(TM.GetAllProjects());
            Tree.setexporttype(ExportType);
            Tree.SetSelectedids(Ids1.ToList(), Ids2.ToList());

            Assert.Equal(Ids1.OrderBy(i => i), Tree.GetSelectedids1().OrderBy(i => i));
            Assert.Equal(Ids2, Tree.GetSelectedids2());
        }

        [Fact]
        public void ALegendCheckBoxClickRaisesTheChangeWithTheClickedNode()
        {
            LegendTreeviewControl Legend = new LegendTreeviewControl();
            Legend.SetConfiguration(TestSupport.NewConfiguration());
            ProjectList Projects = new ProjectList();
            Project Project = new Project { id = 4, Name = "Website" };
            TaskCategory Category = new TaskCategory(4, 2, "Design");
            Category.CPL.Add(new CustomProperty("Time", "time", CustomPropertyTypes.Integer, CustomPropertyDisplayString.HourMin, 90));
            Project.TCL.Add(Category);
            Projects.Add(Project);
            Legend.SetClientList(new ClientList(), Projects);
            Node Changed = null;
            bool WasChecked = true;
            Legend.nodeCheckBox.CheckStateChanged += (s, e) => { Changed = e.Path.FullPath.Last() as Node; WasChecked = Changed.IsChecked; };
            TreeViewAdv View = DialogDriver.All<TreeViewAdv>(Legend).First();
            View.ExpandAll();
            Legend.Size = new System.Drawing.Size(300, 200);
            Legend.CreateControl();

            // Rows: All Clients, Unassigned Projects, Website, Design; click the check box of the
            // fourth (two levels in, after the expand glyph), below the header row.
            int RowHeight = Math.Max(View.Font.Height, 16) + 2;
            int X = 3 * 16 + 4, Y = View.Font.Height + 6 + 3 * RowHeight + RowHeight / 2;
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(View, new object[] { new MouseEventArgs(MouseButtons.Left, 1, X, Y, 0) });

            Assert.NotNull(Changed);
            Assert.Equal("Design", Changed.Name);
            Assert.Equal(2, Changed.TaskCatID);
            Assert.False(WasChecked);
            Assert.Equal("1:30", Changed.Time);
        }
    
        [Fact]
        public void ALegendRefreshedWithTwoMoreClientsListsEachOnceWithTheUnassignedProjectsLast()
        {
            LegendTreeviewControl Legend = new LegendTreeviewControl();
            Legend.SetConfiguration(TestSupport.NewConfiguration());
            Legend.SetClientList(new ClientList(), new ProjectList());
            ClientList Clients = new ClientList();
            Clients.Add(new Client { id = 1, CompanyName = "Acme" });
            Clients.Add(new Client { id = 2, CompanyName = "Globex" });
            Legend.SetClientList(Clients, new ProjectList());

            TreeModel Model = (TreeModel)typeof(LegendTreeviewControl).GetField("model", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Legend);
            Assert.Equal(new[] { "All Clients", "Acme", "Globex", "Unassigned Projects" }, Model.Nodes.Select(n => n.Name));
        }
}
}
