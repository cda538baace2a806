/*
 * Handles the choice shown once the trial has ended. The standard button opens an activation
 * dialog and closes this form only when that dialog returns OK. The light button asks for a Yes
 * confirmation, then trims screenshot filters, projects and task categories to the RunTypeManager
 * limits, caps screenshot retention, turns off update checks, switches the run mode to Light and
 * saves. ControlBox is off and no cancel button is set, so the form stays open until one of these
 * paths ends with Close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace ProgramName1GUI
{
	/// <summary>
	/// Summary description for VersionDecider.
	/// </summary>
	public class VersionDecider : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the light-version limits and sets the run mode.
		/// </summary>
		private IxlaVo.ProgramName1.Objects.RunTypeManager RunTypeManager;

		/// <summary>
		/// Gives access to the task manager, screenshot filter manager and configuration that the
		/// light path trims and saves.
		/// </summary>
		private IxlaVo.ProgramName1.Objects.Main MainObject;
	
		private System.Windows.Forms.Button Fullbutton;
		
		private System.Windows.Forms.Button Lightbutton;
		
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VersionDecider(RunTypeManager RunTypeManager, Main MainObject)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.RunTypeManager = RunTypeManager; 
			
			this.MainObject = MainObject;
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
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.Fullbutton = new System.Windows.Forms.Button();
			this.Lightbutton = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Fullbutton
			// 
			this.Fullbutton.Anchor = (( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)) ;
			this.Fullbutton.Location = new System.Drawing.Point(106, 41);
			this.Fullbutton.Name = "Fullbutton";
			this.Fullbutton.Size = new System.Drawing.Size(105, 23);
			this.Fullbutton.TabIndex = 1;
			this.Fullbutton.Text = "Standard Version";
			this.Fullbutton.UseVisualStyleBackColor = true;
			this.Fullbutton.Click += new System.EventHandler(this.Fullbutton_Click);
			// 
			// Lightbutton
			// 
			this.Lightbutton.Anchor = (( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)) ;
			this.Lightbutton.Location = new System.Drawing.Point(10, 41);
			this.Lightbutton.Name = "Lightbutton";
			this.Lightbutton.Size = new System.Drawing.Size(90, 23);
			this.Lightbutton.TabIndex = 0;
			this.Lightbutton.Text = "Light Version";
			this.Lightbutton.UseVisualStyleBackColor = true;
			this.Lightbutton.Click += new System.EventHandler(this.Lightbutton_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(205, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "With which version do you want to work ?";
			// 
			// VersionDecider
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(223, 76);
			this.ControlBox = false;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Lightbutton);
			this.Controls.Add(this.Fullbutton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VersionDecider";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Trial Period Expired ";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		private void Fullbutton_Click(object sender, EventArgs e)
		{	
			ActivateFullForm ActivateFullForm = null;
			
			ActivateFullForm = new ActivateFullForm(RunTypeManager);
			
			// Any result other than OK leaves this form open so the user can choose again.
			if (ActivateFullForm.ShowDialog() == DialogResult.OK)
			{
				Close();
			}
		}

		private void Lightbutton_Click(object sender, EventArgs e)
		{	
			ProjectList ProjectList;
			int i;
			TaskCategoryList TaskCategoryList;
			RemindMeScreenShotDisplayFilterList RemindMeScreenShotDisplayFilterList = null;
			ProjectList = null;
			TaskCategoryList = null;
			int LightVersionMaxTaskCategorys;
			int LightVersionMaxProjects;
			int LightVersionMaxFilters;
			
			LightVersionMaxTaskCategorys = RunTypeManager.lightNroffTaskCategorys;
			
			LightVersionMaxProjects = RunTypeManager.LightNroffProjects;
			
			LightVersionMaxFilters = RunTypeManager.LightNroffScreenshotFilters;
			
			// Answering No changes nothing and keeps the form open.
			if (MessageBox.Show("Do you want to continue with the light version ?\nIf you have more than the amount allowed Filters(" + LightVersionMaxFilters.ToString() + ") , Projects(" + LightVersionMaxProjects.ToString() + "), or Task Categories(" + LightVersionMaxTaskCategorys.ToString() + ") these will be deleted.", "Premember Light", MessageBoxButtons.YesNo,MessageBoxIcon.Warning ) == DialogResult.Yes)
			{	
				RemindMeScreenShotDisplayFilterList = MainObject.RemindMeManager.GetScreenShotFilters();
				
				if (RemindMeScreenShotDisplayFilterList.Count > RunTypeManager.LightNroffScreenshotFilters)
				{
					MainObject.RemindMeManager.TrimDownScreenshotFilterList(RunTypeManager.LightNroffScreenshotFilters);
				}
				
				ProjectList = MainObject.TM.GetAllProjects();
				
				if (ProjectList.Count > RunTypeManager.LightNroffProjects)
				{	
					// Deletes from the highest index down to the limit, keeping the first entries
					// in list order: with 7 projects and a limit of 5, indices 6 and 5 are
					// removed.
					for (i = ProjectList.Count - 1 ; i > RunTypeManager.LightNroffProjects - 1 ; --i)
					{	
						MainObject.TM.DeleteProject(ProjectList[i].id);
					}
				}
				
				// Reloaded so that categories are trimmed only for the projects that were kept.
				ProjectList = MainObject.TM.GetAllProjects();
				
				for (i = 0 ; i < ProjectList.Count ; ++i)
				{	
					TaskCategoryList = MainObject.TM.GetTaskCategorys(ProjectList[i].id);
					
					// Uses the same top-down trim for each project; a project already within the
					// limit skips the loop entirely.
					for (int j = TaskCategoryList.Count - 1 ; j > RunTypeManager.lightNroffTaskCategorys - 1; --j)
					{	
						MainObject.TM.DeleteTaskCategory(ProjectList[i].id,TaskCategoryList[j].id);
					}
				}
				
				if (MainObject.Configuration.RemindMe.DaysScreenshotsSaved > RunTypeManager.LightNroffMaxDaysScreenShotsSaved)
				{
					MainObject.Configuration.RemindMe.DaysScreenshotsSaved = RunTypeManager.LightNroffMaxDaysScreenShotsSaved;
				}
				
				MainObject.Configuration.Update.Preference = UpdatePreferences.Manual;
				
				// Every change is made before the configuration and the filter list are saved
				// below.
				RunTypeManager.SetRunModus(RunTypes.Light);
				
				MainObject.SaveConfiguration();
				
				MainObject.RemindMeManager.SaveScreenShotDisplayFilterListFileName();
				
				Close();
			}
		}
	}
}
