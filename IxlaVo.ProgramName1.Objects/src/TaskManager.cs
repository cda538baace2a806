/*
 * Wraps a Database object and forwards reads, inserts, updates, deletes and saves of clients,
 * projects, task categories and tasks to it, adding only a few rules of its own. StartTask rounds
 * the current time to a quarter hour, declines if GetTaskAtTime returns something for that moment,
 * and otherwise keeps the new task in RunningTask. The totalling methods subtract start from end
 * in minutes of the day and split the sum into hours and minutes. RunningTask and the database are
 * the only shared state; any running task is stopped before each start attempt and again on
 * Dispose.
 */
using System;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Forms;
namespace IxlaVo.ProgramName1.Objects {
    public partial class TaskManager:IDisposable {
        /// <summary>
        /// The task started by StartTask; it stays null until a start succeeds and is stopped
        /// through ReleaseRunningTask when the object is disposed.
        /// </summary>
        private IxlaVo.ProgramName1.Objects.DataStructures.Task RunningTask;
        /// <summary>
        /// Every public method reads or writes through this store, so the instance must be built
        /// with a usable Database.
        /// </summary>
        private Database LocalDatabase;
        public TaskManager (IxlaVo.ProgramName1.Objects.Database DB) {
            this.LocalDatabase=DB;
        }
        private void ReleaseRunningTask() {
            StopCurrentRunningTask();
        }
        public bool DoesTaskCategoryExists(int ProjectID,int TaskCategoryID) {
            bool Exists=LocalDatabase.DoesTaskCategoryExists(ProjectID,TaskCategoryID);
            return Exists;
        }
        public ProjectList GetAllProjects() {
            ProjectList Ret=LocalDatabase.GetProjects();
            return Ret;
        }
        public IxlaVo.ProgramName1.Objects.DataStructures.TaskCategoryList GetTaskCategorys(int ProjectId) {
            IxlaVo.ProgramName1.Objects.DataStructures.TaskCategoryList cats=LocalDatabase.GetTaskCategorys(ProjectId);
            return cats;
        }
        /// <summary>
        /// Only Hour and Minute of each task are used, so dates are ignored. For example, tasks
        /// 9:00 to 10:30 and 13:15 to 14:00 give 90 + 45 = 135 minutes, returned as 2 hours 15
        /// minutes.
        /// </summary>
        public PrememberDateTime GetTotalTimeSpendOnProject(PrememberDateTime BeginTime,PrememberDateTime EndTime) {
            int ctr;
            int TotalLength=0;
            int Hour=0;
            TaskList tasks=null;
            // The loop reads Count directly, so this overload of GetTasks must return a list, not
            // null.
            tasks=this.GetTasks(BeginTime,EndTime);
            for(ctr=0;ctr<tasks.Count; ctr++) {
                TotalLength=TotalLength+((tasks[ctr].EndDateTime.Hour*60+tasks[ctr].EndDateTime.Minute)-(tasks[ctr].StartDateTime.Hour*60+tasks[ctr].StartDateTime.Minute));
            }
            int TotalMinutes=TotalLength;
            // Counts whole hours by taking away 60 at a time; a total of 59 or less, including a
            // negative one, leaves Hour at 0.
            while(TotalMinutes >59) {
                Hour=Hour+1;
                TotalMinutes=TotalMinutes-60;
            }
            // Subtracting the hours gives the same remainder as TotalMinutes, so TotalLength now
            // holds the leftover minutes.
            TotalLength=TotalLength-Hour*60;
            // The date fields are fixed; only Hour and Minute carry the length.
            PrememberDateTime length=new PrememberDateTime(2009,1,1,Hour,TotalLength);
            return length;
        }
        /// <summary>
        /// Same arithmetic as the whole-period total, but only for tasks in the given project and
        /// task category.
        /// </summary>
        public PrememberDateTime GetTimeSpendOnTaskCategory(PrememberDateTime BeginTime,PrememberDateTime EndTime,int ProjId, int TaskCatid) {
            int ctr;
            int TotalLength=0;
            int Hour=0;
            TaskList tasks=null;
            tasks=this.GetTasks(BeginTime,EndTime,ProjId,TaskCatid);
            for(ctr=0;ctr<tasks.Count; ctr++) {
                TotalLength=TotalLength+((tasks[ctr].EndDateTime.Hour*60+tasks[ctr].EndDateTime.Minute)-(tasks[ctr].StartDateTime.Hour*60+tasks[ctr].StartDateTime.Minute));
            }
            int TotalMinutes=TotalLength;
            while(TotalMinutes >59) {
                Hour=Hour+1;
                TotalMinutes=TotalMinutes-60;
            }
            TotalLength=TotalLength-Hour*60;
            PrememberDateTime length=new PrememberDateTime(2009,1,1,Hour,TotalLength);
            return length;
        }
        /// <summary>
        /// ShowDialog blocks until the configuration form closes, and the form gets the same
        /// Database instance used here.
        /// </summary>
        public void ShowDBManager() {
            DatabaseConfigurationForm dmanager=null;
            dmanager=new DatabaseConfigurationForm(this.LocalDatabase);
            dmanager.ShowDialog();
        }
        /// <summary>
        /// Returns true only when a new RunningTask was created. A task that is already running is
        /// stopped first, even if this call then returns false.
        /// </summary>
        public bool StartTask(int Projectid,int TaskCategoryid) {
            IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime Start;
            bool ret;
            IxlaVo.ProgramName1.Objects.DataStructures.TaskCategory TaskCat=null;
            if(this.RunningTask!=null) {
                this.StopCurrentRunningTask();
            }
            Start=new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime(DateTime.Now);
            // A result of 60 cannot be stored as a minute, so it moves to the next hour. For
            // example, 10:53 stays 10:45, but 10:54 becomes 11:00.
            int RoundedMinute=this.ConvertMinuteToNearest15(Start.Minute);
            if(RoundedMinute==60) {
                Start.Hour=Start.Hour+1;
                Start.Minute=0;
            }
            else {
                Start.Minute=RoundedMinute;
            }
            // A copy of the rounded start is passed in; a non-null result means no task is
            // started.
            if(this.GetTaskAtTime(new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime(Start))!=null) {
                ret=false;
            }
            else {
                // The category must exist in the project; otherwise false is returned and
                // RunningTask is not set.
                TaskCat=this.GetTaskCategory(Projectid,TaskCategoryid);
                if(TaskCat!=null) {
                    // The new task takes the category name and a copy of the rounded start, with
                    // null as the last argument.
                    RunningTask=new IxlaVo.ProgramName1.Objects.DataStructures.Task(Projectid,TaskCategoryid,-1,TaskCat.Name,"",new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime(Start),null);
                    ret=true;
                }
                else {
                    ret=false;
                }
            }
            return ret;
        }
        public int ConvertMinuteToNearest15(int Minute) {
            int Ret=this.ConvertMinuteToNearestXMinutes(Minute,15);
            return Ret;
        }
        /// <summary>
        /// Tests windows [lower, lower+XMinutes] from 0 upward and returns whichever end the minute
        /// falls closer to. With 15, Half1 is 7 and Half2 is 8, so 0 to 8 give 0, 9 to 15 give 15,
        /// 52 and 53 give 45, and 54 gives 60.
        /// </summary>
        public int ConvertMinuteToNearestXMinutes(int Minute,int XMinutes) {
            int ret;
            // Steps wider than an hour, and steps of 0 or 1 (which make a half zero), always yield
            // 0.
            if(XMinutes >60) {
                ret=0;
            }
            else {
                int lower=0;
                int high=XMinutes;
                int Half1=XMinutes/2;
                int Half2=XMinutes-Half1;
                int ctr=0;
                if(Half1==0 || Half2==0) {
                    ret=0;
                }
                else {
                    ret=0;
                    // For a step of 15 the loop tries five windows, with lower from 0 to 60; a
                    // minute that matches none of them keeps the 0 set above.
                    for(ctr=0 ;ctr<61;ctr=ctr+XMinutes) {
                        if(Minute >=lower && Minute<=lower+Half2) {
                            ret=lower;
                            break;
                        }
                        else if(Minute >=lower+Half1 && Minute<=high) {
                            ret=high;
                            break;
                        }
                        else {
                            lower=lower+XMinutes;
                            high=high+XMinutes;
                        }
                    }
                }
            }
            return ret;
        }
        public int AddProject(IxlaVo.ProgramName1.Objects.DataStructures.Project Project) {
            int ret=LocalDatabase.InsertProject(Project);
            return ret;
        }
        public int AddTaskCategory(int Projectid,IxlaVo.ProgramName1.Objects.DataStructures.TaskCategory TaskCategory) {
            int ret=LocalDatabase.InsertTaskCategory(Projectid,TaskCategory);
            return ret;
        }
        public int AddTaskCategory(IxlaVo.ProgramName1.Objects.DataStructures.TaskCategory TaskCategory) {
            int ret=LocalDatabase.InsertTaskCategory(TaskCategory);
            return ret;
        }
        public void SaveClients() {
            this.LocalDatabase.SaveClientList();
        }
        public void SaveProjectAndTaskCategories() {
            this.LocalDatabase.SaveProjectList();
        }
        public void SaveTasks() {
            this.LocalDatabase.SaveTaskList();
        }
        public IxlaVo.ProgramName1.Objects.DataStructures.TaskCategory GetTaskCategory(int ProjectID,int TaskCategoryID) {
            IxlaVo.ProgramName1.Objects.DataStructures.TaskCategory cat=LocalDatabase.GetTaskCategory(ProjectID,TaskCategoryID);
            return cat;
        }
        /// <summary>
        /// Works like the period totals but for a single task, and returns the length with all date
        /// fields set to zero.
        /// </summary>
        public IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime GetTimeLengthTask(IxlaVo.ProgramName1.Objects.DataStructures.Task task) {
            int Hour=0;
            int TotalLength=(task.EndDateTime.Hour*60+task.EndDateTime.Minute)-(task.StartDateTime.Hour*60+task.StartDateTime.Minute);
            int TotalMinutes=TotalLength;
            while(TotalMinutes >59) {
                Hour=Hour+1;
                TotalMinutes=TotalMinutes-60;
            }
            TotalLength=TotalLength-Hour*60;
            IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime length=new IxlaVo.ProgramName1.Objects.DataStructures.PrememberDateTime(0,0,0,Hour,TotalLength);
            return length;
        }
        public int GetNumberOfProjects() {
            IxlaVo.ProgramName1.Objects.DataStructures.ProjectList Projects=null;
            Projects=GetAllProjects();
            int Ret;
            // A null list from the store counts as no projects instead of throwing.
            if(Projects!=null) {
                Ret=Projects.Count;
            }
            else {
                Ret=0;
            }
            return Ret;
        }
        public int GetNumberOfTaskCategorys(int ProjectId) {
            IxlaVo.ProgramName1.Objects.DataStructures.TaskCategoryList Cats=null;
            Cats=GetTaskCategorys(ProjectId);
            int Ret;
            if(Cats!=null) {
                Ret=Cats.Count;
            }
            else {
                Ret=0;
            }
            return Ret;
        }
        /// <summary>
        /// The project record goes first, then every task stored under its id, so no tasks are left
        /// pointing at it.
        /// </summary>
        public void DeleteProject(int Projectid) {
            LocalDatabase.DeleteProject(Projectid);
            LocalDatabase.DeleteTasks(Projectid);
        }
        /// <summary>
        /// Removes the category, then only the tasks that have both this project id and this
        /// category id.
        /// </summary>
        public void DeleteTaskCategory(int Projectid,int TaskCatid) {
            LocalDatabase.DeleteTaskCategory(Projectid,TaskCatid);
            LocalDatabase.DeleteTasks(Projectid,TaskCatid);
        }
        public IxlaVo.ProgramName1.Objects.DataStructures.TaskList GetAllTasks() {
            IxlaVo.ProgramName1.Objects.DataStructures.TaskList tasks=LocalDatabase.GetTasks();
            return tasks;
        }
        /// <summary>
        /// Returns the same result as GetAllTasks; the overloads with time bounds narrow the list.
        /// </summary>
        public IxlaVo.ProgramName1.Objects.DataStructures.TaskList GetTasks() {
            IxlaVo.ProgramName1.Objects.DataStructures.TaskList tasks=LocalDatabase.GetTasks();
            return tasks;
        }
        /// <summary>
        /// Runs through its checks in order and returns false at the first one that fails, so a
        /// task needs a non-empty title, both times, and project and category ids other than -1.
        /// </summary>
        public bool IsvalidTask(IxlaVo.ProgramName1.Objects.DataStructures.Task Task) {
            bool ret;
            if(Task==null) {
                ret=false;
            }
            else {
                if(Task.Title==null) {
                    ret=false;
                }
                else {
                    if(Task.StartDateTime==null) {
                        ret=false;
                    }
                    else {
                        if(Task.EndDateTime==null) {
                            ret=false;
                        }
                        else {
                            if(Task.Categoryid==-1 || Task.Projectid==-1) {
                                ret=false;
                            }
                            else {
                                if(Task.Title.Length==0) {
                                    ret=false;
                                }
                                else {
                                    if(Task.StartDateTime.Year!=Task.EndDateTime.Year || Task.StartDateTime.Month!=Task.EndDateTime.Month|| Task.StartDateTime.Day!=Task.EndDateTime.Day) {
                                        ret=false;
                                    }
                                    else {
                                        if(Task.StartDateTime.Hour==Task.EndDateTime.Hour&& Task.StartDateTime.Minute==Task.EndDateTime.Minute) {
                                            ret=false;
                                        }
                                        else {
                                            // Compares minutes of the day, so the end may not
                                            // come before the start.
                                            if((Task.StartDateTime.Hour*60+Task.StartDateTime.Minute)>(Task.EndDateTime.Hour*60+Task.EndDateTime.Minute)) {
                                                ret=false;
                                            }
                                            else {
                                                ret=true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }
        public void DeleteTask(int Taskid) {
            this.LocalDatabase.DeleteTask(Taskid);
        }
        public void EditTask(IxlaVo.ProgramName1.Objects.DataStructures.Task Task) {
            LocalDatabase.UpdateTask(Task);
        }
        public void EditTaskCategory(IxlaVo.ProgramName1.Objects.DataStructures.TaskCategory TaskCat) {
            LocalDatabase.UpdateTaskCategory(TaskCat);
        }
        public void EditProject(IxlaVo.ProgramName1.Objects.DataStructures.Project Project) {
            LocalDatabase.UpdateProject(Project);
        }
        public IxlaVo.ProgramName1.Objects.DataStructures.Project GetProject(int Projectid) {
            IxlaVo.ProgramName1.Objects.DataStructures.Project proj=LocalDatabase.GetProject(Projectid);
            return proj;
        }
        public IxlaVo.ProgramName1.Objects.DataStructures.ClientList GetAllClients() {
            IxlaVo.ProgramName1.Objects.DataStructures.ClientList Clients=LocalDatabase.GetClients();
            return Clients;
        }
        public void EditClient(Client Client) {
            LocalDatabase.UpdateClient(Client);
        }
        public void DeleteClient(int Clientid) {
            LocalDatabase.DeleteClient(Clientid);
        }
        public int AddClient(Client Client) {
            int ret=LocalDatabase.InsertClient(Client);
            return ret;
        }
        /// <summary>
        /// Only the explicit Dispose path stops the running task; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose(bool Disposing) {
            if(Disposing) {
                ReleaseRunningTask();
            }
        }
        public void Dispose() {
            this.Dispose(true);
            // Dispose has already done the cleanup, so finalization is suppressed.
            System.GC.SuppressFinalize(this);
        }
    }
}
