/*
 * Base form that applies its size, caption, padding and font scaling on construction, and frees
 * its component container only on explicit disposal.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace IxlaVo.ProgramName1.Objects.Forms
{
	public class WizardForm : Form
	{
		private System.ComponentModel.Container components = null;
		public WizardForm()
		{
			InitializeComponent();
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "WizardForm";
			this.Padding = new System.Windows.Forms.Padding(0);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				// The finally block makes the base form dispose even if releasing the container
				// throws.
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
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
