/*
 * A colour kept as an ARGB number, since System.Drawing.Color does not survive XML.
 */
using System;
using System.Drawing;

namespace IxlaVo.ProgramName1.Objects.DataStructures
{
    public class PrememberColor : ICloneable
    {
        public int RGBColor;

        public PrememberColor()
        {
            RGBColor = System.Drawing.Color.Black.ToArgb();
        }

        public PrememberColor(System.Drawing.Color Color)
        {
            SetColor(Color);
        }

        public System.Drawing.Color GetColor()
        {
            return System.Drawing.Color.FromArgb(RGBColor);
        }

        public void SetColor(System.Drawing.Color Color)
        {
            RGBColor = Color.ToArgb();
        }

        public virtual object Clone()
        {
            return new PrememberColor(GetColor());
        }

        public override string ToString()
        {
            return GetColor().Name;
        }
    }
}
