/*
 * Groups slides under a subject with an id, name and description. Its constructors copy their
 * inputs through Clone, and SlidesIncluded is copied through SlideList.Clone, so a new subject
 * does not share slide objects with the list or subject it was built from.
 */
using System;

namespace IxlaVo.ProgramName1.Objects.CustomerInformer.DataStructures
{
    public class Subject : ICloneable
    {
        public int id;
        public string Name;
        public string Description;
        public SlideList SlidesIncluded;

        #region Object Methods

        public Subject(int id, string Name, string Description, SlideList SlidesIncluded)
        {
            this.id = id;
            // Name, Description and SlidesIncluded must not be null, since each is cloned and
            // Clone on null throws NullReferenceException.
            this.Name = Name.Clone() as string;
            this.Description = Description.Clone() as string;
            this.SlidesIncluded = SlidesIncluded.Clone() as SlideList;
        }//public Subject(int id, string Name, string Description, SlideList SlidesIncluded)
        public Subject(int id, string Name, string Description)
        {
            this.id = id;
            this.Name = Name.Clone() as string;
            this.Description = Description.Clone() as string;
            // Without a given list the subject starts with an empty SlideList, so SlidesIncluded
            // is not null after construction.
            this.SlidesIncluded = new SlideList();
        }//public Subject(int id, string Name, string Description)
        public Subject(Subject subject)
        {
            this.id = subject.id;
            this.Name = subject.Name.Clone() as string;
            this.Description = subject.Description.Clone() as string;
            this.SlidesIncluded = subject.SlidesIncluded.Clone() as SlideList;
        }//public Subject(Subject subject)
        public Subject()
        {
            // An id of -1 with empty name and description marks a subject not yet assigned.
            id = -1;
            Name = "";
            Description = "";
            this.SlidesIncluded = new SlideList();
        }//public Subject()

        #endregion

        #region ICloneable Members

        public virtual object Clone()
        {
            object Clone = new Subject(this);
            return Clone;
        }

        #endregion
    }//public class Subject : ICloneable
}//namespace IxlaVo.ProgramName1.Objects.CustomerInformer.DataStructures
