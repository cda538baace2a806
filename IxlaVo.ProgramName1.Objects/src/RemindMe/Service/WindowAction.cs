/*
 * Defines actions 1 to 3, where SaveScreenshotAndTitle equals SaveTitle plus SaveScreenshot; no
 * member is zero.
 */
using IxlaVo.ProgramName1.Objects.DataStructures;

namespace IxlaVo.ProgramName1.Objects.RemindMe.Service
{
    public enum WindowAction { SaveTitle = 1, SaveScreenshot = 2, SaveScreenshotAndTitle = 3 };
}
