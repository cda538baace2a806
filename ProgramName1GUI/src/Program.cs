/*
 * The program's start: runs the main window.
 */
using System;
using System.Windows.Forms;

namespace ProgramName1GUI
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
