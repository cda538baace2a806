/*
 * A list of subjects whose Clone builds a new SubjectList with a clone of each subject in order,
 * which in turn clones every subject's slides.
 */
using System;
using System.Collections.Generic;

namespace IxlaVo.ProgramName1.Objects.CustomerInformer.DataStructures
{
    public class SubjectList : List<Subject>, ICloneable
    {
        #region ICloneable Members

        public virtual object Clone()
        {
            int i;
            SubjectList Clone;
            Clone = new SubjectList();
            for (i = 0; i < this.Count; i++)
            {
                Clone.Add(this[i].Clone() as Subject);
            }//for (i = 0; i < this.Count; i++)
            object ClonedList = Clone;
            return ClonedList;
        }

        #endregion
    }
}
