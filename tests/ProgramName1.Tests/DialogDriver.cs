using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ProgramName1.Tests
{
    /// <summary>
    /// Answers the modal dialogs a test's action opens, in order: each answer gets the dialog
    /// (a Form) while it is shown, fills it as a user would and closes it.
    /// </summary>
    sealed class DialogDriver : IDisposable
    {
        private readonly Queue<Action<Form>> Answers;
        private readonly HashSet<Form> Known;
        private readonly Timer Poll = new Timer { Interval = 50 };
        public readonly List<string> Seen = new List<string>();

        public DialogDriver(params Action<Form>[] Answers)
        {
            this.Answers = new Queue<Action<Form>>(Answers);
            Known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Poll.Tick += delegate
            {
                Form Dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !Known.Contains(f) && f.Visible && f.Modal);
                if (Dialog == null || this.Answers.Count == 0)
                    return;
                Known.Add(Dialog);
                Seen.Add(Dialog.Text);
                // Answered after the tick returns, so that a dialog the answer opens gets its turn.
                Action<Form> Answer = this.Answers.Dequeue();
                Dialog.BeginInvoke((Action)(() => Answer(Dialog)));
            };
            Poll.Start();
        }

        public static IEnumerable<T> All<T>(Control Parent) where T : Control
        {
            foreach (Control Child in Parent.Controls)
            {
                if (Child is T)
                    yield return (T)Child;
                foreach (T Inner in All<T>(Child))
                    yield return Inner;
            }
        }

        /// <summary>
        /// Presses the dialog's OK (its accept button, or a button with that text).
        /// </summary>
        public static void Accept(Form Dialog)
        {
            Button OK = Dialog.AcceptButton as Button ?? All<Button>(Dialog).First(b => b.Text == "OK" || b.Text == "&Yes" || b.Text == "Yes");
            OK.PerformClick();
        }

        public static void Yes(Form Dialog)
        {
            Dialog.DialogResult = DialogResult.Yes;
        }

        public void Dispose()
        {
            Poll.Stop();
            Poll.Dispose();
        }
    }
}
