/*
 * Defines the base for import plugins. A host calls Set with the client and project lists, then
 * calls ImportTasks to get the imported tasks. ImportPluginBase implements
 * ImportPluginAbstractBase with empty defaults. ImportPluginBaseList copies a list of plugins by
 * cloning each entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxlaVo.ProgramName1.Objects.Plugin
{
    public abstract class ImportPluginAbstractBase: ICloneable 
    {
        public abstract string DisplayTitle();
        public abstract IxlaVo.ProgramName1.Objects.DataStructures.TaskList ImportTasks();
        public abstract object Clone();
    }
    public class ImportPluginBase: ImportPluginAbstractBase    
    {
       
        // --- General ---//
        protected IxlaVo.ProgramName1.Objects.DataStructures.ClientList ClientList;
        protected IxlaVo.ProgramName1.Objects.DataStructures.ProjectList ProjectList;
        

        /// <summary>
        /// The constructor is protected, so instances come only from this class or its subclasses.
        /// </summary>
        protected ImportPluginBase()
        {
        }

        public override string DisplayTitle()
        {
            string RetString = "";

            return RetString;
        }
        /// <summary>
        /// Returns a new empty TaskList rather than null, so callers can loop over the result
        /// without a null check.
        /// </summary>
        public override IxlaVo.ProgramName1.Objects.DataStructures.TaskList ImportTasks()
        {

            IxlaVo.ProgramName1.Objects.DataStructures.TaskList RetTasksList = new IxlaVo.ProgramName1.Objects.DataStructures.TaskList();


            return RetTasksList;
           

            
        }

        public override  object Clone() 
        {
            // Returns this instance, so a cloned ImportPluginBaseList shares its plugin objects
            // unless a subclass overrides Clone.
            return this;
        }

        public void Set(IxlaVo.ProgramName1.Objects.DataStructures.ClientList ClieList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList ProjList)
        {
            ClientList = ClieList;
            ProjectList = ProjList;

        }


    }

    public class ImportPluginBaseList : List<ImportPluginBase>,ICloneable  
    {

        public virtual  object Clone()
        {
            ImportPluginBaseList RetList = null;

            RetList = new ImportPluginBaseList();

           


            for (int i = 0; i < Count; ++i)
            {
                // If an entry's Clone returns something other than an ImportPluginBase, the as
                // cast adds null in its place.
                RetList.Add(this[i].Clone() as ImportPluginBase);
                 
            }

            return RetList;

        }

    }
}
