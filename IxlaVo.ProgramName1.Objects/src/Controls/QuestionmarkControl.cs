/*
 * Round help button whose look follows the mouse. SetConfiguration loads the standard image from
 * the configured image folder and clips the control to an ellipse of that size. Hover, down, up
 * and leave each load the matching image file and repaint, and Paint stretches the current image
 * over the button. A click opens the topic page set by SetTopic, found beside the program. Without
 * a configuration the handlers leave the image as it is.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;




namespace IxlaVo.ProgramName1.Objects.Controls
{
    public partial class QuestionmarkControl : UserControl
	{
        /// <summary>
        /// Supplies the base directory, the image folder and the image file names; each mouse
        /// handler checks it for null.
        /// </summary>
        IxlaVo.ProgramName1.Objects.Configuration.MainConfiguration MC;
        /// <summary>
        /// File name with ".htm" appended; null until SetTopic is called.
        /// </summary>
        string SelectedTopic;
        /// <summary>
        /// Image drawn by the Paint handler; replaced on each mouse state change.
        /// </summary>
        System.Drawing.Image SelectedQuestionmarkImage;
        private System.Windows.Forms.Button Questionmarkbutton;
        private System.ComponentModel.Container components;
 


		#region Constructor
        public QuestionmarkControl()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

        public void SetConfiguration(IxlaVo.ProgramName1.Objects.Configuration.MainConfiguration Main)
        {
            GraphicsPath GP = null;
            this.MC = Main;

            if (MC != null)
            {
                this.SelectedQuestionmarkImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, this.MC.Image.FolderName, MC.Image.QuestionmarkStandardButtonFileName));
            }
            
            GP = new GraphicsPath();
            // The ellipse reaches one pixel past the image on each side. For a 20x20 image it
            // starts at (-1,-1) and is 21x21; the area outside it is cut from the control.
            GP.AddEllipse(-1, -1, this.SelectedQuestionmarkImage.Width + 1, this.SelectedQuestionmarkImage.Height + 1);
            this.Region = new Region(GP);
        }

        public void SetTopic(string Topic)
        {
           // "Start" becomes "Start.htm", which Click later opens.
           this.SelectedTopic = Topic + ".htm";
        }

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// This method is required for Windows.Forms Designer support. 
		/// </summary>
		private void InitializeComponent()
		{
            this.Questionmarkbutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Questionmarkbutton
            // 
            this.Questionmarkbutton.Location = new System.Drawing.Point(0, 0);
            this.Questionmarkbutton.Name = "Questionmarkbutton";
            this.Questionmarkbutton.Size = new System.Drawing.Size(20, 20);
            this.Questionmarkbutton.TabIndex = 0;
            this.Questionmarkbutton.Text = "???";
            this.Questionmarkbutton.UseVisualStyleBackColor = true;
            this.Questionmarkbutton.MouseLeave += new System.EventHandler(this.Questionmarkbutton_MouseLeave);
            this.Questionmarkbutton.Paint += new System.Windows.Forms.PaintEventHandler(this.Questionmarkbutton_Paint);
            this.Questionmarkbutton.Click += new System.EventHandler(this.Questionmarkbutton_Click);
            this.Questionmarkbutton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Questionmarkbutton_MouseDown);
            this.Questionmarkbutton.MouseHover += new System.EventHandler(this.Questionmarkbutton_MouseHover);
            this.Questionmarkbutton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Questionmarkbutton_MouseUp);
            // 
            // QuestionmarkControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Questionmarkbutton);
            this.Name = "QuestionmarkControl";
            this.Size = new System.Drawing.Size(24, 24);
            this.ResumeLayout(false);

		}
		#endregion


        private void Questionmarkbutton_MouseHover(object sender, EventArgs e)
        {
            if (this.MC == null)
            {

            }

            else
            {
                // The file is read from disk again on every hover.
                this.SelectedQuestionmarkImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, this.MC.Image.FolderName, MC.Image.QuestionmarkHoverButtonFileName));
                this.Questionmarkbutton.Refresh();
            }


        }

        private void Questionmarkbutton_MouseLeave(object sender, EventArgs e)
        {
            if (this.MC == null)
            {

            }

            else
            {
                this.SelectedQuestionmarkImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, this.MC.Image.FolderName, MC.Image.QuestionmarkStandardButtonFileName));
                this.Questionmarkbutton.Refresh();
            }
        }

        private void Questionmarkbutton_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.MC == null)
            {

                // Only a press reports a missing configuration; the other mouse handlers ignore it
                // silently.
                MessageBox.Show("Maincofiguration on Questionmark not set");
                
            }

            else
            {
                this.SelectedQuestionmarkImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, this.MC.Image.FolderName, MC.Image.QuestionmarkClickButtonFileName));
                this.Questionmarkbutton.Refresh();
            }
        }
       

        /// <summary>
        /// Opens the help page of the topic, which lies beside the program.
        /// </summary>
        private void Questionmarkbutton_Click(object sender, EventArgs e)
        {
            ShowHelpTopic(SelectedTopic);
        }

        /// <summary>
        /// Opens a help page (a file name such as Topic.htm) that lies beside the program; nothing
        /// happens when the system can't open it.
        /// </summary>
        public static void ShowHelpTopic(string TopicFile)
        {
            try
            {
                // Resolved against the application's base directory, not the current working
                // directory.
                WindowsInteraction.OpenWithSystem(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, TopicFile));
            }
            catch (Exception)
            {
            }
        }

        private void Questionmarkbutton_Paint(object sender, PaintEventArgs e)
        {
            if (this.SelectedQuestionmarkImage != null)
            {
                // Scaled to the button's size, 20x20 as laid out, whatever the image's own size.
                e.Graphics.DrawImage(this.SelectedQuestionmarkImage, 0, 0, this.Questionmarkbutton.Width, this.Questionmarkbutton.Height);
            }
        }

        private void Questionmarkbutton_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.MC == null)
            {

            }

            else
            {
                // Release returns to the standard image, not the hover image, even though the
                // pointer is still over the button.
                this.SelectedQuestionmarkImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(MC.Directory, this.MC.Image.FolderName, MC.Image.QuestionmarkStandardButtonFileName));
                this.Questionmarkbutton.Refresh();
            }
        }

       



	}
}
