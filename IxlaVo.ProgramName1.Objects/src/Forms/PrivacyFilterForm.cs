/*
 * Defines one privacy filter: its name and the window title (a leading or trailing * is a
 * wildcard) of the windows the capture service must not record. The title can be picked from the
 * titles recorded on the day.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.RemindMe;

namespace IxlaVo.ProgramName1.Objects.Forms
{
    public class PrivacyFilterForm : Form
    {
        private PrivacyFilter PrivacyFilter;
        private ValueType SelectedDate;
        private RemindMeManager RemindMeManager;
        private RemindMeConfiguration RemindMeConfig;
        private TextBox NametextBox;
        private TextBox WindowFiltertextBox;

        public PrivacyFilterForm(ValueType SelectedDate, PrivacyFilter PrivacyFilter, RemindMeManager RemindMeManager, RemindMeConfiguration RemindMeConfig)
        {
            this.PrivacyFilter = PrivacyFilter;
            this.SelectedDate = SelectedDate;
            this.RemindMeManager = RemindMeManager;
            this.RemindMeConfig = RemindMeConfig;
            NametextBox = new TextBox();
            NametextBox.Location = new Point(115, 18);
            NametextBox.Size = new Size(297, 20);
            NametextBox.Text = PrivacyFilter.Title;
            WindowFiltertextBox = new TextBox();
            WindowFiltertextBox.Location = new Point(115, 57);
            WindowFiltertextBox.Size = new Size(216, 20);
            WindowFiltertextBox.Text = PrivacyFilter.WindowFilter;
            Button SelectTitlebutton = new Button();
            SelectTitlebutton.Location = new Point(337, 55);
            SelectTitlebutton.Text = "Select";
            SelectTitlebutton.Click += new EventHandler(SelectTitlebutton_Click);
            Button Okbutton = new Button();
            Okbutton.Location = new Point(252, 100);
            Okbutton.Text = "Ok";
            Okbutton.Click += new EventHandler(Okbutton_Click);
            Button Cancelbutton = new Button();
            Cancelbutton.DialogResult = DialogResult.Cancel;
            Cancelbutton.Location = new Point(337, 100);
            Cancelbutton.Text = "Cancel";
            Label Namelabel = new Label();
            Namelabel.Location = new Point(12, 21);
            Namelabel.AutoSize = true;
            Namelabel.Text = "Name";
            Label WindowFilterlabel = new Label();
            WindowFilterlabel.Location = new Point(12, 60);
            WindowFilterlabel.AutoSize = true;
            WindowFilterlabel.Text = "Window Title";
            AcceptButton = Okbutton;
            CancelButton = Cancelbutton;
            ClientSize = new Size(424, 135);
            Controls.AddRange(new Control[] { Namelabel, NametextBox, WindowFilterlabel, WindowFiltertextBox, SelectTitlebutton, Okbutton, Cancelbutton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Privacy Filter";
        }

        public PrivacyFilter GetPrivacyFilter()
        {
            return PrivacyFilter;
        }

        private void SelectTitlebutton_Click(object sender, EventArgs e)
        {
            ScreenShotFilterTitleForm TitleForm = new ScreenShotFilterTitleForm(SelectedDate, RemindMeManager, RemindMeConfig);
            if (TitleForm.ShowDialog() == DialogResult.OK)
                WindowFiltertextBox.Text = TitleForm.GetSelectedTitle();
        }

        /// <summary>
        /// Both fields are needed; the filter keeps its id.
        /// </summary>
        private void Okbutton_Click(object sender, EventArgs e)
        {
            if (NametextBox.Text == "")
            {
                MessageBox.Show("No name filled in,please fill in a name for this filter.");
                DialogResult = DialogResult.None;
            }
            else if (WindowFiltertextBox.Text == "")
            {
                MessageBox.Show("No Program title filled in,please fill in the program title to use this filter for.");
                DialogResult = DialogResult.None;
            }
            else
            {
                PrivacyFilter = new PrivacyFilter(NametextBox.Text, WindowFiltertextBox.Text, PrivacyFilter.id);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
