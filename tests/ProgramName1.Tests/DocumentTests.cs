/*
 * Tests of the documents area: export documents, tables and custom properties kept through the
 * Documents page, the rules a custom property's value must meet, and the export of the default
 * documents through the Word plug-in as the program finds it.
 */
using System;
using System.Collections.Generic;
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
using IxlaVo.ProgramName1.Objects.Documents;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;
using IxlaVo.ProgramName1.Objects.Forms;
using IxlaVo.ProgramName1.Objects.Plugin;
using Xunit;
using Task = IxlaVo.ProgramName1.Objects.DataStructures.Task;

namespace ProgramName1.Tests
{
    public class DocumentTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static T Get<T>(object Owner, string Name)
        {
            return (T)Owner.GetType().GetField(Name, Private).GetValue(Owner);
        }

        static void Call(object Owner, string Name, params object[] Arguments)
        {
            Owner.GetType().GetMethod(Name, Private).Invoke(Owner, Arguments);
        }

        static T Find<T>(Control Parent, string Name) where T : Control
        {
            return (T)Parent.Controls.Find(Name, true)[0];
        }

        static DragEventArgs Drop(BasicProperty Property, DragDropEffects Effect)
        {
            return new DragEventArgs(new DataObject(Property), 0, 0, 0, Effect, Effect);
        }

        /// <summary>
        /// The Documents page on a shown window, on the given tab.
        /// </summary>
        static DocumentControl ShowPage(MainConfiguration Configuration, Database DB, int Tab)
        {
            DocumentControl Page = new DocumentControl { Dock = DockStyle.Fill };
            new Form { Controls = { Page } }.Show();
            Page.Set(Configuration, new DocumentManager(DB, new ExportPluginManager(), Configuration), new TaskManager(DB));
            Get<TabControl>(Page, "DocumentCustProptabControl").SelectedIndex = Tab;
            return Page;
        }

        static void SelectNode(DocumentControl Page, string Text)
        {
            Node Document = Get<TreeModel>(Page, "model").Nodes.Single(n => n.Text == Text);
            typeof(TreeViewAdv).GetMethod("Select", Private, null, new[] { typeof(Node) }, null).Invoke(Get<TreeViewAdv>(Page, "treeView"), new object[] { Document });
        }

        static void SelectItem(ListView List, string Text)
        {
            List.Items.Cast<ListViewItem>().Single(i => i.Text == Text).Selected = true;
        }

        [Fact]
        public void ExportDocumentAddedEditedAndDeletedOnTheDocumentsPageIsSaved()
        {
            MainConfiguration Configuration = TestSupport.NewConfiguration();
            Database DB = new Database(Configuration);
            TaskManager TM = new TaskManager(DB);
            int Acme = TM.AddClient(new Client { CompanyName = "Acme" });
            int Bolt = TM.AddClient(new Client { CompanyName = "Bolt" });
            DocumentControl Page = ShowPage(Configuration, DB, 0);
            int MenuRebuilt = 0;
            Page.ExportDocumentNameChanged += () => MenuRebuilt++;

            using (new DialogDriver(Dialog =>
            {
                Find<TextBox>(Dialog, "NametextBox").Text = "Summary";
                Find<ComboBox>(Dialog, "ExportTypecomboBox").SelectedIndex = 2;   // "Multiple Project Files": a file per client
                Dialog.GetType().GetField("TemplateFilename", Private).SetValue(Dialog, "/templates/Summary.doc");
                Dialog.GetType().GetField("ExportDirectory", Private).SetValue(Dialog, "/documents");
                Node AllClients = Get<TreeModel>(Find<Control>(Dialog, "ClientProjectTaskcattreeView"), "model").Nodes[0];
                AllClients.CheckState = CheckState.Checked;
                Call(Dialog, "nodeCheckBox_Changed", null, new TreePathEventArgs(new TreePath(new object[] { AllClients })));
                DialogDriver.Accept(Dialog);
            }))
                Page.AddSelectedItem();

            ExportDocument Added = new Database(Configuration).GetCompleteDocumentList().Single(d => d.Name == "Summary");
            Assert.Equal(ExportTypes.Client, Added.SelectedExportType);
            Assert.Equal(new[] { Acme, Bolt }, Added.idlist1);
            Assert.Equal("Word", Added.ExportPluginidName);

            TreeModel Tree = Get<TreeModel>(Page, "model");
            SelectNode(Page, "Summary");
            using (new DialogDriver(Dialog =>
            {
                Find<TextBox>(Dialog, "NametextBox").Text = "Weekly summary";
                DialogDriver.Accept(Dialog);
            }))
                Page.EditSelectedItem();

            ExportDocument Edited = new Database(Configuration).GetExportDocument(Added.ID);
            Assert.Equal("Weekly summary", Edited.Name);
            Assert.Equal(new[] { Acme, Bolt }, Edited.idlist1);
            Assert.Contains(Tree.Nodes, n => n.Text == "Weekly summary");

            SelectNode(Page, "Weekly summary");
            using (new DialogDriver(DialogDriver.Yes))
                Page.DeleteSelectedItem();

            Assert.DoesNotContain(new Database(Configuration).GetCompleteDocumentList(), d => d.ID == Added.ID);
            Assert.Equal(new[] { "Invoice", "Status Report" }, Tree.Nodes.Select(n => n.Text));
            Assert.Equal(3, MenuRebuilt);
        }

        [Fact]
        public void TableAddedEditedAndDeletedOnTheTablesTabIsSaved()
        {
            MainConfiguration Configuration = TestSupport.NewConfiguration();
            Configuration.Image.FolderName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images");
            DocumentControl Page = ShowPage(Configuration, new Database(Configuration), 1);
            ListView Tables = Get<ListView>(Page, "TaskTableListView");

            using (new DialogDriver(Dialog =>
            {
                DialogDriver.All<TextBox>(Dialog).First().Text = "Work Table";
                SingleTableManagerControl Columns = DialogDriver.All<SingleTableManagerControl>(Dialog).Single();
                Call(Columns, "TablelistView_DragDrop", null, Drop(new BasicProperty("Task Name", "taskname"), DragDropEffects.Copy));
                Call(Columns, "TablelistView_DragDrop", null, Drop(new BasicProperty("Task ID", "taskid"), DragDropEffects.Copy));
                DialogDriver.Accept(Dialog);
            }))
                Page.AddSelectedItem();

            TableProperties Added = new Database(Configuration).GetDocumentTablePropertiesList(PrememberHierachyUnits.Task).Single(t => t.Name == "Work Table");
            Assert.Equal("worktable", Added.Command);
            Assert.Equal(new[] { "taskname", "taskid" }, Added.UsedPropertiesCommands.Select(c => c.Command));

            SelectItem(Tables, "Work Table");
            using (new DialogDriver(Dialog =>
            {
                SingleTableManagerControl Columns = DialogDriver.All<SingleTableManagerControl>(Dialog).Single();
                BasicProperty TaskName = Get<TableProperties>(Columns, "Table").UsedPropertiesCommands[0];
                Call(Columns, "TaskStandardPropertiesListView_DragDrop", null, Drop(TaskName, DragDropEffects.Move));
                DialogDriver.Accept(Dialog);
            }))
                Page.EditSelectedItem();

            TableProperties Edited = new Database(Configuration).GetDocumentTableProperties(PrememberHierachyUnits.Task, Added.id);
            Assert.Equal(new[] { "taskid" }, Edited.UsedPropertiesCommands.Select(c => c.Command));

            SelectItem(Tables, "Work Table");
            using (new DialogDriver(DialogDriver.Yes))
                Page.DeleteSelectedItem();

            Assert.Null(new Database(Configuration).GetDocumentTableProperties(PrememberHierachyUnits.Task, Added.id));
            Assert.Equal(new[] { "Status Task Table" }, Tables.Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        [Fact]
        public void CustomPropertyAddedRenamedAndDeletedIsSavedAndTheNewCommandReplacesTheOldInOtherValues()
        {
            MainConfiguration Configuration = TestSupport.NewConfiguration();
            DocumentControl Page = ShowPage(Configuration, new Database(Configuration), 2);
            Get<TabControl>(Page, "CustomPropertiestabControl").SelectedIndex = 4;   // General
            ListView General = Get<ListView>(Page, "GeneralCustomPropertiesListView");

            using (new DialogDriver(Dialog =>
            {
                Find<TextBox>(Dialog, "NametextBox").Text = "Discount";
                Find<TextBox>(Dialog, "ValuetextBox").Text = "(#totalwithoutvat# / 10)";
                Find<Button>(Dialog, "Okbutton").PerformClick();
            }))
                Page.AddSelectedItem();

            CustomProperty Added = new Database(Configuration).GetDocumentCustomProperty("discount");
            Assert.Equal("(#totalwithoutvat# / 10)", Added.GetValue());

            SelectItem(General, "Hourly Rate");
            using (new DialogDriver(Dialog =>
            {
                Find<TextBox>(Dialog, "NametextBox").Text = "Rate";
                Find<Button>(Dialog, "Okbutton").PerformClick();
            }))
                Page.EditSelectedItem();

            Database Reloaded = new Database(Configuration);
            Assert.Equal("50", Reloaded.GetDocumentCustomProperty("rate").GetValue());
            Assert.Null(Reloaded.GetDocumentCustomProperty("hourlyrate"));
            Assert.Equal("((#rate# / 60) * #totaltimespent#)", Reloaded.GetDocumentCustomProperty("totalwithoutvat").GetValue());
            Assert.Equal("((#rate# / 60) * #clienttimespent#)", Reloaded.GetDocumentCustomProperty("totalclientwithoutvat").GetValue());

            SelectItem(General, "Discount");
            using (new DialogDriver(DialogDriver.Yes))
                Page.DeleteSelectedItem();

            Assert.Null(new Database(Configuration).GetDocumentCustomProperty("discount"));
        }

        [Fact]
        public void ACalculationWithUnmatchedBracketsAnUnknownVariableOrItselfIsRefused()
        {
            MainConfiguration Configuration = TestSupport.NewConfiguration();
            DocumentManager DM = new DocumentManager(new Database(Configuration), new ExportPluginManager(), Configuration);
            foreach (string Value in new[] { "((#hourlyrate# / 60) * 2", "(#nosuchvariable# * 2)", "(#hourlyrate# * 2)" })
            {
                CustomProperty HourlyRate = DM.GetDocumentCustomPropertyList(PrememberHierachyUnits.All)[0];
                CustomPropertyForm Form = new CustomPropertyForm(DM, HourlyRate, PrememberHierachyUnits.All);
                Form.Show();
                Find<TextBox>(Form, "ValuetextBox").Text = Value;
                DialogDriver Driver = new DialogDriver(Message => Message.Close());
                using (Driver)
                    Find<Button>(Form, "Okbutton").PerformClick();

                Assert.Single(Driver.Seen);
                Assert.Equal(DialogResult.None, Form.DialogResult);
                Assert.Equal("50", Form.GetCustomProperty().GetValue());
                Form.Dispose();
            }
        }

        [Fact]
        public void ACalculationMultipliesBeforeItAddsAndACurrencyRoundsToTheNearestCent()
        {
            Assert.Equal(14, new IxlaVo.ProgramName1.Objects.CustomProperties.CustomPropCalculation().GetCalculationFromText("2 + 3 * 4"));
            Assert.Equal(7, new IxlaVo.ProgramName1.Objects.CustomProperties.CustomPropCalculation().GetCalculationFromText("10 - 6 / 2"));
            Assert.Equal(10.23m.ToString(), CustomProperty.ConvertToDisplayValue(CustomPropertyDisplayString.Currency, 10.2345));
        }

        [Fact]
        public void AClientReadsTheValuesOfItsOwnListedProjectsAndNoSelectionOrAnIdWithoutAProjectIsPassedOver()
        {
            ProjectList Projects = new ProjectList();
            // Intern is no project of the client: a list position taken for a project position reads it.
            foreach (string Name in new[] { "Intern", "Website", "Hosting" })
                Projects.Add(new Project { id = Projects.Count + 1, Name = Name });
            Projects[1].CPL.Add(new CustomProperty("Rate", "rate", CustomPropertyTypes.Double, CustomPropertyDisplayString.Integer, 40));
            Projects[2].CPL.Add(new CustomProperty("Rate", "rate", CustomPropertyTypes.Double, CustomPropertyDisplayString.Integer, 60));
            Client Acme = new Client { id = 1, CompanyName = "Acme" };
            Acme.ProjectIdList.AddRange(new[] { 2, 99, 3 });
            ClientList Clients = new ClientList { Acme };
            TaskList Tasks = new TaskList();
            WordExportPlugin.Word Plugin = new WordExportPlugin.Word();

            Assert.Equal("Website\nHosting", Plugin.GetText(WordExportPlugin.StandardVariables.ProjectName, 0, -1, -1, -1, Clients, Projects, Tasks));
            Assert.Equal("40\n60", Plugin.GetCustomPropertyText("rate", Clients, Projects, Tasks, 0, -1, -1, -1));
            Assert.Equal("40\n60", Plugin.GetCustomPropertyTextFromPositionAndUnderlaying("rate", Clients, Projects, Tasks, 0, -1, -1, -1));
            Assert.Equal(1, Plugin.GetValue(WordExportPlugin.StandardVariables.ProjectID, -1, -1, -1, -1, Clients, Projects, Tasks));
            Assert.Equal(1, Plugin.GetValue(WordExportPlugin.StandardVariables.ClientID, -1, -1, -1, -1, Clients, Projects, Tasks));
        }

        static Task NewTask(int Projectid, int Categoryid, string Title, int Month, int Day, int StartHour, int StartMinute, int EndHour, int EndMinute)
        {
            return new Task(Projectid, Categoryid, -1, Title, "", new PrememberDateTime(2026, Month, Day, StartHour, StartMinute), new PrememberDateTime(2026, Month, Day, EndHour, EndMinute));
        }

        [Fact]
        public void ExportingTheDefaultDocumentsThroughThePluginWritesTheirFilesForTheDateRange()
        {
            MainConfiguration Configuration = TestSupport.NewConfiguration();
            Database DB = new Database(Configuration);
            TaskManager TM = new TaskManager(DB);
            int Website = TM.AddProject(new Project { Name = "Website" });
            int Design = TM.AddTaskCategory(Website, new TaskCategory(Website, -1, "Design"));
            int Build = TM.AddTaskCategory(Website, new TaskCategory(Website, -1, "Build"));
            int Hosting = TM.AddProject(new Project { Name = "Hosting" });
            int Support = TM.AddTaskCategory(Hosting, new TaskCategory(Hosting, -1, "Support"));
            Client Acme = new Client { CompanyName = "Acme", City = "Gent" };
            Acme.ProjectIdList.AddRange(new[] { Website, Hosting });
            TM.AddClient(Acme);
            TM.AddTask(NewTask(Website, Design, "Mock-up", 3, 2, 9, 0, 10, 30));
            TM.AddTask(NewTask(Website, Build, "Pages", 3, 2, 11, 0, 12, 0));
            TM.AddTask(NewTask(Hosting, Support, "Mail", 3, 31, 13, 0, 13, 30));
            TM.AddTask(NewTask(Website, Design, "Later", 4, 1, 9, 0, 17, 0));
            // A project without a client is in the overview too.
            int Intern = TM.AddProject(new Project { Name = "Intern" });
            TM.AddTask(NewTask(Intern, TM.AddTaskCategory(Intern, new TaskCategory(Intern, -1, "Admin")), "Backup", 3, 3, 8, 0, 9, 0));
            DocumentManager DM = new DocumentManager(DB, new ExportPluginManager(), Configuration);
            string Templates = Path.Combine(Configuration.Directory, "Templates");
            string Export = Path.Combine(Configuration.Directory, "Export");
            Directory.CreateDirectory(Templates);
            List<string> Listed = new List<string>();

            foreach (ExportDocument Document in DM.GetDocumentList())
            {
                // The shipped template, from where the default looks, into a folder of the test's own.
                string Template = Path.Combine(Templates, Path.GetFileName(Document.TemplateFileName));
                File.Copy(Document.TemplateFileName, Template);
                Document.TemplateFileName = Template;
                Document.ExportDirectory = Export;
                DM.UpdateDocument(Document);
                using (new DialogDriver(Dialog => { Listed.AddRange(Find<ListBox>(Dialog, "DocumentslistBox").Items.Cast<string>()); Dialog.Close(); }))
                {
                    DM.SetPluginData(Document.ID, TM.GetAllClients(), TM.GetAllProjects(), TM.GetAllTasks(), TimeNotation.TwentyFour, DateNotation.International);
                    DM.CreateDocuments(Document.ID, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
                }
            }

            string Invoice = Path.Combine(Export, "Invoice Acme.doc");
            string Overview = Path.Combine(Export, "overview.doc");
            Assert.Equal(new[] { Invoice, Overview }, Listed);
            string[] InvoiceLines = File.ReadAllLines(Invoice);
            Assert.Contains("Acme", InvoiceLines);
            Assert.Contains("Period: 2026-03-01 - 2026-03-31", InvoiceLines);
            Assert.Contains("Website\t150\t50\t125", InvoiceLines);
            Assert.Contains("Hosting\t30\t50\t25", InvoiceLines);
            Assert.Contains("Total without VAT: 150", InvoiceLines);
            Assert.Contains("VAT: 30", InvoiceLines);
            Assert.Contains("Total with VAT: 180", InvoiceLines);
            string[] OverviewLines = File.ReadAllLines(Overview);
            Assert.Contains("Total time spent: 4:0", OverviewLines);
            Assert.Contains("Admin\tIntern\t60", OverviewLines);
            Assert.Contains("Acme\t180", OverviewLines);
            Assert.Contains("Support\tHosting\t30", OverviewLines);
            Assert.Contains("Mock-up\tDesign\tWebsite\t90", OverviewLines);
            Assert.DoesNotContain(OverviewLines, l => l.StartsWith("Later"));
            Assert.DoesNotContain(OverviewLines.Concat(InvoiceLines), l => l.Contains("#"));
        }
    }
}
