/*
 * The table form: a table's name and, through a SingleTableManagerControl, its columns. Ok gives
 * the table a command (its #command# in a template) made from the name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Documents;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;

namespace IxlaVo.ProgramName1.Objects.Forms
{
	public class TableForm : Form
	{
		private DocumentManager DM;
		private TableProperties Table;
		private TextBox NametextBox;
		private SingleTableManagerControl TableManager;

		public TableForm(MainConfiguration MainConfig, DocumentManager DocMan, TableProperties Table, DocumentStandardProperties StandardProperties, DocumentCustomProperties CustomProperties, PrememberHierachyUnits TableKind)
		{
			this.DM = DocMan;
			this.Table = Table;
			InitializeComponent();
			NametextBox.Text = Table.Name;
			TableManager.Set(MainConfig, StandardProperties, CustomProperties, Table, TableKind);
		}

		/// <summary>
		/// Without a document manager: the columns come from one list of variables, and the
		/// table keeps its command.
		/// </summary>
		public TableForm(TableProperties Table, BasicPropertyList Properties)
			: this(new MainConfiguration { Directory = AppDomain.CurrentDomain.BaseDirectory }, null, Table,
				new DocumentStandardProperties { StandardGeneralProperties = Properties }, new DocumentCustomProperties(), PrememberHierachyUnits.All)
		{
		}

		/// <summary>
		/// The table as edited, with the id it came with.
		/// </summary>
		public TableProperties GetSelectedTableProperties()
		{
			return Table;
		}

		private void InitializeComponent()
		{
			Panel Namepanel = new Panel { Dock = DockStyle.Top, Height = 34 };
			Panel Buttonpanel = new Panel { Dock = DockStyle.Bottom, Height = 34 };
			NametextBox = new TextBox { Location = new Point(60, 9), Size = new Size(250, 20) };
			TableManager = new SingleTableManagerControl { Dock = DockStyle.Fill };
			Button Okbutton = new Button { Text = "Ok" };
			Button Cancelbutton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			Okbutton.Click += new EventHandler(Okbutton_Click);
			Namepanel.Controls.AddRange(new Control[] { new Label { Text = "Name", Location = new Point(9, 12), AutoSize = true }, NametextBox });
			Buttonpanel.Controls.AddRange(new Control[] { Okbutton, Cancelbutton });
			// The variables and columns take their own size; the name and the buttons go above and below.
			ClientSize = new Size(TableManager.Width, TableManager.Height + Namepanel.Height + Buttonpanel.Height);
			Okbutton.Location = new Point(ClientSize.Width - 2 * Okbutton.Width - 12, 6);
			Cancelbutton.Location = new Point(ClientSize.Width - Cancelbutton.Width - 6, 6);
			Controls.AddRange(new Control[] { TableManager, Namepanel, Buttonpanel });
			AcceptButton = Okbutton;
			CancelButton = Cancelbutton;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Table";
		}

		private void Okbutton_Click(object sender, EventArgs e)
		{
			if (NametextBox.Text.Length == 0)
			{
				MessageBox.Show("Please insert a name.");
				DialogResult = DialogResult.None;
				return;
			}
			string PreviousCommand = Table.Command;
			Table = TableManager.GetSelectedTable();
			Table.Name = NametextBox.Text;
			if (DM != null)
				Table.Command = DM.GetValidTableCommandName(Table.Name, PreviousCommand);
			DialogResult = DialogResult.OK;
		}
	}
}
