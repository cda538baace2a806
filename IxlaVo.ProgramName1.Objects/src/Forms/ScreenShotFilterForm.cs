/*
 * Edits a RemindMeScreenShotDisplayFilter in a modal dialog. The constructor fills the controls
 * from the filter, and the OK handler checks the input and writes it back into that same filter
 * object, which the caller also holds. The filter's color is drawn as a rectangle on the form
 * surface on every Paint, placed in line with the title box and the color button. A title picker
 * dialog can be opened, and its preview selection events are passed on through this form's own
 * SelectedPreviewFilterChanged event. The task category picker is enabled only while the linking
 * checkbox is checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using IxlaVo.ProgramName1.Objects.Text;
using IxlaVo.ProgramName1.Objects.Text.FormsAndControls;
using IxlaVo.ProgramName1.Objects.RemindMe;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;



namespace IxlaVo.ProgramName1.Objects.Forms
{
	/// <summary>
	/// Summary description for ScreenShotFilterForm.
	/// </summary>
    public class ScreenShotFilterForm : System.Windows.Forms.Form
    {

        #region Declarations

        /// <summary>
        /// Carries the item string passed on from the title picker dialog's own preview event.
        /// </summary>
        public delegate void SelectedPreviewFilterChangedHandler(string FilterTermChanged);
		public event SelectedPreviewFilterChangedHandler SelectedPreviewFilterChanged;
			
        
        /// <summary>
        /// The caller's filter instance, stored by reference, so OK and the color button change the
        /// caller's object directly.
        /// </summary>
        public RemindMeScreenShotDisplayFilter ScreenShotDisplayFilter;
        System.Windows.Forms.ColorDialog colorDialog;


        /// <summary>
        /// Swatch bounds, set in the constructor from the title textbox's left edge and width and
        /// the color button's top and height. With the designer values this is (115, 94, 216, 23),
        /// so the swatch ends at x 331, just before the button at 337.
        /// </summary>
        int ColorRectangleXPos = 0;
        int ColorRectangleYPos = 0;
        int ColorRectangleWidth = 0;
        int ColorRectangleHeight = 0;

        System.Windows.Forms.Label Colorlabel;
        System.Windows.Forms.Button Colorbutton;
        System.Windows.Forms.CheckBox UseTitlecheckBox;
        System.Windows.Forms.Label Eventlabel;
        System.Windows.Forms.Label Titlelabel;
        System.Windows.Forms.TextBox TitletextBox;
       
        System.Windows.Forms.ComboBox EventcomboBox;
        System.Windows.Forms.Button Okbutton;
        System.Windows.Forms.Button Cancelbutton;
        System.Windows.Forms.Label label1;
        /// <summary>
        /// Passed on unchanged to the title picker dialog.
        /// </summary>
        private System.ValueType SelectedDate;

        /// <summary>
        /// Assigned last in the constructor and read only when the title picker dialog opens.
        /// </summary>
        RemindMeManager RemindMeMan;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.TextBox NametextBox;
        private System.Windows.Forms.Button SelectTitlebutton;
        /// <summary>
        /// Clone of the configuration given to the constructor, handed to the title picker dialog.
        /// </summary>
        private RemindMeConfiguration RemindMeConfig;
        private System.Windows.Forms.CheckBox LinkedTaskCatcheckBox;
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, then added to the group
        /// box under the checkbox.
        /// </summary>
        private ClientProjectTaskCatPickerControl clientProjectTaskCatPickerControl;
        private System.Windows.Forms.GroupBox ATTgroupBox;

        #endregion

        #region Constructor


        
        /// <param name="ProjList">
        /// List of projects
        /// </param>
        public ScreenShotFilterForm(ValueType SelectedDate,RemindMeManager RemindMeMan,RemindMeScreenShotDisplayFilter ScreenShotDisplayFilter,
                                    IxlaVo.ProgramName1.Objects.Text.Text Text,RemindMeConfiguration RemindMeConfig,ProjectList ProjList,ClientList CLList)
		{
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();
            this.SelectedDate = SelectedDate;
            this.clientProjectTaskCatPickerControl = new ClientProjectTaskCatPickerControl();
            this.SuspendLayout();
           
            // 
            // projectTaskCatPickerControl
            // 
            this.clientProjectTaskCatPickerControl.Enabled = false;
            // Sits at (6, 39), below the linking checkbox at (6, 19) inside the group box.
            this.clientProjectTaskCatPickerControl.Location = new System.Drawing.Point(6, 39);
            this.clientProjectTaskCatPickerControl.Name = "projectTaskCatPickerControl";
            this.clientProjectTaskCatPickerControl.TabIndex = 7;
            
            this.ATTgroupBox.Controls.Add(this.clientProjectTaskCatPickerControl);
           
            this.ResumeLayout(false);
            this.PerformLayout();
           
            
            
            // The clone keeps the title picker dialog from working on the caller's configuration
            // object.
            this.RemindMeConfig = RemindMeConfig.Clone() as RemindMeConfiguration;
            // Reads control positions after InitializeComponent has laid them out.
            ColorRectangleXPos = TitletextBox.Left;
            ColorRectangleYPos = Colorbutton.Top;
            ColorRectangleWidth = TitletextBox.Width;
            ColorRectangleHeight = Colorbutton.Height;
          
            // The lists must be loaded before a project or task category can be selected in the
            // picker.
            clientProjectTaskCatPickerControl.Set(CLList,ProjList);
            
            // A Categoryid of -1 means no linked task category. Checking the box fires
            // CheckedChanged, which enables the picker. In the else branch the checkbox is already
            // false, so no event fires and the picker stays disabled as set above. This test reads
            // the parameter, not the field.
            if(ScreenShotDisplayFilter.Categoryid != -1)
            {
                clientProjectTaskCatPickerControl.SetSelectedProject(ScreenShotDisplayFilter.Projectid);
                clientProjectTaskCatPickerControl.SetSelectedTaskCategory(ScreenShotDisplayFilter.Categoryid);
                LinkedTaskCatcheckBox.Checked = true;
            }
            else
            {
                LinkedTaskCatcheckBox.Checked = false;
            }

            // Must come before SetControlVariables, which reads this field.
            this.ScreenShotDisplayFilter =ScreenShotDisplayFilter;
            SetControlVariables();
            SetTexts(Text);
            this.RemindMeMan = RemindMeMan;
		}
        #endregion


        #region Methods

        #region public 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try
                {
                    if (components != null) 
                    {
                        components.Dispose();
                        components = null;
                    }
                    

                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Sets texts for the controls,used in ManualSetup to switch language
        /// </summary>
        /// <param name="CurText"></param>
        public void SetTexts(IxlaVo.ProgramName1.Objects.Text.Text CurText)
        {
            // Each caption is looked up in CurText by a member of the General or ScreenShotFilter
            // enum.
            this.Okbutton.Text = CurText.GetText(typeof(General), 
                (Object) General.Ok);
            this.Cancelbutton.Text = CurText.GetText(
                (Object) General.Cancel);

            this.Text = CurText.GetText(typeof(ScreenShotFilter), 
                (Object) ScreenShotFilter.Title);
            Titlelabel.Text = CurText.GetText(
                   (Object)ScreenShotFilter.FilterTitle);
            UseTitlecheckBox.Text = CurText.GetText(
                (Object) ScreenShotFilter.FilterTitleUsed);
           
            Eventlabel.Text = CurText.GetText(
                (Object) ScreenShotFilter.Event);

            Colorlabel.Text = CurText.GetText(
                (Object) ScreenShotFilter.Color);
            Colorbutton.Text = CurText.GetText(
                (Object) ScreenShotFilter.PickColor);
           
          
        }

        /// <summary>
        /// Sets control variables from the standard filter variable 
        /// </summary>
        public void SetControlVariables()
        {

            
            // A null name leaves the textbox empty.
            if(ScreenShotDisplayFilter.Name != null)
            {
                this.NametextBox.Text = ScreenShotDisplayFilter.Name;
            }
           
            // Reset first, so the checkbox is set only when the filter has a title. The designer
            // hides this checkbox.
            UseTitlecheckBox.Checked = false;
            
            //if title is set set the checkbox and textfield
            if(ScreenShotDisplayFilter.Title != null)
            {
                UseTitlecheckBox.Checked = true;
                TitletextBox.Text = ScreenShotDisplayFilter.Title;
            }
            // Binding the enum values makes each item's ToString the member name, which the loop
            // below compares.
            EventcomboBox.DataSource =Enum.GetValues(typeof(RemindMeEvents));

          
            int i;
          

            
            // Picks the item whose name equals the filter's event name. For example, if that name
            // matches item 2, SelectedIndex becomes 2. If nothing matches, the selection the
            // binding gave is left as it is.
            for(i=0;i<EventcomboBox.Items.Count;i++)
            {
                
                string Event = EventcomboBox.Items[i].ToString();
                if(Event ==Enum.GetName(typeof(RemindMeEvents),ScreenShotDisplayFilter.RemindMeEvent))
                {
                    EventcomboBox.SelectedIndex = i;
                }
                // Repaints the form, the swatch included, on each pass.
                this.Refresh();
            }
         
        }
       
       /// <summary>
       /// Paints the color rectangle that show wich color/
       /// GUI-representation is linked to wich filter term
       /// </summary>
        public void PaintColorRectangle()
        {

            // Create brush object.
           
            using (SolidBrush redBrush = new SolidBrush(System.Drawing.Color.FromArgb(ScreenShotDisplayFilter.Color.RGBColor)))
            using (Graphics g = this.CreateGraphics())
            {
                // Draws on a Graphics from CreateGraphics rather than the Paint event's, so the
                // swatch lasts only until the next repaint. The Paint handler redraws it each
                // time. FromArgb(int) takes alpha from the top byte of RGBColor.
                g.FillRectangle(redBrush, ColorRectangleXPos, ColorRectangleYPos, ColorRectangleWidth, ColorRectangleHeight);
            }

           
        }
        #endregion public


        #region private

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.Colorlabel = new System.Windows.Forms.Label();
            this.Colorbutton = new System.Windows.Forms.Button();
            this.UseTitlecheckBox = new System.Windows.Forms.CheckBox();
            this.Eventlabel = new System.Windows.Forms.Label();
            this.Titlelabel = new System.Windows.Forms.Label();
            this.TitletextBox = new System.Windows.Forms.TextBox();
            
            this.EventcomboBox = new System.Windows.Forms.ComboBox();
            this.Okbutton = new System.Windows.Forms.Button();
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.NametextBox = new System.Windows.Forms.TextBox();
            this.SelectTitlebutton = new System.Windows.Forms.Button();
            this.LinkedTaskCatcheckBox = new System.Windows.Forms.CheckBox();
            this.ATTgroupBox = new System.Windows.Forms.GroupBox();
            this.ATTgroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // Colorlabel
            // 
            this.Colorlabel.AutoSize = true;
            this.Colorlabel.Location = new System.Drawing.Point(12, 104);
            this.Colorlabel.Name = "Colorlabel";
            this.Colorlabel.Size = new System.Drawing.Size(31, 13);
            this.Colorlabel.TabIndex = 0;
            this.Colorlabel.Text = "Color";
            // 
            // Colorbutton
            // 
            this.Colorbutton.Location = new System.Drawing.Point(337, 94);
            this.Colorbutton.Name = "Colorbutton";
            this.Colorbutton.Size = new System.Drawing.Size(75, 23);
            this.Colorbutton.TabIndex = 4;
            this.Colorbutton.Text = "Select";
            this.Colorbutton.UseVisualStyleBackColor = true;
            this.Colorbutton.Click += new System.EventHandler(this.Colorbutton_Click);
            // 
            // UseTitlecheckBox
            // 
            this.UseTitlecheckBox.AutoSize = true;
            this.UseTitlecheckBox.Location = new System.Drawing.Point(181, 274);
            this.UseTitlecheckBox.Name = "UseTitlecheckBox";
            this.UseTitlecheckBox.Size = new System.Drawing.Size(45, 17);
            this.UseTitlecheckBox.TabIndex = 2;
            this.UseTitlecheckBox.Text = "Use";
            this.UseTitlecheckBox.UseVisualStyleBackColor = true;
            this.UseTitlecheckBox.Visible = false;
            
            // 
            // Eventlabel
            // 
            this.Eventlabel.AutoSize = true;
            this.Eventlabel.Location = new System.Drawing.Point(34, 274);
            this.Eventlabel.Name = "Eventlabel";
            this.Eventlabel.Size = new System.Drawing.Size(35, 13);
            this.Eventlabel.TabIndex = 3;
            this.Eventlabel.Text = "Event";
            this.Eventlabel.Visible = false;
            // 
            // Titlelabel
            // 
            this.Titlelabel.AutoSize = true;
            this.Titlelabel.Location = new System.Drawing.Point(12, 65);
            this.Titlelabel.Name = "Titlelabel";
            this.Titlelabel.Size = new System.Drawing.Size(69, 13);
            this.Titlelabel.TabIndex = 4;
            this.Titlelabel.Text = "Window Title";
            // 
            // TitletextBox
            // 
            this.TitletextBox.Location = new System.Drawing.Point(115, 57);
            this.TitletextBox.Name = "TitletextBox";
            this.TitletextBox.Size = new System.Drawing.Size(216, 20);
            this.TitletextBox.TabIndex = 2;
            // 
            // EventcomboBox
            // 
            this.EventcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EventcomboBox.FormattingEnabled = true;
            this.EventcomboBox.Location = new System.Drawing.Point(115, 274);
            this.EventcomboBox.Name = "EventcomboBox";
            this.EventcomboBox.Size = new System.Drawing.Size(47, 21);
            this.EventcomboBox.TabIndex = 6;
            this.EventcomboBox.Visible = false;
           
            // 
            // Okbutton
            // 
            this.Okbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Okbutton.Location = new System.Drawing.Point(232, 272);
            this.Okbutton.Name = "Okbutton";
            this.Okbutton.Size = new System.Drawing.Size(75, 23);
            this.Okbutton.TabIndex = 8;
            this.Okbutton.Text = "Ok";
            this.Okbutton.UseVisualStyleBackColor = true;
            this.Okbutton.Click += new System.EventHandler(this.Okbutton_Click);
            
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbutton.Location = new System.Drawing.Point(337, 272);
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.Cancelbutton.TabIndex = 9;
            this.Cancelbutton.Text = "Cancel";
            this.Cancelbutton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Name";
            // 
            // NametextBox
            // 
            this.NametextBox.Location = new System.Drawing.Point(115, 18);
            this.NametextBox.Name = "NametextBox";
            this.NametextBox.Size = new System.Drawing.Size(302, 20);
            this.NametextBox.TabIndex = 1;
            // 
            // SelectTitlebutton
            // 
            this.SelectTitlebutton.Location = new System.Drawing.Point(337, 55);
            this.SelectTitlebutton.Name = "SelectTitlebutton";
            this.SelectTitlebutton.Size = new System.Drawing.Size(75, 23);
            this.SelectTitlebutton.TabIndex = 3;
            this.SelectTitlebutton.Text = "Select";
            this.SelectTitlebutton.UseVisualStyleBackColor = true;
            this.SelectTitlebutton.Click += new System.EventHandler(SelectTitlebutton_Click);

            // 
            // LinkedTaskCatcheckBox
            // 
            this.LinkedTaskCatcheckBox.AutoSize = true;
            this.LinkedTaskCatcheckBox.Location = new System.Drawing.Point(6, 19);
            this.LinkedTaskCatcheckBox.Name = "LinkedTaskCatcheckBox";
            this.LinkedTaskCatcheckBox.Size = new System.Drawing.Size(59, 17);
            this.LinkedTaskCatcheckBox.TabIndex = 6;
            this.LinkedTaskCatcheckBox.Text = "Enable";
            this.LinkedTaskCatcheckBox.UseVisualStyleBackColor = true;
            this.LinkedTaskCatcheckBox.CheckedChanged += new System.EventHandler(this.LinkedTaskCatcheckBox_CheckedChanged);
            // 
            // ATTgroupBox
            // 
            this.ATTgroupBox.Controls.Add(this.LinkedTaskCatcheckBox);
            this.ATTgroupBox.Location = new System.Drawing.Point(21, 135);
            this.ATTgroupBox.Name = "ATTgroupBox";
            this.ATTgroupBox.Size = new System.Drawing.Size(391, 131);
            this.ATTgroupBox.TabIndex = 5;
            this.ATTgroupBox.TabStop = false;
            this.ATTgroupBox.Text = "Automatic Time Tracking";
            // 
            // ScreenShotFilterForm
            // 
            this.AcceptButton = this.Okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancelbutton;
            this.ClientSize = new System.Drawing.Size(424, 307);
            this.ControlBox = false;
            this.Controls.Add(this.ATTgroupBox);
            this.Controls.Add(this.SelectTitlebutton);
            this.Controls.Add(this.NametextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Cancelbutton);
            this.Controls.Add(this.Okbutton);
            this.Controls.Add(this.EventcomboBox);
            this.Controls.Add(this.TitletextBox);
            this.Controls.Add(this.Titlelabel);
            this.Controls.Add(this.Eventlabel);
            this.Controls.Add(this.UseTitlecheckBox);
            this.Controls.Add(this.Colorbutton);
            this.Controls.Add(this.Colorlabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScreenShotFilterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Standard Filter";
            this.Load += new System.EventHandler(this.ScreenShotFilterForm_Load);
           
            
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ScreenShotFilterForm_Paint);
            this.ATTgroupBox.ResumeLayout(false);
            this.ATTgroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        private void ScreenShotFilterForm_Load(object sender, System.EventArgs e)
        {
         
        }
        /// <summary>
        /// Select a color,and then set the color rectangle to that color
        /// </summary>
        private void Colorbutton_Click(object sender, System.EventArgs e)
        {
            // If the color dialog is cancelled, the filter's color stays as it was.
            if(colorDialog.ShowDialog() == DialogResult.OK)
            {
                System.Drawing.Color Color = colorDialog.Color;
                
                // Written straight into the filter, before OK and without any check.
                ScreenShotDisplayFilter.Color.SetColor(Color);
               
               
            }
            // Forces a Paint, which redraws the swatch in the new color.
            this.Refresh();
        }
      
        private void ScreenShotFilterForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Redraws the color swatch whenever the form repaints.
            PaintColorRectangle();
        }
        /// <summary>
        /// Checks the controls for valid values,if valid closes the window(sets dialog result to ok)
        /// </summary>
        private void Okbutton_Click(object sender, System.EventArgs e)
        {
             
            
            
            if(NametextBox.Text == "")
            {
                //show the message no name is filled in
                System.Windows.Forms.MessageBox.Show("No name filled in,please fill in a name for this filter.");
                this.DialogResult = DialogResult.None;
            }
            else if(TitletextBox.Text =="")
            {
                //show the message no title is selected
                System.Windows.Forms.MessageBox.Show("No Program title filled in,please fill in the program title to use this filter for.");
                this.DialogResult = DialogResult.None;
            }
            else
            {
                TaskCategory Taskcat;
                // Name and Title are written before the category check, so the filter already
                // holds them if that check returns early.
                ScreenShotDisplayFilter.Name = NametextBox.Text;
                ScreenShotDisplayFilter.Title = TitletextBox.Text;
                if (LinkedTaskCatcheckBox.Checked == true)
                {
                    // Only read while the linking checkbox is checked. A null result stops the OK
                    // with a message.
                    Taskcat = clientProjectTaskCatPickerControl.GetSeletedTaskCategory();

                    if (Taskcat == null)
                    {
                        //show the message no task category is selected
                        System.Windows.Forms.MessageBox.Show("No task category selected,please select a task category.");
                        this.DialogResult = DialogResult.None;
                        return;

                    }
                    ScreenShotDisplayFilter.Projectid = Taskcat.Projectid;
                    ScreenShotDisplayFilter.Categoryid = Taskcat.id;

                }
                else
                {
                    // -1 marks "no link", the same value the constructor tests for.
                    ScreenShotDisplayFilter.Projectid = -1;
                    ScreenShotDisplayFilter.Categoryid = -1;
                }


                clientProjectTaskCatPickerControl.SetSelectedProject(ScreenShotDisplayFilter.Projectid);
                clientProjectTaskCatPickerControl.SetSelectedTaskCategory(ScreenShotDisplayFilter.Categoryid);
                LinkedTaskCatcheckBox.Checked = true;


                // Parses the combo text, which is the enum member name, ignoring case.
                ScreenShotDisplayFilter.RemindMeEvent =(RemindMeEvents) Enum.Parse(typeof(RemindMeEvents),EventcomboBox.Text,true);
                this.DialogResult = DialogResult.OK;
            }
        }

        private void SelectTitlebutton_Click(object sender, System.EventArgs e)
        {
            ScreenShotFilterTitleForm sftf;

            // Shares the date and manager and passes the configuration clone.
            sftf = new ScreenShotFilterTitleForm(SelectedDate,RemindMeMan,RemindMeConfig);
            // Preview changes in the child dialog pass through SelectedItemChanged to this form's
            // subscribers.
            sftf.SelectedPreviewFilterChanged += new ScreenShotFilterTitleForm.SelectedPreviewFilterChangedHandler(SelectedItemChanged);
            if(sftf.ShowDialog() == DialogResult.OK)
            {
                TitletextBox.Text = sftf.GetSelectedTitle();
                UseTitlecheckBox.Checked = true;
            }
            // A form shown with ShowDialog is not disposed on close, so it is disposed here.
            sftf.Dispose();
        }
        private void SelectedItemChanged(string SelectedItem)
        {
            // Copying to a local means a subscriber removed between the null check and the call
            // cannot turn the call into a null dereference.
            SelectedPreviewFilterChangedHandler handler = SelectedPreviewFilterChanged;
            if (handler != null)
            {
                handler(SelectedItem);
            }
           


        }

        private void LinkedTaskCatcheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Keeps the picker's Enabled state matching the checkbox, both at construction and on
            // user clicks.
            if (LinkedTaskCatcheckBox.Checked == true)
            {
                clientProjectTaskCatPickerControl.Enabled = true;
            }
            else
            {
                clientProjectTaskCatPickerControl.Enabled = false;
            }
        }
	#endregion


    #endregion
    }
}
