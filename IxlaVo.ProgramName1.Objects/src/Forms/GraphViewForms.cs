/*
 * The View > Week and View > Month windows: a GraphicalDateControl with its legend, showing the hours
 * of each day of one week or one month by task category. UpdateData hands it new lists (null keeps
 * a list) and repaints it.
 */
using System;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace IxlaVo.ProgramName1.Objects.Forms
{
    public class GraphViewForm : Form
    {
        protected GraphicalDateControl Graph;

        public GraphViewForm(string Title, MainConfiguration MainConfig, TimeNotation TimeNotation, int Starthour, int Endhour, DateViewType DateViewType, ClientList ClientList, ProjectList ProjectList, TaskList TaskList, ValueType Date)
        {
            Text = Title;
            Graph = new GraphicalDateControl();
            Graph.Dock = DockStyle.Fill;
            ClientSize = Graph.Size;
            Controls.Add(Graph);
            Graph.SetConfiguration(MainConfig);
            Graph.SetTimeNotation(TimeNotation);
            Graph.SetHours(Starthour, Endhour);
            Graph.SetProjectData(ClientList, ProjectList, TaskList);
            Graph.SetViewType(DateViewType, 0);
            Graph.SetDate(Date);
        }

        public void UpdateData(ClientList ClientList, ProjectList ProjectList, TaskList TaskList)
        {
            Graph.SetProjectData(ClientList, ProjectList, TaskList);
            Graph.Refresh();
        }

        public void SetTimeNotation(TimeNotation TimeNotation)
        {
            Graph.SetTimeNotation(TimeNotation);
            Graph.Refresh();
        }
    }

    public class WeekViewForm : GraphViewForm
    {
        public WeekViewForm(MainConfiguration MainConfig, TimeNotation TimeNotation, ClientList ClientList, ProjectList ProjectList, TaskList TaskList, ValueType FirstDayOfWeek, int Starthour, int Endhour)
            : base("Week", MainConfig, TimeNotation, Starthour, Endhour, DateViewType.Week, ClientList, ProjectList, TaskList, FirstDayOfWeek)
        {
        }
    }

    public class MonthViewForm : GraphViewForm
    {
        public MonthViewForm(MainConfiguration MainConfig, int Hours, TimeNotation TimeNotation, ClientList ClientList, ProjectList ProjectList, TaskList TaskList, ValueType Date)
            : base("Month", MainConfig, TimeNotation, 0, Hours, DateViewType.Month, ClientList, ProjectList, TaskList, Date)
        {
        }
    }
}
