using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Font;
namespace IxlaVo.ProgramName1.Objects.Controls
{
	public partial class NavigationPaneControl : UserControl
	{
		private System.Windows.Forms.SplitContainer splitContainer1;
		private NavigationPaneSmallBaseControl NavigationPaneSmallBaseControl1;
		private System.ComponentModel.Container components = null;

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

		
		#region Visual Code

		#region Visual Code
		void InitializeComponent()
		{
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.NavigationPaneSmallBaseControl1 = new IxlaVo.ProgramName1.Objects.Controls.NavigationPaneSmallBaseControl();
			this.Questionmark = new IxlaVo.ProgramName1.Objects.Controls.QuestionmarkControl();
			
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			
			this.splitContainer1.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Bottom)));
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(1, 28);
			this.splitContainer1.Margin = new System.Windows.Forms.Padding(1);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.NavigationPaneSmallBaseControl1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitContainer1.Panel2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
			this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
			this.splitContainer1.Size = new System.Drawing.Size(123, 370);
			
			this.splitContainer1.SplitterDistance = 183;
			this.splitContainer1.TabIndex = 1;


			
			// 
			// NavigationPaneSmallBaseControl1
			// 
			this.NavigationPaneSmallBaseControl1.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Bottom)));
			this.NavigationPaneSmallBaseControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.NavigationPaneSmallBaseControl1.Location = new System.Drawing.Point(0, 0);
			this.NavigationPaneSmallBaseControl1.Name = "NavigationPaneSmallBaseControl1";
			this.NavigationPaneSmallBaseControl1.Size = new System.Drawing.Size(123, 180);
			this.NavigationPaneSmallBaseControl1.TabIndex = 0;
			this.NavigationPaneSmallBaseControl1.Visible = false;
			
			this.Questionmark.Anchor = (System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.Questionmark.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Questionmark.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Questionmark.Location = new System.Drawing.Point(102,4);
			this.Questionmark.Name = "Questionmark";
			this.Questionmark.Size = new System.Drawing.Size(20, 20);
			this.Questionmark.TabIndex = 3;
			// 
			// NavigationPaneControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.Controls.Add(this.Questionmark);
			this.Controls.Add(this.splitContainer1);
			this.DoubleBuffered = true;
			this.Name = "NavigationPaneControl";
			this.Size = new System.Drawing.Size(125, 430);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.NavigationPaneControl_Paint);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.Resize += new System.EventHandler(this.NavigationPaneControl_Resize);
			this.ResumeLayout(false);

		}
		private void splitContainer1_Panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		void NavigationPaneControl_Resize(object sender, System.EventArgs e)
		{
			this.Refresh();
		}

		private void NavigationPaneControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (TitleHeaderColors != null)
			{
				for (int i = 0; i < TitleHeaderColors.Count; i++)
				{
					using (Pen p = new Pen((Color)TitleHeaderColors[i].GetColor()))
						e.Graphics.DrawLine(p, 1, i + 1, Width - 2, i + 1);
				}
				if (SelectedOption != -1)
				{
					System.Drawing.Font TitleFont;
					TitleFont = FontFactory.CreatFont(e.Graphics,500,20,OptionList[SelectedOption]);
					Color tc;
					tc = Color.FromArgb(0, 0, 0);
					using (SolidBrush b = new SolidBrush(tc))
						e.Graphics.DrawString(OptionList[SelectedOption], TitleFont, b, 5, 5);
				}

				if (OptionButtonStandardColors != null)
				{
					int i = 1;
					for (int j = OptionButtonStandardColors.Count - 1; j >= 0; j--)
					{
						using (Pen p = new Pen((Color)OptionButtonStandardColors[j].GetColor()))
							e.Graphics.DrawLine(p, 1, Height -i+j -  OptionButtonStandardColors.Count, Width - 2  ,  Height - i+j -  OptionButtonStandardColors.Count);
					}
				}
			}
		}
		private void NavigationPaneSmallBaseControl_Changed(int Optionid, int Controlid, object value)
		{
			raise_OptionControlChanged(Optionid, Controlid, value);
		}
		#endregion
		#endregion
	}
}
