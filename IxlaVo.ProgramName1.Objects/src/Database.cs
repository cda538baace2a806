/*
 * Holds every list the program keeps in private fields of one partial Database class: tasks,
 * projects with their task categories, clients, export documents, document custom properties,
 * document tables and privacy filters. The constructor fills them through Load, and Dispose writes
 * them back through Save. Getters hand out clones, so callers cannot change stored data by
 * accident. Private pointer lookups return the stored objects so the update and delete methods can
 * edit them in place. Insert methods give each new item the lowest free positive id in its list,
 * and each list is serialized to its own XML file named by the main configuration.
 */
using System;

//Using for the list functions
using System.Collections.Generic;

using System.IO;
using System.Reflection;

//Using for the serilization
using System.Xml;
using System.Xml.Serialization;

using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;
using PrememberHierachyUnits = IxlaVo.ProgramName1.Objects.DataStructures.Enums.PrememberHierachyUnits;
using Enums = IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace IxlaVo.ProgramName1.Objects
{
    /// <summary>
    /// Database class category.
    /// Defines all the functions that read or write information to data sources
    /// similar with a database.
    /// </summary>
    public partial class Database: IDisposable
    {
        #region "Variables"

        /// <summary>
        /// List of tasks.
        /// </summary>
        private TaskList TL;

        /// <summary>
        /// List of projects.
        /// </summary>
        private ProjectList PL;

        /// <summary>
        /// List of clients.
        /// </summary>
        private ClientList CL;

        /// <summary>
        /// Main configuration.
        /// </summary>
        private MainConfiguration MC;

        /// <summary>
        /// List of export documents.
        /// </summary>
        private ExportDocumentList EDL;

        /// <summary>
        /// Documents custom properties.
        /// </summary>
        private DocumentCustomProperties DCP;

        /// <summary>
        /// Document Tables.
        /// </summary>
        private DocumentTables DTL;

        /// <summary>
        /// List of privacy filters.
        /// </summary>
        private PrivacyFilterList PFL;

        #endregion //Variables End.

        #region "Database constructor."

        /// <summary>
        /// Builds the database from a configuration and reads every list at once, so the object is
        /// ready to use when construction returns.
        /// </summary>
        public Database(MainConfiguration Configuration)
        {
            // The configuration must be stored before Load runs, because Load builds every file
            // path from MC. With a null configuration or a null Database section nothing is read
            // and every list field stays null. In that state getters return null, inserts return
            // -1 and updates return false.
            MC = Configuration;
            Load();
        }

        #endregion //Database constructor.

        #region "destructor"

        /// <summary>
        /// Writes all seven files first, then disposes the task, project and client lists when
        /// their runtime type implements IDisposable. If Save throws, the exception leaves here
        /// before any list is disposed.
        /// </summary>
        private void SaveAndDisposeLists()
        {
            Save();

            // The as-cast gives null for a list type that does not implement IDisposable, and the
            // null check then skips it.
            IDisposable disposableList = TL as IDisposable;
            if (disposableList != null) { disposableList.Dispose(); }
            disposableList = PL as IDisposable;
            if (disposableList != null) { disposableList.Dispose(); }
            disposableList = CL as IDisposable;
            if (disposableList != null) { disposableList.Dispose(); }
        }

        #endregion //destructor.

        #region "Tasks getters"

        /// <summary>
        /// Gets the task list of the selected project id and selected category id.
        /// </summary>
        /// <param name="Projectid">Project id.</param>
        /// <param name="Taskcategory">TaskCategory id.</param>
        /// <returns>A list of tasks.</returns>
        public TaskList GetTasks(int Projectid, int Taskcategory)
        {
            // Returns null rather than an empty list when no tasks are loaded, so callers can tell
            // "nothing loaded" apart from "no task matched".
            TaskList result = null;

            if (TL == null)
            {
                // Do Nothing because list is clear
                result = null;
            }
            else
            {
                // The result is a new list, but it holds the very Task objects stored in TL, not
                // clones. Changing a returned task changes the stored one and is saved later,
                // unlike GetTasks() without arguments, which clones the whole list.
                result = new TaskList();
                for (int taskindex = 0;
                    taskindex < TL.Count; taskindex++)
                {
                    // Both the category id and the project id must match, because category ids are
                    // unique only inside one project. Category 1 of project 2 and category 1 of
                    // project 3 are different categories.
                    if (TL[taskindex].Categoryid == Taskcategory &&
                        TL[taskindex].Projectid == Projectid)
                    {
                        result.Add(TL[taskindex]);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a complete task list.
        /// </summary>
        /// <returns>Complete task list.</returns>
        public TaskList GetTasks()
        {
            // Same null contract as the filtered overload: null when TL was never loaded.
            TaskList result = null;

            if (TL == null)
            {
                // Do Nothing because list is clear
                result = null;
            }
            else
            {
                // The whole list is cloned, so the caller can sort or edit the result without
                // touching TL. Changes must go back through the insert, update and delete methods.
                result = TL.Clone() as TaskList;
            }

            return result;
        }

        #endregion //Tasks getters

        #region " Categorys getters. "

        /// <summary>
        /// Gives a list that contains all the Task categories,
        /// in Projectid.
        /// </summary>
        public TaskCategoryList GetTaskCategorys(int Projectid)
        { 
            // GetProjectPointer returns the stored project, and only its category list is cloned
            // before return. Null comes back both when the project id is unknown and when the
            // project has no category list.
            Project P = null;
            P = this.GetProjectPointer(Projectid);
            TaskCategoryList CList;
            if (P != null && P.TCL != null)
            {
                CList = P.TCL.Clone() as TaskCategoryList;
            }
            else
            {
                CList = null;
            }
            return CList;
        }      
        #endregion

        #region "Projects getters."

        /// <summary>
        /// Get a complete Project list.
        /// </summary>
        /// <returns>A complete project list.</returns>
        public ProjectList GetProjects()
        {
            // Null when the project list is not loaded. Otherwise a clone is returned, so edits
            // reach PL only through UpdateProject or UpdateProjectAndCategories.
            ProjectList result = null;
            
            if (PL == null)
            {
                result = null;
            }
            else
            {
                // The as-cast yields null if Clone returns an object of another type.
                result = PL.Clone() as ProjectList;
            }
            
            return result;
        }

        #endregion //Projects getters.

        #region "Client Getters"

        /// <summary>
        /// Gets Complete Client list.
        /// </summary>
        /// <returns>A complete Client list.</returns>
        public ClientList GetClients()
        {
            // Same pattern as the project getter: null when not loaded, otherwise a clone that the
            // caller can change freely.
            ClientList result = null;
            
            if (CL == null)
            {
                result = null;
            }
            else
            {
                result = CL.Clone() as ClientList;
            }
            
            return result;
        }

        #endregion //Client Getters

        #region "Tasks setters, getters, updates and deleters."

        /// <summary>
        /// Insert a new task to the DB.
        /// </summary>
        /// <param name="task">Task to insert.</param>
        /// <returns>Returns the index of the new task.
        /// Negative numbers indicates errors.</returns>
        public int InsertTask(Task task)
        {
            // Adds a task under a freshly chosen id and returns that id. Negative values mean the
            // task was not added.
            bool repeat = true;
            
            // Returns -1 with no task list loaded or no task given, matching the
            // negative-means-error contract of the other insert methods.
            if (TL == null || task == null)
            {
                return -1;
            }

            // Start and end must fall on the same calendar day. Day, month and year are compared
            // separately and the time of day is ignored, so 09:00 to 17:30 passes while 23:00 to
            // 01:00 the next morning returns -1.
            if (task.StartDateTime.Day != task.EndDateTime.Day ||
                task.StartDateTime.Month != task.EndDateTime.Month ||
                task.StartDateTime.Year != task.EndDateTime.Year)
            {
                return -1;
            }

            //Define new index.
            int intMaxNewIndex = TL.Count + 1;

            //Find empty index.
            bool Dointernloop = false;
            // The first guess is Count + 1, the id a list numbered 1..Count would take next. If
            // some task already holds that id, the guess is dropped to 0, which sends control into
            // the gap search below. For ids {1, 2, 3} the guess 4 is free and is used at once.
            for (int tindex = 0; tindex < TL.Count; tindex++)
            {
                if (TL[tindex].id == intMaxNewIndex)
                {
                    intMaxNewIndex = 0;
                    break;
                }
            }

            // Runs only when Count + 1 was taken. It tries 1, 2 and so on up to Count and keeps
            // the first id no task holds. For ids {1, 2, 4} the guess 4 is taken, 1 and 2 are
            // taken, and 3 is chosen. Count items cannot fill all of 1..Count while one of them
            // holds Count + 1, so a free id turns up inside that range.
            if (intMaxNewIndex != TL.Count + 1)
            {
                for (intMaxNewIndex = 1;
                    intMaxNewIndex < TL.Count + 1; intMaxNewIndex++)
                {
                    //if Internalfound == true then you can't use that
                    //index and you must find another.
                    //If Internalfound == false then you can use that
                    //index as a new index.
                    Dointernloop = false;
                    // Every candidate rescans the whole list, so choosing an id can take up to
                    // Count squared comparisons on a large task list.
                    for (int tindex = 0; tindex < TL.Count; tindex++)
                    {
                        if (TL[tindex].id == intMaxNewIndex)
                        {
                            Dointernloop = true;
                            break;
                        }
                    }
                    if (Dointernloop == false)
                    {
                        break; //Exit for
                    }
                    else
                    {
                        if (Dointernloop == repeat
                            && intMaxNewIndex == TL.Count)
                        {
                            //Go the final else, no index is avaliable on 
                            //the middle of the list.
                            intMaxNewIndex = 0;
                            break;
                        }
                    }

                }
            }


            // Zero here means no id was chosen, and the method reports that as -1.
            if (intMaxNewIndex == 0)
            {
                return -1;
            }
            else
            {
                //Append task title if there is none.
                if (task.Title == "")
                {
                    // An empty title is filled with the name of the task's category, looked up by
                    // the task's own project and category ids. A null title is left as it is,
                    // because null does not equal the empty string. An unknown category also
                    // leaves the title empty.
                    TaskCategory tcat = this.GetTaskCategory(task.Projectid, task.Categoryid);
                    if (tcat != null)
                    {
                        // This writes to the caller's task object before the stored copy is built
                        // from it.
                        task.Title = tcat.Name;
                    }
                }

                // The stored Task is built from the chosen id and the given task. The id is
                // returned so the caller can refer to the task later, for example in DeleteTask.
                TL.Add(new Task(intMaxNewIndex, task));
                return intMaxNewIndex;
            }
        }

        /// <summary>
        /// Insert a new Category on project with Projectid.
        /// </summary>
        /// <param name="TaskCategory">
        /// The <see cref="TaskCategory"/>
        /// </param>
        /// <returns>
        /// Returns the index of the affected item if no error,
        /// if there is any error negative values are returned.
        /// </returns>
        public int InsertTaskCategory(TaskCategory TaskCategory)
        {
            // Category ids are chosen inside the target project's own category list, so two
            // projects can each have a category 1.
            Project P = null; // Project
            bool Dointernloop = false;
            //Validate the parameters.
            if (PL == null || TaskCategory == null)
            {
                return -1;
            }

            // The category must name an existing project, otherwise the result is -1.
            P = this.GetProjectPointer(TaskCategory.Projectid);
            if (P == null)
            {
                return -1;
            }

            //Define new index.
            int intMaxNewIndex = P.TCL.Count + 1;

            //Find empty index.
            for (int pindex = 0; pindex < P.TCL.Count; pindex++)
            {

                // Same free-id search as for tasks, run over P.TCL. With categories {1, 2} the
                // guess 3 is used. With {2, 3} the guess 3 is taken and the gap search picks 1.
                if (P.TCL[pindex].id == intMaxNewIndex)
                {
                    intMaxNewIndex = 0;
                    break;
                }
            }

            // By the same counting as for tasks, a free id at or below Count exists whenever Count
            // + 1 is taken, so this loop ends on its break.
            if (intMaxNewIndex != P.TCL.Count + 1)
            {
                for (intMaxNewIndex = 1;
                    intMaxNewIndex < P.TCL.Count + 1; intMaxNewIndex++)
                {
                    //if Internalfound == true then you can't use that
                    //index and you must find another.
                    //If Internalfound == false then you can use that
                    //index as a new index.
                    Dointernloop = false;
                    for (int pindex = 0; pindex < P.TCL.Count; pindex++)
                    {                      
                        if (P.TCL[pindex].id == intMaxNewIndex)
                        {
                            Dointernloop = true;
                            break;
                        }
                    }
                    if (Dointernloop == false)
                    {
                        break; //Exit for
                    }
                }
            }
            // The new category is stamped with P.id. That equals the argument's Projectid because
            // the project was found by it.
            P.TCL.Add(new TaskCategory(P.id, intMaxNewIndex, TaskCategory));
            return intMaxNewIndex;
        }

        /// <summary>
        /// Insert a new Category on project with Projectid.
        /// </summary>
        /// <returns>Returns the index of the new task Category. 
        /// Negative numbers indicates errors.</returns>
        public int InsertTaskCategory(int Projectid, string Name)
        {
            // The 0 only fills the constructor's id slot. The real id is chosen by the insert and
            // returned.
            int result = 
                InsertTaskCategory(new TaskCategory(
                Projectid, 0, Name));
            return result;
        }

        /// <summary>
        /// Insert a new Category on project with Projectid.
        /// </summary>
        /// <returns>Returns the index of the new task Category.
        /// Negative numbers indicates errors.</returns>
        public int InsertTaskCategory(int Projectid, TaskCategory TaskCategory)
        {
            // A null category returns -1 before anything is changed.
            if (TaskCategory == null)
            {
                return -1;
            }

            // Overwrites Projectid on the caller's object, so afterwards the passed category
            // points at Projectid even if the insert then fails.
            TaskCategory.Projectid = Projectid;
            int result = InsertTaskCategory(TaskCategory);

            return result;
        }

        /// <summary>
        /// Insert new project.
        /// </summary>
        /// <param name="Project">Project to insert to DB.</param>
        /// <returns>Returns the index of the new project.
        /// Negative indexes indicates some error.</returns>
        public int InsertProject(Project Project)
        {
            //Validate the parameters.
            if (PL == null || Project == null)
            {
                // Returns -1 with no project list loaded or no project given.
                return -1;
            }
            // Project ids are unique across the whole project list. Tasks, task categories and
            // each client's ProjectIdList refer to projects by this id.
            bool Dointernloop = false;

            //Define new index.
            int intMaxNewIndex = PL.Count + 1;

            //Find empty index.
            for (int pindex = 0; pindex < PL.Count; pindex++)
            {
                // Guess Count + 1 first. For projects {1, 2} it gives 3; for {1, 3} the guess 3 is
                // taken and the search below yields 2.
                if (PL[pindex].id == intMaxNewIndex)
                {
                    intMaxNewIndex = 0;
                    break;
                }
            }

            // Gap search over 1..Count, stopping at the first id no project holds.
            if (intMaxNewIndex != PL.Count + 1)
            {
                for (intMaxNewIndex = 1;
                    intMaxNewIndex < PL.Count + 1; intMaxNewIndex++)
                {
                    Dointernloop = false;
                    for (int pindex = 0; pindex < PL.Count; pindex++)
                    {
                        if (PL[pindex].id == intMaxNewIndex)
                        {
                            Dointernloop = true;
                            break;
                        }
                    }
                    if (Dointernloop == false)
                    {
                        break; //Exit for
                    }

                }
            }
            // The project is stored as a new object built from the chosen id and the argument, and
            // that id is returned.
            PL.Add(new Project(intMaxNewIndex, Project));
            return intMaxNewIndex;
        }

        /// <summary>
        /// Insert a new project to the project list.
        /// </summary>
        /// <returns>Returns the index of the new project.
        /// Negative indexes indicates some error.</returns>
        public int InsertProject( string Name)
        {
            // Creates the project with an empty category list, so later InsertTaskCategory calls
            // have a list to add to. The 0 id is replaced by the insert.
            int result =
                InsertProject( 
                new Project(0,
                Name, new TaskCategoryList()));
            return result;
        }

        /// <summary>
        /// Insert new client indicated by parameter Client.
        /// </summary>
        /// <param name="Client">Client object to insert.</param>
        /// <returns>Returns the index of the new client.
        /// Negative indexes indicates some error.</returns>
        public int InsertClient(Client Client)
        {
            //Validate the parameters.
            if (CL == null || Client == null)
            {
                // Returns -1 with no client list loaded or no client given.
                return -1;
            }
            bool Dointernloop = false;

            //Define new index.
            int intMaxNewIndex = CL.Count + 1;

            //Find empty index.
            for (int pindex = 0; pindex < CL.Count; pindex++)
            {
                // Same lowest-free-id search as for projects, over client ids. For clients {2, 3}
                // the guess 3 is taken and 1 is chosen.
                if (CL[pindex].id == intMaxNewIndex)
                {
                    intMaxNewIndex = 0;
                    break;
                }
            }

            if (intMaxNewIndex != CL.Count + 1)
            {
                for (intMaxNewIndex = 1;
                    intMaxNewIndex < CL.Count + 1; intMaxNewIndex++)
                {
                    Dointernloop = false;
                    for (int pindex = 0; pindex < CL.Count; pindex++)
                    {
                        if (CL[pindex].id == intMaxNewIndex)
                        {
                            Dointernloop = true;
                            break;
                        }
                    }
                    if (Dointernloop == false)
                    {
                        break; //Exit for
                    }
                }
            }
            // The stored client is built from the chosen id and the argument, and the id is
            // returned.
            CL.Add(new Client(intMaxNewIndex, Client));
            return intMaxNewIndex;
        }

        /// <summary>
        /// Updates the task category with the specified project and category ids.
        /// </summary>
        /// <param name="Projectid">Project id.</param>
        /// <param name="Categoryid">Category id.</param>
        /// <param name="TaskCategory">The new <see cref="TaskCategory"/></param>
        /// <returns>True if update is succeded,
        /// if it false there was some error.</returns>
        public bool UpdateTaskCategory(int Projectid, int Categoryid, TaskCategory TaskCategory)
        {
            // Finds the stored category through its project and copies fields onto it rather than
            // replacing the object, so its id and Projectid stay unchanged.
            TaskCategory TC = null;

            // False when projects are not loaded or no new data is given.
            if (PL == null || null == TaskCategory)
            {
                return false;
            }

            // Projectid and Categoryid, not the argument's own ids, pick the category to change.
            TC = GetTaskCategoryPointer(Projectid, Categoryid);
            if (TC == null)
            {
                return false;
            }

            // The custom property list and the three colours are cloned, so the caller's object
            // and the stored one do not share them afterwards. The argument's CPL and colours must
            // be non-null because Clone is called on each.
            TC.CPL = TaskCategory.CPL.Clone() as CustomPropertyList;
            TC.FillColor = TaskCategory.FillColor.Clone() as PrememberColor;
            TC.LineColor = TaskCategory.LineColor.Clone() as PrememberColor;
            TC.TextColor = TaskCategory.TextColor.Clone() as PrememberColor;
            // String.Clone returns the same instance, which is enough since strings cannot change.
            TC.Name = TaskCategory.Name.Clone() as string;

            return true;
        }
        /// <summary>
        /// Updates the task category with the information in TaskCategory.
        /// </summary>
        /// <param name="TaskCategory">The new <see cref="TaskCategory"/></param>
        /// <returns>True if update is succeded,
        /// if it false there was some error.</returns>
        public bool UpdateTaskCategory(TaskCategory TaskCategory)
        {
            // Takes the target from the argument's own Projectid and id, so those must already
            // identify a stored category. The argument must not be null, since its members are
            // read before the overload's null check.
            bool result = UpdateTaskCategory(
                    TaskCategory.Projectid,
                    TaskCategory.id,
                    TaskCategory);
            return result;
        }

        /// <summary>
        /// Updates Project with the the specified project index.
        /// </summary>
        /// <param name="Project">Project with new information.</param>
        /// <returns>True if update is success, false if no update was done.</returns>
        public bool UpdateProject(Project Project)
        {
            // Project.id is read before the overload's null check, so a null argument throws here
            // instead of returning false.
            bool result = UpdateProject(
                Project.id, Project);
            return result;
        }

        /// <summary>
        /// Update the specified project with the new project information.
        /// </summary>
        /// <param name="Projectid">Project to be updated.</param>
        /// <param name="Project">The new <see cref="Project"/> information.</param>
        /// <returns>True if update is success, false if no update was done.</returns>
        public bool UpdateProject(int Projectid, Project Project)
        {
            //Validate arguments.
            if (PL == null || Project == null)
            {
                // False when projects are not loaded or no new data is given.
                return false;
            }

            int intcount = PL.Count;

            // Stops at the first project with the id and edits it in place.
            for (int intpindex = 0; intpindex < intcount; intpindex++)
            {
                if ( PL[intpindex].id == Projectid)
                {
                    // Only Name and, when present, the custom property list are copied. The stored
                    // project keeps its own category list, so categories changed on the argument
                    // are ignored here; UpdateProjectAndCategories replaces those too.
                    PL[intpindex].Name = Project.Name.Clone() as string;
                    // A null CPL on the argument keeps the stored properties instead of clearing
                    // them.
                    if (Project.CPL != null)
                    {
                        PL[intpindex].CPL = Project.CPL.Clone() as CustomPropertyList;
                    }
                    return true;
                }                
            }
            return false; //Has not found the project.
        }

        /// <summary>
        /// Updates the project and all its categories.
        /// </summary>
        /// <param name="Project">
        /// The <see cref="Project"/>
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>
        /// </returns>
        public bool UpdateProjectAndCategories(Project Project)
        {
            // Project.id is read first, so the argument must not be null.
            bool result = UpdateProjectAndCategories(Project.id, Project);
            return result;
        }

        /// <summary>
        /// Updates the project with Projectid 
        /// and the new information is in Project.
        /// </summary>
        /// <param name="Projectid">
        /// The <see cref="int"/>
        /// </param>
        /// <param name="Project">
        /// The <see cref="Project"/>
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>
        /// </returns>
        public bool UpdateProjectAndCategories(int Projectid, Project Project)
        {
            //Validate arguments.
            if (PL == null || Project == null)
            {
                return false;
            }

            int intcount = PL.Count;
            for (int intpindex = 0; intpindex < intcount; intpindex++)
            {
                if (PL[intpindex].id == Projectid)
                {
                    // Swaps in a clone of the whole argument, categories included, so the stored
                    // project shares nothing with the caller's object afterwards. A pointer taken
                    // from PL before this call now refers to the replaced object, not the one in
                    // the list.
                    PL[intpindex] = Project.Clone() as Project;
                    return true;
                }
            }
            return false; //Has not found the project.
        }

        /// <summary>
        /// Updates the client in the selected index, 
        /// with the new information.
        /// </summary>
        /// <param name="Client">Client with the new information.</param>
        /// <returns>False if no update was done, or if true
        /// was done.</returns>
        public bool UpdateClient(Client Client)
        {
            // Client.id is read first, so the argument must not be null.
            bool result = UpdateClient(
                Client.id, Client);
            return result;
        }

        /// <summary>
        /// Updates a client in the specified index.
        /// </summary>
        /// <param name="Clientid">Client index position.</param>
        /// <param name="Client">Client with the updated information.</param>
        /// <returns>True if update is succeded,
        /// if it false there was some error.</returns>
        public bool UpdateClient(int Clientid, Client Client)
        {
            if (CL == null || Client == null)
            {
                return false;
            }

            int intcount = CL.Count;

            for (int intpindex = 0; intpindex < intcount; intpindex++)
            {
                if (CL[intpindex].id == Clientid)
                {
                    // Replaces the whole stored client, its ProjectIdList included, with a clone
                    // of the argument.
                    CL[intpindex] = Client.Clone() as Client;
                    return true;
                }
            }
            return false; //Has not found the client.
        }

        /// <summary>
        /// Deletes the specified task.
        /// </summary>
        /// <param name="id">Task id to remove.</param>
        /// <returns>True if delete is successful, false
        /// if delete was not done.</returns>
        public bool DeleteTask(int id)
        {
            // Returns false when no task list is loaded.
            if (TL == null)
            {
                return false; //No item is removed
            }

            // Walks from the end and removes only the first match met, returning at once. Only the
            // id is compared, unlike DoesTaskExists, which also checks project and category.
            int tintcount = TL.Count;

            // Loop
            for (int tindex = tintcount - 1; tindex > -1; tindex--)
            {
                if (TL[tindex].id == id)
                {
                    TL.Remove(TL[tindex]);
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Deletes the tasks.
        /// </summary>
        /// <param name="Projectid">The <see cref="int"/>
        /// </param>
        /// <param name="Categoryid">The <see cref="int"/>
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>
        /// </returns>
        public bool DeleteTasks(int Projectid, int Categoryid)
        {
            // Returns false only when no task list is loaded.
            if (TL == null)
            {
                return false; //No item is removed
            }

            int tintcount = TL.Count;

            // Loop
            for (int tindex = tintcount - 1; tindex > -1; tindex--)
            {
                // Iterating backwards lets several tasks go in one pass: removing the item at
                // tindex shifts only later items, which were already visited. A forward walk would
                // skip the item after each removal.
                if ( TL[tindex].Projectid == Projectid
                    && TL[tindex].Categoryid == Categoryid)
                {
                    TL.Remove(TL[tindex]);                    
                }

            }
            // True whenever the task list exists, whether or not any task matched.
            return true;
        }


        /// <summary>
        /// Deletes the tasks.
        /// </summary>
        /// <param name="Projectid">
        /// The <see cref="int"/>
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>
        /// </returns>
        public bool DeleteTasks(int Projectid)
        {
            // Returns false only when no task list is loaded.
            if (TL == null)
            {
                return false; //No item is removed
            }

            int tintcount = TL.Count;

            // Loop
            for (int tindex = tintcount - 1; tindex > -1; tindex--)
            {
                // Removes every task of the project, whatever its category, using the same
                // backward walk as the two-id overload.
                if (TL[tindex].Projectid == Projectid )
                {
                    TL.Remove(TL[tindex]);
                }

            }
            return true;
        }


        /// <summary>
        /// Deletes the taskcategory.
        /// </summary>
        /// <param name="TaskCategory">
        /// The <see cref="TaskCategory"/>
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>
        /// </returns>
        public bool DeleteTaskCategory(TaskCategory TaskCategory)
        {
            // Uses the argument only for its Projectid and id. The stored category is found
            // through its project, so the object removed is the stored one, not the argument.
            if (TaskCategory == null)
            {
                return false;
            }

            Project P = null;
            TaskCategory TC = null;
            TC = GetTaskCategoryPointer(TaskCategory.Projectid, TaskCategory.id);
            // Returns false when the project or the category does not exist.
            if (TC == null)
            {
                return false;
            }
            // The category's tasks are removed first. The category itself is removed only when
            // DeleteTasks returns true, which it does whenever a task list is loaded. With no task
            // list the category stays and the method still returns true.
            if (this.DeleteTasks(TaskCategory.Projectid, TaskCategory.id))
            {
                // P is found here because GetTaskCategoryPointer already reached the category
                // through the same project.
                P = GetProjectPointer(TaskCategory.Projectid);
                P.TCL.Remove(TC);
            }
            return true;

        }
        /// <summary>
        /// Deletes the specified task category.
        /// </summary>
        /// <param name="Projectid">
        /// The <see cref="int"/>
        /// </param>
        /// <param name="Categoryid">
        /// The <see cref="int"/>
        /// </param>
        /// <returns>Returns true if the item was deleted, false on error.</returns>
        public bool DeleteTaskCategory(int Projectid, int Categoryid)
        {
            // Returns true once the project exists, whether or not a category with Categoryid was
            // in it. The tasks with that project and category are deleted in both cases.
            Project P = null;
            
            if (PL == null)
            {
                return false;
            }

            // False when the project id is unknown.
            P = GetProjectPointer(Projectid);
            if (P == null)
            {
                return false;
            }

            int intpcount = P.TCL.Count;

            // remove Category.
            for (int tccindex = intpcount - 1; tccindex > -1; tccindex--)
            {
                // Stops at the first category with the id. The else branch with continue does the
                // same as falling through to the next iteration.
                if (P.TCL[tccindex].id == Categoryid)
                {
                    P.TCL.Remove(P.TCL[tccindex]);
                    break;
                }
                else
                {
                    continue;
                }

            }

            // remove tasks.
            DeleteTasks(Projectid, Categoryid);
            
            return true;
        }

        /// <summary>
        /// Deletes all the taskcategories with the Projectid index.
        /// Task categories are part of the project.
        /// </summary>
        /// <param name="Projectid">
        /// The <see cref="int"/>
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>
        /// </returns>
        public bool DeleteTaskCategorys(int Projectid)
        {
            //Find Project.
            Project P = null;
            // Only the project's existence is checked, so the project must be in PL.
            P = GetProjectPointer(Projectid);
            if (P == null)
            {
                return false;
            }
            // Empties the project's category list in place, keeping the same list object, then
            // removes every task of the project. The project itself stays.
            GetProjectPointer(Projectid).TCL.Clear();
            DeleteTasks(Projectid);
            return true;
        }

        /// <summary>
        /// Deletes the project indicated in the argument.
        /// </summary>
        /// <param name="Project">A <see cref="Project"/> that you want to remove.</param>
        /// <returns>True if the delete was done, false
        /// if there was no delete.</returns>
        public bool DeleteProject(Project Project)
        {
            // Only the argument's id is used, so any other field may differ from the stored
            // project.
            if (Project == null)
            {
                return false;
            }
            
            return DeleteProject(Project.id);
        }

        /// <summary>
        /// Deletes a project from the project list and all its data.
        /// </summary>
        /// <param name="Projectid">Project ID to be deleted.</param>
        /// <returns>True if the delete was done, false
        /// if there was no delete.</returns>
        public bool DeleteProject(int Projectid)
        {
            // Removes the stored project, strips its id from every client's ProjectIdList and
            // deletes all its tasks, so no client or task keeps pointing at it. Its categories go
            // with it because they live inside the project.
            if (PL == null)
            {
                return false;
            }
            
            Project Proj = null;
            Proj = GetProjectPointer(Projectid);
            if (Proj == null)
            {
                return false;
            }

            // The project leaves PL before clients and tasks are cleaned, so if either later step
            // throws, the project is already gone.
            PL.Remove(Proj);
            DeleteProjectInsideClients(Projectid);

            // The result reflects only DeleteTasks, which is false just when no task list is
            // loaded. The project has been removed either way.
            if (DeleteTasks(Projectid))
            {
                return true;
            }
            else 
            {
                return false;
            }
        }

        /// <summary>
        /// Delete the specified client.
        /// </summary>
        /// <param name="Client">Client to delete.</param>
        /// <returns>True if delete is succeded, false
        /// if delete failed.</returns>
        public bool DeleteClient(Client Client)
        {
            if (Client == null)
            {
                return false;
            }
            
            // Only the argument's id is used to find the client.
            return DeleteClient(Client.id);
        }

        /// <summary>
        /// Delete client with Clientid.
        /// </summary>
        /// <param name="Clientid">Client ID</param>
        /// <returns>True if delete is succeded, false
        /// if delete failed.</returns>
        public bool DeleteClient(int Clientid)
        {
            // False when no client list is loaded.
            if (CL == null)
            {
                return false;
            }

            Client C = null;
            C = GetClientPointer(Clientid);
            if (C == null)
            {
                return false;
            }

            // Only the client is removed; the projects it listed stay in the project list.
            CL.Remove(C);
            return true;
        }

        /// <summary>
        /// This will search for the project id in the project list 
        /// of each client and remove the first occurrence found.
        /// Projects are removed from each client whether or not
        /// they are being used.
        /// </summary>
        /// <param name="Projectid">The <see cref="int"/>
        /// </param>
        public void DeleteProjectInsideClients(int Projectid)
        {
            // The catch rethrows the same exception unchanged, so callers see it exactly as if
            // there were no try block.
            try
            {
                // With no client list there is nothing to strip.
                if (CL == null)
                {
                }
                else
                {

                    for (int intclientindex = 0; intclientindex < CL.Count; intclientindex++)
                    {
                        // Clients without a project list are skipped.
                        if (CL[intclientindex].ProjectIdList == null)
                        {
                            continue;
                        }

                        // Within each client only the first occurrence is removed and the inner
                        // loop breaks right after RemoveAt, so the index shift cannot skip an
                        // element. A project id listed twice for one client leaves one copy
                        // behind.
                        for (int intprojectindex = 0; intprojectindex < CL[intclientindex].ProjectIdList.Count; intprojectindex++)
                        {
                            if (CL[intclientindex].ProjectIdList[intprojectindex] == Projectid)
                            {
                                CL[intclientindex].ProjectIdList.RemoveAt(intprojectindex);
                                break;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion //Tasks setters, getters, updates and deleters.

        #region "Others"

        /// <summary>
        /// Validates if project exists.
        /// </summary>
        /// <param name="Projectid">Project id.</param>
        /// <returns>False, if project doesn't exists, true project exists.</returns>
        public bool DoesProjectExist(int Projectid)
        {
            // Goes through GetProjectPointer, so the result is also false when no project list is
            // loaded.
            if (this.GetProjectPointer(Projectid) != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Validates if task category exists.
        /// </summary>
        /// <param name="Projectid">
        /// The <see cref="int"/>
        /// </param>
        /// <param name="Categoryid">
        /// The <see cref="int"/>
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>
        /// </returns>
        public bool DoesTaskCategoryExists(int Projectid, int Categoryid)
        {
            // Looks the category up inside its project, so the same category id under another
            // project does not count.
            if (this.GetTaskCategoryPointer(Projectid, Categoryid) != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Validates if task is present on a Projectid and Categoryid.
        /// </summary>
        /// <param name="Projectid">Project ID to be checked.</param>
        /// <param name="Categoryid">Task Category id to be checked.</param>
        /// <param name="Taskid">Task id to be checked.</param>
        /// <returns>False no task is present; This means task does not exists on
        /// provided Categoryid. True task exists on provide Categoryid.</returns>
        public bool DoesTaskExists(int Projectid, int Categoryid, int Taskid)
        {
            // All three ids must match one task. A task with the right id under another category
            // gives false.
            if (this.GetTaskPointer(Projectid, Categoryid, Taskid) != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A wrapper function that executes Save to all files.
        /// </summary>
        public void Save()
        {
            // Writes the seven files in a fixed order. Each path is MC.Directory joined to its
            // configured file name with a backslash. A failure in one writer throws a wrapped
            // exception, and the files after it in this order are not written. With no
            // configuration or no Database section nothing is saved.
            if (MC != null)
            {
                if (MC.Database != null)
                {
                    // Tasks first, then projects and clients, then the three document lists and
                    // the privacy filters.
                    this.SaveTaskList(
                        Path.Combine(MC.Directory, MC.Database.TasksXMLFileName));
                    this.SaveProjectList(
                        Path.Combine(MC.Directory, MC.Database.ProjectsXMLFileName));
                    this.SaveClientList(
                        Path.Combine(MC.Directory, MC.Database.ClientsXMLFileName));
                    this.SaveExportDocuments(
                        Path.Combine(MC.Directory, MC.Database.ExportDocumentListXMLFileName));
                    this.SaveDocumentCustomProperties(
                        Path.Combine(MC.Directory, MC.Database.DocumentCustomPropertiesXMLFileName));
                    this.SaveDocumentTableList(
                        Path.Combine(MC.Directory, MC.Database.DocumentTablesXMLFileName));
                    this.SavePrivacyFilterList(
                        Path.Combine(MC.Directory, MC.Database.PrivacyFilterXMLFileName));
                }
            }
        }

        /// <summary>
        /// A wrapper function that executes LoadXMLtables to all tables.
        /// </summary>
        public void Load()
        {
            // Reads the same seven files in the same order as Save, building each path by the same
            // rule, so Save and Load address identical files. It runs from the constructor. With
            // no configuration nothing is read and every list stays null.
            if (MC != null)
            {
                if (MC.Database != null)
                {
                    this.LoadTaskList(
                        Path.Combine(MC.Directory, MC.Database.TasksXMLFileName));
                    this.LoadProjectList(
                        Path.Combine(MC.Directory, MC.Database.ProjectsXMLFileName));
                    this.LoadClientList(
                        Path.Combine(MC.Directory, MC.Database.ClientsXMLFileName));
                    this.LoadExportDocuments(
                        Path.Combine(MC.Directory, MC.Database.ExportDocumentListXMLFileName));
                    this.LoadDocumentCustomProperties(
                        Path.Combine(MC.Directory, MC.Database.DocumentCustomPropertiesXMLFileName));
                    this.LoadDocumentTableList(
                        Path.Combine(MC.Directory, MC.Database.DocumentTablesXMLFileName));
                    this.LoadPrivacyFilterList(
                        Path.Combine(MC.Directory, MC.Database.PrivacyFilterXMLFileName));
                }
            }
        }

        /// <summary>
        /// Get a <see cref="TaskCategory"/>.
        /// </summary>
        /// <param name="Projectid">
        /// The <see cref="int"/>
        /// </param>
        /// <param name="Categoryid">
        /// The <see cref="int"/>
        /// </param>
        /// <returns>
        /// Null if no category found, or the <see cref="TaskCategory"/> object.
        /// </returns>
        public TaskCategory GetTaskCategory(int Projectid, int Categoryid)
        {
            // Unlike GetProject, this returns the stored category itself, not a clone, so changes
            // the caller makes to it reach the database and are saved. InsertTask uses it to read
            // a category name.
            TaskCategory TC = null;
            TC = GetTaskCategoryPointer(Projectid, Categoryid);
            if (TC != null)
            {
                return TC;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Gets a clone of a specific Project.
        /// </summary>
        /// <param name="Projectid">
        /// The <see cref="int"/>
        /// </param>
        /// <returns>
        /// The <see cref="Project"/>
        /// </returns>
        public Project GetProject(int Projectid)
        {
            // Returns a clone, so the caller can edit it and pass it back to UpdateProject or
            // UpdateProjectAndCategories. Null for an unknown id or when no projects are loaded.
            Project P = null;
            P = GetProjectPointer(Projectid);
            if (P != null)
            {
                return P.Clone() as Project;
            }
            else
            {
                return null;
            }
        }
        #endregion //Others

        #region "Load & Save Tasks"

        /// <summary>
        /// Saves the current task list to the xml file
        /// provided as argument.
        /// </summary>
        /// <param name="XMLFilePath">The <see cref="string"/>
        /// </param>
        private void SaveTaskList(string XMLFilePath)
        {
            //Xmlserializer for serializing the Tasklist
            //Get the directory without the file name.
            //if directory does not exists, create it.
            //Serializes the TL class to the xml file. 
            XmlWriter WriteXML_Obj = null;
            // Serializes the whole task list with XmlSerializer to the given path, creating the
            // folder first when it is missing.
            string strPath = null;
            string strDataPath = null;

            strDataPath = null;
            strPath = null;
            WriteXML_Obj = null;
            Exception objNewEx = null;
            try
            {
                XmlSerializer XMLSer_OBJDoc = null;

                strPath = XMLFilePath;
                // An empty path skips the write without error. A null path throws inside the try
                // and comes out wrapped.
                if (strPath.Length != 0)
                {
                    // GetDirectoryName drops the file name, so for a path of the form
                    // folder\tasks.xml only the folder part is checked and created.
                    strDataPath = System.IO.Path.GetDirectoryName(strPath);
                    if (!System.IO.Directory.Exists(strDataPath))
                    {
                        System.IO.Directory.CreateDirectory(strDataPath);
                    }
                    // A list that was never loaded is written as an empty list. The field keeps
                    // that new empty list, so after a save InsertTask no longer returns -1 for a
                    // missing list.
                    if (this.TL == null)
                    {
                        this.TL = new TaskList();
                    }
                    // XmlWriter.Create replaces any existing file at the path. The serializer is
                    // built from the runtime type of TL, so a derived list type is written with
                    // its own members.
                    WriteXML_Obj = XmlWriter.Create(XMLFilePath);
                    XMLSer_OBJDoc = new XmlSerializer(this.TL.GetType());
                    XMLSer_OBJDoc.Serialize(WriteXML_Obj, this.TL);
                    // Close flushes the XML, and only after it is the file complete.
                    WriteXML_Obj.Close();
                }
            }
            catch (Exception ex)
            {
                objNewEx = ex;
                // Any failure, from folder creation to serialization, is rethrown as a general
                // Exception carrying the original as InnerException, so the cause has to be read
                // from InnerException.
                throw new Exception("Failed To Save tasklist data.", objNewEx);
            }
            finally
            {
                if (WriteXML_Obj != null) { WriteXML_Obj.Close(); }
            }
        }
        /// <summary>
        /// Saves only the task list, to the same path Save uses for it. Nothing happens without a
        /// configuration and its Database section.
        /// </summary>
        public void SaveTaskList()
        {
            if (MC != null)
            {
                if (MC.Database != null)
                {
                    this.SaveTaskList(
                        Path.Combine(MC.Directory, MC.Database.TasksXMLFileName));
                }
            }
        }
        /// <summary>
        /// Same steps as the task list writer, applied to PL: create the folder, replace a null
        /// list with an empty one that stays in the field, write, close, and wrap any failure.
        /// </summary>
        private void SaveProjectList(string XMLFilePath)
        {
            //Xmlserializer for serializing the project list
            //Get the directory without the file name.
            //if directory does not exists, create it.
            //Serializes the PL class to the xml file. 
            XmlWriter WriteXML_Obj = null;
            string strPath = null;
            string strDataPath = null;

            strDataPath = null;
            strPath = null;
            WriteXML_Obj = null;
            Exception objNewEx = null;
            try
            {
                XmlSerializer XMLSer_OBJDoc = null;

                strPath = XMLFilePath;
                if (strPath.Length != 0)
                {
                    strDataPath = System.IO.Path.GetDirectoryName(strPath);
                    if (!System.IO.Directory.Exists(strDataPath))
                    {
                        System.IO.Directory.CreateDirectory(strDataPath);
                    }
                    if (this.PL == null)
                    {
                        this.PL = new ProjectList();
                    }
                    WriteXML_Obj = XmlWriter.Create(XMLFilePath);
                    XMLSer_OBJDoc = new XmlSerializer(this.PL.GetType());
                    XMLSer_OBJDoc.Serialize(WriteXML_Obj, this.PL);
                    WriteXML_Obj.Close();
                }
            }
            catch (Exception ex)
            {
                objNewEx = ex;
                throw new Exception("Failed To Save project data.", objNewEx);
            }
            finally
            {
                if (WriteXML_Obj != null) { WriteXML_Obj.Close(); }
            }
        }

        /// <summary>
        /// Saves only the project list, to the path Save uses for it.
        /// </summary>
        public void SaveProjectList()
        {
            if (MC != null)
            {
                if (MC.Database != null)
                {
                    this.SaveProjectList(
                        Path.Combine(MC.Directory, MC.Database.ProjectsXMLFileName));
                }
            }
        }

        /// <summary>
        /// Same steps as the task list writer, applied to CL.
        /// </summary>
        private void SaveClientList(string XMLFilePath)
        {
            //Xmlserializer for serializing the client list
            //Get the directory without the file name.
            //if directory does not exists, create it.
            //Serializes the CL class to the xml file. 
            XmlWriter WriteXML_Obj = null;
            string strPath = null;
            string strDataPath = null;

            strDataPath = null;
            strPath = null;
            WriteXML_Obj = null;
            Exception objNewEx = null;
            try
            {
                XmlSerializer XMLSer_OBJDoc = null;

                strPath = XMLFilePath;
                if (strPath.Length != 0)
                {
                    strDataPath = System.IO.Path.GetDirectoryName(strPath);

                    if (!System.IO.Directory.Exists(strDataPath))
                    {
                        System.IO.Directory.CreateDirectory(strDataPath);
                    }
                    // After this, CL is non-null even if it was never loaded, so InsertClient
                    // starts to accept clients.
                    if (this.CL == null)
                    {
                        this.CL = new ClientList();
                    }
                    WriteXML_Obj = XmlWriter.Create(XMLFilePath);
                    XMLSer_OBJDoc = new XmlSerializer(this.CL.GetType());
                    XMLSer_OBJDoc.Serialize(WriteXML_Obj, this.CL);
                    WriteXML_Obj.Close();
                }
            }
            catch (Exception ex)
            {
                objNewEx = ex;
                throw new Exception("Failed To Save client data.", objNewEx);
            }
            finally
            {
                if (WriteXML_Obj != null) { WriteXML_Obj.Close(); }
            }
        }

        /// <summary>
        /// Saves only the client list, to the path Save uses for it.
        /// </summary>
        public void SaveClientList()
        {
            if (MC != null)
            {
                if (MC.Database != null)
                {
                    this.SaveClientList(
                        Path.Combine(MC.Directory, MC.Database.ClientsXMLFileName));
                }
            }
        }

        #endregion //Load & Save Tasks

        #region "Document functions"

        /// <summary>
        /// Gives the export document the lowest free id, using the same search as InsertTask but
        /// comparing the ID member. An empty list gives 1, so the two defaults built by
        /// LoadDefaultDocumentList get 1 and 2.
        /// </summary>
        public int InsertExportDocument(ExportDocument ExportDocument)
        {
            bool repeat = true;
            bool Dointernloop = false;

            // Returns -1 with no document list loaded or no document given.
            if (EDL == null || ExportDocument == null)
            {
                return -1;
            }

            //Define new index.
            int intMaxNewIndex = EDL.Count + 1;

            //Find empty index.
            for (int tindex = 0; tindex < EDL.Count; tindex++)
            {
                // Guess Count + 1. For documents {1, 3} the guess 3 is taken, so the gap search
                // picks 2.
                if (EDL[tindex].ID == intMaxNewIndex)
                {
                    intMaxNewIndex = 0;
                    break;
                }
            }

            if (intMaxNewIndex != EDL.Count + 1)
            {
                for (intMaxNewIndex = 1;
                    intMaxNewIndex < EDL.Count + 1; intMaxNewIndex++)
                {
                    //if Internalfound == true then you can't use that
                    //index and you must find another.
                    //If Internalfound == false then you can use that
                    //index as a new index.
                    Dointernloop = false;
                    for (int tindex = 0; tindex < EDL.Count; tindex++)
                    {
                        if (EDL[tindex].ID == intMaxNewIndex)
                        {
                            Dointernloop = true;
                            break;
                        }
                    }
                    if (Dointernloop == false)
                    {
                        break; //Exit for
                    }
                    else
                    {
                        if (Dointernloop == repeat
                            && intMaxNewIndex == EDL.Count)
                        {
                            //Go the final else, no index is avaliable on 
                            //the middle of the list.
                            intMaxNewIndex = 0;
                            break;
                        }
                    }

                }
            }


            // Zero means no id was chosen and is reported as -1.
            if (intMaxNewIndex == 0)
            {
                return -1;
            }
            else
            {
                // The stored document is a new object built from the id and the argument, and that
                // id is returned.
                EDL.Add(new ExportDocument(intMaxNewIndex, ExportDocument));
                return intMaxNewIndex;
            }
        }
        /// <summary>
        /// Deletes the export document with the specified id.
        /// </summary>
        /// <param name="id">Id of the export document to remove.</param>
        /// <returns>True if the delete was done, false
        /// if there was no delete.</returns>
        public bool DeleteDocument(int id)
        {
            // Returns false when no document list is loaded.
            if (EDL == null)
            {
                return false; //No item is removed
            }

            int tintcount = EDL.Count;

            // Loop
            for (int tindex = tintcount - 1; tindex > -1; tindex--)
            {
                // Walks from the end and removes the first match met, returning true at once.
                if (EDL[tindex].ID == id)
                {
                    EDL.Remove(EDL[tindex]);
                    return true;
                }
            }
            return false;
        }

        public ExportDocument GetExportDocument(int id)
        {
            // Null when nothing is loaded.
            if (EDL == null)
            {
                return null;
            }

            for (int tindex = 0; tindex < EDL.Count; tindex++)
            {
                if (EDL[tindex].ID == id)
                {
                    // Returns a clone of the first document with the id, so the caller's edits
                    // reach the list only through UpdateDocument.
                    return EDL[tindex].Clone() as ExportDocument;
                }
            }
            return null;
        }

        public ExportDocumentList GetCompleteDocumentList()
        {
            if (EDL == null)
            {
                return null;
            }
            else
            {
                // Clone of the whole list, for display or export without changing the stored
                // documents.
                return EDL.Clone() as ExportDocumentList;
            }
        }

        /// <summary>
        /// Updates the export document with the same id, 
        /// with the new information.
        /// </summary>
        /// <param name="ExportDoc">Export document with the new information.</param>
        /// <returns>False if no update was done, or if true
        /// was done.</returns>
        public bool UpdateDocument(ExportDocument ExportDoc)
        {
            // False when no list is loaded or no document is given.
            if (EDL == null || ExportDoc == null)
            {
                return false;
            }

            int intcount = EDL.Count;

            for (int intpindex = 0; intpindex < intcount; intpindex++)
            {
                // Matches on the argument's own ID and replaces the stored document with a clone
                // of it. When no stored document has that ID nothing is added and false is
                // returned.
                if (EDL[intpindex].ID == ExportDoc.ID)
                {
                    EDL[intpindex] = ExportDoc.Clone() as ExportDocument;
                    return true;
                }
            }
            return false; //Has not found the ExportDocument.
        }
        /// <summary>
        /// Discards any loaded document list and builds two default export documents. Their
        /// template and export paths sit under the user's Personal folder. Ids come from
        /// InsertExportDocument, so on the fresh list Invoice gets 1 and Status Report gets 2.
        /// Nothing is written to disk here; a later Save does that.
        /// </summary>
        public void LoadDefaultDocumentList()
        {
            ExportDocument EXD = null;
            string AppDataFolder = null;
            string executingDll = null;
            // SpecialFolder.Personal gives the user's documents folder, and every default path
            // below is built from it.
            AppDataFolder = Environment.GetFolderPath(
                Environment.SpecialFolder.Personal);

            // A new empty list is needed because InsertExportDocument returns -1 while EDL is
            // null.
            EDL = new ExportDocumentList();

            executingDll = AppDomain.CurrentDomain.BaseDirectory;

            // The templates shipped beside the program are copied where the defaults look for
            // them, unless the user has them there already.
            string TemplateFolder = Path.Combine(AppDataFolder, "Premember", "Templates", "Word");
            string ShippedTemplates = Path.Combine(executingDll, "Templates", "Word");
            if (Directory.Exists(ShippedTemplates))
            {
                Directory.CreateDirectory(TemplateFolder);
                foreach (string Template in Directory.GetFiles(ShippedTemplates))
                    if (!File.Exists(Path.Combine(TemplateFolder, Path.GetFileName(Template))))
                        File.Copy(Template, Path.Combine(TemplateFolder, Path.GetFileName(Template)));
            }

            // A fresh ExportDocument is created for each default entry instead of reusing the
            // first one.
            EXD = new ExportDocument();            
            EXD.Name = "Invoice";
            EXD.TemplateFileName = 
                Path.Combine(TemplateFolder, "Invoice.doc");
            EXD.ExportDirectory =
                Path.Combine(AppDataFolder, "Premember", "Documents");
            // The invoice uses the Client export type and gets 1 in idlist1. The status report
            // below uses Overview and leaves idlist1 as its constructor made it.
            EXD.SelectedExportType = IxlaVo.ProgramName1.Objects.DataStructures.Enums.ExportTypes.Client;
            EXD.ExportPluginidName = "Word";
            EXD.idlist1.Add(1);
            this.InsertExportDocument(EXD);

            EXD = new ExportDocument();
            EXD.Name = "Status Report";
            EXD.TemplateFileName =
                Path.Combine(TemplateFolder, "Status report.doc");
            EXD.ExportDirectory =
                Path.Combine(AppDataFolder, "Premember", "Documents");
            EXD.ExportPluginidName = "Word";
            EXD.SelectedExportType = IxlaVo.ProgramName1.Objects.DataStructures.Enums.ExportTypes.Overview;
            this.InsertExportDocument(EXD);
        }

        /// <summary>
        /// Searches the five property lists in a fixed order, General, Client, Project,
        /// TaskCategory, Task. It returns a clone of the first property whose Command equals
        /// CommandName exactly, with case mattering. A command present in two lists therefore
        /// resolves to the earlier list. GetValidPropertyCommandName relies on this to test whether
        /// a command is taken anywhere.
        /// </summary>
        public CustomProperty GetDocumentCustomProperty(string CommandName)
        {
            // Null when no document properties are loaded.
            if (DCP == null)
            {
                return null;
            }

            for (int currentindex = 0; currentindex < DCP.GeneralCustomProperties.Count; currentindex++)
            {
                if (DCP.GeneralCustomProperties[currentindex].Command == CommandName)
                {
                    return DCP.GeneralCustomProperties[currentindex].Clone() as CustomProperty;

                }
            }

            for (int currentindex = 0; currentindex < DCP.ClientCustomProperties.Count; currentindex++)
            {
                if (DCP.ClientCustomProperties[currentindex].Command == CommandName)
                {
                    return DCP.ClientCustomProperties[currentindex].Clone() as CustomProperty;

                }
            }

            for (int currentindex = 0; currentindex < DCP.ProjectCustomProperties.Count; currentindex++)
            {
                if (DCP.ProjectCustomProperties[currentindex].Command == CommandName)
                {
                    return DCP.ProjectCustomProperties[currentindex].Clone() as CustomProperty;

                }
            }

            for (int currentindex = 0; currentindex < DCP.TaskCategoryCustomProperties.Count; currentindex++)
            {
                if (DCP.TaskCategoryCustomProperties[currentindex].Command == CommandName)
                {
                    return DCP.TaskCategoryCustomProperties[currentindex].Clone() as CustomProperty;

                }
            }

            for (int currentindex = 0; currentindex < DCP.TaskCustomProperties.Count; currentindex++)
            {
                if (DCP.TaskCustomProperties[currentindex].Command == CommandName)
                {
                    return DCP.TaskCustomProperties[currentindex].Clone() as CustomProperty;

                }
            }

            return null;
        }

        /// <summary>
        /// Looks only in the list chosen by PropList, where All selects the General list. Ids are
        /// compared inside that list alone, because ids repeat between lists. Any value outside the
        /// five cases returns null.
        /// </summary>
        public CustomProperty GetDocumentCustomProperty(
            PrememberHierachyUnits PropList, int id)
        {
            if (DCP == null)
            {
                return null;
            }

            switch (PropList)
            {
                case (PrememberHierachyUnits.All):
                    for (int currentindex = 0; currentindex < DCP.GeneralCustomProperties.Count; currentindex++)
                    {
                        if (DCP.GeneralCustomProperties[currentindex].id == id)
                        {
                            return DCP.GeneralCustomProperties[currentindex].Clone() as CustomProperty;

                        }
                    }
                    break;
                case (PrememberHierachyUnits.Client):
                    for (int currentindex = 0; currentindex < DCP.ClientCustomProperties.Count; currentindex++)
                    {
                        if (DCP.ClientCustomProperties[currentindex].id == id)
                        {
                            return DCP.ClientCustomProperties[currentindex].Clone() as CustomProperty;

                        }
                    }
                    break;
                case (PrememberHierachyUnits.Project):
                    for (int currentindex = 0; 
                        currentindex < DCP.ProjectCustomProperties.Count; currentindex++)
                    {
                        if (DCP.ProjectCustomProperties[currentindex].id == id)
                        {
                            return DCP.ProjectCustomProperties[currentindex].Clone() as CustomProperty;

                        }
                    }
                    break;
                case (PrememberHierachyUnits.TaskCategory):
                    for (int currentindex = 0;
                        currentindex < DCP.TaskCategoryCustomProperties.Count; currentindex++)
                    {
                        if (DCP.TaskCategoryCustomProperties[currentindex].id == id)
                        {
                            return DCP.TaskCategoryCustomProperties[currentindex].Clone() as CustomProperty;

                        }
                    }
                    break;
                case (PrememberHierachyUnits.Task):
                    for (int currentindex = 0;
                        currentindex < DCP.TaskCustomProperties.Count; currentindex++)
                    {
                        if (DCP.TaskCustomProperties[currentindex].id == id)
                        {
                            return DCP.TaskCustomProperties[currentindex].Clone() as CustomProperty;

                        }
                    }
                    break;
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// Returns a clone of the whole list for the unit, with All mapping to
        /// GeneralCustomProperties as in the other overloads. Other values give null.
        /// </summary>
        public CustomPropertyList GetDocumentCustomPropertyList(
            PrememberHierachyUnits PropList)
        {
                if (DCP == null)
                {
                    return null;
                }

                switch (PropList)
                {
                    case (PrememberHierachyUnits.All):
                        return DCP.GeneralCustomProperties.Clone() as CustomPropertyList;
                    case (PrememberHierachyUnits.Client):
                        return DCP.ClientCustomProperties.Clone() as CustomPropertyList;
                    case (PrememberHierachyUnits.Project):
                        return DCP.ProjectCustomProperties.Clone() as CustomPropertyList;
                    case (PrememberHierachyUnits.TaskCategory):
                        return DCP.TaskCategoryCustomProperties.Clone() as CustomPropertyList;
                    case (PrememberHierachyUnits.Task):
                        return DCP.TaskCustomProperties.Clone() as CustomPropertyList;
                    default:
                        break;
                }                

            return null;
        }

        /// <summary>
        /// Clone of all five property lists together; null when not loaded.
        /// </summary>
        public DocumentCustomProperties GetDocumentCustomProperties()
        {
            if (DCP == null)
            {
                return null;
            }
            return DCP.Clone() as DocumentCustomProperties;
        }

        /// <summary>
        /// Routes to the list for the unit and lets the shared helper pick the id. DCP must be
        /// loaded, since its lists are read before the helper's null checks. Values outside the
        /// five cases return -1.
        /// </summary>
        public int InsertDocumentCustomProperty(
            PrememberHierachyUnits PropList, CustomProperty CustProp)
        {
            switch (PropList)
            {
                case (PrememberHierachyUnits.All):
                    return this.InsertDocumentCustomPropertyInsideCustPropList(
                        DCP.GeneralCustomProperties, CustProp);                    
                case (PrememberHierachyUnits.Client):
                    return this.InsertDocumentCustomPropertyInsideCustPropList(
                        DCP.ClientCustomProperties, CustProp); 
                case (PrememberHierachyUnits.Project):
                    return this.InsertDocumentCustomPropertyInsideCustPropList(
                        DCP.ProjectCustomProperties, CustProp); 
                case (PrememberHierachyUnits.TaskCategory):
                    return this.InsertDocumentCustomPropertyInsideCustPropList(
                        DCP.TaskCategoryCustomProperties, CustProp); 
                case (PrememberHierachyUnits.Task):
                    return this.InsertDocumentCustomPropertyInsideCustPropList(
                        DCP.TaskCustomProperties, CustProp); 

                default:
                    break;
            }
            return -1;
        }

        /// <summary>
        /// Works on any CustomPropertyList passed in, not only those inside DCP, and gives the new
        /// property the lowest free id in that list. Ids are per list. The defaults number 1 to 8
        /// across lists, but an insert into the Client list, holding 5, 6 and 7 with Count 3, tests
        /// 4 first, finds it free and uses it, even though General already has an id 4.
        /// </summary>
        public int InsertDocumentCustomPropertyInsideCustPropList(CustomPropertyList CustPropList, CustomProperty CustProp)
        {
            bool repeat = true;
            bool Dointernloop = false;

            // Returns -1 for a null list or property.
            if (CustPropList == null || CustProp == null)
            {
                return -1;
            }

            //Define new index.
            int intMaxNewIndex = CustPropList.Count + 1;

            //Find empty index.
            for (int tindex = 0; tindex < CustPropList.Count; tindex++)
            {
                if (CustPropList[tindex].id == intMaxNewIndex)
                {
                    intMaxNewIndex = 0;
                    break;
                }
            }

            if (intMaxNewIndex != CustPropList.Count + 1)
            {
                for (intMaxNewIndex = 1;
                    intMaxNewIndex < CustPropList.Count + 1; intMaxNewIndex++)
                {
                    //if Internalfound == true then you can't use that
                    //index and you must find another.
                    //If Internalfound == false then you can use that
                    //index as a new index.
                    Dointernloop = false;
                    for (int tindex = 0; tindex < CustPropList.Count; tindex++)
                    {
                        if (CustPropList[tindex].id == intMaxNewIndex)
                        {
                            Dointernloop = true;
                            break;
                        }
                    }
                    if (Dointernloop == false)
                    {
                        break; //Exit for
                    }
                    else
                    {
                        if (Dointernloop == repeat
                            && intMaxNewIndex == CustPropList.Count)
                        {
                            //Go the final else, no index is avaliable on 
                            //the middle of the list.
                            intMaxNewIndex = 0;
                            break;
                        }
                    }
                }
            }


            // Zero means no id was chosen and becomes -1.
            if (intMaxNewIndex == 0)
            {
                return -1;
            }
            else
            {


                // The stored property is a new object built from the id and the argument, and the
                // id is returned.
                CustPropList.Add(new CustomProperty(intMaxNewIndex, CustProp));
                return intMaxNewIndex;
            }
        }

        
        /// <summary>
        /// Updates the custom property with the same id in the list, 
        /// with the new information.
        /// </summary>
        /// <param name="PropList">List that holds the custom property.</param>
        /// <param name="CustProp">Custom property with the new information.</param>
        /// <returns>False if no update was done, or if true
        /// was done.</returns>
        public bool UpdateDocumentCustomProperty(CustomPropertyList PropList, CustomProperty CustProp)
        {
            // False when the list or property is null.
            if (PropList == null || CustProp == null)
            {
                return false;
            }

            int intcount = PropList.Count;

            for (int intpindex = 0; intpindex < intcount; intpindex++)
            {
                // Matches by id inside the given list and replaces the entry with a clone. False
                // when no entry has that id, and nothing is added then.
                if (PropList[intpindex].id == CustProp.id)
                {
                    PropList[intpindex] = CustProp.Clone() as CustomProperty;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Picks the list for the unit, with All meaning General; DCP must be loaded. Other values
        /// give false.
        /// </summary>
        public bool UpdateDocumentCustomProperty(PrememberHierachyUnits PropList, CustomProperty CustProp)
        {
            switch (PropList)
            {
                case (PrememberHierachyUnits.All):
                    return this.UpdateDocumentCustomProperty(
                        DCP.GeneralCustomProperties, CustProp);
                case (PrememberHierachyUnits.Client):
                    return this.UpdateDocumentCustomProperty(
                        DCP.ClientCustomProperties, CustProp);
                case (PrememberHierachyUnits.Project):
                    return this.UpdateDocumentCustomProperty(
                        DCP.ProjectCustomProperties, CustProp);
                case (PrememberHierachyUnits.TaskCategory):
                    return this.UpdateDocumentCustomProperty(
                        DCP.TaskCategoryCustomProperties, CustProp);
                case (PrememberHierachyUnits.Task):
                    return this.UpdateDocumentCustomProperty(
                        DCP.TaskCustomProperties, CustProp);
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Runs the five-argument overload once for each property list, in the order All, Client,
        /// Project, Task, TaskCategory. Every call gets the same list and position to skip and the
        /// same old and new command names, so a renamed command is handled in all five lists.
        /// </summary>
        public void UpdatePropertyCommandInsideValues(
            PrememberHierachyUnits ListPropToIgnore,
            int PositionPropToIgnore,
            string NewCommandName, 
            string OldCommandName)
        {
            this.UpdatePropertyCommandInsideValues(PrememberHierachyUnits.All,
                ListPropToIgnore,
                PositionPropToIgnore,
                NewCommandName, 
                OldCommandName);

            this.UpdatePropertyCommandInsideValues(PrememberHierachyUnits.Client,
                ListPropToIgnore,
                PositionPropToIgnore,
                NewCommandName, 
                OldCommandName);

            this.UpdatePropertyCommandInsideValues(PrememberHierachyUnits.Project,
                ListPropToIgnore,
                PositionPropToIgnore,
                NewCommandName, 
                OldCommandName);

            this.UpdatePropertyCommandInsideValues(PrememberHierachyUnits.Task,
                ListPropToIgnore,
                PositionPropToIgnore,
                NewCommandName, 
                OldCommandName);

            this.UpdatePropertyCommandInsideValues(PrememberHierachyUnits.TaskCategory,
                ListPropToIgnore,
                PositionPropToIgnore,
                NewCommandName, 
                OldCommandName);
        }

        /// <summary>
        /// False for a null list.
        /// </summary>
        public bool DeleteDocumentCustomProperty(CustomPropertyList CustPropList, int id)
        {
            if (CustPropList == null)
            {
                return false; //No item is removed
            }

            int tintcount = CustPropList.Count;

            // Loop
            for (int tindex = tintcount - 1; tindex > -1; tindex--)
            {
                // Removes the first entry met from the end with the id and reports whether one was
                // removed.
                if (CustPropList[tindex].id == id)
                {
                    CustPropList.Remove(CustPropList[tindex]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Routes to the list for the unit, with All meaning General; DCP must be loaded. Other
        /// values give false.
        /// </summary>
        public bool DeleteDocumentCustomProperty( PrememberHierachyUnits PropList, int id)
        {
            switch (PropList)
            {
                case (PrememberHierachyUnits.All):
                    return this.DeleteDocumentCustomProperty(
                        DCP.GeneralCustomProperties, id);                    
                case (PrememberHierachyUnits.Client):
                    return this.DeleteDocumentCustomProperty(
                        DCP.ClientCustomProperties, id);                    
                case (PrememberHierachyUnits.Project):
                    return this.DeleteDocumentCustomProperty(
                        DCP.ProjectCustomProperties, id); 
                case (PrememberHierachyUnits.TaskCategory):
                    return this.DeleteDocumentCustomProperty(
                        DCP.TaskCategoryCustomProperties, id);
                case (PrememberHierachyUnits.Task):
                    return this.DeleteDocumentCustomProperty(
                        DCP.TaskCustomProperties, id);                
                default:
                    break;
            }
            return false;
        }



        /// <summary>
        /// Searches the four table lists in the order Client, Project, TaskCategory, Task. It
        /// returns a clone of the first table whose Command matches exactly. Tables have no general
        /// list. GetValidTableCommandName uses this to test whether a command is taken.
        /// </summary>
        public TableProperties GetDocumentTableProperties(string CommandName)
        {
            if (DTL == null)
            {
                return null;
            }

            for (int currentindex = 0; currentindex < DTL.ClientTables.Count; currentindex++)
            {
                if (DTL.ClientTables[currentindex].Command == CommandName)
                {
                    return DTL.ClientTables[currentindex].Clone() as TableProperties;

                }
            }

            for (int currentindex = 0; currentindex < DTL.ProjectTables.Count; currentindex++)
            {
                if (DTL.ProjectTables[currentindex].Command == CommandName)
                {
                    return DTL.ProjectTables[currentindex].Clone() as TableProperties;

                }
            }


            for (int currentindex = 0; currentindex < DTL.TaskCategoryTables.Count; currentindex++)
            {
                if (DTL.TaskCategoryTables[currentindex].Command == CommandName)
                {
                    return DTL.TaskCategoryTables[currentindex].Clone() as TableProperties;

                }
            }

            for (int currentindex = 0; currentindex < DTL.TaskTables.Count; currentindex++)
            {
                if (DTL.TaskTables[currentindex].Command == CommandName)
                {
                    return DTL.TaskTables[currentindex].Clone() as TableProperties;

                }
            }

            return null;
        }

        /// <summary>
        /// Looks only in the list chosen by TableList. All has no table list, so it falls to the
        /// default branch with any other value and returns null.
        /// </summary>
        public TableProperties GetDocumentTableProperties(
            PrememberHierachyUnits TableList, int id)
        {
            if (DTL == null)
            {
                return null;
            }

            switch (TableList)
            {
                case (PrememberHierachyUnits.Client):

                    for (int currentindex = 0; currentindex < DTL.ClientTables.Count; currentindex++)
                    {
                        if (DTL.ClientTables[currentindex].id == id)
                        {
                            return DTL.ClientTables[currentindex].Clone() as TableProperties;

                        }
                    }
                    break;
                case (PrememberHierachyUnits.Project):
                    for (int currentindex = 0; currentindex < DTL.ProjectTables.Count; currentindex++)
                    {
                        if (DTL.ProjectTables[currentindex].id == id)
                        {
                            return DTL.ProjectTables[currentindex].Clone() as TableProperties;

                        }
                    }
                    break;
                case (PrememberHierachyUnits.TaskCategory):
                    for (int currentindex = 0; currentindex < DTL.TaskCategoryTables.Count; currentindex++)
                    {
                        if (DTL.TaskCategoryTables[currentindex].id == id)
                        {
                            return DTL.TaskCategoryTables[currentindex].Clone() as TableProperties;
                        }
                    }
                    break;
                case (PrememberHierachyUnits.Task):
                    for (int currentindex = 0; currentindex < DTL.TaskTables.Count; currentindex++)
                    {
                        if (DTL.TaskTables[currentindex].id == id)
                        {
                            return DTL.TaskTables[currentindex].Clone() as TableProperties;

                        }
                    }
                    break;
                default:                    
                    break;

            }
            return null;
        }

        /// <summary>
        /// Returns a clone of the table list for the unit. All gives null outright because tables
        /// have no general list.
        /// </summary>
        public TablePropertiesList GetDocumentTablePropertiesList(PrememberHierachyUnits TableList)
        {
            if (DTL == null)
            {
                return null;
            }

            switch (TableList)
            {
                case (PrememberHierachyUnits.All):
                    return null;

                case (PrememberHierachyUnits.Client):
                    return DTL.ClientTables.Clone() as TablePropertiesList;
                case (PrememberHierachyUnits.Project):
                    return DTL.ProjectTables.Clone() as TablePropertiesList;
                case (PrememberHierachyUnits.TaskCategory):
                    return DTL.TaskCategoryTables.Clone() as TablePropertiesList;
                case (PrememberHierachyUnits.Task):
                    return DTL.TaskTables.Clone() as TablePropertiesList;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Returns a clone of all four table lists together. DTL must be loaded, because Clone is
        /// called without a null check.
        /// </summary>
        public DocumentTables GetDocumentTables()
        {
            DocumentTables result = DTL.Clone() as DocumentTables;
            return result;
        }


        /// <summary>
        /// Returns -1 when no tables are loaded.
        /// </summary>
        public int InsertDocumentTable(PrememberHierachyUnits TableList, TableProperties TP)
        {
            if (DTL == null)
            {
                return -1;
            }

            switch (TableList)
            {
                // All is rejected with -1; the other units route to the shared helper.
                case (PrememberHierachyUnits.All):
                    return -1;

                case (PrememberHierachyUnits.Client):
                    return this.InsertDocumentTableInsideDocumentTables(
                        DTL.ClientTables, TP);

                case (PrememberHierachyUnits.Project):
                    return this.InsertDocumentTableInsideDocumentTables(
                        DTL.ProjectTables, TP); 
                case (PrememberHierachyUnits.TaskCategory):
                    return this.InsertDocumentTableInsideDocumentTables(
                        DTL.TaskCategoryTables, TP); 
                case (PrememberHierachyUnits.Task):
                    return this.InsertDocumentTableInsideDocumentTables(
                        DTL.TaskTables, TP);
                default:
                    break;
            }
            return -1;
        }


        /// <summary>
        /// Same lowest-free-id search as the custom property helper, per list. With the defaults
        /// the Project list holds ids 3 and 4 with Count 2. The guess 3 is taken, 1 is free, so a
        /// new project table gets id 1.
        /// </summary>
        public int InsertDocumentTableInsideDocumentTables(TablePropertiesList TableList, TableProperties TableProp)
        {
            bool repeat = true;
            bool Dointernloop = false;

            // Returns -1 for a null list or table.
            if (TableList == null || TableProp == null)
            {
                return -1;
            }

            //Define new index.
            int intMaxNewIndex = TableList.Count + 1;

            //Find empty index.
            for (int tindex = 0; tindex < TableList.Count; tindex++)
            {
                if (TableList[tindex].id == intMaxNewIndex)
                {
                    intMaxNewIndex = 0;
                    break;
                }
            }

            if (intMaxNewIndex != TableList.Count + 1)
            {
                for (intMaxNewIndex = 1;
                    intMaxNewIndex < TableList.Count + 1; intMaxNewIndex++)
                {
                    //if Internalfound == true then you can't use that
                    //index and you must find another.
                    //If Internalfound == false then you can use that
                    //index as a new index.
                    Dointernloop = false;
                    for (int tindex = 0; tindex < TableList.Count; tindex++)
                    {
                        if (TableList[tindex].id == intMaxNewIndex)
                        {
                            Dointernloop = true;
                            break;
                        }
                    }
                    if (Dointernloop == false)
                    {
                        break; //Exit for
                    }
                    else
                    {
                        if (Dointernloop == repeat
                            && intMaxNewIndex == TableList.Count)
                        {
                            //Go the final else, no index is avaliable on 
                            //the middle of the list.
                            intMaxNewIndex = 0;
                            break;
                        }
                    }
                }
            }


            // Zero means no id was chosen and becomes -1.
            if (intMaxNewIndex == 0)
            {
                return -1;
            }
            else
            {


                // The stored table is a new object built from the id and the argument, and the id
                // is returned.
                TableList.Add(new TableProperties(intMaxNewIndex, TableProp));
                return intMaxNewIndex;
            }
        }

        /// <summary>
        /// Matches on TableProp.id within the given list and replaces the entry with a clone. False
        /// for null input or no match.
        /// </summary>
        public bool UpdateDocumentTableProperty(
            TablePropertiesList TableList, TableProperties TableProp)
        {
            if (TableList == null || TableProp == null)
            {
                return false;
            }

            int intcount = TableList.Count;

            for (int intpindex = 0; intpindex < intcount; intpindex++)
            {
                if (TableList[intpindex].id == TableProp.id)
                {
                    TableList[intpindex] = TableProp.Clone() as TableProperties;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// All is not listed here and falls to the default branch, giving false like any other
        /// unknown value.
        /// </summary>
        public bool UpdateDocumentTableProperty(PrememberHierachyUnits TableList, TableProperties TableProp)
        {
            if (DTL == null)
            {
                return false;
            }

            switch (TableList)
            {
                case (PrememberHierachyUnits.Client):
                    return this.UpdateDocumentTableProperty(
                        DTL.ClientTables, TableProp);
                case (PrememberHierachyUnits.Project):
                    return this.UpdateDocumentTableProperty(
                        DTL.ProjectTables, TableProp);
                case (PrememberHierachyUnits.TaskCategory):
                    return this.UpdateDocumentTableProperty(
                        DTL.TaskCategoryTables, TableProp);
                case (PrememberHierachyUnits.Task):
                    return this.UpdateDocumentTableProperty(
                        DTL.TaskTables, TableProp);
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// False for a null list.
        /// </summary>
        public bool DeleteDocumentTableProperty(TablePropertiesList TableList, int id)
        {
            if (TableList == null)
            {
                return false; //No item is removed
            }

            int tintcount = TableList.Count;

            // Loop
            for (int tindex = tintcount - 1; tindex > -1; tindex--)
            {
                // Removes the first entry met from the end with the id and reports whether one was
                // removed.
                if (TableList[tindex].id == id)
                {
                    TableList.Remove(TableList[tindex]);
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// False when no tables are loaded, and for All, which has no table list.
        /// </summary>
        public bool DeleteDocumentTableProperty(PrememberHierachyUnits TableList, int id)
        {
            if (DTL == null)
            {
                return false;
            }

            switch (TableList)
            {
                case (PrememberHierachyUnits.All):
                    return false;

                case (PrememberHierachyUnits.Client):
                    return this.DeleteDocumentTableProperty(
                        DTL.ClientTables, id);
                case (PrememberHierachyUnits.Project):
                    return this.DeleteDocumentTableProperty(
                        DTL.ProjectTables, id);
                case (PrememberHierachyUnits.TaskCategory):
                    return this.DeleteDocumentTableProperty(
                        DTL.TaskCategoryTables, id);
                case (PrememberHierachyUnits.Task):
                    return this.DeleteDocumentTableProperty(
                        DTL.TaskTables, id);
                default:
                    break;
            }
            return false;
        }

#endregion

        #region "Table functions"

        /// <summary>
        /// Makes a table command from a display name by lowercasing it and removing spaces, then
        /// appends 'a' until no table in any list uses it. For Name 'Status Task Table' the base is
        /// 'statustasktable', which the defaults already hold, so the result is 'statustasktablea'
        /// if that one is free. Name must not be null.
        /// </summary>
        public string GetValidTableCommandName(string Name, string PreviousCommandName)
        {
            string result = null;
            result = "";
            bool dowhile = true;
            // ToLower uses the current culture, and only plain spaces are removed; tabs and other
            // characters stay in the command.
            result = Name.ToLower();
            result = result.Replace(" ", "");
            TableProperties TP = null;
            // PreviousCommandName is the command the table had before editing. When the rebuilt
            // command equals it, that command is kept, so a table being edited does not clash with
            // itself. It must not be null because its Length is read, so pass an empty string for
            // a new table.
            if (PreviousCommandName.Length != 0)
            {
                if (result == PreviousCommandName)
                {
                    return PreviousCommandName;
                }
            }

            // Each round rescans every table list, and the loop ends once
            // GetDocumentTableProperties finds nothing. The continue does the same as reaching the
            // end of the loop body.
            while (dowhile)
            {
                TP = this.GetDocumentTableProperties(result);
                if (TP == null)
                {
                    dowhile = false;
                }
                else
                {
                    result = result + "a";
                    continue;
                }
            }
            return result;
        }

        /// <summary>
        /// Searches the document properties list to find a
        /// non used tag.
        /// </summary>
        /// <param name="PreviousCommandName">If Name is the same
        /// does not give a new tag and more, gives back the
        /// back the previous name and exit.</param>
        /// <returns>A new tag that is not used by any other 
        /// Custom property.</returns>
        public string GetValidPropertyCommandName(string Name, string PreviousCommandName)
        {
            // Same rule as for table commands, but tested against custom properties in all five
            // lists. 'Hourly Rate' gives 'hourlyrate', which a default uses, so a new property
            // gets 'hourlyratea'. Editing that property with PreviousCommandName 'hourlyrate'
            // returns 'hourlyrate' unchanged. Name and PreviousCommandName must not be null.
            string result = null;
            result = "";
            bool dowhile = true;
            
            result = Name.ToLower();
            result = result.Replace(" ", "");

            CustomProperty CP = null;
            if (PreviousCommandName.Length != 0)
            {
                if (result == PreviousCommandName)
                {
                    return PreviousCommandName;
                }
            }

            // Appends one 'a' per round until GetDocumentCustomProperty finds no property with the
            // command.
            while (dowhile)
            {
                CP = this.GetDocumentCustomProperty(result);
                if (CP == null)
                {
                    dowhile = false;
                }
                else
                {
                    result = result + "a";
                    continue;
                }
            }
            return result;
        }
        #endregion

        #region "Privacy filter functions"

        /// <summary>
        /// Gets a privacy filter.
        /// </summary>
        /// <returns>PrivacyFilter if succeded otherwise null.</returns>
        public PrivacyFilter GetPrivacyFilter(ValueType id)
        {
            // Null when no filters are loaded.
            if (PFL == null)
            {
                return null;
            }

            for (int currentindex = 0; currentindex < PFL.Count; currentindex++)
            {
                // object.Equals on boxed values is true only when both the value and its type
                // match. The id must therefore be passed boxed as the same type as the filter's
                // id, because an int 3 does not equal a long 3.
                if (object.Equals(PFL[currentindex].id, id))
                {
                    return PFL[currentindex].Clone() as PrivacyFilter;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets a privacy filter.
        /// </summary>
        /// <returns>PrivacyFilter if succeded otherwise null.</returns>
        public PrivacyFilter GetPrivacyFilter(string Name)
        {
            if (PFL == null)
            {
                return null;
            }

            for (int currentindex = 0; currentindex < PFL.Count; currentindex++)
            {
                // Exact, case-sensitive match on Title; the first filter with that title wins, and
                // a clone is returned.
                if (PFL[currentindex].Title == Name)
                {
                        return PFL[currentindex].Clone() as PrivacyFilter;
                }
            }
            return null;
        }

        public PrivacyFilterList GetPrivacyFilters()
        {
            // PFL must exist, because Clone is called without a null check.
            // DeleteAllPrivacyFilters is one way to make sure a list is there.
            PrivacyFilterList result = PFL.Clone() as PrivacyFilterList;
            return result;
        }

        /// <summary>
        /// Gives the filter the lowest free id with the same search as InsertTask; an empty list
        /// gives 1.
        /// </summary>
        public int InsertPrivacyFilter(PrivacyFilter Filter)
        {
            bool repeat = true;
            bool Dointernloop = false;

            // Returns -1 with no filter list or no filter.
            if (PFL == null || Filter == null)
            {
                return -1;
            }

            //Define new index.
            int intMaxNewIndex = PFL.Count + 1;

            //Find empty index.
            for (int tindex = 0; tindex < PFL.Count; tindex++)
            {
                // Guess Count + 1. For filters {1, 2} it gives 3; for {2, 3} the guess 3 is taken
                // and 1 is chosen.
                if (PFL[tindex].id == intMaxNewIndex)
                {
                    intMaxNewIndex = 0;
                    break;
                }
            }

            if (intMaxNewIndex != PFL.Count + 1)
            {
                for (intMaxNewIndex = 1;
                    intMaxNewIndex < PFL.Count + 1; intMaxNewIndex++)
                {
                    //if Internalfound == true then you can't use that
                    //index and you must find another.
                    //If Internalfound == false then you can use that
                    //index as a new index.
                    Dointernloop = false;
                    for (int tindex = 0; tindex < PFL.Count; tindex++)
                    {
                        if (PFL[tindex].id == intMaxNewIndex)
                        {
                            Dointernloop = true;
                            break;
                        }
                    }
                    if (Dointernloop == false)
                    {
                        break; //Exit for
                    }
                    else
                    {
                        if (Dointernloop == repeat
                            && intMaxNewIndex == PFL.Count)
                        {
                            //Go the final else, no index is avaliable on 
                            //the middle of the list.
                            intMaxNewIndex = 0;
                            break;
                        }
                    }
                }
            }
            // Zero means no id was chosen and becomes -1.
            if (intMaxNewIndex == 0)
            {
                return -1;
            }
            else
            {
                // The stored filter is a new object built from the id and the argument, and the id
                // is returned.
                PFL.Add(new PrivacyFilter(intMaxNewIndex, Filter));
                return intMaxNewIndex;
            }
        }

        public int InsertPrivacyFilter(string Name, string WindowFilterTerm)
        {
            // Builds the filter from a title and a window filter term without an id; the insert
            // assigns one.
            int result = this.InsertPrivacyFilter(
                new PrivacyFilter(Name, WindowFilterTerm));

            return result;
        }
        

        /// <summary>
        /// Updates the privacy filter with the same id, 
        /// with the new information.
        /// </summary>
        /// <param name="Filter">Privacy filter with the new information.</param>
        /// <returns>False if no update was done, or if true
        /// was done.</returns>
        public bool UpdatePrivacyFilter(PrivacyFilter Filter, int id)
        {
            // False when no list is loaded or no filter is given.
            if (PFL == null || Filter == null)
            {
                return false;
            }

            int intcount = PFL.Count;

            for (int intpindex = 0; intpindex < intcount; intpindex++)
            {
                // Matching uses Filter.id, and the stored filter with that id is replaced by a
                // clone of the argument.
                if (PFL[intpindex].id == Filter.id)
                {
                    PFL[intpindex] = Filter.Clone() as PrivacyFilter;
                    return true;
                }
            }
            return false;
        }

        public bool DeletePrivacyFilter(int id)
        {
            // False when no filters are loaded.
            if (PFL == null)
            {
                return false;
            }
            int tintcount = PFL.Count;

            // Loop
            for (int tindex = tintcount - 1; tindex > -1; tindex--)
            {
                // Removes by position with RemoveAt, while the other delete methods pass the
                // element to Remove.
                if (PFL[tindex].id == id)
                {
                    PFL.RemoveAt(tindex);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Deletes all the privacy filters from the list.
        /// </summary>
        public void DeleteAllPrivacyFilters()
        {
            // A missing list is created first, so afterwards PFL is an empty list and
            // InsertPrivacyFilter accepts new filters.
            if (PFL == null)
            {
                PFL = new PrivacyFilterList();
            }
            PFL.Clear();
        }

        /// <summary>
        /// Saves the privacy filter list to its xml file.
        /// </summary>
        public void SavePrivacyFilterList()
        {
            // Writes only the privacy filter file, at the path Save uses for it.
            if (MC != null)
            {
                if (MC.Database != null)
                {
                    this.SavePrivacyFilterList(
                        Path.Combine(MC.Directory, MC.Database.PrivacyFilterXMLFileName));
                }
            }
        }

        /// <summary>
        /// Writes only the document custom property file, at the path Save uses for it.
        /// </summary>
        public void SaveDocumentCustomPropertyList()
        {
            if (MC != null)
            {
                if (MC.Database != null)
                {
                    this.SaveDocumentCustomProperties(
                        Path.Combine(MC.Directory, MC.Database.DocumentCustomPropertiesXMLFileName));
                }
            }
        }

        /// <summary>
        /// Writes the export document list, to the same file Save uses for it.
        /// </summary>
        public void SaveDocumentProjectList()
        {
            if (MC != null)
            {
                if (MC.Database != null)
                {
                    this.SaveExportDocuments(
                        Path.Combine(MC.Directory, MC.Database.ExportDocumentListXMLFileName));
                }
            }
        }



        /// <summary>
        /// Same steps as the task list writer, applied to DTL. After it runs, DTL is non-null even
        /// if it was never loaded.
        /// </summary>
        private void SaveDocumentTableList(string XMLFilePath)
        {
            //Xmlserializer for serializing the document tables
            //Get the directory without the file name.
            //if directory does not exists, create it.
            //Serializes the DTL class to the xml file. 
            XmlWriter WriteXML_Obj = null;
            string strPath = null;
            string strDataPath = null;

            strDataPath = null;
            strPath = null;
            WriteXML_Obj = null;
            Exception objNewEx = null;
            try
            {
                XmlSerializer XMLSer_OBJDoc = null;

                strPath = XMLFilePath;
                if (strPath.Length != 0)
                {
                    strDataPath = System.IO.Path.GetDirectoryName(strPath);
                    if (!System.IO.Directory.Exists(strDataPath))
                    {
                        System.IO.Directory.CreateDirectory(strDataPath);
                    }
                    if (this.DTL == null)
                    {
                        this.DTL = new DocumentTables();
                    }
                    WriteXML_Obj = XmlWriter.Create(XMLFilePath);
                    XMLSer_OBJDoc = new XmlSerializer(this.DTL.GetType());
                    XMLSer_OBJDoc.Serialize(WriteXML_Obj, this.DTL);
                    WriteXML_Obj.Close();
                }
            }
            catch (Exception ex)
            {
                objNewEx = ex;
                throw new Exception("Failed To Save Documenttablelist data.", objNewEx);
            }
            finally
            {
                if (WriteXML_Obj != null) { WriteXML_Obj.Close(); }
            }
        }


        /// <summary>
        /// Writes only the document table file, at the path Save uses for it.
        /// </summary>
        public void SaveDocumentTableList()
        {
            if (MC != null)
            {
                if (MC.Database != null)
                {
                    this.SaveDocumentTableList(
                        Path.Combine(MC.Directory, MC.Database.DocumentTablesXMLFileName));
                }
            }
        }

        /// <summary>
        /// Replaces DTL with five default tables numbered 1 to 5 by one running counter across all
        /// four lists: Task 1, TaskCategory 2, Project 3 and 4, Client 5. Ids are therefore unique
        /// across lists. Each table names the property commands it shows as BasicProperty name and
        /// command pairs.
        /// </summary>
        private void LoadDefaultTableList()
        {
            // Variable used to insert data in the document property.

            TableProperties TP = null;
            int CurrentIDNumber = 1;

            TP = new TableProperties();
            DTL = new DocumentTables();

            TP.id = CurrentIDNumber;
            TP.Name = "Status Task Table";
            TP.Command = "statustasktable";
            TP.TitleVisible = true;
            TP.ShowBorder = true;
            TP.UsedPropertiesCommands.Add(new BasicProperty("Task Name", "taskname"));
            TP.UsedPropertiesCommands.Add(new BasicProperty("Task Category Name", "taskcategoryname"));
            TP.UsedPropertiesCommands.Add(new BasicProperty("Project Name", "projectname"));
            TP.UsedPropertiesCommands.Add(new BasicProperty("Task Time Spent", "tasktimespent"));

            // A clone is stored, and TP is set to a new object before the next table, so no two
            // stored tables share their command lists.
            DTL.TaskTables.Add(TP.Clone() as TableProperties);            
            
            CurrentIDNumber = CurrentIDNumber + 1;


            TP = new TableProperties();
            TP.id = CurrentIDNumber;
            TP.Name = "Status Task Cat Table";
            TP.Command = "statustaskcattable";
            TP.TitleVisible = true;
            TP.ShowBorder = true;
            TP.UsedPropertiesCommands.Add(new BasicProperty("Task Category Name", "taskcategoryname"));
            TP.UsedPropertiesCommands.Add(new BasicProperty("Project Name", "projectname"));
            TP.UsedPropertiesCommands.Add(new BasicProperty("Task Category Time Spent", "taskcategorytimespent"));

            DTL.TaskCategoryTables.Add(TP.Clone() as TableProperties);            
           
            CurrentIDNumber = CurrentIDNumber + 1;

            TP = new TableProperties();
            TP.id = CurrentIDNumber;
            TP.Name = "Status Project Table";
            TP.Command = "statusprojecttable";
            TP.TitleVisible = true;
            TP.ShowBorder = true;
            TP.UsedPropertiesCommands.Add(new BasicProperty("Project Name", "projectname"));
            TP.UsedPropertiesCommands.Add(new BasicProperty("Project Time Spent", "projecttimespent"));

            DTL.ProjectTables.Add(TP.Clone() as TableProperties);            
            
            CurrentIDNumber = CurrentIDNumber + 1;

            TP = new TableProperties();
            TP.id = CurrentIDNumber;
            // The invoice table's columns refer to hourlyrate and totalproject, the commands of
            // default custom properties built in LoadDefaultCustomPropertyList.
            TP.Name = "Invoice Project Table";
            TP.Command = "invoiceprojecttable";
            TP.TitleVisible = true;
            TP.ShowBorder = true;
            TP.UsedPropertiesCommands.Add(new BasicProperty("Project Name", "projectname"));
            TP.UsedPropertiesCommands.Add(new BasicProperty("Project Time Spent", "projecttimespent"));
            TP.UsedPropertiesCommands.Add(new BasicProperty("Hourly rate", "hourlyrate"));
            TP.UsedPropertiesCommands.Add(new BasicProperty("Total Project", "totalproject"));

            DTL.ProjectTables.Add(TP.Clone() as TableProperties);            
            
            CurrentIDNumber = CurrentIDNumber + 1;

            TP = new TableProperties();
            TP.id = CurrentIDNumber;
            TP.Name = "Status Client Table";
            TP.Command = "statusclienttable";
            TP.TitleVisible = true;
            TP.ShowBorder = true;
            TP.UsedPropertiesCommands.Add(new BasicProperty("Client Name", "clientcompanyname"));
            TP.UsedPropertiesCommands.Add(new BasicProperty("Client Time Spent", "clienttimespent"));

            DTL.ClientTables.Add(TP.Clone() as TableProperties);
            
            CurrentIDNumber = CurrentIDNumber + 1;
        }

        /// <summary>
        /// Sets the propertie list of a document.
        /// </summary>
        private void LoadDefaultCustomPropertyList()
        {
            // Replaces DCP with eight calculation properties whose ids run 1 to 8 across lists:
            // General 1 to 4, Client 5 to 7, Project 8. Each property is added first and then the
            // last element's id is set, because the constructor used takes no id.
            int CurrentIDNumber = 1;
            DCP = new DocumentCustomProperties();

            DCP.GeneralCustomProperties.Add(
                new CustomProperty("Hourly Rate",
                    "hourlyrate",
                    Enums.CustomPropertyTypes.Calculation,
                    Enums.CustomPropertyDisplayString.Currency, "50"));
            DCP.GeneralCustomProperties[DCP.GeneralCustomProperties.Count - 1].id = CurrentIDNumber;
            CurrentIDNumber = CurrentIDNumber + 1;

            // Formulas refer to other properties by command between # signs, so totalwithoutvat
            // depends on hourlyrate and totaltimespent. Read as ordinary arithmetic, a rate of 50
            // and a time of 120 give (50 / 60) * 120 = 100.
            DCP.GeneralCustomProperties.Add(
                new CustomProperty("Total Without VAT",
                     "totalwithoutvat",
                    Enums.CustomPropertyTypes.Calculation,
                    Enums.CustomPropertyDisplayString.Currency,
                    @"((#hourlyrate# / 60) * #totaltimespent#)"));
            DCP.GeneralCustomProperties[DCP.GeneralCustomProperties.Count - 1].id = CurrentIDNumber;
            CurrentIDNumber = CurrentIDNumber + 1;

            // Depends on totalwithoutvat above. Read as arithmetic, 100 * (1 / 5) gives 20, and
            // the next property adds the two to 120.
            DCP.GeneralCustomProperties.Add(
                new CustomProperty("VAT",
                    "vat",
                    Enums.CustomPropertyTypes.Calculation,
                    Enums.CustomPropertyDisplayString.Currency, 
                    "(#totalwithoutvat# * (1 / 5))"));
            DCP.GeneralCustomProperties[DCP.GeneralCustomProperties.Count - 1].id = CurrentIDNumber;
            CurrentIDNumber = CurrentIDNumber + 1;

            DCP.GeneralCustomProperties.Add(
                new CustomProperty("Total With VAT",
                    "totalwithvat",
                    Enums.CustomPropertyTypes.Calculation,
                        Enums.CustomPropertyDisplayString.Currency,
                        "( #vat# + #totalwithoutvat# )"));
            DCP.GeneralCustomProperties[DCP.GeneralCustomProperties.Count - 1].id = CurrentIDNumber;
            CurrentIDNumber = CurrentIDNumber + 1;

            // The client formulas repeat the general chain with clienttimespent, and the project
            // one below uses projecttimespent. hourlyrate stays in the General list, so these
            // properties depend on a property from another list.
            DCP.ClientCustomProperties.Add(
                new CustomProperty("Total Client Without VAT",
                     "totalclientwithoutvat",
                    Enums.CustomPropertyTypes.Calculation,
                    Enums.CustomPropertyDisplayString.Currency,
                    @"((#hourlyrate# / 60) * #clienttimespent#)"));
            DCP.ClientCustomProperties[DCP.ClientCustomProperties.Count - 1].id = CurrentIDNumber;
            CurrentIDNumber = CurrentIDNumber + 1;

            DCP.ClientCustomProperties.Add(
                new CustomProperty("VAT client",
                    "vatclient",
                    Enums.CustomPropertyTypes.Calculation,
                    Enums.CustomPropertyDisplayString.Currency,
                    "(#totalclientwithoutvat# * (1 / 5))"));
            DCP.ClientCustomProperties[DCP.ClientCustomProperties.Count - 1].id = CurrentIDNumber;
            CurrentIDNumber = CurrentIDNumber + 1;

            DCP.ClientCustomProperties.Add(
                new CustomProperty("Total Client With VAT",
                    "totalclientwithvat",
                    Enums.CustomPropertyTypes.Calculation,
                        Enums.CustomPropertyDisplayString.Currency,
                        "(#totalclientwithoutvat# + #vatclient#)"));
            DCP.ClientCustomProperties[DCP.ClientCustomProperties.Count - 1].id = CurrentIDNumber;
            CurrentIDNumber = CurrentIDNumber + 1;



            DCP.ProjectCustomProperties.Add(
                new CustomProperty("Total Project",
                     "totalproject",
                    Enums.CustomPropertyTypes.Calculation,
                    Enums.CustomPropertyDisplayString.Currency,
                    @"((#hourlyrate# / 60 ) * #projecttimespent# )"));
            DCP.ProjectCustomProperties[DCP.ProjectCustomProperties.Count-1].id = CurrentIDNumber;
            CurrentIDNumber = CurrentIDNumber + 1;

        }
#endregion //Document functions

        #region "Internal functions."

        /// <summary>
        /// Internal function that returns a pointer to the searched client.
        /// </summary>
        /// <param name="Clientid">
        /// The <see cref="int"/>
        /// </param>
        /// <returns>Pointer to the searched client, null if the pointer is not valid,
        /// Non null if valid pointer.</returns>
        private Client GetClientPointer(int Clientid)
        {
            // Returns the stored client object itself, not a clone, so DeleteClient can remove it
            // by reference. Null when not loaded or not found.
            if (CL == null)
            {
                return null;
            }
            for (int cindex = 0; cindex < CL.Count; cindex++)
            {
                if (CL[cindex].id == Clientid)
                {
                    return CL[cindex];
                }
            }
            return null;
        }

        /// <summary>
        /// Internal function that returns a pointer to the searched project.
        /// </summary>
        /// <param name="Projectid">Project ID</param>
        /// <returns>Pointer to the searched project, null if the pointer is not valid,
        /// Non null if valid pointer.</returns>
        private Project GetProjectPointer(int Projectid)
        {
            // Returns the stored project itself, and the update and delete methods edit or remove
            // it through this reference. Null when not loaded or not found.
            if (PL == null)
            {
                return null;
            }
            for (int pindex = 0; pindex < PL.Count; pindex++)
            {
                if (PL[pindex].id == Projectid)
                {
                    return PL[pindex];
                }
            }
            return null;
        }

        /// <summary>
        /// Internal function that returns a pointer to the searched task category.
        /// </summary>
        /// <param name="Projectid">Project ID </param>
        /// <param name="Categoryid">Category ID</param>
        /// <returns>Pointer to the searched task category, 
        /// null if the pointer is not valid,
        /// Non null if valid pointer.</returns>
        private TaskCategory GetTaskCategoryPointer(int Projectid, int Categoryid)
        {
            // Reaches the category through its project, so the pair of ids identifies it. Null
            // when the project is unknown or has no category list.
            Project P = null; // Project
            P = this.GetProjectPointer(Projectid);
            if (P == null)
            {
                return null;
            }
            if (P.TCL == null)
            {
                return null;
            }
            for (int cindex = 0; cindex < P.TCL.Count; cindex++)
            {
                if (P.TCL[cindex].id == Categoryid)
                {
                    return P.TCL[cindex];
                }
            }
            return null;
        }

        /// <summary>
        /// Internal function that returns a pointer to the searched task.
        /// </summary>
        /// <param name="Projectid">Project id.</param>
        /// <param name="Categoryid">Category id.</param>
        /// <param name="Taskid">Task id.</param>
        /// <returns>Pointer to the searched task, null if the pointer is not valid,
        /// Non null if valid pointer.</returns>
        private Task GetTaskPointer(int Projectid, int Categoryid, int Taskid)
        {
            // Returns the stored task only when project, category and task id all match.
            if (TL == null)
            {
                return null;
            }
            for (int pindex = 0; pindex < TL.Count; pindex++)
            {
                if ((TL[pindex].Projectid == Projectid) &&
                    (TL[pindex].Categoryid == Categoryid) &&
                    (TL[pindex].id == Taskid))
                {
                    return TL[pindex];
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the specified document pointer.
        /// </summary>
        private ExportDocument GetDocumentPointer(ValueType DocumentID)
        {
            // Compares with object.Equals on boxed values, so the id must be boxed as the same
            // type as ID. Returns the stored document, not a clone.
            if (EDL == null)
            {
                return null;
            }
            for (int pindex = 0; pindex < EDL.Count; pindex++)
            {
                if (object.Equals(EDL[pindex].ID, DocumentID))
                {
                    return EDL[pindex];
                }
            }
            return null;
        }

        /// <summary>
        /// Saves the current export document list to the xml file
        /// provided as argument.
        /// </summary>
        /// <param name="XMLFilePath">The <see cref="string"/>
        /// </param>
        private void SaveExportDocuments(string XMLFilePath)
        {
            //Xmlserializer for serializing the export document list
            //Get the directory without the file name.
            //if directory does not exists, create it.
            //Serializes the EDL class to the xml file. 
            XmlWriter WriteXML_Obj = null;
            // Same steps as the task list writer, applied to EDL. After it runs, EDL is non-null
            // even if it was never loaded.
            string strPath = null;
            string strDataPath = null;

            strDataPath = null;
            strPath = null;
            WriteXML_Obj = null;
            Exception objNewEx = null;
            try
            {
                XmlSerializer XMLSer_OBJDoc = null;

                strPath = XMLFilePath;
                if (strPath.Length != 0)
                {
                    strDataPath = System.IO.Path.GetDirectoryName(strPath);
                    if (!System.IO.Directory.Exists(strDataPath))
                    {
                        System.IO.Directory.CreateDirectory(strDataPath);
                    }
                    if (this.EDL == null)
                    {
                        this.EDL = new ExportDocumentList();
                    }
                    WriteXML_Obj = XmlWriter.Create(XMLFilePath);
                    XMLSer_OBJDoc = new XmlSerializer(this.EDL.GetType());
                    XMLSer_OBJDoc.Serialize(WriteXML_Obj, this.EDL);
                    WriteXML_Obj.Close();
                }
            }
            catch (Exception ex)
            {
                objNewEx = ex;
                throw new Exception("Failed To Save tasklist data.", objNewEx);
            }
            finally
            {
                if (WriteXML_Obj != null) { WriteXML_Obj.Close(); }
            }
        }



        private void SaveDocumentCustomProperties(string XMLFilePath)
        {
            //Xmlserializer for serializing the document custom properties
            //Get the directory without the file name.
            //if directory does not exists, create it.
            //Serializes the DCP class to the xml file. 
            XmlWriter WriteXML_Obj = null;
            // Same steps as the task list writer, applied to DCP. After it runs, DCP is non-null
            // even if it was never loaded.
            string strPath = null;
            string strDataPath = null;

            strDataPath = null;
            strPath = null;
            WriteXML_Obj = null;
            Exception objNewEx = null;
            try
            {
                XmlSerializer XMLSer_OBJDoc = null;

                strPath = XMLFilePath;
                if (strPath.Length != 0)
                {
                    strDataPath = System.IO.Path.GetDirectoryName(strPath);
                    if (!System.IO.Directory.Exists(strDataPath))
                    {
                        System.IO.Directory.CreateDirectory(strDataPath);
                    }
                    if (this.DCP == null)
                    {
                        this.DCP = new DocumentCustomProperties();
                    }
                    WriteXML_Obj = XmlWriter.Create(XMLFilePath);
                    XMLSer_OBJDoc = new XmlSerializer(this.DCP.GetType());
                    XMLSer_OBJDoc.Serialize(WriteXML_Obj, this.DCP);
                    WriteXML_Obj.Close();
                }
            }
            catch (Exception ex)
            {
                objNewEx = ex;
                throw new Exception("Failed To Save DocumentCustomProperties data.", objNewEx);
            }
            finally
            {
                if (WriteXML_Obj != null) { WriteXML_Obj.Close(); }
            }
        }
        internal static void SaveXMLFIle(string XMLFilePath, object DataObj, System.Type type)
        {
            //Xmlserializer for serializing the data object
            //Get the directory without the file name.
            //if directory does not exists, create it.
            //Serializes the data object to the xml file. 
            XmlWriter WriteXML_Obj = null;
            // General form of the save methods: serializes DataObj as the given type to the path.
            // It uses the same folder creation, empty-path skip and exception wrapping, and the
            // wrapped message names the path.
            string strPath = null;
            string strDataPath = null;

            strDataPath = null;
            strPath = null;
            WriteXML_Obj = null;
            Exception objNewEx = null;
            try
            {
                XmlSerializer XMLSer_OBJDoc = null;

                strPath = XMLFilePath;
                if (strPath.Length != 0)
                {
                    strDataPath = System.IO.Path.GetDirectoryName(strPath);
                    if (!System.IO.Directory.Exists(strDataPath))
                    {
                        System.IO.Directory.CreateDirectory(strDataPath);
                    }
                    if (DataObj == null)
                    {
                        DataObj = new object();
                    }
                    WriteXML_Obj = XmlWriter.Create(XMLFilePath);
                    XMLSer_OBJDoc = new XmlSerializer(type);
                    XMLSer_OBJDoc.Serialize(WriteXML_Obj, DataObj);
                    WriteXML_Obj.Close();
                }
            }
            catch (Exception ex)
            {
                objNewEx = ex;
                throw new Exception("Failed To Save " + XMLFilePath, objNewEx);
            }
            finally
            {
                if (WriteXML_Obj != null) { WriteXML_Obj.Close(); }
            }
        }
        #endregion // Internal functions

        /// <summary>
        /// Only the disposing path saves and disposes; called with false, it does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                /* release managed resources here */
                SaveAndDisposeLists();
            }
        }

        /// <summary>
        /// Saves every list to disk and then disposes the task, project and client lists, so
        /// disposing the database is how a session's changes are kept. Each call saves again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            /* tells the garbage collector not to call the object's Finalize 
                * method. */
            System.GC.SuppressFinalize(this);
        }
    }

}
