using System.Drawing;
using System.Drawing.Text;

namespace IxlaVo.ProgramName1.Objects.Font
{
    public class FontFactory
    {
        public FontFactory()
        {
        }
    }
}
