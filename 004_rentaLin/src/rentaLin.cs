/*
 * Traces a drawn curve into a pixel-by-pixel path and lets a linked run of track segments be
 * shifted along that path. PointLine draws four control points as a cardinal spline on a scratch
 * bitmap. It walks the lit pixels from the first point into ptList, with a step length for each
 * pixel and a running total in len. It then answers hit tests, nearest-point, position-by-fraction
 * and fraction-by-point queries, all mapped to world coordinates through offset. CMovingSegments
 * checks that a selected run of CSegment objects forms one gap-free chain, finds its neighbours
 * and the shift limits, and move rebuilds and redistributes the joined path across the segments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Security.Policy;
using System.Drawing;
using TwinCAT.Ads;
using dravivio;

namespace rentaLin
{
    /// <summary>
    /// One traced step: the pixel reached, and its distance from the previous pixel, which is 1 for
    /// a straight neighbour and 1.4142 for a diagonal one.
    /// </summary>
    public class S_Line {
        public Point pt;
        public double len;

        public S_Line() { }
        public S_Line(Point pt, double len) {
            this.pt = pt;
            this.len = len;
        }
    }

    public class PointLine {
        public List<S_Line> ptList;
        /// <summary>
        /// Added to every ptList point to turn bitmap-local pixels into world coordinates; clear
        /// replaces it.
        /// </summary>
        private Point offset;
        public double len;
        private Size wh;
        /// <summary>
        /// Pixel count of the scratch bitmap, used as the upper bound on how many steps the trace
        /// may take.
        /// </summary>
        private long maxPix;
        private Point[] curve;
        public Point helpStart;
        public Point helpEnd;
        /// <summary>
        /// Loop guard for searchPath, so the walk stops after maxPix rounds even if points keep
        /// being found.
        /// </summary>
        private int cnt;
        // reduce numbers in curve, can be removed without lines must skip 
        private const int skip = 0; 

        /// <summary>
        /// Expects at least four points; only the first four are read. Sum of all step lengths ends
        /// up in len.
        /// </summary>
        public PointLine(Point[] _curve) {
            var xa = new float[] { _curve[0].X, _curve[1].X, _curve[2].X, _curve[3].X };
            var ya = new float[] { _curve[0].Y, _curve[1].Y, _curve[2].Y, _curve[3].Y };
            offset = new Point((int)xa.Min(), (int)ya.Min());
            wh = new Size((int)(xa.Max() - offset.X) * 2 + 1, (int)((ya.Max() - offset.Y) * 2 + 1));
            // Centres the curve in a bitmap twice its size: for x values 10..50, the width is 81
            // and offset.X = 10 - 80/4 = -10, so the local x runs 20..60 inside 0..80.
            offset = new Point(offset.X - (wh.Width - 1) / 4, offset.Y - (wh.Height - 1) / 4);
            
            curve = new Point[] { new Point(_curve[0].X - offset.X, _curve[0].Y - offset.Y), new Point(_curve[1].X - offset.X, _curve[1].Y - offset.Y), new Point(_curve[2].X - offset.X, _curve[2].Y - offset.Y), new Point(_curve[3].X - offset.X, _curve[3].Y - offset.Y) };

            var bmp = new Bitmap(wh.Width, wh.Height);
            maxPix = bmp.Width * bmp.Height;
            var pen = new Pen(Color.FromArgb(255, 255, 255, 255), 1);
            // Draws in opaque white on a transparent bitmap, so any pixel with alpha above zero
            // belongs to the curve.
            Graphics.FromImage(bmp).DrawCurve(pen, curve); 
            ptList = new List<S_Line>();
            // The walk starts at curve[0], but that start pixel itself is not added to ptList.
            searchPath(bmp, curve[0]);
           
            // On a long enough trace, the help points sit six entries in from each end; otherwise
            // they fall back to the original end points.
            helpEnd = ptList.Count > (skip + 12) ? new Point(ptList[ptList.Count - (skip + 6)].pt.X + offset.X, ptList[ptList.Count - (skip + 6)].pt.Y + offset.Y) : _curve[3];
            helpStart = ptList.Count > (skip + 12) ? new Point(ptList[6 + skip].pt.X + offset.X, ptList[6 + skip].pt.Y + offset.Y) : _curve[0];
        }

        public void clear(Point move) {
            offset = move;
            ptList.Clear();
            len = 0;
        }

        /// <summary>
        /// The parameter skip hides the class constant. It drops skip entries at the start and
        /// skip+1 at the end. The comparison uses squared distance. If no entry is in range, the
        /// result is offset itself.
        /// </summary>
        public Point nearest_on_line(System.Drawing.Point pt,ushort skip) {
            Point near = new Point();
            double dist = 1.0E6;
            for(int i = skip;i < ptList.Count - (skip+1); i++) {
                S_Line line = ptList[i];
                var dist_new = Math.Pow(pt.X - (line.pt.X + offset.X), 2) +
                            Math.Pow(pt.Y - (line.pt.Y + offset.Y), 2);
                if(dist_new < dist) {
                    dist = dist_new;
                    near = line.pt;
                }
            }
            return new Point(near.X + offset.X, near.Y + offset.Y);
        }
        
        /// <summary>
        /// Samples every fifth traced pixel and reports a hit when both axes are within 8 pixels,
        /// so the test area is a square, not a circle.
        /// </summary>
        public bool pointIsOverMe(Point pt,ushort skip) {
            for (int i = 2+skip; i < ptList.Count - (skip+1); i += 5) {
                if ((Math.Abs(ptList[i].pt.X + offset.X - pt.X) <= 8)  && (Math.Abs(ptList[i].pt.Y + offset.Y - pt.Y) <= 8)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds up step lengths up to and including the entry matching pt. For example, pt at the
        /// 10th entry of a straight 100-step trace gives 10/100 = 0.1. A point not on the trace
        /// sums everything and gives 1.
        /// </summary>
        public double getQuotient(Point pt) {
            if (ptList.Count < 3) {
                return 1;
            }
            double laenge = 0;
            foreach (S_Line p in this.ptList) {
                laenge += p.len;
                if ((pt.X - offset.X == p.pt.X) && (pt.Y - offset.Y == p.pt.Y)) {
                    break;
                }
            }
            return laenge / this.len;
        }

        public Point getPos(double part) {
            Point ptRight = new Point();
            Point ptTop = new Point();
            bool top = false;
            
            return getPos(part, ref ptRight, ref ptTop, ref top);
        }

        /// <summary>
        /// If there are fewer than three points, the method returns fzPtRight unchanged. isTop is
        /// only ever set to true, so the caller's value survives otherwise.
        /// </summary>
        public Point getPos (double part, ref Point fzPtRight, ref Point fzPtTop, ref bool isTop) {
            if (ptList.Count < 3) {
                return fzPtRight;
            }
            var ret = new Point (0, 0);
            var d = len * part;
            double l = 0;
            int index = -1; // we count the items in list with zero based so start -1. so we r always on the next element from current
            foreach (S_Line p in this.ptList) {
                index++;
                l += p.len;
                // Stops at the first entry whose cumulative length reaches len*part. If part
                // exceeds 1, the loop runs to the last entry without setting ret.
                if (l>=d) {
                    ret = new Point(p.pt.X + offset.X, p.pt.Y + offset.Y);
                    break;
                }
            }
            // calculate direction. look at current and go 1 to the left/right and 1 to the left/right with the vector. to direxctly after the point where r actually on
            var before = index == 0 ? ptList[index].pt : index+1 == ptList.Count ? ptList[index-2].pt : ptList[index-1].pt; // u can only get at least position 2 from the end
            var next = index == 0 ? ptList[2].pt : index+1 == ptList.Count ?  ptList[index].pt : ptList[index+1].pt;
            // For example, before (10,10) and next (14,12) give m = 2/4 = 0.5, so isTop is set. A
            // vertical run divides by 0.001, so m is huge and isTop is left alone.
            var m = (next.Y - before.Y) / (double)((next.X - before.X) != 0 ? (next.X - before.X) : 0.001); // never divide by zero
            if ((m <= 1 && m >= 0) || (m  > -1 && m < 0)) {
                isTop = true;
            }

            // Fixed pixel offsets from the found point for the two label anchors.
            fzPtTop = new Point(ret.X - 15, ret.Y - 25);
            fzPtRight = new Point(ret.X + 15, ret.Y - 7);
            return ret;
        }

        /// <summary>
        /// Out-of-bitmap coordinates count as misses. dst is written only on a hit.
        /// </summary>
        private bool checkPoint(Bitmap bmp, Point p, ref Point dst) {
            var ok = false;
            if (p.X >= 0 && p.Y >= 0 && p.X < bmp.Width && p.Y < bmp.Height) {
                ok = bmp.GetPixel(p.X, p.Y).A > 0;
            }
            if (ok) {
                dst = new Point(p.X, p.Y);
            }
            return ok;
        }

        /// <summary>
        /// Follows the curve one pixel at a time. It tries the four straight neighbours before the
        /// diagonals, so a staircase is walked with unit steps where possible.
        /// </summary>
        private void searchPath(Bitmap bmp, Point _lPt) {
            Point lPt = _lPt;
            cnt = 0;
            while (ptList.Count < maxPix && cnt++ < maxPix) {
                // Clears the current pixel so the walk cannot step back onto it.
                bmp.SetPixel(lPt.X, lPt.Y, Color.FromArgb(0, 0, 0, 0));
                var line = new S_Line();
                var pt = new Point(0, 0);
                line.len = 0;
                bool found = true;
                if (checkPoint(bmp, new Point(lPt.X, lPt.Y + 1), ref pt)) {
                    line.len = 1;
                } else if (checkPoint(bmp, new Point(lPt.X, lPt.Y - 1), ref pt)) {
                    line.len = 1;
                } else if (checkPoint(bmp, new Point(lPt.X + 1, lPt.Y), ref pt)) {
                    line.len = 1;
                } else if (checkPoint(bmp, new Point(lPt.X - 1, lPt.Y), ref pt)) {
                    line.len = 1;
                } else if (checkPoint(bmp, new Point(lPt.X + 1, lPt.Y + 1), ref pt)) {
                    line.len = 1.4142;
                } else if (checkPoint(bmp, new Point(lPt.X + 1, lPt.Y - 1), ref pt)) {
                    line.len = 1.4142;
                } else if (checkPoint(bmp, new Point(lPt.X - 1, lPt.Y + 1), ref pt)) {
                    line.len = 1.4142;
                } else if (checkPoint(bmp, new Point(lPt.X - 1, lPt.Y - 1), ref pt)) {
                    line.len = 1.4142;
                } else {
                    found = false;
                }
                // The trace ends at the first pixel with no lit neighbour.
                if (found && line.len>0 && ptList.Count < maxPix) {
                    len += line.len;
                    line.pt = new Point(pt.X, pt.Y);
                    ptList.Add(line);
                    lPt = pt;
                } else {
                    break;
                }
            }
        }
    }
    //---------------------------------------------
    public class CMovingSegments {
        public int start;
        public int end;
        public CSegment moveNext;
        public CSegment movePrev;
        public CSegment moveFirst;
        public CSegment moveLast;
        public int moved;
        /// <summary>
        /// Stays false when the constructor returns early on a link error.
        /// </summary>
        public bool valid;
        public List<CSegment> mySegs;
        public int startMax = 0xFFFFFF;
        public int endMax=0xFFFFFF;
        public int startMin = 1;
        public int endMin = 1;
        /// <summary>
        /// These defaults allow up to ±19999 when there is no neighbouring segment.
        /// </summary>
        public int lenBefore = -20000;
        public int lenAfter = 20000;

        /// <summary>
        /// n1 and p1 hold the ids of the next and previous segments, 0 meaning none. Each link that
        /// leaves the selection counts as one end. An adjacent outside segment (start one past end)
        /// becomes moveNext or movePrev. A non-adjacent link inside the selection is reported as a
        /// gap.
        /// </summary>
        public CMovingSegments(List<CSegment> segs, List<CSegment> segsAll) {
            mySegs = segs;
            int notfound = 0;
            foreach (CSegment cs in segs) {
                if (cs.segData.n1 == 0) {
                    notfound++;
                    moveLast = cs;
                } else {
                    var s = segs.FirstOrDefault(x => x.seg_id == cs.segData.n1);
                    if (s == null) {
                        notfound++;
                        s = segsAll.FirstOrDefault(x => x.seg_id == cs.segData.n1);
                        if (s == null) {
                            CLang.ErrorDlg("msg_CMovingSegments_linkerror");
                            return;
                        } else if (s.segData.start - cs.segData.end == 1) {
                            moveNext = s;
                        }
                        moveLast=cs;
                    } else if (s.segData.start - cs.segData.end != 1) {
                        CLang.ErrorDlg("msg_CMovingSegments_gap");
                        return;
                    }
                }
                if (cs.segData.p1 == 0) {
                    notfound++;
                    moveFirst = cs;
                } else {
                    var s = segs.FirstOrDefault(x => x.seg_id == cs.segData.p1);
                    if (s == null) {
                        notfound++;
                        s = segsAll.FirstOrDefault(x => x.seg_id == cs.segData.p1);
                        if (s == null) {
                            CLang.ErrorDlg("msg_CMovingSegments_linkerror");
                            return;
                        } else if (cs.segData.start - s.segData.end == 1) {
                            movePrev = s;
                        }
                        moveFirst = cs;
                    } else if (cs.segData.start - s.segData.end != 1) {
                        CLang.ErrorDlg("msg_CMovingSegments_gap");
                        return;
                    }
                }
            }
            // A single chain has exactly one head and one tail, so exactly two ends must be found.
            if (notfound != 2) {
                CLang.ErrorDlg("msg_CMovingSegments_linkerror");
                return;
            }
            start = (int)moveFirst.segData.start;
            end = (int)moveLast.segData.end;
            // The neighbour's length bounds the shift. For example, a movePrev of length 100 gives
            // lenBefore = -99, and with start = 500, startMin = 401.
            lenBefore = -(movePrev != null ? movePrev.segLength : 20000) + 1;
            lenAfter = (moveNext != null ? moveNext.segLength : 20000) - 1;
            startMin = start + lenBefore;
            endMin = end + lenBefore;
            startMax = start + lenAfter;
            endMax = end + lenAfter;
            valid = true;
        }

        /// <summary>
        /// The check is strict: with lenBefore -99, an offset of -98 passes and -99 fails.
        /// </summary>
        public bool checkStart(int offset) {
            bool ok = this.lenBefore < offset;
            if (!ok) {
                CLang.ErrorDlg("msg_move_segments_checkStart", null, mySegs[0].pos_pt, mySegs[0].seg_id);
            }
            return ok;
        } 

        public bool checkEnd(int offset) {
            bool ok = lenAfter > offset;
            if (!ok) {
                CLang.ErrorDlg("msg_move_segments_checkEnd", null, mySegs[mySegs.Count - 1].pos_pt, mySegs[mySegs.Count - 1].seg_id);
            }
            return ok;
        }

        /// <summary>
        /// Follows n1 links recursively, only through segments in mySegs, so the chain ends at the
        /// first id not in the list.
        /// </summary>
        private void sortSegs(List<CSegment> dst, CSegment current) {
            var next = mySegs.FirstOrDefault(x => x.seg_id == current.segData.n1);
            dst.Add(current);
            if (next != null) {
                sortSegs(dst, next);
            }
        }

        public void resize() {
            if (movePrev != null) {
                movePrev.resize(0);
            }
            foreach (var s in mySegs) {
                s.resize(0);
            }
            if (moveNext != null) {
                moveNext.resize(0);
            }
        }

        /// <summary>
        /// Shifts every selected segment by offset. The previous neighbour's end moves and the next
        /// neighbour's start moves, so the neighbours absorb the change.
        /// </summary>
        public void move(int offset) {
            List<CSegment> sorted = new List<CSegment>();
            foreach (CSegment cs in mySegs) {
                cs.segData.start =(uint)( cs.segData.start + offset);
                cs.segData.end =(uint)(cs.segData.end + offset);
            }
            if (movePrev != null) {
                movePrev.segData.end = (uint)(movePrev.segData.end + offset);
            }
            // Starting from movePrev puts that neighbour first in the ordered chain. From here on,
            // mySegs also holds movePrev and moveNext.
            sortSegs(sorted, movePrev == null ? moveFirst : movePrev);
            if (moveNext != null) {
                sorted.Add(moveNext);
                moveNext.segData.start = (uint)(moveNext.segData.start + offset);
            }
            mySegs = sorted;

            // renew linelist
            var lp = new List<S_Line>();
            double l = 0;
            double lPart = 0;
            Point pt = new Point(0, 0);
            // Joins the segments' traced paths end to end: each segment's points are translated so
            // its first point sits on the last point of the previous one.
            foreach (var s in mySegs) {
                s.resize(1);
                l += s.segLength;
                var lt  = s.ptLine.ptList[0].pt;
                var old = s.ptLine.ptList[0].pt;
                foreach (var p in s.ptLine.ptList) {
                    lt = new Point(p.pt.X + pt.X - old.X, p.pt.Y + pt.Y - old.Y);
                    lp.Add(new S_Line(lt, p.len));
                    lPart += p.len;
                }
                pt = lt;
            }
            foreach (var s in mySegs) {
                int toRemove = 0;
                // Each segment claims a share of the joined path in proportion to its length. For
                // example, lPart 300 with segments of 100 and 200 gives shares of 100 and 200. The
                // consumed entries are then cut from the front, unless the count would empty or
                // overrun the list.
                toRemove = s.reLineFromSegs(lp, lPart * s.segLength / l, mySegs[0].lineStartMap);
                if (toRemove < lp.Count) {
                    lp.RemoveRange(0, toRemove);
                }
            }
            foreach (var s in mySegs) {
                s.saveWorld(1);
                s.resize(0);
                // The length is stored truncated to a whole number.
                s.segData.laenge = (uint)s.segLength;
            }
        }
    }
    //---------------------------------------------
}
