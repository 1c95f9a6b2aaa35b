using System;
using System.Collections.Generic;
using System.Linq;
using GeoLib;
using netDxf;
using dravivio;

namespace rentaLin {
  /// <summary>
  /// possible target 
  /// </summary>
  public class PosPt {

    public netDxf.Entities.Text txt; // DXF text entitiy
    public C2DPoint location;       // absolutes Objekt des Textes 
    public C2DPoint location_moved;
    public ushort number;           // wert des txt - gecacht
    public C2DCircle circle = null; // gehört ein kreis mit zu dem Text dann ist das hier zu finden. 
    public C_part seg = null;       // Wohin Segment hing der PosPt

    public netDxf.Entities.Circle dxfCircle;      // CircleObject

    public PosPt(netDxf.Entities.Text txt, netDxf.DxfDocument dxf, System.Windows.Forms.ListBox.ObjectCollection layers, C2DLineBaseSet dividers) {
      this.txt = txt;
      this.location = new C2DPoint(this.txt.Position.X, this.txt.Position.Y);  // find the CENTRAL point of the text - not the start
      // Text that does not parse gives whatever the DRAVIVIO parser returns.
      this.number = dravivio.DRAVIVIO.parse2ushort(this.txt.Value);

      // sehen mal ob wir einen zugehörigen Kreis zu dem Text Objekt finden
      foreach (netDxf.Entities.Circle cir in dxf.Circles) {
        // A circle counts only on a selected layer and with its centre under 50 units from the
        // text point; the first match is used.
        if (layers.Contains(cir.Layer.ToString())) {
          C2DPoint center = new C2DPoint(cir.Center.X, cir.Center.Y);
          if (center.Distance(this.location) < 50) {
            this.dxfCircle = cir;
            this.circle = new C2DCircle(center, cir.Radius);
            break;
          }
        }
      }

      //check line input & output and snap to stack
      this.location_moved = this.location;

      if (this.circle != null) { // dito - kreis vorhanden - vielleicht ein koppelpunkt - checken was der sich vergleichen möchte
        foreach (C2DLine line in dividers) { // Möchte zwischen den Dividern man müsste die möglichen Bahnen mit ausschließen
          // A circle near either end of a divider moves the label to that divider's other end, for
          // matching against the routes past the divider.
          if (this.circle.Distance(line.GetPointFrom()) < 50) {
            this.location_moved = line.GetPointTo();
            return; // wir sind fertig
          }
          if (this.circle.Distance(line.GetPointTo()) < 50) {
            this.location_moved = line.GetPointFrom();
            return; // wir sind fertig
          }
        }
      }
    }
    public PosPt(C2DPoint p) { // für die cursor Funktion
      this.location = new C2DPoint(p);  // find the CENTRAL point of the text - not the start
      this.number = 0;

      this.location_moved = this.location;
    }

    public Boolean isNearestText(List<PosPt> texte, C_part seg) {
      // The average distance to both mid points, less 1, as a margin. Any other text closer to
      // the segment than that makes this return false.
      double absDist = (this.location_moved.Distance(seg.mid1P) + this.location_moved.Distance(seg.mid2P)) / 2 - 1;
      foreach (PosPt text in texte) {
        // hier hat der text und das seg den richtigen kontakt
        if (absDist > (text.location_moved.Distance(seg.mid1P) + text.location_moved.Distance(seg.mid2P)) / 2) {
          return false;
        }
      }
      return true;
    }
  }
}
