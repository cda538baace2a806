/*
 * Cascading picker in which a chosen client narrows the projects and a chosen project narrows the
 * task categories, using three drop-down lists. Set stores a client list and a project list, then
 * InitializeControls fills the client list, adds an extra "Unassigned Projects" entry and selects
 * the first client. Each SelectedIndexChanged handler clears and refills the list below it. A
 * client's ProjectIdList is resolved against the stored project list, and a project's TCL becomes
 * the category list. The category handler raises TaskCategorySelectedItemChanged, and the
 * SetSelected methods drive the same cascade by matching ids.
 */
using System;
using System.Collections.Generic;
using IxlaVo.ProgramName1.Objects.DataStructures;
using System.Windows.Forms;

namespace IxlaVo.ProgramName1.Objects.Controls
{
    public partial class ClientProjectTaskCatPickerControl : UserControl
    {

        #region fields
        /// <summary>
        /// Source of the client list; stays null until Set is called, and InitializeControls does
        /// nothing while it is null.
        /// </summary>
        ClientList SelectedClientList;
        
        
        /// <summary>
        /// When true, the first task category is picked as soon as a project's categories are
        /// loaded; the constructor sets it to true.
        /// </summary>
        public bool SelectAutomaticFirstTaskCategory;
        /// <summary>
        /// Project pool used both to build the unassigned entry and to turn a client's project ids
        /// into Project objects.
        /// </summary>
        ProjectList SelectedProjectList;


        #endregion

        #region constructors

        public ClientProjectTaskCatPickerControl()
            : base()
        {
            // If designer setup throws, the partly built control is disposed before the exception
            // is rethrown.
            try
            {
                InitializeComponent();
                SelectAutomaticFirstTaskCategory = true;
            }
            catch (Exception ex)
            {
                this.Dispose();
                throw ex;
            }
        }

        #endregion

        #region events

        public delegate void TaskCategorySelectedItemChangedHandler(TaskCategory SelectedTaskCategory);

        public event TaskCategorySelectedItemChangedHandler TaskCategorySelectedItemChanged;

        /// <summary>
        /// The delegate is copied to a local first, so a handler removed between the null check and
        /// the call cannot cause a null invocation.
        /// </summary>
        protected void raise_TaskCategorySelectedItemChanged(TaskCategory SelectedTaskCategory)
        {
            TaskCategorySelectedItemChangedHandler Handler = TaskCategorySelectedItemChanged;
            if (Handler != null)
            {
                Handler(SelectedTaskCategory);
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Both lists must be stored before InitializeControls runs, because it returns early if
        /// either one is null.
        /// </summary>
        public void Set( ClientList ClientList,ProjectList ProjectList)
        {
            SelectedProjectList = ProjectList;
            SelectedClientList = ClientList;
            InitializeControls();
        }

        public TaskCategory GetSeletedTaskCategory()
        {
            return TaskCatcomboBox.SelectedItem as TaskCategory;
        }

        public Project GetSeletedProject()
        {
            return ProjectcomboBox.SelectedItem as Project;
        }

        public void SetProjectVisible(bool Visible)
        {
            ProjectcomboBox.Visible = Visible;
            label1.Visible = Visible;
        }

        public void SetTaskCatagoryVisible(bool Visible)
        {
            TaskCatcomboBox.Visible = Visible;
            label2.Visible = Visible;
        }


        /// <summary>
        /// Selecting client 0 fires ClientcomboBox_SelectedIndexChanged, which loads that client's
        /// projects and selects the first one, which in turn loads its categories. Items are
        /// appended without clearing first, so a second call adds the clients and another
        /// unassigned entry again.
        /// </summary>
        public void InitializeControls()
        {
            Client UnassignedClient = null;
            if (SelectedClientList == null)
            {
                return;
            }             
            if (SelectedProjectList == null)
            {
                return;
            }
                
            ClientcomboBox.Items.AddRange(SelectedClientList.ToArray());
            // The pseudo-client has no projects of its own; its ProjectIdList is whatever
            // GetUnassignedProjectIDS returns, so choosing it lists those projects.
            UnassignedClient = new Client();
            UnassignedClient.CompanyName = "Unassigned Projects";
            UnassignedClient.ProjectIdList = SelectedClientList.GetUnassignedProjectIDS(SelectedProjectList);
            ClientcomboBox.Items.Add(UnassignedClient);


            // The unassigned entry was just added, so this count is at least 1 whenever execution
            // gets here.
            if (ClientcomboBox.Items.Count > 0)
            {
                if (ClientcomboBox.Items.Count > 0)
                {
                    ClientcomboBox.SelectedItem = ClientcomboBox.Items[0];
                }


                if (SelectedProjectList.Count > 0)
                {
                    if (ProjectcomboBox.Items.Count >0)
                    {
                        ProjectcomboBox.SelectedItem = ProjectcomboBox.Items[0];
                    }
                    
                    // Only the first project in the pool is checked for categories here, not the
                    // project that is currently shown.
                    if (SelectedProjectList[0].TCL.Count > 0)
                    {
                        if (SelectAutomaticFirstTaskCategory)
                        {
                            if (SelectedProjectList.Count > 0)
                            {
                                if (SelectedProjectList[0].TCL.Count > 0)
                                {
                                    TaskCatcomboBox.SelectedIndex = TaskCatcomboBox.Items.Count > 0 ? 0 : -1;
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The loop does not stop at the first hit, so if two clients share an id the later one
        /// ends up selected; -1 is treated as no selection.
        /// </summary>
        public void SetSelectedClient(int ClientID)
        {
            if (ClientID == -1)
            {
                return;
            }

            for (int CI = 0 ; CI < ClientcomboBox.Items.Count; CI++)
            {
                if ((ClientcomboBox.Items[CI] as Client).id == ClientID)
                {
                    ClientcomboBox.SelectedItem = ClientcomboBox.Items[CI];

                }

            }
        }

        public void SetSelectedClient(Client client)
        {
            if (client == null)
            {
                return;
            }

            SetSelectedClient(client.id);
        }


        /// <summary>
        /// Picks the first client, in list order, whose ProjectIdList contains the id, and returns
        /// whether one was found. Selecting it refills the project list through the client handler.
        /// </summary>
        public bool SetSelectedClientBasedOnProjectID(int ProjectID)
        {
            if (ProjectID == -1)
            {
                return false;
            }

            for (int CLCounter = 0; CLCounter < ClientcomboBox.Items.Count; CLCounter++)
            {
                for (int pidlcounter = 0; pidlcounter < (ClientcomboBox.Items[CLCounter] as Client).ProjectIdList.Count; pidlcounter++)
                {
                    if ( (ClientcomboBox.Items[CLCounter] as Client).ProjectIdList[pidlcounter] == ProjectID)
                    {
                        ClientcomboBox.SelectedIndex = CLCounter;
                        return true;
                    }

                }

            }

            return false;
        }
        
        public void SetSelectedProject(int ProjectID)
        {
            if (ProjectID == -1)
            {
                return;
            }

            // The owning client must be selected first, because the project list only holds that
            // client's projects; if no client owns the id, nothing changes.
            if (SetSelectedClientBasedOnProjectID(ProjectID))
            {

                for (int CI = 0; CI < ProjectcomboBox.Items.Count; CI++)
                {
                    if ((ProjectcomboBox.Items[CI] as Project).id == ProjectID)
                    {
                        ProjectcomboBox.SelectedItem = ProjectcomboBox.Items[CI];

                    }

                }
            }
        }

        public void SetSelectedProject(Project Proj)
        {
            if (Proj == null)
            {
                return;
            }

            SetSelectedProject(Proj.id);
        }


        /// <summary>
        /// Searches only the categories currently loaded for the selected project, so a category of
        /// another project is not found.
        /// </summary>
        public void SetSelectedTaskCategory(int TaskCatid)
        {
            if (TaskCatid == -1)
            {
                return;
            }

            for (int CI = 0; CI < TaskCatcomboBox.Items.Count; CI++)
            {
                if ((TaskCatcomboBox.Items[CI] as TaskCategory).id == TaskCatid)
                {
                    TaskCatcomboBox.SelectedItem = TaskCatcomboBox.Items[CI];

                }
            }
        }

        /// <summary>
        /// Same matching as the id overload, comparing against TaskCat.id; a null argument is
        /// ignored.
        /// </summary>
        public void SetSelectedTaskCategory(TaskCategory TaskCat)
        {
            if (TaskCat == null)
            {
                return;
            }

            for (int CI = 0; CI < TaskCatcomboBox.Items.Count; CI++)
            {
                if ((TaskCatcomboBox.Items[CI] as TaskCategory).id == TaskCat.id)
                {
                    TaskCatcomboBox.SelectedItem = TaskCatcomboBox.Items[CI];

                }
            }
        }

        #endregion
        
        #region WindowsGeneratedCode

        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }

            }
            else
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Lays out the client, project and category drop-downs top to bottom with their labels,
        /// and wires the three SelectedIndexChanged handlers that form the cascade.
        /// </summary>
        private void InitializeComponent()
        {

            this.ProjectcomboBox = new System.Windows.Forms.ComboBox();
            this.TaskCatcomboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ClientcomboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ProjectcomboBox
            // 
            this.ProjectcomboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProjectcomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ProjectcomboBox.FormattingEnabled = true;
            this.ProjectcomboBox.Location = new System.Drawing.Point(96, 34);
            this.ProjectcomboBox.Name = "ProjectcomboBox";
            this.ProjectcomboBox.Size = new System.Drawing.Size(199, 21);
            this.ProjectcomboBox.TabIndex = 1;
            this.ProjectcomboBox.SelectedIndexChanged += new System.EventHandler(ProjectcomboBox_SelectedIndexChanged);
            // 
            // TaskCatcomboBox
            // 
            this.TaskCatcomboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TaskCatcomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TaskCatcomboBox.FormattingEnabled = true;
            this.TaskCatcomboBox.Location = new System.Drawing.Point(96, 61);
            this.TaskCatcomboBox.Name = "TaskCatcomboBox";
            this.TaskCatcomboBox.Size = new System.Drawing.Size(199, 21);
            this.TaskCatcomboBox.TabIndex = 2;
            this.TaskCatcomboBox.SelectedIndexChanged += new System.EventHandler(TaskCatcomboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Project";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Task Category";
            // 
            // ClientcomboBox
            // 
            this.ClientcomboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientcomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ClientcomboBox.FormattingEnabled = true;
            this.ClientcomboBox.Location = new System.Drawing.Point(95, 7);
            this.ClientcomboBox.Name = "ClientcomboBox";
            this.ClientcomboBox.Size = new System.Drawing.Size(199, 21);
            this.ClientcomboBox.TabIndex = 0;
            this.ClientcomboBox.SelectedIndexChanged += new System.EventHandler(ClientcomboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Client";
            // 
            // ClientProjectTaskCatPickerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ClientcomboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TaskCatcomboBox);
            this.Controls.Add(this.ProjectcomboBox);
            this.Name = "ClientProjectTaskCatPickerControl";
            this.Size = new System.Drawing.Size(297, 89);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        private ComboBox ProjectcomboBox;
        private ComboBox TaskCatcomboBox;
        private Label label1;
        private Label label2;
        private ComboBox ClientcomboBox;
        private Label label3;

        #endregion

        /// <summary>
        /// The selection is reset and the categories cleared before any check, so a missing project
        /// or a null TCL leaves the category list empty.
        /// </summary>
        private void ProjectcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            TaskCatcomboBox.SelectedItem = null;
            TaskCatcomboBox.Items.Clear();
            if (ProjectcomboBox.SelectedItem == null)
            {
                return;
            }

            if ((ProjectcomboBox.SelectedItem as Project).TCL == null)
            {
                return;
            }

            TaskCatcomboBox.Items.AddRange((ProjectcomboBox.SelectedItem as Project).TCL.ToArray());//add them

            // Selecting item 0 fires TaskCatcomboBox_SelectedIndexChanged, so listeners learn the
            // new category at once.
            if (SelectAutomaticFirstTaskCategory)
            {
                if (TaskCatcomboBox.Items.Count >=1)
                {
                    TaskCatcomboBox.SelectedItem = TaskCatcomboBox.Items[0];
                }
            }
        }

        /// <summary>
        /// Clearing the projects also empties the categories only through the project handler. A
        /// client whose ProjectIdList is null leaves the project list empty.
        /// </summary>
        private void ClientcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProjectcomboBox.SelectedItem = null;
            ProjectcomboBox.Items.Clear();
            if (ClientcomboBox.SelectedItem == null)
            {
                return;
            }

            if ((ClientcomboBox.SelectedItem as Client).ProjectIdList == null)
            {
                return;
            }

            ProjectcomboBox.Items.AddRange(SelectedProjectList.GetProjects((ClientcomboBox.SelectedItem as Client).ProjectIdList).ToArray());
  
            // Unlike categories, the first project is always selected, whatever
            // SelectAutomaticFirstTaskCategory is set to.
            if (ProjectcomboBox.Items.Count >= 1)
            {
                ProjectcomboBox.SelectedItem = ProjectcomboBox.Items[0];
            }
        }

        private void TaskCatcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the category list is reset to no selection, handlers receive null here.
            raise_TaskCategorySelectedItemChanged(GetSeletedTaskCategory());
        }

    }
}
