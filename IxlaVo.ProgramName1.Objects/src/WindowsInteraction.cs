/*
 * Wraps native Windows calls used by the forms: currency formatting, pausing and resuming a
 * control's repainting, opening a file with its associated program, and free disk space in
 * megabytes. SuspendDrawing and ResumeDrawing work as a pair on the same control. Opening a file
 * takes a separate route on Unix.
 */
using System.Text;
using System.Windows.Forms;
using IxlaVo.ProgramName1;

namespace IxlaVo.ProgramName1.Objects
{
    public partial class WindowsInteraction
    {
        public static string GetCurrencyString(string text)
        {
            StringBuilder DollarAmount = null;
            StringBuilder Output = null;

            DollarAmount = null;
            Output = null;

            // LCID = 65536*SecondaryLanguageID+LanguageID
            // http://www.microsoft.com/globaldev/reference/goglobal.mspx
            int LCID;
            int LanguageID;
            int SecondaryLanguageID = 0;
            int CActCount;
            int BufLen = 1024;

            LanguageID = (int)Constants.LocalIdLanguage.ENGLISH;
            SecondaryLanguageID = 0;

            DollarAmount = new StringBuilder(text);

            Output = new StringBuilder(255);

            CActCount = 0;

            // With SecondaryLanguageID 0 the LCID equals LanguageID. A secondary id of 1 and a
            // language id of 2 would give 65536 + 2 = 65538.
            LCID = (SecondaryLanguageID * 65536) + LanguageID;

            // The call's return value is not checked, so the caller gets whatever Output holds
            // afterwards.
            GetCurrencyFormatA(LCID, 0, DollarAmount, 0, Output, Output.Capacity + 1);

            string WipAmountenAU = Output.ToString();
            return WipAmountenAU;
        }

        public static void SuspendDrawing(Control parent)
        {
            // WM_SETREDRAW with false stops the control from repainting, and it stays unpainted
            // until ResumeDrawing is called on it.
            int WM_SETREDRAW = 0xB;
            SendMessage(parent.Handle, WM_SETREDRAW, false, 0);
        }

        public static void ResumeDrawing(Control parent)
        {
            int WM_SETREDRAW = 0xB;
            SendMessage(parent.Handle, WM_SETREDRAW, true, 0);
            // Changes made while redraw was off were never painted, so Refresh repaints the
            // control and its children now.
            parent.Refresh();
        }

        /// <summary>
        /// Opens a document or folder with the program the system gives it; where Windows is not,
        /// through xdg-open, since Mono can't start a document itself there.
        /// </summary>
        public static void OpenWithSystem(string File)
        {
            if (System.Environment.OSVersion.Platform == System.PlatformID.Unix)
            {
                // The quotes keep a path with spaces as one argument to xdg-open.
                System.Diagnostics.Process.Start("xdg-open", "\"" + File + "\"");
            }
            else
            {
                System.Diagnostics.Process.Start(File);
            }
        }

        public static int GetFreeDiskSpace(string Partition)
        {
            Kernel32.ULARGE_INTEGER i64FreeBytesToCaller = null;
            int FreeSpaceInMB;
            Kernel32.ULARGE_INTEGER i64TotalBytes = null;
            Kernel32.ULARGE_INTEGER i64FreeBytes = null;

            i64FreeBytesToCaller = new Kernel32.ULARGE_INTEGER();
            i64TotalBytes = new Kernel32.ULARGE_INTEGER();
            i64FreeBytes = new Kernel32.ULARGE_INTEGER();

            // A result above zero means success. On failure the method returns 0, which a caller
            // can't tell apart from a full disk.
            int res = GetDiskFreeSpaceEx(Partition, i64FreeBytesToCaller, i64TotalBytes, i64FreeBytes);
            if (res > 0)
            {
                // Reports i64FreeBytes, the third buffer, rather than i64FreeBytesToCaller.
                FreeSpaceInMB = BytesToMegabytes(i64FreeBytes.QuadPart);
            }
            else
            {
                FreeSpaceInMB = 0;
            }
            return FreeSpaceInMB;
        }

        public static int BytesToMegabytes(long Bytes)
        {
            int Megabytes;

            if (Bytes == 0)
            {
                Megabytes = 0;
                return Megabytes;
            }

            // Integer division truncates twice; for example, 5,000,000 bytes gives 4882 and then 4
            // MB, so anything under 1,048,576 bytes reports 0.
            long Megabytes2 = Bytes / 1024 / 1024;

            Megabytes = (int)Megabytes2;
            return Megabytes;
        }
    }
}
