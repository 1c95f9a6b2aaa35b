/*
 * Keeps one track segment drawn as a four-point curve (start, P1, P2, end) plus a label position,
 * in two coordinate systems: world coordinates stored in the segData row, and pixel map
 * coordinates on the map panel. resize converts world to map, and setWorldCoords converts map back
 * to world; saveWorldCoords then writes the result into the row. Mouse handling runs getState,
 * then CSegment_MouseDown, CSegment_MouseMove and CSegment_MouseUp. These share actState, oldPt
 * and the left-button latch, and drags edit the map points directly. After any change to the map
 * points, myCurve and ptLine must be rebuilt, because hit tests, vehicle placement, divide and
 * getPosFromPoint read positions along ptLine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace rentaLin
{
    public class CSegment
    {
        /// <summary>
        /// Used for arrowheads, the initial pen and shadow segments; the coloured main stroke uses
        /// tcuColor instead.
        /// </summary>
        private Color lineColor = Color.Black;
        private SEGSTATE lastState;
        /// <summary>
        /// Margin in pixels by which a point may lie left of or above the visible area and still
        /// count as visible in isIn; the right and bottom edges get no margin.
        /// </summary>
        private int th = 50;
        /// <summary>
        /// Re-entrancy guard for CSegment_MouseMove: a nested call returns false at once, and the
        /// finally block clears it again even after an exception.
        /// </summary>
        private bool bIsWorking = false;

        /// <summary>
        /// Vehicle boxes on this segment in live mode; update_veh_list places them, getState
        /// hit-tests them and renewfzs paints them.
        /// </summary>
        public List<VehInfoBox> my_veh_list = new List<VehInfoBox>();

        /// <summary>
        /// Fixed at construction from cc(segData.tcu_no); it is not recomputed if the row changes
        /// later.
        /// </summary>
        private Color tcuColor;

        private Arrows.ArrowRenderer ar;

        private Font myFont = new Font("Arial", 8, FontStyle.Bold);

        /// <summary>
        /// The setter writes straight into the row, so the change reaches the table at once without
        /// saveWorldCoords.
        /// </summary>
        public ushort pos_pt
        {
            get{return (ushort)segData.pos_pt;}
            set{segData.pos_pt = value;}
        }


        /// <summary>
        /// Read-only view of the row id; isNeighbor, divide and the neighbour fields compare
        /// against this value.
        /// </summary>
        public ushort seg_id 
        { 
            get
            {
                return (ushort)segData.id;
            }
        }

        /// <summary>
        /// Tests against a box, not a circle: p1 (10,10) and p2 (13,7) with distances 3,3 give
        /// |3|&lt;=3 and |3|&lt;=3, so the result is true.
        /// </summary>
        private bool near(PointF p1, PointF p2, ushort distanceX , ushort distanceY )
        {
            return ((Math.Abs(p1.X - p2.X) <= distanceX) && (Math.Abs(p1.Y - p2.Y) <= distanceY));
        }


        /// <summary>
        /// Priority order decides the mode: a latched left drag keeps its state even when the
        /// cursor leaves the hit zone. After that come vehicle boxes (live only), then the handles
        /// of a selected, movable segment, then the label, then the curve body.
        /// </summary>
        public SEGSTATE getState(MouseEventArgs e, Boolean canMove, Boolean live)
        {
            if (bLMouseIsdown)
                return actState;

            if (live)
            {
                foreach (var vi in my_veh_list)
                {
                    // The box runs from vPoint to the bottom-right of txtRect and the first hit
                    // wins; the box is kept in actFz_pt so CSegment_MouseDown can hand it out.
                    if (e.X >= vi.vPoint.X && e.Y >= vi.vPoint.Y &&
                        e.X < vi.txtRect.Right && e.Y < vi.txtRect.Bottom)
                    {
                        // hit a fz
                        actFz_pt = vi;
                        return SEGSTATE.bShowFz;
                    }
                }
            }

            // Handles lie on the curve, so they are checked before the body; otherwise a click on
            // a handle would move the whole segment.
            if (map.segs_sel.Contains(this) && canMove)
            {
                if (near(e.Location, ptLine.helpStart, 3, 3))
                    return SEGSTATE.bIsMovingStart;

                if (near(e.Location, lineP1Map, 3, 3))
                    return SEGSTATE.bIsMovingP1;

                if (near(e.Location, lineP2Map, 3, 3))
                    return SEGSTATE.bIsMovingP2;

                if (near(e.Location, ptLine.helpEnd, 3, 3))
                    return SEGSTATE.bIsMovingEnd;
            }

            if (Math.Abs(lineStartMap.Y - e.Location.Y) < 20)
            {
                if (Math.Abs((lineStartMap.X+lineEndMap.X)/2 - e.Location.X) < 20)
                {
                    lineStartMap.Y = lineStartMap.Y;
                }
            }
             
            // The label grab area is the box from infoPosMap+(5,5) to infoPosMap+(15,15).
            if (near(e.Location, new Point(infoPosMap.X + 10, infoPosMap.Y + 10), 5, 5))
                return SEGSTATE.bIsMovingInfo;

            // Tested last, with a tolerance of 5, so a point near a handle or the label resolves
            // to that instead.
            if (ptLine.pointIsOverMe(e.Location, 5))
                return SEGSTATE.bIsMoving;


            return SEGSTATE.bIsNone;
        }
        public byte gotoNext1 = 100;

        public FormMap map;

       
        /// <summary>
        /// Rebuilt from myCurve after edits; used for the body hit test, the start marker,
        /// positions along the curve and snapping.
        /// </summary>
        public PointLine ptLine;
        /// <summary>
        /// When set, renew paints the main stroke in lineColor instead of tcuColor.
        /// </summary>
        public Boolean bIsShadow;
        public DS.segmentsRow segData;

        /// <summary>
        /// When false, resize, moveAllMap, movePointMap and CSegment_MouseUp skip rebuilding
        /// ptLine; divide and reLineFromSegs rebuild it regardless.
        /// </summary>
        private Boolean bWithPointLine = true;

        /// <summary>
        /// loadWorldCoords must run before resize, because resize derives the map points from the
        /// world points. The ValueChanged subscription makes every change of the ratio field call
        /// resize; detach removes it.
        /// </summary>
        public CSegment(FormMap _map, DS.segmentsRow _segData)
        {
            ar = new Arrows.ArrowRenderer(7f, 0.5235988f, true);
            ar.SetThetaInDegrees(45);

            map = _map;
            map.num_ratio.ValueChanged += new EventHandler(ratio_changed);
            segData = _segData;
            loadWorldCoords();
            
            tcuColor = cc(segData.tcu_no);

            start = segData.start;
            end = segData.end;
            
            my_veh_list = new List<VehInfoBox>();

            resize();
        }

        /// <summary>
        /// With map null, the conversions use ratio 1 and offset 0, so the map points are the
        /// truncated world points: world (12.7, 3.2) gives map (12, 3). This is the only
        /// constructor that sets ID_old and ID_new, both to the row id.
        /// </summary>
        public CSegment(DS.segmentsRow _segData, Boolean bWithPointLine)
        {
            ar = new Arrows.ArrowRenderer(7f, 0.5235988f, true);
            ar.SetThetaInDegrees(45);

            segData = _segData;
            loadWorldCoords();

            tcuColor = cc(segData.tcu_no);

            start = segData.start;
            end = segData.end;
            this.bWithPointLine = bWithPointLine;

            resize();

            ID_old = ID_new = seg_id;
        }

        /// <summary>
        /// Creates a new row from the source row's table and gives it a cloned ItemArray, so edits
        /// to the copy do not write into the source row. NewRow does not add the row to the table.
        /// map stays null and ID_old/ID_new stay 0.
        /// </summary>
        public CSegment(CSegment seg)
        {
            ar = new Arrows.ArrowRenderer(7f, 0.5235988f, true);
            ar.SetThetaInDegrees(45);

            segData = (DS.segmentsRow)seg.segData.Table.NewRow();
            segData.ItemArray = (object[])seg.segData.ItemArray.Clone();
            loadWorldCoords();

            tcuColor = cc(segData.tcu_no);

            start = segData.start;
            end = segData.end;

            my_veh_list = new List<VehInfoBox>();

            resize();
        }

        //length in dm
        public int segLength
        {
            // The count is inclusive: start 100 and end 149 give 50.
            get
            {
                return (int)((segData.end - segData.start)) + 1;
            }
        } 

        /// <summary>
        /// The same offset is added to X and Y, so the copy is shifted diagonally: with offset 5,
        /// (10,20) becomes (15,25).
        /// </summary>
        public void copySegCoords(DS.segmentsRow dst, double offSet)
        {
            dst.xstart = segData.xstart + offSet;
            dst.xp1 = segData.xp1 + offSet;
            dst.xp2 = segData.xp2 + offSet;
            dst.xend = segData.xend + offSet;
            dst.xinfo = segData.xinfo + offSet;

            dst.ystart = segData.ystart + offSet;
            dst.yp1 = segData.yp1 + offSet;
            dst.yp2 = segData.yp2 + offSet;
            dst.yend = segData.yend + offSet;
            dst.yinfo = segData.yinfo + offSet;
        }

        public Boolean isInRect(Rectangle r)
        {
            // Only the four curve points are tested; the label is ignored, and a curve that
            // crosses r with all four points outside does not count.
            return r.Contains(lineStartMap) || r.Contains(lineP1Map) || r.Contains(lineP2Map) || r.Contains(lineEndMap);
        }

        public void setLiveMode(Boolean live)
        {
         
        }

        #region CoordinateHandler

        //world coordinates

        public PointF lineStartWorld;
        public PointF lineP1World;
        public PointF lineP2World;
        public PointF lineEndWorld;
        public PointF infoPosWorld;

        public void loadWorldCoords()
        {
            // The row values are narrowed to float here.
            lineStartWorld = new PointF(Convert.ToSingle(segData.xstart), Convert.ToSingle(segData.ystart));
            lineP1World = new PointF(Convert.ToSingle(segData.xp1), Convert.ToSingle(segData.yp1));
            lineP2World = new PointF(Convert.ToSingle(segData.xp2), Convert.ToSingle(segData.yp2));
            lineEndWorld = new PointF(Convert.ToSingle(segData.xend), Convert.ToSingle(segData.yend));
            infoPosWorld = new PointF(Convert.ToSingle(segData.xinfo), Convert.ToSingle(segData.yinfo));    

            // When either label coordinate is exactly 0, the label is placed on P1; for example
            // xinfo 0 and yinfo 50 put the label on P1.
            if (infoPosWorld.X == 0 || infoPosWorld.Y == 0)
                infoPosWorld = new PointF(lineP1World.X, lineP1World.Y);

        }
        /// <summary>
        /// The array order is start, P1, P2, end, and the label is reset onto P1. World points are
        /// updated, but neither the row nor myCurve/ptLine is.
        /// </summary>
        public void setMapPoints(Point[] pts)
        {
            lineStartMap = pts[0];
            lineEndMap = pts[3];
            lineP1Map = pts[1];
            lineP2Map = pts[2];

            infoPosMap = pts[1];
            setWorldCoords();
        }
        /// <summary>
        /// This is the only method that writes the coordinates into the row; world points changed
        /// without it stay out of the table.
        /// </summary>
        public void saveWorldCoords()
        {
            segData.xstart = Convert.ToSingle(lineStartWorld.X);
            segData.ystart = Convert.ToSingle(lineStartWorld.Y);
            segData.xp1 = Convert.ToSingle(lineP1World.X);
            segData.yp1 = Convert.ToSingle(lineP1World.Y);
            segData.xp2 = Convert.ToSingle(lineP2World.X);
            segData.yp2 = Convert.ToSingle(lineP2World.Y);
            segData.xend = Convert.ToSingle(lineEndWorld.X);
            segData.yend = Convert.ToSingle(lineEndWorld.Y);
            segData.xinfo = Convert.ToSingle(infoPosWorld.X);
            segData.yinfo = Convert.ToSingle(infoPosWorld.Y);
        }

        public void setWorldCoords(double ratioMap = 0)
        {
            // A non-zero ratioMap wins, otherwise the map's ratio is used. With no map and 0,
            // parse2World ignores the ratio and uses 1.
            double ratio = map == null || ratioMap != 0 ? ratioMap : map.ratio_map;
            // Example: map point (110,60) with offset 10 and ratio 2 gives world (200,100).
            lineStartWorld = parse2World(lineStartMap, ratio);
            lineEndWorld = parse2World(lineEndMap, ratio);
            lineP1World = parse2World(lineP1Map, ratio);
            lineP2World = parse2World(lineP2Map, ratio);

            infoPosWorld = parse2World(infoPosMap, ratio);
        }

        /// <summary>
        /// PointF is a struct, so ref is needed to change the field itself rather than a copy.
        /// </summary>
        private void moveWorldCoord(ref PointF p, PointF offset)
        {
            p.X += offset.X;
            p.Y += offset.Y;
        }
        /// <summary>
        /// Moves the world points and label and saves them to the row; the map points stay
        /// unchanged until resize runs.
        /// </summary>
        public void moveWorldCoords(PointF offset)
        {
            moveWorldCoord(ref lineStartWorld, offset);
            moveWorldCoord(ref lineEndWorld, offset);
            moveWorldCoord(ref lineP1World, offset);
            moveWorldCoord(ref lineP2World, offset);
            moveWorldCoord(ref infoPosWorld, offset);

            saveWorldCoords();
        }
        /// <summary>
        /// Flattens the four curve points onto one horizontal line; the label keeps its own Y.
        /// </summary>
        public void setWorldY(float value)
        {
            lineStartWorld.Y = value;
            lineEndWorld.Y = value;
            lineP1World.Y = value;
            lineP2World.Y = value;

            saveWorldCoords();
        }
        /// <summary>
        /// Flattens the four curve points onto one vertical line; the label keeps its own X.
        /// </summary>
        public void setWorldX(float value)
        {
            lineStartWorld.X = value;
            lineEndWorld.X = value;
            lineP1World.X = value;
            lineP2World.X = value;

            saveWorldCoords();
        }

        /// <summary>
        /// Converts the current map points to world and writes them to the row in one step; divide
        /// uses it for both halves.
        /// </summary>
        public void saveWorld(double ratioMap = 0)
        {
            double ratio = map == null || ratioMap != 0 ? ratioMap : map.ratio_map;
            setWorldCoords(ratio);
            saveWorldCoords();
        }

        #endregion

        #region MapCoordinates
        /// <summary>
        /// Panel pixel positions; resize derives them from the world points, and drags change them
        /// directly.
        /// </summary>
        public Point lineStartMap;
        public Point lineP1Map;
        public Point lineP2Map;
        public Point lineEndMap;
        public Point infoPosMap;

        /// <summary>
        /// Minimap positions, filled only by resizeMini.
        /// </summary>
        public Point lineStartMiniMap;
        public Point lineP1MiniMap;
        public Point lineP2MiniMap;
        public Point lineEndMiniMap;

        /// <summary>
        /// The four map points in curve order start, P1, P2, end; ptLine is built from this array,
        /// so it must be refreshed after the map points move.
        /// </summary>
        public Point[] myCurve;

        private Boolean isIn(Point pt)
        {
            // Scrolling makes AutoScrollPosition negative, so its negation is the visible left or
            // top edge in content coordinates. At scroll (-200,0) with width 800, X counts as
            // visible from 150 to 1000.
            return pt.X + th >= -map.panel_ref.AutoScrollPosition.X
                    && pt.X <= map.panel_ref.Width - map.panel_ref.AutoScrollPosition.X
                    && pt.Y + th >= -map.panel_ref.AutoScrollPosition.Y
                    && pt.Y <= map.panel_ref.Height - map.panel_ref.AutoScrollPosition.Y;
        }

        public Point getFirstOut()
        {
            var p = new Point();
            if (!isIn(lineP1Map))
                return lineP1Map;

            if (isIn(lineP2Map))
                return lineP2Map;

            if (isIn(lineStartMap))
                return lineStartMap;

            if (isIn(lineEndMap))
                return lineEndMap;

            return p;
        }

        public void renew(Graphics gr, Boolean editMode, Boolean liveMode)
        {
            // Nothing is painted unless at least one curve point is visible.
            if (isIn(lineP1Map) || isIn(lineP2Map) ||
                isIn(lineStartMap) || isIn(lineEndMap))
            {

                PointF[] pts = { lineStartMap, lineP1Map, lineP2Map, lineEndMap };
                PointF pt = infoPosMap;
                Pen p = new Pen(lineColor);
                
                
                // Wider strokes are drawn first so they appear as halos under the main stroke: 20
                // px for selected, then 14 px for the active segment.
                if (map.segs_sel.Contains(this))
                {
                    gr.DrawCurve(new Pen(Color.LightBlue, 20), pts);
                }

                if (map.actSeg == this)
                {
                    gr.DrawCurve(new Pen(Color.Beige, 14), pts);
                }

                if (segData != null)
                {
                    p = new Pen(tcuColor, 7);
                }
                else
                {
                    p = new Pen(Color.Beige, 4);
                }

                // Only the colour is replaced, so a shadow keeps the 7 px width.
                if (bIsShadow)
                {
                    p.Color = lineColor;
                }

                gr.DrawCurve(p, pts);

                
                    p.Color = lineColor;
                    p.Width = 3;
                    ar.DrawArrowOnCurve(gr, p, new SolidBrush(lineColor), pts[0], pts[3], pts[1], pts[2]);
                

                // Grey handles for P1, P2 and the start appear only in edit mode outside live
                // mode; otherwise only a black start marker is drawn.
                if (!liveMode & editMode)
                {
                    gr.FillEllipse(new SolidBrush(Color.DarkGray), new Rectangle(new Point((int)pts[1].X - 4, (int)pts[1].Y - 4), new Size(8, 8)));
                    gr.FillEllipse(new SolidBrush(Color.DarkGray), new Rectangle(new Point((int)pts[2].X - 4, (int)pts[2].Y - 4), new Size(8, 8)));
                    gr.FillEllipse(new SolidBrush(Color.DarkGray), new Rectangle(new Point(ptLine.helpStart.X - 4, ptLine.helpStart.Y - 4), new Size(8, 8)));
                }
                else
                    gr.FillEllipse(new SolidBrush(Color.Black), new Rectangle(new Point(ptLine.helpStart.X - 4, ptLine.helpStart.Y - 4), new Size(8, 8)));

                //line to infobox
                p = new Pen(Color.DarkGray, 1);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                // A dotted leader runs from P1 to the closest point on the 43×20 label box.
                gr.DrawLine(p, new Point((int)pts[1].X, (int)pts[1].Y), nearest(new Rectangle((int)pt.X, (int)pt.Y, 43, 20), new Point((int)pts[1].X, (int)pts[1].Y)));

                // The label shows pos_pt at the label position.
                gr.DrawString(pos_pt.ToString(), myFont, new SolidBrush(Color.White), pt);
            }
        }

        /// <summary>
        /// Only live mode paints vehicles, and only when part of the segment is visible.
        /// </summary>
        public void renewfzs(Graphics gr, Boolean editMode, Boolean liveMode)
        {
            if (isIn(lineP1Map) || isIn(lineP2Map) ||
                isIn(lineStartMap) || isIn(lineEndMap))
            {

                Pen p = new Pen(lineColor);
                SolidBrush b = new SolidBrush(Color.Black);
                
                if (liveMode)
                {
                    foreach (VehInfoBox vi in my_veh_list)
                    {
                        Color c = vi.getCurrentColor("all");
                        // Inactive rows are grey; an active row whose colour comes back black is
                        // drawn in a fixed colour instead.
                        if (!vi.row.act)
                            b = new SolidBrush(Color.LightGray);
                        else
                        {
                            if (c == Color.Black) { b = new SolidBrush(Color.FromArgb(255, 89, 255, 159)); }
                            else { b = new SolidBrush(c); }
                        }
                        gr.FillEllipse(b, vi.poinRect);
                        gr.FillRectangle(b, vi.txtRect);
                        //frame
                        b.Color = Color.Black;
                        gr.DrawRectangle(new Pen(b, 2), vi.txtRect);
                        //text
                        int offset = vi.no < 10 ? 6 : vi.no < 100 ? 4 : 0;
                        gr.DrawString(vi.no.ToString(), new Font("Arial", 10, FontStyle.Bold), b, vi.vPoint.X + 3 + offset, vi.vPoint.Y + 1);
                    }
                }
            }
        }

        public void renewMiniMap(Graphics gr)
        {
            // No visibility test is made here; the minimap curve is always drawn with width 2.
            PointF[] pts = { lineStartMiniMap, lineP1MiniMap, lineP2MiniMap, lineEndMiniMap };
           
            Pen p = new Pen(lineColor);
       
            if (segData != null)
            {
                p = new Pen(tcuColor, 2);
            }
            else
            {
                p = new Pen(Color.Beige, 2);
            }

            gr.DrawCurve(p, pts);
           
        }

        /// <summary>
        /// Clamps p onto rectangle r. When p lies within the span, its own coordinate is kept;
        /// otherwise the nearer edge is used. For r (100,50,43,20) and p (80,60), X becomes 100 and
        /// Y stays 60.
        /// </summary>
        private Point nearest(Rectangle r, PointF p)
        {
            int X = Math.Abs(r.Left - p.X) < Math.Abs(r.Right - p.X) ? r.Left : r.Right;
            if (p.X < r.Right && p.X > r.Left)
                X = (int)p.X;

            int Y = Math.Abs(r.Top - p.Y) < Math.Abs(r.Bottom - p.Y) ? r.Top : r.Bottom;
            if (p.Y > r.Top && p.Y < r.Bottom)
                Y = (int)p.Y;

            return new Point(X, Y);
        }

        #endregion

        #region Events

        /// <summary>
        /// Last mouse-down point, advanced by moveAllMap during whole-segment drags; divide(row)
        /// and getPosFromPoint read it.
        /// </summary>
        public Point oldPt;

        private VehInfoBox actFz_pt;

        public ushort reserved;
        /// <summary>
        /// reSetNeighbors rewrites neighbour references from ID_old to ID_new and does nothing
        /// while they are equal.
        /// </summary>
        public ushort ID_new, ID_old;

        /// <summary>
        /// Current interaction mode; getState returns it as-is while the left button is latched.
        /// </summary>
        public SEGSTATE actState;

        private Boolean bLMouseIsdown = false;

        /// <summary>
        /// Only a left click latches the state; other buttons still return true for a drag state,
        /// but getState recomputes the mode on the next event. In the drag branch fz is left as the
        /// caller passed it.
        /// </summary>
        public Boolean CSegment_MouseDown(MouseEventArgs e, Boolean canMove, Boolean live,  ref VehInfoBox fz)
        {
            oldPt = e.Location;
            actState = getState(e, canMove, live);
            if (actState == SEGSTATE.bIsMoving
                || actState == SEGSTATE.bIsMovingStart
                || actState == SEGSTATE.bIsMovingEnd
                || actState == SEGSTATE.bIsMovingInfo
                || actState == SEGSTATE.bIsMovingP2
                || actState == SEGSTATE.bIsMovingP1)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    bLMouseIsdown = true;

                oldPt = e.Location; 
                return true;
            }
            else if (actState == SEGSTATE.bShowFz)
            {
                fz = actFz_pt;      
                return true;   
            }
            fz = null;     
         
            return false;
        }

        /// <summary>
        /// A setState other than bIsNone replaces the hit test. The hit test passes live=false, so
        /// vehicle boxes are ignored while moving.
        /// </summary>
        public Boolean CSegment_MouseMove(MouseEventArgs e, Boolean canMove, out Point moved, SEGSTATE setState = SEGSTATE.bIsNone)
        {
            moved = new Point();

            if (bIsWorking)
                return false;
            else
                bIsWorking = true;

            Boolean ret = false;

            actState = setState == SEGSTATE.bIsNone ? getState(e, canMove, false) : setState;

            try
            {
                // With no button held, only the cursor changes: a hand over the body, and a cross
                // over handles when canMove.
                switch (e.Button)
                {
                    case System.Windows.Forms.MouseButtons.None:
                        if (actState == SEGSTATE.bIsMoving)
                        {
                            map.panel_map.Cursor = Cursors.Hand;
                            ret = true;
                        }
                        else if (
                            actState == SEGSTATE.bIsMovingStart
                            || actState == SEGSTATE.bIsMovingEnd
                            || actState == SEGSTATE.bIsMovingInfo
                            || actState == SEGSTATE.bIsMovingP2
                            || actState == SEGSTATE.bIsMovingP1)
                        {
                            if (canMove)
                            {
                                map.panel_map.Cursor = Cursors.Cross;
                                ret = true;
                            }
                        }
                        break;
                }


                if (canMove && e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    switch (actState)
                    {
                        case SEGSTATE.bIsNone:
                            break;

                        case SEGSTATE.bIsMoving:
                            //move line map
                            Point offset = new Point(e.Location.X - oldPt.X, e.Location.Y - oldPt.Y);
                            moved = offset;
                            moveAllMap(offset);
                            break;

                        case SEGSTATE.bIsMovingStart:
                            // Single-point drags update the map and world points on each event,
                            // but myCurve and ptLine are rebuilt only in CSegment_MouseUp.
                            lineStartMap = e.Location;
                            setWorldCoords();
                            break;

                        case SEGSTATE.bIsMovingP1:
                            lineP1Map = e.Location;
                            setWorldCoords();
                            break;

                        case SEGSTATE.bIsMovingP2:
                            lineP2Map = e.Location;
                            setWorldCoords();
                            break;

                        case SEGSTATE.bIsMovingEnd:
                            lineEndMap = e.Location;
                            setWorldCoords();
                            break;

                        case SEGSTATE.bIsMovingInfo:
                            // The label's corner is placed 20 px left of and above the cursor.
                            infoPosMap = new Point(e.X - 20, e.Y - 20);
                            setWorldCoords();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                bIsWorking = false;
            }

            lastState = actState;

            // Returns true for any drag state, even without a left button, or when a cursor was
            // set.
            return actState == SEGSTATE.bIsMoving
                        || actState == SEGSTATE.bIsMovingStart
                        || actState == SEGSTATE.bIsMovingEnd
                        || actState == SEGSTATE.bIsMovingInfo
                        || actState == SEGSTATE.bIsMovingP2
                        || actState == SEGSTATE.bIsMovingP1
                        || ret;
        }

        /// <summary>
        /// Shifts the four curve points and the label together, rebuilds the curve and updates
        /// world coordinates; the row is written later by CSegment_MouseUp.
        /// </summary>
        public void moveAllMap(Point offset)
        {
            lineStartMap.X += offset.X;
            lineStartMap.Y += offset.Y;
            lineP1Map.X += offset.X;
            lineP1Map.Y += offset.Y;
            lineP2Map.X += offset.X;
            lineP2Map.Y += offset.Y;
            lineEndMap.X += offset.X;
            lineEndMap.Y += offset.Y;

                infoPosMap.X += offset.X;
                infoPosMap.Y += offset.Y;

            myCurve = new Point[] { lineStartMap, lineP1Map, lineP2Map, lineEndMap };
            if (bWithPointLine)
                ptLine = new PointLine(myCurve);

            oldPt = new Point(oldPt.X + offset.X, oldPt.Y + offset.Y);

            setWorldCoords();
        }

        /// <summary>
        /// toMove is a bit mask: 1 start, 2 P1, 4 P2, 8 end, so 9 moves start and end. The label
        /// never moves here.
        /// </summary>
        public void movePointMap(Point offset, byte toMove)
        {
            if ((toMove & 1) > 0)
            {
                lineStartMap.X += offset.X;
                lineStartMap.Y += offset.Y;
            }
            if ((toMove & 2) > 0)
            {
                lineP1Map.X += offset.X;
                lineP1Map.Y += offset.Y;
            }
            if ((toMove & 4) > 0)
            {
                lineP2Map.X += offset.X;
                lineP2Map.Y += offset.Y;
            }
            if ((toMove & 8) > 0)
            {
                lineEndMap.X += offset.X;
                lineEndMap.Y += offset.Y;
            }

            myCurve = new Point[] { lineStartMap, lineP1Map, lineP2Map, lineEndMap };
            if (bWithPointLine)
                ptLine = new PointLine(myCurve);

            setWorldCoords();
        }

        /// <summary>
        /// With can_edit false, the world points changed during the drag stay unsaved and the row
        /// keeps its old coordinates.
        /// </summary>
        public Boolean CSegment_MouseUp(MouseEventArgs e, Boolean can_edit)
        {
            bLMouseIsdown = false;
            if (actState == SEGSTATE.bIsMoving
                || actState == SEGSTATE.bIsMovingStart
                || actState == SEGSTATE.bIsMovingEnd
                || actState == SEGSTATE.bIsMovingP2
                || actState == SEGSTATE.bIsMovingP1
                || actState == SEGSTATE.bIsMovingInfo)
            {
                actState = SEGSTATE.bIsNone;

                if (can_edit)
                {
                    setWorldCoords();
                    saveWorldCoords();
                }

                myCurve = new Point[] { lineStartMap, lineP1Map, lineP2Map, lineEndMap };
                if (bWithPointLine)
                    ptLine = new PointLine(myCurve);

                return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Maps tcu_no modulo 8 to one of eight colours, then lifts each channel by 20, capped at
        /// 255: tcu 10 gives 2, so red (255,0,0) becomes (255,20,20).
        /// </summary>
        private Color cc(int _i)
        {
            ushort i = (ushort)(_i % 8);
            Color co;

            switch (i)
            {
                case 0:
                    co = Color.Purple;
                    break;
                case 1:
                    co = Color.Blue;
                    break;
                case 2:
                    co = Color.Red;
                    break;
                case 3:
                    co = Color.Green;
                    break;
                case 4:
                    co = Color.Beige;
                    break;
                case 5:
                    co = Color.Orange;
                    break;
                case 6:
                    co = Color.Violet;
                    break;
                case 7:
                    co = Color.Yellow;
                    break;
                case 8:
                    co = Color.DarkSlateBlue;
                    break;
                default:
                    co = Color.Black;
                    break;
            }

            co = Color.FromArgb(255, Math.Min(co.R + 20, 255), Math.Min(co.G + 20, 255), Math.Min(co.B + 20, 255));

            return co;
        }

        #region coordinateConvert

        /// <summary>
        /// Map to world: subtract the map offset, then multiply by the ratio; without a map the
        /// ratio is 1 and the offset is 0.
        /// </summary>
        PointF parse2World(Point pt, double ratioMap)
        {
            double ratio = 1;
            int offset= 0;
            if (map != null)
            {
                offset = map.offset_map;
                ratio = ratioMap;
            }
            return new PointF(((pt.X - offset) * (float)ratio), ((pt.Y - offset) * (float)ratio));
        }

        /// <summary>
        /// World to pixel for the minimap: divide by factor, add offset_map to both axes and
        /// offset_top to Y only. (200,100) with factor 4, offset 5 and top 20 gives (55,50).
        /// </summary>
        Point pparse(double x, double y, double factor, int offset_map, int offset_top)
        {
            int xx = (int)(x / factor) + offset_map;
            int yy = (int)(y / factor) + offset_map + offset_top;

            return new Point(xx, yy);
        }

        Point pparse(PointF p, double factor, int offset, int offset_top)
        {
            return pparse(p.X, p.Y, factor, offset, offset_top);
        }

        /// <summary>
        /// Same conversion as above without a top offset.
        /// </summary>
        Point pparse(double x, double y, double factor, int offset_map)
        {
            int xx = (int)(x / factor) + offset_map;
            int yy = (int)(y / factor) + offset_map;

            return new Point(xx, yy);
        }

        Point pparse(PointF p, double factor, int offset)
        {
            return pparse(p.X, p.Y, factor, offset);
        }

        /// <summary>
        /// Inverse of parse2World with truncation: world (200,100), ratio 2 and offset 10 give
        /// (110,60), matching the parse2World example.
        /// </summary>
        Point pparse(double x, double y, double ratioMap)
        {
            double ratio = 1;
            int offset = 0;
            if (map != null)
            {
                offset = map.offset_map;
                ratio = ratioMap;
            }
            int xx = (int)(x / ratio) + offset;
            int yy = (int)(y / ratio) + offset;

            return new Point(xx, yy);
        }

        Point pparse(PointF p, double ratioMap)
        {
            // The Point result converts implicitly to PointF and back, so the values do not
            // change.
            PointF pF = pparse(p.X, p.Y, ratioMap);
            return new Point((int)pF.X, (int)pF.Y);
        }

        /// <summary>
        /// Folds this segment's curve points into a running minimum with pt, so callers can chain
        /// calls over several segments: pt (5,50) with the segment's smallest X 10 and Y 20 gives
        /// (5,20).
        /// </summary>
        public PointF getMinWorld(PointF pt)
        {
            float[] px = { pt.X, lineEndWorld.X, lineP1World.X, lineP2World.X, lineStartWorld.X };
            float[] py = { pt.Y, lineEndWorld.Y, lineP1World.Y, lineP2World.Y, lineStartWorld.Y };

            return new PointF(px.Min(), py.Min());
        }

        /// <summary>
        /// Same as getMinWorld, but the label position also takes part.
        /// </summary>
        public PointF getMinWorldInclInfo(PointF pt)
        {
            float[] px = { pt.X, infoPosWorld.X, lineEndWorld.X, lineP1World.X, lineP2World.X, lineStartWorld.X };
            float[] py = { pt.Y, infoPosWorld.Y, lineEndWorld.Y, lineP1World.Y, lineP2World.Y, lineStartWorld.Y };

            return new PointF(px.Min(), py.Min());
        }

        /// <summary>
        /// Running maximum counterpart of getMinWorld.
        /// </summary>
        public PointF getMaxWorld(PointF pt)
        {
            float[] px = { pt.X, lineEndWorld.X, lineP1World.X, lineP2World.X, lineStartWorld.X };
            float[] py = { pt.Y, lineEndWorld.Y, lineP1World.Y, lineP2World.Y, lineStartWorld.Y };

            return new PointF(px.Max(), py.Max());
        }

        /// <summary>
        /// Running maximum that also includes the label position.
        /// </summary>
        public PointF getMaxWorldInclInfo(PointF pt)
        {
            float[] px = { pt.X, infoPosWorld.X, lineEndWorld.X, lineP1World.X, lineP2World.X, lineStartWorld.X };
            float[] py = { pt.Y, infoPosWorld.Y, lineEndWorld.Y, lineP1World.Y, lineP2World.Y, lineStartWorld.Y };

            return new PointF(px.Max(), py.Max());
        }

        /// <summary>
        /// Regenerates all map points from the world points; this is the handler's work on every
        /// ratio change.
        /// </summary>
        public void resize(double ratioMap = 0)
        {
            double ratio = map == null || ratioMap != 0 ? ratioMap : map.ratio_map;

            lineStartMap = pparse(lineStartWorld, ratio);
            lineP1Map = pparse(lineP1World, ratio);
            lineP2Map = pparse(lineP2World, ratio);
            lineEndMap = pparse(lineEndWorld, ratio);

            infoPosMap = pparse(infoPosWorld, ratio);


            myCurve = new Point[] { lineStartMap, lineP1Map, lineP2Map, lineEndMap };
            if (bWithPointLine)
                ptLine = new PointLine(myCurve);
        }

        /// <summary>
        /// Draws with the map points in tcuColor at the given width, without a visibility test.
        /// </summary>
        public void drawCurve(Graphics g, int width)
        {
            var p = new Pen(tcuColor, width);
            PointF[] pts = { lineStartMap, lineP1Map, lineP2Map, lineEndMap };
            g.DrawCurve(p, pts);
        }

        /// <summary>
        /// Each minimap point is the world point divided by factor, with offset added to both axes
        /// and 20 added to Y.
        /// </summary>
        public void resizeMini(double factor, int offset)
        {
            lineStartMiniMap = pparse(lineStartWorld, factor, offset, 20);
            lineP1MiniMap = pparse(lineP1World, factor, offset, 20);
            lineP2MiniMap = pparse(lineP2World, factor, offset, 20);
            lineEndMiniMap = pparse(lineEndWorld, factor, offset, 20);
        }

        private void ratio_changed(Object sender, EventArgs e)
        {
            resize();
        }

        /// <summary>Unhooks the segment from the map's ratio field when the map drops it.</summary>
        public void detach()
        {
            if (map != null) map.num_ratio.ValueChanged -= ratio_changed;
        }

        // live mode functions

        public void clear_veh_list(PictureBox map)
        {
            // Each area a box covered, with a 4 px margin, is invalidated before the list is
            // emptied, so the old markers get repainted away.
            foreach (var vi in my_veh_list)
            {
                map.Invalidate(new Rectangle(vi.vPoint.X - 4, vi.vPoint.Y - 4, vi.txtRect.Width + 6, vi.txtRect.Height + 6));
            }

            my_veh_list.Clear();
        }

        private uint start;//start_time in dm
        private uint end;//end_time in dm
        /// <summary>
        /// Places each vehicle by its fraction of the start–end range: start 1000, end 1999 and
        /// drawPosition 1500 give 500/999, about 0.5005, along ptLine.
        /// </summary>
        public void update_veh_list(PictureBox map)
        {
            foreach (var vi in my_veh_list)
            {
                // Skipped when start equals end, because the fraction would divide by zero.
                if (end != start)
                {
                    double ratio = (double)((double)vi.drawPosition - start) / (double)(end - start);
                    vi.vPoint = ptLine.getPos(ratio);
                    map.Invalidate(new Rectangle(vi.vPoint.X - 4, vi.vPoint.Y - 4, vi.txtRect.Width + 6, vi.txtRect.Height + 6));

                    vi.BackColor = vi.getCurrentColor("all");
                }
            }
        }
        #endregion


        #region Function

        public CSegment divide(DS.segmentsRow row)
        {
            // Cuts at oldPt, the last mouse-down point.
            return divide(row, oldPt);
        }

        /// <summary>
        /// row must already carry its id, because askSeg.seg_id is read from it for the neighbour
        /// links below.
        /// </summary>
        public CSegment divide(DS.segmentsRow row, Point pt)
        {
            row.id_distance = segData.id_distance;

            row.end = segData.end;
            row.flag = segData.flag;
            row.id_pos_axis2 = segData.id_pos_axis2;
            row.id_pos_axis3 = segData.id_pos_axis3;
            row.id_v_axis1 = segData.id_v_axis1;
            row.id_v_axis2 = segData.id_v_axis2;
            row.id_v_axis3 = segData.id_v_axis3;

            row.pos_pt = dravivio.DRAVIVIO.parse2ushort(segData.pos_pt.ToString());


            CSegment askSeg;
            // A visible map gets the constructor that subscribes to ratio changes; otherwise a
            // map-less segment is built.
            if (map != null && map.Visible)
                askSeg = new CSegment(map, row);
            else
                askSeg = new CSegment(row, true);


            //new cuted segment
            ptLine = new PointLine(myCurve);
            // The cut point is snapped onto the curve; quotient is its fraction along it, and all
            // new points are derived from that fraction.
            Point p1_new = ptLine.nearest_on_line(pt, 5);

            double quotient = ptLine.getQuotient(p1_new);

            askSeg.lineStartMap = new Point(p1_new.X, p1_new.Y);
            // The new part runs from the cut to the old end, with controls at 1/3 and 2/3 of the
            // remaining span.
            askSeg.lineP1Map = ptLine.getPos(quotient + (1.0 - quotient) * 0.333);
            askSeg.lineP2Map = ptLine.getPos(quotient + (1.0 - quotient) * 0.667);
            askSeg.lineEndMap = new Point(lineEndMap.X, lineEndMap.Y);

            //rest of segment
            Point p1Offset = ptLine.getPos(quotient * 0.333);
            // The label moves by the same delta as P1, so it keeps its place relative to P1.
            infoPosMap = new Point(infoPosMap.X + p1Offset.X - lineP1Map.X, infoPosMap.Y + p1Offset.Y - lineP1Map.Y);
            lineP1Map = p1Offset;
            lineP2Map = ptLine.getPos(quotient * 0.667);
            askSeg.infoPosMap = new Point(infoPosMap.X + askSeg.lineP1Map.X - p1Offset.X, infoPosMap.Y + askSeg.lineP1Map.Y - p1Offset.Y);
            lineEndMap = ptLine.getPos(quotient);

            // Start 0, laenge 100 and quotient 0.4 give laenge 40 and end 39; the new part then
            // gets start 40, keeps end 99, and gets laenge 60.
            segData.laenge = (uint)(segData.laenge * quotient);
            segData.end = segData.laenge + segData.start -1;

            askSeg.segData.start = segData.end + 1;
            askSeg.segData.laenge = (uint)Math.Abs((long)askSeg.segData.end - (long)askSeg.segData.start) + 1;
            // Chain links: the new part takes this segment's n1, this segment's n1 becomes the new
            // id, and the new part's p1 points back here.
            askSeg.segData.n1 = segData.n1;
            
            segData.n1 = askSeg.seg_id;

            askSeg.segData.p1 = seg_id;
            

            askSeg.segData.text = segData.text;

            askSeg.myCurve = new Point[] { askSeg.lineStartMap, askSeg.lineP1Map, askSeg.lineP2Map, askSeg.lineEndMap };
            askSeg.ptLine = new PointLine(askSeg.myCurve);


            myCurve = new Point[] { lineStartMap, lineP1Map, lineP2Map, lineEndMap };
            ptLine = new PointLine(myCurve);

            saveWorld();
            askSeg.saveWorld();

            return askSeg;
        }

        /// <summary>
        /// Takes S_Line pieces from the front of all until the summed len reaches myLen, and
        /// returns how many were taken. With fewer than 2 entries it returns 0 after resetting len
        /// and changes nothing else. World coordinates are not updated here.
        /// </summary>
        public int reLineFromSegs(List<S_Line> all, double myLen, Point moveFirst)
        {
            int i = 0;
            ptLine.len = 0;
            if (all.Count < 2)
                return 0;

            ptLine.clear(moveFirst);
            while (i < all.Count && ptLine.len < myLen)
            {
                ptLine.len += all[i].len;
                ptLine.ptList.Add(all[i++]);
            }

            lineStartMap = ptLine.getPos(0.001);
            Point p1Offset = ptLine.getPos(0.333);
            infoPosMap = new Point(infoPosMap.X + p1Offset.X - lineP1Map.X, infoPosMap.Y + p1Offset.Y - lineP1Map.Y);
            lineP1Map = p1Offset;
            lineP2Map = ptLine.getPos(0.667);
            lineEndMap = ptLine.getPos(1.0);

            myCurve = new Point[] { lineStartMap, lineP1Map, lineP2Map, lineEndMap };
            ptLine = new PointLine(myCurve);

            return i;
        }

        public uint getPosFromPoint()
        {
            // ptLine is rebuilt from myCurve first, so the answer matches the current map points.
            ptLine = new PointLine(myCurve);

            // Snaps oldPt within 2 and scales its fraction onto the range, truncating: start 100,
            // end 199 and fraction 0.5 give 149.
            return (uint)(segData.start + (segData.end - segData.start) * ptLine.getQuotient(ptLine.nearest_on_line(oldPt, 2)));
        }

        /// <summary>
        /// Moves P1 to 1/3 along the current curve and updates world coordinates; the row is not
        /// saved.
        /// </summary>
        public void prepareAsEndSeg()
        {
            ptLine = new PointLine(myCurve);
            lineP1Map = ptLine.getPos(0.333);
            setWorldCoords();
        }

        /// <summary>
        /// Absorbs seg: P1 moves to 2/3 of this curve, P2 and the end take seg's P1 and end, and
        /// the range end and n1 come from seg.
        /// </summary>
        public void mergeWith(CSegment seg)
        {
            ptLine = new PointLine(myCurve);
            lineP1Map = ptLine.getPos(0.666);
            // Runs before the world P2 and end are overwritten; calling it afterwards would
            // replace them from the old map points.
            setWorldCoords();

            lineP2World = seg.lineP1World;
            lineEndWorld = seg.lineEndWorld;
            
            segData.end = seg.segData.end;
            // Length is inclusive: start 0 and end 99 give 100.
            segData.laenge = (uint)Math.Abs((long)segData.start - (long)segData.end) + 1;
            segData.n1 = seg.segData.n1;

            saveWorldCoords();

            // Regenerates the map points from the merged world points.
            resize();
        }

        /// <summary>
        /// Returns true when seg is listed as any next or previous neighbour; isNext is set only
        /// for an n1–n3 match.
        /// </summary>
        public Boolean isNeighbor(CSegment seg, out Boolean isNext)
        {
            Boolean ret = false;
            isNext = false;
            if (segData.n1 == seg.seg_id || segData.n2 == seg.seg_id || segData.n3 == seg.seg_id)
            {
                ret = isNext = true;
            }

            if (segData.p1 == seg.seg_id || segData.p2 == seg.seg_id || segData.p3 == seg.seg_id)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Reads the original links from copy, so rows already rewritten in segRows do not affect
        /// matching. Each matching field of the live row with the same id is switched from ID_old
        /// to ID_new.
        /// </summary>
        public void reSetNeighbors(DS.segmentsDataTable segRows, DataTable copy)
        {
            if (ID_old == ID_new)
                return;

            foreach (DS.segmentsRow r in copy.Select(string.Format("n1 = {0} or n2 = {0} or n3 = {0} or p1 = {0} or p2 = {0} or p3 = {0}", ID_old)))
            {
                foreach (DS.segmentsRow seg in segRows.Select("id = " + r.id.ToString()))
                {
                    if (r.n1 == ID_old)
                        seg.n1 = ID_new;

                    if (r.n2 == ID_old)
                        seg.n2 = ID_new;

                    if (r.n3 == ID_old)
                        seg.n3 = ID_new;

                    if (r.p1 == ID_old)
                        seg.p1 = ID_new;

                    if (r.p2 == ID_old)
                        seg.p2 = ID_new;

                    if (r.p3 == ID_old)
                        seg.p3 = ID_new;
                }
            }
        }

        public Boolean isSwitch()
        {
            // Any second or third next or previous neighbour above 0 marks a branch; n1 and p1
            // alone do not.
            return segData.n2 > 0 || segData.n3 > 0 || segData.p3 > 0 || segData.p2 > 0;
        }
        #endregion

    }
}
