using System;
using System.Collections.Generic;
using System.Linq;
using GeoLib;
using netDxf;
using netDxf.Entities;
using System.Windows.Forms;
using dravivio;

namespace rentaLin {
  /// <summary>
  /// a net of multible segments
  /// </summary>
  public class C_part
  {
    /// <summary>
    /// Pieces are kept in route order from begin to end; tcu_parts holds one entry per piece at the
    /// same index, and every merge, insert and reverse must keep both lists aligned.
    /// </summary>
    public C2DLineBaseSet c2d_parts;  // die einzelnen Stücke
    public bool processed;              // bootleges Flag - wird noch ungeschmeidig benutzt!
    public C2DLine dividerStart;        // Endlinie vor dem Part
    public C2DLine dividerEnd;          // Endlinie nach dem Part
    public int index;                 // identifing nummer des Parts
    public C2DPoint begin;              // Anfangspunkt
    public C2DPoint end;                // endpunkt
    public int max_gap;                 // maximale lücke
    /// <summary>
    /// Set by calcPoints at one third and two thirds of the total length; getDistance and
    /// PosPt.isNearestText measure text labels against these two points only.
    /// </summary>
    public C2DPoint mid1P;              // 1. Hellpunkt - ist auch für stack lese reihenfolge zuständig z.B. oben->links->unten->rechts
    public C2DPoint mid2P;              // 2. Hellpunkt - ist auch für stack lese reihenfolge zuständig z.B. oben->links->unten->rechts

    //Lese reihenfolge
    public List<C_part> next = new List<C_part>();    // next Stacks - lese reihenfolge
    public List<C_part> prev = new List<C_part>();    // previous Stacks - lese reihenfolge

    //letzte Anfang und Ende
    public List<C_part> parts_all;
    public bool endSeg;
    public bool startSeg;
    public bool blocked;
    public uint startCode;
    public int startNumber;
    public int endNumber;

    //identifiziert und Sort nach größe(Länge des Stacks)
    public ushort id;
    public ushort segment_number;

    //letzte b Anfangs Auswertung
    public List<byte> tcu_parts = new List<byte>();
    public byte tcu_number_new = 0;

    public List<PosPt> myPosPts;

    TextBox log;

    int min_length = 100;
    /// <summary>
    /// Holds the five best label distances in ascending order, parallel to myPosPts; 10000000 marks
    /// a free slot that any real distance beats.
    /// </summary>
    public List<double> posPtsDistances = new List<double>() { 10000000, 10000000, 10000000, 10000000, 10000000 };

    public bool bHasError = false;

    public C_part(int index, C2DLineBase seg, int max_gap, List<C_part> parts, byte tcu_no, TextBox log)
    {
      this.parts_all = parts;
      this.index = index;
      this.c2d_parts = new C2DLineBaseSet();
      c2d_parts.Add(seg);
      this.log = log;
      this.begin = new C2DPoint(c2d_parts[0].GetPointFrom());     // begin des Stacks = begin des Segments
      this.end = new C2DPoint(c2d_parts[0].GetPointTo());         // end des Stacks = end des Segments
      this.processed = false;
      this.max_gap = max_gap;
      this.tcu_parts.Add(tcu_no);
    }

    public double length //Ganze Länge von allen C2D's in der Liste c2d_parts
    {
      get
      {
        double tmp = 0;
        foreach (C2DLineBase c in c2d_parts) {
          tmp += c.GetLength();
        }
        return tmp;
      }
    }

    //The biggest tcu gets calculated here.
    public byte tcu_no
    {
        get
        {
            // A value set from outside wins over the length-weighted choice below; zero means no
            // such result.
            if (tcu_number_new > 0)
            { // Area calculation on Image gave result.
                return tcu_number_new;
            }
            if (tcu_parts.Count == 0)
            {
                return 0;
            }

            double all_length = length;//whole length.
            
            double part_length = 0;//absolute length.

            byte res = tcu_parts[0];//Current biggest tcu.

            // IndexOf finds the first equal piece, so the lookup relies on each piece object
            // appearing only once in c2d_parts.
            foreach (C2DLineBase c in c2d_parts)
            {
                if (res == tcu_parts[c2d_parts.IndexOf(c)])
                {
                    part_length += c.GetLength();
                }
                else if (part_length < all_length / 2) // Die nächste größere Tlänge wird von dem vorderen falsch gelesen.
                {
                    return tcu_parts[c2d_parts.IndexOf(c)];
                }
            }
            return res;
        }
    }

    public int CompareTo(C_part comparePart) {
      if (comparePart == null) {
        return 1;
      } else {
        return this.id.CompareTo(comparePart.id);
      }
    }

    public bool Add(C_part neighbour) {
      // Only the neighbour's first piece is taken over, so a neighbour is expected to hold a
      // single piece here.
      C2DLineBase cLine = neighbour.c2d_parts[0];
      // If the neighbour lies nearer to begin, this route is flipped so new pieces are always
      // appended at the end; a start route keeps its direction and refuses the join.
      if (cLine.Distance(this.begin) < cLine.Distance(this.end))  // ist der Abstand vom Neighbour zum start ein anderer als zum end
      { // dreh den Wert um
        if (this.startSeg) return false;
        this.reverse();
      }

      // The neighbour is turned so its begin faces this route's end, giving a continuous
      // direction.
      if (this.end.Distance(neighbour.begin) > this.end.Distance(neighbour.end)) {
        neighbour.reverse();
      }

      this.c2d_parts.Add(cLine);
      this.end = new C2DPoint(cLine.GetPointTo());
      this.tcu_parts.Add(neighbour.tcu_parts[0]);
      return true;
    }

    public bool isStartEnd(C_pathStartEnd startEnd) {
      C2DPointSet crosses = new C2DPointSet();
      foreach (C2DLineBase c in c2d_parts) {
        foreach (C2DLineBase s in startEnd) {
          c.Crosses(s, crosses);
          if (crosses.Count > 0) break;
        }
        if (crosses.Count > 0)
          break;
      }
      if (crosses.Count > 0) {
        startEnd.part = this;
        // Marker text starting with 'S' is a start marker; any other text counts as an end marker,
        // and only a start returns true.
        if (startEnd.text.Length > 0 && startEnd.text[0] == 'S') {
          startNumber = startEnd.number;

          startCode = startEnd.startCode;           // auslesen des FarbCodes aus dem Start/Endmarker
          startSeg = true;                          // wichtig das StartSegement sollle auch so gesetzt sein!
          // A start route is turned so its begin lies nearest the marker's divider; an end route
          // is turned so its end lies nearest.
          if (startEnd.divider != null && startEnd.divider.Distance(begin) > startEnd.divider.Distance(end))
            this.reverse();

          return true;

        } else {
          if (startEnd.divider != null && startEnd.divider.Distance(end) > startEnd.divider.Distance(begin))
            this.reverse();


          endNumber = startEnd.number;
          endSeg = true;

          return false;
        }
      }
      return false;
    }

    public double Distance(C2DPoint pt) {
      // Acts as an unreachable upper bound; with no pieces this value is returned.
      double minDist = 100000000000;
      foreach (C2DLineBase seg in c2d_parts) {
        double dist = seg.Distance(pt);
        if (dist < minDist) {
          minDist = dist;
        }
      }
      return minDist;
    }

    public void setNext() {
      // Set before the recursion below so the same route is not walked twice through a cycle.
      blocked = true;
      // hier holsen wir die nachfolger(next) - ist der die nächste lese reihenfolge
      foreach (C_part c in this.parts_all) {
        if (c == this) continue;

        // ist der Abstand vom End des Stacks zu einen Begin eines anderen Stacks kleiner als max_gap
        if (this.end.Distance(c.begin) <= this.max_gap &&
          // und dieser Stack ist noch keiner den wir schon in das next haben wollen
          (!c.next.Contains(this)) &&       // bzw. noch nicht im next list sind
          (!this.next.Contains(c))          // bzw. wenn einer im next list ist ist er schon der richtige
          ) {

          // Links into a start route or out of an end route go to the back of next; ordinary
          // continuations go to the front, so next[0] is the preferred reading successor.
          if (
            (c.startSeg == true) ||                 //  ist der Abstand ein Start"messpunkt"
            (this.endSeg == true)                    // ist der Abstand ein Ende"messpunkt"
            ) {
            this.next.Add(c);                        // der Stack wird an das ende der next list gesetzt
          } else {                                    //  Sonst near
            this.next.Insert(0, c);                  // an das Anfang der next list gesetzt
          }
        }

        // A free route whose end touches this end is facing the wrong way; it is reversed in place
        // so its begin follows this route.
        if ((!c.blocked && c.startSeg == false && this.endSeg == false) &&
          (c.endSeg == false)                                             &&  // hier werden die stacks betrachtet die mit ihrem Endpunkt nahe den end des Stacks sind
          c.end.Distance(this.end) <= this.max_gap) {
            c.reverse();                            // also wird c umgedreht

            if (!this.next.Contains(c)) {            // sofern er noch nicht in der list ist wird er geplaced
              if (c.startSeg == true) {
                this.next.Add(c);
              } else {
                this.next.Insert(0, c);
              }
            }
        }

        // An end route with no successor yet that ends at this begin is linked in as a
        // predecessor.
        if (c.endSeg && c.next.Count == 0 && this.begin.Distance(c.end) <= this.max_gap) {
          if (!c.next.Contains(this)) {
            c.next.Add(this);
          }
          if (!this.prev.Contains(c)) {
            this.prev.Add(c);
          }

        }
      }
      foreach (C_part next_p in this.next) {
        if (!next_p.prev.Contains(this)) {
          // Keeps a non-end predecessor ahead of an end route at prev[0].
          if (next_p.prev.Count > 0 && next_p.prev[0].endSeg) {
            next_p.prev.Insert(0, this);
          } else {
            next_p.prev.Add(this);
          }
        }
      }
      foreach (C_part c in this.next) {
        if (c.blocked == false && this.endSeg == false && c.startSeg == false) { //wenn c noch nicht abgearbeitet wurde
          c.setNext();                        // => es wird auch bei c geschaut wer wohin gehört
        }
      }
    }

    private C2DArc getArcPart(C2DPoint start, C2DPoint end, C2DArc src) {
      C2DPoint src_cirlce = src.GetCircleCentre();
      // Coordinates are scaled to the unit circle and clamped to [-1, 1] so rounding cannot push
      // Asin out of range and return NaN.
      double st_y = (start.y - src_cirlce.y) / src.Radius;
      double e_y = (end.y - src_cirlce.y) / src.Radius;
      double st_x = (start.x - src_cirlce.x) / src.Radius;
      double e_x = (end.x - src_cirlce.x) / src.Radius;
      double st_angle = Math.Asin((st_y > 1) ? 1 : (st_y < -1) ? -1 : st_y) * 180 / Math.PI;
      double e_angle = Math.Asin((e_y > 1) ? 1 : (e_y < -1) ? -1 : e_y) * 180 / Math.PI;

      // Asin only covers -90..90 degrees; points left of the centre are mirrored to 90..270
      // degrees.
      if (st_x < 0) {
        st_angle = 180 - st_angle;
      }
      if (e_x < 0) {
        e_angle = 180 - e_angle;
      }

      double angle = e_angle - st_angle;
      // Chooses the arc side from the swept angle. Example: start 10, end 200 gives 190 > 180, so
      // flag is true.
      bool flag = (angle > 180) || (angle < 0 &&
        angle > -180);

      bool src_centre_onRight = src.ArcOnRight;
      C2DArc arc = new C2DArc(new C2DPoint(start), new C2DPoint(end), src.Radius, flag, src_centre_onRight);

      return arc;
    }

    private C2DLine getLinePart(C2DPoint start, C2DPoint end) {
      C2DLine line = new C2DLine(new C2DPoint(start), new C2DPoint(end));
      return line;
    }

    private C2DLineBase getPart(C2DPoint start, C2DPoint end, C2DLineBase src) {
      if (src.GetType().ToString() == "GeoLib.C2DArc")
        return this.getArcPart(start, end, (C2DArc)src);
      else
        return this.getLinePart(start, end);
    }

    private C_part findNeighbour(C2DPoint myBegin, C2DPoint myEnd, List<C_part> candidates) {
      if (myBegin != null) {
        foreach (C_part c in candidates) {
          if (c == this) continue;
          // passt um parts einzureihen die zu dicht an das right divider liegen und somit nicht die richtige einordnung erfahren  
          if (myBegin.Distance(c.begin) < max_gap && c.dividerStart == null) {
            c.reverse();
            return c;
          }

          if (myBegin.Distance(c.end) < max_gap && c.dividerEnd == null) {
            return c;
          }
        }
      }
      if (myEnd != null) {
        foreach (C_part c in candidates) {
          if (c == this) continue;

          if (myEnd.Distance(c.end) < max_gap && c.dividerEnd == null) {
            c.reverse();
            return c;
          }

          if (myEnd.Distance(c.begin) < max_gap && c.dividerStart == null) {
            return c;
          }
        }
      }
      return null;
    }

    /// merge part with next part
    /// SIDE EFFECT
    public void mergeParts(C_part prev, C_part next, ref List<C_part> src, ref List<C_part> dst, ref List<C_part> removed) {


      if (prev != null) {
        this.dividerStart = prev.dividerStart;
        this.begin = prev.begin;
        this.c2d_parts.InsertRange(0, prev.c2d_parts);
        tcu_parts.InsertRange(0, prev.tcu_parts);
        src.Remove(prev);
      }
      if (next != null) {
        this.dividerEnd = next.dividerEnd;
        this.end = next.end;
        this.c2d_parts.AddRange(next.c2d_parts);
        tcu_parts.AddRange(next.tcu_parts);
        src.Remove(next);
      }

      if (this.dividerStart == null) {
        C_part neighbour = this.findNeighbour(this.begin, null, src);
        if (neighbour != null) {
          neighbour.mergeParts(null, this, ref src, ref dst, ref removed);
          return;
        } else {
          // An open start is accepted only if the other end has a divider and the length reaches
          // min_length, 100.
          if (this.length >= min_length && (this.dividerEnd) != null) { // stack ist akzeptabel
            dst.Add(this);
            Console.WriteLine("Open End - Added: " + index);
          } else {
            removed.Add(this);
            Console.WriteLine("Open End - Removed: " + index);
          }
          src.Remove(this);
          return;
        }
      }


      if (this.dividerEnd == null) {
        C_part neighbour = this.findNeighbour(null, this.end, src);
        if (neighbour != null) {
          neighbour.mergeParts(this, null, ref src, ref dst, ref removed);
          return;
        } else {
          if (this.length >= min_length && this.dividerStart != null) { // stack ist akzeptabel
            dst.Add(this);

            Console.WriteLine("Open End - Added: " + index);
          } else {
            removed.Add(this);
            Console.WriteLine("Open End - Removed: " + index);
          }
          src.Remove(this);
        }
      } else if ((this.dividerStart != null) && (this.dividerEnd != null)) {
        // A part with dividers at both ends but under min_length leaves src without being added to
        // dst or removed.
        if (this.length >= min_length) { // stack ist akzeptabel
          dst.Add(this);
        }


        src.Remove(this);
      }
    }

    // findet die Divider die vor und nach dem stack liegen
    public void findDividers(C2DLineBaseSet divides_all, ref int counter) {
      // Every divider within max_gap is checked and the last match wins; the console lines report
      // when an earlier match was replaced.
      dividerStart = dividerEnd = null;
      foreach (C2DLine div in divides_all) {
        if (div.Distance(this.begin) < max_gap) {
          if (this.dividerStart != null)
            Console.WriteLine("dividerStart != null\t" + counter);
          counter++;
          dividerStart = div;
        }
        if (div.Distance(this.end) < max_gap) {
          if (this.dividerEnd != null)
            Console.WriteLine("dividerEnd != null\t" + counter);
          this.dividerEnd = div;
          counter++;
        }
      }
      Console.WriteLine((dividerStart != null).ToString() + "\t" + (dividerEnd != null).ToString() + "\t" + counter + " von " + divides_all.Count);
    }

    // splitfirstpart ist für falsch gemergete stacks
    public void splitFirstPart(C2DLineBaseSet divides_all, C2DPoint start, List<C_part> dst, ref int counter) {
      // Cuts the first piece at every divider crossing and emits each section to dst, recursing on
      // the rest; sections of length 5 or less are dropped.
      begin = new C2DPoint(start);

      C2DPointSet crosses_all = new C2DPointSet();
      foreach (C2DLine div in divides_all) {
        C2DPointSet crosses_one = new C2DPointSet();
        this.c2d_parts[0].Crosses(div, crosses_one);
        if (crosses_one.Count > 0) {
          crosses_all.Add(crosses_one[0]);
        }
      }
      foreach (C2DPoint poi in crosses_all) {
        // A crossing within max_gap of the start moves begin onto the divider itself.
        if (poi.Distance(begin) < max_gap) {
          begin = poi;
        }
      }

      end = getNearestOnBase(begin, crosses_all, this.c2d_parts[0]);
      if (end == null) {
        end = this.c2d_parts[0].GetPointTo();
        if (this.c2d_parts[0].GetLength() > 5) {
          dst.Add(this);
          return;
        }
      } else {
        C2DLineBase part2 = getPart(end, this.c2d_parts[0].GetPointTo(), this.c2d_parts[0]);
        this.c2d_parts[0] = getPart(begin, end, this.c2d_parts[0]);
        if (this.c2d_parts[0].GetLength() > 5) {
          dst.Add(this);
        }

        // The remainder takes the first number and carries on cutting from the cut point.
        C_part tmp = new C_part(0, part2, this.max_gap, this.parts_all, this.tcu_parts[0], log);
        tmp.splitFirstPart(divides_all, end, dst, ref counter);
      }
    }

    // stack wird umgedreht begin=end und end=begin
    public void reverse() {
      C2DPoint swap = new C2DPoint(this.begin);
      // Set copies values into the existing points, so any other holder of these point objects
      // sees the swap too.
      this.begin.Set(this.end);
      this.end.Set(swap);
      foreach (C2DBase part in this.c2d_parts) {
        if (part.GetType().ToString() == "GeoLib.C2DArc") {
          // A copy is taken before Set, since the arc is changed in place while its old values are
          // still read.
          C2DArc prevArc = new C2DArc((C2DArc)part);
          ((C2DArc)part).Set(prevArc.GetPointTo(), prevArc.GetPointFrom(), prevArc.Radius, !prevArc.CentreOnRight, !prevArc.ArcOnRight);
        } else {
          ((C2DLine)part).ReverseDirection();
        }
      }
      this.c2d_parts.Reverse();
      tcu_parts.Reverse();


      // Dividers are swapped together with the ends so dividerStart always stays at begin.
      C2DLine div = (dividerEnd != null) ? new C2DLine(dividerEnd) : null;
      dividerEnd = (this.dividerStart != null) ? new C2DLine(dividerStart) : null;
      dividerStart = (div != null) ? new C2DLine(div) : null;


      // The two mid points depend on direction and must be redone after every reverse.
      this.calcPoints();
    }

    // Test ob c ein nachfolger oder vorgänger ist - begin,end von this, begin,end von c
    private bool connected(C_part c) {
      return
        this.begin.Distance(c.begin) < max_gap ||
        this.end.Distance(c.begin) < max_gap ||
        this.begin.Distance(c.end) < max_gap ||
        this.end.Distance(c.end) < max_gap;
    }

    public bool connected(C2DPoint poi, C_part c) {
      return
        poi.Distance(c.begin) < max_gap ||
        poi.Distance(c.end) < max_gap;
    }

    // gibt String aus wie der path aussieht
    public string getString() {
      return index.ToString("000") + "\tL:" + length;
    }


    // für jalnetix3 und Der TCU Check von jalnetix_1
    public void reset(List<C_part> parts, int max_gap) {
      this.parts_all = parts;
      this.processed = false;
      this.max_gap = max_gap;
      this.next = new List<C_part>();
      this.prev = new List<C_part>();
      // Unlike the constructor, these reuse the pieces' own point objects, so a later reverse
      // changes the pieces' endpoints through them.
      this.begin = this.c2d_parts[0].GetPointFrom();
      this.end = this.c2d_parts[this.c2d_parts.Count - 1].GetPointTo();
      this.startNumber = 0;
      this.startSeg = false;
      this.endSeg = false;
      this.blocked = false;
      this.startCode = 0;
    }

    public void clear(List<C_part> parts, int max_gap) {
      this.parts_all = parts;
      this.processed = false;
      this.max_gap = max_gap;
      this.next = new List<C_part>();
      this.prev = new List<C_part>();
      this.begin = this.c2d_parts[0].GetPointFrom();
      this.end = this.c2d_parts[this.c2d_parts.Count - 1].GetPointTo();
      this.blocked = false;
    }

    public void clearPosPts(PosPt posPts) {
      this.myPosPts = new List<PosPt>() { posPts, posPts, posPts, posPts, posPts };
      this.posPtsDistances = new List<double>() { 10000000, 10000000, 10000000, 10000000, 10000000 };
    }


    // quallen von der Nearest - jetzt möchte ich mal die nearest auf einen Punkt haben - wird gemeinsames und nearest sein
    // einen teil ersetzt - ist man ziemlich genauso nur Punkt statt Linie - begin bzw. end
    private C2DPoint getNearestOnArc(C2DPoint pt, C2DPointSet pts, C2DArc arc) {
      C2DArc base_ = arc;
      C2DLineBaseSet sub = new C2DLineBaseSet();
      base_.GetSubLines(pts, sub);
      double minLength = base_.GetLength();
      C2DPoint nearest = null;

      foreach (C2DPoint poi in pts) {
        /// da wir auf einem kreisbogen sitzen, gibt es mitelpunkt und radius
        /// arbeits pt dieses punktes wird mit dem mittelpunkt verechnet
        C2DPoint circle = (base_).GetCircleCentre();
        double st_y = (pt.y - circle.y) / base_.Radius;
        double e_y = (poi.y - circle.y) / base_.Radius;
        double st_angle = Math.Asin((st_y > 1) ? 1 : (st_y < -1) ? -1 : st_y) * 180 / Math.PI;
        double e_angle = Math.Asin((e_y > 1) ? 1 : (e_y < -1) ? -1 : e_y) * 180 / Math.PI;

        // Uses only the Asin of y, so points mirrored across the vertical axis show the same
        // angle; the arc length is estimated from that angle difference.
        double angle = Math.Abs(st_angle - e_angle);
        double arc_length = 2 * Math.PI * base_.Radius * (angle / 360);

        // Points within max_gap of pt are skipped so the cut is never made at the starting point;
        // the +1 allows a small tolerance.
        if ((arc_length < minLength + 1) && (pt.Distance(poi) > max_gap)) {
          minLength = arc_length;
          nearest = poi;
        }
      }
      return nearest;
    }

    private C2DPoint getNearestOnLine(C2DPoint pt, C2DPointSet pts, C2DLine line) {
      double minDist = line.GetLength();
      C2DPoint nearest = null;

      foreach (C2DPoint poi in pts) {
        if ((pt.Distance(poi) < minDist + 1) && (pt.Distance(poi) > max_gap)) {
          minDist = pt.Distance(poi);
          nearest = poi;
        }
      }

      return nearest;
    }

    private C2DPoint getNearestOnBase(C2DPoint pt, C2DPointSet pts, C2DBase src) {
      if (src.GetType().ToString() == "GeoLib.C2DArc")
        return getNearestOnArc(pt, pts, (C2DArc)src);
      else
        return getNearestOnLine(pt, pts, (C2DLine)src);
    }

    public C2DLineBase getNeighbourPart(C2DPoint couplePoint) {
      C2DLineBase parent = null;
      if (this.begin.Distance(couplePoint) < max_gap) {
        return this.c2d_parts[0];
      } else if (this.end.Distance(couplePoint) < max_gap) {
        parent = this.c2d_parts[this.c2d_parts.Count - 1];
        // A free route touched at its end is turned so the coupled piece comes first; start and
        // end routes keep their direction.
        if (!startSeg && !endSeg) this.reverse();
      }
      return parent;
    }

    private double getAngleBetween(C2DLineBase prev, C2DLineBase next) {
      C2DVector start;
      if (prev.GetType().ToString() == "GeoLib.C2DArc") {
        // On an arc the direction is taken from the last 10 percent (and the first 10 percent
        // below) to approximate the tangent at the joint.
        start = new C2DVector(((C2DArc)prev).GetPointOn(0.9), prev.GetPointTo());
      } else {
        start = new C2DVector(prev.GetPointFrom(), prev.GetPointTo());
      }
      C2DVector end;
      if (next.GetType().ToString() == "GeoLib.C2DArc") {
        end = new C2DVector(next.GetPointFrom(), ((C2DArc)next).GetPointOn(0.1));
      } else {
        end = new C2DVector(next.GetPointFrom(), next.GetPointTo());
      }
      return start.AngleBetween(end);
    }


    // für die hellpunkte scheinen die beiden wohl immer richtig zu sein
    public bool calcPoints() {
      if (this.c2d_parts.Count == 0) {
        return false;
      }

      double total_length = this.length;


      // Walks the pieces to the thirds. Example: pieces 60 and 90, total 150, thirds at 50 on
      // piece 0 and 40 on piece 1.
      double part_length = total_length / 3;
      int i = 0;
      var item = this.c2d_parts[0];


      while (part_length > item.GetLength() && i + 1 < this.c2d_parts.Count) {
        part_length -= item.GetLength();
        item = this.c2d_parts[++i];
      }
      this.mid1P = getPointFromBase(item, part_length);
      part_length += total_length / 3;
      while (part_length > item.GetLength() && i + 1 < this.c2d_parts.Count) {
        part_length -= item.GetLength();
        item = this.c2d_parts[++i];
      }
      this.mid2P = getPointFromBase(item, part_length);

      return true;
    }

    // helpers um auf die geborgte Stack-Linie an den Hell WayPoints zu kommen
    private C2DPoint getPointFromBase(C2DLineBase item, double progress) {
      double s_dist_1 = progress / item.GetLength();
      if (item.GetType().ToString() == "GeoLib.C2DArc")
        return ((C2DArc)item).GetPointOn(s_dist_1);
      else
        return ((C2DLine)item).GetPointOn(s_dist_1);
    }

    public double getDistance(C2DPoint p) {
      double dist1 = this.mid1P.Distance(p);
      double dist2 = this.mid2P.Distance(p);
      return (dist1 < dist2) ? dist1 : dist2;
    }


    public void cmpPosPts(PosPt pp) {
      double pp_dist = this.getDistance(pp.location_moved);
      // Inserts at the first slot whose distance is larger, keeping ascending order; equal
      // distances go behind existing ones. clearPosPts must have filled the lists first.
      for (int i = 0; i < myPosPts.Count; i++) {
        if (pp_dist < posPtsDistances[i]) {
          posPtsDistances.Insert(i, pp_dist);
          myPosPts.Insert(i, pp);
          break;
        }
      }
      // Trims back to five entries in both parallel lists.
      while (myPosPts.Count > 5) {
        myPosPts.RemoveAt(myPosPts.Count -1);
        posPtsDistances.RemoveAt(posPtsDistances.Count - 1);
      }
    }

    public void eliminateDoublePt(C_part seg) {
      if (this == seg) return;                      // selber ist keine gute Idee diese zu behalten
      if (seg.myPosPts.Count == 0) return;      // keine punkte können nicht in etwas geschoben werden
      if (this.myPosPts.Count == 0) return;         // keine punkte können nicht gegen geprüft werden
      // Reference comparison: both routes must have the same label object as their best match.
      if ((myPosPts[0] != seg.myPosPts[0])) return;     // nur wenn diese die gleichen positionen teilen
      // The other route loses the shared label only if this route holds just that one label and is
      // either closer or the other has more; otherwise this route gives it up.
      if (posPtsDistances[0] < seg.posPtsDistances[0] || seg.myPosPts.Count > 1) {
        if (myPosPts.Count == 1) {
          seg.RemovePosPt(0);
          return;
        }
      }
      this.RemovePosPt(0);
    }
    public void cropPosPts(C_part seg) {
      if (this == seg) return;                      // selber ist keine gute Idee diese zu behalten
      if (seg.myPosPts.Count == 0) return;          // keine punkte können nicht in etwas geschoben werden
      if (!this.myPosPts.Contains(seg.myPosPts[0])) return;// wir brauchen wohl keine nachprüfung zu machen
      // ist die Position von seg vor dieser dann weg damit
      int index = myPosPts.IndexOf(seg.myPosPts[0]);
      // The label is dropped here only if it is not already this route's best match.
      if (index > 0) {
        RemovePosPt(index);
        return;
      }
    }

    public void RemovePosPt(int index) {
      posPtsDistances.RemoveAt(index);
      myPosPts.RemoveAt(index);
    }
  }
}
