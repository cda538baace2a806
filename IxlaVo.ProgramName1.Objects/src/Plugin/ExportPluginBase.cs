/*
 * Defines the base for export plugins. A host first calls Set to hand over the client, project and
 * task lists and the time and date notations. It then calls ExportTasks or ExportDoc, which a
 * subclass overrides because the base versions do nothing. ExportPluginAbstractBase declares a
 * similar set of abstract members, but ExportPluginBase does not derive from it.
 * ExportPluginBaseList copies a list of plugins by calling Clone on each entry.
 */
using System;
using System.Collections.Generic;

using IxlaVo.ProgramName1.Objects.Documents.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures;



namespace IxlaVo.ProgramName1.Objects.Plugin
{
    public abstract class  ExportPluginAbstractBase: System.ICloneable 
    {

        public abstract string DisplayTitle();
        public abstract void ExportTasks();
        public abstract object Clone();
        public abstract bool IsConfigurationUsed();
        public abstract void ShowConfiguration();



    }

    public abstract class ExportPluginBase
    {
        public string IDName;
        protected ProjectList ProjectList;
        protected TaskList TaskList;
        protected ClientList ClientList;

        protected Objects.DataStructures.Enums.TimeNotation TimeNotation;
        protected Objects.DataStructures.Enums.DateNotation DateNotation;

     
        

        public virtual string DisplayTitle()
        {
            string RetString = "";

            return RetString;
        }
        public virtual void ExportTasks()
        {

        }


        
        /// <summary>
        /// The start and end dates arrive as ValueType, so an override has to unbox them to its
        /// expected type; the base ignores every argument.
        /// </summary>
        public virtual void ExportDoc(ExportDocument ExportDoc, DocumentTables DocTables, DocumentCustomProperties CustomProp, DocumentStandardProperties StandardProp,ValueType StartDate, ValueType EndDate)
        {

        }


        public virtual object Clone()
        {
            // Returns the same instance, so unless a subclass overrides this, a cloned
            // ExportPluginBaseList holds the very same plugin objects.
            return this;
        }

        /// <summary>
        /// Must run before a subclass's ExportTasks or ExportDoc reads these fields; until then
        /// they are null, and the notations hold their default enum values.
        /// </summary>
        public void Set(ClientList ClieList, ProjectList  ProjList, TaskList TaskList, Objects.DataStructures.Enums.TimeNotation TimeNotation, Objects.DataStructures.Enums.DateNotation DateNotation)
        {
            this.ProjectList = ProjList;
            this.TaskList = TaskList;
            this.TimeNotation = TimeNotation;
            this.DateNotation = DateNotation;
            this.ClientList = ClieList;

        }

        public virtual bool IsConfigurationUsed()
        {
            bool RetAction =false;

            return RetAction;
        }
        public virtual  void ShowConfiguration()
        {

        }
        /// <summary>
        /// Releases what a plugin holds; nothing in the base.
        /// </summary>
        public virtual void Dispose()
        {

        }

    }

    public class ExportPluginBaseList : List<ExportPluginBase>, ICloneable
    {
        public virtual object Clone()
        {
            ExportPluginBaseList RetList = null;

            RetList = new ExportPluginBaseList();




            for (int i = 0; i < Count; ++i)
            {
                // The as cast adds null for any entry whose Clone returns something other than an
                // ExportPluginBase.
                RetList.Add(this[i].Clone() as ExportPluginBase);

            }

            return RetList;

        }

    
    }
}
