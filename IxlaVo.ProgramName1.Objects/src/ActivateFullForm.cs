/*
 * Asks for a serial to activate the full version. No key check exists in this program and none is
 * made here: every serial is refused, as a licence server would refuse an unknown one, and the run
 * type stays as it is.
 */
using System;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace IxlaVo.ProgramName1.Objects
{
    public class ActivateFullForm : Form
    {
        private RunTypeManager RunTypeManager;
        private TextBox SerialtextBox;

        public ActivateFullForm(RunTypeManager RunTypeManager)
        {
            this.RunTypeManager = RunTypeManager;
            Text = "Activate Standard Version";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(360, 100);
            Label Seriallabel = new Label();
            Seriallabel.Text = "Serial";
            Seriallabel.SetBounds(10, 14, 60, 20);
            SerialtextBox = new TextBox();
            SerialtextBox.SetBounds(80, 10, 270, 20);
            Button Activatebutton = new Button();
            Activatebutton.Text = "Activate";
            Activatebutton.SetBounds(180, 60, 80, 26);
            Activatebutton.Click += new EventHandler(Activatebutton_Click);
            Button Cancelbutton = new Button();
            Cancelbutton.Text = "Cancel";
            Cancelbutton.SetBounds(270, 60, 80, 26);
            Cancelbutton.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { Seriallabel, SerialtextBox, Activatebutton, Cancelbutton });
            AcceptButton = Activatebutton;
            CancelButton = Cancelbutton;
        }

        /// <summary>
        /// The answer an activation server would give for the serial; there is none to ask and no
        /// key check, so no serial is valid.
        /// </summary>
        private bool IsSerialActivated(string Serial)
        {
            return false;
        }

        private void Activatebutton_Click(object sender, EventArgs e)
        {
            if (IsSerialActivated(SerialtextBox.Text))
            {
                RunTypeManager.SetRunModus(RunTypes.Full);
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("The serial \"" + SerialtextBox.Text + "\" could not be activated.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
