/*
 * Shows a dialog for managing a list of export projects and the custom fields they can use,
 * working on copies of the caller's data. The constructor clones the custom properties and the
 * project list, then builds a fixed catalog of standard fields grouped as general, client,
 * project, task category and task. The New, Edit and Wizard buttons pass the client list, project
 * list, custom properties and standard catalog to a child dialog; on OK its result is added to or
 * replaces an entry in the project list. After each change the combo box is rebuilt from that
 * list, so list and combo order always match. The caller reads the edited copies back through the
 * getters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.DataStructures;
namespace WordExportPlugin
{
    public class WordConfigurationForm : Form    {
        /// <summary>
        /// Clients and projects are kept by reference, but the custom properties and export project
        /// list are cloned, so edits here land on copies that the caller only sees through
        /// GetWordCustomProperties and GetWordExportProjectList. InitializeComponent must run
        /// before the combo box is filled, and the project list must be cloned before
        /// SetWordExprojectCombobox reads it.
        /// </summary>
        public WordConfigurationForm(ClientList ClienList, ProjectList ProjList, WordExportProjectList WordExpProjList, WordCustomProperties WordCustProp)
        {
            try
            {
                InitializeComponent();
                PList = ProjList;
                CList = ClienList;
                UsedWordCustomProperties = (WordCustomProperties)WordCustProp.Clone();
                WordExpProjectList = (WordExportProjectList)WordExpProjList.Clone();
                SetWordExprojectCombobox();
                
            }
            catch (Exception) { throw; }
            // Each BasicProperty pairs a display label with a lowercase key, for example "Client
            // City" with "clientcity". The five lists are handed unchanged to every
            // WordExportProjectForm and WordWizardForm opened from this dialog.
            this.WordStandardProperties = new WordStandardProperties();
            this.WordStandardProperties.StandardGeneralProperties = new BasicPropertyList();
            this.WordStandardProperties.StandardGeneralProperties.Add(new BasicProperty("Total Time Spend", "totaltimespent"));
            this.WordStandardProperties.StandardGeneralProperties.Add(new BasicProperty("Today", "currentdate"));
            this.WordStandardProperties.StandardGeneralProperties.Add(new BasicProperty("Start Date", "startdate"));
            this.WordStandardProperties.StandardGeneralProperties.Add(new BasicProperty("End Date", "enddate"));
            this.WordStandardProperties.StandardClientProperties = new BasicPropertyList();
            this.WordStandardProperties.StandardClientProperties.Add(new BasicProperty("Client Time Spend", "clienttimespent"));
            this.WordStandardProperties.StandardClientProperties.Add(new BasicProperty("Client Company Name", "clientcompanyname"));
            this.WordStandardProperties.StandardClientProperties.Add(new BasicProperty("Client Contact Person Given Name", "clientcontactpersongivenname"));
            this.WordStandardProperties.StandardClientProperties.Add(new BasicProperty("Client Contact Person Sur Name", "clientcontactpersonsurname"));
            this.WordStandardProperties.StandardClientProperties.Add(new BasicProperty("Client Street Name", "clientstreetname"));
            this.WordStandardProperties.StandardClientProperties.Add(new BasicProperty("Client Street Number", "clientstreetnumber"));
            this.WordStandardProperties.StandardClientProperties.Add(new BasicProperty("Client Zipcode", "clientzipcode"));
            this.WordStandardProperties.StandardClientProperties.Add(new BasicProperty("Client City", "clientcity"));
            this.WordStandardProperties.StandardClientProperties.Add(new BasicProperty("Client State", "clientstate"));
            this.WordStandardProperties.StandardClientProperties.Add(new BasicProperty("Client Country", "clientcountry"));
            this.WordStandardProperties.StandardClientProperties.Add(new BasicProperty("Client id", "clientid"));
            this.WordStandardProperties.StandardProjectProperties = new BasicPropertyList();
            this.WordStandardProperties.StandardProjectProperties.Add(new BasicProperty("Project Name", "projectname"));
            this.WordStandardProperties.StandardProjectProperties.Add(new BasicProperty("Project ID", "projectid"));
            this.WordStandardProperties.StandardProjectProperties.Add(new BasicProperty("Project Time Spend", "projecttimespent"));
            this.WordStandardProperties.StandardTaskCatProperties = new BasicPropertyList();
            this.WordStandardProperties.StandardTaskCatProperties.Add(new BasicProperty("Task Category Name", "taskcategoryname"));
            this.WordStandardProperties.StandardTaskCatProperties.Add(new BasicProperty("Task Category ID", "taskcategoryid"));
            this.WordStandardProperties.StandardTaskCatProperties.Add(new BasicProperty("Task Category Time Spend", "taskcategorytimespent"));
            this.WordStandardProperties.StandardTaskProperties = new BasicPropertyList();
            this.WordStandardProperties.StandardTaskProperties.Add(new BasicProperty("Task Name", "taskname"));
            this.WordStandardProperties.StandardTaskProperties.Add(new BasicProperty("Task ID", "taskid"));
            this.WordStandardProperties.StandardTaskProperties.Add(new BasicProperty("Task Start DateTime", "taskstartdate"));
            this.WordStandardProperties.StandardTaskProperties.Add(new BasicProperty("Task End DateTime", "taskenddate"));
            this.WordStandardProperties.StandardTaskProperties.Add(new BasicProperty("Task Time Spend", "tasktimespent"));
            this.WordStandardProperties.StandardTaskProperties.Add(new BasicProperty("Task Description", "taskdescription"));
        }

        /// <summary>
        /// Returns the working copy, including any lists replaced in CustomPropbutton_Click.
        /// </summary>
        public WordCustomProperties GetWordCustomProperties()
        {
            WordCustomProperties x;
            x = this.UsedWordCustomProperties;
            return x;
        }
        /// <summary>
        /// Returns the cloned list with all additions, edits and deletions made in this dialog.
        /// </summary>
        public WordExportProjectList GetWordExportProjectList()
        {
            WordExportProjectList x;
            x = this.WordExpProjectList;
            return x;
        }
        public WordExportProject GetWordExportProject()
        {
            WordExportProject x;
            x = this.SelectedWordExportProject;
            return x;
        }
        /// <summary>
        /// SelectPosition must be a valid index into the rebuilt list, or the Items indexer throws
        /// ArgumentOutOfRangeException. Edit relies on this overload because a replacement keeps
        /// the list length. For example, editing index 2 of 4 rebuilds four items and reselects
        /// index 2.
        /// </summary>
        public void SetWordExprojectCombobox(int SelectPosition)
        {
            WordExportProjectcomboBox.Items.Clear();
            WordExportProjectcomboBox.Items.AddRange(WordExpProjectList.ToArray());
            WordExportProjectcomboBox.SelectedItem = WordExportProjectcomboBox.Items[SelectPosition];
        }
        /// <summary>
        /// After an add or delete, the first item is selected, not the one just changed. On an
        /// empty list nothing is selected, so Edit and Delete then see a null SelectedItem and show
        /// their messages.
        /// </summary>
        public void SetWordExprojectCombobox()
        {
            WordExportProjectcomboBox.Items.Clear();
            WordExportProjectcomboBox.Items.AddRange(WordExpProjectList.ToArray());
            if (WordExportProjectcomboBox.Items.Count > 0)
            {
                WordExportProjectcomboBox.SelectedItem = WordExportProjectcomboBox.Items[0];
            }
        }

        private void InitializeComponent()
        {
            this.Okbutton = new System.Windows.Forms.Button();
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.WordExportProjectcomboBox = new System.Windows.Forms.ComboBox();
            this.CreateNewbutton = new System.Windows.Forms.Button();
            this.Editbutton = new System.Windows.Forms.Button();
            this.Deletebutton = new System.Windows.Forms.Button();
            this.CustomPropbutton = new System.Windows.Forms.Button();
            this.Wizardbutton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Okbutton
            // 
            this.Okbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Okbutton.Location = new System.Drawing.Point(290, 145);
            this.Okbutton.Name = "Okbutton";
            this.Okbutton.Size = new System.Drawing.Size(75, 23);
            this.Okbutton.TabIndex = 2;
            this.Okbutton.Text = "Ok";
            this.Okbutton.UseVisualStyleBackColor = true;
            this.Okbutton.Click += new System.EventHandler(this.Okbutton_Click);
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbutton.Location = new System.Drawing.Point(371, 145);
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.Cancelbutton.TabIndex = 3;
            this.Cancelbutton.Text = "Cancel";
            this.Cancelbutton.UseVisualStyleBackColor = true;
            // 
            // WordExportProjectcomboBox
            // 
            this.WordExportProjectcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WordExportProjectcomboBox.FormattingEnabled = true;
            this.WordExportProjectcomboBox.Location = new System.Drawing.Point(6, 19);
            this.WordExportProjectcomboBox.Name = "WordExportProjectcomboBox";
            this.WordExportProjectcomboBox.Size = new System.Drawing.Size(433, 21);
            this.WordExportProjectcomboBox.TabIndex = 18;
            this.WordExportProjectcomboBox.SelectedIndexChanged += new System.EventHandler(this.WordExportProjectcomboBox_SelectedIndexChanged);
            // 
            // CreateNewbutton
            // 
            this.CreateNewbutton.Location = new System.Drawing.Point(190, 61);
            this.CreateNewbutton.Name = "CreateNewbutton";
            this.CreateNewbutton.Size = new System.Drawing.Size(71, 23);
            this.CreateNewbutton.TabIndex = 19;
            this.CreateNewbutton.Text = " New";
            this.CreateNewbutton.UseVisualStyleBackColor = true;
            this.CreateNewbutton.Click += new System.EventHandler(this.CreateNewbutton_Click);
            // 
            // Editbutton
            // 
            this.Editbutton.Location = new System.Drawing.Point(280, 61);
            this.Editbutton.Name = "Editbutton";
            this.Editbutton.Size = new System.Drawing.Size(75, 23);
            this.Editbutton.TabIndex = 20;
            this.Editbutton.Text = "Edit";
            this.Editbutton.UseVisualStyleBackColor = true;
            this.Editbutton.Click += new System.EventHandler(this.Editbutton_Click);
            // 
            // Deletebutton
            // 
            this.Deletebutton.Location = new System.Drawing.Point(367, 61);
            this.Deletebutton.Name = "Deletebutton";
            this.Deletebutton.Size = new System.Drawing.Size(75, 23);
            this.Deletebutton.TabIndex = 21;
            this.Deletebutton.Text = "Delete";
            this.Deletebutton.UseVisualStyleBackColor = true;
            this.Deletebutton.Click += new System.EventHandler(this.Deletebutton_Click);
            // 
            // CustomPropbutton
            // 
            this.CustomPropbutton.Location = new System.Drawing.Point(290, 105);
            this.CustomPropbutton.Name = "CustomPropbutton";
            this.CustomPropbutton.Size = new System.Drawing.Size(153, 23);
            this.CustomPropbutton.TabIndex = 22;
            this.CustomPropbutton.Text = "Custom Properties";
            this.CustomPropbutton.UseVisualStyleBackColor = true;
            this.CustomPropbutton.Click += new System.EventHandler(this.CustomPropbutton_Click);
            // 
            // Wizardbutton
            // 
            this.Wizardbutton.Location = new System.Drawing.Point(6, 61);
            this.Wizardbutton.Name = "Wizardbutton";
            this.Wizardbutton.Size = new System.Drawing.Size(75, 23);
            this.Wizardbutton.TabIndex = 23;
            this.Wizardbutton.Text = "Wizard";
            this.Wizardbutton.UseVisualStyleBackColor = true;
            this.Wizardbutton.Click += new System.EventHandler(this.Wizardbutton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.WordExportProjectcomboBox);
            this.groupBox1.Controls.Add(this.Wizardbutton);
            this.groupBox1.Controls.Add(this.CreateNewbutton);
            this.groupBox1.Controls.Add(this.Editbutton);
            this.groupBox1.Controls.Add(this.Deletebutton);
            this.groupBox1.Location = new System.Drawing.Point(1, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(453, 92);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Word Projects";
            // 
            // WordConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 180);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CustomPropbutton);
            this.Controls.Add(this.Cancelbutton);
            this.Controls.Add(this.Okbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WordConfigurationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Word Configuration";
            this.Load += new System.EventHandler(this.WordConfigurationForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when called from Dispose rather than a finalizer, then
            // lets the base form release its own resources.
            if (disposing) { if (components != null) { components.Dispose(); } }
            base.Dispose(disposing);
        }
        private void SelectExportLocationbutton_Click(object sender, EventArgs e)
        {
           
        }

        private void SelectTemplatebutton_Click(object sender, EventArgs e)
        {
           
        }

        private void Okbutton_Click(object sender, EventArgs e)
        {
            
        }

        private void CreateNewbutton_Click(object sender, EventArgs e)
        {
            // Opens the project dialog on a new, empty WordExportProject; only an OK result
            // appends it to the list.
            WordExportProjectForm xwepropf = null;
            xwepropf = new WordExportProjectForm(new WordExportProject() , this.CList, this.PList,this.UsedWordCustomProperties,this.WordStandardProperties);
            if (xwepropf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.WordExpProjectList.Add(xwepropf.GetSelectedWordExportProject());
                SetWordExprojectCombobox();

            }
        }

        private void Editbutton_Click(object sender, EventArgs e)
        {
            WordExportProjectForm xwepropf;
            WordExportProject wexpproj = null;
            xwepropf = null;
            // The combo box items are filled from WordExpProjectList in the same order, so
            // SelectedIndex also indexes the list.
            wexpproj = WordExportProjectcomboBox.SelectedItem as WordExportProject;
            if (wexpproj == null)
            {
                MessageBox.Show("No project selected");
                this.DialogResult = DialogResult.None;
                return;

            }
            // The selected project object is passed in directly, so whether it is changed in place
            // depends on WordExportProjectForm. The list entry is reassigned from
            // GetSelectedWordExportProject either way.
            xwepropf = new WordExportProjectForm(WordExportProjectcomboBox.SelectedItem as WordExportProject, this.CList, this.PList, this.UsedWordCustomProperties,this.WordStandardProperties);
            if (xwepropf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                WordExpProjectList[WordExportProjectcomboBox.SelectedIndex] = xwepropf.GetSelectedWordExportProject();
                
                // The argument is read before the method clears the items, so the old position is
                // passed in and the edited project stays selected.
                SetWordExprojectCombobox(WordExportProjectcomboBox.SelectedIndex);
               
            }
        }

        /// <summary>
        /// Deletion needs a selected project and a Yes answer. Removal uses SelectedIndex, relying
        /// on the same list and combo order that Edit uses.
        /// </summary>
        private void Deletebutton_Click(object sender, EventArgs e)
        {
            string message;
            string title = null;
            message = null;
            if (this.WordExportProjectcomboBox.SelectedItem as WordExportProject == null)
            {
                MessageBox.Show("No Project selected please Select a project.");
                return;
            }
            title = "Delete Word Project";
            message = "Are you sure you want to delete the project " + (WordExportProjectcomboBox.SelectedItem as WordExportProject).Name + " ?";
            if (MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {
                // For example, removing index 1 of 3 leaves two projects, and the rebuild selects
                // index 0.
                this.WordExpProjectList.RemoveAt(WordExportProjectcomboBox.SelectedIndex);
                SetWordExprojectCombobox();
            }
        }

        private void CustomPropbutton_Click(object sender, EventArgs e)
        {

            CustomPropertiesForm x = null;
            // Passes the five current custom property lists of the working copy to the editor.
            x = new CustomPropertiesForm(this.UsedWordCustomProperties.TaskCustomProperties, this.UsedWordCustomProperties.TaskCategoryCustomProperties, this.UsedWordCustomProperties.ProjectCustomProperties, this.UsedWordCustomProperties.ClientCustomProperties, this.UsedWordCustomProperties.GeneralCustomProperties);
            if (x.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only an OK result reassigns the five lists; any other result leaves the working
                // copy as it was.
                this.UsedWordCustomProperties.TaskCustomProperties = x.GetTaskCustomPropertiesList();
                this.UsedWordCustomProperties.TaskCategoryCustomProperties = x.GetTaskCatCustomPropertiesList();
                this.UsedWordCustomProperties.ProjectCustomProperties = x.GetProjectCustomPropertiesList();
                this.UsedWordCustomProperties.ClientCustomProperties = x.GetClientCustomPropertiesList();
                this.UsedWordCustomProperties.GeneralCustomProperties = x.GetGeneralCustomPropertiesList();

            }
        }

        private void Wizardbutton_Click(object sender, EventArgs e)
        {
            WordWizardForm xwew = null;
            // Unlike New, the wizard also receives the current project list. On OK the project it
            // built is appended and the first item reselected.
            xwew = new WordWizardForm(this.CList, this.PList, this.UsedWordCustomProperties, this.WordExpProjectList,this.WordStandardProperties);
            if (xwew.ShowDialog() == DialogResult.OK)
            {
                WordExpProjectList.Add(xwew.GetWordExportProject());
                SetWordExprojectCombobox();
            }
        }

        private void WordConfigurationForm_Load(object sender, EventArgs e)
        {

        }

        private void WordExportProjectcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Working copy of the custom properties, cloned in the constructor and returned by
        /// GetWordCustomProperties.
        /// </summary>
        private WordCustomProperties UsedWordCustomProperties;
        private WordExportProject SelectedWordExportProject;
        /// <summary>
        /// Fixed catalog built in the constructor and shared with every child dialog.
        /// </summary>
        private WordStandardProperties WordStandardProperties;

        private Button CustomPropbutton;
        private Button Wizardbutton;
        private ComboBox WordExportProjectcomboBox;
        private Button Editbutton;
        private Button Deletebutton;
        private Button CreateNewbutton;
        private GroupBox groupBox1;
        /// <summary>
        /// Cloned export projects, kept in the same order as the combo box items.
        /// </summary>
        private WordExportProjectList WordExpProjectList;
        private Button Okbutton;
        private Button Cancelbutton;
        /// <summary>
        /// The caller's project and client lists, passed through to child dialogs without cloning.
        /// </summary>
        private ProjectList PList;
        private ClientList CList;
        private System.ComponentModel.Container components;

    }
}
