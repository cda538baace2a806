/*
 * The logic part of the export document form: filling it from a document, the export type of
 * each item of the export type box, and the check boxes of the client/project/task category tree.
 */
using System;
using System.Windows.Forms;
using Aga.Controls.Tree;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;

namespace IxlaVo.ProgramName1.Objects.Forms
{
	public partial class DocumentExportProjectForm
	{
		/// <summary>
		/// The export type of each item of ExportTypecomboBox, by position: a single overview, a
		/// file per project, a file per client with its projects, and a file per task category.
		/// </summary>
		private static readonly ExportTypes[] ComboExportTypes = { ExportTypes.Overview, ExportTypes.Project, ExportTypes.Client, ExportTypes.TaskCategory, ExportTypes.TaskCategory };

		public DocumentExportProjectForm(MainConfiguration MainConfig, ExportDocument ExportDoc, ClientList Clients, ProjectList Projects, DocumentCustomProperties DocCustomProperties, DocumentStandardProperties StandardProperties, DocumentTables DocTables)
		{
			InitializeComponent();
			this.DocCustomProperties = DocCustomProperties;
			this.StandardProperties = StandardProperties;
			this.DocTables = DocTables;
			// A copy keeps the ID, so that Ok gives back the edited document and Cancel changes nothing.
			SelectedExportDocument = ExportDoc.Clone() as ExportDocument;
			NametextBox.Text = ExportDoc.Name;
			TemplateFilename = ExportDoc.TemplateFileName;
			TemplateFiletextBox.Text = MakePathStringIntoAStringOfXcharachters(TemplateFilename, 45);
			ExportDirectory = ExportDoc.ExportDirectory;
			ExportLoctextBox.Text = MakePathStringIntoAStringOfXcharachters(ExportDirectory, 45);
			ClientProjectTaskcattreeView.SetConfiguration(MainConfig);
			ClientProjectTaskcattreeView.SetClientList(Clients);
			ClientProjectTaskcattreeView.SetProjectList(Projects);
			// Selecting the item paints the tree for the export type, before its ids are checked.
			ExportTypecomboBox.SelectedIndex = Array.LastIndexOf(ComboExportTypes, ExportDoc.SelectedExportType);
			ClientProjectTaskcattreeView.SetSelectedids(ExportDoc.idlist1, ExportDoc.idlist2);
		}

		/// <summary>
		/// A checked or unchecked node takes the nodes under it along: "All Clients" every node, a
		/// client its projects and task categories, "Projects With no Client" the projects without
		/// a client, a project its task categories.
		/// </summary>
		private void nodeCheckBox_Changed(object sender, TreePathEventArgs e)
		{
			if (IgnoreNodeCheckboxChanged)
				return;
			Node LastNode = e.Path.FullPath[e.Path.FullPath.Length - 1] as Node;
			IgnoreNodeCheckboxChanged = true;
			if (LastNode.ProjectID < 0)
				ClientProjectTaskcattreeView.ChangeCheckStatusOffNodesWithProjectClientId(LastNode.ProjectID, LastNode.ClientID, LastNode.CheckState);
			else
				foreach (Node TaskCatNode in LastNode.Nodes)
					TaskCatNode.CheckState = LastNode.CheckState;
			IgnoreNodeCheckboxChanged = false;
		}
	}
}
