/*
 * The part of TaskManager that adds tasks, finds them by time, and stops the running task. A task
 * covers its day from its start up to (not including) its end, so one task may start where the
 * last one ended.
 */
using System;
using IxlaVo.ProgramName1.Objects.DataStructures;

namespace IxlaVo.ProgramName1.Objects {
    public partial class TaskManager {
        /// <summary>
        /// The smallest task a stopped running task becomes, in minutes, as on the calendar.
        /// </summary>
        private const int RunningTaskMinimumMinutes=15;
        private static bool IsSameDay(PrememberDateTime a,PrememberDateTime b) {
            return a.Year==b.Year && a.Month==b.Month && a.Day==b.Day;
        }
        private static int MinuteOfDay(PrememberDateTime t) {
            return t.Hour*60+t.Minute;
        }
        /// <summary>
        /// Orders two moments by year, month, day, hour and minute.
        /// </summary>
        private static int Compare(PrememberDateTime a,PrememberDateTime b) {
            int ret=a.Year.CompareTo(b.Year);
            if(ret==0) ret=a.Month.CompareTo(b.Month);
            if(ret==0) ret=a.Day.CompareTo(b.Day);
            if(ret==0) ret=MinuteOfDay(a).CompareTo(MinuteOfDay(b));
            return ret;
        }
        public int AddTask(IxlaVo.ProgramName1.Objects.DataStructures.Task Task) {
            int ret=LocalDatabase.InsertTask(Task);
            return ret;
        }
        /// <summary>
        /// The task of the same day that covers the moment, or null.
        /// </summary>
        public IxlaVo.ProgramName1.Objects.DataStructures.Task GetTaskAtTime(PrememberDateTime Time) {
            TaskList tasks=LocalDatabase.GetTasks();
            foreach(IxlaVo.ProgramName1.Objects.DataStructures.Task task in tasks) {
                if(IsSameDay(task.StartDateTime,Time) && MinuteOfDay(task.StartDateTime)<=MinuteOfDay(Time) && MinuteOfDay(Time)<MinuteOfDay(task.EndDateTime)) {
                    return task;
                }
            }
            return null;
        }
        /// <summary>
        /// The task of the same day that starts first at or after the moment, or null.
        /// </summary>
        public IxlaVo.ProgramName1.Objects.DataStructures.Task GetNearestLaterTask(PrememberDateTime Time) {
            IxlaVo.ProgramName1.Objects.DataStructures.Task ret=null;
            foreach(IxlaVo.ProgramName1.Objects.DataStructures.Task task in LocalDatabase.GetTasks()) {
                if(IsSameDay(task.StartDateTime,Time) && MinuteOfDay(task.StartDateTime)>=MinuteOfDay(Time) && (ret==null || MinuteOfDay(task.StartDateTime)<MinuteOfDay(ret.StartDateTime))) {
                    ret=task;
                }
            }
            return ret;
        }
        /// <summary>
        /// The task of the same day that ends last at or before the moment, or null.
        /// </summary>
        public IxlaVo.ProgramName1.Objects.DataStructures.Task GetNearestEalierTask(PrememberDateTime Time) {
            IxlaVo.ProgramName1.Objects.DataStructures.Task ret=null;
            foreach(IxlaVo.ProgramName1.Objects.DataStructures.Task task in LocalDatabase.GetTasks()) {
                if(IsSameDay(task.StartDateTime,Time) && MinuteOfDay(task.EndDateTime)<=MinuteOfDay(Time) && (ret==null || MinuteOfDay(task.EndDateTime)>MinuteOfDay(ret.EndDateTime))) {
                    ret=task;
                }
            }
            return ret;
        }
        /// <summary>
        /// The tasks that start between the two moments, both included; never null.
        /// </summary>
        public TaskList GetTasks(PrememberDateTime BeginTime,PrememberDateTime EndTime) {
            TaskList ret=new TaskList();
            foreach(IxlaVo.ProgramName1.Objects.DataStructures.Task task in LocalDatabase.GetTasks()) {
                if(Compare(task.StartDateTime,BeginTime)>=0 && Compare(task.StartDateTime,EndTime)<=0) {
                    ret.Add(task);
                }
            }
            return ret;
        }
        /// <summary>
        /// As the other time-range overload, narrowed to one project and task category.
        /// </summary>
        public TaskList GetTasks(PrememberDateTime BeginTime,PrememberDateTime EndTime,int ProjId,int TaskCatid) {
            TaskList ret=this.GetTasks(BeginTime,EndTime);
            ret.RemoveAll(task => task.Projectid!=ProjId || task.Categoryid!=TaskCatid);
            return ret;
        }
        /// <summary>
        /// Ends the running task now, rounded to a quarter hour and at least a quarter hour after
        /// its start, but no later than the end of its day or the start of the next task, and
        /// stores it. Nothing happens when no task runs.
        /// </summary>
        public void StopCurrentRunningTask() {
            if(RunningTask==null) {
                return;
            }
            PrememberDateTime Now=new PrememberDateTime(DateTime.Now);
            PrememberDateTime End=new PrememberDateTime(RunningTask.StartDateTime);
            int EndMinute;
            if(IsSameDay(Now,RunningTask.StartDateTime)) {
                EndMinute=Now.Hour*60+this.ConvertMinuteToNearest15(Now.Minute);
            }
            else {
                EndMinute=24*60;
            }
            EndMinute=Math.Max(EndMinute,MinuteOfDay(RunningTask.StartDateTime)+RunningTaskMinimumMinutes);
            EndMinute=Math.Min(EndMinute,24*60);
            IxlaVo.ProgramName1.Objects.DataStructures.Task Next=this.GetNearestLaterTask(RunningTask.StartDateTime);
            if(Next!=null) {
                EndMinute=Math.Min(EndMinute,MinuteOfDay(Next.StartDateTime));
            }
            End.Hour=EndMinute/60;
            End.Minute=EndMinute%60;
            RunningTask.EndDateTime=End;
            if(EndMinute>MinuteOfDay(RunningTask.StartDateTime)) {
                LocalDatabase.InsertTask(RunningTask);
            }
            RunningTask=null;
        }
    }
}
