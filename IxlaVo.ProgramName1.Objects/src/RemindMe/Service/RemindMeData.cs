/*
 * Holds one reminder's title, time, target window handle, window action and event as public,
 * mutable fields, filled by three constructors. Fields that a constructor does not set keep their
 * defaults. Callers may therefore see a zero WindowHandle, a null Title or the zero RemindMeEvent
 * value.
 */
using System;

namespace IxlaVo.ProgramName1.Objects.RemindMe.Service
{
    public class RemindMeData
    {
        public string Title;
        public IxlaVo.ProgramName1.Objects.DataStructures.ExtendedPrememberDateTime DateTime;
        public IntPtr WindowHandle;
        public WindowAction Action;

        public IxlaVo.ProgramName1.Objects.DataStructures.Enums.RemindMeEvents RemindMeEvent;
        public RemindMeData(IntPtr WindowHandle, string Title, WindowAction Action,
            IxlaVo.ProgramName1.Objects.DataStructures.ExtendedPrememberDateTime DateTime,
            IxlaVo.ProgramName1.Objects.DataStructures.Enums.RemindMeEvents RemindMeEvent)
        {
            this.WindowHandle = WindowHandle;
            this.Action = Action;
            this.Title = Title;
            this.DateTime = DateTime;
            this.RemindMeEvent = RemindMeEvent;
        }
        /// <summary>
        /// Leaves WindowHandle as IntPtr.Zero and RemindMeEvent at its zero value.
        /// </summary>
        public RemindMeData(string Title, WindowAction Action, 
            IxlaVo.ProgramName1.Objects.DataStructures.ExtendedPrememberDateTime DateTime)
        {
            this.Action = Action;
            this.Title = Title;
            this.DateTime = DateTime;
            
        }
        /// <summary>
        /// Title is set to null explicitly, while RemindMeEvent stays at its zero value.
        /// </summary>
        public RemindMeData(IntPtr WindowHandle, WindowAction Action, IxlaVo.ProgramName1.Objects.DataStructures.ExtendedPrememberDateTime DateTime)
        {
            this.WindowHandle = WindowHandle;
            this.Action = Action;
            this.Title = null;
            this.DateTime = DateTime;
        }
    }
}
