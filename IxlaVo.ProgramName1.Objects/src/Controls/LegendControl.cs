/*
 * The filter legend docked at the right of the Remind Me day view: a narrow strip whose button
 * folds the legend open and shut, and the screenshot display filters with their colour and a check
 * box each that switches the filter on and off. Selecting a filter previews its title in red on the
 * time bars.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.RemindMe;

namespace IxlaVo.ProgramName1.Objects.Controls
{
    public class LegendControl : UserControl
    {
        public delegate void FilterHasBeenChangedHandler();
        public event FilterHasBeenChangedHandler FilterHasBeenChanged;
        public delegate void SelectedPreviewFilterChangedHandler(string FilterTermChanged);
        public event SelectedPreviewFilterChangedHandler SelectedPreviewFilterChanged;
        public delegate void SelectedPreviewEndedHandler();
        public event SelectedPreviewEndedHandler SelectedPreviewEnded;
        public delegate void WidthControlChangedHandler(int OldWidth, int NewWidth);
        public event WidthControlChangedHandler WidthControlChanged;

        private const int OpenWidth = 200;
        private RemindMeManager RemindMeManager;
        private bool IgnoreItemCheck;
        private bool IsOpen;
        private Button Foldbutton;
        private ListView FilterlistView;

        public LegendControl()
        {
            Size = new Size(OpenWidth, 423);
            Foldbutton = new Button();
            Foldbutton.Location = new Point(1, 1);
            Foldbutton.Size = new Size(23, 23);
            Foldbutton.Text = "<";
            Foldbutton.TabStop = false;
            Foldbutton.Click += new EventHandler(Foldbutton_Click);
            FilterlistView = new ListView();
            FilterlistView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            FilterlistView.Location = new Point(0, 25);
            FilterlistView.Size = new Size(OpenWidth, 398);
            FilterlistView.CheckBoxes = true;
            FilterlistView.FullRowSelect = true;
            FilterlistView.MultiSelect = false;
            FilterlistView.View = View.Details;
            FilterlistView.Columns.Add("Name", 130);
            FilterlistView.Columns.Add("Color", 50);
            FilterlistView.Visible = false;
            FilterlistView.ItemChecked += new ItemCheckedEventHandler(FilterlistView_ItemChecked);
            FilterlistView.SelectedIndexChanged += new EventHandler(FilterlistView_SelectedIndexChanged);
            Controls.Add(Foldbutton);
            Controls.Add(FilterlistView);
        }

        public void Set(ValueType SelectedDate, RemindMeManager RemindMeManager, RunTypeManager RunTypeManager, TaskManager TaskMan, Text.Text Text, MainConfiguration MainConfig)
        {
            this.RemindMeManager = RemindMeManager;
            FillFilters();
        }

        private void FillFilters()
        {
            IgnoreItemCheck = true;
            FilterlistView.Items.Clear();
            foreach (RemindMeScreenShotDisplayFilter Filter in RemindMeManager.GetScreenShotFilters())
            {
                ListViewItem Item = new ListViewItem(Filter.Name);
                Item.UseItemStyleForSubItems = false;
                Item.SubItems.Add("").BackColor = Filter.Color.GetColor();
                Item.Checked = Filter.Active;
                FilterlistView.Items.Add(Item);
            }
            IgnoreItemCheck = false;
        }

        private void Foldbutton_Click(object sender, EventArgs e)
        {
            int OldWidth = Width;
            IsOpen = !IsOpen;
            if (IsOpen)
                FillFilters();
            Width = IsOpen ? OpenWidth : MinimumSize.Width;
            Foldbutton.Text = IsOpen ? ">" : "<";
            FilterlistView.Visible = IsOpen;
            if (WidthControlChanged != null)
                WidthControlChanged(OldWidth, Width);
        }

        private void FilterlistView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (IgnoreItemCheck)
                return;
            RemindMeScreenShotDisplayFilterList Filters = RemindMeManager.GetScreenShotFilters();
            Filters[e.Item.Index].Active = e.Item.Checked;
            RemindMeManager.SetScreenShotFilterList(Filters);
            if (FilterHasBeenChanged != null)
                FilterHasBeenChanged();
        }

        private void FilterlistView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FilterlistView.SelectedIndices.Count > 0)
            {
                if (SelectedPreviewFilterChanged != null)
                    SelectedPreviewFilterChanged(RemindMeManager.GetScreenShotFilters()[FilterlistView.SelectedIndices[0]].Title);
            }
            else if (SelectedPreviewEnded != null)
                SelectedPreviewEnded();
        }
    }
}
