// Stand-in for the 2D geometry library "GeoLib" (C2D... classes; not served by the package registry).
// Only the members the DXF import of 004 (C_part, PosPt, C_pathStartEnd) calls, written from those callers.
// Coordinates are y-up (DXF). An arc is given by its end points, radius and the two side flags: the centre
// lies right (CentreOnRight) or left of the chord from->to, the arc itself right (ArcOnRight) or left of it.
// Distances and crossings of arcs are computed on a fine polyline (1 degree steps). GetPointFrom/GetPointTo
// hand out copies: a caller that moves such a point (C_part.reverse) does not move the line.
using System;
using System.Collections.Generic;

namespace GeoLib
{
    public abstract class C2DBase
    {
    }

    public class C2DPoint
    {
        public double x;
        public double y;

        public C2DPoint() { }
        public C2DPoint(double x, double y) { this.x = x; this.y = y; }
        public C2DPoint(C2DPoint p) { Set(p); }

        public void Set(C2DPoint p) { x = p.x; y = p.y; }

        public double Distance(C2DPoint p)
        {
            double dx = p.x - x, dy = p.y - y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public override string ToString() { return "(" + x + ", " + y + ")"; }
    }

    public class C2DPointSet : List<C2DPoint>
    {
    }

    public class C2DVector
    {
        public double i;
        public double j;

        public C2DVector(C2DPoint from, C2DPoint to) { i = to.x - from.x; j = to.y - from.y; }

        /// <summary>Angle between the two directions in radians, 0..PI.</summary>
        public double AngleBetween(C2DVector v)
        {
            double l = Math.Sqrt(i * i + j * j) * Math.Sqrt(v.i * v.i + v.j * v.j);
            if (l == 0) return 0;
            double c = (i * v.i + j * v.j) / l;
            return Math.Acos(Math.Max(-1, Math.Min(1, c)));
        }
    }

    public class C2DCircle : C2DBase
    {
        public C2DPoint Centre;
        public double Radius;

        public C2DCircle(C2DPoint centre, double radius) { Centre = new C2DPoint(centre); Radius = radius; }

        /// <summary>Distance of the point from the circle line.</summary>
        public double Distance(C2DPoint p) { return Math.Abs(Centre.Distance(p) - Radius); }
    }

    public abstract class C2DLineBase : C2DBase
    {
        public abstract C2DPoint GetPointFrom();
        public abstract C2DPoint GetPointTo();
        public abstract double GetLength();
        /// <summary>Point at the share t (0..1) of the way from the start.</summary>
        public abstract C2DPoint GetPointOn(double t);
        /// <summary>The line as a polyline (a straight line: its two ends).</summary>
        protected abstract List<C2DPoint> Points();

        public double Distance(C2DPoint p)
        {
            List<C2DPoint> pts = Points();
            double d = double.MaxValue;
            for (int k = 1; k < pts.Count; k++)
                d = Math.Min(d, SegDistance(pts[k - 1], pts[k], p));
            return d;
        }

        /// <summary>Adds the crossing points with the other line to pts; true if there is one.</summary>
        public bool Crosses(C2DLineBase other, List<C2DPoint> pts)
        {
            List<C2DPoint> a = Points(), b = other.Points();
            bool found = false;
            for (int k = 1; k < a.Count; k++)
                for (int l = 1; l < b.Count; l++)
                {
                    C2DPoint c = SegCross(a[k - 1], a[k], b[l - 1], b[l]);
                    if (c != null && !pts.Exists(q => q.Distance(c) < 1e-6))
                    {
                        pts.Add(c);
                        found = true;
                    }
                }
            return found;
        }

        static double SegDistance(C2DPoint a, C2DPoint b, C2DPoint p)
        {
            double dx = b.x - a.x, dy = b.y - a.y, l2 = dx * dx + dy * dy;
            double t = l2 == 0 ? 0 : ((p.x - a.x) * dx + (p.y - a.y) * dy) / l2;
            t = Math.Max(0, Math.Min(1, t));
            return p.Distance(new C2DPoint(a.x + t * dx, a.y + t * dy));
        }

        static C2DPoint SegCross(C2DPoint a, C2DPoint b, C2DPoint c, C2DPoint d)
        {
            double rx = b.x - a.x, ry = b.y - a.y, sx = d.x - c.x, sy = d.y - c.y;
            double den = rx * sy - ry * sx;
            if (Math.Abs(den) < 1e-12) return null;
            double t = ((c.x - a.x) * sy - (c.y - a.y) * sx) / den;
            double u = ((c.x - a.x) * ry - (c.y - a.y) * rx) / den;
            if (t < 0 || t > 1 || u < 0 || u > 1) return null;
            return new C2DPoint(a.x + t * rx, a.y + t * ry);
        }
    }

    public class C2DLineBaseSet : List<C2DLineBase>
    {
    }

    public class C2DLine : C2DLineBase
    {
        C2DPoint from, to;

        public C2DLine(C2DPoint from, C2DPoint to) { this.from = new C2DPoint(from); this.to = new C2DPoint(to); }
        public C2DLine(C2DLine l) { from = new C2DPoint(l.from); to = new C2DPoint(l.to); }

        public override C2DPoint GetPointFrom() { return new C2DPoint(from); }
        public override C2DPoint GetPointTo() { return new C2DPoint(to); }
        public override double GetLength() { return from.Distance(to); }
        public override C2DPoint GetPointOn(double t) { return new C2DPoint(from.x + t * (to.x - from.x), from.y + t * (to.y - from.y)); }
        protected override List<C2DPoint> Points() { return new List<C2DPoint> { from, to }; }

        public void ReverseDirection() { C2DPoint p = from; from = to; to = p; }
    }

    public class C2DArc : C2DLineBase
    {
        C2DPoint from, to;
        public double Radius;
        public bool CentreOnRight;
        public bool ArcOnRight;

        public C2DArc(C2DPoint from, C2DPoint to, double radius, bool centreOnRight, bool arcOnRight) { Set(from, to, radius, centreOnRight, arcOnRight); }
        public C2DArc(C2DArc a) { Set(new C2DPoint(a.from), new C2DPoint(a.to), a.Radius, a.CentreOnRight, a.ArcOnRight); }

        public void Set(C2DPoint from, C2DPoint to, double radius, bool centreOnRight, bool arcOnRight)
        {
            this.from = new C2DPoint(from); this.to = new C2DPoint(to); Radius = radius; CentreOnRight = centreOnRight; ArcOnRight = arcOnRight;
        }

        public override C2DPoint GetPointFrom() { return new C2DPoint(from); }
        public override C2DPoint GetPointTo() { return new C2DPoint(to); }

        public C2DPoint GetCircleCentre()
        {
            double dx = to.x - from.x, dy = to.y - from.y, c = Math.Sqrt(dx * dx + dy * dy);
            C2DPoint m = new C2DPoint((from.x + to.x) / 2, (from.y + to.y) / 2);
            if (c == 0) return m;
            double h = Math.Sqrt(Math.Max(0, Radius * Radius - c * c / 4)) * (CentreOnRight ? 1 : -1);
            // right of the direction (dx, dy) is (dy, -dx)
            return new C2DPoint(m.x + h * dy / c, m.y - h * dx / c);
        }

        /// <summary>Start angle and signed sweep (radians, counter-clockwise positive).</summary>
        void Angles(out double a0, out double sweep)
        {
            C2DPoint ce = GetCircleCentre();
            a0 = Math.Atan2(from.y - ce.y, from.x - ce.x);
            double a1 = Math.Atan2(to.y - ce.y, to.x - ce.x);
            double s = a1 - a0;
            while (s <= 0) s += 2 * Math.PI;
            while (s > 2 * Math.PI) s -= 2 * Math.PI;
            // The counter-clockwise arc is taken when its middle lies on the wanted side of the chord.
            double am = a0 + s / 2;
            double mx = ce.x + Radius * Math.Cos(am) - from.x, my = ce.y + Radius * Math.Sin(am) - from.y;
            bool right = (to.x - from.x) * my - (to.y - from.y) * mx < 0;
            sweep = right == ArcOnRight ? s : s - 2 * Math.PI;
        }

        public override double GetLength() { double a0, s; Angles(out a0, out s); return Radius * Math.Abs(s); }

        public override C2DPoint GetPointOn(double t)
        {
            double a0, s; Angles(out a0, out s);
            C2DPoint ce = GetCircleCentre();
            return new C2DPoint(ce.x + Radius * Math.Cos(a0 + t * s), ce.y + Radius * Math.Sin(a0 + t * s));
        }

        protected override List<C2DPoint> Points()
        {
            double a0, s; Angles(out a0, out s);
            int n = Math.Max(2, (int)Math.Ceiling(Math.Abs(s) * 180 / Math.PI));
            List<C2DPoint> pts = new List<C2DPoint> { from };
            for (int k = 1; k < n; k++) pts.Add(GetPointOn((double)k / n));
            pts.Add(to);
            return pts;
        }

        /// <summary>Cuts the arc at the given points (those on it) and adds the pieces to lines.</summary>
        public void GetSubLines(List<C2DPoint> pts, C2DLineBaseSet lines)
        {
            double a0, s; Angles(out a0, out s);
            C2DPoint ce = GetCircleCentre();
            List<KeyValuePair<double, C2DPoint>> cuts = new List<KeyValuePair<double, C2DPoint>>();
            foreach (C2DPoint p in pts)
            {
                double a = Math.Atan2(p.y - ce.y, p.x - ce.x) - a0;
                while (s > 0 && a < 0) a += 2 * Math.PI;
                while (s < 0 && a > 0) a -= 2 * Math.PI;
                double t = a / s;
                if (t > 0 && t < 1 && Math.Abs(ce.Distance(p) - Radius) < 1e-3 * Math.Max(1, Radius)) cuts.Add(new KeyValuePair<double, C2DPoint>(t, p));
            }
            cuts.Sort((u, v) => u.Key.CompareTo(v.Key));
            C2DPoint last = from;
            double tl = 0;
            foreach (var c in cuts)
            {
                lines.Add(SubArc(last, c.Value, (c.Key - tl) * Math.Abs(s)));
                last = c.Value; tl = c.Key;
            }
            lines.Add(SubArc(last, to, (1 - tl) * Math.Abs(s)));
        }

        // A piece longer than half the circle has its centre on the side of the arc.
        C2DArc SubArc(C2DPoint p0, C2DPoint p1, double span)
        {
            return new C2DArc(new C2DPoint(p0), new C2DPoint(p1), Radius, span > Math.PI ? ArcOnRight : !ArcOnRight, ArcOnRight);
        }
    }
}
