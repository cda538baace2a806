/*
 * Windows Forms control that shows the screenshots recorded for one day. A horizontal bar picks a
 * time in seconds between MinHour and MaxHour, and a vertical bar covers a window of
 * NrVisibleHours hours starting at TopMostHour. Moving the day bar re-ranges and moves the hour
 * bar, and a change of the hour bar asks RemindMeManager for the screenshot at or before that
 * second, shows it, and repaints. The control's Paint draws a ruler beside each bar, with a
 * colored tick for each hit of each active filter (or of a previewed term), while the picture
 * box's Paint draws a time and title header and the drag rectangle. Set has to be called before
 * use, since it supplies the manager, configuration, text and button images that painting and the
 * handlers rely on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Aga.Controls.Tree;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Forms;
using IxlaVo.ProgramName1.Objects.Font;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.RemindMe;
using System.IO;

namespace IxlaVo.ProgramName1.Objects.Controls
{
    public partial class RemindMeControl : UserControl
    {
        private bool ZoomInOut;
        private bool Zooming;
        /// <summary>
        /// Boxed Point in picture box client coordinates where the current drag began; EndZoomPoint
        /// holds where the mouse is now.
        /// </summary>
        private ValueType StartZoomPoint;
        private ValueType EndZoomPoint;
        /// <summary>
        /// Full screenshot loaded for CurrentRemindMeMetaData; the picture box may show a cropped
        /// copy of it instead, and both are disposed when the next screenshot replaces them.
        /// </summary>
        private Image OriginalImage;
        private Image SelectedDayZoomInImage;
        private Image SelectedDayZoomOutImage;
        /// <summary>
        /// True while the picture box shows a crop made by Zoom rather than OriginalImage; a click
        /// without dragging then restores the original.
        /// </summary>
        private bool IsZoomedIn;
        /// <summary>
        /// When false, TimeScrollBar_ValueChanged leaves the hour bar alone; HourScrollBar_Scroll
        /// clears it while it moves the day bar.
        /// </summary>
        private bool SetHourscrollbar;
        /// <summary>
        /// When false, HourScrollBar_ValueChanged updates only the current time text and does not
        /// look up a screenshot; ShowNeighbourImage clears it while it moves the bars to an image
        /// it already has.
        /// </summary>
        private bool SetImage;
        private int DayTimeBarHeight;
        private Pen pen;
        private RemindMeManager RemindMeManager;
        /// <summary>
        /// Number of hours the hour bar spans; ZoomIn and ZoomOut keep it between 1 and 8, and
        /// TimeScrollBar_ValueChanged may shrink it so the window ends by midnight.
        /// </summary>
        private int NrVisibleHours;
        /// <summary>
        /// MinHour and MaxHour bound the day bar in whole hours (0 to 24); TopMostHour is the first
        /// hour at the top of the hour bar.
        /// </summary>
        private int MinHour;
        private int MaxHour;
        private int TopMostHour;
        private int HourLabelOffsetx;
        private int HourLabelOffsety;
        private int OtherProgSelOffsety;
        private int OtherProgSelOffsetx;
        /// <summary>
        /// Metadata of the screenshot now shown, or null; the mouse wheel steps to its next or
        /// previous neighbour.
        /// </summary>
        private RemindMeMetaData CurrentRemindMeMetaData;

        private int DayHourLabelOffsetx;
        private int DayHourLabelOffsety;
        /// <summary>
        /// Pixel offsets where the tracks of the scroll bars begin and end, taken as the size of
        /// their arrow buttons; the rulers map time onto the span between them.
        /// </summary>
        private int TimeScrollBarLeftArrowLength;
        private int TimeScrollBarRightArrowLength;

        private int DayScreenshotLineLength;

        private int HourScrollBarTopArrowLength;
        private int HourScrollBarBottomArrowLength;
        private int HourScreenshotLineLength;
        /// <summary>
        /// CurrentTime is the hour bar's time, ScreenShotTime the time of the shown screenshot, and
        /// ScreenShotTitle its title; the picture box header draws all three.
        /// </summary>
        private string CurrentTime;
        private string ScreenShotTime;
        private string ScreenShotTitle;
        private MainConfiguration MC;
        private Form Owner;
        /// <summary>
        /// Colors are kept boxed and cast back to Color when used.
        /// </summary>
        private ValueType DarkLineColor;
        private ValueType LightLineColor;
        private ValueType LightBackGroundColor;
        private ValueType TaskBackGroundColor;
        /// <summary>
        /// Rebuilt on every PaintDayTimeBar with only the active filters that had at least one hit
        /// in the day range.
        /// </summary>
        private RemindMeScreenShotDisplayFilterList VisibleScreenShotFilters;
        private VScrollBar HourScrollBar;
        private HScrollBar TimeScrollBar;
        private ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
        private QuestionmarkControl Questionmark;
        private LegendControl StandardFilterLegend;
        private ScreenShotFilterLegendForm SSFLForm;
        private Text.Text Text;
        private TaskManager TaskMan;
        private RunTypeManager RunTypeManager;
        /// <summary>
        /// Search term of a filter being previewed; while PaintTempFilter is set, both rulers draw
        /// only its hits, in red, instead of the filter list.
        /// </summary>
        private string TempFilter;
        private bool PaintTempFilter;
        private System.Windows.Forms.Button ZoomInButton;
        private System.Windows.Forms.Button ZoomOutButton;
        protected Label DateFontLabel;

        /// <summary>
        /// Current face images of the zoom buttons, first set by Set and swapped by the mouse
        /// handlers for click, hover or standard images.
        /// </summary>
        protected Image SelectedZoomOutImage;
        protected Image SelectedZoomInImage;
        private System.Windows.Forms.Button DayZoomInButton;
        private System.Windows.Forms.Button DayZoomOutButton;
        private System.Windows.Forms.PictureBox ScreenShotpictureBox;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Keeps the legend docked at the right edge when it resizes. The picture box gives up the
        /// new legend width, the legend starts where the picture ends, and the question mark sits
        /// 23 pixels inside the picture's right edge.
        /// </summary>
        private void WidthLegendChanged(int OldWidth, int NewWidth)
        {
            ScreenShotpictureBox.Width = Width - ScreenShotpictureBox.Left - NewWidth;
            StandardFilterLegend.Left = ScreenShotpictureBox.Left + ScreenShotpictureBox.Width;
            Questionmark.Left = ScreenShotpictureBox.Left + ScreenShotpictureBox.Width - 23;
        }

        /// <summary>
        /// Sets the drawing defaults: the whole day from 0 to 24 with a two-hour window, both bars
        /// linked and screenshot loading on, and 00:00:00 in the header until a screenshot is
        /// shown.
        /// </summary>
        public RemindMeControl()
        {
            // If setup throws, the partly built control is disposed before the exception goes on
            // to the caller.
            try
            {
                InitializeComponent();
                DarkLineColor = Color.FromArgb(101, 147, 207);
                LightBackGroundColor = Color.FromArgb(227, 239, 255);
                TaskBackGroundColor= Color.White;
                LightLineColor = Color.FromArgb(213, 225, 241);
                ZoomInOut = true;
                SetHourscrollbar = true;
                SetImage = true;
                Zooming = false;
                IsZoomedIn = false;
                MinHour = 0;
                MaxHour = 24;
                TopMostHour = 0;
                NrVisibleHours = 2;
                HourLabelOffsetx = 0;
                HourLabelOffsety = 5;
                OtherProgSelOffsetx = 0;
                OtherProgSelOffsety = 30;

                DayHourLabelOffsetx = 0;
                DayHourLabelOffsety = 10;
                TimeScrollBarLeftArrowLength = 21;
                TimeScrollBarRightArrowLength = 21;

                HourScrollBarTopArrowLength = 21;
                HourScrollBarBottomArrowLength = 21;

                HourScreenshotLineLength = 35;
                DayScreenshotLineLength = 10;

                DayTimeBarHeight = 50;
                ScreenShotTitle = "";
                ScreenShotTime = "00:00:00";
                CurrentTime = "00:00:00";
                Color blackpen = Color.Black;
                pen = new Pen(blackpen);
                VisibleScreenShotFilters = new RemindMeScreenShotDisplayFilterList();
                TempFilter = "";
                PaintTempFilter = false;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public int GetDayMinHour()
        {
            int Value = MinHour;
            return Value;
        }

        public int GetDayMaxHour()
        {
            int Value = MaxHour;
            return Value;
        }

        /// <summary>
        /// Seconds since midnight chosen on the day bar.
        /// </summary>
        public int GetSelectedTime()
        {
            int Value = TimeScrollBar.Value;
            return Value;
        }

        public int GetNrHourVisible()
        {
            int Value = NrVisibleHours;
            return Value;
        }

        /// <summary>
        /// Applies a day range and window size, then selects a time. SetTimeScrollbar sets the new
        /// range first so that SelectedTime can be assigned; it has to lie inside MinHour*3600 to
        /// MaxHour*3600+8, or assigning the scroll bar value throws. The assignment fires
        /// TimeScrollBar_ValueChanged, which moves the hour window to it.
        /// </summary>
        public void SetTime(int DayMinHour, int DayMaxhour, int SelectedTime, int HoursVisible)
        {
            MinHour = DayMinHour;
            MaxHour = DayMaxhour;
            NrVisibleHours = HoursVisible;
            SetTimeScrollbar();
            TimeScrollBar.Value = SelectedTime;
        }

        /// <summary>
        /// Only records the preview term; the caller has to repaint, as
        /// SelectedPreviewFilterChanged does.
        /// </summary>
        public void RepaintWithTempFilter(string FilterTerm)
        {
            TempFilter = FilterTerm;
            PaintTempFilter = true;
        }

        public void RemoveTempFilter()
        {
            PaintTempFilter = false;
        }

        /// <summary>
        /// Has the manager reload the current day, then repaints so the rulers query its data
        /// again.
        /// </summary>
        public void ReloadDay()
        {
            RemindMeManager.ReloadDay();
            Refresh();
        }

        /// <summary>
        /// Crops the shown image to rect, given in image pixels, and shows the crop in the picture
        /// box. An empty rect leaves the image as it is. The caller owns the image that was shown
        /// before and decides whether to dispose it.
        /// </summary>
        public void Zoom(Rectangle rect)
        {
            Bitmap ZoomedImage = null;
            Graphics g = null;
            Image img = null;
            if (rect.Width == 0 || rect.Height == 0)
                return;
            // A rect starting beyond the image falls back to the whole image; otherwise it is
            // clipped at the right and bottom. For example, with a 1000x800 image, a rect at X 900
            // and 300 wide becomes 100 wide, and one at X 1200 becomes 0,0,1000,800.
            if (rect.X > ScreenShotpictureBox.Image.Width || rect.Y > ScreenShotpictureBox.Image.Height)
            {
                rect.X = 0;
                rect.Y = 0;
                rect.Width = ScreenShotpictureBox.Image.Width;
                rect.Height = ScreenShotpictureBox.Image.Height;
            }
            else
            {
                if (rect.Width + rect.X > ScreenShotpictureBox.Image.Width)
                    rect.Width = ScreenShotpictureBox.Image.Width - rect.X;
                if (rect.Height + rect.Y > ScreenShotpictureBox.Image.Height)
                    rect.Height = ScreenShotpictureBox.Image.Height - rect.Y;
            }
            img = ScreenShotpictureBox.Image;
            ZoomedImage = new Bitmap(rect.Width, rect.Height, img.PixelFormat);
            ZoomedImage.SetResolution(rect.Width, rect.Height);
            g = Graphics.FromImage(ZoomedImage);
            // Graphics.DrawImage takes the target rectangle before the source one, so the area at
            // rect's position in the shown image is copied to the top-left corner of the new
            // bitmap of the same size.
            RectangleF destRect = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
            RectangleF srcRect = new RectangleF(0, 0, rect.Width, rect.Height);
            g.DrawImage(ScreenShotpictureBox.Image, srcRect, destRect, GraphicsUnit.Pixel);
            ScreenShotpictureBox.Image = ZoomedImage;
        }

        /// <summary>
        /// Closes the floating legend if it was opened and is still showing; does nothing before
        /// the legend menu item has been used.
        /// </summary>
        public void Close()
        {
            var True = true;
            if (null == SSFLForm)
                return;
            if (SSFLForm.Visible == True && !SSFLForm.IsDisposed)
                SSFLForm.Close();
        }

        public void SetManager(RemindMeManager RemindMeManager)
        {
            this.RemindMeManager = RemindMeManager;
        }

        /// <summary>
        /// Stores the collaborators and loads the standard face images for all four zoom buttons
        /// from the configured image folder. Image.FromFile throws if a file is not there. The
        /// docked legend gets the manager's current date and the same collaborators.
        /// </summary>
        public void Set(RunTypeManager RunTypeManager, Text.Text Text, MainConfiguration MainConfig, RemindMeManager RemindMeManager, TaskManager TaskMan)
        {
            this.RunTypeManager = RunTypeManager;
            this.Text = Text;
            this.TaskMan = TaskMan;
            MC = MainConfig;
            SetManager(RemindMeManager);
            Questionmark.SetConfiguration(MainConfig);
            SelectedZoomInImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomInStandardButtonFileName));
            SelectedZoomOutImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutStandardButtonFileName));
            SelectedDayZoomInImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomInStandardButtonFileName));
            SelectedDayZoomOutImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutStandardButtonFileName));
            StandardFilterLegend.Set(this.RemindMeManager.GetCurrentDateTime(), this.RemindMeManager, this.RunTypeManager, this.TaskMan, this.Text, MC);
        }

        /// <summary>
        /// Switches the manager to another day, then runs the hour bar handler directly so the
        /// screenshot at the current hour bar time on the new day is shown and the control
        /// repaints.
        /// </summary>
        public void SetDay(ValueType Day)
        {
            RemindMeManager.SetCurrentDateTime(Day);
            HourScrollBar_ValueChanged(this, new EventArgs());
        }

        /// <summary>
        /// Draws the day ruler in a strip DayTimeBarHeight high under the day scroll bar. It has an
        /// hour line and label for each hour from MinHour to MaxHour, and a short colored tick for
        /// each hit of each active filter. Seconds are mapped linearly onto the track between the
        /// two arrow offsets.
        /// </summary>
        private void PaintDayTimeBar(Graphics Graphics)
        {
            int i;
            RemindMeScreenShotDisplayFilterList ScreenShotFilters = null;
            List<ExtendedPrememberDateTime> ExtendedPrememberDateTimes = null;
            Graphics g = null;
            int x1, x2;
            string HourString = null;
            int HourX;
            float HourSecond;
            int y;
            System.Drawing.Font DayTimeFont = null;
            SolidBrush brush = null;
            g = Graphics;
            if(null == RemindMeManager)
            {
                return;
            }
            // Comes to the bar width minus one arrow length; the white fill below starts at the
            // left arrow, so it covers width minus two arrow lengths, e.g. 598 - 42 = 556 pixels.
            int Length = (TimeScrollBarLeftArrowLength) + TimeScrollBar.Width - TimeScrollBarLeftArrowLength - TimeScrollBarLeftArrowLength;

            y = TimeScrollBarLeftArrowLength;
            brush = new SolidBrush(Color.White);
            int BeginX = y;
            g.FillRectangle(brush, BeginX, (TimeScrollBar.Top + TimeScrollBar.Height), Length - BeginX, DayTimeBarHeight);
            // The last hour, MaxHour, gets a line at the right end of the track but no label.
            for (i = MinHour; i <= MaxHour; i++)
            {
                if (MC.Timenotation == TimeNotation.TwentyFour)
                {
                    HourString = i + "";
                }
                else
                {
                    int Hour = PrememberDateTime.ConvertTo12Hour(i);
                    HourString = Hour + "";
                }
                // For example, MinHour 0, MaxHour 24, i 6, track 556: 21600 seconds of 86400 puts
                // the line at 21 + 139 = 160.
                HourSecond = (i) * 3600 - (MinHour) * 3600;
                x2 = TimeScrollBar.Width - TimeScrollBarLeftArrowLength - TimeScrollBarLeftArrowLength;
                float _SecondsDay = (MaxHour * 3600) - (MinHour * 3600);
                x1 = TimeScrollBarLeftArrowLength + (int)((x2 * HourSecond) / _SecondsDay);
                pen.Color = (Color)DarkLineColor;
                g.DrawLine(pen, x1, (TimeScrollBar.Top + TimeScrollBar.Height), x1, TimeScrollBar.Top + TimeScrollBar.Height + DayTimeBarHeight);
                // The label font is sized to fit the sample "00" in the width of one hour and the
                // strip height below the label offset, so labels shrink as the day range widens.
                int PerHourWidth = (int)((x2 * 3600) / _SecondsDay);
                DayTimeFont = FontFactory.CreatFont(g, PerHourWidth, DayTimeBarHeight - DayHourLabelOffsety, "00");
                if (i != MaxHour)
                    g.DrawString(HourString, DayTimeFont, new SolidBrush((Color)DarkLineColor), x1 + DayHourLabelOffsetx, TimeScrollBar.Top + TimeScrollBar.Height + DayHourLabelOffsety);
            }
            // A preview draws its title once, as one filter that is on.
            ScreenShotFilters = PaintTempFilter ? new RemindMeScreenShotDisplayFilterList { new RemindMeScreenShotDisplayFilter() } : RemindMeManager.GetScreenShotFilters();
            // Filters with no hits in the range are left out, which leaves the visible list empty
            // before any day data is there.
            VisibleScreenShotFilters = new RemindMeScreenShotDisplayFilterList();
            for (i = 0; i < ScreenShotFilters.Count; i++)
            {
                if (ScreenShotFilters[i].Active)
                {
                    if (!PaintTempFilter)
                    {
                        // Hits between MinHour and MaxHour for the filter's event and title; a
                        // preview always searches other-program selections for the preview term.
                        ExtendedPrememberDateTimes = RemindMeManager.GetPrememberDataTimes(MinHour, MaxHour, ScreenShotFilters[i].RemindMeEvent, ScreenShotFilters[i].Title);
                    }
                    else
                    {
                        ExtendedPrememberDateTimes = RemindMeManager.GetPrememberDataTimes(MinHour, MaxHour, RemindMeEvents.OtherProgramSelected, TempFilter);
                    }
                    if (ExtendedPrememberDateTimes.Count > 0)
                        VisibleScreenShotFilters.Add(ScreenShotFilters[i]);
                    for (y = 0; y < ExtendedPrememberDateTimes.Count; y++)
                    {
                        // Same mapping as the hour lines, using the hit's time in seconds since
                        // midnight.
                        HourSecond = ExtendedPrememberDateTimes[y].TimeToSeconds() - (MinHour) * 3600;
                        int _Length = TimeScrollBar.Width - TimeScrollBarLeftArrowLength - TimeScrollBarLeftArrowLength;
                        float _SecondsDay = (MaxHour * 3600) - (MinHour * 3600);
                        x1 = TimeScrollBarLeftArrowLength + (int)((_Length * HourSecond) / _SecondsDay);
                        if (!PaintTempFilter)
                        {
                            Color rgbpen = Color.FromArgb(ScreenShotFilters[i].Color.RGBColor);
                            pen.Color = rgbpen;
                        }
                        else
                        {
                            Color rgbpen = Color.Red;
                            pen.Color = rgbpen;
                        }
                        // Each tick runs DayScreenshotLineLength pixels down from the bottom of
                        // the day scroll bar; the shared pen goes back to black after each tick.
                        g.DrawLine(pen, x1, (TimeScrollBar.Top + TimeScrollBar.Height), x1, TimeScrollBar.Top + TimeScrollBar.Height + DayScreenshotLineLength);
                        Color black = Color.Black;
                        pen.Color = black;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the hour ruler in the strip left of the hour scroll bar. It has a line and label
        /// for each hour in the window, lighter quarter lines when few hours are shown, and a tick
        /// for each filter hit inside the window. Each hour gets an equal whole-pixel share of the
        /// track between the arrows.
        /// </summary>
        private void PaintHourTimeBar(Graphics Graphics)
        {
            int i;
            string Timestring;
            Graphics g = null;
            int x1, x2;
            RemindMeScreenShotDisplayFilterList ScreenShotFilters;
            RemindMeMetaDataList RemindMeMetaDataList;
            int y, x;
            List<ExtendedPrememberDateTime> _ReminMeMetadataList;
            RemindMeMetaDataList TempRemindMeMetaDatalist;
            int ScreenCount, OtherProgramSelectedCount;
            float HourSecond;
            int y1;
            int y2;
            SolidBrush brush = null;
            TempRemindMeMetaDatalist = null;
            RemindMeMetaDataList = null;
            Timestring = null;
            ScreenShotFilters = null;

            _ReminMeMetadataList = null;
            OtherProgramSelectedCount = 0;
            ScreenCount = 0;
            g = Graphics;
            if(null == RemindMeManager)
            {
                return;
            }
            y1 = HourScrollBar.Top + HourScrollBarTopArrowLength;
            // Integer division rounds the track down to a whole multiple of the per-hour height,
            // so the fill ends on the last hour line. For example, 422 - 42 = 380 pixels with 3
            // hours gives 126 per hour, and y2 = 1 + 21 + 378 = 400.
            y2 = HourScrollBar.Top + HourScrollBarTopArrowLength + 
                    (((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours) * NrVisibleHours);
            brush = new SolidBrush(Color.White);
            g.FillRectangle(brush, 0, y1, HourScrollBar.Left, y2 - y1);
            TempRemindMeMetaDatalist = RemindMeManager.GetRemindMeMetaDataList();
            RemindMeMetaDataList = new RemindMeMetaDataList();
            
            // Runs NrVisibleHours + 1 times so the bottom edge of the last hour gets its line;
            // that last pass draws no label.
            for (i = 0; i < NrVisibleHours + 1; i++)
            {
                if (MC.Timenotation == TimeNotation.TwentyFour)
                {
                    // Two spaces in front of one-digit hours keep the labels roughly right-aligned
                    // with two-digit ones.
                    if ((i + TopMostHour) < 10)
                        Timestring = "  ";
                    else
                        Timestring = "";
                    Timestring = Timestring + (i + TopMostHour) + ":00";
                }
                else
                {
                    // In 12-hour notation the hour is converted and followed by the AM/PM
                    // designator of the 24-hour value.
                    if (PrememberDateTime.ConvertTo12Hour(i + TopMostHour) < 10)
                        Timestring = "  ";
                    else
                        Timestring = "";
                    int TwentyFourHour = PrememberDateTime.ConvertTo12Hour(i + TopMostHour);
                    Timestring = Timestring + TwentyFourHour + ":00 " + PrememberDateTime.GetAmPmDesignator(i + TopMostHour);
                }
                if (i != NrVisibleHours)
                {
                    g.DrawString(Timestring, DateFontLabel.Font, new SolidBrush((Color)DarkLineColor),
                        (HourLabelOffsetx),
                        (HourScrollBar.Top + HourScrollBarTopArrowLength + ((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours) * i + HourLabelOffsety));
                }
                pen.Color = (Color)DarkLineColor;
                g.DrawLine(pen, 0,
                    HourScrollBar.Top + HourScrollBarTopArrowLength + ((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours) * i, HourScrollBar.Left,
                    HourScrollBar.Top + HourScrollBarTopArrowLength + ((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours) * i);

                pen.Color = (Color)LightLineColor;
                // Quarter lines: the 1/4 and 3/4 lines only when at most 2 hours are shown, the
                // half-hour line when at most 4.
                if (NrVisibleHours <= 2)
                {
                    g.DrawLine(pen, 0,
                        HourScrollBar.Top + HourScrollBarTopArrowLength + ((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours) * i +
                        ((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours / 4), HourScrollBar.Left,
                        HourScrollBar.Top + HourScrollBarTopArrowLength + ((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours) * i +
                        ((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours / 4));
                }
                if (NrVisibleHours <= 4)
                {
                    g.DrawLine(pen, 0,
                        HourScrollBar.Top + HourScrollBarTopArrowLength + ((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours) * i +
                        ((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours / 4) * 2, HourScrollBar.Left,
                        HourScrollBar.Top + HourScrollBarTopArrowLength + ((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours) * i +
                        ((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours / 4) * 2);
                }
                if (NrVisibleHours <= 2)
                {
                    g.DrawLine(pen, 0,
                        HourScrollBar.Top + HourScrollBarTopArrowLength + ((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours) * i +
                        ((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours / 4) * 3, HourScrollBar.Left,
                        HourScrollBar.Top + HourScrollBarTopArrowLength + ((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours) * i +
                        ((HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength) / NrVisibleHours / 4) * 3);
                }
                for (x = 0; x < TempRemindMeMetaDatalist.Count; x++)
                {

                    if (TempRemindMeMetaDatalist[x].ExtendedPrememberDateTime.Hour == i + TopMostHour)
                        RemindMeMetaDataList.Add(TempRemindMeMetaDatalist[x]);
                }
                for (x = 0; x < RemindMeMetaDataList.Count; x++)
                {
                    if (RemindMeMetaDataList[x].RemindMeEvent == RemindMeEvents.OtherProgramSelected)
                        OtherProgramSelectedCount++;
                    if (RemindMeMetaDataList[x].RemindMeEvent == RemindMeEvents.IntervalScreenshot)
                        ScreenCount++;
                }
                OtherProgramSelectedCount = 0;
                ScreenCount = 0;
                RemindMeMetaDataList = new RemindMeMetaDataList();
            }
            // Filter ticks use the same preview switch as the day ruler, but fetch only the hits
            // between TopMostHour and the end of the window.
            ScreenShotFilters = PaintTempFilter ? new RemindMeScreenShotDisplayFilterList { new RemindMeScreenShotDisplayFilter() } : RemindMeManager.GetScreenShotFilters();
            for (i = 0; i < ScreenShotFilters.Count; i++)
            {
                if (ScreenShotFilters[i].Active)
                {
                    if (!PaintTempFilter)
                    {
                        _ReminMeMetadataList = RemindMeManager.GetPrememberDataTimes(TopMostHour, TopMostHour + NrVisibleHours, ScreenShotFilters[i].RemindMeEvent, ScreenShotFilters[i].Title);
                    }
                    else
                    {
                        _ReminMeMetadataList = RemindMeManager.GetPrememberDataTimes(TopMostHour, TopMostHour + NrVisibleHours, RemindMeEvents.OtherProgramSelected, TempFilter);
                    }
                    for (x = 0; x < _ReminMeMetadataList.Count; x++)
                    {
                        HourSecond = _ReminMeMetadataList[x].TimeToSeconds() - (TopMostHour) * 3600;
                        int _Length = HourScrollBar.Height - HourScrollBarTopArrowLength - HourScrollBarBottomArrowLength;
                        float _SecondsVisible = (NrVisibleHours * 3600);
                        // For example, a 380-pixel track, 2 hours shown, TopMostHour 9 and a hit
                        // at 9:30 (34200 s): 1800 of 7200 seconds gives y = 21 + 95 = 116.
                        y = HourScrollBarTopArrowLength + (int)((_Length * HourSecond) / _SecondsVisible);

                        if (!PaintTempFilter)
                        {
                            Color rgbpen = Color.FromArgb(ScreenShotFilters[i].Color.RGBColor);
                            pen.Color = rgbpen;
                        }
                        else
                        {
                            Color rgbpen = Color.Red;
                            pen.Color = rgbpen;
                        }
                        // Each tick is HourScreenshotLineLength pixels long and ends at the hour
                        // scroll bar's left edge.
                        g.DrawLine(pen, HourScrollBar.Left - HourScreenshotLineLength, y, HourScrollBar.Left, y);
                        Color black = Color.Black;
                        pen.Color = black;
                    }
                }
            }
        }

        /// <summary>
        /// While a drag is in progress, fills the normalized drag rectangle with red at alpha 100,
        /// so the screenshot stays visible under it.
        /// </summary>
        private void PaintZoomingRectangle(Graphics ScreenshotGraphics)
        {
            var True = true;
            if (True == Zooming)
            {
                Color Red;
                Rectangle rect;
                rect = Convert2PointsToValidRectangle(StartZoomPoint, EndZoomPoint);
                Red = Color.FromArgb(100, 255, 0, 0);
                ScreenshotGraphics.FillRectangle(new SolidBrush(Red), rect);
            }
        }

        /// <summary>
        /// Draws a white header band 30 pixels high across the picture box. It holds the
        /// screenshot's time in red, the hour bar's time in green, and the title, each in a font
        /// sized to fit its share of the width. For example, a width of 436 gives 87-pixel fifths:
        /// times at x 10 and 97, the title at 184 with up to 261 pixels.
        /// </summary>
        private void PaintScreenShotTitle(Graphics Graphics)
        {
            System.Drawing.Font ScreenShotTimeFonts = null;
            if(null == ScreenShotpictureBox)
            {
                return;
            }
            if (null == MC)
                return;
            int FontHeight;
            int yPosTimeLabel = 30;
            int yPosDateLabel;
            int xPosTimeLabel = 10;
            int bigFontWidth;
            FontHeight = 0;
            bigFontWidth = ScreenShotpictureBox.Width / 5;
            // The font is fitted to a sample string in the active notation so the longer 12-hour
            // text still fits a fifth.
            if (MC.Timenotation == TimeNotation.TwentyFour)
                ScreenShotTimeFonts = FontFactory.CreatFont(Graphics, bigFontWidth, yPosTimeLabel - FontHeight, "00:00:00");
            else
                ScreenShotTimeFonts = FontFactory.CreatFont(Graphics, bigFontWidth, yPosTimeLabel - FontHeight, "00:00:00 AM");
            // Height minus font height puts the text's bottom at the band's bottom.
            yPosDateLabel = yPosTimeLabel - ScreenShotTimeFonts.Height;
            Rectangle BackGround = new Rectangle(0, 0, ScreenShotpictureBox.Width, yPosTimeLabel);
            Graphics.FillRectangle(Brushes.White, BackGround);
            Graphics.DrawString(ScreenShotTime, ScreenShotTimeFonts, Brushes.Red, xPosTimeLabel, FontHeight + yPosDateLabel);
            Graphics.DrawString(CurrentTime, ScreenShotTimeFonts, Brushes.LimeGreen, xPosTimeLabel + bigFontWidth, FontHeight + yPosDateLabel);
            ScreenShotTimeFonts = FontFactory.CreatFont(Graphics, bigFontWidth * (3), yPosTimeLabel - FontHeight, ScreenShotTitle);
            yPosDateLabel = yPosTimeLabel - ScreenShotTimeFonts.Height;
            Graphics.DrawString(ScreenShotTitle, ScreenShotTimeFonts, Brushes.Black, xPosTimeLabel + bigFontWidth * 2, FontHeight + yPosDateLabel);
        }

        /// <summary>
        /// Gives the day bar the range MinHour to MaxHour in seconds. Setting the value to the end
        /// and then to the start makes the last assignment a real change whenever the two hours
        /// differ, so ValueChanged fires and the hour bar is re-ranged even if the value was
        /// already at the start.
        /// </summary>
        private void SetTimeScrollbar()
        {
            if(null == RemindMeManager)
            {
                return;
            }
            TimeScrollBar.Minimum = MinHour * 60 * 60;
            TimeScrollBar.Maximum = MaxHour * 60 * 60 + 8;
            TimeScrollBar.Value = MaxHour * 60 * 60;
            TimeScrollBar.Value = MinHour * 60 * 60;
        }

        /// <summary>
        /// Creates the child controls and wires their events. From left to right come the hour bar,
        /// the picture box and the docked legend, with the day bar along the bottom and the day
        /// zoom buttons below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ScreenShotpictureBox = new System.Windows.Forms.PictureBox();
            this.DateFontLabel = new System.Windows.Forms.Label();
            this.HourScrollBar = new System.Windows.Forms.VScrollBar();
            this.TimeScrollBar = new System.Windows.Forms.HScrollBar();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.legendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ZoomInButton = new System.Windows.Forms.Button();
            this.ZoomOutButton = new System.Windows.Forms.Button();
            this.DayZoomInButton = new System.Windows.Forms.Button();
            this.DayZoomOutButton = new System.Windows.Forms.Button();
            this.Questionmark = new QuestionmarkControl();
            this.StandardFilterLegend = new LegendControl();
            ((System.ComponentModel.ISupportInitialize)(this.ScreenShotpictureBox)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ScreenShotpictureBox
            // 
            this.ScreenShotpictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ScreenShotpictureBox.BackColor = System.Drawing.Color.Black;
            this.ScreenShotpictureBox.Location = new System.Drawing.Point(138, 0);
            this.ScreenShotpictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.ScreenShotpictureBox.Name = "ScreenShotpictureBox";
            this.ScreenShotpictureBox.Size = new System.Drawing.Size(436, 423);
            this.ScreenShotpictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ScreenShotpictureBox.TabIndex = 1;
            this.ScreenShotpictureBox.TabStop = false;
            this.ScreenShotpictureBox.ContextMenuStrip = this.contextMenuStrip;
            this.ScreenShotpictureBox.MouseMove += new MouseEventHandler(ScreenShotpictureBox_MouseMove);
            this.ScreenShotpictureBox.MouseDown += new MouseEventHandler(ScreenShotpictureBox_MouseDown);
            this.ScreenShotpictureBox.Paint += new PaintEventHandler(ScreenShotpictureBox_Paint);
            this.ScreenShotpictureBox.MouseUp += new MouseEventHandler(ScreenShotpictureBox_MouseUp);
            // 
            // DateFontLabel
            // 
            this.DateFontLabel.AutoSize = true;
            this.DateFontLabel.Font = new System.Drawing.Font("Calibri", 15.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateFontLabel.Location = new System.Drawing.Point(3, 46);
            this.DateFontLabel.Name = "DateFontLabel";
            this.DateFontLabel.Size = new System.Drawing.Size(92, 24);
            this.DateFontLabel.TabIndex = 2;
            this.DateFontLabel.Text = "Date Font";
            this.DateFontLabel.Visible = false;
            // 
            // HourScrollBar
            // 
            this.HourScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.HourScrollBar.Location = new System.Drawing.Point(120, 1);
            this.HourScrollBar.Name = "HourScrollBar";
            this.HourScrollBar.Size = new System.Drawing.Size(18, 422);
            this.HourScrollBar.TabIndex = 6;
            this.HourScrollBar.ValueChanged += new System.EventHandler(this.HourScrollBar_ValueChanged);
            this.HourScrollBar.Scroll += new ScrollEventHandler(HourScrollBar_Scroll);
            // 
            // TimeScrollBar
            // 
            this.TimeScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TimeScrollBar.Location = new System.Drawing.Point(1, 423);
            this.TimeScrollBar.Name = "TimeScrollBar";
            this.TimeScrollBar.Size = new System.Drawing.Size(598, 17);
            this.TimeScrollBar.TabIndex = 7;
            this.TimeScrollBar.ValueChanged += new System.EventHandler(this.TimeScrollBar_ValueChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.legendToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(121, 26);
            // 
            // legendToolStripMenuItem
            // 
            this.legendToolStripMenuItem.Name = "legendToolStripMenuItem";
            this.legendToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.legendToolStripMenuItem.Text = "Legend";
            this.legendToolStripMenuItem.Click += new System.EventHandler(this.legendToolStripMenuItem_Click);
            // 
            // ZoomInButton
            // 
            this.ZoomInButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZoomInButton.Location = new System.Drawing.Point(3, 1);
            this.ZoomInButton.Name = "ZoomInButton";
            this.ZoomInButton.Size = new System.Drawing.Size(20, 20);
            this.ZoomInButton.TabIndex = 9;
            this.ZoomInButton.TabStop = false;
            this.ZoomInButton.Text = "+";
            this.ZoomInButton.UseVisualStyleBackColor = true;
            this.ZoomInButton.MouseLeave += new EventHandler(ZoomInButton_MouseLeave);
            this.ZoomInButton.Paint += new PaintEventHandler(ZoomInButton_Paint);
            this.ZoomInButton.Click += new EventHandler(ZoomInButton_Click);
            this.ZoomInButton.MouseDown += new MouseEventHandler(ZoomInButton_MouseDown);
            this.ZoomInButton.MouseHover += new EventHandler(ZoomInButton_MouseHover);
            this.ZoomInButton.MouseUp += new MouseEventHandler(ZoomInButton_MouseUp);
            // 
            // ZoomOutButton
            // 
            this.ZoomOutButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZoomOutButton.Location = new System.Drawing.Point(29, 1);
            this.ZoomOutButton.Name = "ZoomOutButton";
            this.ZoomOutButton.Size = new System.Drawing.Size(20, 20);
            this.ZoomOutButton.TabIndex = 10;
            this.ZoomOutButton.TabStop = false;
            this.ZoomOutButton.Text = "-";
            this.ZoomOutButton.UseVisualStyleBackColor = true;
            this.ZoomOutButton.MouseLeave += new EventHandler(ZoomOutButton_MouseLeave);
            this.ZoomOutButton.Paint += new PaintEventHandler(ZoomOutButton_Paint);
            this.ZoomOutButton.Click += new EventHandler(ZoomOutButton_Click);
            this.ZoomOutButton.MouseDown += new MouseEventHandler(ZoomOutButton_MouseDown);
            this.ZoomOutButton.MouseHover += new EventHandler(ZoomOutButton_MouseHover);
            this.ZoomOutButton.MouseUp += new MouseEventHandler(ZoomOutButton_MouseUp);
            // 
            // DayZoomInButton
            // 
            this.DayZoomInButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.DayZoomInButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DayZoomInButton.Location = new System.Drawing.Point(0, 443);
            this.DayZoomInButton.Name = "DayZoomInButton";
            this.DayZoomInButton.Size = new System.Drawing.Size(20, 20);
            this.DayZoomInButton.TabIndex = 11;
            this.DayZoomInButton.TabStop = false;
            this.DayZoomInButton.Text = "+";
            this.DayZoomInButton.UseVisualStyleBackColor = true;
            this.DayZoomInButton.MouseLeave += new EventHandler(DayZoomInButton_MouseLeave);
            this.DayZoomInButton.Paint += new PaintEventHandler(DayZoomInButton_Paint);
            this.DayZoomInButton.Click += new EventHandler(DayZoomInButton_Click);
            this.DayZoomInButton.MouseDown += new MouseEventHandler(DayZoomInButton_MouseDown);
            this.DayZoomInButton.MouseHover += new EventHandler(DayZoomInButton_MouseHover);
            this.DayZoomInButton.MouseUp += new MouseEventHandler(DayZoomInButton_MouseUp);
            // 
            // DayZoomOutButton
            // 
            this.DayZoomOutButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.DayZoomOutButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DayZoomOutButton.Location = new System.Drawing.Point(0, 469);
            this.DayZoomOutButton.Name = "DayZoomOutButton";
            this.DayZoomOutButton.Size = new System.Drawing.Size(20, 20);
            this.DayZoomOutButton.TabIndex = 12;
            this.DayZoomOutButton.TabStop = false;
            this.DayZoomOutButton.Text = "-";
            this.DayZoomOutButton.UseVisualStyleBackColor = true;
            this.DayZoomOutButton.MouseLeave += new EventHandler(DayZoomOutButton_MouseLeave);
            this.DayZoomOutButton.Paint += new PaintEventHandler(DayZoomOutButton_Paint);
            this.DayZoomOutButton.Click += new EventHandler(DayZoomOutButton_Click);
            this.DayZoomOutButton.MouseDown += new MouseEventHandler(DayZoomOutButton_MouseDown);
            this.DayZoomOutButton.MouseHover += new EventHandler(DayZoomOutButton_MouseHover);
            this.DayZoomOutButton.MouseUp += new MouseEventHandler(DayZoomOutButton_MouseUp);
            // 
            // Questionmark
            // 
            this.Questionmark.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.Questionmark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Questionmark.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Questionmark.Location = new System.Drawing.Point(551, 31);
            this.Questionmark.Name = "Questionmark";
            this.Questionmark.Size = new System.Drawing.Size(20, 20);
            this.Questionmark.TabIndex = 8;
            this.Questionmark.TabStop = false;
            // 
            // StandardFilterLegend
            // 
            this.StandardFilterLegend.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Right)))); 
            this.StandardFilterLegend.Location = new System.Drawing.Point(574, 0);
            this.StandardFilterLegend.MinimumSize = new System.Drawing.Size(25, 0);
            this.StandardFilterLegend.Name = "StandardFilterLegend";
            this.StandardFilterLegend.Size = new System.Drawing.Size(25, 423);
            this.StandardFilterLegend.TabIndex = 18;
            this.StandardFilterLegend.TabStop = false;
            this.StandardFilterLegend.FilterHasBeenChanged += new LegendControl.FilterHasBeenChangedHandler(ScreenShotFilterFilterHasBeenChanged);
            this.StandardFilterLegend.SelectedPreviewFilterChanged += new LegendControl.SelectedPreviewFilterChangedHandler(SelectedPreviewFilterChanged);
            this.StandardFilterLegend.SelectedPreviewEnded += new LegendControl.SelectedPreviewEndedHandler(SelectedPreviewEnded2);
            this.StandardFilterLegend.WidthControlChanged += new LegendControl.WidthControlChangedHandler(WidthLegendChanged);
            // 
            // RemindMeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DayZoomInButton);
            this.Controls.Add(this.DayZoomOutButton);
            this.Controls.Add(this.ZoomInButton);
            this.Controls.Add(this.TimeScrollBar);
            this.Controls.Add(this.ZoomOutButton);
            this.Controls.Add(this.Questionmark);
            this.Controls.Add(this.HourScrollBar);
            this.Controls.Add(this.ScreenShotpictureBox);
            this.Controls.Add(this.DateFontLabel);
            this.Controls.Add(this.StandardFilterLegend);
            this.DoubleBuffered = true;
            this.Name = "RemindMeControl";
            this.Size = new System.Drawing.Size(599, 500);
            this.Load += new System.EventHandler(this.RemindMeControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RemindMeControl_Paint);
            this.MouseClick += new MouseEventHandler(RemindMeControl_MouseClick);
            this.Resize += new System.EventHandler(this.RemindMeControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ScreenShotpictureBox)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Background first, since it covers the whole control; the rulers are drawn over it.
        /// </summary>
        private void RemindMeControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            PaintBackGround(e.Graphics);
            PaintHourTimeBar(e.Graphics);
            PaintDayTimeBar(e.Graphics);
        }

        private void PaintBackGround(Graphics value)
        {
            SolidBrush brush = null;
            brush = new SolidBrush((Color)LightBackGroundColor);
            value.FillRectangle(brush, 0, 0, Width, Height);
        }

        /// <summary>
        /// The rulers depend on the scroll bar sizes, so any resize triggers a full repaint.
        /// </summary>
        private void RemindMeControl_Resize(object sender, System.EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Moves the hour window to the hour chosen on the day bar and gives the hour bar that
        /// window's range and the same value. For example, 37800 (10:30) with 2 hours visible gives
        /// TopMostHour 10, a range from 36000 to 43208, and value 37800. At 23:30 the top is pulled
        /// back to 22 so the window ends at MaxHour.
        /// </summary>
        private void TimeScrollBar_ValueChanged(object sender, System.EventArgs e)
        {
            var True = true;
            int val;
            Exception ex = null;
            int i = 0;
            try
            {
                if (True == SetHourscrollbar)
                {
                    val = TimeScrollBar.Value;
                    // Repeated subtraction, the same as the whole hours in val / 3600.
                    while (val >= 3600)
                    {
                        i++;
                        val = val - 3600;
                    }
                    TopMostHour = i;
                    if (TopMostHour > (MaxHour) - NrVisibleHours)
                    {
                        TopMostHour = (MaxHour) - NrVisibleHours;
                    }
                    HourScrollBar.Minimum = TopMostHour * 3600;
                    HourScrollBar.Maximum = (TopMostHour + NrVisibleHours) * 3600 + 8;

                    // A window wider than the day range makes TopMostHour negative; it is moved
                    // back to midnight.
                    if ((HourScrollBar.Minimum < 0) || (TopMostHour < 0))
                    {
                        HourScrollBar.Minimum = 0;
                        TopMostHour = 0;
                    }
                    // A range past 86408 is capped there, and the window shrinks to the hours left
                    // before midnight.
                    if (HourScrollBar.Maximum > 86408)
                    {
                        HourScrollBar.Maximum = 86408;
                        NrVisibleHours = 24 - TopMostHour;
                    }
                    // The hour bar is moved only when the day value falls in its new range; errors
                    // are shown in a message box and not passed on.
                    if ((TimeScrollBar.Value >= HourScrollBar.Minimum) && (TimeScrollBar.Value <= HourScrollBar.Maximum))
                        HourScrollBar.Value = TimeScrollBar.Value;
                }
            }
            catch (Exception e1)
            {
                ex = e1;
                MessageBox.Show("Error while changing WIC Horizontal bar \n" + ex.ToString());
            }
        }

        /// <summary>
        /// Runs after the picture box has drawn its image, so the header and the drag rectangle are
        /// drawn on top.
        /// </summary>
        private void ScreenShotpictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            PaintScreenShotTitle(e.Graphics);
            PaintZoomingRectangle(e.Graphics);
        }

        /// <summary>
        /// Copies the top-left quarter of the shown image into a half-size bitmap and shows that
        /// instead.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            Image img = null;
            Bitmap ZoomeredImage = null;
            Graphics graphics = null;
            img = ScreenShotpictureBox.Image;
            ZoomeredImage = new Bitmap(img.Width / 2, img.Height / 2, img.PixelFormat);
            ZoomeredImage.SetResolution(img.Width / 2, img.Height / 2);
            graphics = Graphics.FromImage(ZoomeredImage);
            RectangleF destRect = new RectangleF(0, 0, img.Width / 2, img.Height / 2);
            RectangleF srcRect = new RectangleF(0, 0, img.Width / 2, img.Height / 2);
            graphics.DrawImage(ScreenShotpictureBox.Image, srcRect, destRect, GraphicsUnit.Pixel);
            ScreenShotpictureBox.Image = ZoomeredImage;
        }

        /// <summary>
        /// The rulers read the filters on every paint, so a filter change needs only a repaint.
        /// </summary>
        private void ScreenShotFilterFilterHasBeenChanged()
        {
            Refresh();
        }

        public void SelectedPreviewEnded2()
        {
            RemoveTempFilter();
            Refresh();
        }

        public void SelectedPreviewFilterChanged(string FilterTermChanged)
        {
            RepaintWithTempFilter(FilterTermChanged);
            Refresh();
        }

        /// <summary>
        /// Floating legend form, null until the legend menu item has been used.
        /// </summary>
        public Form LegendForm()
        {
            Form Value = SSFLForm;
            return Value;
        }

        /// <summary>
        /// Owner given to the floating legend when it is shown.
        /// </summary>
        public void SetOwnerForm(Form Owner)
        {
            this.Owner = Owner;
        }

        private void RemindMeControl_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// A positive delta, usually the wheel turned away from the user, steps back one
        /// screenshot; zero or negative steps forward.
        /// </summary>
        protected void MouseWheelMoved(int direction)
        {
            if (direction > 0)
                SetPreviousImage();
            else
                SetNextImage();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            MouseWheelMoved(e.Delta);
        }

        public void GiveFocusToLegend()
        {
            var True = true;
            if (SSFLForm != null && SSFLForm.Visible == True)
                SSFLForm.Focus();
        }

        private void RemindMeControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows one hour fewer, down to one. Only the hour bar's maximum moves, so the top hour
        /// stays where it is.
        /// </summary>
        private void ZoomIn()
        {
            if (NrVisibleHours == 1)
                return;
            NrVisibleHours = NrVisibleHours - 1;
            HourScrollBar.Maximum = HourScrollBar.Minimum + NrVisibleHours * 60 * 60 + 8;
            Refresh();
        }

        /// <summary>
        /// Shows one hour more, up to 8. If the window would then run past MaxHour, the day bar
        /// moves back so the window ends there. For example, with 3 hours and a day value of 80000:
        /// 90800 &gt; 86400, so the value becomes 75600 (21:00), which re-ranges the hour bar
        /// through TimeScrollBar_ValueChanged.
        /// </summary>
        private void ZoomOut()
        {
            if (NrVisibleHours >= 8)
                return;
            NrVisibleHours = NrVisibleHours + 1;
            HourScrollBar.Maximum = HourScrollBar.Minimum + NrVisibleHours * 3600 + 8;
            if ((TimeScrollBar.Value + NrVisibleHours * 60 * 60) > MaxHour * 60 * 60)
            {
                TimeScrollBar.Value = MaxHour * 60 * 60 - NrVisibleHours * 60 * 60;
            }
            Refresh();
        }

        /// <summary>
        /// Shows the screenshot at or before the chosen time.
        /// </summary>
        private void HourScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (null == RemindMeManager)
                return;
            // Splits the hour bar's seconds into hours, minutes and seconds, e.g. 37845 gives
            // 10:30:45.
            CurrentTime = TimeToString(new ExtendedPrememberDateTime(0, 0, 0, HourScrollBar.Value / 3600, HourScrollBar.Value / 60 % 60, HourScrollBar.Value % 60));
            if (SetImage)
                ShowScreenshot(RemindMeManager.GetScreenshotAtOrBefore(HourScrollBar.Value));
            Refresh();
        }

        /// <summary>
        /// Shows the screenshot for the given metadata, or an empty picture and header for null.
        /// The previous crop and original are disposed only after the picture box points to the new
        /// image; a crop is disposed separately only when it is not the original itself.
        /// </summary>
        private void ShowScreenshot(RemindMeMetaData RemindMeMetaData)
        {
            Image Shown = ScreenShotpictureBox.Image;
            Image Previous = OriginalImage;
            CurrentRemindMeMetaData = RemindMeMetaData;
            OriginalImage = RemindMeMetaData == null ? null : RemindMeManager.GetScreenshot(RemindMeMetaData);
            ScreenShotpictureBox.Image = OriginalImage;
            IsZoomedIn = false;
            if (Shown != null && Shown != Previous)
                Shown.Dispose();
            if (Previous != null)
                Previous.Dispose();
            ScreenShotTime = RemindMeMetaData == null ? "" : TimeToString(RemindMeMetaData.ExtendedPrememberDateTime);
            ScreenShotTitle = RemindMeMetaData == null ? "" : RemindMeMetaData.Title;
        }

        private string TimeToString(ExtendedPrememberDateTime Time)
        {
            if (MC.Timenotation == TimeNotation.TwentyFour)
                return Time.ToHourMinuteSecondString();
            return Time.ToHourMinuteSecondStringIn12Format();
        }

        /// <summary>
        /// Steps relative to the screenshot shown, not to the bar time, so wheel steps follow
        /// recorded order.
        /// </summary>
        private void SetNextImage()
        {
            if (null != RemindMeManager)
                ShowNeighbourImage(RemindMeManager.GetNextScreenshot(CurrentRemindMeMetaData));
        }

        private void SetPreviousImage()
        {
            if (null != RemindMeManager)
                ShowNeighbourImage(RemindMeManager.GetPreviousScreenshot(CurrentRemindMeMetaData));
        }

        /// <summary>
        /// Shows the screenshot and moves the time bars to its time, without looking it up again.
        /// </summary>
        private void ShowNeighbourImage(RemindMeMetaData RemindMeMetaData)
        {
            if (null == RemindMeMetaData)
                return;
            // Both bars move to the image's time, with screenshot lookup switched off for that
            // move. Otherwise the hour bar handler would load the screenshot at or before that
            // second, which need not be this one. A time outside the day range leaves the bars
            // where they are, but the image is still shown.
            int Seconds = RemindMeMetaData.ExtendedPrememberDateTime.TimeToSeconds();
            SetImage = false;
            if (Seconds >= TimeScrollBar.Minimum && Seconds <= TimeScrollBar.Maximum)
                TimeScrollBar.Value = Seconds;
            SetImage = true;
            ShowScreenshot(RemindMeMetaData);
            Refresh();
        }

        private void ScreenShotpictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Takes focus for the control so it can get wheel input; a drag starts only with the
            // left button and only when an image is shown.
            Focus();
            if (e.Button != MouseButtons.Left || ScreenShotpictureBox.Image == null)
                return;
            Zooming = true;
            StartZoomPoint = e.Location;
            EndZoomPoint = e.Location;
        }

        private void ScreenShotpictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (!Zooming)
                return;
            // Only the picture box is repainted during a drag, not the rulers.
            EndZoomPoint = e.Location;
            ScreenShotpictureBox.Invalidate();
        }

        /// <summary>
        /// Zooms into the dragged rectangle, turned from the picture box into the image shown; a
        /// click without dragging goes back to the whole screenshot.
        /// </summary>
        private void ScreenShotpictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (!Zooming)
                return;
            Zooming = false;
            Rectangle rect = Convert2PointsToValidRectangle(StartZoomPoint, e.Location);
            Image Shown = ScreenShotpictureBox.Image;
            if (rect.Width == 0 || rect.Height == 0)
            {
                if (IsZoomedIn)
                {
                    ScreenShotpictureBox.Image = OriginalImage;
                    Shown.Dispose();
                    IsZoomedIn = false;
                }
            }
            else
            {
                // With SizeMode Zoom the image is scaled by the smaller ratio and centered, so box
                // points lose the border offset and are divided by the scale. For example, a
                // 436x423 box and a 1920x1080 image give a scale of 0.2271 and a top border of
                // 88.9. A drag from (100,150) to (200,200) then maps to the image rectangle
                // 440,269,440,220.
                float Scale = Math.Min((float)ScreenShotpictureBox.Width / Shown.Width, (float)ScreenShotpictureBox.Height / Shown.Height);
                float Left = (ScreenShotpictureBox.Width - Shown.Width * Scale) / 2;
                float Top = (ScreenShotpictureBox.Height - Shown.Height * Scale) / 2;
                // Clipping to the image makes a drag entirely over the border empty; Zoom then
                // changes nothing, and the zoom state stays as it was.
                rect = Rectangle.Intersect(new Rectangle(0, 0, Shown.Width, Shown.Height),
                    new Rectangle((int)((rect.X - Left) / Scale), (int)((rect.Y - Top) / Scale), (int)(rect.Width / Scale), (int)(rect.Height / Scale)));
                Zoom(rect);
                // A new image means a crop was made. The crop it replaced is disposed, the
                // original is kept for restoring, and further drags zoom into the crop.
                if (Shown != ScreenShotpictureBox.Image)
                {
                    if (Shown != OriginalImage)
                        Shown.Dispose();
                    IsZoomedIn = true;
                }
            }
            ScreenShotpictureBox.Invalidate();
        }

        /// <summary>
        /// Turns two boxed Points into a rectangle whatever the drag direction, e.g. (200,50) and
        /// (100,150) give 100,50,100,100.
        /// </summary>
        private Rectangle Convert2PointsToValidRectangle(ValueType First, ValueType Second)
        {
            Point a = (Point)First;
            Point b = (Point)Second;
            return new Rectangle(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(a.X - b.X), Math.Abs(a.Y - b.Y));
        }

        private void ZoomInButton_Click(object sender, EventArgs e)
        {
            ZoomIn();
        }

        private void ZoomOutButton_Click(object sender, EventArgs e)
        {
            ZoomOut();
        }

        /// <summary>
        /// Narrows the day's time bar by an hour at the end farther from the chosen time.
        /// </summary>
        private void DayZoomInButton_Click(object sender, EventArgs e)
        {
            int Selected = TimeScrollBar.Value;
            if (MaxHour - MinHour <= NrVisibleHours)
                return;
            if (Selected / 3600 - MinHour > MaxHour - Selected / 3600)
                SetTime(MinHour + 1, MaxHour, Math.Max(Selected, (MinHour + 1) * 3600), NrVisibleHours);
            else
                SetTime(MinHour, MaxHour - 1, Math.Min(Selected, (MaxHour - 1) * 3600), NrVisibleHours);
            Refresh();
        }

        /// <summary>
        /// Widens the day's time bar by an hour at both ends, up to the whole day.
        /// </summary>
        private void DayZoomOutButton_Click(object sender, EventArgs e)
        {
            SetTime(Math.Max(MinHour - 1, 0), Math.Min(MaxHour + 1, 24), TimeScrollBar.Value, NrVisibleHours);
            Refresh();
        }

        private void ZoomInButton_Paint(object sender, PaintEventArgs e)
        {
            PaintButtonImage(e.Graphics, SelectedZoomInImage, ZoomInButton);
        }

        private void ZoomOutButton_Paint(object sender, PaintEventArgs e)
        {
            PaintButtonImage(e.Graphics, SelectedZoomOutImage, ZoomOutButton);
        }

        private void DayZoomInButton_Paint(object sender, PaintEventArgs e)
        {
            PaintButtonImage(e.Graphics, SelectedDayZoomInImage, DayZoomInButton);
        }

        private void DayZoomOutButton_Paint(object sender, PaintEventArgs e)
        {
            PaintButtonImage(e.Graphics, SelectedDayZoomOutImage, DayZoomOutButton);
        }

        /// <summary>
        /// Stretches the current face image over the whole button; nothing is drawn before Set has
        /// loaded the images.
        /// </summary>
        private static void PaintButtonImage(Graphics Graphics, Image Image, Control Button)
        {
            if (Image != null)
                Graphics.DrawImage(Image, 0, 0, Button.Width, Button.Height);
        }

        /// <summary>
        /// Shows the floating legend of the filters, with the same effect on the view as the docked one.
        /// </summary>
        private void legendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SSFLForm != null && !SSFLForm.IsDisposed)
            {
                SSFLForm.Activate();
                return;
            }
            SSFLForm = new ScreenShotFilterLegendForm(RemindMeManager.GetCurrentDateTime(), RunTypeManager, RemindMeManager, TaskMan, MC.RemindMe, Text);
            SSFLForm.FilterHasBeenChanged += new ScreenShotFilterLegendForm.FilterHasBeenChangedHandler(ScreenShotFilterFilterHasBeenChanged);
            SSFLForm.SelectedPreviewFilterChanged += new ScreenShotFilterLegendForm.SelectedPreviewFilterChangedHandler(SelectedPreviewFilterChanged);
            SSFLForm.SelectedPreviewEnded += new ScreenShotFilterLegendForm.SelectedPreviewEndedHandler(SelectedPreviewEnded2);
            SSFLForm.Show(Owner);
        }

        /// <summary>
        /// Each mouse state loads its face image from the configured image folder again: the click
        /// image on press, the hover image on hover, and the standard image on leave and release.
        /// The same pattern holds for all four buttons below.
        /// </summary>
        private void ZoomInButton_MouseDown(object sender, MouseEventArgs e)
        {
            SelectedZoomInImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomInClickButtonFileName));
            ZoomInButton.Refresh();
        }

        private void ZoomInButton_MouseHover(object sender, EventArgs e)
        {
            SelectedZoomInImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomInHoverButtonFileName));
            ZoomInButton.Refresh();
        }

        private void ZoomInButton_MouseLeave(object sender, EventArgs e)
        {
            SelectedZoomInImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomInStandardButtonFileName));
            ZoomInButton.Refresh();
        }

        private void ZoomInButton_MouseUp(object sender, MouseEventArgs e)
        {
            SelectedZoomInImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomInStandardButtonFileName));
            ZoomInButton.Refresh();
        }

        private void ZoomOutButton_MouseDown(object sender, MouseEventArgs e)
        {
            SelectedZoomOutImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutClickButtonFileName));
            ZoomOutButton.Refresh();
        }

        private void ZoomOutButton_MouseHover(object sender, EventArgs e)
        {
            SelectedZoomOutImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutHoverButtonFileName));
            ZoomOutButton.Refresh();
        }

        private void ZoomOutButton_MouseLeave(object sender, EventArgs e)
        {
            SelectedZoomOutImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutStandardButtonFileName));
            ZoomOutButton.Refresh();
        }

        private void ZoomOutButton_MouseUp(object sender, MouseEventArgs e)
        {
            SelectedZoomOutImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutStandardButtonFileName));
            ZoomOutButton.Refresh();
        }

        private void DayZoomInButton_MouseDown(object sender, MouseEventArgs e)
        {
            SelectedDayZoomInImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomInClickButtonFileName));
            DayZoomInButton.Refresh();
        }

        private void DayZoomInButton_MouseHover(object sender, EventArgs e)
        {
            SelectedDayZoomInImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomInHoverButtonFileName));
            DayZoomInButton.Refresh();
        }

        private void DayZoomInButton_MouseLeave(object sender, EventArgs e)
        {
            SelectedDayZoomInImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomInStandardButtonFileName));
            DayZoomInButton.Refresh();
        }

        private void DayZoomInButton_MouseUp(object sender, MouseEventArgs e)
        {
            SelectedDayZoomInImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomInStandardButtonFileName));
            DayZoomInButton.Refresh();
        }

        private void DayZoomOutButton_MouseDown(object sender, MouseEventArgs e)
        {
            SelectedDayZoomOutImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutClickButtonFileName));
            DayZoomOutButton.Refresh();
        }

        private void DayZoomOutButton_MouseHover(object sender, EventArgs e)
        {
            SelectedDayZoomOutImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutHoverButtonFileName));
            DayZoomOutButton.Refresh();
        }

        private void DayZoomOutButton_MouseLeave(object sender, EventArgs e)
        {
            SelectedDayZoomOutImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutStandardButtonFileName));
            DayZoomOutButton.Refresh();
        }

        private void DayZoomOutButton_MouseUp(object sender, MouseEventArgs e)
        {
            SelectedDayZoomOutImage = Image.FromFile(Path.Combine(MC.Directory, MC.Image.FolderName, MC.Image.ZoomOutStandardButtonFileName));
            DayZoomOutButton.Refresh();
        }

        /// <summary>
        /// Moves the day's time bar along with the hour's, leaving the hour's range as it is.
        /// </summary>
        private void HourScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.NewValue < TimeScrollBar.Minimum || e.NewValue > TimeScrollBar.Maximum)
                return;
            SetHourscrollbar = false;
            TimeScrollBar.Value = e.NewValue;
            SetHourscrollbar = true;
        }

        /// <summary>
        /// On disposing, the designer components are disposed first; the finally block makes sure
        /// the base disposal runs even if that throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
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
                base.Dispose(false);
            }
        }

		/// <summary>
		/// Disposes the designer container and with it the components added to it, such as the
		/// context menu.
		/// </summary>
		private void DisposeComponents()
		{
		    if (this.components != null)
		    {
		        IDisposable disposable = this.components;
		        if (disposable != null)
		        {
		            disposable.Dispose();
		        }
		    }
		}
    }
}
