/*
 * A list of slides whose Clone builds a new SlideList holding a clone of each slide in the same
 * order, so changing the copy's slides leaves the original's untouched.
 */
using System;
using System.Collections.Generic;

namespace IxlaVo.ProgramName1.Objects.CustomerInformer.DataStructures
{
    public class SlideList : List<Slide>, ICloneable
    {
        #region ICloneable Members

        public virtual object Clone()
        {
            int i;
            IList<Slide> Clone;
            Clone = new SlideList();
            for (i = 0; i < this.Count; i++)
            {
                Clone.Add(this[i].Clone() as Slide);
            }//for (i = 0; i < this.Count; i++)
            object ClonedList = Clone;
            return ClonedList;
        }

        #endregion
    }
}
