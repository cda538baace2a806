/*
 * The Word plug-in's quick way to a new export project: a name not used yet, a template and an
 * export folder give an overview project, which the project form can refine afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.DataStructures;
using Enums = IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace WordExportPlugin
{
    public class WordWizardForm : Form
    {
        private WordExportProjectList ExistingProjects;
        private WordExportProject Project = new WordExportProject();
        private TextBox NametextBox = new TextBox();
        private TextBox TemplatetextBox = new TextBox();
        private TextBox ExporttextBox = new TextBox();

        public WordWizardForm(ClientList ClienList, ProjectList ProjList, WordCustomProperties WordCustProp, WordExportProjectList WordExpProjList, WordStandardProperties WordStandardProp)
        {
            ExistingProjects = WordExpProjList;
            Button Templatebutton = new Button { Text = "...", Location = new Point(330, 37), Size = new Size(32, 22) };
            Button Exportbutton = new Button { Text = "...", Location = new Point(330, 65), Size = new Size(32, 22) };
            Button Okbutton = new Button { Text = "Ok", DialogResult = DialogResult.OK, Location = new Point(204, 100) };
            Button Cancelbutton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(285, 100) };
            NametextBox.SetBounds(90, 10, 235, 20);
            TemplatetextBox.SetBounds(90, 38, 235, 20);
            ExporttextBox.SetBounds(90, 66, 235, 20);
            Templatebutton.Click += delegate
            {
                OpenFileDialog Dialog = new OpenFileDialog { Filter = "Word Document (*.doc)|*.doc" };
                if (Dialog.ShowDialog() == DialogResult.OK) TemplatetextBox.Text = Dialog.FileName;
            };
            Exportbutton.Click += delegate
            {
                FolderBrowserDialog Dialog = new FolderBrowserDialog();
                if (Dialog.ShowDialog() == DialogResult.OK) ExporttextBox.Text = Dialog.SelectedPath;
            };
            Okbutton.Click += new EventHandler(Okbutton_Click);
            Controls.AddRange(new Control[] { new Label { Text = "Name", Location = new Point(9, 13), AutoSize = true }, NametextBox,
                new Label { Text = "Template File", Location = new Point(9, 41), AutoSize = true }, TemplatetextBox, Templatebutton,
                new Label { Text = "Export Folder", Location = new Point(9, 69), AutoSize = true }, ExporttextBox, Exportbutton, Okbutton, Cancelbutton });
            AcceptButton = Okbutton;
            CancelButton = Cancelbutton;
            ClientSize = new Size(370, 133);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Word Project Wizard";
        }

        public WordExportProject GetWordExportProject()
        {
            return Project;
        }

        private void Okbutton_Click(object sender, EventArgs e)
        {
            if (NametextBox.Text.Length == 0 || TemplatetextBox.Text.Length == 0 || ExporttextBox.Text.Length == 0
                || ExistingProjects.Exists(delegate(WordExportProject Other) { return Other.Name == NametextBox.Text; }))
            {
                MessageBox.Show("Please give a new name, a template file and an export folder.");
                DialogResult = DialogResult.None;
                return;
            }
            Project.Name = NametextBox.Text;
            Project.TemplateFile = TemplatetextBox.Text;
            Project.ExportDirectory = ExporttextBox.Text;
            Project.SelectedExportType = Enums.ExportTypes.Overview;
        }
    }
}
