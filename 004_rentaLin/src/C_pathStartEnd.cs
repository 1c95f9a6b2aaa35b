/*
 * Holds a set of 2D line pieces with a text label, read as "S<number>:<code>". From that label,
 * number and startCode parse out their values. setDivider picks the first listed divider that
 * meets a piece of this set and lies near the begin or end of some part. Distance gives the
 * nearest distance from a point to any piece.
 */
using System;
using System.Collections.Generic;
using GeoLib;
using dravivio;

namespace rentaLin
{
    public class C_pathStartEnd : C2DLineBaseSet
    {
        public string text;
        public C_part part;
        public C2DPoint point;
        public C2DLineBase divider;
        public short number
        {
            get
            {
                // A null label is overwritten in the field with "S666", so later reads of text see
                // that value too.
                if (text == null) text = "S666";
                if (text.Length < 2) return 666;
                string[] parts = text.Split(':');
                // A first letter other than 'S' makes the number negative: "E12:7" parses as -12,
                // while "S12:7" parses as 12.
                if (parts[0][0] != 'S')
                    return (short)DRAVIVIO.parse2short("-" + parts[0].Substring(1));
                else
                    return (short)DRAVIVIO.parse2short(parts[0].Substring(1));
            }
        }
        public uint startCode
        {
            get
            {
                if (text == null) return 0;
                string[] parts = text.Split(':');
                // A label with no ':' has no code part, so the result is 0.
                if (parts.Length <= 1) return 0;
                return (uint)DRAVIVIO.parse2uint(parts[1]);
            }
        }
        /// <summary>
        /// A divider qualifies when it crosses a piece or comes within max_distance of a piece's
        /// end, and when it is also within max_distance of some part's begin or end. If none
        /// qualifies, the earlier divider value stays.
        /// </summary>
        public void setDivider(C2DLineBaseSet dividers, int max_distance, List<rentaLin.C_part> parts)
        {
            foreach (C2DLineBase divider in dividers)
            {
                foreach (C2DLineBase c in this)
                {
                    List<C2DPoint> crosses = new List<C2DPoint>();
                    divider.Crosses(c, crosses);
                    if (crosses.Count > 0)
                    {
                        foreach (C_part part in parts)
                            if (divider.Distance(part.begin) < max_distance || divider.Distance(part.end) < max_distance)
                            {
                                this.divider = divider;
                                return;
                            }
                    }
                    if (divider.Distance(c.GetPointFrom()) < max_distance || divider.Distance(c.GetPointTo()) < max_distance)
                        foreach (C_part part in parts)
                            if (divider.Distance(part.begin) < max_distance || divider.Distance(part.end) < max_distance)
                            {
                                this.divider = divider;
                                return;
                            }
                }
            }
        }
        public double Distance(C2DPoint pt)
        {
            // An empty set returns double.MaxValue.
            double ret = double.MaxValue;
            foreach (C2DLineBase c in this)
            {
                double d = c.Distance(pt);
                if (ret > d)
                    ret = d;
            }
            return ret;
        }
    }
}
