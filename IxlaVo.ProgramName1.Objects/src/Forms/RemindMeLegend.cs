/*
 * Shows a dialog with a legend of screenshot display filters. Each filter is drawn as a colored
 * square followed by its name in a grid of five rows by two columns. The constructor sets the grid
 * sizes and calls InitializeControls, which decides whether the scroll bar is needed. The Paint
 * handler calls PaintRemindMeItems, and moving the scroll bar changes CurrentPage and repaints.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.Font;

namespace IxlaVo.ProgramName1.Objects.Forms
{
    /// <summary>
    /// This form shows a legend of the screenshot display filters.
    /// Each filter is painted as a colored square followed by its name, in rows and columns.
    /// When there are more filters than fit on the form, a scroll bar pages through them.
    /// </summary>
    public class RemindMeLegend : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button Okbutton;
        private DataStructures.RemindMeScreenShotDisplayFilterList ScreenshotDisplayFilterList;
        private System.Windows.Forms.VScrollBar PageScrollBar;
        private int NrOffRows;
        private int NrOffColums;
        private Rectangle ColorRect;
        /// <summary>
        /// NROffPages stays -1 when every filter fits on one screen. CurrentPage stays -1 until
        /// InitializeControls runs, and painting is skipped while it is -1.
        /// </summary>
        private int NROffPages;
        private int CurrentPage;
        private int ColumOffSet;
        private int RowOffSet;
        private int TextOffSet;

        private System.ComponentModel.Container components = null;

        public RemindMeLegend(RemindMeScreenShotDisplayFilterList ScreenshotDisplayFilterList)
        {
            try
            {
                InitializeComponent();

                this.ScreenshotDisplayFilterList = ScreenshotDisplayFilterList;
                NrOffRows = 5;
                NrOffColums = 2;

                ColorRect = new Rectangle(0, 0, 10, 10);

                NROffPages = -1;
                CurrentPage = -1;
                TextOffSet = 15;

                // Cell sizes come from the form size after InitializeComponent, so they must be
                // computed after that call. The 20 pixels leave room for the scroll bar.
                ColumOffSet = (this.Width - 20) / NrOffColums;
                RowOffSet = this.Height / NrOffRows;

                this.SuspendLayout();
                InitializeControls();
                this.ResumeLayout(false);

            }
            catch (Exception)
            {
                // On a failure the partly built form is disposed before the exception is rethrown.
                Dispose();
                throw;
            }
        }


        /// <summary>
        /// Initialize the form
        /// </summary>
        public void InitializeControls()
        {
            // Up to ten filters fit, so the scroll bar stays hidden and the first page is shown.
            if (ScreenshotDisplayFilterList.Count <= NrOffRows * NrOffColums)
            {
                CurrentPage = 0;
            }
            else
            {
                // Each scroll step moves the grid down one row, which is two filters. For example,
                // with 13 filters this gives (3 / 2) + 1 = 2.
                NROffPages = ((ScreenshotDisplayFilterList.Count - NrOffRows * NrOffColums) / NrOffColums) + 1;

                PageScrollBar.Minimum = 0;
                // An odd count adds one step so the last half-filled row can be reached. With 13
                // filters the maximum is 2, so painting starts at index 4. With 14 filters the
                // count is 3, the maximum is 2, and indexes 4 to 13 are shown.
                if (ScreenshotDisplayFilterList.Count % 2 !=0)
                {
                    PageScrollBar.Maximum = NROffPages;
                }
                else
                {
                    PageScrollBar.Maximum = NROffPages - 1;
                }
                
                PageScrollBar.Visible = true;
                CurrentPage = 0;
            }
        }

        /// <summary>
        /// Paints the reminders as per the current page setting
        /// </summary>
        /// <param name="Graphics">The graphics to paint on</param>
        public void PaintRemindMeItems(System.Drawing.Graphics Graphics)
        {
            int j;
            int i;
            int k;

            System.Drawing.Font Font = null;
          
            j = 0;
            k = 0;

            /// this form is not needed then dont paint anything
            if (CurrentPage == -1)
                return;

            using (System.Drawing.Graphics FontGraphics = this.CreateGraphics())
            {
             // The font is sized from the text cell, which is the column width less the text
             // offset by one row height, using a fixed sample string.
             Font = FontFactory.CreatFont(FontGraphics,
                                          ColumOffSet - TextOffSet,
                                          RowOffSet,
                                          "12345678910111213");
            }

            // The first item drawn is CurrentPage times the column count. j is the column and k is
            // the row.
            for (i = CurrentPage * NrOffColums; i < ScreenshotDisplayFilterList.Count; i++)
            {
                System.Drawing.Color color = System.Drawing.Color.FromArgb(ScreenshotDisplayFilterList[i].Color.RGBColor);

                using (SolidBrush ColorBrush = new SolidBrush(color))
                {
                    Graphics.FillRectangle(ColorBrush, j * ColumOffSet, k * RowOffSet, ColorRect.Width, ColorRect.Height);
                }
                Graphics.DrawString(ScreenshotDisplayFilterList[i].Name, Font, Brushes.DarkGray , j * ColumOffSet + TextOffSet, k * RowOffSet);

                j++;

                if (j == NrOffColums)
                {
                    j = 0;
                    k++;
                }

                // The loop stops once all five rows are full, so at most ten items are drawn.
                if (k >= NrOffRows)
                {
                    break;
                }
            }

            // The font is created on every paint, so it is released here.
            Font.Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void ReleaseComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Okbutton = new System.Windows.Forms.Button();
            this.PageScrollBar = new System.Windows.Forms.VScrollBar();
            this.SuspendLayout();
            // 
            // Okbutton
            // 
            this.Okbutton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.Okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Okbutton.Location = new System.Drawing.Point(431, 332);
            this.Okbutton.Name = "Okbutton";
            this.Okbutton.Size = new System.Drawing.Size(75, 23);
            this.Okbutton.TabIndex = 0;
            this.Okbutton.Text = "Ok";
            this.Okbutton.UseVisualStyleBackColor = true;
            // 
            // PageScrollBar
            // 
            this.PageScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.PageScrollBar.LargeChange = 1;
            this.PageScrollBar.Location = new System.Drawing.Point(488, 9);
            this.PageScrollBar.Name = "PageScrollBar";
            this.PageScrollBar.Size = new System.Drawing.Size(18, 306);
            this.PageScrollBar.TabIndex = 7;
            this.PageScrollBar.Visible = false;
            this.PageScrollBar.ValueChanged += new System.EventHandler(this.PageScrollBar_ValueChanged);
            // 
            // RemindMeLegend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 367);
            this.ControlBox = false;
            this.Controls.Add(this.PageScrollBar);
            this.Controls.Add(this.Okbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemindMeLegend";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Legend";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RemindMeLegend_Paint);
            this.ResumeLayout(false);
        }
        #endregion

        private void RemindMeLegend_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            PaintRemindMeItems(e.Graphics);
        }

        private void PageScrollBar_ValueChanged(object sender, System.EventArgs e)
        {
            // Refresh repaints at once, so the new CurrentPage shows immediately.
            CurrentPage = PageScrollBar.Value;
            this.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                ReleaseComponents();
            }
            base.Dispose(disposing);
        }
    }
}
