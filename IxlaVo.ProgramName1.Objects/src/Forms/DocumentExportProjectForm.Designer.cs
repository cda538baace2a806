using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;

namespace IxlaVo.ProgramName1.Objects.Forms
{
	public partial class DocumentExportProjectForm : Form
	{
		#region Fields
		private Button ShowVariablesbutton;
		private Button OpenFilebutton;
		private Label label4;
		private bool IgnoreNodeCheckboxChanged;
		private Button Exportbutton;
		private Label ClientProjecttaskcategorieslabel;
		private ClientProjectTaskCategorySelectTreeviewControl ClientProjectTaskcattreeView;
		private TextBox NametextBox;
		private Label label2;
		private TextBox ExportLoctextBox;
		private string TemplateFilename;
		private string ExportDirectory;
		private Button Templatebutton;
		private Label label3;
		private TextBox TemplateFiletextBox;
		private Label label1;
		private ComboBox ExportTypecomboBox;
		ExportDocument SelectedExportDocument = null;
		DocumentCustomProperties DocCustomProperties;
		DocumentStandardProperties StandardProperties;
		DocumentTables DocTables;
		Button Okbutton;
		Button Cancelbutton;
		OpenFileDialog openFileDialog;
		FolderBrowserDialog folderBrowserDialog;
		intellisenseTextItemList TPL;
		private IContainer components;
		#endregion
		#region Methods
		public ExportDocument GetSelectedDocumentExportProject()
		{
			return SelectedExportDocument;
		}
		public void ShowProjectTaskCatPickerBasedOnExportType(DataStructures.Enums.ExportTypes exporttype)
		{
		}
		public DataStructures.Enums.ExportTypes SelectedExportType()
		{
			return ComboExportTypes[ExportTypecomboBox.SelectedIndex];
		}
		public string SelectedTemplateFilename()
		{
			return TemplateFilename;
		}
		public string SelectedExportDirectory()
		{
			return ExportDirectory;
		}
		public Project SelectedProject()
		{
			Project proj = null;
			return proj;
		}
		public TaskCategory SelectedTaskCategory()
		{
			TaskCategory cat = null;
			return cat;
		}

		private void InitializeComponent()
		{
            this.Okbutton = new System.Windows.Forms.Button();
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.ShowVariablesbutton = new System.Windows.Forms.Button();
            this.OpenFilebutton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.Exportbutton = new System.Windows.Forms.Button();
            this.ClientProjecttaskcategorieslabel = new System.Windows.Forms.Label();
            this.NametextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ExportLoctextBox = new System.Windows.Forms.TextBox();
            this.Templatebutton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.TemplateFiletextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ExportTypecomboBox = new System.Windows.Forms.ComboBox();
            this.ClientProjectTaskcattreeView = new IxlaVo.ProgramName1.Objects.Controls.ClientProjectTaskCategorySelectTreeviewControl();
            this.SuspendLayout();
            // 
            // Okbutton
            // 
            this.Okbutton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.Okbutton.Location = new System.Drawing.Point(407, 330);
            this.Okbutton.Name = "Okbutton";
            this.Okbutton.Size = new System.Drawing.Size(75, 23);
            this.Okbutton.TabIndex = 6;
            this.Okbutton.Text = "Ok";
            this.Okbutton.UseVisualStyleBackColor = true;
            this.Okbutton.Click += new System.EventHandler(this.Okbutton_Click);
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.Cancelbutton.DialogResult = DialogResult.Cancel;
            this.Cancelbutton.Location = new System.Drawing.Point(488, 330);
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.Cancelbutton.TabIndex = 7;
            this.Cancelbutton.Text = "Cancel";
            this.Cancelbutton.UseVisualStyleBackColor = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            this.openFileDialog.Filter = "Word Document (*.doc)|*.doc";
            // 
            // ShowVariablesbutton
            // 
            this.ShowVariablesbutton.Location = new System.Drawing.Point(451, 292);
            this.ShowVariablesbutton.Name = "ShowVariablesbutton";
            this.ShowVariablesbutton.Size = new System.Drawing.Size(112, 23);
            this.ShowVariablesbutton.TabIndex = 9;
            this.ShowVariablesbutton.Text = "Show Variables";
            this.ShowVariablesbutton.UseVisualStyleBackColor = true;
            this.ShowVariablesbutton.Click += new System.EventHandler(this.ShowVariablesbutton_Click);
            // 
            // OpenFilebutton
            // 
            this.OpenFilebutton.Location = new System.Drawing.Point(451, 263);
            this.OpenFilebutton.Name = "OpenFilebutton";
            this.OpenFilebutton.Size = new System.Drawing.Size(111, 23);
            this.OpenFilebutton.TabIndex = 8;
            this.OpenFilebutton.Text = "Open File";
            this.OpenFilebutton.UseVisualStyleBackColor = true;
            this.OpenFilebutton.Click += new System.EventHandler(this.OpenFilebutton_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 49;
            this.label4.Text = "Name";
            // 
            // Exportbutton
            // 
            this.Exportbutton.Location = new System.Drawing.Point(361, 292);
            this.Exportbutton.Name = "Exportbutton";
            this.Exportbutton.Size = new System.Drawing.Size(75, 23);
            this.Exportbutton.TabIndex = 4;
            this.Exportbutton.Text = "Select";
            this.Exportbutton.UseVisualStyleBackColor = true;
            this.Exportbutton.Click += new System.EventHandler(this.Exportbutton_Click);
            // 
            // ClientProjecttaskcategorieslabel
            // 
            this.ClientProjecttaskcategorieslabel.AutoSize = true;
            this.ClientProjecttaskcategorieslabel.Location = new System.Drawing.Point(88, 76);
            this.ClientProjecttaskcategorieslabel.Name = "ClientProjecttaskcategorieslabel";
            this.ClientProjecttaskcategorieslabel.Size = new System.Drawing.Size(206, 13);
            this.ClientProjecttaskcategorieslabel.TabIndex = 50;
            this.ClientProjecttaskcategorieslabel.Text = "Clients : Project : task Categories to export";
            // 
            // NametextBox
            // 
            this.NametextBox.Location = new System.Drawing.Point(91, 12);
            this.NametextBox.Name = "NametextBox";
            this.NametextBox.Size = new System.Drawing.Size(472, 20);
            this.NametextBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 302);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 46;
            this.label2.Text = "Export Location";
            // 
            // ExportLoctextBox
            // 
            this.ExportLoctextBox.Enabled = false;
            this.ExportLoctextBox.Location = new System.Drawing.Point(91, 295);
            this.ExportLoctextBox.Name = "ExportLoctextBox";
            this.ExportLoctextBox.Size = new System.Drawing.Size(264, 20);
            this.ExportLoctextBox.TabIndex = 47;
            this.ExportLoctextBox.TabStop = false;
            // 
            // Templatebutton
            // 
            this.Templatebutton.Location = new System.Drawing.Point(361, 263);
            this.Templatebutton.Name = "Templatebutton";
            this.Templatebutton.Size = new System.Drawing.Size(75, 23);
            this.Templatebutton.TabIndex = 3;
            this.Templatebutton.Text = "Select";
            this.Templatebutton.UseVisualStyleBackColor = true;
            this.Templatebutton.Click += new System.EventHandler(this.Templatebutton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 48;
            this.label3.Text = "Export Type";
            // 
            // TemplateFiletextBox
            // 
            this.TemplateFiletextBox.Enabled = false;
            this.TemplateFiletextBox.Location = new System.Drawing.Point(91, 263);
            this.TemplateFiletextBox.Name = "TemplateFiletextBox";
            this.TemplateFiletextBox.Size = new System.Drawing.Size(264, 20);
            this.TemplateFiletextBox.TabIndex = 44;
            this.TemplateFiletextBox.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 273);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 45;
            this.label1.Text = "Template File ";
            // 
            // ExportTypecomboBox
            // 
            this.ExportTypecomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ExportTypecomboBox.FormattingEnabled = true;
            this.ExportTypecomboBox.Items.AddRange(new object[] {
            "Single Overview File",
            "Single Project File",
            "Multiple Project Files ",
            "Single Task Category File ",
            "Multiple Task Category Files "});
            this.ExportTypecomboBox.Location = new System.Drawing.Point(91, 45);
            this.ExportTypecomboBox.Name = "ExportTypecomboBox";
            this.ExportTypecomboBox.Size = new System.Drawing.Size(472, 21);
            this.ExportTypecomboBox.TabIndex = 1;
            this.ExportTypecomboBox.SelectedIndexChanged += new System.EventHandler(this.ExportTypecomboBox_SelectedIndexChanged);
            // 
            // ClientProjectTaskcattreeView
            // 
            this.ClientProjectTaskcattreeView.Location = new System.Drawing.Point(91, 92);
            this.ClientProjectTaskcattreeView.Name = "ClientProjectTaskcattreeView";
            this.ClientProjectTaskcattreeView.Size = new System.Drawing.Size(472, 155);
            this.ClientProjectTaskcattreeView.TabIndex = 2;
            this.ClientProjectTaskcattreeView.nodeCheckBox.CheckStateChanged += new EventHandler<Aga.Controls.Tree.TreePathEventArgs>(this.nodeCheckBox_Changed);
            // 
            // DocumentExportProjectForm
            // 
            this.AcceptButton = this.Okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cancelbutton;
            this.ClientSize = new System.Drawing.Size(575, 365);
            this.ControlBox = false;
            this.Controls.Add(this.ShowVariablesbutton);
            this.Controls.Add(this.OpenFilebutton);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Exportbutton);
            this.Controls.Add(this.ClientProjecttaskcategorieslabel);
            this.Controls.Add(this.ClientProjectTaskcattreeView);
            this.Controls.Add(this.NametextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ExportLoctextBox);
            this.Controls.Add(this.Templatebutton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TemplateFiletextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ExportTypecomboBox);
            this.Controls.Add(this.Cancelbutton);
            this.Controls.Add(this.Okbutton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocumentExportProjectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Document Export Project";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		private void Okbutton_Click(object sender, EventArgs e)
		{
			if (SelectedExportType() != DataStructures.Enums.ExportTypes.Overview)
			{
				if (ClientProjectTaskcattreeView.GetSelectedids1().Count < 1)
				{
					switch (SelectedExportType())
					{
						case DataStructures.Enums.ExportTypes.Client:
							MessageBox.Show("No Client selected, Please select atleast 1 Client.");
							break;
						case DataStructures.Enums.ExportTypes.Project:
							MessageBox.Show("No Project selected, Please select atleast 1 project.");
							break;
						case DataStructures.Enums.ExportTypes.TaskCategory:
							MessageBox.Show("No Task Category selected, Please select atleast 1 task Category.");
							break;
						default:
							break;
					}

					this.DialogResult = DialogResult.None;
					return;
				}
			}
			if (TemplateFilename == null)
			{
				MessageBox.Show("Please select a valid templatefile.");
				this.DialogResult = DialogResult.None;
				return;
			}
			if (TemplateFilename.Length == 0)
			{
				MessageBox.Show("Please select a valid templatefile.");
				this.DialogResult = DialogResult.None;
				return;
			}
			if (ExportDirectory == null)
			{
				MessageBox.Show("Please select a valid ExportDirectory.");
				this.DialogResult = DialogResult.None;
				return;
			}
			if (ExportDirectory.Length == 0)
			{
				MessageBox.Show("Please select a valid ExportDirectory.");
				this.DialogResult = DialogResult.None;
				return;
			}
			if (NametextBox.Text.Length == 0)
			{
				MessageBox.Show("Please insert a name."); 
				this.DialogResult = DialogResult.None;
				return;
			}
			if(SelectedExportDocument == null)
			{
				SelectedExportDocument = new ExportDocument();
			}
			SelectedExportDocument.Name = NametextBox.Text;
			SelectedExportDocument.ExportDirectory = ExportDirectory;
			SelectedExportDocument.TemplateFileName = TemplateFilename;
			SelectedExportDocument.SelectedExportType = SelectedExportType();
			SelectedExportDocument.idlist1 = ClientProjectTaskcattreeView.GetSelectedids1();
			SelectedExportDocument.idlist2 = ClientProjectTaskcattreeView.GetSelectedids2();
			this.DialogResult = DialogResult.OK;
		}
		private void Exportbutton_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				ExportLoctextBox.Text = MakePathStringIntoAStringOfXcharachters(folderBrowserDialog.SelectedPath, 45);
				ExportDirectory = folderBrowserDialog.SelectedPath;
			}
		}
		private void Templatebutton_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				TemplateFiletextBox.Text = MakePathStringIntoAStringOfXcharachters(openFileDialog.FileName, 45);
				TemplateFilename = openFileDialog.FileName;
			}
		}
		string MakePathStringIntoAStringOfXcharachters(string FullPath, int x)
		{
			string result;
			if (FullPath == null)
			{
				result = "";
			}
			else
				if (FullPath.Length < 3)
				{
					result = "";
				}
				else
					if (FullPath.Length == 3)
					{
						result = FullPath;
					}

					else
					{
						string root = FullPath.Substring(0, 3);
						string rest = FullPath.Substring(3, FullPath.Length - 3);
						string resultString = "";
						string backwardString = "";
						for (int i = rest.Length - 1; i >= 0; i--)
						{
							backwardString = rest[i] + backwardString;
							if ((rest[i] == '\\') || (rest[i] == System.IO.Path.DirectorySeparatorChar) || (i == 0))
							{
								if (resultString.Length + 6 + backwardString.Length > x)
								{
									break;
								}
								else
								{
									resultString = backwardString + resultString;
									backwardString = "";
									if (i == 0)
									{
										return FullPath;
									}
								}
							}
						}
						result = root + "..." + resultString;
					}

			return result;
		}
		private void EditTaskbutton_Click(object sender, EventArgs e)
		{
		}
		private void EditTaskCatbutton_Click(object sender, EventArgs e)
		{
		}
		private void EditProjectbutton_Click(object sender, EventArgs e)
		{
		}
		private void ExportTypecomboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ClientProjectTaskcattreeView.setexporttype(SelectedExportType());
			if (SelectedExportType() == DataStructures.Enums.ExportTypes.Overview)
			{
				ClientProjectTaskcattreeView.Visible = false;
				ClientProjecttaskcategorieslabel.Visible = false;
				return;
			}
			else
			{
				ClientProjecttaskcategorieslabel.Visible = true;
				ClientProjectTaskcattreeView.Visible = true;
				switch (SelectedExportType())
				{
					case DataStructures.Enums.ExportTypes.Client:
						ClientProjecttaskcategorieslabel.Text = "Clients To Export :";
						break;
					case DataStructures.Enums.ExportTypes.Project:
						ClientProjecttaskcategorieslabel.Text = "Projects To Export :";
						break;
					case DataStructures.Enums.ExportTypes.TaskCategory:
						ClientProjecttaskcategorieslabel.Text = "Task Categories To Export :";
						break;
					default:
						break;
				}
			}
		}

		private void label1_Click(object sender, EventArgs e)
		{

		}
		private void EditClientbutton_Click(object sender, EventArgs e)
		{
		}

		private void OpenFilebutton_Click(object sender, EventArgs e)
		{
			try
			{
				WindowsInteraction.OpenWithSystem(TemplateFilename);
			}
			catch (Exception)
			{
			}
		}
		
		private void ShowVariablesbutton_Click(object sender, EventArgs e)
		{
			ShowVariablesForm showVariablesForm = null;
			showVariablesForm = new ShowVariablesForm(StandardProperties, DocCustomProperties, DocTables);
			showVariablesForm.ShowDialog();
		}
		
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

	}
}
