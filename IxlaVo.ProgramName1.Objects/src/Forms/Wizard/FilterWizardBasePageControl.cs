/*
 * The pages of the filter wizard: the base page, which holds the filter that the pages fill in
 * together, the page of the window title (picked from the titles recorded on the day) and the
 * page of the name and the colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.RemindMe;

namespace IxlaVo.ProgramName1.Objects.Forms.Wizard
{
    public class FilterWizardBasePageControl : UserControl
    {
        protected RemindMeScreenShotDisplayFilter ScreenShotDisplayFilter;

        public FilterWizardBasePageControl(RemindMeScreenShotDisplayFilter ScreenShotDisplayFilter)
        {
            this.ScreenShotDisplayFilter = ScreenShotDisplayFilter;
            Size = new Size(442, 450);
        }

        /// <summary>
        /// Checks the page's values and, when they hold, puts them in the filter.
        /// </summary>
        public virtual bool AreValuesValid()
        {
            return true;
        }

        public RemindMeScreenShotDisplayFilter GetScreenShotDisplayFilter()
        {
            return ScreenShotDisplayFilter;
        }

        protected static Label AddLabel(Control Page, string Text, int y)
        {
            Label Label = new Label();
            Label.AutoSize = true;
            Label.Location = new Point(12, y);
            Label.Text = Text;
            Page.Controls.Add(Label);
            return Label;
        }
    }

    public class FilterWizardTitlePageControl : FilterWizardBasePageControl
    {
        private RemindMeManager RemindMeManager;
        private RemindMeConfiguration RemindMeConfig;
        private TextBox TitletextBox;

        public FilterWizardTitlePageControl(RemindMeScreenShotDisplayFilter ScreenShotDisplayFilter, RemindMeManager RemindMeManager, RemindMeConfiguration RemindMeConfig)
            : base(ScreenShotDisplayFilter)
        {
            this.RemindMeManager = RemindMeManager;
            this.RemindMeConfig = RemindMeConfig;
            AddLabel(this, "The title of the window the filter is for (a leading or trailing * is a wildcard):", 20);
            TitletextBox = new TextBox();
            TitletextBox.Location = new Point(15, 45);
            TitletextBox.Size = new Size(320, 20);
            Button SelectTitlebutton = new Button();
            SelectTitlebutton.Location = new Point(345, 43);
            SelectTitlebutton.Text = "Select";
            SelectTitlebutton.Click += new EventHandler(SelectTitlebutton_Click);
            Controls.Add(TitletextBox);
            Controls.Add(SelectTitlebutton);
        }

        public override bool AreValuesValid()
        {
            if (TitletextBox.Text == "")
            {
                MessageBox.Show("No Program title filled in,please fill in the program title to use this filter for.");
                return false;
            }
            ScreenShotDisplayFilter.Title = TitletextBox.Text;
            return true;
        }

        private void SelectTitlebutton_Click(object sender, EventArgs e)
        {
            ScreenShotFilterTitleForm TitleForm = new ScreenShotFilterTitleForm(RemindMeManager.GetCurrentDateTime(), RemindMeManager, RemindMeConfig);
            if (TitleForm.ShowDialog() == DialogResult.OK)
                TitletextBox.Text = TitleForm.GetSelectedTitle();
        }
    }

    public class FilterWizardNamePageControl : FilterWizardBasePageControl
    {
        private TextBox NametextBox;
        private Panel ColorPanel;

        public FilterWizardNamePageControl(RemindMeScreenShotDisplayFilter ScreenShotDisplayFilter)
            : base(ScreenShotDisplayFilter)
        {
            AddLabel(this, "Name", 23);
            NametextBox = new TextBox();
            NametextBox.Location = new Point(115, 20);
            NametextBox.Size = new Size(300, 20);
            AddLabel(this, "Color", 63);
            ColorPanel = new Panel();
            ColorPanel.Location = new Point(115, 58);
            ColorPanel.Size = new Size(216, 23);
            ColorPanel.BorderStyle = BorderStyle.FixedSingle;
            ColorPanel.Paint += new PaintEventHandler(ColorPanel_Paint);
            Button Colorbutton = new Button();
            Colorbutton.Location = new Point(340, 58);
            Colorbutton.Text = "Select";
            Colorbutton.Click += new EventHandler(Colorbutton_Click);
            Controls.Add(NametextBox);
            Controls.Add(ColorPanel);
            Controls.Add(Colorbutton);
        }

        public override bool AreValuesValid()
        {
            if (NametextBox.Text == "")
            {
                MessageBox.Show("No name filled in,please fill in a name for this filter.");
                return false;
            }
            ScreenShotDisplayFilter.Name = NametextBox.Text;
            return true;
        }

        private void ColorPanel_Paint(object sender, PaintEventArgs e)
        {
            using (SolidBrush Brush = new SolidBrush(ScreenShotDisplayFilter.Color.GetColor()))
                e.Graphics.FillRectangle(Brush, ColorPanel.ClientRectangle);
        }

        private void Colorbutton_Click(object sender, EventArgs e)
        {
            ColorDialog ColorDialog = new ColorDialog();
            ColorDialog.Color = ScreenShotDisplayFilter.Color.GetColor();
            if (ColorDialog.ShowDialog() == DialogResult.OK)
                ScreenShotDisplayFilter.Color.SetColor(ColorDialog.Color);
            ColorPanel.Invalidate();
        }
    }
}
