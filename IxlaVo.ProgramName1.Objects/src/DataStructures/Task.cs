/*
 * Holds one planner task, tied to a project and a category by integer ids, with its title,
 * description, start and end times and custom properties, and makes deep copies of it. Every
 * constructor except the plain copy gives each reference field a value, turning null into an empty
 * string or a new object, so the plain copy and Clone can use the fields without checks. Dispose
 * disposes the held time and property objects and sets every reference field to null. After that,
 * ToString returns null and the task must not be cloned.
 */
using System;

namespace IxlaVo.ProgramName1.Objects.DataStructures
{
	public class Task : ICloneable, IDisposable
	{
		public int id;
		public int Categoryid;
		public int Projectid;
		public string Title;
		public string Description;

		public CustomPropertyList CPL;

		public PrememberDateTime StartDateTime;
		public PrememberDateTime EndDateTime;

		/// <summary>
		/// Stores clones of the arguments. A null title or description becomes an empty string and
		/// a null time becomes a new PrememberDateTime, and the property list always starts empty.
		/// </summary>
		public Task(int Projectid, int Categoryid, int id, string Title, string Description, PrememberDateTime StartDateTime, PrememberDateTime EndDateTime)
		{
			this.id = id;
			this.Projectid = Projectid;
			this.Categoryid = Categoryid;

			if (Title == null) Title = "";
			this.Title = Title.Clone() as string;

			if (Description == null) Description = "";
			this.Description = Description.Clone() as string;

			if (StartDateTime == null) StartDateTime = new PrememberDateTime();
			this.StartDateTime = StartDateTime.Clone() as PrememberDateTime;

			if (EndDateTime == null) EndDateTime = new PrememberDateTime();
			this.EndDateTime = EndDateTime.Clone() as PrememberDateTime;

			CPL = new CustomPropertyList();
		}

        /// <summary>
        /// Copies task under a new id: new Task(7, t) gives a copy of t whose id is 7. Null fields
        /// are first replaced on the source object itself, so this constructor can change task as
        /// well as read it.
        /// </summary>
        public Task(int id, Task task)
		{
            this.id = id;
			this.Projectid = task.Projectid;
            this.Categoryid = task.Categoryid;

            if (task.Title == null) task.Title = "";
            this.Title = task.Title.Clone() as string;

            if (task.Description == null) task.Description = "";
            this.Description = task.Description.Clone() as string;

            if (task.StartDateTime == null) task.StartDateTime = new PrememberDateTime();
            this.StartDateTime = task.StartDateTime.Clone() as PrememberDateTime;

            if (task.EndDateTime == null) task.EndDateTime = new PrememberDateTime();
			this.EndDateTime = task.EndDateTime.Clone() as PrememberDateTime;

            if (task.CPL == null) task.CPL = new CustomPropertyList();
            this.CPL = task.CPL.Clone() as CustomPropertyList;
        }

		/// <summary>
		/// Keeps the source id and clones every reference field without a null check. Every field
		/// of task must therefore be non-null, which holds for tasks made by the other constructors
		/// until they are disposed.
		/// </summary>
		public Task(Task task)
		{
            this.id = task.id;
			this.Projectid = task.Projectid;
            this.Categoryid = task.Categoryid;
            this.Title = task.Title.Clone() as string;
            this.Description = task.Description.Clone() as string;
            this.StartDateTime = task.StartDateTime.Clone() as PrememberDateTime;
            this.EndDateTime = task.EndDateTime.Clone() as PrememberDateTime;
            this.CPL = task.CPL.Clone() as CustomPropertyList;
        }

		/// <summary>
		/// Defaults all ids to 0, whereas TaskCategory and Project default theirs to -1.
		/// </summary>
		public Task()
		{
            this.id = 0;
			this.Projectid = 0;
            this.Categoryid = 0;
            this.Title = "";
            this.Description = "";
            this.StartDateTime = new PrememberDateTime();
			this.EndDateTime = new PrememberDateTime();
            this.CPL = new CustomPropertyList();
        }

        /// <summary>
        /// Runs only through Dispose(true). Each held object is disposed before its reference is
        /// dropped, and the null checks make a second Dispose do nothing.
        /// </summary>
        private void cleanup()
        {
            if (Title != null)
            {
                // Free Memory
                Title = null;
            }
            if (Description != null)
            {
                // Free Memory
                Description = null;
            }
            if (StartDateTime != null)
            {
                // Free Unmanaged Memory
                if (StartDateTime is IDisposable)
                {
                    ((IDisposable)StartDateTime).Dispose();
                }
                // Free Memory
                StartDateTime = null;
            }
			if (EndDateTime != null)
			{
				// Free Unmanaged Memory
				if (EndDateTime is IDisposable)
				{
					((IDisposable)EndDateTime).Dispose();
				}
				// Free Memory
				EndDateTime = null;
			}
			if (CPL != null)
            {
				// Free Unmanaged Memory
				if (CPL is IDisposable)
				{
					((IDisposable)CPL).Dispose();
				}
				// Free Memory
				CPL = null;
            }
        }
		
        public override string ToString()
        {
            return Title;
        }

        public virtual object Clone()
        {
            return new Task(this);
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
			// No finalizer is declared here, so this call only matters for a derived class that
			// adds one.
			GC.SuppressFinalize(this);
		}
	}
}
