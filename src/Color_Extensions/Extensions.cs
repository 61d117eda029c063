using System;
using System.Linq;
using System.Drawing;

namespace Color_Extensions
{
    public static class Extensions
    {
        /// <summary>
        /// HSV value: the largest channel scaled to 0..1.
        /// </summary>
        public static double GetValue(this Color color)
        {
            return Math.Max(Math.Max(color.R, color.G), color.B) / 255d;
        }

        /// <summary>
        /// HSV saturation: chroma divided by value; near-zero chroma returns 0, which also avoids
        /// dividing by zero for black.
        /// </summary>
        public static double GetHSVSaturation(this Color color)
        {
            double chroma = color.GetChroma();

            if (chroma < 0.00001)
                return 0.0;

            return chroma / color.GetValue();
        }

        /// <summary>
        /// Spread between the largest and smallest channel, on a 0..1 scale.
        /// </summary>
        public static double GetChroma(this Color color)
        {
            int maximum = Math.Max(Math.Max(color.R, color.G), color.B);

            int minimum = Math.Min(Math.Min(color.R, color.G), color.B);

            return (maximum - minimum) / 255d;
        }



    }
}
