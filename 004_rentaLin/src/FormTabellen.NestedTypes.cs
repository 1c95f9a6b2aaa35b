/*
 * Holds helper types for checking how table segments link to each other and for computing how far
 * a chained series of segments may be shifted, plus a Flag type that keeps a 16-bit value and its
 * hex text in step. C_seg_branch copies one segments row into neighbour id lists and checks them
 * against a list of the same type built from all rows. CMovingSegmentsBorder walks a selected
 * chain against all segments and reports its limits through public fields that are meaningful only
 * when valid is true.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using dravivio;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.Xml.Serialization;
using System.Data.SqlTypes;

namespace rentaLin
{
  public partial class FormTabellen: Form
  {

    public static string[] modes = new string[] { "Not Used", "Used", "AutoSync" };

    private class C_seg_branch
    {
      public int id;
      /// <summary>
      /// Ids from n1..n3 in column order, holding only values above zero; p does the same for
      /// p1..p3.
      /// </summary>
      public List<int> n;
      public List<int> p;
      /// <summary>
      /// Stores the last outcome of links_good and is not reset between calls: a positive id for a
      /// missing neighbour, a negative id for a link not returned.
      /// </summary>
      public int link_error;
      private byte tcu_no;
      private bool is_coupling;
      private DS.segmentsRow r;


      public C_seg_branch(DS.segmentsRow r)
      {
        this.r = r;
        this.id = r.id;
        this.tcu_no = r.tcu_no;
        // Bit 0 of flag marks the row as a coupling.
        this.is_coupling = (r.flag & 1) > 0;
        this.n = new List<int>();
        this.p = new List<int>();
        if (r.n1 > 0)
        {
          this.n.Add((int)r.n1);
        }
        if (r.n2 > 0)
        {
          this.n.Add((int)r.n2);
        }
        if (r.n3 > 0)
        {
          this.n.Add((int)r.n3);
        }
        if (r.p1 > 0)
        {
          this.p.Add((int)r.p1);
        }
        if (r.p2 > 0)
        {
          this.p.Add((int)r.p2);
        }
        if (r.p3 > 0)
        {
          this.p.Add((int)r.p3);
        }
      }

      /// <summary>
      /// A missing neighbour ends the check at once and returns its id; a neighbour that does not
      /// list this id back stores the negated id and checking continues, so with several such links
      /// the last one wins. Ids equal to this segment's own id count as missing.
      /// </summary>
      public int links_good(List<C_seg_branch> segs)
      {
        C_seg_branch seg = null;
        foreach (int i in n)
        {
          seg = segs.FirstOrDefault(x => x.id == i && x.id != this.id);
          if (seg == null)
          {
            return this.link_error = i;
          }
          if (!seg.p.Contains(this.id))
          {
            this.link_error = -i;
          }
        }
        foreach (int i in p)
        {
          seg = segs.FirstOrDefault(x => x.id == i && x.id != this.id);
          if (seg == null)
          {
            return this.link_error = i;
          }
          if (!seg.n.Contains(this.id))
          {
            this.link_error = -i;
          }
        }
        return this.link_error;
      }

      /// <summary>
      /// Only the first entry of n and of p is looked at. The result is true when bit 0 of flag
      /// matches whether either of those neighbours has a different tcu_no.
      /// </summary>
      public bool links_couplink_flag_ok(List<C_seg_branch> segs)
      {
        C_seg_branch seg = null;
        bool is2couple = false;
        foreach (int i in n)
        {
          seg = segs.FirstOrDefault(x => x.id == i && x.id != this.id);
          if (seg == null)
          {
            break;
          }
          is2couple |= seg.tcu_no != tcu_no;
          break;
        }
        foreach (int i in p)
        {
          seg = segs.FirstOrDefault(x => x.id == i && x.id != this.id);
          if (seg == null)
          {
            break;
          }
          is2couple |= seg.tcu_no != tcu_no;
          break;
        }
        return is2couple == this.is_coupling;
      }

      /// <summary>
      /// Returns false when a neighbour with a different tcu_no sits on a side that branches, that
      /// is where n2/n3 or p2/p3 are set; a single link across tcu numbers is accepted.
      /// </summary>
      public bool coupling_ok(List<C_seg_branch> segs)
      {
        C_seg_branch seg = null;
        bool is2couple = false;
        foreach (int i in n)
        {
          seg = segs.FirstOrDefault(x => x.id == i && x.id != this.id);
          if (seg != null)
          {
            is2couple |= (seg.tcu_no != tcu_no && (r.n2 > 0 || r.n3 > 0));
          }
        }
        foreach (int i in p)
        {
          seg = segs.FirstOrDefault(x => x.id == i && x.id != this.id);
          if (seg != null)
          {
            is2couple |= (seg.tcu_no != tcu_no && (r.p2 > 0 || r.p3 > 0));
          }
        }
        return !is2couple;
      }

    }

    private class CMovingSegmentsBorder //die Grenzen innerhalb derer die Serie verschoben werden darf 
    {
      public int start;
      public int end;
      /// <summary>
      /// Defaults apply when no outside neighbour narrows the range.
      /// </summary>
      public int startMax = 16777215;
      public int endMax = 16777215;
      public int startMin = 1;
      public int endMin = 1;
      CSegment moveNext;
      CSegment movePrev;
      public CSegment moveFirst;
      public CSegment moveLast;
      public bool valid;

      public CMovingSegmentsBorder(List<CSegment> segs, List<CSegment> segsAll)
      {
        int ct = 0;

        // Counts chain ends: each segment without a successor (by n1) or predecessor (by p1)
        // inside segs adds one, so a single straight chain gives exactly 2.
        foreach (var s in segs)
        {
          if (s.segData.n1 == 0)
          {
            ct++;
            moveLast = s;
          }
          else
          {
            var s2 = segs.FirstOrDefault(x => x.seg_id == s.segData.n1);
            if (s2 == null)
            {
              ct++;
              s2 = segsAll.FirstOrDefault(x => x.seg_id == s.segData.n1);
              // An outside successor limits the end only when it exists and starts exactly 1 after
              // this end. Otherwise endMax keeps its default.
              if (s2 != null && s2.segData.start - s.segData.end == 1)
              {
                moveNext = s2;
              }
              moveLast = s;
            }
            else
            {
              // Inside the chain, consecutive segments must touch with a gap of exactly 1;
              // otherwise an error is shown and valid stays false.
              if (s2.segData.start - s.segData.end != 1)
              {
                CLang.ErrorDlg("msg_0000", null, "Ende und Start zwischen Segmenten müssen sich um 1mm unterscheiden");
                return;
              }
            }
          }
          if (s.segData.p1 == 0)
          {
            ct++;
            moveFirst = s;
          }
          else
          {
            var s2 = segs.FirstOrDefault(x => x.seg_id == s.segData.p1);
            if (s2 == null)
            {
              ct++;
              movePrev = segsAll.FirstOrDefault(x => x.seg_id == s.segData.p1);
              moveFirst = s;
            }
            else
            {
              if (s.segData.start - s2.segData.end != 1)
              {
                CLang.ErrorDlg("msg_0000", null, "Ende und Start zwischen Segmenten müssen sich um 1mm unterscheiden");
                return;
              }
            }
          }
        }
        // Branches or several separate chains give a count other than 2 and are rejected before
        // any limits are set.
        if (ct != 2)
        {
          CLang.ErrorDlg("msg_0000", null, "Segmente müssen miteinander in reihe verknüpft sein");
          return;
        }

        this.start = (int)moveFirst.segData.start;
        this.end = (int)moveLast.segData.end;
        if (moveNext != null)
        {
          this.endMax = (int)moveNext.segData.end - 1;
        }
        if (movePrev != null)
        {
          this.startMin = (int)movePrev.segData.start + 1;
        }
        // The series keeps its length while shifting. Example: start 100, end 199, successor
        // ending at 500 gives endMax 499; predecessor starting at 50 gives startMin 51; then
        // startMax = 100 + (499 - 199) = 400 and endMin = 199 - 100 + 51 = 150.
        this.startMax = this.start + (this.endMax - this.end);
        this.endMin = this.end - this.start + this.startMin;
        this.valid = true;
      }
    }
  }

  public class Flag
  {
    private ushort _value;
    private string _txt;
    /// <summary>
    /// Setting value rewrites txt as four uppercase hex digits, for example 10 becomes "000A".
    /// </summary>
    public ushort value
    {
      get
      {
        return this._value;
      }

      set
      {
        this._value = value;
        this._txt = value.ToString("X4");
      }
    }


    public string txt
    {
      get
      {
        return this._txt;
      }

      // Parses the text as hex without a prefix, so a leading "0x" here makes ushort.Parse throw;
      // values above FFFF overflow.
      set
      {
        this._txt = value;
        this._value = ushort.Parse(value, System.Globalization.NumberStyles.HexNumber);
      }
    }

    /// <summary>
    /// An empty string is treated as "0000"; any "0x" is removed from the stored text and added
    /// back only for the conversion through DRAVIVIO.str2long.
    /// </summary>
    public Flag(string value) 
    {
      if (value == "")
      {
        value = "0000";
      }
      this._txt = value.Replace("0x", "");
      this._value = (ushort)DRAVIVIO.str2long("0x" + this._txt, DRAVIVIO.TABTYP.U_TABTYPE_2_BYTE_HL);
    }

    public Flag(ushort value)
    {
      this._value = value;
      this._txt = value.ToString("X4");
    }
  }
}
