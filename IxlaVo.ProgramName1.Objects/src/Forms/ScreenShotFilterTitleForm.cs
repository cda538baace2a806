/*
 * Picks a window title from those recorded on a day, for a screenshot display filter or a privacy
 * filter. With the Advanced Title Selection setting the titles are also offered with a wildcard at
 * the end ("Inbox*") or at the begin ("*Thunderbird"), word by word. Selecting a title raises
 * SelectedPreviewFilterChanged, so that the day view can show where it was recorded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.RemindMe;

namespace IxlaVo.ProgramName1.Objects.Forms
{
    public class ScreenShotFilterTitleForm : Form
    {
        public delegate void SelectedPreviewFilterChangedHandler(string FilterTermChanged);
        public event SelectedPreviewFilterChangedHandler SelectedPreviewFilterChanged;

        private ExtendedintellisenseSingleTabControl TitleControl;
        private string SelectedTitle;

        public ScreenShotFilterTitleForm(ValueType SelectedDate, RemindMeManager RemindMeManager, RemindMeConfiguration RemindMeConfig)
        {
            // The titles of the chosen day; the manager goes back to its own day afterwards.
            ValueType CurrentDay = RemindMeManager.GetCurrentDateTime();
            bool OtherDay = (DateTime)CurrentDay != ((DateTime)SelectedDate).Date;
            if (OtherDay)
                RemindMeManager.SetCurrentDateTime(SelectedDate);
            BasicTitleInfoList Titles = RemindMeManager.GetAllTitlesAndNumber();
            List<string> ListTitles = new List<string>();
            List<intellisenseTextItemList> Lists = new List<intellisenseTextItemList>();
            ListTitles.Add("Titles");
            Lists.Add(new intellisenseTextItemList());
            Lists[0].Set(Titles);
            if (RemindMeConfig.AdvancedTitleSelection)
            {
                ListTitles.Add("WildCard End");
                Lists.Add(new intellisenseTextItemList());
                Lists[1].Set(RemindMeManager.GetTitlesAndNumberWithWildCardsEnd(Titles));
                ListTitles.Add("WildCard begin");
                Lists.Add(new intellisenseTextItemList());
                Lists[2].Set(RemindMeManager.GetTitlesAndNumberWithWildCardsBegin(Titles));
            }
            if (OtherDay)
                RemindMeManager.SetCurrentDateTime(CurrentDay);

            TitleControl = new ExtendedintellisenseSingleTabControl();
            TitleControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TitleControl.Location = new Point(0, 0);
            TitleControl.Size = new Size(400, 290);
            TitleControl.SelectedItemChanged += new ExtendedintellisenseSingleTabControl.SelectedItemChangedHandler(TitleControl_SelectedItemChanged);
            TitleControl.ValueConfirmed += new ExtendedintellisenseSingleTabControl.ValueConfirmedPressedHandler(TitleControl_ValueConfirmed);
            Button Okbutton = new Button();
            Okbutton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Okbutton.DialogResult = DialogResult.OK;
            Okbutton.Location = new Point(232, 297);
            Okbutton.Text = "Ok";
            Button Cancelbutton = new Button();
            Cancelbutton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Cancelbutton.DialogResult = DialogResult.Cancel;
            Cancelbutton.Location = new Point(317, 297);
            Cancelbutton.Text = "Cancel";
            AcceptButton = Okbutton;
            CancelButton = Cancelbutton;
            ClientSize = new Size(400, 327);
            Controls.Add(TitleControl);
            Controls.Add(Okbutton);
            Controls.Add(Cancelbutton);
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Window Title";
            TitleControl.Set(Lists, ListTitles, false);
            FormClosing += new FormClosingEventHandler(ScreenShotFilterTitleForm_FormClosing);
        }

        /// <summary>
        /// The title selected when the form closed.
        /// </summary>
        public string GetSelectedTitle()
        {
            return SelectedTitle;
        }

        /// <summary>
        /// The selection is taken while the window is there: under Mono a tree view without its
        /// window answers with the node selected before it was first shown.
        /// </summary>
        private void ScreenShotFilterTitleForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SelectedTitle = TitleControl.GetSelectedValue();
        }

        private void TitleControl_SelectedItemChanged(string SelectedItem, string SelectedItemValue)
        {
            if (SelectedPreviewFilterChanged != null)
                SelectedPreviewFilterChanged(SelectedItemValue);
        }

        private void TitleControl_ValueConfirmed(string SelectedItem, string SelectedItemValue)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
