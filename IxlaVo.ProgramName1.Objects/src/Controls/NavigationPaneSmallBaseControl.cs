/*
 * Base user control for the small navigation panes. Subclasses report user changes through
 * ControlChanged by calling raise_ControlChanged with an option id, a control id and a value.
 * Callers push values in through the virtual SetControl, which does nothing here. Set stores a
 * time notation for subclasses to read.
 */
using System.ComponentModel;
using System.Windows.Forms;



namespace IxlaVo.ProgramName1.Objects.Controls
{
	public class NavigationPaneSmallBaseControl : UserControl
	{
        public delegate void ControlChangedHandler(int Optionid, int Controlid,  object value);
        public event ControlChangedHandler ControlChanged;

        protected DataStructures.Enums.TimeNotation timenotation;

        private System.ComponentModel.Container components;

        public void Set(DataStructures.Enums.TimeNotation timenot)
        {
            this.timenotation = timenot;
        }

        protected void raise_ControlChanged(int Optionid, int Controlid, object value)
        {
            // Copying the event to a local keeps the null check and the call on the same delegate,
            // even if a handler is removed in between.
            ControlChangedHandler handler = ControlChanged;
            if (handler != null)
            {
                handler(Optionid, Controlid, value);
            }
        }

        /// <summary>
        /// Empty by default, so a pane that takes no values from outside needs no override.
        /// </summary>
        public virtual void SetControl(int Controlid, object value)
        {

        }

		public NavigationPaneSmallBaseControl()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if( components != null ) {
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
            // NavigationPaneSmallBaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.DoubleBuffered = true;
            this.Name = "NavigationPaneSmallBaseControl";
            this.Size = new System.Drawing.Size(123, 180);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
