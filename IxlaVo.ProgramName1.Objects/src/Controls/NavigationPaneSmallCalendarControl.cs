/*
 * Year and week picker for a navigation pane. SetControl selects the ISO week that holds a given
 * date and keeps ControlChanged quiet while it does. When the user picks a year, the week list is
 * refilled, the week index is kept within range and ControlChanged is raised with control id 0.
 * When the user picks a week, it is raised with control id 1. Both carry the Monday of the
 * selected week. The DontRaiseEvent flag is shared by SetControl and both handlers, so selections
 * the code makes itself don't raise the event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;





namespace IxlaVo.ProgramName1.Objects.Controls
{
	public partial class NavigationPaneSmallCalendarControl : NavigationPaneSmallBaseControl
	{
        #region Variables

      
        /// <summary>
        /// First year in the list; NrOffYearsVisible is the least number of years listed.
        /// </summary>
        int StartYear;
        int NrOffYearsVisible;


        /// <summary>
        /// True while the code itself changes a selection, so the SelectedIndexChanged handlers
        /// stay silent.
        /// </summary>
        Boolean DontRaiseEvent;

        private System.Windows.Forms.Label Yearlabel;
        private System.Windows.Forms.Label Weeklabel;
        private System.Windows.Forms.ComboBox YearcomboBox;
        private System.Windows.Forms.ComboBox WeekcomboBox;
        private System.ComponentModel.Container components;
        #endregion 

        #region Constructor
		public NavigationPaneSmallCalendarControl()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
            StartYear = 2008;
            NrOffYearsVisible = 10;
            DontRaiseEvent = false;
		}

		#endregion

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// This method is required for Windows.Forms Designer support. 
		/// </summary>
		private void InitializeComponent()
		{
            this.Yearlabel = new System.Windows.Forms.Label();
            this.Weeklabel = new System.Windows.Forms.Label();
            this.YearcomboBox = new System.Windows.Forms.ComboBox();
            this.WeekcomboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // Yearlabel
            // 
            this.Yearlabel.AutoSize = true;
            this.Yearlabel.Location = new System.Drawing.Point(3, 9);
            this.Yearlabel.Name = "Yearlabel";
            this.Yearlabel.Size = new System.Drawing.Size(29, 13);
            this.Yearlabel.TabIndex = 0;
            this.Yearlabel.Text = "Year";
            // 
            // Weeklabel
            // 
            this.Weeklabel.AutoSize = true;
            this.Weeklabel.Location = new System.Drawing.Point(6, 48);
            this.Weeklabel.Name = "Weeklabel";
            this.Weeklabel.Size = new System.Drawing.Size(36, 13);
            this.Weeklabel.TabIndex = 1;
            this.Weeklabel.Text = "Week";
            // 
            // YearcomboBox
            // 
            this.YearcomboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.YearcomboBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.YearcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.YearcomboBox.FormattingEnabled = true;
            this.YearcomboBox.Location = new System.Drawing.Point(6, 24);
            this.YearcomboBox.Name = "YearcomboBox";
            this.YearcomboBox.Size = new System.Drawing.Size(114, 21);
            this.YearcomboBox.TabIndex = 2;
            this.YearcomboBox.SelectedIndexChanged += new System.EventHandler(this.YearcomboBox_SelectedIndexChanged);
            // 
            // WeekcomboBox
            // 
            this.WeekcomboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.WeekcomboBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.WeekcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WeekcomboBox.FormattingEnabled = true;
            this.WeekcomboBox.Location = new System.Drawing.Point(6, 64);
            this.WeekcomboBox.Name = "WeekcomboBox";
            this.WeekcomboBox.Size = new System.Drawing.Size(114, 21);
            this.WeekcomboBox.TabIndex = 3;
            this.WeekcomboBox.SelectedIndexChanged += new System.EventHandler(this.WeekcomboBox_SelectedIndexChanged);
            // 
            // NavigationPaneSmallCalendarControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.WeekcomboBox);
            this.Controls.Add(this.YearcomboBox);
            this.Controls.Add(this.Weeklabel);
            this.Controls.Add(this.Yearlabel);
            this.Name = "NavigationPaneSmallCalendarControl";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion


        /// <summary>
        /// Controlid 1 fills the lists (at start), 0 only moves them; both select the year and
        /// week of the date without raising ControlChanged.
        /// </summary>
        public override void SetControl(int Controlid, object value)
        {
            DateTime Monday = GetMondayOfWeek((DateTime)value);
            // The week belongs to the year of its Thursday. A Monday in late December whose
            // Thursday falls on 1 January therefore counts as week 1 of the next year.
            int Year = Monday.AddDays(3).Year;
            DontRaiseEvent = true;
            // The list is also filled when it is empty, so the SelectedItem assignment below has
            // items to match.
            if (Controlid == 1 || YearcomboBox.Items.Count == 0)
            {
                YearcomboBox.Items.Clear();
                // Years run from StartYear up to the larger of StartYear+NrOffYearsVisible and
                // next year. With the defaults this gives at least 2008 to 2017, and it always
                // includes next year.
                for (int i = StartYear; i < Math.Max(StartYear + NrOffYearsVisible, DateTime.Today.Year + 2); i++)
                {
                    YearcomboBox.Items.Add(i);
                }
            }
            // Items are boxed ints, so the int Year matches them. A change of year fires
            // YearcomboBox_SelectedIndexChanged, which refills the weeks for Year before the next
            // line indexes them.
            YearcomboBox.SelectedItem = Year;
            // Whole weeks since the Monday of week 1 give the zero-based index. A date in week 1
            // gives index 0.
            WeekcomboBox.SelectedIndex = (Monday - GetFirstMondayOfYear(Year)).Days / 7;
            DontRaiseEvent = false;
        }

        /// <summary>
        /// Weeks are counted as in ISO 8601: they start on Monday, and week 1 holds the year's
        /// first Thursday.
        /// </summary>
        private static DateTime GetMondayOfWeek(DateTime Date)
        {
            // DayOfWeek counts Sunday as 0, so (d+6)%7 is the number of days since Monday: Monday
            // 1→0 and Sunday 0→6. Date.Date drops the time of day.
            return Date.Date.AddDays(-(((int)Date.DayOfWeek + 6) % 7));
        }

        private static DateTime GetFirstMondayOfYear(int Year)
        {
            // 4 January always lies in ISO week 1, so the Monday of its week starts the year's
            // first week.
            return GetMondayOfWeek(new DateTime(Year, 1, 4));
        }

        private void FillWeeks(int Year)
        {
            WeekcomboBox.Items.Clear();
            DateTime Monday = GetFirstMondayOfYear(Year);
            // Stops at the Monday of next year's week 1, which gives 52 or 53 entries.
            for (int Week = 1; Monday < GetFirstMondayOfYear(Year + 1); Week++, Monday = Monday.AddDays(7))
            {
                WeekcomboBox.Items.Add("Week " + Week.ToString() + " : " + Monday.Day.ToString() + " " + GetMonthString(Monday.Month));
            }
        }

        private DateTime GetSelectedMonday()
        {
            // A missing week selection (-1) falls back to week 1.
            return GetFirstMondayOfYear((int)YearcomboBox.SelectedItem).AddDays(7 * Math.Max(0, WeekcomboBox.SelectedIndex));
        }

        private void YearcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Kept before the refill so the same week number can be selected again in the new
            // year.
            int Week = WeekcomboBox.SelectedIndex;
            // Raise is true only for a user change. The flag is forced on during the refill, so
            // setting the week index doesn't fire a second event, and it is then restored to its
            // earlier value.
            bool Raise = !DontRaiseEvent;
            DontRaiseEvent = true;
            FillWeeks((int)YearcomboBox.SelectedItem);
            // Clamped to the new list. For example, index 52 (week 53) becomes 51 in a 52-week
            // year, and -1 becomes 0.
            WeekcomboBox.SelectedIndex = Math.Min(Math.Max(0, Week), WeekcomboBox.Items.Count - 1);
            DontRaiseEvent = !Raise;
            if (Raise)
            {
                raise_ControlChanged(0, 0, GetSelectedMonday());
            }
        }

        private void WeekcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!DontRaiseEvent)
            {
                raise_ControlChanged(0, 1, GetSelectedMonday());
            }
        }

        /// <summary>
        /// English month names for the week entries; a value outside 1..12 gives "*".
        /// </summary>
        private string GetMonthString(int MonthOfYear)
        {
            string s;

            switch (MonthOfYear - 1)
            {
                case (0):
                    s = "January"; return (s);
                case (1):
                    s = "February"; return (s);
                case (2):
                    s = "March"; return (s);
                case (3):
                    s = "April"; return (s);
                case (4):
                    s = "May"; return (s);
                case (5):
                    s = "June"; return (s);
                case (6):
                    s = "July"; return (s);
                case (7):
                    s = "August"; return (s);
                case (8):
                    s = "September"; return (s);
                case (9):
                    s = "October"; return (s);
                case (10):
                    s = "November"; return (s);
                case (11):
                    s = "December"; return (s);
                default:
                    s = "*"; return (s);
            }
        }

	}
}
