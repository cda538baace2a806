/*
 * Help > About: the program's name and version.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxlaVo.ProgramName1.Objects.Forms
{
    public class AboutForm : Form
    {
        public AboutForm(IxlaVo.ProgramName1.Objects.DataStructures.Version Version)
        {
            Text = "About";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(300, 110);
            Label Versionlabel = new Label();
            Versionlabel.Text = Application.ProductName + "\nVersion " + Version.ToString();
            Versionlabel.SetBounds(10, 10, 280, 50);
            Button OKbutton = new Button();
            OKbutton.Text = "OK";
            OKbutton.DialogResult = DialogResult.OK;
            OKbutton.SetBounds(210, 72, 80, 26);
            Controls.Add(Versionlabel);
            Controls.Add(OKbutton);
            AcceptButton = OKbutton;
        }
    }
}
