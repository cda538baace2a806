/*
 * Paints a status strip through a ToolStripProfessionalRenderer built on a private colour table.
 * The table's ToolStrip gradient entries run from black through dark blue to full blue, and its
 * border entry is red.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace IxlaVo.ProgramName1.Objects.Controls
{
    /// <summary>
    /// Provides a task cat and client status strip bar.
    /// </summary>
    public class GradientBlueToolStrip : System.Windows.Forms.StatusStrip
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public GradientBlueToolStrip()
        {
            this.InitializeComponent();

            this.RenderMode = ToolStripRenderMode.Professional;
            // The renderer reads its colours from the table below. Any colour the table does not
            // override falls back to ProfessionalColorTable's defaults.
            this.Renderer = new ToolStripProfessionalRenderer(new FormHeaderTitleColorTable());
        }
        /// <summary>
        /// Only the three gradient stops and the border are overridden, and each one returns a
        /// fixed colour on every read.
        /// </summary>
        private class FormHeaderTitleColorTable : ProfessionalColorTable
        {
            public override Color ToolStripGradientBegin
            {
                get
                {
                    return Color.FromArgb(0, 0, 0);
                }
            }

            public override Color ToolStripGradientMiddle
            {
                get
                {
                    // Blue 125 lies roughly halfway between the black begin colour (0) and the
                    // full blue end colour (255).
                    return Color.FromArgb(0, 0, 125);
                }
            }

            public override Color ToolStripGradientEnd
            {
                get
                {
                    return Color.FromArgb(0, 0, 255);
                }
            }

            public override Color ToolStripBorder
            {
                get
                {
                    return Color.Red;
                }
            }
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Releases the designer container if one exists, then lets the StatusStrip base release
        /// its own resources.
        /// </summary>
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
    }
}
