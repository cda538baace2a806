/*
 * A WinForms user control that serves as the base for calendar views. It paints the background and
 * a time bar of hour labels on the left, then leaves the items and tasks to virtual methods that
 * subclasses override. Every conversion between a y coordinate and a time of day goes through
 * TopVisibleHour, NrVisibleHours, HeaderHeight and FooterHeight, and the vertical scrollbar sets
 * TopVisibleHour. Mouse and drag handlers select a task, drag it to a new place or resize one of
 * its edges while a ghost is shown, and store the result through TM unless it overlaps another
 * task. The context menu adds, edits or deletes tasks through a TaskForm. Set or SetConfiguration
 * must run before the mouse, menu and zoom handlers use MC and TM.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Forms;

namespace IxlaVo.ProgramName1.Objects.Controls
{
    /// <summary>
    /// provides the framework for the time sheet and time activity planning
    /// </summary>
    public partial class CalanderBaseControl : UserControl
    {
        #region Event declaration
        /// <summary>
        /// Handlers receive the first and last date as boxed ValueType values; the event is raised
        /// through raise_TasksMustBeAutoAdded.
        /// </summary>
        public delegate void AutoAddTasksHandler(ValueType FirstDate, ValueType LastDateTime);
        public event AutoAddTasksHandler TasksMustBeAutoAdded;
        protected void raise_TasksMustBeAutoAdded(ValueType value0, ValueType value1)
        {
            // The event is copied to a local so that a handler removed between the null check and
            // the call cannot leave a null delegate to invoke.
            AutoAddTasksHandler tmp = TasksMustBeAutoAdded;
            if (tmp != null)
                tmp(value0, value1);
        }

        /// <summary>
        /// Raised after each add, edit, delete, auto add and accepted drop, always with the full
        /// list from TM.GetAllTasks.
        /// </summary>
        public delegate void CalendarDataChangedHandler(TaskList tasklist);
        public event CalendarDataChangedHandler CalendarDataChanged;
        protected void raise_CalendarDataChanged(TaskList value0)
        {
            CalendarDataChangedHandler tmp = CalendarDataChanged;
            if (tmp != null)
                tmp(value0);
        }
        #endregion Event declaration  

        #region Respons to user actions

        /// <summary>
        /// Its Value is the top visible hour, and SetHourScrollBar sets its range to MinHour ..
        /// MaxHour - NrVisibleHours. The timer and the mouse wheel also scroll the calendar by
        /// changing this Value.
        /// </summary>
        protected VScrollBar HourScrollBar;



        /// <summary>
        /// Is run when the scrollbar governing the calendary is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HourScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Scrolling works by copying the value into TopVisibleHour, which every time-to-pixel
            // mapping reads, so the Refresh redraws the whole grid shifted by the new top hour.
            TopVisibleHour = HourScrollBar.Value;
            Refresh();
        }

        #endregion Respons to user actions

        #region Paint

        /// <summary>
        /// responsible for painting the background to the calendar
        /// colour scheme is here specified
        /// </summary>
        /// <param name="value">The graphics object that is to be painted to</param>
        private void PaintBackGround(Graphics value)
        {
            // The second fill paints over the first. Only the strip left of TimeBarWidth and the
            // header band keep the light background, and the task area below the header gets the
            // task background.
            SolidBrush solidbrush = null;

            solidbrush = new SolidBrush((Color)LightBackGroundColor);
            value.FillRectangle(solidbrush, 0, 0, this.Width, this.Height);
            solidbrush.Dispose();

            solidbrush = new SolidBrush((Color)TaskBackGroundColor);
            value.FillRectangle(solidbrush, TimeBarWidth, HeaderHeight, this.HourScrollBar.Left, this.Height - HeaderHeight);
            solidbrush.Dispose();
        }

        /// <summary>
        /// Paints the timebar that goes along the left of the calendar
        /// </summary>
        /// <param name="value">a graphics object that needs to be passed from the function that wants it printed</param>
        protected void PaintTimeBar(Graphics value)
        {
            string timestring = null;

            // Three border lines are drawn: under the header, down the right edge of the time bar,
            // and along the bottom pixel row.
            MyPen.Color = (Color)DarkLineColor;
            value.DrawLine(MyPen, TimeBarWidth, HeaderHeight, this.Width, HeaderHeight);
            MyPen.Color = (Color)DarkLineColor;
            value.DrawLine(MyPen, TimeBarWidth, HeaderHeight, TimeBarWidth, Height);
            MyPen.Color = (Color)DarkLineColor;
            value.DrawLine(MyPen, 0, Height - 1, Width, Height - 1);

            // Label i shows hour TopVisibleHour + i, so with the defaults (top 4, four hours) the
            // labels are 4, 5, 6 and 7.
            for (int i = 0; i < NrVisibleHours; i++)
            {
                int position;
                float numberofhour;
                int hour;

                // Without a configuration the labels fall back to 24-hour form.
                if (MC != null)
                {
                    if (MC.Timenotation == TimeNotation.TwentyFour)
                    {
                        // Two leading spaces pad single-digit hours so they line up roughly with
                        // two-digit ones. For example, top hour 8 gives "  9:00" for i = 1 and
                        // "10:00" for i = 2.
                        if (i + TopVisibleHour < 10)
                        {
                            timestring = "  ";
                        }
                        else
                        {
                            timestring = "";
                        }
                        hour = i + TopVisibleHour;
                        timestring = timestring + hour.ToString() + ":00";
                    }
                    else
                    {
                        // In 12-hour mode the padding is decided on the converted hour, and the
                        // AM/PM designator from PrememberDateTime is appended after a space.
                        if (PrememberDateTime.ConvertTo12Hour(i + TopVisibleHour) < 10)
                        {
                            timestring = "  ";
                        }
                        else
                        {
                            timestring = "";
                        }
                        timestring = timestring + PrememberDateTime.ConvertTo12Hour(i + TopVisibleHour).ToString() + " " + PrememberDateTime.GetAmPmDesignator(i + TopVisibleHour);
                    }
                }
                else
                {
                    if (i + TopVisibleHour < 10)
                    {
                        timestring = "  ";
                    }
                    else
                    {
                        timestring = "";
                    }
                    hour = i + TopVisibleHour;
                    timestring = timestring + hour.ToString() + ":00";
                }


                numberofhour = (float)NrVisibleHours;
                // Each hour gets an equal share of the task area. With Height 362, HeaderHeight
                // 88, FooterHeight 0 and four hours, a band is 68.5 px tall, so i = 2 gives 88 +
                // 137 = 225.
                position = (int)((float)HeaderHeight + ((float)(this.Height - HeaderHeight - FooterHeight) / numberofhour) * ((float)i));
                using (SolidBrush labelbrush = new SolidBrush((Color)DarkLineColor))
                {
                    // The hidden dateLabel supplies only the font, and HourLabelOffsetx/y shift
                    // the text away from the tick line.
                    value.DrawString(timestring, dateLabel.Font, labelbrush, HourLabelOffsetx, position + HourLabelOffsety);
                }
                MyPen.Color = (Color)DarkLineColor;
                // The tick runs from x 15 to the time bar edge at the top of each hour band.
                value.DrawLine(MyPen, 15, position, TimeBarWidth, position);
            }
        }

        /// <summary>
        /// returns the position onscreen where the specified time would be painted
        /// Takes into account that other activites are hidden by the scrollbar
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        protected int GetPositionFromTime(PrememberDateTime Time)
        {
            // Maps a time to a y coordinate. Inside the visible window the mapping is linear.
            // Hours before the window pin to HeaderHeight and hours at or after its end pin to the
            // control's bottom edge, so shapes crossing the window edge are clipped to it.
            int retposition;
            if (Time.Hour >= TopVisibleHour && Time.Hour < TopVisibleHour + NrVisibleHours)
            {
                int positionmins;
                int minspast;
                int totalmins;
                int space;

                space = this.Height - HeaderHeight - FooterHeight;
                totalmins = NrVisibleHours * 60;
                minspast = (Time.Hour - TopVisibleHour) * 60 + Time.Minute;
                // The multiplication comes before the division to keep integer precision. For
                // example, an area of 274 px, four hours (240 min), top hour 4 and time 5:30 give
                // 90 minutes past, 274*90/240 = 102, so y = 190.
                positionmins = space * minspast / totalmins;
                retposition = HeaderHeight + positionmins;
            }
            else
            {
                if (Time.Hour <= TopVisibleHour)
                {
                    retposition = HeaderHeight;
                }
                else
                {
                    if (Time.Hour >= TopVisibleHour + NrVisibleHours)
                    {
                        retposition = this.Height;
                    }
                    else
                    {
                        retposition = 0;
                    }
                }
            }

            return retposition;
        }

        #endregion Paint

        #region Virtual Functions
        /// <summary>
        /// Hooks for subclasses; the base draws nothing. The paint handler calls items first, then
        /// tasks, so tasks appear on top.
        /// </summary>
        protected virtual void PaintCalanderItems(Graphics value)
        { }
        protected virtual void PaintCalanderTasks(Graphics value)
        { }
        #endregion Virtual Functions

        #region Fire Events
        /// <summary>
        /// Carries the time under the mouse as formatted text; the mouse move handler raises it
        /// through FireTimeChangedEvent.
        /// </summary>
        public delegate void EventChangedHandler(string Event);
        public event EventChangedHandler EventChanged;
        protected void raise_EventChanged(string value0)
        {
            EventChangedHandler tmp = EventChanged;
            if (tmp != null)
                tmp(value0);
        }





        /// <summary>
        /// Fires an event when the time is changed
        /// </summary>
        /// <param name="Time">the prember time that has got changed</param>
        protected void FireTimeChangedEvent(PrememberDateTime Time)
        {
            // Formats with MC's date and time notation, so MC must be set; the mouse move handler
            // returns early when MC is null, before calling this.
            raise_EventChanged(Time.ToString(MC.DateNotation, MC.Timenotation));
        }
        #endregion Fire Events





        public void RefreshBaseControl()
        {
            this.Refresh();
        }

        /// <summary>
        /// Plain accessors that let a parent read or set the visible hour window.
        /// </summary>
        public int GetNumberHoursVisible()
        {
            return NrVisibleHours;
        }

        public int GetTopVisibleHour()
        {
            return TopVisibleHour;
        }

        public void SetNumberHoursVisible(int i)
        {
            // Changes only the field. The scrollbar range and the painting pick up the new count
            // at the next SetHourScrollBar and Refresh.
            NrVisibleHours = i;
        }

        public void SetTopVisibleHour(int i)
        {
            // The value must lie between the scrollbar's Minimum and Maximum, or WinForms throws
            // when assigning Value. When Value actually changes, ValueChanged writes it back into
            // TopVisibleHour and repaints.
            TopVisibleHour = i;
            SetHourScrollBar();
        }



        /// <summary>
        /// Sets all layout, behaviour and colour defaults, then syncs the scrollbar to them.
        /// </summary>
        public CalanderBaseControl()
        {
            try
            {
                // Must run first, because the lines below use HourScrollBar and the other controls
                // it creates.
                InitializeComponent();
                this.TaskResizePosition = Position.Middle;
                System.Drawing.Color LineColor = Color.Black;
                this.MyPen = new Pen(LineColor);
                // Lengths in minutes. A task can be no shorter than 15 minutes, a 5-minute band at
                // a task's top or bottom counts as its edge for resizing, and a 15-minute band at
                // the window's top or bottom triggers auto-scroll during a drag.
                this.TaskMinimumSizeinMinutes = 15;
                this.TaskSizeTop = 5;
                this.TaskSizeBottom = 5;
                this.BottomOfCalendarInMinutes = 15;
                this.TopOfCalendarInMinutes = 15;
                this.LastRefreshedWithHiddenTask = false;

                //Setting standard parameters of the calendar
                this.NrVisibleHours = 4;
                // With four visible hours starting at hour 4, the calendar first shows 4:00 to
                // 8:00 of a 0 to 24 day.
                this.TimeBarWidth = 60;
                this.TopVisibleHour = 4;
                this.HeaderHeight = 88;
                this.MinHour = 0;
                this.MaxHour = 24;
                this.FooterHeight = 0;

                //Setting standard parameters of the HourScrollbar
                this.HourScrollBar.Top = this.HeaderHeight;
                // Places the scrollbar just under the header and stretches it to one pixel above
                // the bottom.
                this.HourScrollBar.Height = this.Height - this.HeaderHeight - 1;




                //sets the standard colours
                this.HeaderColor = Color.Black;
                // Colours are stored boxed as ValueType, and every drawing call casts them back to
                // Color.
                this.DarkLineColor = Color.FromArgb(101, 147, 207);
                this.LightLineColor = Color.FromArgb(213, 225, 241);
                this.LightBackGroundColor = Color.FromArgb(227, 239, 255);
                this.DarkBackGroundColor = Color.FromArgb(92, 130, 181);
                this.TaskBackGroundColor = Color.White;
                this.CurrentDayLineColor = Color.FromArgb(238, 147, 17);
                this.CurrentDayHeaderLine1Color = Color.FromArgb(247, 209, 117);
                this.CurrentDayHeaderLine2Color = Color.FromArgb(247, 209, 114);
                this.CurrentDayHeaderLine3Color = Color.FromArgb(247, 209, 114);
                this.CurrentDayHeaderLine4Color = Color.FromArgb(247, 209, 114);
                this.CurrentDayHeaderLine5Color = Color.FromArgb(247, 209, 114);
                this.CurrentDayHeaderLine6Color = Color.FromArgb(247, 209, 114);
                this.CurrentDayHeaderLine7Color = Color.FromArgb(247, 209, 114);
                this.CurrentDayHeaderLine8Color = Color.FromArgb(247, 209, 114);
                this.CurrentDayHeaderLine9Color = Color.FromArgb(244, 186, 79);
                this.CurrentDayHeaderLine10Color = Color.FromArgb(240, 158, 34);
                this.CurrentDayHeaderLine11Color = Color.FromArgb(240, 164, 45);
                this.CurrentDayHeaderLine12Color = Color.FromArgb(242, 170, 54);
                this.CurrentDayHeaderLine13Color = Color.FromArgb(242, 177, 64);
                this.CurrentDayHeaderLine14Color = Color.FromArgb(243, 183, 75);
                this.CurrentDayHeaderLine15Color = Color.FromArgb(244, 190, 84);
                this.CurrentDayHeaderLine16Color = Color.FromArgb(245, 195, 94);

                //sets the scrollbar accordingly
                SetHourScrollBar();
            }
            catch
            {
                // On any failure the partly built control is disposed before the exception is
                // rethrown.
                base.Dispose(true);
                throw;
            }




        }

        /// <summary>
        /// Sets the configuration information shared between the two calendar pages
        /// </summary>
        /// <param name="MainConfig"></param>
        public void SetConfiguration(MainConfiguration MainConfig)
        {
            // MC is stored before the child hook and the scrollbar update run, and later handlers
            // read it from here.
            MC = MainConfig;
            // Subclasses receive only the calendar part of the configuration, through
            // SetChildConfiguration.
            SetChildConfiguration(MC.Calander);
            SetHourScrollBar();
        }

        /// <summary>
        /// Sets the information in this control as well af calling the child control to do the same thing
        /// </summary>
        /// <param name="TaskMan"></param>
        /// <param name="MainConfig"></param>
        public void Set(TaskManager TaskMan, MainConfiguration MainConfig)
        {
            // TM is assigned before the configuration and repaint, so a subclass's paint code can
            // query it.
            TM = TaskMan;
            SetConfiguration(MainConfig);
            Refresh();
        }

        /// <summary>
        /// Refreshes the control if the state(whether there is a hiddentask and the state prior to the last refresh(whether there was a hiddentask at the last refresh))
        /// </summary>
        public void RefreshControlBasedOnLastStatus()
        {
            // Repaints only when HiddenTask has appeared or disappeared since this method last
            // ran, which avoids repeated repaints when called often. Only this method and the
            // constructor update LastRefreshedWithHiddenTask.
            if (this.HiddenTask != null)
            {
                if (!this.LastRefreshedWithHiddenTask)
                {
                    this.Refresh();
                    LastRefreshedWithHiddenTask = true;
                }
            }
            else
            {
                if (LastRefreshedWithHiddenTask)
                {
                    this.Refresh();
                    LastRefreshedWithHiddenTask = false;
                }
            }
        }

        /// <summary>
        /// sets the scrollbar values so that it reflects the state of the calendar
        /// </summary>
        public void SetHourScrollBar()
        {
            this.HourScrollBar.Minimum = MinHour;
            // The value is the top hour, so its maximum is MaxHour minus the window size. For
            // example, 24 - 4 = 20 keeps the window from running past MaxHour. LargeChange is 1 in
            // InitializeComponent, which lets the user actually reach this Maximum in WinForms.
            this.HourScrollBar.Maximum = MaxHour - NrVisibleHours ;
            // If the value differs from the current one, this fires ValueChanged, which repaints.
            this.HourScrollBar.Value = TopVisibleHour;
        }

        /// <summary>
        /// returns the date at the position x. must be overriden in a child class that has dates on screen
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        protected virtual ValueType GetDateAtPosition(int x)
        {
            ValueType retdate;

            // The base ignores x and returns the current date and time boxed. Subclasses that show
            // days in columns return the date of the column under x.
            retdate = DateTime.Now;

            return retdate;
        }


        /// <summary>
        /// Gets the position inside of the Calendar that one is, i.e. top, bottom or middle
        /// </summary>
        /// <param name="datetimeposition"></param>
        /// <returns></returns>
        private Position AtWhatPositionAreWeInsideCalendar(PrememberDateTime datetimeposition)
        {
            // Classifies a time for drag auto-scrolling. Times outside the window count as Middle,
            // so no scrolling happens. With top hour 4, four hours and 15-minute bands: 4:10 (250
            // < 255) is Top, 7:50 (470 > 465) is Bottom, and 6:00 is Middle.
            Position position;
            if (datetimeposition.Hour < TopVisibleHour || datetimeposition.Hour * 60 + datetimeposition.Minute > ((TopVisibleHour + NrVisibleHours) * 60))
            { position = Position.Middle; }
            else
            {
                if (datetimeposition.Hour * 60 + datetimeposition.Minute < TopVisibleHour * 60 + this.TopOfCalendarInMinutes)
                {
                    position = Position.Top;
                }
                else
                {
                    if (datetimeposition.Hour * 60 + datetimeposition.Minute > (TopVisibleHour + NrVisibleHours) * 60 - this.BottomOfCalendarInMinutes)
                    {
                        position = Position.Bottom;
                    }
                    else
                    {
                        position = Position.Middle;
                    }
                }
            }
            return position;
        }

        /// <summary>
        /// is run when the Calendar needs to be repainted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalanderBaseControl_Paint(object sender, PaintEventArgs e)
        {
            // The layers are painted in this order so each one covers the one before it.
            PaintBackGround(e.Graphics);
            PaintTimeBar(e.Graphics);
            PaintCalanderItems(e.Graphics);
            PaintCalanderTasks(e.Graphics);
        }

        /// <summary>
        /// is run when the the componenet is being resized
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalanderBaseControl_Resize(object sender, EventArgs e)
        {
            // All geometry derives from Height, so every resize needs a full repaint.
            Refresh();
        }

        /// <summary>
        /// Is run when the delete menu item is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection. Otherwise the task is deleted by id, listeners
            // get the new list, and the calendar repaints.
            if (CurrentSelectedTask == null)
            {
                return;
            }
            TM.DeleteTask(CurrentSelectedTask.id);
            raise_CalendarDataChanged(TM.GetAllTasks());
            Refresh();
        }

        /// <summary>
        /// is run when the edit menu item is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the edit form limited to the free gap around the selected task. The earliest
            // start is the end of the task from GetNearestEalierTask, or MinHour:00 if there is
            // none. The latest end is the start of the task from GetNearestLaterTask, or
            // MaxHour:00 if there is none.
            Task belowtask = null;
            Task abovetask = null;
            TaskForm EditTaskForm = null;

            if (CurrentSelectedTask == null)
            {
                return;
            }
            // The queries use the selected task's own end and start, so the gap lies just below
            // and just above it.
            belowtask = TM.GetNearestLaterTask(CurrentSelectedTask.EndDateTime);
            abovetask = TM.GetNearestEalierTask(CurrentSelectedTask.StartDateTime);

            if (belowtask == null)
            {
                if (abovetask == null)
                {
                    EditTaskForm = new TaskForm(MC.Timenotation, CurrentSelectedTask, TM, new PrememberDateTime(2008, 1, 1, MinHour, 0), new PrememberDateTime(2008, 1, 1, MaxHour, 0));
                }
                else
                {
                    EditTaskForm = new TaskForm(MC.Timenotation, CurrentSelectedTask, TM, abovetask.EndDateTime, new PrememberDateTime(2008, 1, 1, MaxHour, 0));
                }
            }
            else
            {
                if (abovetask == null)
                {
                    EditTaskForm = new TaskForm(MC.Timenotation, CurrentSelectedTask, TM, new PrememberDateTime(2008, 1, 1, MinHour, 0), belowtask.StartDateTime);
                }
                else
                {
                    EditTaskForm = new TaskForm(MC.Timenotation, CurrentSelectedTask, TM, abovetask.EndDateTime, belowtask.StartDateTime);
                }
            }

            // The edited task is stored only when the form closes with OK; the form is disposed
            // either way.
            if (EditTaskForm.ShowDialog() == DialogResult.OK)
            {
                TM.EditTask(EditTaskForm.Task);
                raise_CalendarDataChanged(TM.GetAllTasks());
                Refresh();
            }
            EditTaskForm.Dispose();
        }

        /// <summary>
        /// Returns the Task position that corresponds to the postition in the tasks
        /// </summary>
        /// <param name="seltask">The task in Focus</param>
        /// <param name="TimePosition">The Precember Time position</param>
        /// <returns></returns>
        protected Position GetPositionInsideTask(Task seltask, PrememberDateTime TimePosition)
        {
            // Compares minutes of the day only, ignoring the date. With a task from 9:00 to 10:00
            // (540 to 600) and 5-minute bands, 9:03 is Top, 9:57 is Bottom and 9:30 is Middle.
            // When a task is so short that the bands overlap, Top wins.
            int taskmouseposition;
            Position retposition;
            int endtaskposition;
            int starttaskposition;

            starttaskposition = seltask.StartDateTime.Minute + seltask.StartDateTime.Hour * 60;
            endtaskposition = seltask.EndDateTime.Minute + seltask.EndDateTime.Hour * 60;

            taskmouseposition = TimePosition.Hour * 60 + TimePosition.Minute;

            if (starttaskposition <= taskmouseposition && starttaskposition + TaskSizeTop >= taskmouseposition)
            {
                retposition = Position.Top;
            }
            else
            {
                if (endtaskposition - TaskSizeBottom <= taskmouseposition && endtaskposition >= taskmouseposition)
                {
                    retposition = Position.Bottom;
                }
                else
                {
                    retposition = Position.Middle;
                }
            }

            return retposition;
        }

        /// <summary>
        /// is run when one is giving feedback while dragging
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalanderBaseControl_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // A Link effect means an edge resize, so the split cursor is shown; every other effect
            // uses the default drag cursors.
            if ((e.Effect & DragDropEffects.Link) == DragDropEffects.Link)
            {
                e.UseDefaultCursors = false;
                Cursor currentcursor = Cursor;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.HSplit;
            }
            else
            {
                e.UseDefaultCursors = true;
            }
        }

        /// <summary>
        /// is run when a drag has left the construct
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalanderBaseControl_DragLeave(object sender, EventArgs e)
        {
            // When a drag leaves the control, auto-scroll stops and the ghost is cleared, so the
            // task is drawn at its old place again.
            CalendarMovementtimer.Enabled = false;
            HiddenTask = null;
            GhostTask = null;
            Refresh();
        }

        /// <summary>
        /// is run when the add menu item is clicked: a new task at the clicked day and quarter hour, an hour long
        /// or up to the next task, bounded by the nearest earlier and later tasks of that day
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the position stored by SelectTaskAtMouse at the last mouse down. The start is
            // rounded down to the quarter hour and capped so at least TaskMinimumSizeinMinutes fit
            // before MaxHour. For example, 9:47 gives 585, which is 9:45, and 23:55 with MaxHour
            // 24 gives min(1435, 1425) = 23:45.
            PrememberDateTime Start = GetTimeAtPosition(MouseButtonXPos, MouseButtonYPos);
            int Minutes = Math.Min(Start.Hour * 60 + Start.Minute, MaxHour * 60 - TaskMinimumSizeinMinutes) / 15 * 15;
            Start.Hour = Minutes / 60;
            Start.Minute = Minutes % 60;
            // If a task already covers the start time, nothing is added.
            if (TM.GetTaskAtTime(Start) != null)
            {
                return;
            }
            Task belowtask = TM.GetNearestLaterTask(Start);
            Task abovetask = TM.GetNearestEalierTask(Start);
            PrememberDateTime End = new PrememberDateTime(Start);
            // The end is one hour after the start, or earlier if the next task starts sooner, and
            // at most MaxHour. For example, a start of 9:45 with a later task at 10:15 gives an
            // end of 10:15.
            Minutes = Math.Min(Minutes + 60, belowtask == null ? MaxHour * 60 : belowtask.StartDateTime.Hour * 60 + belowtask.StartDateTime.Minute);
            End.Hour = Minutes / 60;
            End.Minute = Minutes % 60;

            // The new task carries -1 ids and empty texts. The form's bounds come from the nearest
            // earlier and later tasks, just as in editing.
            TaskForm AddTaskForm = new TaskForm(MC.Timenotation, new Task(-1, -1, -1, "", "", Start, End), TM, abovetask == null ? new PrememberDateTime(2008, 1, 1, MinHour, 0) : abovetask.EndDateTime, belowtask == null ? new PrememberDateTime(2008, 1, 1, MaxHour, 0) : belowtask.StartDateTime);
            if (AddTaskForm.ShowDialog() == DialogResult.OK)
            {
                // The task is added only on OK, and listeners then receive the full list.
                TM.AddTask(AddTaskForm.Task);
                raise_CalendarDataChanged(TM.GetAllTasks());
                Refresh();
            }
        }

        public void AddSelectedItem()
        {
            // These public wrappers let a parent run the menu actions with this control as the
            // sender, so they act on the same stored mouse position and selection.
            AddMenuItem_Click(this, EventArgs.Empty);
        }

        public void EditSelectedItem()
        {
            EditMenuItem_Click(this, EventArgs.Empty);
        }

        public void DeleteSelectedItem()
        {
            deleteToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// returns the date and the time (to the minute) shown at the position
        /// </summary>
        protected PrememberDateTime GetTimeAtPosition(int x, int y)
        {
            // The date comes from GetDateAtPosition(x) and the minutes from y, scaled by the hours
            // per pixel of the task area. Math.Max(1, …) avoids dividing by zero when the area has
            // no height. For example, y 225, header 88, an area of 274 px, four hours and top hour
            // 4 give 137*240/274 = 120, and 240 + 120 = 360, which is 6:00.
            PrememberDateTime Time = new PrememberDateTime(GetDateAtPosition(x));
            int Minutes = TopVisibleHour * 60 + (y - HeaderHeight) * NrVisibleHours * 60 / Math.Max(1, this.Height - HeaderHeight - FooterHeight);
            // The minutes are clamped to MinHour..MaxHour. With MaxHour 24 a point at the very
            // bottom can therefore return hour 24, minute 0.
            Minutes = Math.Max(MinHour * 60, Math.Min(MaxHour * 60, Minutes));
            Time.Hour = Minutes / 60;
            Time.Minute = Minutes % 60;
            return Time;
        }

        /// <summary>
        /// Selects the task under the mouse (the child controls' MouseDown handlers call this) and remembers
        /// where it was grabbed: its edge for a resize, or the distance from its start for a move
        /// </summary>
        protected void SelectTaskAtMouse(MouseEventArgs e)
        {
            // The click position is stored for AddMenuItem_Click and for the drag-distance check
            // in DragSelectedTask.
            MouseButtonXPos = e.X;
            MouseButtonYPos = e.Y;
            PrememberDateTime Time = GetTimeAtPosition(e.X, e.Y);
            // A click in the header clears the selection instead of looking up a task.
            CurrentSelectedTask = e.Y < HeaderHeight ? null : TM.GetTaskAtTime(Time);
            if (CurrentSelectedTask != null)
            {
                // Whether the grab is on an edge or in the middle decides between a resize drag
                // and a move drag.
                TaskResizePosition = GetPositionInsideTask(CurrentSelectedTask, Time);
                // The offset keeps the grabbed point under the mouse during a move. For example, a
                // task starting at 9:00 grabbed at 9:20 stores 20.
                DragOffsetInMinutes = Time.Hour * 60 + Time.Minute - (CurrentSelectedTask.StartDateTime.Hour * 60 + CurrentSelectedTask.StartDateTime.Minute);
            }
            Refresh();
        }

        /// <summary>
        /// Starts dragging the selected task once the mouse has moved with the left button down (the child
        /// controls' MouseMove handlers call this); Link is a resize, Move a move
        /// </summary>
        protected void DragSelectedTask(MouseEventArgs e)
        {
            // A drag starts only with the left button and a selection, and not while a ghost from
            // a running drag exists.
            if (e.Button != MouseButtons.Left || CurrentSelectedTask == null || GhostTask != null)
            {
                return;
            }
            // Movement inside the system drag rectangle is ignored, so a plain click does not
            // start a drag.
            if (Math.Abs(e.X - MouseButtonXPos) < SystemInformation.DragSize.Width && Math.Abs(e.Y - MouseButtonYPos) < SystemInformation.DragSize.Height)
            {
                return;
            }
            // DoDragDrop runs modally until the drop or cancel. The Task object itself is the drag
            // data, and DragEnter and DragOver read it back by type. A middle grab offers Move and
            // an edge grab offers Link.
            DoDragDrop(CurrentSelectedTask, TaskResizePosition == Position.Middle ? DragDropEffects.Move : DragDropEffects.Link);
        }

        /// <summary>
        /// is run when the mouse moves: shows the time under it, and the resize cursor over a task's edges
        /// </summary>
        private void CalanderBaseControl_MouseMove(object sender, MouseEventArgs e)
        {
            // The handler needs both MC and TM and ignores the header area.
            if (MC == null || TM == null || e.Y < HeaderHeight)
            {
                return;
            }
            PrememberDateTime Time = GetTimeAtPosition(e.X, e.Y);
            FireTimeChangedEvent(Time);
            Task Task = TM.GetTaskAtTime(Time);
            // The split cursor is shown only over a task's top or bottom edge band.
            Cursor = Task != null && GetPositionInsideTask(Task, Time) != Position.Middle ? Cursors.HSplit : Cursors.Default;
        }

        /// <summary>
        /// is run on a click: the right button shows the context menu, Edit and Delete only on a task
        /// </summary>
        private void CalanderBaseControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Add stays enabled. Edit and Delete are enabled only while SelectTaskAtMouse has
                // left a task selected.
                EditMenuItem.Enabled = CurrentSelectedTask != null;
                DeleteMenuItem.Enabled = CurrentSelectedTask != null;
                contextMenuStrip.Show(this, e.Location);
            }
        }

        private void CalanderBaseControl_DragEnter(object sender, DragEventArgs e)
        {
            // Only drags that carry a Task are accepted.
            e.Effect = e.Data.GetDataPresent(typeof(Task)) ? e.AllowedEffect : DragDropEffects.None;
        }

        /// <summary>
        /// is run while a task is dragged: hides it and shows the ghost of its new place or size (on the quarter
        /// hour, at least TaskMinimumSizeinMinutes long), and scrolls when near the top or bottom
        /// </summary>
        private void CalanderBaseControl_DragOver(object sender, DragEventArgs e)
        {
            // The ghost is rebuilt from the original dragged task on every event, so successive
            // DragOver calls do not accumulate changes.
            Task Dragged = e.Data.GetData(typeof(Task)) as Task;
            if (Dragged == null)
            {
                return;
            }
            // Drag events report screen coordinates, so the point is converted to client
            // coordinates before the time lookup.
            Point Mouse = PointToClient(new Point(e.X, e.Y));
            PrememberDateTime Time = GetTimeAtPosition(Mouse.X, Mouse.Y);
            int Start = Dragged.StartDateTime.Hour * 60 + Dragged.StartDateTime.Minute;
            int End = Dragged.EndDateTime.Hour * 60 + Dragged.EndDateTime.Minute;
            // Rounds the mouse time to the nearest quarter hour by adding 7 and flooring to 15.
            // For example, 9:37 (577) becomes 570, which is 9:30, and 9:38 (578) becomes 585,
            // which is 9:45.
            int MouseMinutes = (Time.Hour * 60 + Time.Minute + 7) / 15 * 15;
            GhostTask = new Task(Dragged.id, Dragged);
            if (TaskResizePosition == Position.Top)
            {
                // A top-edge resize keeps the end and moves the start, but never closer than the
                // minimum length. For example, with an end of 10:00 and a minimum of 15, a mouse
                // at 9:50 gives a start of 9:45.
                Start = Math.Min(MouseMinutes, End - TaskMinimumSizeinMinutes);
            }
            else if (TaskResizePosition == Position.Bottom)
            {
                // A bottom-edge resize keeps the start and moves the end, never less than the
                // minimum length after the start.
                End = Math.Max(MouseMinutes, Start + TaskMinimumSizeinMinutes);
            }
            else
            {
                // For a move, End temporarily holds the duration. The new start is the mouse time
                // minus the grab offset, rounded to the quarter hour and clamped so the whole task
                // stays within MinHour..MaxHour. For example, a duration of 60, an offset of 20
                // and a mouse at 13:32 give (812 - 20 + 7)/15*15 = 795, so the ghost runs from
                // 13:15 to 14:15.
                End = End - Start;
                Start = Math.Max(MinHour * 60, Math.Min(MaxHour * 60 - End, (Time.Hour * 60 + Time.Minute - DragOffsetInMinutes + 7) / 15 * 15));
                End = Start + End;
                // In a move, the start and end are new objects built from Time, so the ghost takes
                // the date of the column under the mouse before its hour and minute are set below.
                GhostTask.StartDateTime = new PrememberDateTime(Time);
                GhostTask.EndDateTime = new PrememberDateTime(Time);
            }
            GhostTask.StartDateTime.Hour = Start / 60;
            GhostTask.StartDateTime.Minute = Start % 60;
            GhostTask.EndDateTime.Hour = End / 60;
            GhostTask.EndDateTime.Minute = End % 60;
            // The original task is recorded as hidden so the painting code can draw only the
            // ghost.
            HiddenTask = Dragged;

            CalendarMovementDirection = AtWhatPositionAreWeInsideCalendar(Time);
            // Auto-scroll runs only while the pointer is in the top or bottom band of the visible
            // window.
            CalendarMovementtimer.Enabled = CalendarMovementDirection != Position.Middle;
            e.Effect = e.AllowedEffect;
            Refresh();
        }

        /// <summary>
        /// is run when a dragged task is dropped: the ghost is stored unless it overlaps another task of its day
        /// </summary>
        private void CalanderBaseControl_DragDrop(object sender, DragEventArgs e)
        {
            // On a drop, auto-scroll stops, and the ghost is checked against every task TM returns
            // for the ghost's day, midnight to hour 24.
            CalendarMovementtimer.Enabled = false;
            if (GhostTask != null)
            {
                bool overlaps = false;
                int Start = GhostTask.StartDateTime.Hour * 60 + GhostTask.StartDateTime.Minute;
                int End = GhostTask.EndDateTime.Hour * 60 + GhostTask.EndDateTime.Minute;
                PrememberDateTime DayEnd = new PrememberDateTime(GhostTask.StartDateTime);
                DayEnd.Hour = 24;
                DayEnd.Minute = 0;
                foreach (Task Other in TM.GetTasks(new PrememberDateTime(GhostTask.StartDateTime.Year, GhostTask.StartDateTime.Month, GhostTask.StartDateTime.Day, 0, 0), DayEnd))
                {
                    // The intervals are half-open and the task itself is skipped by id, so edges
                    // may touch. For example, a ghost from 10:00 to 11:00 does not overlap a task
                    // from 9:00 to 10:00, because 600 < 600 is false.
                    overlaps = overlaps || (Other.id != GhostTask.id && Other.StartDateTime.Hour * 60 + Other.StartDateTime.Minute < End && Start < Other.EndDateTime.Hour * 60 + Other.EndDateTime.Minute);
                }
                if (!overlaps)
                {
                    TM.EditTask(GhostTask);
                    // The selection moves to the stored ghost so that later edits act on the new
                    // times.
                    CurrentSelectedTask = GhostTask;
                    raise_CalendarDataChanged(TM.GetAllTasks());
                }
            }
            // The drag state is cleared whether or not the ghost was stored, so a rejected drop
            // shows the task back at its old place.
            HiddenTask = null;
            GhostTask = null;
            Refresh();
        }

        private void ZoomInButton_Paint(object sender, PaintEventArgs e)
        {
            // The image loaded by the mouse handlers is painted over the whole button face, when
            // one is loaded.
            if (SelectedZoomInImage != null)
            {
                e.Graphics.DrawImage(SelectedZoomInImage, 0, 0, ZoomInButton.Width, ZoomInButton.Height);
            }
        }

        private void ZoomOutButton_Paint(object sender, PaintEventArgs e)
        {
            if (SelectedZoomOutImage != null)
            {
                e.Graphics.DrawImage(SelectedZoomOutImage, 0, 0, ZoomOutButton.Width, ZoomOutButton.Height);
            }
        }

        #region Calendar movement


        /// <summary>
        /// DragOver writes the direction and CalendarMovementtimer_Tick reads it; the two band
        /// widths are in minutes.
        /// </summary>
        protected Position CalendarMovementDirection;
        protected int BottomOfCalendarInMinutes;
        protected int TopOfCalendarInMinutes;
        #endregion

        #region DrawingFunctions


        /// <summary>
        /// Draws a rounded rectangle with a border around it
        /// </summary>
        /// <param name="Graphics">The Graphics object that one wants to draw in</param>
        /// <param name="Top">Top Coordinate of the rectangle Left is zero</param>
        /// <param name="Left">Left coordinate of the rectangle. Top is Zero</param>
        /// <param name="Width">Width of the rectangle</param>
        /// <param name="Height">Height of the rectangle</param>
        /// <param name="FillColor">The colour which one wants the rectangle filled with</param>
        /// <param name="LineColor">The colour of the lines</param>
        protected void DrawRoundedRectangle(Graphics Graphics, int Top, int Left, int Width, int Height, ValueType FillColor, ValueType LineColor)
        {
            GraphicsPath path = null;
            int arc, Top2, Left2, Bottom, Right, Bottom2, Right2;
            // The corner arcs use a 10 x 10 box (twice linewidth), and straight lines join them
            // clockwise from the top-left corner. Top is used as the x coordinate and Left as the
            // y coordinate, so Right = Top + Width and Bottom = Left + Height.
            int linewidth = 5;

            Top2 = Top;
            Left2 = Left;

            Right = Top + Width;
            Bottom = Left + Height;

            Right2 = Right - linewidth;
            Bottom2 = Bottom - linewidth;

            Left = Left + linewidth;
            Top = Top + linewidth;
            arc = linewidth * 2;

            // After this step Right and Bottom are the corners of the lower-right arc's box. For
            // example, Top 0, Left 0, Width 100, Height 50 give a top line from (5,0) to (95,0), a
            // right line from (100,5) to (100,45), and arcs at x 0 or 90 and y 0 or 40.
            Right = Right - arc;
            Bottom = Bottom - arc;

            path = new GraphicsPath();
            path.StartFigure();

            path.AddArc(Top2, Left2, arc, arc, 180, 90);
            path.AddLine(Top, Left2, Right2, Left2);
            path.AddArc(Right, Left2, arc, arc, 270, 90);
            path.AddLine(Right + arc, Left, Right + arc, Bottom2);
            path.AddArc(Right, Bottom, arc, arc, 0, 90);
            path.AddLine(Right2, Bottom + arc, Top, Bottom + arc);
            path.AddArc(Top2, Bottom, arc, arc, 90, 90);
            path.AddLine(Top2, Bottom2, Top2, Left);
            path.CloseFigure();

            // The fill is drawn before the outline so the border stays visible. Both colour
            // arguments must hold boxed Colors for the casts to succeed.
            using (SolidBrush fillbrush = new SolidBrush((Color)FillColor))
            {
                Graphics.FillPath(fillbrush, path);
            }
            using (Pen linepen = new Pen((Color)LineColor))
            {
                Graphics.DrawPath(linepen, path);
            }
            path.Dispose();

        }
        #endregion DrawingFunctions





        /// <summary>
        /// Each tick scrolls one hour toward the pointer's band and stops at MinHour at the top or
        /// when the window reaches MaxHour. The change goes through ValueChanged, which updates
        /// TopVisibleHour and repaints.
        /// </summary>
        private void CalendarMovementtimer_Tick(object sender, EventArgs e)
        {
            if (this.CalendarMovementDirection == Position.Top && this.TopVisibleHour != this.MinHour)
            {
                this.HourScrollBar.Value = this.HourScrollBar.Value - 1;
            }
            if (this.CalendarMovementDirection == Position.Bottom && this.TopVisibleHour + this.NrVisibleHours != this.MaxHour)
            {
                this.HourScrollBar.Value = this.HourScrollBar.Value + 1;
            }
        }

        /// <summary>
        /// is run when scrolling is performed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalanderBaseControl_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// is run when the mouse wheel is spun, moving the calendar either up or down depending on the direction of the wheel
        /// </summary>
        /// <param name="direction"></param>
        protected void MouseWheelMoved(int direction)
        {
            // A positive delta scrolls toward earlier hours and any other delta toward later ones.
            // Each call moves exactly one hour whatever the size of the delta. The wheel is
            // ignored while drag auto-scroll is running.
            if (direction > 0)
            {
                if (!this.CalendarMovementtimer.Enabled)
                {
                    if (this.TopVisibleHour != this.MinHour)
                    {
                        this.HourScrollBar.Value = this.HourScrollBar.Value - 1;
                    }
                }
            }
            else
            {
                if (!this.CalendarMovementtimer.Enabled)
                {
                    if (this.TopVisibleHour + this.NrVisibleHours != this.MaxHour)
                    {
                        this.HourScrollBar.Value = this.HourScrollBar.Value + 1;
                    }
                }
            }
        }



        /// <summary>
        /// Is run when the mouse wheel is moved
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // base.OnMouseWheel is not called, so the control's own MouseWheel event is not raised
            // to subscribers.
            MouseWheelMoved(e.Delta);
        }

        /// <summary>
        /// Should be overriden with functionality that executes when the zoomin button is pressed
        /// </summary>
        protected virtual void ZoomIn()
        {

        }
        /// <summary>
        /// Should be overriden with functionality that executes when the zoomout button is pressed
        /// </summary>
        protected virtual void ZoomOut()
        {

        }
        /// <summary>
        /// Should be overriden if there are any settings, configurations that are common for both the time sheet and time activity pages
        /// </summary>
        /// <param name="CalConfig"></param>
        protected virtual void SetChildConfiguration(CalanderConfiguration CalConfig)
        {

        }

        /// <summary>
        /// Is run on the Clicking of the autoadd menustrip item
        /// </summary>
        protected virtual void AutoAddTasks()
        {

        }

        /// <summary>
        /// Returns the english name of the month (1 = January)
        /// </summary>
        /// <param name="MonthOfYear"></param>
        /// <returns></returns>
        protected string GetMonthString(int MonthOfYear)
        {
            string monthstring;
            // Takes a month numbered from 1. Values outside 1..12, such as 0 or 13, return "*".
            switch (MonthOfYear - 1)
            {
                case 0:
                    monthstring = "January";
                    break;
                case 1:
                    monthstring = "February";
                    break;
                case 2:
                    monthstring = "March";
                    break;
                case 3:
                    monthstring = "April";
                    break;
                case 4:
                    monthstring = "May";
                    break;
                case 5:
                    monthstring = "June";
                    break;
                case 6:
                    monthstring = "July";
                    break;
                case 7:
                    monthstring = "August";
                    break;
                case 8:
                    monthstring = "September";
                    break;
                case 9:
                    monthstring = "October";
                    break;
                case 10:
                    monthstring = "November";
                    break;
                case 11:
                    monthstring = "December";
                    break;
                default:
                    monthstring = "*";
                    break;
            }
            return monthstring;
        }

        /// <summary>
        /// Returns the english name of the day of the week (0 = Monday)
        /// </summary>
        /// <param name="DayOfWeek"></param>
        /// <returns></returns>
        protected string GetDayString(int DayOfWeek)
        {
            string daystring;
            // Takes a day numbered from 0 for Monday, unlike System.DayOfWeek where 0 is Sunday,
            // so such values must be shifted before the call. Values outside 0..6 return "*".
            switch (DayOfWeek)
            {
                case 0:
                    daystring = "Monday";
                    break;
                case 1:
                    daystring = "Tuesday";
                    break;
                case 2:
                    daystring = "Wednesday";
                    break;
                case 3:
                    daystring = "Thursday";
                    break;
                case 4:
                    daystring = "Friday";
                    break;
                case 5:
                    daystring = "Saturday";
                    break;
                case 6:
                    daystring = "Sunday";
                    break;
                default:
                    daystring = "*";
                    break;
            }
            return daystring;
        }


        #region Unknown code


        /// <summary>
        /// is run to automatically add tasks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void autoAddTasksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After the subclass hook runs, listeners always receive the full list and the control
            // repaints, whether or not anything was added.
            this.AutoAddTasks();
            raise_CalendarDataChanged(TM.GetAllTasks());
            Refresh();
        }


        private void ZoomInButton_Click(object sender, EventArgs e)
        {
            ZoomIn();
        }

        private void ZoomOutButton_Click(object sender, EventArgs e)
        {
            ZoomOut();
        }

        private void ZoomInButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Each state change disposes the previous image before loading the next one from
            // MC.Directory, the image folder and the file name for that state. MC must be set, and
            // Image.FromFile throws if the file is missing. MouseUp and MouseLeave both return to
            // the standard image.
            if (SelectedZoomInImage != null) SelectedZoomInImage.Dispose();
            SelectedZoomInImage = Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomInClickButtonFileName));
            ZoomInButton.Refresh();
        }

        private void ZoomInButton_MouseHover(object sender, EventArgs e)
        {
            if (SelectedZoomInImage != null) SelectedZoomInImage.Dispose();
            SelectedZoomInImage = Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomInHoverButtonFileName));
            ZoomInButton.Refresh();
        }

        private void ZoomInButton_MouseLeave(object sender, EventArgs e)
        {
            if (SelectedZoomInImage != null) SelectedZoomInImage.Dispose();
            SelectedZoomInImage = Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomInStandardButtonFileName));
            ZoomInButton.Refresh();
        }

        private void ZoomInButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (SelectedZoomInImage != null) SelectedZoomInImage.Dispose();
            SelectedZoomInImage = Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomInStandardButtonFileName));
            ZoomInButton.Refresh();
        }

        private void ZoomOutButton_MouseDown(object sender, MouseEventArgs e)
        {
            // The zoom-out button follows the same pattern: the click image on mouse down, the
            // hover image on hover, and the standard image on mouse up or leave.
            if (SelectedZoomOutImage != null) SelectedZoomOutImage.Dispose();
            SelectedZoomOutImage = Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutClickButtonFileName));
            ZoomOutButton.Refresh();
        }

        private void ZoomOutButton_MouseHover(object sender, EventArgs e)
        {
            if (SelectedZoomOutImage != null) SelectedZoomOutImage.Dispose();
            SelectedZoomOutImage = Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutHoverButtonFileName));
            ZoomOutButton.Refresh();
        }

        private void ZoomOutButton_MouseLeave(object sender, EventArgs e)
        {
            if (SelectedZoomOutImage != null) SelectedZoomOutImage.Dispose();
            SelectedZoomOutImage = Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutStandardButtonFileName));
            ZoomOutButton.Refresh();
        }

        private void ZoomOutButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (SelectedZoomOutImage != null) SelectedZoomOutImage.Dispose();
            SelectedZoomOutImage = Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutStandardButtonFileName));
            ZoomOutButton.Refresh();
        }
        #endregion Unknown code
        private Button button1;
        /// <summary>
        /// All colours are boxed as ValueType and cast to Color wherever they are drawn.
        /// </summary>
        protected ValueType HeaderColor;
        protected ValueType DarkLineColor;
        protected ValueType LightLineColor;
        protected ValueType LightBackGroundColor;
        protected ValueType DarkBackGroundColor;
        protected ValueType TaskBackGroundColor;
        protected ValueType CurrentDayLineColor;
        /// <summary>
        /// Colours for the sixteen lines of the current day's header, assigned in the constructor.
        /// </summary>
        protected ValueType CurrentDayHeaderLine1Color;
        protected ValueType CurrentDayHeaderLine2Color;
        protected ValueType CurrentDayHeaderLine3Color;
        protected ValueType CurrentDayHeaderLine4Color;
        protected ValueType CurrentDayHeaderLine5Color;
        protected ValueType CurrentDayHeaderLine6Color;
        protected ValueType CurrentDayHeaderLine7Color;
        protected ValueType CurrentDayHeaderLine8Color;
        protected ValueType CurrentDayHeaderLine9Color;
        protected ValueType CurrentDayHeaderLine10Color;
        protected ValueType CurrentDayHeaderLine11Color;
        protected ValueType CurrentDayHeaderLine12Color;
        protected ValueType CurrentDayHeaderLine13Color;
        protected ValueType CurrentDayHeaderLine14Color;
        protected ValueType CurrentDayHeaderLine15Color;
        protected ValueType CurrentDayHeaderLine16Color;





        /// <summary>
        /// Creates the hidden date label, the scrollbar with LargeChange 1, the context menu with
        /// Add, Delete, Edit and Auto Add, the auto-scroll timer and the two zoom buttons, and
        /// wires their handlers. AllowDrop must be true for the drag events to fire, and
        /// DoubleBuffered reduces flicker from the frequent Refresh calls during drags.
        /// </summary>
        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dateLabel = new System.Windows.Forms.Label();
            this.HourScrollBar = new System.Windows.Forms.VScrollBar();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoAddTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CalendarMovementtimer = new System.Windows.Forms.Timer(this.components);
            this.ZoomOutButton = new System.Windows.Forms.Button();
            this.ZoomInButton = new System.Windows.Forms.Button();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateLabel.Location = new System.Drawing.Point(111, 106);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(48, 24);
            this.dateLabel.TabIndex = 0;
            this.dateLabel.Text = "date";
            this.dateLabel.Visible = false;
            // 
            // HourScrollBar
            // 
            this.HourScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.HourScrollBar.LargeChange = 1;
            this.HourScrollBar.Location = new System.Drawing.Point(370, 47);
            this.HourScrollBar.Maximum = 24;
            this.HourScrollBar.Name = "HourScrollBar";
            this.HourScrollBar.Size = new System.Drawing.Size(17, 315);
            this.HourScrollBar.TabIndex = 1;
            this.HourScrollBar.ValueChanged += new System.EventHandler(this.HourScrollBar_ValueChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddMenuItem,
            this.DeleteMenuItem,
            this.EditMenuItem,
            this.autoAddTasksToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(161, 92);
            // 
            // AddMenuItem
            // 
            this.AddMenuItem.Name = "AddMenuItem";
            this.AddMenuItem.Size = new System.Drawing.Size(160, 22);
            this.AddMenuItem.Text = "Add Task";
            this.AddMenuItem.Click += new System.EventHandler(this.AddMenuItem_Click);
            // 
            // DeleteMenuItem
            // 
            this.DeleteMenuItem.Name = "DeleteMenuItem";
            this.DeleteMenuItem.Size = new System.Drawing.Size(160, 22);
            this.DeleteMenuItem.Text = "Delete Task";
            this.DeleteMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // EditMenuItem
            // 
            this.EditMenuItem.Name = "EditMenuItem";
            this.EditMenuItem.Size = new System.Drawing.Size(160, 22);
            this.EditMenuItem.Text = "Edit Task";
            this.EditMenuItem.Click += new System.EventHandler(this.EditMenuItem_Click);
            // 
            // autoAddTasksToolStripMenuItem
            // 
            this.autoAddTasksToolStripMenuItem.Name = "autoAddTasksToolStripMenuItem";
            this.autoAddTasksToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.autoAddTasksToolStripMenuItem.Text = "Auto Add Tasks";
            this.autoAddTasksToolStripMenuItem.Click += new System.EventHandler(this.autoAddTasksToolStripMenuItem_Click);
            // 
            // CalendarMovementtimer
            // 
            this.CalendarMovementtimer.Tick += new System.EventHandler(this.CalendarMovementtimer_Tick);
            // 
            // ZoomOutButton
            // 
            this.ZoomOutButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZoomOutButton.Location = new System.Drawing.Point(35, 45);
            this.ZoomOutButton.Name = "ZoomOutButton";
            this.ZoomOutButton.Size = new System.Drawing.Size(20, 20);
            this.ZoomOutButton.TabIndex = 4;
            this.ZoomOutButton.TabStop = false;
            this.ZoomOutButton.Text = "-";
            this.ZoomOutButton.UseVisualStyleBackColor = true;
            this.ZoomOutButton.MouseLeave += new System.EventHandler(this.ZoomOutButton_MouseLeave);
            this.ZoomOutButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ZoomOutButton_Paint);
            this.ZoomOutButton.Click += new System.EventHandler(this.ZoomOutButton_Click);
            this.ZoomOutButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZoomOutButton_MouseDown);
            this.ZoomOutButton.MouseHover += new System.EventHandler(this.ZoomOutButton_MouseHover);
            this.ZoomOutButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoomOutButton_MouseUp);
            // 
            // ZoomInButton
            // 
            this.ZoomInButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZoomInButton.Location = new System.Drawing.Point(9, 45);
            this.ZoomInButton.Name = "ZoomInButton";
            this.ZoomInButton.Size = new System.Drawing.Size(20, 20);
            this.ZoomInButton.TabIndex = 3;
            this.ZoomInButton.TabStop = false;
            this.ZoomInButton.Text = "+";
            this.ZoomInButton.UseVisualStyleBackColor = true;
            this.ZoomInButton.MouseLeave += new System.EventHandler(this.ZoomInButton_MouseLeave);
            this.ZoomInButton.Paint += new System.Windows.Forms.PaintEventHandler(this.ZoomInButton_Paint);
            this.ZoomInButton.Click += new System.EventHandler(this.ZoomInButton_Click);
            this.ZoomInButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZoomInButton_MouseDown);
            this.ZoomInButton.MouseHover += new System.EventHandler(this.ZoomInButton_MouseHover);
            this.ZoomInButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoomInButton_MouseUp);
            // 
            // CalanderBaseControl
            // 
            this.AllowDrop = true;
            this.Controls.Add(this.HourScrollBar);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.ZoomInButton);
            this.Controls.Add(this.ZoomOutButton);
            this.DoubleBuffered = true;
            this.Name = "CalanderBaseControl";
            this.Size = new System.Drawing.Size(388, 362);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CalanderBaseControl_Paint);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.CalanderBaseControl_DragOver);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CalanderBaseControl_MouseMove);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CalanderBaseControl_DragDrop);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.CalanderBaseControl_Scroll);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CalanderBaseControl_MouseClick);
            this.Resize += new System.EventHandler(this.CalanderBaseControl_Resize);
            this.DragLeave += new System.EventHandler(this.CalanderBaseControl_DragLeave);
            this.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.CalanderBaseControl_GiveFeedback);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CalanderBaseControl_DragEnter);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// Never shown; only its Font is used for the hour labels.
        /// </summary>
        protected System.Windows.Forms.Label dateLabel;

        /// <summary>
        /// A single pen is shared by all line drawing, and its colour is set again before each
        /// line.
        /// </summary>
        protected Pen MyPen;
        protected MainConfiguration MC;
        /// <summary>
        /// The client position of the last mouse down, set by SelectTaskAtMouse.
        /// </summary>
        protected int MouseButtonXPos, MouseButtonYPos;
        protected int NrVisibleHours;
        protected bool fixedHour;
        /// <summary>
        /// TimeBarWidth and HeaderHeight are in pixels; TopVisibleHour is an hour of the day within
        /// MinHour..MaxHour.
        /// </summary>
        protected int TimeBarWidth, TopVisibleHour, HeaderHeight;
        protected int MinHour, MaxHour;
        protected int HourLabelOffsetx, HourLabelOffsety;
        /// <summary>
        /// Where the selected task was grabbed. Top or Bottom means an edge resize in DragOver, and
        /// Middle means a move.
        /// </summary>
        protected Position TaskResizePosition;
        protected Task CurrentSelectedTask;
        protected int TaskMinimumSizeinMinutes;
        /// <summary>
        /// Edge bands measured in minutes, not pixels, so their height on screen changes with the
        /// zoom.
        /// </summary>
        protected int TaskSizeTop, TaskSizeBottom;
        /// <summary>
        /// Non-null only while a drag is over the control; DragSelectedTask refuses to start
        /// another drag until it is cleared.
        /// </summary>
        protected Task GhostTask;
        protected int DragOffsetInMinutes;
        /// <summary>
        /// The task being dragged, hidden by the painting code while its ghost is shown.
        /// </summary>
        protected Task HiddenTask;
        protected bool LastRefreshedWithHiddenTask;
        /// <summary>
        /// Subtracted from the task area height in every time-to-pixel conversion.
        /// </summary>
        protected int FooterHeight;
        protected TaskManager TM;

        #region Declarations
        private System.ComponentModel.IContainer components;
        #endregion

        #region ControlDeclarations
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem AddMenuItem;
        private ToolStripMenuItem DeleteMenuItem;
        private ToolStripMenuItem EditMenuItem;
        private Timer CalendarMovementtimer;
        private ToolStripMenuItem autoAddTasksToolStripMenuItem;
        private Button ZoomOutButton;
        private Button ZoomInButton;
        public Image SelectedZoomOutImage;
        public Image SelectedZoomInImage;
        #endregion

        private void DisposeComponents()
        {
            // Releases the container holding the context menu and the auto-scroll timer.
            if (components != null)
            {
                components.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block makes sure the base class is disposed even if disposing the
                // components throws.
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
    }
}
