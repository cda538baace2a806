/*
 * Time picker made of hour, minute and AM/PM drop-downs limited to a range between MinTime and
 * MaxTime, where hour 24 means midnight. SetType rebuilds the lists for twelve or twenty-four hour
 * notation. Selecting a day part fires DayPartcomboBox_SelectedIndexChanged, which fills the
 * hours. Selecting an hour fires HourcomboBox_SelectedIndexChanged, which fills the minutes in
 * MinuteInterval steps, clipped at the range ends. GetSelectedTime turns the displayed choices
 * back into a 0–24 hour and a minute, and SetTime does the reverse. SetMinMaxTime only stores the
 * limits, so SetType or Reset must run afterwards to apply them.
 */
using System;
using IxlaVo.ProgramName1.Objects.DataStructures;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace IxlaVo.ProgramName1.Objects.Controls
{
    public class TimeControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Range limits; the hour may be 24, which the twelve-hour lists show as MidnightText.
        /// </summary>
        PrememberDateTime MinTime;
        PrememberDateTime MaxTime;
        /// <summary>
        /// This exact instance is added to the hour list and compared by reference in
        /// GetSelectedTime and the hour handler, so it must not be replaced by an equal but
        /// separate string.
        /// </summary>
        string MidnightText;
        /// <summary>
        /// Step between offered minutes; with 15 the full-hour list is 0, 15, 30, 45.
        /// </summary>
        int MinuteInterval;
        string AMText;
        string PMText;


        /// <summary>
        /// Holds the enum's default value until SetType is called.
        /// </summary>
        TimeNotation UsedTimeNotation;

        /// <summary>
        /// Remembered so that Reset can reapply the same minute visibility.
        /// </summary>
        bool MinVisible;

        #endregion
        #region Constructors

        public TimeControl()
            : base()
        {
            try
            {
                InitializeComponent();

                // Default range is 0:00 to 24:00, so AM, PM and Midnight are all offered.
                MinTime = new PrememberDateTime(2008,1,1,0,0);
                MaxTime = new PrememberDateTime(2008,1,1,24,0);
                MidnightText = "Midnight";
                MinuteInterval = 15;
                AMText = "AM";
                PMText = "PM";
                MinVisible = true;
            }
            catch (Exception ex)
            {
                this.Dispose();
                throw ex;
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Twelve-hour conversion examples: "12" AM gives 0, "3" AM gives 3, "3" PM gives 15, "12"
        /// PM gives 12, Midnight gives 24. A missing selection converts to 0, since Convert.ToInt32
        /// of null is 0.
        /// </summary>
        public PrememberDateTime GetSelectedTime()
        {
            PrememberDateTime ToReturn = null;
            ToReturn = new PrememberDateTime();

            if (UsedTimeNotation == TimeNotation.Twelve)
            {
                // Midnight must be caught before the integer conversion below, which would throw a
                // FormatException on that text.
                if (HourcomboBox.SelectedItem == (object)MidnightText)
                {
                    ToReturn.Hour = 24;
                    ToReturn.Minute = Convert.ToInt32(MinutecomboBox.SelectedItem);
                    return ToReturn;
                }

                ToReturn.Hour = Convert.ToInt32(HourcomboBox.SelectedItem);

                if (Convert.ToString(DayPartcomboBox.SelectedItem) == AMText) //am stuff
                {
                    if (Convert.ToInt32(HourcomboBox.SelectedItem) != 12)
                    {
                        ToReturn.Hour = Convert.ToInt32(HourcomboBox.SelectedItem);
                    }
                    else
                    {
                        ToReturn.Hour = 0;
                    }
                }
                else
                {
                    if (Convert.ToInt32(HourcomboBox.SelectedItem) != 12)
                    {
                        ToReturn.Hour = Convert.ToInt32(HourcomboBox.SelectedItem) + 12;
                    }
                    else
                    {
                        ToReturn.Hour = 12;
                    }
                }
            }
            else
            {
                ToReturn.Hour = Convert.ToInt32(HourcomboBox.SelectedItem);
            }

            ToReturn.Minute = Convert.ToInt32(MinutecomboBox.SelectedItem);



            return ToReturn;
        }

        /// <summary>
        /// The day part is set before the hour, because its change handler rebuilds the hour list;
        /// the hour is set before the minute, because the hour handler rebuilds the minute list.
        /// Minutes are matched as plain text, so 5 is looked up as "5", not "05".
        /// </summary>
        public void SetTime(int hour, int minutes)
        {
            if (UsedTimeNotation == TimeNotation.Twelve)
            {
                if (hour >= 0 && hour < 12)//An Hour is set
                {
                    DayPartcomboBox.SelectedItem = AMText;
                    if (hour != 0)
                    {
                        HourcomboBox.SelectedItem = hour.ToString();
                    }
                    else
                    {
                        // Hour 0 is shown as 12 AM.
                        HourcomboBox.SelectedItem = "12";
                    }
                }
                else
                {
                    DayPartcomboBox.SelectedItem = PMText;
                    if (hour != 12)
                    {
                        // For example, 13 becomes "1" PM.
                        HourcomboBox.SelectedItem = (hour - 12).ToString();
                    }
                    else
                    {
                        HourcomboBox.SelectedItem = "12";
                    }
                    // 24 first gets "12" from the branch above and is then replaced by
                    // MidnightText, so it shows as Midnight rather than 12 PM.
                    if (hour == 24)
                    {
                        HourcomboBox.SelectedItem = MidnightText;
                    }
                }
            }
            else
            {
                HourcomboBox.SelectedItem = hour.ToString();
            }
            MinutecomboBox.SelectedItem = minutes.ToString();
        }

        /// <summary>
        /// Clears all three lists and rebuilds them from the current MinTime and MaxTime. In
        /// twelve-hour mode, selecting day part 0 fires the day part handler that fills the hours.
        /// In twenty-four-hour mode, selecting hour 0 fires the hour handler that fills the
        /// minutes.
        /// </summary>
        public void SetType(TimeNotation TimeType, bool MinutesVisible)
        {
            this.MinVisible = MinutesVisible;
            UsedTimeNotation = TimeType;
            MinutecomboBox.Items.Clear();
            HourcomboBox.Items.Clear();
            DayPartcomboBox.Items.Clear();

            if (TimeType == TimeNotation.Twelve)
            {
                // Only the two range endpoints are tested: AM is offered if either endpoint hour
                // falls in 0–11, and PM if either falls in 12–24.
                if ((MinTime.Hour <= 11 && MinTime.Hour >= 0) || (MaxTime.Hour <= 11 && MaxTime.Hour >= 0) )
                {
                    DayPartcomboBox.Items.Add(AMText);
                }
                if ((MinTime.Hour <= 24 && MinTime.Hour >= 12) || (MaxTime.Hour <= 24 && MaxTime.Hour >= 12))
                {
                    DayPartcomboBox.Items.Add(PMText);
                }
                if (DayPartcomboBox.Items.Count > 0)
                {
                    DayPartcomboBox.SelectedIndex = 0;
                }
                DayPartcomboBox.Visible = true;
            }
            else
            {

                // The hour range is inclusive; the default 0 to 24 gives 25 entries, "0" to "24".
                for (int Hour1 = MinTime.Hour ; Hour1 < MaxTime.Hour + 1; Hour1++)
                {
                        HourcomboBox.Items.Add(Hour1.ToString());
                }
                if (HourcomboBox.Items.Count > 0)
                {
                    HourcomboBox.SelectedIndex = 0;
                }

                DayPartcomboBox.Visible = false;
            }

            // The day part box moves left to 45 to close the gap left by the hidden minute box and
            // separator.
            if (MinutesVisible)
            {
                DayPartcomboBox.Left = 108;
            }
            else
            {
                DayPartcomboBox.Left = 45;
            }
            MinutecomboBox.Visible = MinutesVisible;
            HourMinuteSeperatorlabel.Visible = MinutesVisible;

        }

        /// <summary>
        /// Rebuilding the lists drops the current selection, leaving each list on its first entry.
        /// </summary>
        public void Reset()
        {
            SetType(this.UsedTimeNotation, MinVisible);
        }

        /// <summary>
        /// The limits are only stored; the displayed lists keep the old range until SetType or
        /// Reset runs.
        /// </summary>
        public void SetMinMaxTime(PrememberDateTime mintime, PrememberDateTime maxtime)
        {
            MinTime = mintime;
            MaxTime = maxtime;
        }

        #endregion
        #region WindowsGeneratedCode

        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
            this.DayPartcomboBox = new System.Windows.Forms.ComboBox();
            this.HourcomboBox = new System.Windows.Forms.ComboBox();
            this.MinutecomboBox = new System.Windows.Forms.ComboBox();
            this.HourMinuteSeperatorlabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // DayPartcomboBox
            // 
            this.DayPartcomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DayPartcomboBox.FormattingEnabled = true;
            this.DayPartcomboBox.Location = new System.Drawing.Point(108, 0);
            this.DayPartcomboBox.Name = "DayPartcomboBox";
            this.DayPartcomboBox.Size = new System.Drawing.Size(44, 21);
            this.DayPartcomboBox.TabIndex = 0;
            this.DayPartcomboBox.SelectedIndexChanged += new System.EventHandler(DayPartcomboBox_SelectedIndexChanged);
            // 
            // HourcomboBox
            // 
            this.HourcomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.HourcomboBox.FormattingEnabled = true;
            this.HourcomboBox.Location = new System.Drawing.Point(0, 0);
            this.HourcomboBox.Name = "HourcomboBox";
            this.HourcomboBox.Size = new System.Drawing.Size(42, 21);
            this.HourcomboBox.TabIndex = 1;
            this.HourcomboBox.SelectedIndexChanged += new System.EventHandler(HourcomboBox_SelectedIndexChanged);
            // 
            // MinutecomboBox
            // 
            this.MinutecomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.MinutecomboBox.FormattingEnabled = true;
            this.MinutecomboBox.Location = new System.Drawing.Point(61, 0);
            this.MinutecomboBox.Name = "MinutecomboBox";
            this.MinutecomboBox.Size = new System.Drawing.Size(41, 21);
            this.MinutecomboBox.TabIndex = 2;
            // 
            // HourMinuteSeperatorlabel
            // 
            this.HourMinuteSeperatorlabel.AutoSize = true;
            this.HourMinuteSeperatorlabel.Location = new System.Drawing.Point(45, 3);
            this.HourMinuteSeperatorlabel.Name = "HourMinuteSeperatorlabel";
            this.HourMinuteSeperatorlabel.Size = new System.Drawing.Size(10, 13);
            this.HourMinuteSeperatorlabel.TabIndex = 3;
            this.HourMinuteSeperatorlabel.Text = ":";
            // 
            // TimeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HourMinuteSeperatorlabel);
            this.Controls.Add(this.MinutecomboBox);
            this.Controls.Add(this.HourcomboBox);
            this.Controls.Add(this.DayPartcomboBox);
            this.Name = "TimeControl";
            this.Size = new System.Drawing.Size(155, 23);
            this.ResumeLayout(false);
            this.PerformLayout();


        }

        private ComboBox DayPartcomboBox;
        private ComboBox HourcomboBox;
        private ComboBox MinutecomboBox;
        private Label HourMinuteSeperatorlabel;

        #endregion

        /// <summary>
        /// The hour is converted the same way as in GetSelectedTime, except that AM is checked
        /// before Midnight. That order works because MidnightText appears only in the PM list.
        /// </summary>
        private void HourcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            PrememberDateTime SelectedHour = null;
            SelectedHour = new PrememberDateTime();

            int selection;
            // The previous minute text is kept so that it can be reselected if the new minute list
            // still contains it; otherwise the first minute is used.
            string selectedMinute = Convert.ToString(MinutecomboBox.SelectedItem);


            if (UsedTimeNotation == TimeNotation.Twelve)
            {
                if (Convert.ToString(DayPartcomboBox.SelectedItem) == AMText) //am 
                {
                    if (Convert.ToInt32(HourcomboBox.SelectedItem) != 12)
                    {
                        SelectedHour.Hour = Convert.ToInt32(HourcomboBox.SelectedItem);
                    }
                    else
                    {
                        SelectedHour.Hour = 0;
                    }
                }
                else if (HourcomboBox.SelectedItem == (object)MidnightText) //midnight -cause schown as 12 pm but its 24
                {
                    SelectedHour.Hour = 24;

                }
                else //pm
                {
                    if (Convert.ToInt32(HourcomboBox.SelectedItem) != 12)
                    {
                        SelectedHour.Hour = Convert.ToInt32(HourcomboBox.SelectedItem) + 12;
                    }
                    else
                    {
                        SelectedHour.Hour = 12;
                    }
                }
            }
            else
            {
                SelectedHour.Hour = Convert.ToInt32(HourcomboBox.SelectedItem); //sets the hour plain
            }
            MinutecomboBox.Items.Clear();



            // When the range starts and ends in the same hour, the minutes run from MinTime.Minute
            // to MaxTime.Minute inclusive, for example 10:00–10:30 gives 0, 15, 30.
            if ((SelectedHour.Hour == MaxTime.Hour) && (SelectedHour.Hour == MinTime.Hour))
            {
                for (int minute1 = MinTime.Minute; minute1 < MaxTime.Minute + 1; minute1 = minute1 + MinuteInterval)
                {
                    MinutecomboBox.Items.Add(minute1.ToString());
                }
                selection = MinutecomboBox.Items.IndexOf(selectedMinute);
                if (selection != -1 && selection < MinutecomboBox.Items.Count)
                {
                    MinutecomboBox.SelectedIndex = selection;
                }
                else
                {
                    MinutecomboBox.SelectedIndex = 0;
                }

            }
            else if (SelectedHour.Hour == MaxTime.Hour)
            {
                for (int minute = 0; minute < MaxTime.Minute + 1; minute = minute + MinuteInterval)
                {
                        MinutecomboBox.Items.Add(minute.ToString());
                }
                // Guarantees at least one entry, so setting SelectedIndex to 0 below cannot fail.
                if (MinutecomboBox.Items.Count == 0)//if not no items cause all 0
                {
                    MinutecomboBox.Items.Add("00");
                }
                selection = MinutecomboBox.Items.IndexOf(selectedMinute);

                if (selection != -1 && selection < MinutecomboBox.Items.Count)
                {
                    MinutecomboBox.SelectedIndex = selection;
                }
                else
                {
                    MinutecomboBox.SelectedIndex = 0;
                }

                if (selection != -1 && selection < MinutecomboBox.Items.Count)
                {
                    MinutecomboBox.SelectedIndex = selection;
                }
                else
                {
                    MinutecomboBox.SelectedIndex = 0;
                }


            }
            else if (SelectedHour.Hour == MinTime.Hour)
            {
                for (int minute = MinTime.Minute; minute < 60; minute = minute + MinuteInterval)
                {
                        MinutecomboBox.Items.Add(minute.ToString());
                }
                selection = MinutecomboBox.Items.IndexOf(selectedMinute);
                if (selection != -1 && selection < MinutecomboBox.Items.Count)
                {
                    MinutecomboBox.SelectedIndex = selection;
                }
                else
                {
                    MinutecomboBox.SelectedIndex = 0;
                }
            }
            else
            {
                for (int minute = 0; minute < 60; minute = minute + MinuteInterval)
                {
                        MinutecomboBox.Items.Add(minute.ToString());
                }
                selection = MinutecomboBox.Items.IndexOf(selectedMinute);

                if (selection != -1 && selection < MinutecomboBox.Items.Count)
                {
                    MinutecomboBox.SelectedIndex = selection;
                }
                else
                {
                    MinutecomboBox.SelectedIndex = 0;
                }
            }


        }

        /// <summary>
        /// Rebuilds the hour list for the chosen half of the day within MinTime..MaxTime and keeps
        /// the previous hour text if it still appears. The default range gives 12, 1–11 for AM and
        /// 12, 1–11, Midnight for PM. Switching from "3" AM to PM therefore keeps "3", which means
        /// 15:00.
        /// </summary>
        private void DayPartcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            // "1" is a fallback used only when no hour was selected before.
            string OldSelection = "1";

            if (HourcomboBox.SelectedIndex != -1)
            {
                OldSelection = HourcomboBox.Items[HourcomboBox.SelectedIndex] as string;
            }

            HourcomboBox.Items.Clear();

            if (Convert.ToString(DayPartcomboBox.SelectedItem) == AMText) //am
            {
                for (int Hour = MinTime.Hour; Hour < MaxTime.Hour + 1; Hour++)
                {
                    // Hours above 11 belong to PM and are skipped here.
                    if (Hour <= 11)
                    {
                        if (Hour == 0)
                        {
                            HourcomboBox.Items.Add("12");
                        }
                        else
                        {
                            HourcomboBox.Items.Add(Hour.ToString());
                        }
                    }
                }
            }
            else //pm
            {
                for (int Hour = MinTime.Hour ; Hour < MaxTime.Hour + 1; Hour++)
                {
                    // The loop stops at 24, so nothing beyond Midnight is ever listed.
                    if (Hour == 24)
                    {
                        HourcomboBox.Items.Add(MidnightText);
                        break;
                    }
                    else
                    {
                        if (Hour >= 12)
                        {
                            if (Hour == 12)
                            {
                                HourcomboBox.Items.Add("12");
                            }
                            else
                            {

                                HourcomboBox.Items.Add((Hour - 12).ToString());
                            }
                        }
                    }
                }
            }

            // Setting SelectedIndex fires HourcomboBox_SelectedIndexChanged, which rebuilds the
            // minute list for the restored or first hour.
            for (int Hour = 0; Hour < HourcomboBox.Items.Count; Hour++)
            {
                if ((HourcomboBox.Items[Hour] as string) == OldSelection)
                {
                    HourcomboBox.SelectedIndex = Hour;
                    return;
                }
            }

            if (HourcomboBox.Items.Count > 0)
            {
                HourcomboBox.SelectedIndex = 0;
            }

        }


    }


}
