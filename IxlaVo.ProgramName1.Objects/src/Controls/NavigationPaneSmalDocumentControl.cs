using System.ComponentModel;
using System.Windows.Forms;



namespace IxlaVo.ProgramName1.Objects.Controls
{
	public class NavigationPaneSmalDocumentControl : NavigationPaneSmallBaseControl
	{
		private System.ComponentModel.Container components;

		#region Constructor
		public NavigationPaneSmalDocumentControl()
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
