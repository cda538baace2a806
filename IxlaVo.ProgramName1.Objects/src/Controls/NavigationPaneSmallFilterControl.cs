/*
 * Filter pane that only sets up its designer layout; it inherits ControlChanged and the empty
 * SetControl from NavigationPaneSmallBaseControl unchanged, so it neither reports nor accepts
 * values yet.
 */
using System.ComponentModel;
using System.Windows.Forms;



namespace IxlaVo.ProgramName1.Objects.Controls
{
	public class NavigationPaneSmallFilterControl : NavigationPaneSmallBaseControl
	{
		private System.ComponentModel.Container components;

		#region Constructor
		public NavigationPaneSmallFilterControl()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion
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
            this.SuspendLayout();
            // 
            // NavigationPaneSmallFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NavigationPaneSmallFilterControl";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
