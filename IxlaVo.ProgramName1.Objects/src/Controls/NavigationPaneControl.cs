/*
 * Builds a navigation pane with four stacked option buttons in the second panel of a split
 * container, and shows the sub-control of the selected option in the first panel. The constructor
 * fills the option names, then the colour lists, then the buttons, then the sub-controls, and last
 * selects option 0. That order matters: button height comes from the colour count, and the default
 * selection indexes the sub-control list. A click records the previous option, swaps the
 * sub-controls and raises OptionControlChanged. Hover, press and selection state lives in fields
 * and on each button's Tag, and the paint handler reads it back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Font;

namespace IxlaVo.ProgramName1.Objects.Controls
{
	public partial class NavigationPaneControl : UserControl
	{		
		/// <summary>
		/// Option is the option index. Controlid names a control inside that option's sub-control.
		/// This file itself always passes -1 and a null value when the option changes.
		/// </summary>
		public delegate void OptionControlChangedHandler(int Option, int Controlid, object value);
		public event OptionControlChangedHandler OptionControlChanged;
		/// <summary>
		/// Raises the event only when at least one handler is attached, passing the three arguments
		/// on unchanged.
		/// </summary>
		protected void raise_OptionControlChanged(int value0,int value1,object value2) { if (OptionControlChanged != null) OptionControlChanged(value0,value1,value2); }
		/// <summary>
		/// Each colour list holds one colour per pixel row of a button. The standard, hover and
		/// click lists all have 31 entries, and the standard count also sets the button height.
		/// </summary>
		List<PrememberColor> OptionButtonStandardColors;
		List<PrememberColor> OptionButtonHoverColors;
		List<PrememberColor> OptionButtonClickColors;
		List<PrememberColor> TitleHeaderColors;
		/// <summary>
		/// An option's position here is its id: it becomes the button's Name and the index into the
		/// sub-control list.
		/// </summary>
		List<string> OptionList;
		/// <summary>
		/// Sub-controls in the same order as OptionList, so button i always shows entry i.
		/// </summary>
		List<NavigationPaneSmallBaseControl> NavigationPaneSmallBaseControlList ;
		/// <summary>
		/// Index of the highlighted option. It is -1 until SetDefualtOption sets it to 0.
		/// </summary>
		int SelectedOption;
		/// <summary>
		/// Set only by the click handler, just before switching. While it is -1,
		/// SelectSmallBasedControl only adds a control and removes none.
		/// </summary>
		int PreviousSelectedOption;
		/// <summary>
		/// Index of the button under a resting mouse, or -1 when there is none. No button has id
		/// -1.
		/// </summary>
		int SelectedHoverButton;
		MainConfiguration MainConfiguration;
		/// <summary>
		/// Left inset, in pixels, of the text drawn on each option button.
		/// </summary>
		int IconImageXoffset;
		int IconImageYoffset;

		QuestionmarkControl Questionmark;

		/// <summary>
		/// The Initialize calls must keep this order. The buttons read OptionList and the standard
		/// colour count, and SetDefualtOption indexes the sub-control list built just before it.
		/// </summary>
		public NavigationPaneControl()
		{
			InitializeComponent();
			IconImageXoffset= 5;
			IconImageYoffset= 3;
			SelectedOption=-1;
			SelectedHoverButton=-1;
			PreviousSelectedOption= -1;
			InitializeOptions();
			InitializeColors();
			InitializeOptionButtons();
			InitializeSmallBasedControls();
			SetDefualtOption();

		}
		/// <summary>
		/// Stores the configuration and hands the same object to the question-mark control.
		/// </summary>
		public void Set(MainConfiguration MainConfig)
		{
			MainConfiguration = MainConfig;
			Questionmark.SetConfiguration(MainConfig);
		}



		/// <summary>
		/// Only option 0 is forwarded, to the calendar sub-control at index 0. Any other option id
		/// is ignored without error.
		/// </summary>
		public void SetControl(int Optionid, int Controlid, object value)
		{
			switch (Optionid)
			{
				case 0:
					NavigationPaneSmallBaseControlList[0].SetControl( Controlid,  value);
					break;
				default:
					break;
			}
			
		}
		/// <summary>
		/// Selects option 0 without touching PreviousSelectedOption. When called from the
		/// constructor that field is still -1, so the calendar control is simply added to the first
		/// panel.
		/// </summary>
		public void SetDefualtOption()
		{
			SelectedOption = 0;
			SelectSmallBasedControl(0);
			// The current time goes to control 1 of the calendar sub-control, through the same
			// SetControl path as outside calls.
			DateTime controlvalue = DateTime.Now;

			NavigationPaneSmallBaseControlList[0].SetControl(1, controlvalue);
			// Announces option 0 in the same form as a click does, with control -1 and a null
			// value.
			raise_OptionControlChanged(0, -1, null);
		}
		/// <summary>
		/// Creates the four sub-controls at indexes 0 to 3, in the order of OptionList. Each copies
		/// anchor, location and size from the designer control NavigationPaneSmallBaseControl1, is
		/// named by its index, and reports changes to NavigationPaneSmallBaseControl_Changed. None
		/// is added to a panel here; SelectSmallBasedControl does that.
		/// </summary>
		public void InitializeSmallBasedControls()
		{
			NavigationPaneSmallBaseControlList = new List<NavigationPaneSmallBaseControl>(0);
			
			NavigationPaneSmallBaseControlList.Add(new NavigationPaneSmallCalendarControl());
			NavigationPaneSmallBaseControlList[0].Anchor = NavigationPaneSmallBaseControl1.Anchor;
			NavigationPaneSmallBaseControlList[0].Location = NavigationPaneSmallBaseControl1.Location;
			NavigationPaneSmallBaseControlList[0].Name = "0";
			NavigationPaneSmallBaseControlList[0].Size = NavigationPaneSmallBaseControl1.Size;
			NavigationPaneSmallBaseControlList[0].ControlChanged += NavigationPaneSmallBaseControl_Changed;
			
			

			NavigationPaneSmallBaseControlList.Add(new NavigationPaneSmallProjectControl());
			NavigationPaneSmallBaseControlList[1].Anchor = NavigationPaneSmallBaseControl1.Anchor;
			NavigationPaneSmallBaseControlList[1].Location = NavigationPaneSmallBaseControl1.Location;
			NavigationPaneSmallBaseControlList[1].Name = "1";
			NavigationPaneSmallBaseControlList[1].Size = NavigationPaneSmallBaseControl1.Size;
			NavigationPaneSmallBaseControlList[1].ControlChanged += NavigationPaneSmallBaseControl_Changed;

			NavigationPaneSmallBaseControlList.Add(new NavigationPaneSmallFilterControl());
			NavigationPaneSmallBaseControlList[2].Anchor = NavigationPaneSmallBaseControl1.Anchor;
			NavigationPaneSmallBaseControlList[2].Location = NavigationPaneSmallBaseControl1.Location;
			NavigationPaneSmallBaseControlList[2].Name = "2";
			NavigationPaneSmallBaseControlList[2].Size = NavigationPaneSmallBaseControl1.Size;
			NavigationPaneSmallBaseControlList[2].ControlChanged += NavigationPaneSmallBaseControl_Changed;



			NavigationPaneSmallBaseControlList.Add(new NavigationPaneSmalDocumentControl());
			NavigationPaneSmallBaseControlList[3].Anchor = NavigationPaneSmallBaseControl1.Anchor;
			NavigationPaneSmallBaseControlList[3].Location = NavigationPaneSmallBaseControl1.Location;
			NavigationPaneSmallBaseControlList[3].Name = "3";
			NavigationPaneSmallBaseControlList[3].Size = NavigationPaneSmallBaseControl1.Size;
			NavigationPaneSmallBaseControlList[3].ControlChanged += NavigationPaneSmallBaseControl_Changed;
			
			
			


		}

		/// <summary>
		/// Needs PreviousSelectedOption to hold the option being left, or -1. Clicking the already
		/// selected option removes that control and adds it back, which leaves the display
		/// unchanged.
		/// </summary>
		public void SelectSmallBasedControl(int id)
		{
			if (PreviousSelectedOption != -1)
			{
				// The size comes from the outgoing control, so a size it gained by resizing
				// carries over to the incoming one. Each control starts at the designer size it
				// got in InitializeSmallBasedControls.
				NavigationPaneSmallBaseControlList[id].Size = NavigationPaneSmallBaseControlList[PreviousSelectedOption].Size;
				splitContainer1.Panel1.Controls.Remove(NavigationPaneSmallBaseControlList[PreviousSelectedOption]);
				splitContainer1.Panel1.Controls.Add(NavigationPaneSmallBaseControlList[id]);
			}
			else
			{
				splitContainer1.Panel1.Controls.Add(NavigationPaneSmallBaseControlList[id]);
			}
			
		}

		#region Initialize Option Buttons
		/// <summary>
		/// Creates one button per option and stacks them in the second panel. Nothing is created if
		/// OptionList has not been filled, and any exception is passed on to the caller.
		/// </summary>
		public void InitializeOptionButtons()
		{
			try
			{
				if (OptionList != null)
				{
					Button btn = null;
					for (int i = 0; i < OptionList.Count; i++)
					{
						btn = new Button();
						// With 31 standard colours each slot is 32 pixels, so buttons 0 to 3 start
						// at y 0, 32, 64 and 96, leaving a one-pixel gap between them.
						btn.Location = new Point(0, (OptionButtonStandardColors.Count+1) * i);
						// The handlers parse this name back to the option id, so it must stay the
						// plain index.
						btn.Name = i.ToString();
						// The width is taken from the first panel, and the height is 31 pixels,
						// one per standard colour.
						btn.Size = new Size(splitContainer1.Panel1.Width, OptionButtonStandardColors.Count);
						btn.Text = OptionList[i];
						btn.Click += new EventHandler(Optionbutton_Click);
						btn.MouseHover += new EventHandler(Optionbutton_MouseHover);
						btn.MouseLeave += new EventHandler(Optionbutton_MouseLeave);
						btn.MouseDown += new MouseEventHandler(Optionbutton_MouseDown);
						btn.MouseUp += new MouseEventHandler(Optionbutton_MouseUp);
						btn.Paint += new PaintEventHandler(Optionbutton_Paint);
						btn.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
						btn.Cursor = Cursors.Hand;
						splitContainer1.Panel2.Controls.Add(btn);

					}
					// Redraws the panel so the new buttons appear at once.
					splitContainer1.Panel2.Refresh();
				}
			}		
			catch (Exception)
			{
				
				throw;
			}
		}
		public void InitializeOptions ()
		{
			OptionList = new List<string>();
			OptionList.Add("Calendar");
			OptionList.Add("Projects");
			OptionList.Add("Filters");
			OptionList.Add("Documents");
		}
		/// <summary>
		/// Fills the per-row gradients. Only the standard, hover and click lists are read by the
		/// paint handler shown here. Adding or removing standard entries changes button height and
		/// spacing.
		/// </summary>
		public void InitializeColors()
		{
			TitleHeaderColors = new List<PrememberColor>(0);
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(228, 236, 246)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(228, 236, 246)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(227, 235, 246)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(226, 234, 245)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(224, 232, 245)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(222, 231, 244)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(221, 230, 243)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(219, 230, 243)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(219, 229, 243)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(217, 227, 243)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(216, 227, 242)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(216, 227, 242)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(212, 225, 240)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(208, 221, 239)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(199, 215, 236)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(194, 212, 235)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(194, 212, 235)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(197, 213, 236)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(198, 214, 236)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(200, 216, 236)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(201, 217, 237)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(202, 218, 238)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(204, 218, 238)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(204, 219, 238)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(206, 221, 238)));
			TitleHeaderColors.Add(new PrememberColor(Color.FromArgb(208, 222, 239)));	
			OptionButtonStandardColors = new List<PrememberColor>(0);
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(227, 239, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(224, 237, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(221, 235, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(218, 234, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(216, 232, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(213, 231, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(210, 229, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(207, 227, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(205, 226, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(202, 224, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(199, 223, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(196, 221, 255)));
			// The standard gradient steps down sharply here, from 196 to 173 in red, splitting the
			// button into a lighter upper band and a darker lower one.
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(173, 209, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(174, 209, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(175, 210, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(176, 210, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(177, 211, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(178, 211, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(179, 212, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(180, 212, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(181, 213, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(182, 213, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(183, 214, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(184, 214, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(185, 215, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(186, 215, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(187, 216, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(189, 217, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(190, 217, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(191, 218, 255)));
			OptionButtonStandardColors.Add(new PrememberColor(Color.FromArgb(192, 219, 255)));
			// The hover and click lists hold the same 31 values, so a hovered button looks the
			// same as a pressed or selected one. Change both to tell them apart.
			OptionButtonHoverColors = new List<PrememberColor>(0);
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(255, 217, 170)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(255, 214, 164)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(255, 211, 159)));

			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(255, 208, 153)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(255, 206, 148)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(255, 203, 142)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(255, 200, 137)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(255, 198, 132)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(255, 195, 126)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(255, 192, 121)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(255, 190, 115)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(255, 187, 110)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(255, 171, 63)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 174, 66)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 177, 69)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 180, 72)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 183, 76)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 186, 79)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 189, 82)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 192, 86)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 195, 89)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 198, 92)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 201, 96)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 204, 99)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 207, 102)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 210, 106)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 213, 109)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 216, 112)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 219, 116)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 222, 119)));
			OptionButtonHoverColors.Add(new PrememberColor(Color.FromArgb(254, 225, 122)));

			OptionButtonClickColors = new List<PrememberColor>(0);
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(255, 217, 170)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(255, 214, 164)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(255, 211, 159)));

			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(255, 208, 153)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(255, 206, 148)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(255, 203, 142)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(255, 200, 137)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(255, 198, 132)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(255, 195, 126)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(255, 192, 121)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(255, 190, 115)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(255, 187, 110)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(255, 171, 63)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 174, 66)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 177, 69)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 180, 72)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 183, 76)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 186, 79)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 189, 82)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 192, 86)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 195, 89)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 198, 92)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 201, 96)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 204, 99)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 207, 102)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 210, 106)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 213, 109)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 216, 112)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 219, 116)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 222, 119)));
			OptionButtonClickColors.Add(new PrememberColor(Color.FromArgb(254, 225, 122)));
		}
		#endregion

		#region Option Buttons
		/// <summary>
		/// Switches to the clicked option, tells listeners, then repaints every button so the old
		/// selection loses its highlight.
		/// </summary>
		private void Optionbutton_Click(object sender, EventArgs e)
		{
			Button btn = sender as Button;
			// This must be saved before SelectedOption changes, because SelectSmallBasedControl
			// removes the control at PreviousSelectedOption.
			PreviousSelectedOption = SelectedOption;
			SelectedOption = int.Parse(btn.Name);
			SelectSmallBasedControl(SelectedOption);
			raise_OptionControlChanged(SelectedOption, -1, null);
			// Redraws the whole pane after the sub-control swap.
			Refresh();
			// The buttons show which option is selected, so each is painted again.
			foreach (Control OptionButton in splitContainer1.Panel2.Controls)
				OptionButton.Invalidate();
		}
		/// <summary>
		/// MouseHover fires only after the pointer rests on the button. Until then the button keeps
		/// its standard or selected look.
		/// </summary>
		private void Optionbutton_MouseHover(object sender, EventArgs e)
		{
			SelectedHoverButton = int.Parse((sender as Button).Name);
			(sender as Button).Invalidate();
		}
		private void Optionbutton_MouseLeave(object sender, EventArgs e)
		{
			SelectedHoverButton = -1;
			(sender as Button).Invalidate();
		}
		/// <summary>
		/// A non-null Tag marks the button as pressed for the paint handler, and MouseUp clears it
		/// again.
		/// </summary>
		private void Optionbutton_MouseDown(object sender, MouseEventArgs e)
		{
			(sender as Button).Tag = true;
			(sender as Button).Invalidate();
		}
		private void Optionbutton_MouseUp(object sender, MouseEventArgs e)
		{
			(sender as Button).Tag = null;
			(sender as Button).Invalidate();
		}
		/// <summary>
		/// Draws the button as a gradient, one line a colour: the click colours while it is pressed
		/// or selected, the hover colours under the mouse, else the standard ones; then its text.
		/// </summary>
		private void Optionbutton_Paint(object sender, PaintEventArgs e)
		{
			Button btn = sender as Button;
			// Reads the option id back from the Name set in InitializeOptionButtons.
			int id = int.Parse(btn.Name);
			List<PrememberColor> Colors = OptionButtonStandardColors;
			// Pressed or selected takes precedence over hover. A selected button under the mouse
			// still uses the click list.
			if (btn.Tag != null || id == SelectedOption)
				Colors = OptionButtonClickColors;
			else if (id == SelectedHoverButton)
				Colors = OptionButtonHoverColors;
			// Draws one full-width line per colour at rows 0 to 30, which covers the whole
			// 31-pixel button.
			for (int i = 0; i < Colors.Count; i++)
			{
				using (Pen pen = new Pen(Colors[i].GetColor()))
					e.Graphics.DrawLine(pen, 0, i, btn.Width, i);
			}
			// The text is centred vertically. For example, with a 13-pixel font on a 31-pixel
			// button it starts at y = (31 - 13) / 2 = 9, at x 5.
			TextRenderer.DrawText(e.Graphics, btn.Text, btn.Font, new Point(IconImageXoffset, (btn.Height - btn.Font.Height) / 2), Color.Black);
		}
		#endregion
	}
}
