/*
 * The main window's "Projects" page: the clients with their projects and task categories (projects
 * without a client under their own node), and adding, editing and deleting the selected item
 * through the TaskManager. Each change is saved and raised as ClientorProjectorTaskCategoryChanged,
 * and also as TaskChanged when tasks went with it. The Light version keeps to its limits of
 * projects and of task categories a project.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Forms;

namespace IxlaVo.ProgramName1.Objects.Controls
{
    public class ClientProjectTaskCatTreeControl : UserControl
    {
        public delegate void ClientorProjectorTaskChangedHandler();
        public event ClientorProjectorTaskChangedHandler ClientorProjectorTaskCategoryChanged;
        public delegate void TaskChangedHandler();
        public event TaskChangedHandler TaskChanged;

        private TaskManager TaskManager;
        private RunTypeManager RunTypeManager;
        private MainConfiguration MainConfiguration;
        private TreeView treeView;

        /// <summary>
        /// The node that holds the projects without a client.
        /// </summary>
        private const string NoClientNodeName = "Projects With no Client";

        public ClientProjectTaskCatTreeControl()
        {
            treeView = new TreeView();
            treeView.Dock = DockStyle.Fill;
            treeView.HideSelection = false;
            treeView.NodeMouseClick += delegate(object sender, TreeNodeMouseClickEventArgs e) { treeView.SelectedNode = e.Node; };
            treeView.NodeMouseDoubleClick += delegate { EditSelectedItem(); };
            ToolStrip Buttons = new ToolStrip();
            Buttons.Items.Add("Add Client", null, delegate { AddClient(); });
            Buttons.Items.Add("Add", null, delegate { AddSelectedItem(); });
            Buttons.Items.Add("Edit", null, delegate { EditSelectedItem(); });
            Buttons.Items.Add("Delete", null, delegate { DeleteSelectedItem(); });
            Controls.Add(treeView);
            Controls.Add(Buttons);
        }

        public void Set(TaskManager TaskManager, RunTypeManager RunTypeManager, MainConfiguration MainConfiguration)
        {
            this.TaskManager = TaskManager;
            this.RunTypeManager = RunTypeManager;
            this.MainConfiguration = MainConfiguration;
            FillTree();
        }

        /// <summary>
        /// Rebuilds the tree; each node's Tag is its Client, Project or TaskCategory.
        /// </summary>
        private void FillTree()
        {
            ClientList Clients = TaskManager.GetAllClients();
            ProjectList Projects = TaskManager.GetAllProjects();
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            foreach (Client Client in Clients)
                AddProjectNodes(treeView.Nodes.Add(Client.CompanyName), Client, Projects.GetProjects(Client.ProjectIdList));
            AddProjectNodes(treeView.Nodes.Add(NoClientNodeName), null, Projects.GetProjects(Clients.GetUnassignedProjectIDS(Projects)));
            treeView.ExpandAll();
            treeView.EndUpdate();
        }

        private void AddProjectNodes(TreeNode ClientNode, Client Client, ProjectList Projects)
        {
            ClientNode.Tag = Client;
            foreach (Project Project in Projects)
            {
                TreeNode ProjectNode = ClientNode.Nodes.Add(Project.Name);
                ProjectNode.Tag = Project;
                foreach (TaskCategory TaskCategory in Project.TCL)
                {
                    TreeNode CategoryNode = ProjectNode.Nodes.Add(TaskCategory.Name);
                    CategoryNode.Tag = TaskCategory;
                    CategoryNode.ForeColor = TaskCategory.TextColor.GetColor();
                    CategoryNode.BackColor = TaskCategory.FillColor.GetColor();
                }
            }
        }

        /// <summary>
        /// Adds below the selected item: a task category to a project (or beside a task category),
        /// a project to a client or to the projects without a client, and a client when nothing
        /// is selected.
        /// </summary>
        public void AddSelectedItem()
        {
            TreeNode Selected = treeView.SelectedNode;
            if (Selected == null)
                AddClient();
            else if (Selected.Tag is TaskCategory)
                AddTaskCategory((Selected.Tag as TaskCategory).Projectid);
            else if (Selected.Tag is Project)
                AddTaskCategory((Selected.Tag as Project).id);
            else
                AddProject(Selected.Tag as Client);
        }

        public void EditSelectedItem()
        {
            TreeNode Selected = treeView.SelectedNode;
            if (Selected == null || Selected.Tag == null)
                return;
            if (Selected.Tag is Client)
            {
                ClientForm Form = new ClientForm((Selected.Tag as Client).Clone() as Client);
                if (Form.ShowDialog() == DialogResult.OK)
                {
                    TaskManager.EditClient(Form.Client);
                    Changed(false);
                }
            }
            else if (Selected.Tag is Project)
            {
                ProjectForm Form = new ProjectForm(TaskManager.GetProject((Selected.Tag as Project).id));
                if (Form.ShowDialog() == DialogResult.OK)
                {
                    TaskManager.EditProject(Form.Project);
                    Changed(false);
                }
            }
            else
            {
                TaskCategoryForm Form = new TaskCategoryForm((Selected.Tag as TaskCategory).Clone() as TaskCategory);
                if (Form.ShowDialog() == DialogResult.OK)
                {
                    TaskManager.EditTaskCategory(Form.TaskCategory);
                    Changed(false);
                }
            }
        }

        /// <summary>
        /// Deletes the selected client (its projects stay, without a client), project (with its
        /// task categories and tasks) or task category (with its tasks), after asking.
        /// </summary>
        public void DeleteSelectedItem()
        {
            TreeNode Selected = treeView.SelectedNode;
            if (Selected == null || Selected.Tag == null)
                return;
            if (MessageBox.Show("Delete \"" + Selected.Text + "\"?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            if (Selected.Tag is Client)
            {
                TaskManager.DeleteClient((Selected.Tag as Client).id);
                Changed(false);
            }
            else if (Selected.Tag is Project)
            {
                TaskManager.DeleteProject((Selected.Tag as Project).id);
                Changed(true);
            }
            else
            {
                TaskCategory TaskCategory = Selected.Tag as TaskCategory;
                TaskManager.DeleteTaskCategory(TaskCategory.Projectid, TaskCategory.id);
                Changed(true);
            }
        }

        private void AddClient()
        {
            ClientForm Form = new ClientForm(new Client());
            if (Form.ShowDialog() == DialogResult.OK)
            {
                TaskManager.AddClient(Form.Client);
                Changed(false);
            }
        }

        private void AddProject(Client Client)
        {
            if (RunTypeManager.GetCurrentRunType() == RunTypes.Light && TaskManager.GetNumberOfProjects() >= RunTypeManager.LightNroffProjects)
            {
                MessageBox.Show("Maximum number of projects reached. This version only allows " + RunTypeManager.LightNroffProjects.ToString()
                    + " projects.\n Delete a project or buy the whole version if you want to add a new one.");
                return;
            }
            ProjectForm Form = new ProjectForm(new Project());
            if (Form.ShowDialog() == DialogResult.OK)
            {
                int Projectid = TaskManager.AddProject(Form.Project);
                if (Client != null && Projectid > 0)
                {
                    Client = Client.Clone() as Client;
                    Client.ProjectIdList.Add(Projectid);
                    TaskManager.EditClient(Client);
                }
                Changed(false);
            }
        }

        private void AddTaskCategory(int Projectid)
        {
            if (RunTypeManager.GetCurrentRunType() == RunTypes.Light && TaskManager.GetNumberOfTaskCategorys(Projectid) >= RunTypeManager.lightNroffTaskCategorys)
            {
                MessageBox.Show("Maximum number of task categories reached. This version only allows " + RunTypeManager.lightNroffTaskCategorys.ToString()
                    + " task categories a project.\n Delete a task category or buy the whole version if you want to add a new one.");
                return;
            }
            TaskCategory TaskCategory = new TaskCategory(Projectid, -1, "");
            TaskCategory.FillColor = new PrememberColor(Color.LightSteelBlue);
            TaskCategory.LineColor = new PrememberColor(Color.SteelBlue);
            TaskCategory.TextColor = new PrememberColor(Color.Black);
            TaskCategoryForm Form = new TaskCategoryForm(TaskCategory);
            if (Form.ShowDialog() == DialogResult.OK)
            {
                TaskManager.AddTaskCategory(Projectid, Form.TaskCategory);
                Changed(false);
            }
        }

        /// <summary>
        /// Saves the lists, shows the change and tells the host.
        /// </summary>
        private void Changed(bool TasksChanged)
        {
            TaskManager.SaveClients();
            TaskManager.SaveProjectAndTaskCategories();
            if (TasksChanged)
                TaskManager.SaveTasks();
            FillTree();
            if (ClientorProjectorTaskCategoryChanged != null)
                ClientorProjectorTaskCategoryChanged();
            if (TasksChanged && TaskChanged != null)
                TaskChanged();
        }
    }
}
