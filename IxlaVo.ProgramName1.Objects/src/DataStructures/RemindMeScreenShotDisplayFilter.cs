/*
 * A screenshot display filter: the window title it matches (a leading or trailing * is a
 * wildcard), the capture event, the colour its ticks are drawn in, whether it is switched on, and
 * the project and task category it may be linked to.
 */
using System;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace IxlaVo.ProgramName1.Objects.DataStructures
{
    public class RemindMeScreenShotDisplayFilter : ICloneable
    {
        public string Name = "";
        public string Title = "";
        public RemindMeEvents RemindMeEvent;
        public PrememberColor Color = new PrememberColor();
        public bool Active = true;
        public int Projectid = -1;
        public int Categoryid = -1;

        public virtual object Clone()
        {
            RemindMeScreenShotDisplayFilter Filter = MemberwiseClone() as RemindMeScreenShotDisplayFilter;
            Filter.Color = Color.Clone() as PrememberColor;
            return Filter;
        }
    }
}
