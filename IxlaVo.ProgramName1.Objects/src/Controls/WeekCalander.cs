/*
 * Draws a week view of the calendar and keeps its controls in step with the week being shown. The
 * week is held as a first-day and last-day pair. The constructor, SetWeek and
 * SetChildConfiguration recalculate that pair, and each paint pass reads it to build the
 * date-range header. PaintCalanderItems also draws the day columns, the hour grid and the day
 * names, and it positions and reveals one Remind Me button per visible column. The navigation,
 * zoom and wheel handlers change state and then repaint. Button clicks and auto-add requests are
 * passed outward through events that carry dates from the current range.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Aga.Controls.Tree;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;


namespace IxlaVo.ProgramName1.Objects.Controls
{
public partial class WeekCalander : CalanderBaseControl 
{

public delegate void RemindMeButtonClickedHandler (ValueType day);
public delegate void WeekChangedHandler (ValueType firstDayOfWeek);
public event RemindMeButtonClickedHandler RemindMeButtonClicked;
public event WeekChangedHandler WeekChanged;

/// <summary>
/// The handler is copied to a local first, so a subscriber that unsubscribes between the null check
/// and the call cannot cause a null invocation.
/// </summary>
protected void raise_RemindMeButtonClicked (ValueType value)
{
    RemindMeButtonClickedHandler handler = RemindMeButtonClicked;
    if (handler != null)
    {
        handler (value);
    }
}

/// <summary>
/// Uses the same local-copy pattern as raise_RemindMeButtonClicked, so a listener removed mid-call
/// does not cause a null reference.
/// </summary>
protected void raise_WeekChanged (ValueType value)
{
    WeekChangedHandler handler = WeekChanged;
    if (handler != null)
    {
        handler (value);
    }
}


/// <summary>
/// InitializeComponent must run first, because the layout values below read Mondaybutton.Height and
/// backButton.Top from the controls it creates.
/// </summary>
public WeekCalander()
{
    InitializeComponent();

    NrVisibleDays = 7;
    StartDayOfWeek = 1;

    // The week is worked out from today with the same one-argument calculation that the Monday
    // case of the two-argument overload uses.
    FirstDayOfWeek = new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime (GetFirstDayOfWeek (DateTime.Now));
    LastDayOfWeek = new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime (GetLastDayOfWeek (DateTime.Now, NrVisibleDays));
    DayHeaderHeight = 17;
    // This places the buttons 5 pixels above the day-name strip. For example, with the designer
    // height of 23 and DayHeaderHeight 17, a HeaderHeight of 100 gives 100 - 17 - 23 - 5 = 55.
    WeekButtonsTopPosition = HeaderHeight - DayHeaderHeight - Mondaybutton.Height - 5;
    WeekDisplayHeaderLeft = TimeBarWidth;
    WeekDisplayHeaderHeight = 25;
    // backButton sits at y 13 in the designer, so the range text starts at y 10, slightly above
    // the navigation buttons.
    WeekDisplayHeaderTop = backButton.Top - 3;

    // These sixteen colours are drawn as one-pixel rows under a dark line to fill the 17-pixel
    // day-name strip, forming a vertical gradient.
    DayHeaderLine1Color = Color.FromArgb(228, 236, 246);
    DayHeaderLine2Color = Color.FromArgb(227, 235, 246);
    DayHeaderLine3Color = Color.FromArgb(225, 233, 245);
    DayHeaderLine4Color = Color.FromArgb(222, 231, 244);
    DayHeaderLine5Color = Color.FromArgb(220, 230, 243);
    DayHeaderLine6Color = Color.FromArgb(218, 228, 243);
    DayHeaderLine7Color = Color.FromArgb(216, 227, 242);
    DayHeaderLine8Color = Color.FromArgb(214, 226, 241);
    DayHeaderLine9Color = Color.FromArgb(205, 219, 238);
    DayHeaderLine10Color = Color.FromArgb(194, 212, 235);
    DayHeaderLine11Color = Color.FromArgb(196, 213, 236);
    DayHeaderLine12Color = Color.FromArgb(199, 215, 236);
    DayHeaderLine13Color = Color.FromArgb(201, 217, 237);
    DayHeaderLine14Color = Color.FromArgb(203, 218, 238);
    DayHeaderLine15Color = Color.FromArgb(205, 220, 238);
    DayHeaderLine16Color = Color.FromArgb(208, 222, 239);
}

#region Component Designer generated code
/// <summary> 
/// Required method for Designer support - do not modify 
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
    this.components = new System.ComponentModel.Container();
    this.Questionmark = new QuestionmarkControl();
    this.Tuesdaybutton = new System.Windows.Forms.Button();
    this.nextButton = new System.Windows.Forms.Button();
    this.BlueRoundButtonList = new System.Windows.Forms.ImageList(this.components);
    this.backButton = new System.Windows.Forms.Button();
    this.Mondaybutton = new System.Windows.Forms.Button();
    this.Wednesdaybutton = new System.Windows.Forms.Button();
    this.Thursdaybutton = new System.Windows.Forms.Button();
    this.Fridaybutton = new System.Windows.Forms.Button();
    this.Saturdaybutton = new System.Windows.Forms.Button();
    this.Sundaybutton = new System.Windows.Forms.Button();
    this.SuspendLayout();
    // 
    // dateLabel
    // 
    this.dateLabel.Location = new System.Drawing.Point(91, 13);
    // 
    // Questionmark
    // 
    this.Questionmark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    this.Questionmark.Cursor = System.Windows.Forms.Cursors.Hand;
    this.Questionmark.ForeColor = System.Drawing.SystemColors.ControlText;
    this.Questionmark.Location = new System.Drawing.Point(365, 13);
    this.Questionmark.Name = "Questionmark";
    this.Questionmark.Size = new System.Drawing.Size(20, 20);
    this.Questionmark.TabIndex = 2;
    this.Questionmark.TabStop = false;
    this.Questionmark.Visible = false;
    // 
    // Tuesdaybutton
    // 
    this.Tuesdaybutton.Cursor = System.Windows.Forms.Cursors.Hand;
    this.Tuesdaybutton.ForeColor = System.Drawing.SystemColors.ControlText;
    this.Tuesdaybutton.Location = new System.Drawing.Point(65, 97);
    this.Tuesdaybutton.Name = "Tuesdaybutton";
    this.Tuesdaybutton.Size = new System.Drawing.Size(74, 23);
    this.Tuesdaybutton.TabIndex = 4;
    this.Tuesdaybutton.TabStop = false;
    this.Tuesdaybutton.Text = "Remind Me";
    this.Tuesdaybutton.UseVisualStyleBackColor = true;
    this.Tuesdaybutton.Visible = false;
    this.Tuesdaybutton.Click += new System.EventHandler(this.Tuesdaybutton_Click);
    // 
    // nextButton
    // 
    this.nextButton.Cursor = System.Windows.Forms.Cursors.Hand;
    this.nextButton.ImageList = this.BlueRoundButtonList;
    this.nextButton.Location = new System.Drawing.Point(35, 13);
    this.nextButton.Name = "nextButton";
    this.nextButton.Size = new System.Drawing.Size(20, 20);
    this.nextButton.TabIndex = 6;
    this.nextButton.TabStop = false;
    this.nextButton.Text = ">";
    this.nextButton.UseVisualStyleBackColor = true;
    this.nextButton.MouseLeave += new System.EventHandler(this.nextButton_MouseLeave);
    this.nextButton.Paint += new System.Windows.Forms.PaintEventHandler(this.nextButton_Paint);
    this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
    this.nextButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nextButton_MouseDown);
    this.nextButton.MouseHover += new System.EventHandler(this.nextButton_MouseHover);
    this.nextButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nextButton_MouseUp);
    // 
    // BlueRoundButtonList
    // 
    this.BlueRoundButtonList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
    this.BlueRoundButtonList.ImageSize = new System.Drawing.Size(16, 16);
    this.BlueRoundButtonList.TransparentColor = System.Drawing.Color.Transparent;
    // 
    // backButton
    // 
    this.backButton.Cursor = System.Windows.Forms.Cursors.Hand;
    this.backButton.Location = new System.Drawing.Point(9, 13);
    this.backButton.Name = "backButton";
    this.backButton.Size = new System.Drawing.Size(20, 20);
    this.backButton.TabIndex = 5;
    this.backButton.TabStop = false;
    this.backButton.Text = "<";
    this.backButton.UseVisualStyleBackColor = true;
    this.backButton.MouseLeave += new System.EventHandler(this.backButton_MouseLeave);
    this.backButton.Paint += new System.Windows.Forms.PaintEventHandler(this.backButton_Paint);
    this.backButton.Click += new System.EventHandler(this.backButton_Click);
    this.backButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.backButton_MouseDown);
    this.backButton.MouseHover += new System.EventHandler(this.backButton_MouseHover);
    this.backButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.backButton_MouseUp);
    // 
    // Mondaybutton
    // 
    this.Mondaybutton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
    this.Mondaybutton.Cursor = System.Windows.Forms.Cursors.Hand;
    this.Mondaybutton.FlatAppearance.BorderColor = System.Drawing.Color.White;
    this.Mondaybutton.ForeColor = System.Drawing.SystemColors.ControlText;
    this.Mondaybutton.Location = new System.Drawing.Point(65, 68);
    this.Mondaybutton.Name = "Mondaybutton";
    this.Mondaybutton.Size = new System.Drawing.Size(74, 23);
    this.Mondaybutton.TabIndex = 7;
    this.Mondaybutton.TabStop = false;
    this.Mondaybutton.Text = "Remind Me";
    this.Mondaybutton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
    this.Mondaybutton.UseVisualStyleBackColor = true;
    this.Mondaybutton.Visible = false;
    this.Mondaybutton.Click += new System.EventHandler(this.Mondaybutton_Click);
    // 
    // Wednesdaybutton
    // 
    this.Wednesdaybutton.Cursor = System.Windows.Forms.Cursors.Hand;
    this.Wednesdaybutton.ForeColor = System.Drawing.SystemColors.ControlText;
    this.Wednesdaybutton.Location = new System.Drawing.Point(65, 126);
    this.Wednesdaybutton.Name = "Wednesdaybutton";
    this.Wednesdaybutton.Size = new System.Drawing.Size(74, 23);
    this.Wednesdaybutton.TabIndex = 8;
    this.Wednesdaybutton.TabStop = false;
    this.Wednesdaybutton.Text = "Remind Me";
    this.Wednesdaybutton.UseVisualStyleBackColor = true;
    this.Wednesdaybutton.Visible = false;
    this.Wednesdaybutton.Click += new System.EventHandler(this.Wednesdaybutton_Click);
    // 
    // Thursdaybutton
    // 
    this.Thursdaybutton.Cursor = System.Windows.Forms.Cursors.Hand;
    this.Thursdaybutton.ForeColor = System.Drawing.SystemColors.ControlText;
    this.Thursdaybutton.Location = new System.Drawing.Point(65, 155);
    this.Thursdaybutton.Name = "Thursdaybutton";
    this.Thursdaybutton.Size = new System.Drawing.Size(74, 23);
    this.Thursdaybutton.TabIndex = 9;
    this.Thursdaybutton.TabStop = false;
    this.Thursdaybutton.Text = "Remind Me";
    this.Thursdaybutton.UseVisualStyleBackColor = true;
    this.Thursdaybutton.Visible = false;
    this.Thursdaybutton.Click += new System.EventHandler(this.Thursdaybutton_Click);
    // 
    // Fridaybutton
    // 
    this.Fridaybutton.Cursor = System.Windows.Forms.Cursors.Hand;
    this.Fridaybutton.ForeColor = System.Drawing.SystemColors.ControlText;
    this.Fridaybutton.Location = new System.Drawing.Point(65, 184);
    this.Fridaybutton.Name = "Fridaybutton";
    this.Fridaybutton.Size = new System.Drawing.Size(74, 23);
    this.Fridaybutton.TabIndex = 10;
    this.Fridaybutton.TabStop = false;
    this.Fridaybutton.Text = "Remind Me";
    this.Fridaybutton.UseVisualStyleBackColor = true;
    this.Fridaybutton.Visible = false;
    this.Fridaybutton.Click += new System.EventHandler(this.Fridaybutton_Click);
    // 
    // Saturdaybutton
    // 
    this.Saturdaybutton.Cursor = System.Windows.Forms.Cursors.Hand;
    this.Saturdaybutton.ForeColor = System.Drawing.SystemColors.ControlText;
    this.Saturdaybutton.Location = new System.Drawing.Point(65, 213);
    this.Saturdaybutton.Name = "Saturdaybutton";
    this.Saturdaybutton.Size = new System.Drawing.Size(74, 23);
    this.Saturdaybutton.TabIndex = 11;
    this.Saturdaybutton.TabStop = false;
    this.Saturdaybutton.Text = "Remind Me";
    this.Saturdaybutton.UseVisualStyleBackColor = true;
    this.Saturdaybutton.Visible = false;
    this.Saturdaybutton.Click += new System.EventHandler(this.Saturdaybutton_Click);
    // 
    // Sundaybutton
    // 
    this.Sundaybutton.Cursor = System.Windows.Forms.Cursors.Hand;
    this.Sundaybutton.ForeColor = System.Drawing.SystemColors.ControlText;
    this.Sundaybutton.Location = new System.Drawing.Point(65, 242);
    this.Sundaybutton.Name = "Sundaybutton";
    this.Sundaybutton.Size = new System.Drawing.Size(74, 23);
    this.Sundaybutton.TabIndex = 12;
    this.Sundaybutton.TabStop = false;
    this.Sundaybutton.Text = "Remind Me";
    this.Sundaybutton.UseVisualStyleBackColor = true;
    this.Sundaybutton.Visible = false;
    this.Sundaybutton.Click += new System.EventHandler(this.Sundaybutton_Click);
    // 
    // WeekCalander
    // 
    this.Controls.Add(this.Sundaybutton);
    this.Controls.Add(this.Saturdaybutton);
    this.Controls.Add(this.Fridaybutton);
    this.Controls.Add(this.Thursdaybutton);
    this.Controls.Add(this.Wednesdaybutton);
    this.Controls.Add(this.Mondaybutton);
    this.Controls.Add(this.nextButton);
    this.Controls.Add(this.backButton);
    this.Controls.Add(this.Tuesdaybutton);
    this.Controls.Add(this.Questionmark);
    this.ForeColor = System.Drawing.SystemColors.ControlDark;
    this.Name = "WeekCalander";
    this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WeekCalander_MouseMove);
    this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WeekCalander_MouseDown);
    this.MouseHover += new System.EventHandler(this.WeekCalander_MouseHover);
    this.DragLeave += new System.EventHandler(this.WeekCalander_DragLeave);
    this.Controls.SetChildIndex(this.Questionmark, 0);
    this.Controls.SetChildIndex(this.dateLabel, 0);
    this.Controls.SetChildIndex(this.HourScrollBar, 0);
    this.Controls.SetChildIndex(this.Tuesdaybutton, 0);
    this.Controls.SetChildIndex(this.backButton, 0);
    this.Controls.SetChildIndex(this.nextButton, 0);
    this.Controls.SetChildIndex(this.Mondaybutton, 0);
    this.Controls.SetChildIndex(this.Wednesdaybutton, 0);
    this.Controls.SetChildIndex(this.Thursdaybutton, 0);
    this.Controls.SetChildIndex(this.Fridaybutton, 0);
    this.Controls.SetChildIndex(this.Saturdaybutton, 0);
    this.Controls.SetChildIndex(this.Sundaybutton, 0);
    this.ResumeLayout(false);
    this.PerformLayout();

}
#endregion


/// <summary>
/// The new range is calculated for the start day held in StartDayOfWeek. Refresh repaints at once,
/// so the header text and buttons match the new week right after
/// the call returns.
/// </summary>
public void SetWeek (ValueType week)
{
    FirstDayOfWeek = new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime (GetFirstDayOfWeek (week, (IxlaVo.ProgramName1.Objects.DataStructures.Enums.DayOfWeek)StartDayOfWeek));
    LastDayOfWeek = new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime (GetLastDayOfWeek (week, (IxlaVo.ProgramName1.Objects.DataStructures.Enums.DayOfWeek)StartDayOfWeek, NrVisibleDays));

    this.Refresh ();
}

/// <summary>
/// Maps 1 to 12 onto English month names. Any other value, such as 0 or 13, yields "*" and does not
/// throw.
/// </summary>
protected string GetMonthString (int MonthOfYear)
{
    switch (MonthOfYear) 
    {
        case 1:
        {
            return "January";
        }
        case 2:
        {
            return "February";
        }
        case 3:
        {
            return "March";
        }
        case 4:
        {
            return "April";
        }
        case 5:
        {
            return "May";
        }
        case 6:
        {
            return "June";
        }
        case 7:
        {
            return "July";
        }
        case 8:
        {
            return "August";
        }
        case 9:
        {
            return "September";
        }
        case 10:
        {
            return "October";
        }
        case 11:
        {
            return "November";
        }
        case 12:
        {
            return "December";
        }
        default:
        {
            return "*"; 
        }
    }
}

/// <summary>
/// Turns a column index into a weekday name relative to StartDayOfWeek. For example, with a Sunday
/// start column 1 gives "Monday", and with a Monday start it gives "Tuesday". An index outside 0 to
/// 6 gives "*". A StartDayOfWeek matching neither case gives "*" for every column.
/// </summary>
protected string GetDayString (int DayOfWeek)
{
    switch (StartDayOfWeek)
    {
        case (int)Objects.DataStructures.Enums.DayOfWeek.Monday:
        {
            switch (DayOfWeek)
            {
                case 0:
                {
                    return "Monday";
                }
                case 1:
                {
                    return "Tuesday";
                }
                case 2:
                {
                    return "Wednesday";
                }
                case 3:
                {
                    return "Thursday";
                }
                case 4:
                {
                    return "Friday";
                }
                case 5:
                {
                    return "Saturday";
                }
                case 6:
                {
                    return "Sunday";
                }
                default:
                {
                    return "*";
                }
            } 
        }
        case (int)Objects.DataStructures.Enums.DayOfWeek.Sunday:
        {
            switch (DayOfWeek)
            {
                case 0:
                {
                    return "Sunday";
                }
                case 1:
                {
                    return "Monday";
                }
                case 2:
                {
                    return "Tuesday";
                }
                case 3:
                {
                    return "Wednesday";
                }
                case 4:
                {
                    return "Thursday";
                }
                case 5:
                {
                    return "Friday";
                }
                case 6:
                {
                    return "Saturday";
                }
                default:
                {
                    return "*";
                }
            } 
        }
    }
    return "*";
}

/// <summary>
/// Each paint pass draws, in order: the outer border, the header strip gradient, the range text,
/// the hour grid, and the day separators and names. It also places the buttons. All of it is
/// recalculated from the current size, so a resize needs only a repaint.
/// </summary>
protected override void PaintCalanderItems (Graphics value)
{
    string daystring;
    GregorianCalendar gregorianCalend = null;
    bool useshortname;
    int weeknhr;

        int count;
        int yline;
        System.Drawing.Font daystringfont;
        daystringfont = null;
        System.Drawing.Font daynames = null;
        daystring = null;

        // Only the top, left and right edges are drawn here; no bottom border line is drawn in
        // this method.
        using (Pen borderpen = new Pen ((Color)this.DarkLineColor))
        {
            value.DrawLine (borderpen, 0, 0, this.Width, 0);
            value.DrawLine (borderpen, 0, 0, 0, this.Height);
            value.DrawLine (borderpen, this.Width - 1, 0, this.Width - 1, this.Height);
        }
    

        //draw daynames header
        useshortname = false;
        gregorianCalend = new GregorianCalendar();
        weeknhr = gregorianCalend.GetWeekOfYear ((DateTime)this.FirstDayOfWeek.GetDateTime (), CalendarWeekRule.FirstDay, System.DayOfWeek.Monday);
        if (weeknhr == 53)
        {
            weeknhr = 1;
        }

        // el's Color is reassigned before every line, so each row of the strip takes its own
        // colour. The first row at HeaderHeight - DayHeaderHeight is the dark separator, and rows
        // 1 to 16 below it carry the gradient.
        el.Color = (Color)DarkLineColor;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight, HourScrollBar.Left - 1, HeaderHeight - DayHeaderHeight);
        el.Color = (Color)this.DayHeaderLine1Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 1, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 1);
        el.Color = (Color)this.DayHeaderLine2Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 2, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 2);
        el.Color = (Color)this.DayHeaderLine3Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 3, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 3);
        el.Color = (Color)this.DayHeaderLine4Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 4, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 4);
        el.Color = (Color)this.DayHeaderLine5Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 5, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 5);
        el.Color = (Color)this.DayHeaderLine6Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 6, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 6);
        el.Color = (Color)this.DayHeaderLine7Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 7, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 7);
        el.Color = (Color)this.DayHeaderLine8Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 8, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 8);
        el.Color = (Color)this.DayHeaderLine9Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 9, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 9);
        el.Color = (Color)this.DayHeaderLine10Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 10, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 10);
        el.Color = (Color)this.DayHeaderLine11Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 11, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 11);
        el.Color = (Color)this.DayHeaderLine12Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 12, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 12);
        el.Color = (Color)this.DayHeaderLine13Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 13, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 13);
        el.Color = (Color)this.DayHeaderLine14Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 14, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 14);
        el.Color = (Color)this.DayHeaderLine15Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 15, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 15);
        el.Color = (Color)this.DayHeaderLine16Color;
        value.DrawLine (el, TimeBarWidth, HeaderHeight - DayHeaderHeight + 16, HourScrollBar.Left, HeaderHeight - DayHeaderHeight + 16);

        // If MC is null the text stays empty, and an empty string is drawn.
        daystring = "";
        if (MC != null)
        {
            // With 24-hour notation the text is day-first. A range from day 29 of December in year
            // Y to day 4 of January in Y+1 reads "29 December Y - 4 January Y+1", while a range
            // within one month reads "3 - 9 March Y".
            if (MC.Timenotation == IxlaVo.ProgramName1.Objects.DataStructures.Enums.TimeNotation.TwentyFour)
            {
                daystring = daystring + this.FirstDayOfWeek.Day;
                if (FirstDayOfWeek.Month != LastDayOfWeek.Month)
                {
                    daystring = daystring + " " + GetMonthString (FirstDayOfWeek.Month);
                }
                if (FirstDayOfWeek.Year != LastDayOfWeek.Year)
                {
                    daystring = daystring + " " + FirstDayOfWeek.Year; 
                }
                daystring = daystring + " - " + this.LastDayOfWeek.Day + " " + GetMonthString (LastDayOfWeek.Month) + " " + LastDayOfWeek.Year;
            }
            else 
            {
                // The other notation is month-first. The same single-month range reads "March 3 -
                // 9 Y"; the month of the last day is added only when it differs from the first.
                daystring = daystring + GetMonthString (FirstDayOfWeek.Month);
                daystring = daystring + " " + this.FirstDayOfWeek.Day;
                if (FirstDayOfWeek.Year != LastDayOfWeek.Year)
                {
                    daystring = daystring + " " + FirstDayOfWeek.Year; 
                }
                daystring = daystring + " -";
                if (FirstDayOfWeek.Month != LastDayOfWeek.Month)
                {
                    daystring = daystring + " " + GetMonthString (LastDayOfWeek.Month);
                }
                daystring = daystring + " " + this.LastDayOfWeek.Day + " " + LastDayOfWeek.Year;
            }
        }
        // The font is requested for the width to the right of the time bar, the header height and
        // the actual text.
        using (Graphics headergraphics = this.CreateGraphics())
        {
            daystringfont = Objects.Font.FontFactory.CreatFont(headergraphics, this.Width - this.WeekDisplayHeaderLeft, this.WeekDisplayHeaderHeight, daystring); 
        }
        using (SolidBrush headerbrush = new SolidBrush ((Color)this.HeaderColor))
        {
            value.DrawString (daystring, daystringfont, headerbrush, this.WeekDisplayHeaderLeft, this.WeekDisplayHeaderTop);
        }
        

        // Each hour band is (Height - HeaderHeight - FooterHeight) / NrVisibleHours tall, with a
        // dark line at its top and a light line at its middle. For example, with height 500,
        // header 100, footer 0 and 8 hours, bands are 50 pixels, so count 2 draws dark at 200 and
        // light at 225.
        for (count = 0; count < NrVisibleHours; count++)
        {
            yline = (int)((float)this.HeaderHeight + (double)((float)(this.Height - this.HeaderHeight - this.FooterHeight) / (float)this.NrVisibleHours) * count);
            el.Color = (Color)this.DarkLineColor;
            value.DrawLine (el, TimeBarWidth, yline, HourScrollBar.Left, yline);
            yline = (int)((float)this.HeaderHeight + (double)((float)(this.Height - this.HeaderHeight - this.FooterHeight) / (float)this.NrVisibleHours) * count + (double)((float)(this.Height - this.HeaderHeight - this.FooterHeight) / (float)this.NrVisibleHours) * 0.5);
            el.Color = (Color)this.LightLineColor;
            value.DrawLine (el, TimeBarWidth, yline, HourScrollBar.Left, yline);
        }
            

        // The column width is HourScrollBar.Left - TimeBarWidth divided by NrVisibleDays with
        // integer division. For example, 750 - 50 = 700 over 7 days gives 100 pixels. A
        // nine-character sample stands in for the longest day name.
        using (Graphics daygraphics = this.CreateGraphics())
        {
            daynames = Objects.Font.FontFactory.CreatFont(daygraphics, (this.Width - TimeBarWidth - (this.Width - HourScrollBar.Left)) / this.NrVisibleDays, this.DayHeaderHeight, "123456789");
        }
        // When a nine-character sample can only get a font 10 pixels tall or less, a font is
        // requested for two characters instead. Names are then cut to their first two letters,
        // such as "Mo" and "Tu".
        if (daynames.Height <= 10)
        {
            //there is no room to print the full weekday
            using (Graphics shortgraphics = this.CreateGraphics())
            {
                daynames = Objects.Font.FontFactory.CreatFont(shortgraphics, (this.Width - TimeBarWidth - (this.Width - HourScrollBar.Left)) / this.NrVisibleDays, this.DayHeaderHeight, "12");
            }
            useshortname = true;
        }
    
        int buttondistancefrombar;
        int left;
        int width;    

        buttondistancefrombar = 5;


        el.Color = (Color)this.DarkLineColor;
        // This closes the right edge of the day-name strip, next to the hour scroll bar.
        value.DrawLine (el, HourScrollBar.Left - 1, HeaderHeight - DayHeaderHeight, HourScrollBar.Left - 1, HeaderHeight);

        // Every column gets a separator through the header strip and another through the grid to
        // the bottom edge, then its name and its button.
        SolidBrush daybrush = new SolidBrush ((Color)this.HeaderColor);
        for (count = 0; count < NrVisibleDays; count++)
        {
            el.Color = (Color)this.DarkLineColor;
            value.DrawLine (el, TimeBarWidth + (this.Width - TimeBarWidth - (this.Width - HourScrollBar.Left)) / NrVisibleDays * count, HeaderHeight - DayHeaderHeight, TimeBarWidth + (this.Width - TimeBarWidth - (this.Width - HourScrollBar.Left)) / NrVisibleDays * count, HeaderHeight);
            el.Color = (Color)this.DarkLineColor;
            value.DrawLine (el, TimeBarWidth + (this.Width - TimeBarWidth - (this.Width - HourScrollBar.Left)) / NrVisibleDays * count, HeaderHeight, TimeBarWidth + (this.Width - TimeBarWidth - (this.Width - HourScrollBar.Left)) / NrVisibleDays * count, this.Height);
            int y;
            // Subtracting the font height from the strip height puts the bottom of the text on the
            // bottom of the strip.
            y = DayHeaderHeight - daynames.Height;
      
            if (useshortname == false)
            {
                value.DrawString (this.GetDayString(System.Convert.ToInt16(count)), daynames, daybrush, TimeBarWidth + (this.Width - TimeBarWidth - (this.Width - HourScrollBar.Left)) / NrVisibleDays * count, HeaderHeight - DayHeaderHeight + y);
            }
            else
            {
                string shortday = this.GetDayString(System.Convert.ToInt16(count));
                value.DrawString (shortday.Substring (0, Math.Min (2, shortday.Length)), daynames, daybrush, TimeBarWidth + (this.Width - TimeBarWidth - (this.Width - HourScrollBar.Left)) / NrVisibleDays * count, HeaderHeight - DayHeaderHeight + y);
            }

    
            //draw remember me button

            left = TimeBarWidth + (this.Width - TimeBarWidth - (this.Width - HourScrollBar.Left)) / NrVisibleDays * count + buttondistancefrombar;
            // Each button is inset 5 pixels on both sides of its column. For example, a 100-pixel
            // column starting at 150 gives left 155 and width 90.
            width = (this.Width - TimeBarWidth - (this.Width - HourScrollBar.Left)) / NrVisibleDays - buttondistancefrombar * 2;

            // Column index picks the button: 0 is Mondaybutton through 6 is Sundaybutton, whatever
            // StartDayOfWeek holds. Columns past 6 have no button, and buttons for columns at or
            // beyond NrVisibleDays are never shown here.
            switch (count)
            {
                case 0:
                {
                    // Properties are set only when something differs, so a paint pass that finds
                    // the button already in place does not move it again.
                    if (Mondaybutton.Left != left || Mondaybutton.Width != width || Mondaybutton.Top != WeekButtonsTopPosition || Mondaybutton.Visible == false)
                    {
                        Mondaybutton.Left = left;
                        Mondaybutton.Width = width;
                        Mondaybutton.Top = WeekButtonsTopPosition;
                        Mondaybutton.Visible = true;
                    }
                    break;
                }
                case 1:
                {
                    if (Tuesdaybutton.Left != left || Tuesdaybutton.Width != width || Tuesdaybutton.Top != WeekButtonsTopPosition || Tuesdaybutton.Visible == false)
                    {
                        Tuesdaybutton.Left = left;
                        Tuesdaybutton.Width = width;
                        Tuesdaybutton.Top = WeekButtonsTopPosition;
                        Tuesdaybutton.Visible = true;
                    }
                    break;
                }
                case 2:
                {
                    if (Wednesdaybutton.Left != left || Wednesdaybutton.Width != width || Wednesdaybutton.Top != WeekButtonsTopPosition || Wednesdaybutton.Visible == false)
                    {
                        Wednesdaybutton.Left = left;
                        Wednesdaybutton.Width = width;
                        Wednesdaybutton.Top = WeekButtonsTopPosition;
                        Wednesdaybutton.Visible = true;
                    }
                    break;
                }
                case 3:
                {
                    if (Thursdaybutton.Left != left || Thursdaybutton.Width != width || Thursdaybutton.Top != WeekButtonsTopPosition || Thursdaybutton.Visible == false)
                    {
                        Thursdaybutton.Left = left;
                        Thursdaybutton.Width = width;
                        Thursdaybutton.Top = WeekButtonsTopPosition;
                        Thursdaybutton.Visible = true;
                    }
                    break;
                }
                case 4:
                {
                    if (Fridaybutton.Left != left || Fridaybutton.Width != width || Fridaybutton.Top != WeekButtonsTopPosition || Fridaybutton.Visible == false)
                    {
                        Fridaybutton.Left = left;
                        Fridaybutton.Width = width;
                        Fridaybutton.Top = WeekButtonsTopPosition;
                        Fridaybutton.Visible = true;
                    }
                    break;
                }
                case 5:
                {
                    if (Saturdaybutton.Left != left || Saturdaybutton.Width != width || Saturdaybutton.Top != WeekButtonsTopPosition || Saturdaybutton.Visible == false)
                    {
                        Saturdaybutton.Left = left;
                        Saturdaybutton.Width = width;
                        Saturdaybutton.Top = WeekButtonsTopPosition;
                        Saturdaybutton.Visible = true;
                    }
                    break;
                }
                case 6:
                {
                    if (Sundaybutton.Left != left || Sundaybutton.Width != width || Sundaybutton.Top != WeekButtonsTopPosition || Sundaybutton.Visible == false)
                    {
                        Sundaybutton.Left = left;
                        Sundaybutton.Width = width;
                        Sundaybutton.Top = WeekButtonsTopPosition;
                        Sundaybutton.Visible = true;
                    }
                    break;
                }
            }
             
        }
        daybrush.Dispose();
    
}


/// <summary>
/// Returns the stored first day of the shown range, not a value recalculated from today.
/// </summary>
public ValueType GetFirstDayOfWeek ()
{
    return (FirstDayOfWeek.GetDateTime());
}

/// <summary>
/// Sunday uses the Sunday-start calculation. Monday and every other value fall through to the
/// one-argument calculation.
/// </summary>
protected ValueType GetFirstDayOfWeek (ValueType Date, IxlaVo.ProgramName1.Objects.DataStructures.Enums.DayOfWeek FirstDayofweek)
{
    switch (FirstDayofweek)
    {
        case IxlaVo.ProgramName1.Objects.DataStructures.Enums.DayOfWeek.Sunday:
        {
            return (GetFirstDayOfWeekStartSunday (Date));
        }
        case IxlaVo.ProgramName1.Objects.DataStructures.Enums.DayOfWeek.Monday:
        {
            return (GetFirstDayOfWeek (Date));
        }
        default:
        {
            return (GetFirstDayOfWeek (Date));
        }
    }
}

/// <summary>
/// The Sunday case does not use numberofdaysinweek. Only the Monday and default cases pass the
/// visible-day count on.
/// </summary>
protected ValueType GetLastDayOfWeek (ValueType Date, IxlaVo.ProgramName1.Objects.DataStructures.Enums.DayOfWeek FirstDayofweek, int numberofdaysinweek)
{
    switch (FirstDayofweek)
    {
        case IxlaVo.ProgramName1.Objects.DataStructures.Enums.DayOfWeek.Sunday:
        {
            return (GetLastDayOfWeekStartSunday (Date));
        }
        case IxlaVo.ProgramName1.Objects.DataStructures.Enums.DayOfWeek.Monday:
        {
            return (GetLastDayOfWeek (Date, numberofdaysinweek));
        }
        default:
        {
            return (GetLastDayOfWeek (Date, numberofdaysinweek));
        }
    }
}


/// <summary>
/// The range is calculated from the incoming configuration before StartDayOfWeek and NrVisibleDays
/// are copied, so those new values do not feed the calculation here.
/// </summary>
protected override void SetChildConfiguration (CalanderConfiguration CalConfig)
{
    this.FirstDayOfWeek = new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime (GetFirstDayOfWeek (DateTime.Now, CalConfig.StartDayOfWeek));
    this.LastDayOfWeek = new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime (GetLastDayOfWeek (DateTime.Now, CalConfig.StartDayOfWeek, CalConfig.NrOfVisibleDays));
    this.StartDayOfWeek = (int)CalConfig.StartDayOfWeek;
    this.NrVisibleDays = CalConfig.NrOfVisibleDays;

    // All buttons are hidden so the next paint reveals only those for columns below the new
    // NrVisibleDays. Without this, buttons from a wider earlier layout would stay on screen.
    this.Mondaybutton.Visible = false;
    this.Tuesdaybutton.Visible = false;
    this.Wednesdaybutton.Visible = false; 
    this.Thursdaybutton.Visible = false; 
    this.Fridaybutton.Visible = false; 
    this.Saturdaybutton.Visible = false; 
    this.Sundaybutton.Visible = false;  
    
    // Each path joins MC.Directory, the image folder name and a file name.
    // Image.FromFile throws if a file is missing, which stops the rest of this method, including
    // the Questionmark setup.
    SelectedNextImage = System.Drawing.Image.FromFile (System.IO.Path.Combine (MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundNextStandardButtonFileName));
    SelectedPreviousImage = System.Drawing.Image.FromFile (System.IO.Path.Combine (MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundBackStandardButtonFileName));
    SelectedZoomInImage = System.Drawing.Image.FromFile (System.IO.Path.Combine (MC.Directory, MC.Image.FolderName, MC.Image.ZoomInStandardButtonFileName));
    SelectedZoomOutImage = System.Drawing.Image.FromFile (System.IO.Path.Combine (MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutStandardButtonFileName));
    Questionmark.SetConfiguration(MC);
}

/// <summary>
/// Passes the first day of the shown range to the RemindMeButtonClicked listeners.
/// </summary>
private void Mondaybutton_Click(object sender, System.EventArgs e) 
{
    raise_RemindMeButtonClicked (FirstDayOfWeek.GetDateTime());
}

/// <summary>
/// Moves forward one week.
/// </summary>
private void nextButton_Click(object sender, System.EventArgs e)
{
    NextWeek();
}

/// <summary>
/// Moves back one week.
/// </summary>
private void backButton_Click(object sender, System.EventArgs e)
{
    PreviousWeek();
}

private void WeekCalander_DragLeave(object sender, System.EventArgs e)
{

}

/// <summary>
/// The hover, leave, down and up handlers each load a fresh image for the button state and call
/// Refresh, so the button repaints at once rather than waiting for the next invalidation.
/// </summary>
private void nextButton_MouseHover(object sender, System.EventArgs e)
{
    SelectedNextImage = System.Drawing.Image.FromFile (System.IO.Path.Combine (MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundNextHoverButtonFileName));
    nextButton.Refresh();
}

private void nextButton_MouseLeave(object sender, System.EventArgs e)
{
    SelectedNextImage = System.Drawing.Image.FromFile (System.IO.Path.Combine (MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundNextStandardButtonFileName));
    nextButton.Refresh();
}

private void nextButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
{
    SelectedNextImage = System.Drawing.Image.FromFile (System.IO.Path.Combine (MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundNextClickButtonFileName));
    nextButton.Refresh();
}



/// <summary>
/// Releasing the mouse returns to the standard image, not the hover image, even though the pointer
/// may still be over the button.
/// </summary>
private void nextButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
{
    SelectedNextImage = System.Drawing.Image.FromFile (System.IO.Path.Combine (MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundNextStandardButtonFileName));
    nextButton.Refresh();
}

private void backButton_MouseHover(object sender, System.EventArgs e)
{
    SelectedPreviousImage = System.Drawing.Image.FromFile (System.IO.Path.Combine (MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundBackHoverButtonFileName));
    backButton.Refresh();
}

/// <summary>
/// Restores the standard back image after a press, matching nextButton_MouseUp.
/// </summary>
private void backButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
{
    SelectedPreviousImage = System.Drawing.Image.FromFile (System.IO.Path.Combine (MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundBackStandardButtonFileName));
    backButton.Refresh();
}

private void backButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
{
    SelectedPreviousImage = System.Drawing.Image.FromFile (System.IO.Path.Combine (MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundBackClickButtonFileName));
    backButton.Refresh();
}

private void backButton_MouseLeave(object sender, System.EventArgs e)
{
    SelectedPreviousImage = System.Drawing.Image.FromFile (System.IO.Path.Combine (MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundBackStandardButtonFileName));
    backButton.Refresh();
}




private void WeekCalander_MouseHover(object sender, System.EventArgs e)
{

}



/// <summary>
/// Sends the whole shown range, first through last day, so listeners can add tasks for exactly the
/// visible week.
/// </summary>
protected override void AutoAddTasks()
{
    raise_TasksMustBeAutoAdded (FirstDayOfWeek.GetDateTime(), LastDayOfWeek.GetDateTime());
}



/// <summary>
/// Delta is positive for wheel-up and comes in multiples of 120 per notch on standard mice.
/// base.OnMouseWheel is not called, so MouseWheel event handlers attached to this control are not
/// raised.
/// </summary>
protected override void OnMouseWheel (System.Windows.Forms.MouseEventArgs e)
{ 
    MouseWheelMoved (e.Delta);
}



/// <summary>
/// Shows one hour fewer, down to a floor of 1; at 1 nothing changes. The scroll bar is reset before
/// Refresh so the repaint uses the new hour count, for example going from 8 hours to 7.
/// </summary>
protected override void ZoomIn ()
{
    if (NrVisibleHours <= 1)
    {
    
    }
    else
    {
        NrVisibleHours--;      
        SetHourScrollBar ();  
        this.Refresh();
    }
}

/// <summary>
/// Shows one hour more, up to a ceiling of 12; at 12 nothing changes. The order matches ZoomIn: the
/// scroll bar is updated, then the control repaints.
/// </summary>
protected override void ZoomOut ()
{
    if (NrVisibleHours >= 12)
    {
    
    }
    else
    {
        NrVisibleHours++;
        SetHourScrollBar ();  
        this.Refresh();
    }
}

/// <summary>
/// The Monday on or before the date, without its time.
/// </summary>
protected ValueType GetFirstDayOfWeek (ValueType Date)
{
    DateTime Day = ((DateTime)Date).Date;
    return (Day.AddDays (-(((int)Day.DayOfWeek + 6) % 7)));
}

/// <summary>
/// The last of numberofdaysinweek days from the Monday on or before the date.
/// </summary>
protected ValueType GetLastDayOfWeek (ValueType Date, int numberofdaysinweek)
{
    return (((DateTime)GetFirstDayOfWeek (Date)).AddDays (numberofdaysinweek - 1));
}

/// <summary>
/// The Sunday on or before the date, without its time.
/// </summary>
protected ValueType GetFirstDayOfWeekStartSunday (ValueType Date)
{
    DateTime Day = ((DateTime)Date).Date;
    return (Day.AddDays (-(int)Day.DayOfWeek));
}

/// <summary>
/// The Saturday after the Sunday on or before the date.
/// </summary>
protected ValueType GetLastDayOfWeekStartSunday (ValueType Date)
{
    return (((DateTime)GetFirstDayOfWeekStartSunday (Date)).AddDays (6));
}

/// <summary>
/// The date shown in column n (0 is the first day of the shown range).
/// </summary>
private ValueType GetShownDay (int n)
{
    return (((DateTime)FirstDayOfWeek.GetDateTime ()).AddDays (n));
}

/// <summary>
/// Shows the week after the shown one and tells the WeekChanged listeners its first day.
/// </summary>
public void NextWeek ()
{
    FirstDayOfWeek = new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime (GetShownDay (7));
    LastDayOfWeek = new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime (((DateTime)LastDayOfWeek.GetDateTime ()).AddDays (7));
    this.Refresh ();
    raise_WeekChanged (FirstDayOfWeek.GetDateTime ());
}

/// <summary>
/// Shows the week before the shown one and tells the WeekChanged listeners its first day.
/// </summary>
public void PreviousWeek ()
{
    FirstDayOfWeek = new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime (GetShownDay (-7));
    LastDayOfWeek = new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime (((DateTime)LastDayOfWeek.GetDateTime ()).AddDays (-7));
    this.Refresh ();
    raise_WeekChanged (FirstDayOfWeek.GetDateTime ());
}

/// <summary>
/// The column under x gives the date; positions left or right of the columns give the first or last
/// column.
/// </summary>
protected override ValueType GetDateAtPosition (int x)
{
    int width = Math.Max (1, (HourScrollBar.Left - TimeBarWidth) / NrVisibleDays);
    return (GetShownDay (Math.Max (0, Math.Min (NrVisibleDays - 1, (x - TimeBarWidth) / width))));
}

/// <summary>
/// Draws each visible day's tasks in its column, leaving out the task being dragged, and the ghost of
/// the dragged task in the column of its date.
/// </summary>
protected override void PaintCalanderTasks (Graphics value)
{
    if (TM == null)
    {
        return;
    }
    int width = (HourScrollBar.Left - TimeBarWidth) / NrVisibleDays;
    for (int count = 0; count < NrVisibleDays; count++)
    {
        IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime begin = new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime (GetShownDay (count));
        IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime end = new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime (begin);
        end.Hour = 23;
        end.Minute = 59;
        foreach (Task task in TM.GetTasks (begin, end))
        {
            if (HiddenTask == null || HiddenTask.id != task.id)
            {
                PaintTask (value, task, TimeBarWidth + width * count, width);
            }
        }
        if (GhostTask != null && GhostTask.StartDateTime.Year == begin.Year && GhostTask.StartDateTime.Month == begin.Month && GhostTask.StartDateTime.Day == begin.Day)
        {
            PaintTask (value, GhostTask, TimeBarWidth + width * count, width);
        }
    }
}

/// <summary>
/// Draws one task in its task category's colours in the column at left, the selected task with a dark
/// border.
/// </summary>
private void PaintTask (Graphics value, Task task, int left, int width)
{
    int begin = GetPositionFromTime (task.StartDateTime);
    int end = GetPositionFromTime (task.EndDateTime);
    TaskCategory category = TM.GetTaskCategory (task.Projectid, task.Categoryid);
    if (category == null || end <= HeaderHeight || begin >= this.Height)
    {
        return;
    }
    DrawRoundedRectangle (value, left + 1, begin, width - 2, end - begin, category.FillColor.GetColor (), category.LineColor.GetColor ());
    if (CurrentSelectedTask != null && CurrentSelectedTask.id == task.id)
    {
        value.DrawRectangle (new Pen ((Color)DarkLineColor, 2), left + 1, begin, width - 2, end - begin);
    }
    value.DrawString (task.Title, Objects.Font.FontFactory.CreatFont (value, width - 2, Math.Min (end - begin, DayHeaderHeight), task.Title), new SolidBrush (category.TextColor.GetColor ()), left + 1, begin);
}

private void Tuesdaybutton_Click (object sender, System.EventArgs e)
{
    raise_RemindMeButtonClicked (GetShownDay (1));
}

private void Wednesdaybutton_Click (object sender, System.EventArgs e)
{
    raise_RemindMeButtonClicked (GetShownDay (2));
}

private void Thursdaybutton_Click (object sender, System.EventArgs e)
{
    raise_RemindMeButtonClicked (GetShownDay (3));
}

private void Fridaybutton_Click (object sender, System.EventArgs e)
{
    raise_RemindMeButtonClicked (GetShownDay (4));
}

private void Saturdaybutton_Click (object sender, System.EventArgs e)
{
    raise_RemindMeButtonClicked (GetShownDay (5));
}

private void Sundaybutton_Click (object sender, System.EventArgs e)
{
    raise_RemindMeButtonClicked (GetShownDay (6));
}

private void nextButton_Paint (object sender, System.Windows.Forms.PaintEventArgs e)
{
    if (SelectedNextImage != null)
    {
        e.Graphics.DrawImage (SelectedNextImage, 0, 0, nextButton.Width, nextButton.Height);
    }
}

private void backButton_Paint (object sender, System.Windows.Forms.PaintEventArgs e)
{
    if (SelectedPreviousImage != null)
    {
        e.Graphics.DrawImage (SelectedPreviousImage, 0, 0, backButton.Width, backButton.Height);
    }
}

private void WeekCalander_MouseDown (object sender, System.Windows.Forms.MouseEventArgs e)
{
    SelectTaskAtMouse (e);
}

private void WeekCalander_MouseMove (object sender, System.Windows.Forms.MouseEventArgs e)
{
    DragSelectedTask (e);
}

#region Declarations
private System.ComponentModel.IContainer components;
private QuestionmarkControl Questionmark;
private System.Windows.Forms.Button Mondaybutton;
private System.Windows.Forms.Button Tuesdaybutton;
private System.Windows.Forms.Button Wednesdaybutton;
private System.Windows.Forms.Button Thursdaybutton;
private System.Windows.Forms.Button Fridaybutton;
private System.Windows.Forms.Button Saturdaybutton;
private System.Windows.Forms.Button Sundaybutton;
private System.Windows.Forms.Button nextButton;
private System.Windows.Forms.Button backButton;
private System.Windows.Forms.ImageList BlueRoundButtonList;

protected Pen el = new Pen (Color.Black);
protected int DayHeaderHeight, WeekButtonsTopPosition, NrVisibleDays, StartDayOfWeek;
protected int WeekDisplayHeaderLeft, WeekDisplayHeaderTop, WeekDisplayHeaderHeight;
protected IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime FirstDayOfWeek, LastDayOfWeek;
protected ValueType DayHeaderLine1Color, DayHeaderLine2Color, DayHeaderLine3Color, DayHeaderLine4Color;
protected ValueType DayHeaderLine5Color, DayHeaderLine6Color, DayHeaderLine7Color, DayHeaderLine8Color;
protected ValueType DayHeaderLine9Color, DayHeaderLine10Color, DayHeaderLine11Color, DayHeaderLine12Color;
protected ValueType DayHeaderLine13Color, DayHeaderLine14Color, DayHeaderLine15Color, DayHeaderLine16Color;
protected Image SelectedNextImage, SelectedPreviousImage;
#endregion
}
}
