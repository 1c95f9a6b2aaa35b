/*
 * Computes four points of a shape inside a ModelRect, chosen by a model index, in absolute
 * coordinates. Points are first built relative to the corner (x1, y1) and then shifted by it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace rentaLin
{
    /// <summary>
    /// Rectangle given by corner coordinates; Width and Height turn negative when x2 &lt; x1 or y2
    /// &lt; y1.
    /// </summary>
    public class ModelRect
    {
        public int x1, x2;
        public int y1, y2;
        public int Width { get { return x2 - x1; } }
        public int Height { get { return y2 - y1; } }

    }
    public static class helper
    {
        /// <summary>
        /// Indexes outside 0–4 get the case 0 shape. Each case gives a start at the corner, two
        /// inner points and an end point; a fifth point (Width/2 - 20, -20) is added in every case
        /// but dropped by GetRange(0, 4). Integer division truncates: Width 11 gives 11/3*2 = 6.
        /// </summary>
        public static System.Drawing.Point[] modelPoints(ModelRect r, int modelIndex)
        {
            List<Point> retpoints = new List<Point>();

            retpoints.Add(new Point(0, 0));
            switch (modelIndex)
            {
                default:
                case 0:
                    // Example: x1 10, y1 20, Width 90, Height 60 give (0,0), (30,20), (60,40),
                    // (90,60), and after the shift (10,20), (40,40), (70,60), (100,80).
                    retpoints.Add(new Point(r.Width / 3, r.Height / 3));
                    retpoints.Add(new Point(r.Width / 3 * 2, r.Height / 3 * 2));
                    retpoints.Add(new Point(r.Width, r.Height));
                    retpoints.Add(new Point(r.Width / 2 - 20, -20));
                    break;
                case 1:
                    retpoints.Add(new Point(r.Width / 8, r.Height * 7 / 16));
                    retpoints.Add(new Point(r.Width * 9 / 16, r.Height * 7 / 8));
                    retpoints.Add(new Point(r.Width, r.Height));
                    retpoints.Add(new Point(r.Width / 2 - 20, -20));
                    break;
                case 2:
                    retpoints.Add(new Point(r.Width * 7 / 16, r.Height / 8));
                    retpoints.Add(new Point(r.Width * 7 / 8, r.Height * 9 / 16));
                    retpoints.Add(new Point(r.Width, r.Height));
                    retpoints.Add(new Point(r.Width / 2 - 20, -20));
                    break;
                case 3:
                    retpoints.Add(new Point(r.Width / 4, r.Height * 17 / 20));
                    retpoints.Add(new Point(r.Width * 3 / 4, r.Height * 17 / 20));
                    // Case 3 ends at the top-right corner with both inner points near the bottom;
                    // case 4 ends at the bottom-left with both inner points near the right edge.
                    retpoints.Add(new Point(r.Width, 0));
                    retpoints.Add(new Point(r.Width / 2 - 20, -20));
                    break;
                case 4:
                    retpoints.Add(new Point(r.Width * 17 / 20, r.Height / 4));
                    retpoints.Add(new Point(r.Width * 17 / 20, r.Height * 3 / 4));
                    retpoints.Add(new Point(0, r.Height));
                    retpoints.Add(new Point(r.Width / 2 - 20, -20));
                    break;
            }


            for (int i=0;i<retpoints.Count;i++)
            {
                Point p = retpoints[i];
                p.X+=r.x1;
                p.Y+=r.y1;
                retpoints[i]=p;
            }
            return retpoints.GetRange(0, 4).ToArray();
        }
    }
}
