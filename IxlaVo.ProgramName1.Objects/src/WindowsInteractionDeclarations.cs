/*
 * The declarations WindowsInteraction calls. They were calls into Windows DLLs, which this program
 * cannot reach on every system, so each is done with the framework's own means: the free space of
 * a drive, suspending and resuming a control's layout, and currency formatting.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace IxlaVo.ProgramName1.Objects
{
    public class Kernel32
    {
        public class ULARGE_INTEGER
        {
            public long QuadPart;
        }
    }

    public class Constants
    {
        public enum LocalIdLanguage { ENGLISH = 9 }
    }

    public partial class WindowsInteraction
    {
        /// <summary>
        /// Fills the free bytes for the caller, the total and the free bytes of the drive that holds
        /// the path; returns 0 when the drive can't be read.
        /// </summary>
        private static int GetDiskFreeSpaceEx(string DirectoryName, Kernel32.ULARGE_INTEGER FreeBytesAvailable, Kernel32.ULARGE_INTEGER TotalNumberOfBytes, Kernel32.ULARGE_INTEGER TotalNumberOfFreeBytes)
        {
            try
            {
                DriveInfo Drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(DirectoryName)));
                FreeBytesAvailable.QuadPart = Drive.AvailableFreeSpace;
                TotalNumberOfBytes.QuadPart = Drive.TotalSize;
                TotalNumberOfFreeBytes.QuadPart = Drive.TotalFreeSpace;
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Only WM_SETREDRAW is sent: false suspends the control's layout, true resumes it.
        /// </summary>
        private static int SendMessage(IntPtr hWnd, int Msg, bool wParam, int lParam)
        {
            Control Target = Control.FromHandle(hWnd);
            if (Target != null && Msg == 0xB)
            {
                if (wParam)
                    Target.ResumeLayout();
                else
                    Target.SuspendLayout();
            }
            return 0;
        }

        /// <summary>
        /// Writes the amount formatted as currency in the culture of the language id.
        /// </summary>
        private static int GetCurrencyFormatA(int Locale, int dwFlags, StringBuilder lpValue, int lpFormat, StringBuilder lpCurrencyStr, int cchCurrency)
        {
            decimal Amount;
            if (!decimal.TryParse(lpValue.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out Amount))
                return 0;
            CultureInfo Culture = CultureInfo.CreateSpecificCulture(new CultureInfo(Locale).Name);
            lpCurrencyStr.Clear();
            lpCurrencyStr.Append(Amount.ToString("C", Culture));
            return lpCurrencyStr.Length;
        }
    }
}
