/*
 * Draws hours worked as a week or month graph, with a checkable legend tree of clients, projects
 * and task categories docked below it and a splitter above the legend for resizing. Callers hand
 * in lists through SetProjectData, pick a view with SetViewType and then a date with SetDate. Both
 * rebuild ProjectHours for the FirstDay to LastDay range and then pass it to the legend.
 * Unchecking a legend node adds its project and task category pairs to ProjTaskCatIgnoreList, and
 * checking removes them, after which hours, legend and graph are rebuilt. Resizing or moving the
 * splitter recomputes GraphBottomMargin so the graph stays above the legend.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Configuration;

namespace IxlaVo.ProgramName1.Objects.Controls
{
    /**
    <summary>
    Represents an area where data is shown in a graphical format. The user can switch between a view showing weeks and one
    showing months.
    </summary>
        
    */
    public partial class GraphicalDateControl : UserControl
    {
        /// <summary>
        /// When true, resizing still recomputes the legend limit and the graph margin but skips the
        /// immediate repaint. This lets a caller resize the control without a redraw each time.
        /// </summary>
        public bool DontRefreshonResize;

        #region Variables

        /**
        <summary>The current display of time, in 12-hour or 24-hour clock mode.</summary>
        */
        protected TimeNotation timenotation;

        /**
        <summary>Controls whether the splitter is being refreshed.</summary>
        */
        protected bool SplitterRefresh;

        /**
        <summary>The height of the text displayed at the top of the graph.</summary>
        */
        protected int HeadertextHeight;

        /**
        <summary>The left position of the header text.</summary>
        */
        protected int HeadertextLeft;

        /**
        <summary>The top position of the header text.</summary>
        */
        protected int HeadertextTop;

        /**
        <summary>From the graph to the legend.</summary>
        */
        protected int LegendGraphDistance;

        /**
        <summary>When tasks are checked or unchecked in the treeView, their parents and children will also be automatically toggled.
        To perform this action, the variable is set to true, therefore the original toggled task will remain the same, and the rest 
        will change by code. </summary>        
        */
        protected bool IgnoreNodeCheckboxChanged;

        /**
        <summary>This is a list containing elements with a pair of task and project numbers that will be ignored, such as marked for 
        invisible or disabled in the legend. While it is an attribute of the GraphicalDateControl, the same list is sent to
        LegendTreeviewControl to update its list as well. </summary>        
        */
        protected List<ProjTaskCatIgnore> ProjTaskCatIgnoreList;

        /**
        <summary>Primarily these objects are used to store BgColors, or Color objects. An error was experienced where even with "using 
        Hesiod.Objects.DataStructures;" at the top, the Color object could not be found by the compiler. To allow for backwards compilation
        without changing all of the variables in this class, a generic "ValueType" is used. For all of the Variables listed under the <summary>
        slots, Color objects are stored. </summary>        
        */
        protected ValueType GraphLineColor;

        protected ValueType GraphBackgroundColor;

        protected ValueType LegendBackgroundColor;

        protected ValueType LegendTextColor;

        protected ValueType ControlBackgroundColor;

        protected ValueType ControlTextColor;

        protected ValueType GraphTextColor;

        protected ValueType DarkBackGroundColor;

        /**
        <summary>Tells in what mode the dates should be viewed, by week or by month. If it is set to week, 7 days will be displayed.
        If it is set to month, the entire month will be shown. </summary>        
        */
        protected DateViewType Datetype;

        /**
        <summary>Tells in what mode the graph area should be viewed, by velocity or by project. </summary>        
        */
        protected int ViewType;

        #region Margins
        /**
        <summary>By editing the Graph Margins the graph can be expanded horizontally and vertically. </summary>
        */
        protected int GraphTop;

        protected int GraphLeftMargin;

        protected int GraphRightMargin;

        /// <summary>
        /// Space kept free below the graph. It is recomputed from the splitter position on every
        /// resize and splitter move, so values set elsewhere are overwritten then.
        /// </summary>
        protected int GraphBottomMargin;
      
        protected int LegendTop;

        protected int LegendLeftMargin;

        protected int LegendRightMargin;

        protected int LegendBottomMargin;

        /**
        <summary>Indicates the per pixel height of the graph when space is very limited.</summary>        
        */
        protected int GraphMinHeight;
        #endregion

        #region LineColors
        /**
        <summary>This block of variables holds colors for the different lines in the velocity graph.  </summary>        
        */
        protected ValueType DayHeaderLine1Color;

        protected ValueType DayHeaderLine2Color;

        protected ValueType DayHeaderLine3Color;

        protected ValueType DayHeaderLine4Color;

        protected ValueType DayHeaderLine5Color;

        protected ValueType DayHeaderLine6Color;

        protected ValueType DayHeaderLine7Color;

        protected ValueType DayHeaderLine8Color;

        protected ValueType DayHeaderLine9Color;

        protected ValueType DayHeaderLine10Color;

        protected ValueType DayHeaderLine11Color;

        protected ValueType DayHeaderLine12Color;

        protected ValueType DayHeaderLine13Color;

        protected ValueType DayHeaderLine14Color;

        protected ValueType DayHeaderLine15Color;

        protected ValueType DayHeaderLine16Color;
        #endregion

        #region ProjectData
        /**
        <summary>The following variables contain information about clients, projects, and tasks. The variables CompleteClientList,
        CompleteProjectList, and CompleteTaskList are lists that are given by an outside source, then parts of these lists are broken off to create hierarchies of structures. The ProjectHours variable is the main
        Hierarchy of structures. ProjectHours holds the list of projects, which holds the list of tasks, which holds the list of hours. For every project there is a task list that contains tasks of varying sizes. 
        And for every task there is a list of hours that contain objects marking the start, end, duration, and notes of every time the task has been worked on that project. </summary>        
        */
        protected ClientList CompleteClientList;

        protected ProjectList CompleteProjectList;

        protected TaskList CompleteTaskList;

        /// <summary>
        /// Rebuilt by FillProjectHours for the visible period. Its projects and their TCL category
        /// lists are what the legend shows and what the checkbox handler walks when adding or
        /// removing ignore pairs.
        /// </summary>
        protected ProjectList ProjectHours;

        /**
        <summary>TaskCategories is a Hierarchy of structures containing TaskCategory structures, which hold a List of Task structures.
        These Task structures hold Hour structures containing start times and end times. </summary>        
        */
        protected TaskCategoryListList PeriodicTaskCategories;

        /**
        <summary>The name of the variable that holds the total hours. </summary>        
        */
        protected string TotalHoursVariableName;
        #endregion

        #region Dates
        /// <summary>
        /// First and last day of the visible period, boxed like the color fields. SetDate sets
        /// them, and FillProjectHours passes them on, so they must be set before hours are filled.
        /// </summary>
        protected ValueType FirstDay;

        protected ValueType LastDay;

        /**
        <summary>The drawing pen, used to draw the velocity line graph on the drawing surface. </summary>        
        */
        protected Pen pen;

        /**
        <summary>Different countries have the week starting on a different day. Starting from Monday, common in Europe, and 
        starting from Sunday, common in the US. </summary>        
        */
        protected DataStructures.Enums.DayOfWeek StartDayofweek;
        #endregion

        #region Measurements
        /**
        <summary>The object can draw any number of days in either a single week or month at a time, which means the contents of
        the screen automatically change when switching between weeks or months. </summary>        
        */
        protected int NumberDaysVisible;

        /**
        <summary>Variables representing sizes and distances of different parts of the program. </summary>        
        */
        protected int BarWidthPercent;
        
        protected int WeekFooterHeigt;
        
        protected int WeekYAxisWidth;
 
        protected bool GridlinesVisible;

        protected int Starthour;

        protected int Endhour;

        /**
        <summary>The height of the top header when viewing months. </summary>        
        */
        protected int MonthHeaderHeight;
        #endregion

        #region Controls
        /**
        <summary>The splitter sits above the legend treeview and is used to resize the legend area by dragging it up or down.
        Both are docked at the bottom of the control and always span its entire width. </summary>        
        */
        public Splitter splitter1;
        /// <summary>
        /// Legend tree docked at the bottom. Its node checkbox CheckStateChanged event is wired to
        /// nodeCheckBox_Changed in InitializeComponent.
        /// </summary>
        private LegendTreeviewControl treeView1;
        #endregion
        #endregion

        #region Properties

        /**
        <summary>The radius of the smallest circle drawn to represent a project. </summary>
        */
        protected int CircleMinSizeRadius;

        #endregion

        #region Constructor
        /**
        <summary>Sets the standard colours, margins and sizes. The period is today until SetDate sets it.</summary>
        */
        public GraphicalDateControl()
        {
            InitializeComponent();
            ProjTaskCatIgnoreList = new List<ProjTaskCatIgnore>();
            GraphLineColor = Color.FromArgb(101, 147, 207);
            GraphBackgroundColor = Color.White;
            GraphTextColor = Color.Black;
            ControlBackgroundColor = Color.FromArgb(227, 239, 255);
            DarkBackGroundColor = Color.FromArgb(92, 130, 181);
            pen = new Pen(Color.Black);
            GraphTop = 40;
            GraphLeftMargin = 10;
            GraphRightMargin = 10;
            WeekYAxisWidth = 25;
            WeekFooterHeigt = 20;
            HeadertextLeft = 10;
            HeadertextTop = 10;
            LegendGraphDistance = 10;
            GraphMinHeight = 100;
            BarWidthPercent = 60;
            GridlinesVisible = true;
            Starthour = 0;
            Endhour = 24;
            NumberDaysVisible = 7;
            StartDayofweek = DataStructures.Enums.DayOfWeek.Monday;
            TotalHoursVariableName = "TotalHours";
            FirstDay = DateTime.Today;
            LastDay = DateTime.Today;
            GraphBottomMargin = this.Height - splitter1.Top + LegendGraphDistance;
        }
        #endregion

        #region Public Methods
        /**
        <summary>Used to store the options and configuration data for this application.  </summary>
        <param name="MainConfig">The configuration selected by the user.</param>
        */
        public void SetConfiguration(MainConfiguration MainConfig)
        {
            // Forwards the configuration to the legend; the graph keeps the calendar's first day
            // of the week and number of days, so its week is the calendar's.
            treeView1.SetConfiguration(MainConfig);
            StartDayofweek = MainConfig.Calander.StartDayOfWeek;
            NumberDaysVisible = MainConfig.Calander.NrOfVisibleDays;
        }

        /**
        <summary>Sets the hours the graph's scale spans, e.g. 0 and 24.</summary>
        */
        public void SetHours(int Starthour, int Endhour)
        {
            this.Starthour = Starthour;
            this.Endhour = Endhour;
        }

        /**
        <summary>Sets the time notation to 12 or 24-hour.</summary>
        */
        public void SetTimeNotation(TimeNotation timenot)
        {
            // Only stores the notation. Nothing is repainted here, so the change shows on the next
            // paint.
            timenotation = timenot;
        }

        #endregion
        #region HelperMethods

        /**
        <summary>Converts from an integer to the month.</summary>
        <param name="MonthOfYear">The month to convert to a string.</param>
        */
        private string GetMonthString(int MonthOfYear)
        {
            // Takes a 1-based month, so 1 gives January and 12 gives December. Values such as 0 or
            // 13 fall through to the default result.
            switch (MonthOfYear - 1)
            {
                case 0:
                    return "January";
                case 1:
                    return "February";
                case 2:
                    return "March";
                case 3:
                    return "April";
                case 4:
                    return "May";
                case 5:
                    return "June";
                case 6:
                    return "July";
                case 7:
                    return "August";
                case 8:
                    return "September";
                case 9:
                    return "October";
                case 10:
                    return "November";
                case 11:
                    return "December";
                default:
                    return "*";
            }
        }

        /**
        <summary>The actual Paint method for the graphical date control. Depending on whether the user is viewing weeks or months, the
        weeks or month method is called.</summary>
        <param name="value">Reference to the graphics context that will be drawn in.</param>
        */
        private void PaintGraph(Graphics value)
        {
            // Datetype values other than Week and Month draw no graph at all.
            switch (Datetype)
            {
                case DateViewType.Week:
                    {
                        PaintWeekGraph(value);
                        break;
                    }
                case DateViewType.Month:
                    {
                        PaintMonthGraph(value);
                        break;
                    }
            }
        }

        /**
        <summary>Paints the days of the week, named, under the week's dates.</summary>
        */
        private void PaintWeekGraph(Graphics value)
        {
            DateTime First = (DateTime)FirstDay;
            DateTime Last = (DateTime)LastDay;
            PaintDayGraph(value, First.Day + " " + GetMonthString(First.Month) + " - " + Last.Day + " " + GetMonthString(Last.Month) + " " + Last.Year, true);
        }

        /**
        <summary>Paints the days of the month, numbered, under the month's name.</summary>
        */
        private void PaintMonthGraph(Graphics value)
        {
            DateTime First = (DateTime)FirstDay;
            PaintDayGraph(value, GetMonthString(First.Month) + " " + First.Year, false);
        }

        /**
        <summary>Paints one bar a day of PeriodicTaskCategories: the hours of the task categories not in
        ProjTaskCatIgnoreList stacked in their fill colours, on a scale of Endhour - Starthour hours.</summary>
        */
        private void PaintDayGraph(Graphics value, string Header, bool DayNames)
        {
            int Left = GraphLeftMargin + WeekYAxisWidth;
            int Right = this.Width - GraphRightMargin;
            int Bottom = this.Height - GraphBottomMargin - WeekFooterHeigt;
            int Height = Bottom - GraphTop;
            int Hours = Math.Max(1, Endhour - Starthour);
            if (PeriodicTaskCategories == null || PeriodicTaskCategories.Count == 0 || Height <= 0)
            {
                return;
            }
            float DayWidth = (float)(Right - Left) / PeriodicTaskCategories.Count;
            SolidBrush TextBrush = new SolidBrush((Color)GraphTextColor);
            pen.Color = (Color)GraphLineColor;
            value.FillRectangle(new SolidBrush((Color)GraphBackgroundColor), Left, GraphTop, Right - Left, Height);
            value.DrawString(Header, new System.Drawing.Font(this.Font.FontFamily, 12), TextBrush, HeadertextLeft, HeadertextTop);

            // A label and grid line every Step hours, at least 15 pixels apart.
            int Step = Math.Max(1, (Hours * 15 + Height - 1) / Height);
            for (int Hour = 0; Hour <= Hours; Hour += Step)
            {
                int y = Bottom - Height * Hour / Hours;
                if (GridlinesVisible)
                {
                    value.DrawLine(pen, Left, y, Right, y);
                }
                value.DrawString(Hour.ToString(), this.Font, TextBrush, GraphLeftMargin, y - 7);
            }
            for (int Day = 0; Day < PeriodicTaskCategories.Count; Day++)
            {
                float Top = Bottom;
                foreach (TaskCategory TaskCat in PeriodicTaskCategories[Day])
                {
                    if (GetIgnoreProjTaskPositions(TaskCat.Projectid, TaskCat.id) == -1)
                    {
                        float BarHeight = (float)(TaskCat.CPL[0].GetCalculatedValue() * Height / (Hours * 60));
                        Top = Top - BarHeight;
                        DrawRoundedRectangle(value, (int)(Left + DayWidth * Day + DayWidth * (100 - BarWidthPercent) / 200), (int)Top, (int)(DayWidth * BarWidthPercent / 100), (int)BarHeight, TaskCat.FillColor.GetColor(), TaskCat.LineColor.GetColor());
                    }
                }
                DateTime Date = ((DateTime)FirstDay).AddDays(Day);
                value.DrawString(DayNames ? GetDayString(((int)Date.DayOfWeek + 6) % 7).Substring(0, 3) : Date.Day.ToString(), this.Font, TextBrush, Left + DayWidth * Day, Bottom + 2);
            }
            value.DrawRectangle(pen, Left, GraphTop, Right - Left, Height);
        }

        /**
        <summary>The actual Paint method for the legend. This is displayed at the bottom of the control, where the Legend treeview
        exsists.</summary>
        <param name="value">Reference to the graphics context that will be drawn in.</param>
        */
        private void PaintLegend(Graphics value)
        {

        }

        /**
        <summary>The actual Paint method for the header. This is displayed at the top of the control however there is no immediate
        Header displayed in the application.</summary>
        <param name="value">Reference to the graphics context that will be drawn in.</param>
        */
        private void PaintHeader(Graphics value)
        {
            // Control and splitter colors are applied on every paint, after the graph is drawn.
            // The casts unbox the ValueType fields, so each must hold a Color before the first
            // paint.
            BackColor = (Color)ControlBackgroundColor;
            splitter1.BackColor = (Color)DarkBackGroundColor;
        }

        /**
        <summary>This method draws a rectangle with rounded edges.</summary>
        <param name="Graphics">References the graphics area where drawing will occur.</param>
        <param name="Top">The horizontal start of the square.</param>
        <param name="Left">The vertical start of the square.</param>
        <param name="Width">The width of the square.</param>
        <param name="Height">The height of the square.</param>
        <param name="FillColor">The color used to Fill the square.</param>
        <param name="LineColor">The color used to color the edges of the square.</param>
        */
        private void DrawRoundedRectangle(Graphics Graphics, int Top, int Left, int Width, int Height, ValueType FillColor, ValueType LineColor)
        {
            System.Drawing.Drawing2D.GraphicsPath gp = null;

            int Right, Bottom;
            // A round size of 1 gives corner arcs 2 pixels across, so the corners are only
            // slightly rounded.
            int roundsize = 1;

            // get the distances to the sides of the rectangle
            Right = Top + Width;
            // Top is used as the x origin and Left as the y origin throughout. For example, Top
            // 10, Left 20, Width 100 and Height 50 give Right 110 and Bottom 70, with straight
            // edges from x 11 to 109 and y 21 to 69.
            Bottom = Left + Height;

            // calculate the straight line segments of the rectangle
            int maxX = Right - roundsize;
            int maxY = Bottom - roundsize;
            int minY = Left + roundsize;
            int minX = Top + roundsize;
            int diameter = roundsize * 2;
            int rightMaxDiameter = Right - diameter;
            int bottomMaxDiameter = Bottom - diameter;

            gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.StartFigure();

            // The four corner arcs are added clockwise from the top-left, starting at 180, 270, 0
            // and 90 degrees. Each is joined by the straight edge to the next corner.
            gp.AddArc(Top, Left, diameter, diameter, 180, 90);
            gp.AddLine(minX, Left, maxX, Left);

            gp.AddArc(rightMaxDiameter, Left, diameter, diameter, 270, 90);
            gp.AddLine(Right,minY, Right, maxY);

            gp.AddArc(rightMaxDiameter, bottomMaxDiameter, diameter, diameter, 0, 90);
            gp.AddLine(maxX, Bottom, minX, Bottom);

            gp.AddArc(Top, bottomMaxDiameter, diameter, diameter, 90, 90);
            gp.AddLine(Top, maxY, Top, minY);

            gp.CloseFigure();
            // The path is filled first and then outlined, so the border line is drawn on top of
            // the fill.
            using (SolidBrush fillBrush = new SolidBrush((Color)FillColor))
                Graphics.FillPath(fillBrush, gp);
            using (Pen linePen = new Pen((Color)LineColor))
                Graphics.DrawPath(linePen, gp);
            gp.Dispose();
        }

        /**
        <summary>This method is used to check whether a project and task is in the list of ignored tasks, projects, and clients. </summary>
        <param name="ProjectId">The current selected project.</param>
        <param name="TaskCatId">The current selected task, either real or virtual weekend or holiday.</param>
        */
        private int GetIgnoreProjTaskPositions(int ProjectId, int TaskCatId)
        {
            // Linear search that returns the index of the first entry matching both the project ID
            // and the task category ID, or -1. The add paths below only add when this returns -1,
            // so each pair appears at most once.
            for (int i = 0; i < ProjTaskCatIgnoreList.Count; i++)
            {
                if (ProjTaskCatIgnoreList[i].projectid == ProjectId && ProjTaskCatIgnoreList[i].taskcategoryid == TaskCatId)
                {
                    return i;
                }
            }
            return -1;
        }

        /**
        <summary>Reserved for drawing the panel border and background; currently draws nothing. </summary>        
        */
        private void PaintBackground(Graphics value)
        {

        }

        /**
        <summary>This method applies changes to the velocity graph, when tasks are added or removed. There are three levels
        of tasks to remove or replace, the client, project, and the individual task category. Since tasks are represented in a 
        hierarchy, changes are applied to hierarchies of tasks as well, for example project level removes all the child tasks in the
        same project. One of the flaws in this program is that by TaskCategory weekdays or weekends are removed, but all are removed, 
        and this is not accounted for while checking. Since all or none of them will on the same day no conflicts occur.</summary>
        <param name="test">The sender of the event.</param>
        <param name="TreePathEvent">A pointer to the source of the click event on the legend.</param>
        */
        private void nodeCheckBox_Changed(object test, TreePathEventArgs TreePathEvent)
        {
            // Constant compared against the node's IsChecked to choose between the remove branch
            // and the add branch.
            Boolean Checked = true;

            Node LastNode = null;
            
            // Skips events raised while this handler is toggling the related parent and child
            // nodes itself. Without this, each programmatic toggle would run the whole update
            // again.
            if (this.IgnoreNodeCheckboxChanged == false)
            {
                try
                {
                    // The node whose box changed is the last element of its tree path.
                    LastNode = TreePathEvent.Path.FullPath[TreePathEvent.Path.FullPath.Length - 1] as Aga.Controls.Tree.Node;
                    
                    // If a task is checked, we remove it from the ignored list, while if a task is unchecked we add it to the ignored list.
                    int projpos = -1, clientpos = -1;
                    int Pos = -1, k;
                    int l;

                    // Checked means show, so matching pairs leave the ignore list; unchecked means
                    // hide, so pairs are added. The node level is read from its IDs: ClientID -1
                    // is the root, ProjectID -1 with TaskCatID -1 is a client, TaskCatID -1 alone
                    // is a project, and all three set is a single task category. The level tests
                    // exclude each other, so only one branch runs.
                    if (LastNode.IsChecked == Checked)
                    {
                        // Checking the root shows everything, so the whole ignore list is emptied,
                        // including pairs outside the current period.
                        if (LastNode.ClientID == -1)
                        {
                            // Clear the whole list
                            ProjTaskCatIgnoreList.Clear();
                        }

                        if (LastNode.ClientID != -1 && LastNode.ProjectID == -1 && LastNode.TaskCatID == -1)
                        {
                            // Remove all child project tasks in client
                            clientpos = GetClientPositionFromClientId(this.CompleteClientList, LastNode.ClientID);
                            if (clientpos != -1)
                            {
                                // The client's projects come from CompleteClientList but are
                                // looked up in ProjectHours. Projects with no entry for this
                                // period return -1 and are skipped.
                                for (int clientposcounter = 0; clientposcounter < CompleteClientList[clientpos].ProjectIdList.Count; clientposcounter++)
                                {
                                    projpos = GetProjectPositionFromProjectId(this.ProjectHours, CompleteClientList[clientpos].ProjectIdList[clientposcounter]);
                                    if (projpos != -1)
                                    {
                                        for (int projposcounter = 0; projposcounter < ProjectHours[projpos].TCL.Count; projposcounter++)
                                        {
                                            // Each lookup searches the list again, so removing an
                                            // entry and shifting later indexes cannot make the
                                            // next lookup miss.
                                            Pos = this.GetIgnoreProjTaskPositions(ProjectHours[projpos].id, ProjectHours[projpos].TCL[projposcounter].id);
                                            if (Pos != -1)
                                            {
                                                ProjTaskCatIgnoreList.RemoveAt(Pos);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (LastNode.ClientID != -1 && LastNode.ProjectID != -1 && LastNode.TaskCatID == -1)
                        {
                            // Remove all child tasks in the project
                            projpos = GetProjectPositionFromProjectId(this.ProjectHours, LastNode.ProjectID);
                            if (projpos != -1)
                            {
                                for (l = 0; l < ProjectHours[projpos].TCL.Count; l++)
                                {
                                    Pos = this.GetIgnoreProjTaskPositions(ProjectHours[projpos].id, ProjectHours[projpos].TCL[l].id);
                                    if (Pos != -1)
                                    {
                                        ProjTaskCatIgnoreList.RemoveAt(Pos);
                                    }
                                }
                            }
                        }

                        if (LastNode.ClientID != -1 && LastNode.ProjectID != -1 && LastNode.TaskCatID != -1)
                        {
                            // Remove the individual task of the project
                            Pos = this.GetIgnoreProjTaskPositions(LastNode.ProjectID, LastNode.TaskCatID);
                            if (Pos != -1)
                            {
                                ProjTaskCatIgnoreList.RemoveAt(Pos);
                            }
                        }
                    }
                    else
                    {
                        // Unchecking the root hides every project and category pair present in
                        // ProjectHours for the current period. Pairs already in the list are
                        // skipped.
                        if (LastNode.ClientID == -1)
                        {
                            // Add all projects and all project tasks in the list
                            for (int m_Counter = 0; m_Counter < this.ProjectHours.Count; m_Counter++)
                            {
                                for (int k_Counter = 0; k_Counter < this.ProjectHours[m_Counter].TCL.Count; k_Counter++)
                                {
                                    Pos = this.GetIgnoreProjTaskPositions(ProjectHours[m_Counter].id, ProjectHours[m_Counter].TCL[k_Counter].id);
                                    if (Pos == -1)
                                    {
                                        ProjTaskCatIgnoreList.Add(new ProjTaskCatIgnore(ProjectHours[m_Counter].id, ProjectHours[m_Counter].TCL[k_Counter].id));
                                    }
                                }
                            }
                        }

                        // Hides every category of every project that the client lists and that has
                        // hours in ProjectHours.
                        if (LastNode.ClientID != -1 && LastNode.ProjectID == -1 && LastNode.TaskCatID == -1)
                        {
                            // Add all child project tasks in client
                            clientpos = GetClientPositionFromClientId(this.CompleteClientList, LastNode.ClientID);
                            if (clientpos != -1)
                            {
                                for (int clientposcounter = 0; clientposcounter < CompleteClientList[clientpos].ProjectIdList.Count; clientposcounter++)
                                {
                                    projpos = GetProjectPositionFromProjectId(this.ProjectHours, CompleteClientList[clientpos].ProjectIdList[clientposcounter]);
                                    if (projpos != -1)
                                    {
                                        for (int projposcounter = 0; projposcounter < ProjectHours[projpos].TCL.Count; projposcounter++)
                                        {
                                            Pos = this.GetIgnoreProjTaskPositions(this.ProjectHours[projpos].id, this.ProjectHours[projpos].TCL[projposcounter].id);
                                            if (Pos == -1)
                                            {
                                                ProjTaskCatIgnoreList.Add(new ProjTaskCatIgnore(this.ProjectHours[projpos].id, this.ProjectHours[projpos].TCL[projposcounter].id));
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Hides every category that ProjectHours holds for this project.
                        if (LastNode.ClientID != -1 && LastNode.ProjectID != -1 && LastNode.TaskCatID == -1)
                        {
                            // Add all child tasks in the project
                            projpos = this.GetProjectPositionFromProjectId(this.ProjectHours, LastNode.ProjectID);
                            if (projpos != -1)
                            {
                                for (k = 0; k < this.ProjectHours[projpos].TCL.Count; k++)
                                {
                                    Pos = this.GetIgnoreProjTaskPositions(this.ProjectHours[projpos].id, this.ProjectHours[projpos].TCL[k].id);
                                    if (Pos == -1)
                                    {
                                        ProjTaskCatIgnoreList.Add(new ProjTaskCatIgnore(this.ProjectHours[projpos].id, this.ProjectHours[projpos].TCL[k].id));
                                    }
                                }
                            }
                        }

                        // A single category node adds just its own project and category pair.
                        if (LastNode.ClientID != -1 && LastNode.ProjectID != -1 && LastNode.TaskCatID != -1)
                        {
                            // Add the individual task of the project
                            Pos = this.GetIgnoreProjTaskPositions(LastNode.ProjectID, LastNode.TaskCatID);
                            if (Pos == -1)
                            {
                                ProjTaskCatIgnoreList.Add(new ProjTaskCatIgnore(LastNode.ProjectID, LastNode.TaskCatID));
                            }
                        }
                    }

                    // ProjectHours is rebuilt for the current date range before the legend is
                    // rebuilt from it below.
                    FillProjectHours();
                    // The guard is raised only while the legend toggles the nodes related to the
                    // clicked IDs. This keeps the resulting CheckStateChanged events from
                    // re-entering this handler, and the guard is lowered before the legend is
                    // rebuilt.
                    IgnoreNodeCheckboxChanged = true;
                    treeView1.ChangeCheckStatusOffNodesWithIds(LastNode.ClientID, LastNode.ProjectID, LastNode.TaskCatID, LastNode.CheckState);
                    IgnoreNodeCheckboxChanged = false;
                    treeView1.SetClientList(this.CompleteClientList, this.ProjectHours);

                    // Repaints at once so the graph shows the new visibility.
                    this.Refresh();
                }
                catch (Exception ex)
                {
                    IgnoreNodeCheckboxChanged = false;
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        #endregion
        #region TimeMethods

        /**
        <summary>Sets the view via date, day, week, or the entire month.</summary>
        <param name="datetype">Either DateViewType.Day, Week, or Month.</param>
        <param name="viewtype">Either Velocity or Project view.</param>
        */
        public void SetViewType(DateViewType datetype, int viewtype)
        {
            // Only stores the modes. Dates are not recomputed here, so SetDate must follow for the
            // new mode to pick its week or month range.
            Datetype = datetype;
            ViewType = viewtype;
        }

        /**
        <summary>Sets the view to a specific week or month. </summary>
        <param name="datetime">The date to view, it is a DateTime variable in a wrapper object.</param>
        */
        public void SetDate(ValueType datetime)
        {
            // The range depends on Datetype, so SetViewType must run first. Other view types leave
            // the dates, hours and legend unchanged.
            switch (Datetype)
            {
                case DateViewType.Week:
                    {
                        // Week view takes its first and last day from the given date, with the
                        // last day depending on NumberDaysVisible.
                        FirstDay = GetFirstDayOfWeek(datetime);
                        LastDay = GetLastDayOfWeek(datetime, this.NumberDaysVisible);
                        FillProjectHours();
                        this.treeView1.SetClientList(this.CompleteClientList, this.ProjectHours);
                        break;
                    }
                case DateViewType.Month:
                    {
                        // Month view hands the date range to SetMonthBeginAndEndDate before the
                        // same fill and legend rebuild as the week path.
                        SetMonthBeginAndEndDate(datetime);                        
                        FillProjectHours();
                        this.treeView1.SetClientList(this.CompleteClientList, this.ProjectHours);
                        break;
                    }
            }
        }

        /**
        <summary>The first day of the week (Monday, or Sunday by StartDayofweek) on or before the date.</summary>
        */
        private ValueType GetFirstDayOfWeek(ValueType Date)
        {
            DateTime Day = ((DateTime)Date).Date;
            int Start = StartDayofweek == DataStructures.Enums.DayOfWeek.Sunday ? 0 : 1;
            return Day.AddDays(-(((int)Day.DayOfWeek - Start + 7) % 7));
        }

        private ValueType GetLastDayOfWeek(ValueType Date, int NumberOfDays)
        {
            return ((DateTime)GetFirstDayOfWeek(Date)).AddDays(NumberOfDays - 1);
        }

        /**
        <summary>Sets FirstDay and LastDay to the first and last day of the date's month.</summary>
        */
        private void SetMonthBeginAndEndDate(ValueType Date)
        {
            DateTime Day = (DateTime)Date;
            FirstDay = new DateTime(Day.Year, Day.Month, 1);
            LastDay = new DateTime(Day.Year, Day.Month, 1).AddMonths(1).AddDays(-1);
        }

        /**
        <summary>Rebuilds ProjectHours, every project with every task category holding its minutes in the
        period as the calculated value of CPL[0], and PeriodicTaskCategories, for each day of the period
        the task categories worked on that day with that day's minutes in CPL[0].</summary>
        */
        private void FillProjectHoursWithDays(ValueType FirstDay, ValueType LastDay)
        {
            DateTime First = ((DateTime)FirstDay).Date;
            int NumberOfDays = ((DateTime)LastDay).Date.Subtract(First).Days + 1;
            ProjectHours = new ProjectList();
            PeriodicTaskCategories = new TaskCategoryListList();
            foreach (Project Proj in CompleteProjectList)
            {
                Project Hours = Proj.Clone() as Project;
                foreach (TaskCategory TaskCat in Hours.TCL)
                {
                    TaskCat.CPL = NewTotalHours();
                }
                ProjectHours.Add(Hours);
            }
            for (int i = 0; i < NumberOfDays; i++)
            {
                PeriodicTaskCategories.Add(new TaskCategoryList());
            }
            foreach (Task task in CompleteTaskList)
            {
                int Day = new DateTime(task.StartDateTime.Year, task.StartDateTime.Month, task.StartDateTime.Day).Subtract(First).Days;
                int ProjPos = GetProjectPositionFromProjectId(ProjectHours, task.Projectid);
                int CatPos = ProjPos == -1 ? -1 : GetTaskCategoryPosition(task.Projectid, task.Categoryid, ProjectHours[ProjPos].TCL);
                if (Day < 0 || Day >= NumberOfDays || CatPos == -1)
                {
                    continue;
                }
                int Minutes = (task.EndDateTime.Hour * 60 + task.EndDateTime.Minute) - (task.StartDateTime.Hour * 60 + task.StartDateTime.Minute);
                TaskCategory TaskCat = ProjectHours[ProjPos].TCL[CatPos];
                TaskCat.CPL[0].AddValueToCalculatedValue(Minutes);
                int DayPos = GetTaskCategoryPosition(task.Projectid, task.Categoryid, PeriodicTaskCategories[Day]);
                if (DayPos == -1)
                {
                    DayPos = PeriodicTaskCategories[Day].Count;
                    PeriodicTaskCategories[Day].Add(new TaskCategory(TaskCat));
                    PeriodicTaskCategories[Day][DayPos].CPL = NewTotalHours();
                }
                PeriodicTaskCategories[Day][DayPos].CPL[0].AddValueToCalculatedValue(Minutes);
            }
        }

        private CustomPropertyList NewTotalHours()
        {
            CustomPropertyList TotalHours = new CustomPropertyList();
            TotalHours.Add(new CustomProperty("Total Hours", TotalHoursVariableName, CustomPropertyTypes.Integer, CustomPropertyDisplayString.HourMin, 0.0));
            return TotalHours;
        }

        /**
        <summary>After the data has been received from the database. Call this method to set up a container for the data.Some of the variables are not stored in here, because 
        sometimes they change simultaneously, such as dates on the calendar and hours worked. </summary>        
        */
        public void FillProjectHours()
        {
            // Only week and month views fill hours; any other Datetype leaves ProjectHours as it
            // was.
            if (Datetype == DateViewType.Month || Datetype == DateViewType.Week)
            {
                FillProjectHoursWithDays(FirstDay, LastDay);
            }
        }

        /**
        <summary>Reserved for changing the view to the previous time period, week or month; currently does nothing. </summary>        
        */
        public void PreviousTimePeriod()
        {
        }

        /**
        <summary>Reserved for changing the view to the next time period, week or month; currently does nothing. </summary>        
        */
        public void NextTimePeriod()
        {
        }

        /**
        <summary>Stores the client, project and task information that was loaded.</summary>
        <param name="ClientList">Client information for this user.</param>
        <param name="ProjectList">Project information for this user.</param>
        <param name="TaskList">Task information for this user.</param>
        */
        public void SetProjectData(ClientList ClientList, ProjectList ProjectList, TaskList TaskList)
        {
            // A null argument keeps the list stored before, so a caller can replace one list at a
            // time.
            if (ClientList != null)
                this.CompleteClientList = ClientList;

            if (ProjectList != null)
                CompleteProjectList = ProjectList;

            if (TaskList != null)
                CompleteTaskList = TaskList;

            // Hours are built only once both project and task lists have been provided.
            if (this.CompleteProjectList != null && this.CompleteTaskList != null)
            {
                FillProjectHours();                
            }
            if (CompleteClientList != null && this.CompleteClientList != null)
            {
                this.treeView1.SetClientList(this.CompleteClientList, this.ProjectHours);
            }
        }

        /**
        <summary>Reserved for adding the total time field to the legend; currently does nothing.</summary>
        <param name="PList">Project list.</param>
        <param name="TList">Task list.</param>
        */
        private void AddTotalTime(ProjectList PList, TaskList TList)
        {      
            
        }
        #endregion

        #region Helpermethods
        /**
        <summary>Gets the position of the command with the command name in the CustomPropertyList.</summary>
        <param name="CommandName">The command name to search for.</param>
        <param name="CustomPropList">The list of command-custom property pairs.</param>
        */
        private int GetPositionFromCommandName(string CommandName, CustomPropertyList CustomPropList)
        {
            // Exact, case-sensitive string comparison. Returns the first matching index or -1.
            for (int i = 0; i < CustomPropList.Count; i++)
            {
                if (CommandName == CustomPropList[i].Command)
                {
                    return i;
                }
            }
            return -1;
        }

        /**
        <summary>Gets the position of the task category with the given project and task category ID in the list.</summary>
        <param name="projectid">The ID of the project the task category belongs to.</param>
        <param name="taskcatid">The ID of the task category.</param>
        <param name="taskcatlist">The task category list to search.</param>
        */
        private int GetTaskCategoryPosition(int projectid, int taskcatid, TaskCategoryList taskcatlist)
        {
            // A category matches only when both its project ID and its own ID match, so the same
            // category ID under another project is not returned.
            for (int i = 0; i < taskcatlist.Count; i++)
            {
                if (taskcatlist[i].Projectid == projectid && taskcatlist[i].id == taskcatid)
                {
                    return i;
                }
            }
            return -1;
        }


        /**
        <summary>The project list contains all of the projects that will be displayed
        in the graph. This method converts from a project ID to its position to
        get ProjectName, Description, etc./</summary>
        <param name="ProjList">The project list to search for project ids.</param>
        <param name="projectid">The ID of the project to convert.</param>
        */
        private int GetProjectPositionFromProjectId(ProjectList ProjList, int projectid)
        {
            // Returns a position in the given list, not an ID. The handler uses it to index
            // ProjectHours, and -1 means the project is not in that list.
            for (int i = 0; i < ProjList.Count; i++)
            {
                if (ProjList[i].id == projectid)
                {
                    return i;
                }
            }
            return -1;
        }

        /**
        <summary>The client list contains all of the clients that will be displayed
        in the graph. This method converts from a client ID to its position to
        get ClientName./</summary>
        <param name="CList">The client list to search for client ids.</param>
        <param name="clientid">The ID of the client to convert.</param>
        */
        private int GetClientPositionFromClientId(ClientList CList, int clientid)
        {
            // Linear search that returns the first client with the ID, or -1 when none matches.
            for (int i = 0; i < CList.Count; i++)
            {
                if (CList[i].id == clientid)
                {
                    return i;
                }
            }
            return -1;
        }

        /**
        <summary>Converts from an integer to the day.</summary>
        <param name="DayOfWeek">The day of the week to convert to a string.</param>
        */
        private string GetDayString(int DayOfWeek)
        {
            // Index 0 is Monday and 6 is Sunday, unlike System.DayOfWeek where 0 is Sunday.
            // Out-of-range values fall through to the default result.
            switch (DayOfWeek)
            {
                case 0:
                    return "Monday";
                case 1:
                    return "Tuesday";
                case 2:
                    return "Wednesday";
                case 3:
                    return "Thursday";
                case 4:
                    return "Friday";
                case 5:
                    return "Saturday";
                case 6:
                    return "Sunday";
                default:
                    return "*";
            }
        }

        #endregion

        #region Menu Item Code

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The splitter is added before the legend, both docked at the bottom, so the legend docks
        /// first against the bottom edge and the splitter sits directly above it as its resize
        /// handle. At the design size of 460 pixels, the legend is 84 high at y 376 and the
        /// splitter 3 high at y 373.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.treeView1 = new IxlaVo.ProgramName1.Objects.Controls.LegendTreeviewControl();
            this.SuspendLayout();
            this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 373);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(450, 3);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.treeView1.Location = new System.Drawing.Point(0, 376);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(450, 84);
            this.treeView1.TabIndex = 0;
            this.treeView1.nodeCheckBox.CheckStateChanged += new System.EventHandler<Aga.Controls.Tree.TreePathEventArgs>(this.nodeCheckBox_Changed);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.treeView1);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(450, 460);
            this.Name = "GraphicalDateControl";
            this.Size = new System.Drawing.Size(450, 460);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphicalDateControl_Paint);
            this.Resize += new System.EventHandler(this.GraphicalDateControl_Resize);
            this.ResumeLayout(false);

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
 
        #endregion

        /// <summary>
        /// The header step runs last and only sets the control and splitter colors, which apply on
        /// later paints.
        /// </summary>
        private void GraphicalDateControl_Paint(object sender, PaintEventArgs e)
        {
            PaintBackground(e.Graphics);
            PaintGraph(e.Graphics);
            PaintLegend(e.Graphics);
            PaintHeader(e.Graphics);
        }
       
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Height minus the splitter top is the space taken by splitter and legend, plus the
            // gap to the graph. At the design size, 460 minus 373 leaves 87 pixels, and a gap of
            // 10 would give a bottom margin of 97.
            GraphBottomMargin = this.Height - splitter1.Top + LegendGraphDistance;
            this.Refresh();
        }        

        private void GraphicalDateControl_Resize(object sender, EventArgs e)
        {
            // A width of 0 leaves the legend width unlimited. The height cap keeps GraphTop plus
            // GraphMinHeight free for the graph, so with a height of 460, GraphTop 20 and
            // GraphMinHeight 100, the legend can grow to at most 340 pixels.
            Size MaxLegendSize = new Size(0, this.Height - (GraphTop + GraphMinHeight));
            treeView1.MaximumSize = MaxLegendSize;
            // Same margin formula as for a splitter move, since a resize can shift the splitter as
            // well.
            GraphBottomMargin = this.Height - splitter1.Top + LegendGraphDistance;
            if (DontRefreshonResize == false)
                this.Refresh();
        }

        #endregion    
    }
}
