/*
 * A small window that says what a worker thread is doing (moving or deleting the Remind Me folders)
 * and closes itself when the worker is done. Message and ShouldCloseNow are set from the worker
 * thread; the window takes them over on its own thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProgramName1GUI
{
    public class BusyForm : Form
    {
        private Label Messagelabel;
        private volatile string NewMessage;
        private volatile bool CloseNow;

        public BusyForm(string Title, string Message)
        {
            Messagelabel = new Label();
            Messagelabel.Dock = DockStyle.Fill;
            Messagelabel.TextAlign = ContentAlignment.MiddleCenter;
            Messagelabel.Text = Message;
            Controls.Add(Messagelabel);
            ClientSize = new Size(300, 80);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Title;
            Shown += new EventHandler(BusyForm_Shown);
        }

        public string Message
        {
            set
            {
                NewMessage = value;
                StateChanged();
            }
        }

        public bool ShouldCloseNow
        {
            set
            {
                CloseNow = value;
                StateChanged();
            }
        }

        /// <summary>
        /// Before the window is shown, BusyForm_Shown takes the state over instead.
        /// </summary>
        private void StateChanged()
        {
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(ShowState));
        }

        private void BusyForm_Shown(object sender, EventArgs e)
        {
            ShowState();
        }

        private void ShowState()
        {
            if (NewMessage != null)
                Messagelabel.Text = NewMessage;
            if (CloseNow && Visible)
                Close();
        }
    }
}
