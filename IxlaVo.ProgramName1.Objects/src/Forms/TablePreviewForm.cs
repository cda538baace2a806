/*
 * Shows how a table will look in a document: its column names as the header (when the table
 * shows one) and one row telling which #command# fills each cell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;

namespace IxlaVo.ProgramName1.Objects.Forms
{
	public class TablePreviewForm : Form
	{
		public TablePreviewForm(TableProperties Table, DocumentStandardProperties StandardProperties, DocumentCustomProperties CustomProperties)
		{
			ListView TablelistView = new ListView { Dock = DockStyle.Fill, View = View.Details, GridLines = Table.ShowBorder };
			TablelistView.HeaderStyle = Table.TitleVisible ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
			ListViewItem Row = null;
			for (int i = 0; i < Table.UsedPropertiesCommands.Count; i++)
			{
				TablelistView.Columns.Add(Table.UsedPropertiesCommands[i].Name, 120);
				if (Row == null)
					Row = TablelistView.Items.Add("#" + Table.UsedPropertiesCommands[i].Command + "#");
				else
					Row.SubItems.Add("#" + Table.UsedPropertiesCommands[i].Command + "#");
			}
			Controls.Add(TablelistView);
			ClientSize = new Size(Math.Max(240, 120 * Table.UsedPropertiesCommands.Count + 6), 120);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Table Preview: " + Table.Name;
		}
	}
}
