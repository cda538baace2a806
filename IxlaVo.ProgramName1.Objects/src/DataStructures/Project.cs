/*
 * Represents a project that holds its task category list and custom properties, with deep copies
 * made through the copy constructors and Clone. The copies clone the source's Name, TCL and CPL,
 * so all three must be non-null. Dispose clears Name and disposes and drops the category list,
 * while CPL stays set.
 */
using System;

namespace IxlaVo.ProgramName1.Objects.DataStructures
{
	public class Project : ICloneable, IDisposable
	{
		public int id;
		public string Name;
		public TaskCategoryList TCL;

        public CustomPropertyList CPL;

        public Project(Project Project)
		{
            this.id = Project.id;
            this.Name = Project.Name.Clone() as string;
			this.TCL = Project.TCL.Clone() as TaskCategoryList;
            this.CPL = Project.CPL.Clone() as CustomPropertyList;
		}
		
		public Project(int id, Project Project)
		{
            this.id = id;
            this.Name = Project.Name.Clone() as string;
			this.TCL = Project.TCL.Clone() as TaskCategoryList;
            this.CPL = Project.CPL.Clone() as CustomPropertyList;
		}

		/// <summary>
		/// The category list is stored as given, not cloned, so the caller and this project share
		/// one list object. Name must not be null.
		/// </summary>
		public Project(int id, string Name, TaskCategoryList TaskCategoryList)
		{
            this.id = id;
            this.Name = Name.Clone() as string;
			TCL = TaskCategoryList;
            this.CPL = new CustomPropertyList();
        }

		public Project()
		{
            id = -1;
            Name = "";
			TCL = new TaskCategoryList();
            CPL = new CustomPropertyList();
        }

        /// <summary>
        /// The null checks make a second Dispose do nothing. When TCL is IDisposable it is disposed
        /// here, which also reaches any caller still holding a list passed to the three-argument
        /// constructor.
        /// </summary>
        private void cleanup()
        {
            if (Name != null)
            {
                // Free Memory
                Name = null;
            }
            if (TCL != null)
            {
                // Free Unmanaged Memory
                if (TCL is IDisposable)
                {
                    ((IDisposable)TCL).Dispose();
                }
                // Free Memory
                TCL = null;
            }
        }
		
        public virtual object Clone()
        {
            return new Project(this);
        }

		public override string ToString()
        {
            return Name;
        }

		// Releases the resources used by this instance.
		protected virtual void Dispose(bool disposeManagedResources)
		{
			// Cleanup Memory
			if (disposeManagedResources)
				cleanup();
		}

		// Releases the resources used by this instance.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
