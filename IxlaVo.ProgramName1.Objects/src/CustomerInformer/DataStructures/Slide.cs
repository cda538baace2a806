/*
 * Holds one slide's settings: id, type, how long it stays visible and the caption text. Clone
 * builds a new Slide through the copy constructor, field by field.
 */
using System;

namespace IxlaVo.ProgramName1.Objects.CustomerInformer.DataStructures
{
    public class Slide : ICloneable
    {
        public int id;
        public int SlideType;
        public int TimeThisSlideMustBeVisible;
        public string TextBelowSlide;

        #region Object Methods

        public Slide(int id, int SlideType, int TimeThisSlideMustBeVisible, string TextBelowSlide)
        {
            this.id = id;
            this.SlideType = SlideType;
            this.TimeThisSlideMustBeVisible = TimeThisSlideMustBeVisible;
            // Calling Clone on a null caption throws NullReferenceException, so a caption must
            // always be passed; pass an empty string for none.
            this.TextBelowSlide = TextBelowSlide.Clone() as string;
        }//public Slide(int id, int SlideType, int TimeThisSlideMustBeVisible, string TextBelowSlide)
        public Slide(Slide slide)
        {
            this.id = slide.id;
            this.SlideType = slide.SlideType;
            this.TimeThisSlideMustBeVisible = slide.TimeThisSlideMustBeVisible;
            this.TextBelowSlide = slide.TextBelowSlide.Clone() as string;
        }//public Slide(Slide slide)
        /// <summary>
        /// Defaults mark an unassigned slide: id and type -1, visible time 60 and a placeholder
        /// caption.
        /// </summary>
        public Slide()
        {
            id = -1;
            SlideType = -1;
            TimeThisSlideMustBeVisible = 60;
            TextBelowSlide = "No text";
        }//public Slide()

        #endregion
        #region ICloneable Members

        public virtual object Clone()
        {
            object Clone = new Slide(this);
            return Clone;
        }

        #endregion
    }//public class Slide : ICloneable
}//namespace IxlaVo.ProgramName1.Objects.CustomerInformer.DataStructures
