/*
 * Describes one category of tasks within a project: a name, fill, line and text colours, and
 * custom properties, with deep copies made through the copy constructors and Clone. The copy
 * constructors clone every reference field of the source without null checks. The source must
 * therefore come from one of these constructors and must not yet be disposed. Dispose only clears
 * Name and leaves the colours and the property list in place.
 */
using System;

namespace IxlaVo.ProgramName1.Objects.DataStructures
{
	public class TaskCategory : ICloneable, IDisposable
	{
		public int id;
		public int Projectid;
		public string Name;

        public CustomPropertyList CPL;

        public PrememberColor FillColor;
        public PrememberColor LineColor;
        public PrememberColor TextColor;

        public TaskCategory(TaskCategory TaskCategory)
		{
            id = TaskCategory.id;
			Projectid = TaskCategory.Projectid;
			Name = TaskCategory.Name.Clone() as string;
			FillColor = TaskCategory.FillColor.Clone() as PrememberColor;
            LineColor = TaskCategory.LineColor.Clone() as PrememberColor;
            TextColor = TaskCategory.TextColor.Clone() as PrememberColor;
            CPL = TaskCategory.CPL.Clone() as CustomPropertyList;
		}

        /// <summary>
        /// Copies the source's name, colours and properties but takes the project and id from the
        /// arguments, so a category can be copied into another project under a new id.
        /// </summary>
        public TaskCategory(int Projectid, int id, TaskCategory TaskCategory)
		{
			this.id = id;
            this.Projectid = Projectid;
            Name = TaskCategory.Name.Clone() as string;
			FillColor = TaskCategory.FillColor.Clone() as PrememberColor;
            LineColor = TaskCategory.LineColor.Clone() as PrememberColor;
            TextColor = TaskCategory.TextColor.Clone() as PrememberColor;
            CPL = TaskCategory.CPL.Clone() as CustomPropertyList;
        }

		/// <summary>
		/// Name must not be null, since it is cloned without a check. All three colours start as
		/// new PrememberColor objects.
		/// </summary>
		public TaskCategory(int Projectid, int id, string Name)
		{
            this.id = id;
			this.Projectid = Projectid;
            this.Name = Name.Clone() as string;
			FillColor = new PrememberColor();
            LineColor = new PrememberColor();
            TextColor = new PrememberColor();
            CPL = new CustomPropertyList();
        }

		/// <summary>
		/// Both ids default to -1, unlike Task, which uses 0.
		/// </summary>
		public TaskCategory()
		{
            id = -1;
			Projectid = -1;
            Name = "";
			FillColor = new PrememberColor();
            LineColor = new PrememberColor();
            TextColor = new PrememberColor();
            CPL = new CustomPropertyList();
        }

        private void cleanup()
        {
            if (Name != null)
            {
                // Free Memory
                Name = null;
            }
        }
		
        public virtual object Clone()
        {
            return new TaskCategory(this);
        }

        /// <summary>
        /// Returns null after Dispose, because cleanup clears Name.
        /// </summary>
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
