/*
 * A modal dialog edits a copy of a Word export project: its name, export type, template file,
 * export folder, the client, project or task category selection, and four table layouts. The
 * constructor clones the given project and loads its values into fields and controls. The user
 * changes them through the combo box, the two Select buttons and the four Edit Table buttons, and
 * each of those buttons keeps its TableForm result only on OK. The Ok button validates the working
 * values and, if they pass, builds a new WordExportProject from them; if they fail it resets
 * DialogResult so the dialog stays open. After the dialog closes, callers read the result through
 * GetSelectedWordExportProject.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.Forms;
using Enums = IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace WordExportPlugin
{
	/// <summary>
	/// Summary description for WordExportProjectForm.
	/// </summary>
	public class WordExportProjectForm : System.Windows.Forms.Form
	{
        private bool IgnoreNodeCheckboxChanged;

        /// <summary>
        /// These are the working values for the template path and export folder. Only the
        /// constructor and the two Select buttons change them, and Okbutton_Click validates these
        /// fields rather than the disabled text boxes.
        /// </summary>
        private string TemplateFilename;
        private string ExportDirectory;

        /// <summary>
        /// Holds the constructor's clone until Ok succeeds, and after that the newly built project.
        /// </summary>
        private WordExportProject SelectedWordExportProject;

        /// <summary>
        /// These table layouts come from the project in the constructor. The matching Edit Table
        /// button replaces one when its TableForm returns OK, and Okbutton_Click writes all four
        /// back.
        /// </summary>
        private TableProperties TaskTableProperties;
        private TableProperties TaskCatTableProperties;
        private TableProperties ProjectTableProperties;
        private TableProperties ClientTableProperties;
        /// <summary>
        /// This set and WordStandardProperties come from the constructor parameters, not from the
        /// project. The Edit Table handlers combine them into the property list each TableForm
        /// offers.
        /// </summary>
        private WordCustomProperties WordCustomProperties;
        private CustomPropertyList GeneralCustomProperties;
        private CustomPropertyList ProjectCustomProperties;
        private CustomPropertyList TaskCategoryCustomProperties;
        private CustomPropertyList TaskCustomProperties;

        private WordStandardProperties WordStandardProperties;

        private System.Windows.Forms.Button Exportbutton;
        private System.Windows.Forms.Button EditProjectbutton;
        private System.Windows.Forms.Button EditTaskCatbutton;
        private System.Windows.Forms.Button EditTaskbutton;
        private System.Windows.Forms.ComboBox ExportTypecomboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ExportLoctextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TemplateFiletextBox;
        private System.Windows.Forms.Button Okbutton;
        private System.Windows.Forms.Button Cancelbutton;
        private System.Windows.Forms.Button Templatebutton;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox NametextBox;
        private System.Windows.Forms.Button EditClientbutton;
        private System.Windows.Forms.Label ClientProjecttaskcategorieslabel;
        private ClientProjectTaskCategorySelectTreeviewControl ClientProjectTaskcattreeView;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Returns the untouched clone if the dialog was cancelled or Ok failed validation, and the
        /// project built in Okbutton_Click after a successful Ok.
        /// </summary>
        public WordExportProject GetSelectedWordExportProject()
        {
            return (this.SelectedWordExportProject);
        }

		/// <summary>
		/// Loads the dialog from a clone of the given project. The client and project lists feed
		/// the selection tree view, and the two property sets become the choices offered by the
		/// table editors.
		/// </summary>
		public WordExportProjectForm(WordExportProject WordExportProj, ClientList ClienList, ProjectList ProjList, 
            WordCustomProperties WordCustomProperties, WordStandardProperties WordStandardProperties)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            IgnoreNodeCheckboxChanged = false;
           
            SelectedWordExportProject = WordExportProj.Clone() as WordExportProject;
            // Binding the enum values makes each item's text its enum name, and every Enum.Parse
            // call on ExportTypecomboBox.Text depends on that.
            ExportTypecomboBox.DataSource = Enum.GetValues(typeof(Enums.ExportTypes));
            
            ClientProjectTaskcattreeView.SetClientList(ClienList);
            ClientProjectTaskcattreeView.SetProjectList(ProjList);

            //Loop through the exporttype combobox to find the right type
             for(int i=0;i<ExportTypecomboBox.Items.Count;i++)
            {
                // Items are matched by enum name, so an Overview project selects the item whose
                // text is "Overview". When this changes the index, SelectedIndexChanged is raised
                // and its handler also runs.
                if (ExportTypecomboBox.Items[i].ToString() == Enum.GetName(typeof(Enums.ExportTypes),SelectedWordExportProject.SelectedExportType))
                {
                    ExportTypecomboBox.SelectedIndex = i;
                    ClientProjectTaskcattreeView.setexporttype(SelectedWordExportProject.SelectedExportType);
                }
            }

        

            //Store Woreexport values 
            NametextBox.Text = SelectedWordExportProject.Name;
            // All field loading happens before the Overview early return below. If it were moved
            // after that check, Overview projects would be left half-loaded.
            ExportDirectory = SelectedWordExportProject.ExportDirectory;
            TemplateFilename = SelectedWordExportProject.TemplateFile;
            this.TaskTableProperties = SelectedWordExportProject.TaskTableProperties;
            this.TaskCatTableProperties = SelectedWordExportProject.TaskCatTableProperties;
            this.ProjectTableProperties = SelectedWordExportProject.ProjectTableProperties;
            this.ClientTableProperties = SelectedWordExportProject.ClientTableProperties;
            // The "this." prefix is needed because these constructor parameters have the same
            // names as the fields.
            this.WordCustomProperties = WordCustomProperties;
            this.WordStandardProperties = WordStandardProperties;
            

            TemplateFiletextBox.Text = TemplateFilename;
            ExportLoctextBox.Text = ExportDirectory;

            // Restores the earlier selection; Okbutton_Click reads idlist1 and idlist2 back from
            // the tree view.
            ClientProjectTaskcattreeView.SetSelectedids(SelectedWordExportProject.idlist1, SelectedWordExportProject.idlist2);

            //view the right controls
            if (SelectedWordExportProject.SelectedExportType == Enums.ExportTypes.Overview)
            {
                ClientProjecttaskcategorieslabel.Visible = false;
                ClientProjectTaskcattreeView.Visible = false;
                return;
            }

            ClientProjectTaskcattreeView.Visible = true;
            ClientProjecttaskcategorieslabel.Visible = true;
            // Any export type other than these three leaves the label text unchanged.
            switch (SelectedWordExportProject.SelectedExportType)
            {
                case Enums.ExportTypes.Client:
                    ClientProjecttaskcategorieslabel.Text = "Clients To Export :";
                    break;
                case Enums.ExportTypes.Project:
                    ClientProjecttaskcategorieslabel.Text = "Projects To Export :";
                    break;
                case Enums.ExportTypes.TaskCategory:
                    ClientProjecttaskcategorieslabel.Text = "Task Categories To Export :";
                    break;

            }
        }

        public void ShowProjectTaskCatPickerBasedOnExportType(Enums.ExportTypes exporttype)
        {
             switch (exporttype)
            {
                case Enums.ExportTypes.Client:
                break;
                case Enums.ExportTypes.Project:
                break;
                case Enums.ExportTypes.TaskCategory:
                break;

            }
        }
        public Enums.ExportTypes SelectedExportType()
        {
             Enums.ExportTypes tmpexporttype;
             // The parse ignores case. Enum.Parse throws if the text is not an enum name, for
             // example when Text is empty.
             tmpexporttype = (Enums.ExportTypes)Enum.Parse(typeof(Enums.ExportTypes), ExportTypecomboBox.Text,true);
             return(tmpexporttype);
        }
        /// <summary>
        /// These getters return the working values, which can differ from the project's values
        /// until Ok succeeds.
        /// </summary>
        public string SelectedTemplateFilename()
        {
            return(TemplateFilename);
        }
        public string SelectedExportDirectory()
        {
            return(ExportDirectory);
        }

        public Project SelectedProject()
        {
            Project SelectedProject = null;
            return(SelectedProject);
        }
        public TaskCategory SelectedTaskCategory()
        {
            TaskCategory SelectedTaskCategory=null;
            return(SelectedTaskCategory);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null here and base.Dispose
			// releases the child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.EditProjectbutton = new System.Windows.Forms.Button();
            this.EditTaskCatbutton = new System.Windows.Forms.Button();
            this.EditTaskbutton = new System.Windows.Forms.Button();
            this.ExportTypecomboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ExportLoctextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TemplateFiletextBox = new System.Windows.Forms.TextBox();
            this.Okbutton = new System.Windows.Forms.Button();
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.Templatebutton = new System.Windows.Forms.Button();
            this.Exportbutton = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.label4 = new System.Windows.Forms.Label();
            this.NametextBox = new System.Windows.Forms.TextBox();
            this.EditClientbutton = new System.Windows.Forms.Button();
            this.ClientProjecttaskcategorieslabel = new System.Windows.Forms.Label();
            this.ClientProjectTaskcattreeView = new IxlaVo.ProgramName1.Objects.Controls.ClientProjectTaskCategorySelectTreeviewControl();
            this.SuspendLayout();
            // 
            // EditProjectbutton
            // 
            this.EditProjectbutton.Location = new System.Drawing.Point(271, 352);
            this.EditProjectbutton.Name = "EditProjectbutton";
            this.EditProjectbutton.Size = new System.Drawing.Size(121, 23);
            this.EditProjectbutton.TabIndex = 27;
            this.EditProjectbutton.Text = "Edit Project Table";
            this.EditProjectbutton.UseVisualStyleBackColor = true;
            this.EditProjectbutton.Click += new System.EventHandler(this.EditProjectbutton_Click);
            // 
            // EditTaskCatbutton
            // 
            this.EditTaskCatbutton.Location = new System.Drawing.Point(119, 352);
            this.EditTaskCatbutton.Name = "EditTaskCatbutton";
            this.EditTaskCatbutton.Size = new System.Drawing.Size(146, 23);
            this.EditTaskCatbutton.TabIndex = 26;
            this.EditTaskCatbutton.Text = "Edit Task Category Table";
            this.EditTaskCatbutton.UseVisualStyleBackColor = true;
            this.EditTaskCatbutton.Click += new System.EventHandler(this.EditTaskCatbutton_Click);
            // 
            // EditTaskbutton
            // 
            this.EditTaskbutton.Location = new System.Drawing.Point(8, 352);
            this.EditTaskbutton.Name = "EditTaskbutton";
            this.EditTaskbutton.Size = new System.Drawing.Size(105, 23);
            this.EditTaskbutton.TabIndex = 25;
            this.EditTaskbutton.Text = "Edit Task Table";
            this.EditTaskbutton.UseVisualStyleBackColor = true;
            this.EditTaskbutton.Click += new System.EventHandler(this.EditTaskbutton_Click);
            // 
            // ExportTypecomboBox
            // 
            this.ExportTypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExportTypecomboBox.FormattingEnabled = true;
            this.ExportTypecomboBox.Items.AddRange(new object[] {
            "Single Overview File",
            "Single Project File",
            "Multiple Project Files ",
            "Single Task Category File ",
            "Multiple Task Category Files "});
            this.ExportTypecomboBox.Location = new System.Drawing.Point(100, 51);
            this.ExportTypecomboBox.Name = "ExportTypecomboBox";
            this.ExportTypecomboBox.Size = new System.Drawing.Size(306, 21);
            this.ExportTypecomboBox.TabIndex = 24;
            this.ExportTypecomboBox.SelectedIndexChanged += new System.EventHandler(this.ExportTypecomboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Export Type";
            // 
            // ExportLoctextBox
            // 
            this.ExportLoctextBox.Enabled = false;
            this.ExportLoctextBox.Location = new System.Drawing.Point(101, 321);
            this.ExportLoctextBox.Name = "ExportLoctextBox";
            this.ExportLoctextBox.Size = new System.Drawing.Size(305, 20);
            this.ExportLoctextBox.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 329);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Export Location";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 294);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Template File ";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // TemplateFiletextBox
            // 
            this.TemplateFiletextBox.Enabled = false;
            this.TemplateFiletextBox.Location = new System.Drawing.Point(101, 286);
            this.TemplateFiletextBox.Name = "TemplateFiletextBox";
            this.TemplateFiletextBox.Size = new System.Drawing.Size(305, 20);
            this.TemplateFiletextBox.TabIndex = 18;
            // 
            // Okbutton
            // 
            this.Okbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Okbutton.Location = new System.Drawing.Point(342, 382);
            this.Okbutton.Name = "Okbutton";
            this.Okbutton.Size = new System.Drawing.Size(75, 23);
            this.Okbutton.TabIndex = 28;
            this.Okbutton.Text = "Ok";
            this.Okbutton.UseVisualStyleBackColor = true;
            this.Okbutton.Click += new System.EventHandler(this.Okbutton_Click);
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbutton.Location = new System.Drawing.Point(423, 382);
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.Cancelbutton.TabIndex = 29;
            this.Cancelbutton.Text = "Cancel";
            this.Cancelbutton.UseVisualStyleBackColor = true;
            // 
            // Templatebutton
            // 
            this.Templatebutton.Location = new System.Drawing.Point(426, 284);
            this.Templatebutton.Name = "Templatebutton";
            this.Templatebutton.Size = new System.Drawing.Size(75, 23);
            this.Templatebutton.TabIndex = 30;
            this.Templatebutton.Text = "Select";
            this.Templatebutton.UseVisualStyleBackColor = true;
            this.Templatebutton.Click += new System.EventHandler(this.Templatebutton_Click);
            // 
            // Exportbutton
            // 
            this.Exportbutton.Location = new System.Drawing.Point(426, 319);
            this.Exportbutton.Name = "Exportbutton";
            this.Exportbutton.Size = new System.Drawing.Size(75, 23);
            this.Exportbutton.TabIndex = 31;
            this.Exportbutton.Text = "Select";
            this.Exportbutton.UseVisualStyleBackColor = true;
            this.Exportbutton.Click += new System.EventHandler(this.Exportbutton_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            this.openFileDialog.Filter = "Word Document (*.doc)|*.doc";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 32;
            this.label4.Text = "Name";
            // 
            // NametextBox
            // 
            this.NametextBox.Location = new System.Drawing.Point(101, 19);
            this.NametextBox.Name = "NametextBox";
            this.NametextBox.Size = new System.Drawing.Size(305, 20);
            this.NametextBox.TabIndex = 33;
            // 
            // EditClientbutton
            // 
            this.EditClientbutton.Location = new System.Drawing.Point(393, 352);
            this.EditClientbutton.Name = "EditClientbutton";
            this.EditClientbutton.Size = new System.Drawing.Size(108, 23);
            this.EditClientbutton.TabIndex = 34;
            this.EditClientbutton.Text = "Edit Client Table";
            this.EditClientbutton.UseVisualStyleBackColor = true;
            this.EditClientbutton.Click += new System.EventHandler(this.EditClientbutton_Click);
            // 
            // ClientProjecttaskcategorieslabel
            // 
            this.ClientProjecttaskcategorieslabel.AutoSize = true;
            this.ClientProjecttaskcategorieslabel.Location = new System.Drawing.Point(97, 85);
            this.ClientProjecttaskcategorieslabel.Name = "ClientProjecttaskcategorieslabel";
            this.ClientProjecttaskcategorieslabel.Size = new System.Drawing.Size(206, 13);
            this.ClientProjecttaskcategorieslabel.TabIndex = 36;
            this.ClientProjecttaskcategorieslabel.Text = "Clients : Project : task Categories to export";
            // 
            // ClientProjectTaskcattreeView
            // 
            this.ClientProjectTaskcattreeView.Location = new System.Drawing.Point(101, 110);
            this.ClientProjectTaskcattreeView.Name = "ClientProjectTaskcattreeView";
            this.ClientProjectTaskcattreeView.Size = new System.Drawing.Size(305, 155);
            this.ClientProjectTaskcattreeView.TabIndex = 37;
            // 
            // WordExportProjectForm
            // 
            this.AcceptButton = this.Okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancelbutton;
            this.ClientSize = new System.Drawing.Size(510, 417);
            this.ControlBox = false;
            this.Controls.Add(this.ClientProjectTaskcattreeView);
            this.Controls.Add(this.ClientProjecttaskcategorieslabel);
            this.Controls.Add(this.EditClientbutton);
            this.Controls.Add(this.NametextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Exportbutton);
            this.Controls.Add(this.Templatebutton);
            this.Controls.Add(this.Cancelbutton);
            this.Controls.Add(this.Okbutton);
            this.Controls.Add(this.EditProjectbutton);
            this.Controls.Add(this.EditTaskCatbutton);
            this.Controls.Add(this.EditTaskbutton);
            this.Controls.Add(this.ExportTypecomboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ExportLoctextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TemplateFiletextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WordExportProjectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Word Project";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Okbutton has DialogResult.OK, so the dialog closes after this handler unless the handler
        /// sets DialogResult to None. Every failed check does that to keep the form open. The
        /// checks run in order (selection, template, export folder), and only the first failure is
        /// reported.
        /// </summary>
        private void Okbutton_Click(object sender, System.EventArgs e)
        {
            // Only idlist1 is counted. For example, with export type Project and nothing ticked,
            // the project message appears and the form stays open; with type Overview the
            // selection is not checked at all.
            if ((Enums.ExportTypes)Enum.Parse(typeof(Enums.ExportTypes), ExportTypecomboBox.Text,true) != Enums.ExportTypes.Overview && ClientProjectTaskcattreeView.GetSelectedids1().Count < 1)
            {
                switch ((Enums.ExportTypes)Enum.Parse(typeof(Enums.ExportTypes), ExportTypecomboBox.Text,true))
                {
                    case Enums.ExportTypes.Client:
                        MessageBox.Show("No Client selected, Please select atleast 1 Client.");
                        break;
                    case Enums.ExportTypes.Project:
                        MessageBox.Show("No Project selected, Please select atleast 1 project.");
                        break;
                    case Enums.ExportTypes.TaskCategory:
                        MessageBox.Show("No Task Category selected, Please select atleast 1 task Category.");
                        break;
                }
                this.DialogResult = DialogResult.None;
            }
            else if (TemplateFilename == null)
            {
                // Null and empty template paths get the same message. Null is tested first, so
                // Length is never read on a null string.
                MessageBox.Show("Please select a valid templatefile.");
                this.DialogResult = DialogResult.None;
            }
            else if (TemplateFilename.Length == 0)
            {
                MessageBox.Show("Please select a valid templatefile.");
                this.DialogResult = DialogResult.None;
            }
            else if (ExportDirectory == null)
            {
                // The export folder uses the same null-then-empty pattern as the template check.
                MessageBox.Show("Please select a valid ExportDirectory.");
                this.DialogResult = DialogResult.None;
            }
            else if (ExportDirectory.Length == 0)
            {
                MessageBox.Show("Please select a valid ExportDirectory.");
                this.DialogResult = DialogResult.None;
            }
            else
            {
                // This builds a fresh project instead of editing the clone, so only the fields
                // assigned here carry the dialog's values. Any other WordExportProject members
                // keep whatever its constructor sets.
                SelectedWordExportProject = new WordExportProject();
                SelectedWordExportProject.Name = NametextBox.Text;
                SelectedWordExportProject.ExportDirectory = ExportDirectory;
                SelectedWordExportProject.TemplateFile = TemplateFilename;
                // The type is parsed from the same combo text as the selection check above, so the
                // saved type matches the one that was validated.
                SelectedWordExportProject.SelectedExportType = (Enums.ExportTypes)Enum.Parse(typeof(Enums.ExportTypes), ExportTypecomboBox.Text,true);
                SelectedWordExportProject.TaskTableProperties = TaskTableProperties;
                SelectedWordExportProject.TaskCatTableProperties = TaskCatTableProperties;
                SelectedWordExportProject.ProjectTableProperties = ProjectTableProperties;
                SelectedWordExportProject.ClientTableProperties = ClientTableProperties;
                //store string ids of nodes in case client exporttype was selected
                SelectedWordExportProject.idlist1 = ClientProjectTaskcattreeView.GetSelectedids1();
                // The second id list is stored without any count check.
                SelectedWordExportProject.idlist2 = ClientProjectTaskcattreeView.GetSelectedids2();
            }
        }

        private void Exportbutton_Click(object sender, System.EventArgs e)
        {

            // Cancelling the folder dialog keeps the previous folder. Because the text box is
            // disabled, this is the only way the user can change ExportDirectory.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                ExportLoctextBox.Text = folderBrowserDialog.SelectedPath;
                ExportDirectory = folderBrowserDialog.SelectedPath;
            }
        }

        private void Templatebutton_Click(object sender, System.EventArgs e)
        {
            // The dialog shows only .doc files, and cancelling keeps the previous template.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                TemplateFiletextBox.Text = openFileDialog.FileName;
                TemplateFilename = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// The task table offers properties from every level: standard general, client, project,
        /// task category and task, then the custom ones in the same order. The other Edit handlers
        /// use shorter prefixes of this order; for example, the client table gets only general and
        /// client properties.
        /// </summary>
        private void EditTaskbutton_Click(object sender, System.EventArgs e)
        {
            BasicPropertyList TestProperties=null;
            TableForm tableform = null;
            TestProperties = new BasicPropertyList();
            TestProperties.AddRange(this.WordStandardProperties.StandardGeneralProperties);
            TestProperties.AddRange(this.WordStandardProperties.StandardClientProperties);
            TestProperties.AddRange(this.WordStandardProperties.StandardProjectProperties);
            TestProperties.AddRange(this.WordStandardProperties.StandardTaskCatProperties);
            TestProperties.AddRange(this.WordStandardProperties.StandardTaskProperties);
            TestProperties.AddRange(this.WordCustomProperties.GeneralCustomProperties.ToBasicPropertyList());
            TestProperties.AddRange(this.WordCustomProperties.ClientCustomProperties.ToBasicPropertyList());
            TestProperties.AddRange(this.WordCustomProperties.ProjectCustomProperties.ToBasicPropertyList());
            TestProperties.AddRange(this.WordCustomProperties.TaskCategoryCustomProperties.ToBasicPropertyList());
            TestProperties.AddRange(this.WordCustomProperties.TaskCustomProperties.ToBasicPropertyList());

            tableform = new TableForm(TaskTableProperties, TestProperties);
            // TaskTableProperties is replaced only on OK. On cancel the earlier layout stays, and
            // that earlier layout is what Ok saves.
            if (tableform.ShowDialog() == DialogResult.OK)
            {
                this.TaskTableProperties = tableform.GetSelectedTableProperties();
            }
        }

        /// <summary>
        /// This uses the same list as the task table minus the task-level standard and custom
        /// properties.
        /// </summary>
        private void EditTaskCatbutton_Click(object sender, System.EventArgs e)
        {
            BasicPropertyList TestProperties=null;
            TableForm tableform = null;
            TestProperties = new BasicPropertyList();
            TestProperties.AddRange(this.WordStandardProperties.StandardGeneralProperties);
            TestProperties.AddRange(this.WordStandardProperties.StandardClientProperties);
            TestProperties.AddRange(this.WordStandardProperties.StandardProjectProperties);
            TestProperties.AddRange(this.WordStandardProperties.StandardTaskCatProperties);
            TestProperties.AddRange(this.WordCustomProperties.GeneralCustomProperties.ToBasicPropertyList());
            TestProperties.AddRange(this.WordCustomProperties.ClientCustomProperties.ToBasicPropertyList());
            TestProperties.AddRange(this.WordCustomProperties.ProjectCustomProperties.ToBasicPropertyList());
            TestProperties.AddRange(this.WordCustomProperties.TaskCategoryCustomProperties.ToBasicPropertyList());
            

            tableform = new TableForm(TaskCatTableProperties, TestProperties);
            if (tableform.ShowDialog() == DialogResult.OK)
            {
                this.TaskCatTableProperties = tableform.GetSelectedTableProperties();
            }
        }

        /// <summary>
        /// The project table offers only general, client and project properties, standard first and
        /// then custom.
        /// </summary>
        private void EditProjectbutton_Click(object sender, System.EventArgs e)
        {
            BasicPropertyList TestProperties = null;
            TableForm tableform = null;
            TestProperties = new BasicPropertyList();
            TestProperties.AddRange(this.WordStandardProperties.StandardGeneralProperties);
            TestProperties.AddRange(this.WordStandardProperties.StandardClientProperties);
            TestProperties.AddRange(this.WordStandardProperties.StandardProjectProperties);
            TestProperties.AddRange(this.WordCustomProperties.GeneralCustomProperties.ToBasicPropertyList());
            TestProperties.AddRange(this.WordCustomProperties.ClientCustomProperties.ToBasicPropertyList());
            TestProperties.AddRange(this.WordCustomProperties.ProjectCustomProperties.ToBasicPropertyList());
            
            tableform = new TableForm(ProjectTableProperties, TestProperties);
            if (tableform.ShowDialog() == DialogResult.OK)
            {
                this.ProjectTableProperties = tableform.GetSelectedTableProperties();
            }
        }

       
        /// <summary>
        /// The tree view is told the new export type first. Then the same visibility and label
        /// rules as the constructor are applied.
        /// </summary>
        private void ExportTypecomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //set treeview mode to right value
            ClientProjectTaskcattreeView.setexporttype((Enums.ExportTypes)Enum.Parse(typeof(Enums.ExportTypes), ExportTypecomboBox.Text,true));
            if ((Enums.ExportTypes)Enum.Parse(typeof(Enums.ExportTypes), ExportTypecomboBox.Text,true) == Enums.ExportTypes.Overview)
            {
                ClientProjectTaskcattreeView.Visible = false;
                ClientProjecttaskcategorieslabel.Visible = false;
                return;
            }
            else
            {
                ClientProjecttaskcategorieslabel.Visible = true;
                ClientProjectTaskcattreeView.Visible = true;
                // Any type other than Client, Project and TaskCategory leaves the label text as it
                // was.
                switch ((Enums.ExportTypes)Enum.Parse(typeof(Enums.ExportTypes), ExportTypecomboBox.Text,true))
                {
                    case Enums.ExportTypes.Client:
                        ClientProjecttaskcategorieslabel.Text = "Clients To Export :";
                        break;
                    case Enums.ExportTypes.Project:
                        ClientProjecttaskcategorieslabel.Text = "Projects To Export :";
                        break;
                    case Enums.ExportTypes.TaskCategory:
                        ClientProjecttaskcategorieslabel.Text = "Task Categories To Export :";
                        break;

                }
            }

        }

        private void label1_Click(object sender, System.EventArgs e)
        {
        
        }

        /// <summary>
        /// This is the shortest list: general and client properties, standard first and then
        /// custom.
        /// </summary>
        private void EditClientbutton_Click(object sender, System.EventArgs e)
        {
            BasicPropertyList TestProperties = null;
            TableForm tableform = null;
            TestProperties = new BasicPropertyList();
            TestProperties.AddRange(this.WordStandardProperties.StandardGeneralProperties);
            TestProperties.AddRange(this.WordStandardProperties.StandardClientProperties);
            TestProperties.AddRange(this.WordCustomProperties.GeneralCustomProperties.ToBasicPropertyList());
            TestProperties.AddRange(this.WordCustomProperties.ClientCustomProperties.ToBasicPropertyList());

            tableform = new TableForm(ClientTableProperties, TestProperties);
            if (tableform.ShowDialog() == DialogResult.OK)
            {
                this.ClientTableProperties = tableform.GetSelectedTableProperties();
            }
        }

    
	}
}
