/*
 * The welcome screen: the subjects on the left; the chosen subject's description and its slides on
 * the right, each slide shown for its own number of seconds or until Next is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.CustomerInformer.DataStructures;

namespace IxlaVo.ProgramName1.Objects.CustomerInformer
{
    public class WelcomeForm : Form
    {
        private SubjectList Subjects;
        private ListBox SubjectlistBox;
        private Label Descriptionlabel;
        private Label Slidelabel;
        private Timer Slidetimer;
        private int SlideIndex;

        public WelcomeForm(SubjectList Subjects)
        {
            this.Subjects = Subjects;
            Text = "Welcome";
            Size = new Size(600, 360);
            StartPosition = FormStartPosition.CenterScreen;
            SubjectlistBox = new ListBox();
            SubjectlistBox.Dock = DockStyle.Left;
            SubjectlistBox.Width = 160;
            foreach (Subject Subject in Subjects)
                SubjectlistBox.Items.Add(Subject.Name);
            SubjectlistBox.SelectedIndexChanged += delegate { ShowSlide(0); };
            Descriptionlabel = new Label();
            Descriptionlabel.Dock = DockStyle.Top;
            Descriptionlabel.Height = 60;
            Descriptionlabel.Font = new System.Drawing.Font(Font, FontStyle.Bold);
            Descriptionlabel.Padding = new Padding(8);
            Slidelabel = new Label();
            Slidelabel.Dock = DockStyle.Fill;
            Slidelabel.Padding = new Padding(8);
            Button Nextbutton = new Button();
            Nextbutton.Text = "Next";
            Nextbutton.Click += delegate { ShowSlide(SlideIndex + 1); };
            Button Closebutton = new Button();
            Closebutton.Text = "Close";
            Closebutton.DialogResult = DialogResult.OK;
            FlowLayoutPanel Buttons = new FlowLayoutPanel();
            Buttons.Dock = DockStyle.Bottom;
            Buttons.FlowDirection = FlowDirection.RightToLeft;
            Buttons.Height = 34;
            Buttons.Controls.Add(Closebutton);
            Buttons.Controls.Add(Nextbutton);
            Controls.Add(Slidelabel);
            Controls.Add(Descriptionlabel);
            Controls.Add(Buttons);
            Controls.Add(SubjectlistBox);
            CancelButton = Closebutton;
            Slidetimer = new Timer();
            Slidetimer.Tick += delegate { ShowSlide(SlideIndex + 1); };
            if (Subjects.Count > 0)
                SubjectlistBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows slide Index of the chosen subject (after the last one, the first again).
        /// </summary>
        private void ShowSlide(int Index)
        {
            Slidetimer.Stop();
            if (SubjectlistBox.SelectedIndex < 0)
                return;
            Subject Subject = Subjects[SubjectlistBox.SelectedIndex];
            Descriptionlabel.Text = Subject.Description;
            Slidelabel.Text = "";
            if (Subject.SlidesIncluded.Count == 0)
                return;
            SlideIndex = Index % Subject.SlidesIncluded.Count;
            Slide Slide = Subject.SlidesIncluded[SlideIndex];
            Slidelabel.Text = Slide.TextBelowSlide;
            Slidetimer.Interval = Math.Max(1, Slide.TimeThisSlideMustBeVisible) * 1000;
            Slidetimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Slidetimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
