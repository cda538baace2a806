/*
 * A one-day calendar control that paints the selected date's tasks as rounded boxes over an hour
 * grid and lets the user step back or forward one day with two image buttons. The constructor lays
 * out the buttons and the date header, but the button images are loaded only in Set, which takes a
 * date, a TaskManager and a MainConfiguration. Painting calls GetTasks for 00:00 to 23:59 of
 * SelectedDateTime, skips the hidden task, draws the ghost task last and maps times to y positions
 * through GetPositionFromTime. A button click moves SelectedDateTime by one day, repaints and
 * raises DayChanged, while mouse events on the buttons swap their images between the standard,
 * hover and click files. Zooming changes how many hours are visible, from 1 to 12.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Font;
using IxlaVo.ProgramName1.Objects.Configuration;

namespace IxlaVo.ProgramName1.Objects.Controls
{
    public partial class DayCalander : CalanderBaseControl
    {
        #region Events
        /// <summary>
        /// Both arguments are boxed dates; ChangeDay passes the new date as both value0 and value1.
        /// </summary>
        public delegate void DayChangedHandler(System.ValueType value0, System.ValueType value1);
        public event DayChangedHandler DayChanged;

        protected void raise_DayChanged(System.ValueType value0, System.ValueType value1)
        {
            // The delegate is copied to a local first, so a listener that unsubscribes between the
            // null check and the call cannot make handler null mid-call.
            DayChangedHandler handler = DayChanged;
            if (handler != null)
                handler(value0, value1);
        }
        #endregion

        #region DayCalander
        public DayCalander() : base()
        {
            // succeeded turns true only after every step below has run; if any step throws, the
            // finally block disposes the half-built control and the exception still propagates.
            bool succeeded = false;
            try
            {
                InitializeComponent();
                pen = new Pen(Color.Black);
                System.ValueType tempValueType = DateTime.Now;
           
                SelectedDateTime = new PrememberDateTime(tempValueType);
                // The date header starts where the time bar ends, so it lines up with the task
                // column.
                DayDisplayHeaderLeft = TimeBarWidth;
                DayDisplayHeaderHeight = 25;
                // This must run after InitializeComponent has placed backButton: its Top of 13
                // puts the header at 13 - 3 = 10.
                DayDisplayHeaderTop = backButton.Top - 3;
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                    base.Dispose(true);
            }
        }
        #endregion

        #region Set
        /// <summary>
        /// Sets the shown date, runs the two-argument Set, then loads the standard next, back,
        /// zoom-in and zoom-out images; until this runs the image fields stay null.
        /// </summary>
        public void Set(System.ValueType CurrentDateTime, TaskManager TaskMan, MainConfiguration MainConfig)
        {
            SelectedDateTime = new PrememberDateTime(CurrentDateTime);
            Set(TaskMan, MainConfig);
            // Each path joins MC.Directory, the image folder name and one file name;
            // Image.FromFile throws if the file does not exist.
            SelectedNextImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundNextStandardButtonFileName));
            SelectedPreviousImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundBackStandardButtonFileName));
            SelectedZoomInImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomInStandardButtonFileName));
            SelectedZoomOutImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutStandardButtonFileName));
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Creates the two 20 by 20 navigation buttons at x 9 and x 35 and wires six handlers to
        /// each; dateLabel is only moved here. Each SetChildIndex(..., 0) call brings a control to
        /// the front, so the final z-order from the top is nextButton, backButton, dateLabel,
        /// HourScrollBar.
        /// </summary>
        private void InitializeComponent()
        {
            this.backButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dateLabel
            // 
            this.dateLabel.Location = new System.Drawing.Point(65, 9);
            // 
            // backButton
            // 
            this.backButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backButton.Location = new System.Drawing.Point(9, 13);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(20, 20);
            this.backButton.TabIndex = 1;
            this.backButton.Text = "<";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.MouseLeave += new System.EventHandler(this.backButton_MouseLeave);
            this.backButton.Paint += new System.Windows.Forms.PaintEventHandler(this.backButton_Paint);
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            this.backButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.backButton_MouseDown);
            this.backButton.MouseHover += new System.EventHandler(this.backButton_MouseHover);
            this.backButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.backButton_MouseUp);
            // 
            // nextButton
            // 
            this.nextButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nextButton.Location = new System.Drawing.Point(35, 13);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(20, 20);
            this.nextButton.TabIndex = 2;
            this.nextButton.Text = ">";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.MouseLeave += new System.EventHandler(this.nextButton_MouseLeave);
            this.nextButton.Paint += new System.Windows.Forms.PaintEventHandler(this.nextButton_Paint);
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            this.nextButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nextButton_MouseDown);
            this.nextButton.MouseHover += new System.EventHandler(this.nextButton_MouseHover);
            this.nextButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nextButton_MouseUp);
            // 
            // DayCalander
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.backButton);
            this.Name = "DayCalander";
            this.Size = new System.Drawing.Size(388, 363);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DayCalander_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DayCalander_MouseDown);
            this.Controls.SetChildIndex(this.HourScrollBar, 0);
            this.Controls.SetChildIndex(this.dateLabel, 0);
            this.Controls.SetChildIndex(this.backButton, 0);
            this.Controls.SetChildIndex(this.nextButton, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region PaintCalanderTasks
        protected override void PaintCalanderTasks(Graphics Graphics)
        {
            PrememberDateTime searchBeginDateTime = null;
            PrememberDateTime searchEndDateTime = null;
            TaskList taskList = null;
            // The search window runs from hour 0 minute 0 to hour 23 minute 59 on the selected
            // date.
            searchBeginDateTime = new PrememberDateTime(SelectedDateTime);
            searchBeginDateTime.Hour = 0;
            searchBeginDateTime.Minute = 0;
            searchEndDateTime = new PrememberDateTime(SelectedDateTime);
            searchEndDateTime.Hour = 23;
            searchEndDateTime.Minute = 59;
            taskList = TM.GetTasks(searchBeginDateTime, searchEndDateTime);
            for (int i = 0; i < taskList.Count; i++)
            {
                // With no hidden task set, every returned task is drawn; otherwise only the task
                // whose id matches HiddenTask is skipped.
                if (HiddenTask != null)
                {
                    if (HiddenTask.id != taskList[i].id)
                        PaintTask(Graphics, taskList[i]);
                }
                else
                    PaintTask(Graphics, taskList[i]);
            }
            // GhostTask is drawn after all the others, so it lies on top of them.
            if (GhostTask != null)
                PaintTask(Graphics, GhostTask);
        }
        #endregion

        #region PaintTask
        protected void PaintTask(Graphics Graphics, Task Task)
        {
            int TaskPositionBegin = 0;
            TaskCategory Category = null;
            int TaskPositionEnd = 0;
            System.Drawing.Font Font = null;
            // Only a task that starts and ends on the same calendar date reaches the drawing code;
            // if its year, month or day differs between start and end, the empty branch runs and
            // the task is not drawn.
            if ((Task.StartDateTime.Year != Task.EndDateTime.Year) || (Task.StartDateTime.Month != Task.EndDateTime.Month) || (Task.StartDateTime.Day != Task.EndDateTime.Day))
            {
            }
            else
            {
                // Both ends are turned into y pixels, and the box is drawn between them, so its
                // height is End minus Begin.
                TaskPositionBegin = GetPositionFromTime(Task.StartDateTime);
                TaskPositionEnd = GetPositionFromTime(Task.EndDateTime);

                // A task is skipped only when both ends lie at or below the bottom edge, or both
                // lie at or above the header; one visible end is enough. For example, with Height
                // 363 a task from y 350 to y 420 is still drawn and is clipped at the edge.
                if (TaskPositionBegin >= this.Height && TaskPositionEnd >= this.Height)
                {
                    //Task between [vertical begin and end] is not visible
                    return;
                }
                else if (TaskPositionBegin <= HeaderHeight && TaskPositionEnd <= HeaderHeight)
                {
                    //Task between [vertical begin and end] is not visible
                    return;
                }
                // A task whose category lookup returns null is not drawn at all.
                Category = TM.GetTaskCategory(Task.Projectid, Task.Categoryid);
                if (Category != null)
                {
                    // The width simplifies to HourScrollBar.Left - TimeBarWidth - 1, the gap
                    // between the time bar and the scroll bar; with TimeBarWidth 50 and the scroll
                    // bar at 360 the box is 309 pixels wide.
                    DrawRoundedRectangle(Graphics, TimeBarWidth, TaskPositionBegin, this.Width - TimeBarWidth - (this.Width - HourScrollBar.Left) - 1, TaskPositionEnd - TaskPositionBegin, Category.FillColor.GetColor(), Category.LineColor.GetColor());
                    using (SolidBrush fontBrush = new SolidBrush(Category.TextColor.GetColor()))
                    using (Graphics fontGraphics = this.CreateGraphics())
                    {
                        // The font is fitted to the same box, one pixel wider than the drawn
                        // rectangle, and the Graphics from CreateGraphics is passed only to
                        // CreatFont; both are disposed once the title has been drawn.
                        Font = FontFactory.CreatFont(fontGraphics, this.Width - TimeBarWidth - (this.Width - HourScrollBar.Left), TaskPositionEnd - TaskPositionBegin, Task.Title);
                        using (Font)
                        {
                            Graphics.DrawString(Task.Title, Font, fontBrush, TimeBarWidth, TaskPositionBegin);
                        }
                    }
                }
            }
        }
        #endregion

        #region GetDateAtPosition
        /// <summary>
        /// x is ignored: the whole control covers a single date, so every point maps to
        /// SelectedDateTime.
        /// </summary>
        protected override System.ValueType GetDateAtPosition(int x)
        {
            System.ValueType thisDate = SelectedDateTime.GetDateTime();
            return thisDate;
        }
        #endregion

        #region ProcessDialogKey
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // The control is invalidated and repainted synchronously before the base class handles
            // the key, and the base result is returned unchanged.
            this.Invalidate();
            this.Update();
            bool returnValue = base.ProcessDialogKey(keyData);
            return returnValue;
        }
        #endregion

        #region nextButton_MouseDown
        /// <summary>
        /// The next and back button handlers below all follow one pattern: load the matching image
        /// from disk into the field that the button's Paint handler reads, then call Refresh so the
        /// button repaints at once. MouseDown uses the click image, MouseHover the hover image, and
        /// MouseLeave and MouseUp both restore the standard image.
        /// </summary>
        private void nextButton_MouseDown(object sender, MouseEventArgs e)
        {
            SelectedNextImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundNextClickButtonFileName));
            nextButton.Refresh();
        }
        #endregion

        #region nextButton_MouseHover
        private void nextButton_MouseHover(object sender, EventArgs e)
        {
            SelectedNextImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundNextHoverButtonFileName));
            nextButton.Refresh();
        }
        #endregion

        #region nextButton_MouseLeave
        private void nextButton_MouseLeave(object sender, EventArgs e)
        {
            SelectedNextImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundNextStandardButtonFileName));
            nextButton.Refresh();
        }
        #endregion

        #region nextButton_MouseUp
        private void nextButton_MouseUp(object sender, MouseEventArgs e)
        {
            SelectedNextImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundNextStandardButtonFileName));
            nextButton.Refresh();
        }
        #endregion

        #region backButton_MouseDown
        /// <summary>
        /// Mirrors the next button handlers, using the back images and SelectedPreviousImage.
        /// </summary>
        private void backButton_MouseDown(object sender, MouseEventArgs e)
        {
            SelectedPreviousImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundBackClickButtonFileName));
            backButton.Refresh();
        }
        #endregion

        #region backButton_MouseHover
        private void backButton_MouseHover(object sender, EventArgs e)
        {
            SelectedPreviousImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundBackHoverButtonFileName));
            backButton.Refresh();
        }
        #endregion

        #region backButton_MouseLeave
        private void backButton_MouseLeave(object sender, EventArgs e)
        {
            SelectedPreviousImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundBackStandardButtonFileName));
            backButton.Refresh();
        }
        #endregion

        #region backButton_MouseUp
        private void backButton_MouseUp(object sender, MouseEventArgs e)
        {
            SelectedPreviousImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.BlueRoundBackStandardButtonFileName));
            backButton.Refresh();
        }
        #endregion

        #region OnMouseWheel
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Base OnMouseWheel is not called, so the MouseWheel event is not raised for this
            // control. The wheel delta, 120 per notch on a standard wheel and negative toward the
            // user, goes only to MouseWheelMoved.
            MouseWheelMoved(e.Delta);
        }
        #endregion

        #region AutoAddTasks
        protected override void AutoAddTasks()
        {
            // The view covers one date, so the selected date is passed as both the start and the
            // end.
            System.ValueType tempValueType = SelectedDateTime.GetDateTime();
            raise_TasksMustBeAutoAdded(tempValueType, tempValueType);
        }
        #endregion

        #region ZoomIn
        protected override void ZoomIn()
        {
            // NrVisibleHours stays between 1 and 12; each zoom step changes it by one, then the
            // scroll bar is reset and the control repainted, and at one hour zooming in does
            // nothing.
            if (NrVisibleHours <= 1)
                return;
            NrVisibleHours -= 1;
            SetHourScrollBar();
            this.Refresh();
        }
        #endregion

        #region ZoomOut
        protected override void ZoomOut()
        {
            // At 12 hours the view is fully zoomed out, and the call returns without any change.
            if (NrVisibleHours >= 12)
                return;
            NrVisibleHours += 1;
            SetHourScrollBar();
            this.Refresh();
        }
        #endregion

        #region Day header and navigation
        /// <summary>
        /// Draws the day's name and date above the hour grid, and the hour lines.
        /// </summary>
        protected override void PaintCalanderItems(Graphics Graphics)
        {
            // Produces text such as "Tuesday 5 <month> <year>"; the weekday comes from
            // System.DayOfWeek.ToString, so it is always the English enum name.
            string daystring = ((DateTime)SelectedDateTime.GetDateTime()).DayOfWeek.ToString() + " " + SelectedDateTime.Day + " " + GetMonthString(SelectedDateTime.Month) + " " + SelectedDateTime.Year;
            // The font is fitted to the area from DayDisplayHeaderLeft to the right edge,
            // DayDisplayHeaderHeight (25) pixels tall.
            Graphics.DrawString(daystring, FontFactory.CreatFont(Graphics, this.Width - DayDisplayHeaderLeft, DayDisplayHeaderHeight, daystring), new SolidBrush((Color)HeaderColor), DayDisplayHeaderLeft, DayDisplayHeaderTop);
            for (int count = 0; count < NrVisibleHours; count++)
            {
                // The shared pen field is recoloured here, so any later drawing with pen uses
                // DarkLineColor.
                pen.Color = (Color)DarkLineColor;
                // Lines are spaced evenly between header and footer, and multiplying before
                // dividing keeps the integer rounding under one pixel. With HeaderHeight 40,
                // Height 363, FooterHeight 23 and 6 hours, the area is 300 pixels and the lines
                // fall at 40, 90, 140, 190, 240 and 290.
                int yline = HeaderHeight + (this.Height - HeaderHeight - FooterHeight) * count / NrVisibleHours;
                Graphics.DrawLine(pen, TimeBarWidth, yline, HourScrollBar.Left, yline);
            }
        }

        /// <summary>
        /// Shows the day before or after (days = -1 or 1) and tells the DayChanged listeners.
        /// </summary>
        private void ChangeDay(int days)
        {
            // AddDays handles month and year rollover, so going back from the first of a month
            // gives the last day of the previous month.
            SelectedDateTime = new PrememberDateTime(((DateTime)SelectedDateTime.GetDateTime()).AddDays(days));
            // Refresh repaints synchronously before DayChanged is raised, so listeners see the new
            // day already drawn.
            Refresh();
            raise_DayChanged(SelectedDateTime.GetDateTime(), SelectedDateTime.GetDateTime());
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            ChangeDay(-1);
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            ChangeDay(1);
        }

        private void backButton_Paint(object sender, PaintEventArgs e)
        {
            // Until Set loads the images the field is null and the button keeps its own text face;
            // once loaded, the image is stretched over the whole button.
            if (SelectedPreviousImage != null)
                e.Graphics.DrawImage(SelectedPreviousImage, 0, 0, backButton.Width, backButton.Height);
        }

        private void nextButton_Paint(object sender, PaintEventArgs e)
        {
            if (SelectedNextImage != null)
                e.Graphics.DrawImage(SelectedNextImage, 0, 0, nextButton.Width, nextButton.Height);
        }

        private void DayCalander_MouseDown(object sender, MouseEventArgs e)
        {
            SelectTaskAtMouse(e);
        }

        private void DayCalander_MouseMove(object sender, MouseEventArgs e)
        {
            DragSelectedTask(e);
        }
        #endregion

        #region Declarations
        private Button backButton;
        private Button nextButton;
        /// <summary>
        /// Shared by PaintCalanderItems, which recolours it for the hour lines.
        /// </summary>
        protected Pen pen;
        /// <summary>
        /// The date the view shows; each day change replaces it with a new instance, and painting,
        /// GetDateAtPosition and AutoAddTasks all read it.
        /// </summary>
        protected PrememberDateTime SelectedDateTime;
        protected int DayDisplayHeaderLeft, DayDisplayHeaderHeight, DayDisplayHeaderTop;
        /// <summary>
        /// The current faces of the next and back buttons, swapped by the mouse handlers and drawn
        /// by the button Paint handlers; both stay null until Set runs.
        /// </summary>
        protected Image SelectedNextImage, SelectedPreviousImage;
        #endregion
    }
}
