// Stand-in for the "Arrows" ArrowRenderer class (outside code, not served by the package registry).
// Written from its callers in 004_rentaLin (CSegment, FormDXFMap): draws the arrow head at the end of a
// curve, pointing along the curve's last tangent (second control point -> end point).
using System;
using System.Drawing;

namespace Arrows
{
    public class ArrowRenderer
    {
        private float width;    // length of the arrow head
        private float theta;    // half opening angle in radians
        private bool fill;

        public ArrowRenderer(float width, float theta, bool fill)
        {
            this.width = width;
            this.theta = theta;
            this.fill = fill;
        }

        public void SetThetaInDegrees(float degrees)
        {
            theta = (float)(degrees * Math.PI / 180.0);
        }

        /// <summary>Arrow head at p2 of the curve p1..p2 with the control points c1, c2.</summary>
        public void DrawArrowOnCurve(Graphics g, Pen pen, Brush brush, PointF p1, PointF p2, PointF c1, PointF c2)
        {
            PointF from = c2;
            if (from == p2) from = c1;
            if (from == p2) from = p1;
            double angle = Math.Atan2(p2.Y - from.Y, p2.X - from.X);
            PointF[] head = new PointF[] {
                p2,
                new PointF((float)(p2.X - width * Math.Cos(angle - theta)), (float)(p2.Y - width * Math.Sin(angle - theta))),
                new PointF((float)(p2.X - width * Math.Cos(angle + theta)), (float)(p2.Y - width * Math.Sin(angle + theta))) };
            if (fill)
                g.FillPolygon(brush, head);
            g.DrawPolygon(pen, head);
        }
    }
}
