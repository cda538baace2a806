/*
 * Shows one page of a filter wizard at a time, swapping the manager's current page control in and
 * out of the form as the user moves forward or back. The navigation buttons are reset after each
 * move to match the new position. Finish closes the dialog only when the current page validates.
 * It then stores that page's filter, which the caller reads through GetScreenShotDisplayFilter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxlaVo.ProgramName1.Objects.Forms.Wizard
{
	public class FilterWizardForm : System.Windows.Forms.Form
	{
		private IxlaVo.ProgramName1.Objects.DataStructures.RemindMeScreenShotDisplayFilter ScreenShotDisplayFilter;
		private FilterWizardManager FilterWizardMan;
		private System.Windows.Forms.Button Okbutton;
		private System.Windows.Forms.Button Prevbutton;
		private System.Windows.Forms.Button Cancelbutton;
		private System.Windows.Forms.Button Nextbutton;
		private System.ComponentModel.Container components;

		public void SetScreenShotDisplayFilter(IxlaVo.ProgramName1.Objects.DataStructures.RemindMeScreenShotDisplayFilter ScreenShotDisplayFilter)
		{
			this.ScreenShotDisplayFilter = ScreenShotDisplayFilter;
		}

		public IxlaVo.ProgramName1.Objects.DataStructures.RemindMeScreenShotDisplayFilter GetScreenShotDisplayFilter()
		{
			return ScreenShotDisplayFilter;
		}

		/// <summary>
		/// FunctionReturnValue becomes true only after setup succeeds, so if any step throws, the
		/// finally block disposes the half-built form and the exception still reaches the caller.
		/// </summary>
		public FilterWizardForm(IxlaVo.ProgramName1.Objects.RemindMe.RemindMeManager RemindMeManager, IxlaVo.ProgramName1.Objects.Configuration.RemindMeConfiguration RemindMeConfig, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList ProjList)
		{
			bool FunctionReturnValue = false;
			try
			{
				this.InitializeComponent();
				FilterWizardMan = new FilterWizardManager(RemindMeManager, RemindMeConfig.Clone() as IxlaVo.ProgramName1.Objects.Configuration.RemindMeConfiguration, ProjList);
				this.Controls.Add(FilterWizardMan.CurrentPage());
				this.Refresh();

				Prevbutton.Enabled = false;
				FunctionReturnValue = true;

			}
			finally
			{
				if (!FunctionReturnValue)
				{
					base.Dispose(true);
				}
			}

		}

		private void fx()
		{
			if (components != null)
			{
				if ((components as IDisposable) != null)
				{
					(components as IDisposable).Dispose();
				}
			}
		}

		private void InitializeComponent()
		{
			this.Okbutton = new System.Windows.Forms.Button();
			this.Prevbutton = new System.Windows.Forms.Button();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.Nextbutton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//Okbutton
			//
			this.Okbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.Okbutton.Location = new System.Drawing.Point(264, 461);
			this.Okbutton.Name = "Okbutton";
			this.Okbutton.Size = new System.Drawing.Size(75, 23);
			this.Okbutton.TabIndex = 9;
			this.Okbutton.Text = "Finish";
			this.Okbutton.UseVisualStyleBackColor = true;
			this.Okbutton.Visible = false;
			this.Okbutton.Click += new System.EventHandler(this.Okbutton_Click);
			//
			//Prevbutton
			//
			this.Prevbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.Prevbutton.Location = new System.Drawing.Point(170, 461);
			this.Prevbutton.Name = "Prevbutton";
			this.Prevbutton.Size = new System.Drawing.Size(75, 23);
			this.Prevbutton.TabIndex = 7;
			this.Prevbutton.Text = "< Previous";
			this.Prevbutton.UseVisualStyleBackColor = true;
			this.Prevbutton.Click += new System.EventHandler(this.Prevbutton_Click);
			//
			//Cancelbutton
			//
			this.Cancelbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancelbutton.Location = new System.Drawing.Point(356, 461);
			this.Cancelbutton.Name = "Cancelbutton";
			this.Cancelbutton.Size = new System.Drawing.Size(75, 23);
			this.Cancelbutton.TabIndex = 6;
			this.Cancelbutton.Text = "Cancel";
			this.Cancelbutton.UseVisualStyleBackColor = true;
			this.Cancelbutton.Click += new System.EventHandler(this.Cancelbutton_Click);
			//
			//Nextbutton
			//
			this.Nextbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.Nextbutton.Location = new System.Drawing.Point(264, 461);
			this.Nextbutton.Name = "Nextbutton";
			this.Nextbutton.Size = new System.Drawing.Size(75, 23);
			this.Nextbutton.TabIndex = 5;
			this.Nextbutton.Text = "Next >";
			this.Nextbutton.UseVisualStyleBackColor = true;
			this.Nextbutton.Click += new System.EventHandler(this.Nextbutton_Click);
			//
			//FilterWizardForm
			//
			this.AcceptButton = this.Okbutton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancelbutton;
			this.ClientSize = new System.Drawing.Size(442, 493);
			this.ControlBox = false;
			this.Controls.Add(this.Okbutton);
			this.Controls.Add(this.Prevbutton);
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.Nextbutton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FilterWizardForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Filter Wizard";
			this.Activated += new System.EventHandler(this.FilterWizardForm_Activated);
			this.Enter += new System.EventHandler(this.FilterWizardForm_Enter);
			this.ResumeLayout(false);

		}

		private void Nextbutton_Click(System.Object sender, System.EventArgs e)
		{

			Nextbutton.Visible = true;
			Okbutton.Visible = false;
			Prevbutton.Enabled = true;

			// A page that fails validation is not left, though the button resets above still
			// apply.
			if (FilterWizardMan.CurrentPage().AreValuesValid())
			{
				if (!FilterWizardMan.IsLastPage())
				{
					this.Controls.Remove(FilterWizardMan.CurrentPage());
					this.Controls.Add(FilterWizardMan.Next());
					this.Refresh();
				}

				// These checks run after the move so the buttons describe the new page; with two
				// pages, Next from page one reaches page two, IsLastPage becomes true, and Finish
				// takes Next's place at the same location.
				if (FilterWizardMan.IsFirstPage())
				{
					Prevbutton.Enabled = false;
				}

				if (FilterWizardMan.IsLastPage())
				{
					Nextbutton.Visible = false;
					Okbutton.Visible = true;
				}

			}

		}

		private void Prevbutton_Click(System.Object sender, System.EventArgs e)
		{
			Nextbutton.Visible = true;
			Okbutton.Visible = false;
			Prevbutton.Enabled = true;

			// On the first page nothing is swapped, so the checks below only re-disable Previous.
			if (!FilterWizardMan.IsFirstPage())
			{

				this.Controls.Remove(FilterWizardMan.CurrentPage());
				this.Controls.Add(FilterWizardMan.Previous());
			}

			if (FilterWizardMan.IsFirstPage())
			{
				Prevbutton.Enabled = false;
				Nextbutton.Enabled = true;
			}

			if (FilterWizardMan.IsLastPage())
			{
				Nextbutton.Visible = false;
				Okbutton.Visible = true;
			}

		}

		private void Okbutton_Click(System.Object sender, System.EventArgs e)
		{
			if (!FilterWizardMan.CurrentPage().AreValuesValid())
			{
				// Refused values keep the wizard open; Okbutton carries no DialogResult of its own.
				this.DialogResult = DialogResult.None;
				return;
			}
			else
				this.DialogResult = DialogResult.OK;

			ScreenShotDisplayFilter = FilterWizardMan.CurrentPage().GetScreenShotDisplayFilter();

		}

		private void Cancelbutton_Click(System.Object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Activated and Enter both forward to the same manager call, so it runs whenever the form
		/// regains focus.
		/// </summary>
		private void FilterWizardForm_Activated(object sender, System.EventArgs e)
		{

			FilterWizardMan.RefreshControlIfNeeded();
		}

		private void FilterWizardForm_Enter(object sender, System.EventArgs e)
		{
			FilterWizardMan.RefreshControlIfNeeded();

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Disposes the designer container before the base form releases its own
					// resources.
					fx();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}

}
