/*
 * Sums logged time between the two picked dates and shows it two ways: a total label and a tree of
 * projects, each holding its task categories. SetTotalHours and SetProjectTree both query the task
 * manager, so TM must be assigned before InitializeControls runs. A change to either date picker
 * reruns the whole rebuild. Every tree node carries a PrememberDateTime in its Tag, and selecting
 * a node copies that value's hours and minutes into the group box labels.
 */
using System;
using System.Windows.Forms;

using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures;

namespace ProgramName1GUI
{
	/// <summary>
	/// Summary description for OverviewForm.
	/// </summary>
	public class OverviewForm : Form
	{
	/// <summary>
	/// Source of the projects, task categories and logged time for every query this form makes.
	/// </summary>
	private IxlaVo.ProgramName1.Objects.TaskManager TM;
	private IxlaVo.ProgramName1.Objects.Controls.QuestionmarkControl Questionmark;
	private TreeView ProjecttaskCattreeView;
	private DateTimePicker StartdateTimePicker;
	private DateTimePicker EnddateTimePicker;
	private Label label1;
	private Label label2;
	private Label label3;
	private Label TotalTimelabel;
	private GroupBox TaskProjectgroupBox;
	private Label label8;
	private Label label7;
	private Label HourTaskProjectLabel;
	private Label MinutesTaskProjectLabel;
	private Button Closebutton;
	
	private System.ComponentModel.Container components = null;
		
	public OverviewForm(MainConfiguration main, TaskManager TaskManager)
	{	//
    	// Required for Windows Form Designer support
    	//
    	InitializeComponent();

		// The help control gets its configuration before any topic is set on it.
		Questionmark.SetConfiguration(main);
		
		// Must be assigned before InitializeControls, because both builders it calls go through
		// TM.
		TM = TaskManager;
		
		InitializeControls();
        	
		Questionmark.SetTopic("WindowClassicView");
	}
	
	public void InitializeControls()
	{			
		
		SetTotalHours();
			
		SetProjectTree();
		
        // Picks the first project after each rebuild, since clearing the tree drops the previous
        // selection; an empty project list leaves no node selected.
        if (ProjecttaskCattreeView.Nodes.Count > 0)
        {	
			ProjecttaskCattreeView.SelectedNode = ProjecttaskCattreeView.Nodes[0];        
		}
		Questionmark.SetTopic("WindowClassicView");
        				        				
	}
	
	public void SetProjectTree()
	{
		int TotalMinutesInProject;
		int i;
		int j;
		int x;
	
		ProjectList pL;                 
		TaskCategoryList tC;            
		PrememberDateTime pDT;         
	               
	 
		PrememberDateTime SDT = null;   
		
		PrememberDateTime EDT = null;   
		
		pL = null;
		
		TreeNode ProjectNode = null;
		
		tC = null;
		
		TreeNode taskCategoryNode = null;
		
		pDT = null;
		
		// Clearing first makes a date change rebuild the tree rather than append to it.
		ProjecttaskCattreeView.Nodes.Clear();
		
		SDT = new PrememberDateTime(StartdateTimePicker.Value);
		
		SDT.Hour = 0;
		
		SDT.Minute = 0;
		
		EDT = new PrememberDateTime(EnddateTimePicker.Value);
		
		EDT.Hour = 24;
		
		EDT.Minute = 0;
			
		pL = TM.GetAllProjects();
		            
		TotalMinutesInProject = 0;
        
        int Hours = 0;
        
		for (i = 0 ; i < pL.Count ; ++i)
		{	
			Hours = 0;
			
			TotalMinutesInProject = 0;
			
			ProjectNode = ProjecttaskCattreeView.Nodes.Add(pL[i].Name);
			
			tC = TM.GetTaskCategorys(pL[i].id);
			
			for ( j = 0 ; j < tC.Count ; ++j)
			{                
				taskCategoryNode = ProjectNode.Nodes.Add(tC[j].Name);
				
				// Each category's time is stored on its own node, so selecting that node later
				// needs no further query.
				pDT = TM.GetTimeSpendOnTaskCategory(SDT,EDT,pL[i].id,tC[j].id);
				                
				taskCategoryNode.Tag = pDT;
				                
				// Converts each category's hours to minutes before adding, e.g. 1 h 20 min plus 45
				// min gives 125.
				TotalMinutesInProject = TotalMinutesInProject + pDT.Minute + pDT.Hour*60;            
			}
			            
			x = TotalMinutesInProject;
                
			// Splits the minute total into whole hours: 125 minutes loops twice for 2 hours, and
			// the subtraction below leaves 5 minutes.
			while (x > 59)
			{
					Hours = Hours + 1;
					x = x - 60;        
			}
            
			TotalMinutesInProject = TotalMinutesInProject - (Hours * 60);
					
			// Only Hour and Minute of this value are read when the node is selected.
			ProjectNode.Tag = new PrememberDateTime(2009,1,1,Hours,TotalMinutesInProject);
		}
	}
	
	public void SetTotalHours()
	{
		string TotalString;
		
		PrememberDateTime TotalTime;
	
		PrememberDateTime SDT = null;
		
		PrememberDateTime EDT = null;
		
		TotalTime = null;
		
		TotalString = null;
		
		SDT = new PrememberDateTime(StartdateTimePicker.Value);
		
		SDT.Hour = 0;
		
		SDT.Minute = 0;
		
		EDT = new PrememberDateTime(EnddateTimePicker.Value);
		
		// The end bound is pushed to the last minute of the end day.
		EDT.Hour = 23;
		
		EDT.Minute = 59;
		
		TotalTime = TM.GetTotalTimeSpendOnProject(SDT,EDT);
		
		TotalString = "";
		
		// Builds the text from non-zero parts only: 1 hour 5 minutes gives "1 Hour 5 Minutes", 2
		// hours 0 minutes gives "2 Hours " with a trailing space, and no logged time leaves the
		// label empty.
		if (TotalTime.Hour == 1)
		{
			TotalString = TotalString + TotalTime.Hour;
			
			TotalString = TotalString + " Hour ";
		}
		
		if (TotalTime.Hour > 1)
		{
			TotalString = TotalString + TotalTime.Hour;
			
			TotalString = TotalString + " Hours ";
		}

		if (TotalTime.Minute == 1)
		{
			TotalString = TotalString + TotalTime.Minute;
			
			TotalString = TotalString + " Minute";
		}

		if (TotalTime.Minute > 1)
		{
			TotalString = TotalString + TotalTime.Minute;
			
			TotalString = TotalString + " Minutes";
		}
		
		TotalTimelabel.Text = TotalString;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	
	#region Windows Form Designer generated code
			private void InitializeComponent()
		{
			this.ProjecttaskCattreeView = new System.Windows.Forms.TreeView();
			this.StartdateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.EnddateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.TotalTimelabel = new System.Windows.Forms.Label();
			this.TaskProjectgroupBox = new System.Windows.Forms.GroupBox();
			this.HourTaskProjectLabel = new System.Windows.Forms.Label();
			this.MinutesTaskProjectLabel = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.Closebutton = new System.Windows.Forms.Button();
			this.Questionmark = new IxlaVo.ProgramName1.Objects.Controls.QuestionmarkControl();
			this.TaskProjectgroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// ProjecttaskCattreeView
			// 
			this.ProjecttaskCattreeView.Anchor = (( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)) ;
			this.ProjecttaskCattreeView.Location = new System.Drawing.Point(13, 123);
			this.ProjecttaskCattreeView.Name = "ProjecttaskCattreeView";
			this.ProjecttaskCattreeView.Size = new System.Drawing.Size(144, 212);
			this.ProjecttaskCattreeView.TabIndex = 2;
			this.ProjecttaskCattreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ProjecttaskCattreeView_AfterSelect);
			// 
			// StartdateTimePicker
			// 
			this.StartdateTimePicker.Location = new System.Drawing.Point(12, 48);
			this.StartdateTimePicker.Name = "StartdateTimePicker";
			this.StartdateTimePicker.Size = new System.Drawing.Size(144, 20);
			this.StartdateTimePicker.TabIndex = 0;
			this.StartdateTimePicker.ValueChanged += new System.EventHandler(this.StartdateTimePicker_ValueChanged);
			// 
			// EnddateTimePicker
			// 
			this.EnddateTimePicker.Location = new System.Drawing.Point(203, 48);
			this.EnddateTimePicker.Name = "EnddateTimePicker";
			this.EnddateTimePicker.Size = new System.Drawing.Size(178, 20);
			this.EnddateTimePicker.TabIndex = 1;
			this.EnddateTimePicker.ValueChanged += new System.EventHandler(this.EnddateTimePicker_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(55, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Start Date";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(200, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(52, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "End Date";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 89);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(150, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Total Time Spend on Projects:";
			// 
			// TotalTimelabel
			// 
			this.TotalTimelabel.AutoSize = true;
			this.TotalTimelabel.Location = new System.Drawing.Point(158, 89);
			this.TotalTimelabel.Name = "TotalTimelabel";
			this.TotalTimelabel.Size = new System.Drawing.Size(102, 13);
			this.TotalTimelabel.TabIndex = 6;
			this.TotalTimelabel.Text = "23 hours 31 minutes";
			// 
			// TaskProjectgroupBox
			// 
			this.TaskProjectgroupBox.Anchor = (( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)) ;
			this.TaskProjectgroupBox.Controls.Add(this.HourTaskProjectLabel);
			this.TaskProjectgroupBox.Controls.Add(this.MinutesTaskProjectLabel);
			this.TaskProjectgroupBox.Controls.Add(this.label8);
			this.TaskProjectgroupBox.Controls.Add(this.label7);
			this.TaskProjectgroupBox.Location = new System.Drawing.Point(172, 123);
			this.TaskProjectgroupBox.Name = "TaskProjectgroupBox";
			this.TaskProjectgroupBox.Size = new System.Drawing.Size(210, 212);
			this.TaskProjectgroupBox.TabIndex = 7;
			this.TaskProjectgroupBox.TabStop = false;
			// 
			// HourTaskProjectLabel
			// 
			this.HourTaskProjectLabel.AutoSize = true;
			this.HourTaskProjectLabel.Location = new System.Drawing.Point(92, 30);
			this.HourTaskProjectLabel.Name = "HourTaskProjectLabel";
			this.HourTaskProjectLabel.Size = new System.Drawing.Size(13, 13);
			this.HourTaskProjectLabel.TabIndex = 5;
			this.HourTaskProjectLabel.Text = "0";
			// 
			// MinutesTaskProjectLabel
			// 
			this.MinutesTaskProjectLabel.AutoSize = true;
			this.MinutesTaskProjectLabel.Location = new System.Drawing.Point(92, 60);
			this.MinutesTaskProjectLabel.Name = "MinutesTaskProjectLabel";
			this.MinutesTaskProjectLabel.Size = new System.Drawing.Size(13, 13);
			this.MinutesTaskProjectLabel.TabIndex = 4;
			this.MinutesTaskProjectLabel.Text = "0";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 30);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(35, 13);
			this.label8.TabIndex = 3;
			this.label8.Text = "Hours";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 60);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(44, 13);
			this.label7.TabIndex = 2;
			this.label7.Text = "Minutes";
			// 
			// Closebutton
			// 
			this.Closebutton.Anchor = (( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)) ;
			this.Closebutton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Closebutton.Location = new System.Drawing.Point(307, 350);
			this.Closebutton.Name = "Closebutton";
			this.Closebutton.Size = new System.Drawing.Size(75, 23);
			this.Closebutton.TabIndex = 3;
			this.Closebutton.Text = "Close";
			this.Closebutton.UseVisualStyleBackColor = true;
			// 
			// Questionmark
			// 
			this.Questionmark.Anchor = (( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)) ;
			this.Questionmark.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Questionmark.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Questionmark.Location = new System.Drawing.Point(362, 12);
			this.Questionmark.Name = "Questionmark";
			this.Questionmark.Size = new System.Drawing.Size(20, 20);
			this.Questionmark.TabIndex = 23;
			// 
			// OverviewForm
			// 
			this.AcceptButton = this.Closebutton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Closebutton;
			this.ClientSize = new System.Drawing.Size(394, 385);
			this.ControlBox = false;
			this.Controls.Add(this.Questionmark);
			this.Controls.Add(this.Closebutton);
			this.Controls.Add(this.TaskProjectgroupBox);
			this.Controls.Add(this.TotalTimelabel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.EnddateTimePicker);
			this.Controls.Add(this.StartdateTimePicker);
			this.Controls.Add(this.ProjecttaskCattreeView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OverviewForm";
			this.ShowInTaskbar = false;
			this.Text = "Overview";
			this.Load += new System.EventHandler(this.OverviewForm_Load);
			this.TaskProjectgroupBox.ResumeLayout(false);
			this.TaskProjectgroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion

		private void OverviewForm_Load(object sender, EventArgs e)
		{
		
		}

		private void StartdateTimePicker_ValueChanged(object sender, EventArgs e)
		{
			InitializeControls();
		}

		private void EnddateTimePicker_ValueChanged(object sender, EventArgs e)
		{
			InitializeControls();
		}

		private void ProjecttaskCattreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{		
			PrememberDateTime PrememberDateTime = null;
			
			// A missing Tag, or one that is not a PrememberDateTime, falls through to showing
			// zeros.
			PrememberDateTime = e.Node.Tag as PrememberDateTime;
			
			if (PrememberDateTime != null)
			{
				MinutesTaskProjectLabel.Text = PrememberDateTime.Minute.ToString(); 
			
				HourTaskProjectLabel.Text = PrememberDateTime.Hour.ToString();            
			}
			else
			{
				MinutesTaskProjectLabel.Text = "0";
			
				HourTaskProjectLabel.Text = "0";
			}
			
			if (e.Node != null )
			{
				// The group box caption names the selected project or category.
				TaskProjectgroupBox.Text = e.Node.Text;
			}
			else
			{
				TaskProjectgroupBox.Text = "";
			}
		}
	}
}
