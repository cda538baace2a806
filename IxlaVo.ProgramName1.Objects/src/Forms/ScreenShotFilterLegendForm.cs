/*
 * Shows the screen-shot display filters held by a RemindMeManager as a checkable three-column list
 * of name, title and colour, and lets the user add, edit, delete and switch them on or off. The
 * constructor reads the filter list from the manager, and FillScreenShotFilterlistView mirrors it
 * row by row, storing each entry's list index in the row's Tag. A mouse press records SelectedRow
 * and SelectedColumn, and the context-menu handlers and inline edits act on that position. Every
 * change is written back with SetScreenShotFilterList and announced through FilterHasBeenChanged.
 * Add, edit and delete also save the list, and they relay preview events from the modal
 * ScreenShotFilterForm to this form's own subscribers. The shared IgnoreItemCheck flag keeps
 * programmatic check changes from being written back as user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.RemindMe;
using IxlaVo.ProgramName1.Objects.Text;

namespace IxlaVo.ProgramName1.Objects.Forms {
	public class ScreenShotFilterLegendForm : Form
	{
		/// <summary>
		/// Raised after any change to the filter list has been handed to the manager, so listeners
		/// can redraw with the new filters.
		/// </summary>
		public delegate void FilterHasBeenChangedHandler();
		public event FilterHasBeenChangedHandler FilterHasBeenChanged;
		/// <summary>
		/// Position of the last mouse press in the list view, set by
		/// ScreenShotFilterlistView_MouseDown: the row comes from the item's Tag (its index in the
		/// filter list), and the column comes from the sub-item's Tag, where 0 is name, 1 is title
		/// and 2 is colour.
		/// </summary>
		private int SelectedRow;
		private int SelectedColumn;
		private List<intellisenseTextItemList> intellisenseTextItemListList;
		private List<string> ListTitles;
		private RemindMeScreenShotDisplayFilterList ScreenShotDisplayFilterList;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem addToolStripMenuItem;
		private ToolStripMenuItem editToolStripMenuItem;
		private ToolStripMenuItem deleteToolStripMenuItem;
		/// <summary>
		/// While true, ScreenShotFilterlistView_ItemChecked does nothing. Setting Checked from code
		/// fires ItemChecked, so fills set this flag to keep each row's check from being written
		/// back as a user toggle.
		/// </summary>
		private bool IgnoreItemCheck = false;
		private ColorDialog colorDialog1;
		private TextBox TitletextBox;
		private RemindMeManager RemindeMeMan;
		private Text.Text Text;
		private RemindMeConfiguration RemindMeConfig;
		private TaskManager TaskMan;
		private RunTypeManager RunTypeManager;
		
		/// <summary>
		/// Held only so it can be passed on to each ScreenShotFilterForm opened for add or edit.
		/// </summary>
		private ValueType SelectedDate;
		/// <summary>
		/// Relays a preview term from an open ScreenShotFilterForm; SelectedPreviewEnded follows
		/// once that dialog closes, whatever its result.
		/// </summary>
		public delegate void SelectedPreviewFilterChangedHandler(string FilterTermChanged);
		public event SelectedPreviewFilterChangedHandler SelectedPreviewFilterChanged;
		public delegate void SelectedPreviewEndedHandler();
		public event SelectedPreviewEndedHandler SelectedPreviewEnded;
		private ListView ScreenShotFilterlistView;
		/// <summary>
		/// Closed whenever this form or its list is clicked, the form moves, or the form closes or
		/// is disposed.
		/// </summary>
		private ExtendedintellisenseSingleTabForm AvailableFilterTextsForm;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Each raiser copies the event to a local before testing it, so a handler removed between
		/// the null test and the call cannot leave a null delegate to invoke.
		/// </summary>
		protected void raise_FilterHasBeenChanged()
		{
			FilterHasBeenChangedHandler handler = FilterHasBeenChanged;
			if(handler != null)
			{
				handler();
			}
		}
		protected void raise_SelectedPreviewFilterChanged(string FilterTermChanged)
		{
			SelectedPreviewFilterChangedHandler handler = SelectedPreviewFilterChanged;
			if(handler != null)
			{
				handler(FilterTermChanged);
			}
		}
		protected void raise_SelectedPreviewEnded()
		{
			SelectedPreviewEndedHandler handler = SelectedPreviewEnded;
			if(handler != null)
			{
				handler();
			}
		}
		
		public ScreenShotFilterLegendForm (ValueType SelectedDate,RunTypeManager RunTypeManager,RemindMeManager RemindMeManager,TaskManager TaskMan,RemindMeConfiguration RemindMeConfig ,Text.Text Text)
		{ bool success = false; try {
			InitializeComponent();
			this.SelectedDate = SelectedDate;
			this.ScreenShotDisplayFilterList = RemindMeManager.GetScreenShotFilters();
			this.RemindeMeMan = RemindMeManager;
			this.Text = Text;
			this.RemindMeConfig = RemindMeConfig;
			this.TaskMan = TaskMan;
			this.RunTypeManager = RunTypeManager;
			// Keeps the initial fill from writing each row's Active state back to the manager as
			// if the user had toggled it.
			this.IgnoreItemCheck = true;
			this.SetFilters();
			this.IgnoreItemCheck = false;
			success = true;
		} finally {  if ( !success )  base.Dispose(true);   } 
		}
		/// <summary>
		/// Reloads the list from the manager and edits the entry at SelectedRow by column: 0 sets
		/// Name, 1 sets Title, and 2 sets Color only when a colour is given. Any other column
		/// changes nothing but still stores the list and raises FilterHasBeenChanged. A null or
		/// empty value returns before anything is stored, so a colour update still needs a
		/// non-empty text.
		/// </summary>
		public void UpdateScreenShotFilterList(int row,int column, string NewValue,ValueType color)
		{ RemindMeScreenShotDisplayFilterList ScreenShotDisplayFilterList= null;
			
			ScreenShotDisplayFilterList = this.RemindeMeMan.GetScreenShotFilters();
			
			if(NewValue == null)
			{
				return;
			}
			if(NewValue == "" )
			{
				return;
			}
			
			int temp;
			temp = column;
			switch (temp)
			{
				case 0:
					ScreenShotDisplayFilterList[SelectedRow].Name = NewValue.Clone() as string;
					break;
				case 1:
					ScreenShotDisplayFilterList[SelectedRow].Title = NewValue.Clone() as string;
					break;
				case 2:
					// color arrives boxed as a ValueType and must hold a System.Drawing.Color for
					// this cast.
					if(color != null)
					{
						ScreenShotDisplayFilterList[SelectedRow].Color = new PrememberColor((Color)color);
					}
					break;
				default:
					break;
			}
			
			// The reloaded list also replaces the form's own copy, so later add, edit and delete
			// steps start from the stored state.
			this.RemindeMeMan.SetScreenShotFilterList(ScreenShotDisplayFilterList);
			this.ScreenShotDisplayFilterList = ScreenShotDisplayFilterList;
			raise_FilterHasBeenChanged ();
		}
		public void UpdateScreenShotFilterList(int row,int column, string NewValue)
		{
			this.UpdateScreenShotFilterList(row,column,NewValue,null);
		}
		/// <summary>
		/// Applies a confirmed value at the remembered SelectedRow and SelectedColumn, first to the
		/// filter data and then to the visible cell. Empty values are ignored.
		/// </summary>
		public void ItemSelectedAndConfirmed(string SelectedItem,string SelectedItemValue)
		{
			if(SelectedItemValue == null)
			{
				return;
			}
			if(SelectedItemValue == "")
			{
				return;
			}

			this.UpdateScreenShotFilterList(this.SelectedRow, this.SelectedColumn,SelectedItemValue);
			this.UpdateListViewItem(this.SelectedRow, this.SelectedColumn,SelectedItemValue);
		}

		/// <summary>
		/// Changes only the cell on screen. When a colour is given, foreground and background are
		/// both set to it, so the cell shows as a solid swatch.
		/// </summary>
		public void UpdateListViewItem(int Row,int Columnm,string Text,ValueType color)
		{
			
			ScreenShotFilterlistView.Items[Row].SubItems[Columnm].Text = Text;
			if(color != null)
			{	
				ScreenShotFilterlistView.Items[Row].SubItems[Columnm].ForeColor = (System.Drawing.Color)color;
				ScreenShotFilterlistView.Items[Row].SubItems[Columnm].BackColor = (System.Drawing.Color)color;
			}
		}
		public void UpdateListViewItem(int Row,int Columnm,string Text)
		{
			this.UpdateListViewItem(Row,Columnm,Text,null);
		}

		
		/// <summary>
		/// Builds two parallel lists from a single GetAllTitlesAndNumber result: ListTitles[i] is
		/// the caption for intellisenseTextItemListList[i]. Each pair is added, and then its newest
		/// entry is filled through Count-1.
		/// </summary>
		public void SetLists()
		{ BasicTitleInfoList BasicTitleInfoList = null;
			try
			{
				BasicTitleInfoList = RemindeMeMan.GetAllTitlesAndNumber();
				ListTitles = new List<string>(0);
				intellisenseTextItemListList = new List<intellisenseTextItemList>(0);
				
				ListTitles.Add( "WildCard End");
				this.intellisenseTextItemListList.Add(new intellisenseTextItemList());
				this.intellisenseTextItemListList[this.intellisenseTextItemListList.Count-1].Set(this.RemindeMeMan.GetTitlesAndNumberWithWildCardsEnd(BasicTitleInfoList));
				
				ListTitles.Add( "WildCard begin");
				this.intellisenseTextItemListList.Add(new intellisenseTextItemList());
				this.intellisenseTextItemListList[this.intellisenseTextItemListList.Count-1].Set(this.RemindeMeMan.GetTitlesAndNumberWithWildCardsBegin(BasicTitleInfoList));
			}
			catch(Exception)
			{ 
				throw ; }
		}
		public void SetFilters()
		{
			this.FillScreenShotFilterlistView(-1);
		}

		
		/// <summary>
		/// Rebuilds every row from ScreenShotDisplayFilterList. Columns are created only on the
		/// first call, so later refills keep any widths the user has set. If selectedrow is not -1,
		/// that row is selected and the list gets focus.
		/// </summary>
		public void FillScreenShotFilterlistView(int selectedrow)
		{
			int i;
			ListViewItem Lvi = null;
			ListViewItem.ListViewSubItem subitem = null;
			int width1=100;
			int width2=200;
			
			try
			{
				ScreenShotFilterlistView.Items.Clear();
				ScreenShotFilterlistView.View = System.Windows.Forms.View.Details;
				
				// The colour column takes the width that is left. With the designer width of 388,
				// that is 388-200-100-5 = 83.
				if(ScreenShotFilterlistView.Columns.Count == 0)
				{
					ScreenShotFilterlistView.Columns.Add("Name",-2,HorizontalAlignment.Left);
					ScreenShotFilterlistView.Columns[ScreenShotFilterlistView.Columns.Count-1].Width = width1;
					
					ScreenShotFilterlistView.Columns.Add("title",-2,HorizontalAlignment.Left);
					ScreenShotFilterlistView.Columns[ScreenShotFilterlistView.Columns.Count-1].Width = width2;
					
					ScreenShotFilterlistView.Columns.Add("Color",-2,HorizontalAlignment.Left);
					ScreenShotFilterlistView.Columns[ScreenShotFilterlistView.Columns.Count-1].Width = (ScreenShotFilterlistView.Width-width2)-width1-5;
				}
				
				
				for(i = 0 ; i<ScreenShotDisplayFilterList.Count ; i++)
				{
					if(ScreenShotDisplayFilterList[i].Name == null)
					{
						Lvi = new ListViewItem("");
					}
					else
					{
						Lvi = new ListViewItem(ScreenShotDisplayFilterList[i].Name);
					}
					// The name cell keeps a null Tag; MouseDown reads that as column 0, while
					// title and colour are tagged 1 and 2.
					Lvi.SubItems[Lvi.SubItems.Count-1].Tag = null;
									
					if(ScreenShotDisplayFilterList[i].Title == null)
					{ Lvi.SubItems.Add(""); }
					else
					{ Lvi.SubItems.Add(ScreenShotDisplayFilterList[i].Title); }
					Lvi.SubItems[Lvi.SubItems.Count-1].Tag = 1;
										
					subitem = Lvi.SubItems.Add(ScreenShotDisplayFilterList[i].Color.ToString());
					subitem.ForeColor = ScreenShotDisplayFilterList[i].Color.GetColor();
					subitem.BackColor = ScreenShotDisplayFilterList[i].Color.GetColor();
					
					subitem.Tag = 2;
					
					Lvi.Tag = (i);
					// Without this, the row's style would override the colour cell's own ForeColor
					// and BackColor.
					Lvi.UseItemStyleForSubItems = false;
					this.IgnoreItemCheck = true;
					ScreenShotFilterlistView.Items.Add(Lvi);
					// The flag is raised around Add and Checked because either step can fire
					// ItemChecked for this row.
					ScreenShotFilterlistView.Items[i].Checked = ScreenShotDisplayFilterList[i].Active;
					this.IgnoreItemCheck = false;
				}
				if(selectedrow != -1)
				{
					ScreenShotFilterlistView.Items[selectedrow].Selected = true;
					ScreenShotFilterlistView.Select();
				}
			}
			catch(Exception)
			{ throw; }
		}
		public void FillScreenShotFilterlistView()
		{
			this.FillScreenShotFilterlistView(-1);
		}
		
		/// <summary>
		/// Closes the visible filter-text form and disposes the designer components. base.Dispose
		/// runs in finally so the form is still released if either step throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				try
				{
					if(AvailableFilterTextsForm != null)
					{
						if(AvailableFilterTextsForm.Visible==true)
							AvailableFilterTextsForm.Close();
					}
					if( components != null )
					components.Dispose();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ScreenShotFilterlistView = new System.Windows.Forms.ListView();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.TitletextBox = new System.Windows.Forms.TextBox();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ScreenShotFilterlistView
			// 
			this.ScreenShotFilterlistView.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)  
						| System.Windows.Forms.AnchorStyles.Left)  
						| System.Windows.Forms.AnchorStyles.Right));
			this.ScreenShotFilterlistView.CheckBoxes = true;
			this.ScreenShotFilterlistView.Location = new System.Drawing.Point(0, 0);
			this.ScreenShotFilterlistView.MultiSelect = false;
			this.ScreenShotFilterlistView.Name = "ScreenShotFilterlistView";
			this.ScreenShotFilterlistView.Size = new System.Drawing.Size(388, 377);
			this.ScreenShotFilterlistView.TabIndex = 1;
			this.ScreenShotFilterlistView.UseCompatibleStateImageBehavior = false;
			this.ScreenShotFilterlistView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ScreenShotFilterlistView_MouseDoubleClick);
			this.ScreenShotFilterlistView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ScreenShotFilterlistView_ItemChecked);
			this.ScreenShotFilterlistView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.ScreenShotFilterlistView_ColumnWidthChanged);
			this.ScreenShotFilterlistView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScreenShotFilterlistView_MouseDown);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(117, 70);
			// 
			// addToolStripMenuItem
			// 
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.addToolStripMenuItem.Text = "Add";
			this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.editToolStripMenuItem.Text = "Edit";
			this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// TitletextBox
			// 
			this.TitletextBox.Location = new System.Drawing.Point(127, 299);
			this.TitletextBox.Name = "TitletextBox";
			this.TitletextBox.Size = new System.Drawing.Size(100, 20);
			this.TitletextBox.TabIndex = 2;
			this.TitletextBox.Visible = false;
			this.TitletextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TitletextBox_KeyUp);
			// 
			// ScreenShotFilterLegendForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(385, 375);
			this.Controls.Add(this.TitletextBox);
			this.Controls.Add(this.ScreenShotFilterlistView);
			this.DoubleBuffered = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScreenShotFilterLegendForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.ScreenShotFilterLegendForm_Load);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ScreenShotFilterLegendForm_MouseClick);
			this.Shown += new System.EventHandler(this.ScreenShotFilterLegendForm_Shown);
			this.Activated += new System.EventHandler(this.ScreenShotFilterLegendForm_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScreenShotFilterLegendForm_FormClosed);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScreenShotFilterLegendForm_MouseDown);
			this.Resize += new System.EventHandler(this.ScreenShotFilterLegendForm_Resize);
			this.LocationChanged += new System.EventHandler(this.ScreenShotFilterLegendForm_LocationChanged);
			this.ResizeEnd += new System.EventHandler(this.ScreenShotFilterLegendForm_ResizeEnd);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private void ScreenShotFilterLegendForm_Load(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// The menu shows Edit and Delete over an existing row and only Add over empty space.
		/// </summary>
		private void SetMenuBasedOnSomethingAtPosition(bool SomethingAtPosition)
		{
			if( SomethingAtPosition )
			{
				this.addToolStripMenuItem.Visible = false;
				this.editToolStripMenuItem.Visible = true;
				this.deleteToolStripMenuItem.Visible = true;
			}
			else
			{
				this.addToolStripMenuItem.Visible = true;
				this.editToolStripMenuItem.Visible = false;
				this.deleteToolStripMenuItem.Visible = false;
			}
		}
		
		private void ScreenShotFilterlistView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{		bool selectionFound = true;		ListViewHitTestInfo info = null;		bool SomethingAtPosition;				Exception ex = null;		Point locationpoint,clientpoint;		Rectangle tempRectangle = new Rectangle(0,0,0,0);				locationpoint = new Point(e.X,e.Y);		clientpoint = ScreenShotFilterlistView.PointToClient(locationpoint);		SomethingAtPosition = true;	try
			{
				// A press outside an open name editor commits its text (column 0 only) before the
				// new position is read.
				if(this.TitletextBox.Visible == true)
				{
					if(this.SelectedColumn == 0)
					{
						this.UpdateListViewItem(this.SelectedRow, this.SelectedColumn,this.TitletextBox.Text);
						this.UpdateScreenShotFilterList(this.SelectedRow, this.SelectedColumn,this.TitletextBox.Text);
						this.TitletextBox.Visible = false;
					}
				}
				
				if(this.AvailableFilterTextsForm != null)
				{
					if(this.AvailableFilterTextsForm.Visible == selectionFound)
					{
						this.AvailableFilterTextsForm.Close();
					}
				}
				
				// The hit test gives the row and cell under the pointer. The row's Tag is its list
				// index, and the cell's Tag its column number, with null meaning the name column.
				info = ScreenShotFilterlistView.HitTest(e.X,e.Y);
				if(info == null)
				{ SomethingAtPosition = false; }
				if(info.Item == null)
				{ SomethingAtPosition = false; }
				
				if(SomethingAtPosition == true)
				{ 
					this.SelectedRow = (int)info.Item.Tag;
					if(info.SubItem.Tag != null)
					{ this.SelectedColumn = (int)info.SubItem.Tag; }
					if(info.SubItem.Tag == null)
					{ this.SelectedColumn = 0; }
								}
				
				switch(e.Button)
				{
					// The menu is shown at the press position relative to the form. What it offers
					// depends on whether a row was hit.
					case MouseButtons.Right:
						{
							SetMenuBasedOnSomethingAtPosition(SomethingAtPosition);
							contextMenuStrip1.Show(this,e.X,e.Y);
							break;
						}
					case MouseButtons.Left:
						{
							break;
						}
				}
			}
			catch(Exception e_)
			{ ex = e_;  MessageBox.Show(ex.ToString());}
		}
		private void ScreenShotFilterLegendForm_Shown(object sender, System.EventArgs e)
		{
		}
		private void ScreenShotFilterLegendForm_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bool selectionFound = true;
			if(this.AvailableFilterTextsForm != null)
			{
				if(this.AvailableFilterTextsForm.Visible == selectionFound)
				{
					AvailableFilterTextsForm.Close();
				}
			}
		}

		private void ScreenShotFilterLegendForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if(this.AvailableFilterTextsForm != null)
			{
				if(this.AvailableFilterTextsForm.Visible==true)
					AvailableFilterTextsForm.Close();
			}
		}

		/// <summary>
		/// Compares every row's check box with the Active flag of the entry at the same index in a
		/// freshly loaded list. This relies on the rows being in list order. It copies any
		/// difference, stores the list and raises FilterHasBeenChanged.
		/// </summary>
		private void ScreenShotFilterlistView_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			int i;
			RemindMeScreenShotDisplayFilterList ScreenShotDisplayFilterList = null;
			
			
			if(this.IgnoreItemCheck == false)
			{
				ScreenShotDisplayFilterList = this.RemindeMeMan.GetScreenShotFilters();
				
				for(i=0 ; i < this.ScreenShotFilterlistView.Items.Count; i++)
				{
					if(ScreenShotDisplayFilterList[i].Active != this.ScreenShotFilterlistView.Items[i].Checked)
					{
						ScreenShotDisplayFilterList[i].Active = this.ScreenShotFilterlistView.Items[i].Checked;
					}
				}
				
				this.RemindeMeMan.SetScreenShotFilterList(ScreenShotDisplayFilterList);
				raise_FilterHasBeenChanged ();
			}
			
		}

		/// <summary>
		/// KeyData carries modifier keys, so only a plain Enter commits the text; Shift+Enter, for
		/// example, is ignored.
		/// </summary>
		private void TitletextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys k;
			k = e.KeyData;
			
			if(k != Keys.Enter)
			{
				return;
			}
			
			this.UpdateListViewItem(this.SelectedRow, this.SelectedColumn,this.TitletextBox.Text);
			this.UpdateScreenShotFilterList(this.SelectedRow, this.SelectedColumn,this.TitletextBox.Text);
			this.TitletextBox.Visible = false;
		}

		private void ScreenShotFilterLegendForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bool selectionFound = true;
			
			if(this.AvailableFilterTextsForm != null)
			{
				if(this.AvailableFilterTextsForm.Visible == selectionFound)
				{
					this.AvailableFilterTextsForm.Close();
				}
			}
		}

		private void ScreenShotFilterLegendForm_LocationChanged(object sender, System.EventArgs e)
		{
			bool selectionFound = true;
			
			if(this.AvailableFilterTextsForm != null)
			{
				if(this.AvailableFilterTextsForm.Visible == selectionFound)
				{
					this.AvailableFilterTextsForm.Close();
				}
			}
		}

		private void ScreenShotFilterLegendForm_Activated(object sender, System.EventArgs e)
		{
		}

		private void ScreenShotFilterLegendForm_ResizeEnd(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Gives the last column whatever width the others leave, but never less than 50, and then
		/// takes 5 off. With columns of 100 and 200 in a 388-wide list, it gets 388-300-5 = 83. In
		/// a 330-wide list, 30 is raised to 50, giving 45.
		/// </summary>
		private void ScreenShotFilterLegendForm_Resize(object sender, System.EventArgs e)
		{
			int temp,i,totalwidth;
			int minWidth = 50;
			// Mono scales the form while it is built, before the columns are there.
			if(this.ScreenShotFilterlistView.Columns.Count == 0)
				return;
			
			totalwidth = 0;
			for(i=0; i< this.ScreenShotFilterlistView.Columns.Count-1; i++)
			{
				totalwidth += this.ScreenShotFilterlistView.Columns[i].Width;
			}
			
			temp = this.ScreenShotFilterlistView.Width - totalwidth;
			if(temp < minWidth)
			{
				temp =  minWidth;
			}
			temp = temp - 5;
			this.ScreenShotFilterlistView.Columns[ScreenShotFilterlistView.Columns.Count-1].Width = temp;
		}

		/// <summary>
		/// Raises any column narrower than 50 pixels back to 50, so no column can be dragged out of
		/// sight.
		/// </summary>
		private void ScreenShotFilterlistView_ColumnWidthChanged(object sender, System.Windows.Forms.ColumnWidthChangedEventArgs e)
		{
			int i;
			int minWidth = 50;
			for(i=0; i < this.ScreenShotFilterlistView.Columns.Count; i++)
			{
				if(this.ScreenShotFilterlistView.Columns[i].Width < minWidth)
				{
					this.ScreenShotFilterlistView.Columns[i].Width = minWidth;
				}
			}
		}

		private void addToolStripMenuItem_Click(object sender, System.EventArgs e)
		{   ScreenShotFilterForm ScreenShotFilterForm = null;
// In the Light run type, the list is capped at LightNroffScreenshotFilters entries. With a cap of
// 3 and 3 filters present, the user gets the message and nothing is added.
if(this.RunTypeManager.GetCurrentRunType() == RunTypes.Light && this.ScreenShotDisplayFilterList.Count == this.RunTypeManager.LightNroffScreenshotFilters    )
{
		int temp = this.RunTypeManager.LightNroffScreenshotFilters;
		MessageBox.Show("Maximum number of screenshots filters reached. This version of premember only allows " + temp.ToString() + " number of screenshots filters.\n Delete a filter or buy the whole version if you want to add a new one.");
		return ;
}
			// The dialog starts from a new empty filter, and its preview changes are relayed
			// through SelectedPreviewFilterChanged2.
			ScreenShotFilterForm = new ScreenShotFilterForm(this.SelectedDate,this.RemindeMeMan,new RemindMeScreenShotDisplayFilter(),this.Text,this.RemindMeConfig,this.TaskMan.GetAllProjects(),this.TaskMan.GetAllClients());
			ScreenShotFilterForm.SelectedPreviewFilterChanged += new ScreenShotFilterForm.SelectedPreviewFilterChangedHandler (SelectedPreviewFilterChanged2) ;
			if(ScreenShotFilterForm.ShowDialog()==DialogResult.OK)
			{
				// On OK, the new filter is appended to this form's list. The view is rebuilt, and
				// the list is handed to the manager, saved and announced.
				ScreenShotDisplayFilterList.Add(ScreenShotFilterForm.ScreenShotDisplayFilter);
				this.FillScreenShotFilterlistView();
				this.RemindeMeMan.SetScreenShotFilterList(ScreenShotDisplayFilterList);
				this.RemindeMeMan.SaveScreenShotDisplayFilterListFileName();
				raise_FilterHasBeenChanged ();
			}
			// Raised however the dialog closed, so listeners can end any preview it started before
			// the dialog is disposed.
			raise_SelectedPreviewEnded ();
			ScreenShotFilterForm.Dispose();
		}
		private void SelectedPreviewFilterChanged2(string SelectedItem)
		{
			raise_SelectedPreviewFilterChanged(SelectedItem);
		}

		/// <summary>
		/// Asks for confirmation, then removes the entry at SelectedRow, rebuilds the view, and
		/// stores, saves and announces the list.
		/// </summary>
		private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DialogResult DialogResult;
			if(this.SelectedRow == -1)
			{
				return;
			}
			DialogResult = MessageBox.Show("Are you sure you want to delete this filter ?","Delete Filter",MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
			if(DialogResult ==DialogResult.Yes)
			{
				this.ScreenShotDisplayFilterList.RemoveAt(SelectedRow);
				this.FillScreenShotFilterlistView();
				this.RemindeMeMan.SetScreenShotFilterList(ScreenShotDisplayFilterList);
				this.RemindeMeMan.SaveScreenShotDisplayFilterListFileName();
				raise_FilterHasBeenChanged ();
			}
		}

		private void editToolStripMenuItem_Click(object sender, System.EventArgs e)
		{ ScreenShotFilterForm ScreenShotFilterForm = null;
			if(this.SelectedRow == -1)
			{
				return;
			}
			// The dialog edits a clone, so Cancel leaves the entry untouched. On OK, a clone of
			// the dialog's result replaces the entry at SelectedRow.
			ScreenShotFilterForm = new ScreenShotFilterForm(this.SelectedDate,this.RemindeMeMan,this.ScreenShotDisplayFilterList[this.SelectedRow].Clone() as RemindMeScreenShotDisplayFilter,this.Text,this.RemindMeConfig,this.TaskMan.GetAllProjects(),this.TaskMan.GetAllClients());
			ScreenShotFilterForm.SelectedPreviewFilterChanged += new ScreenShotFilterForm.SelectedPreviewFilterChangedHandler (SelectedPreviewFilterChanged2) ;
			if(ScreenShotFilterForm.ShowDialog()==DialogResult.OK)
			{
				ScreenShotDisplayFilterList[this.SelectedRow] = ScreenShotFilterForm.ScreenShotDisplayFilter.Clone() as RemindMeScreenShotDisplayFilter;
				this.FillScreenShotFilterlistView();
				this.RemindeMeMan.SetScreenShotFilterList(ScreenShotDisplayFilterList);
				this.RemindeMeMan.SaveScreenShotDisplayFilterListFileName();
				raise_FilterHasBeenChanged ();
			}
			raise_SelectedPreviewEnded ();
			ScreenShotFilterForm.Dispose();
		}

		private void ScreenShotFilterlistView_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

	}
}
