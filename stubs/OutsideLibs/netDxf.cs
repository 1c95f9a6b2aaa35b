// Stand-in for the DXF library "netDxf" (not served by the package registry). Only what the DXF import of
// 004 (FormDxfImport, PosPt, C_part) calls: it reads an ASCII DXF file (pairs of group code and value lines)
// and keeps the LINE, ARC, CIRCLE and TEXT entities of its ENTITIES section with their layers.
// Group codes read: 0 entity type, 8 layer, 10/20/30 first point, 11/21/31 second point, 40 radius or text
// height, 50/51 start/end angle (degrees, counter-clockwise), 1 text value, 72/73 text justification.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using netDxf.Entities;
using netDxf.Tables;

namespace netDxf
{
    public struct Vector3
    {
        public double X, Y, Z;
        public Vector3(double x, double y, double z) { X = x; Y = y; Z = z; }
    }

    public class DxfDocument
    {
        public List<Line> Lines = new List<Line>();
        public List<Arc> Arcs = new List<Arc>();
        public List<Circle> Circles = new List<Circle>();
        public List<Text> Texts = new List<Text>();
        public List<Layer> Layers = new List<Layer>();

        public static DxfDocument Load(string file)
        {
            using (var r = new StreamReader(file))
                return Load(r);
        }

        public static DxfDocument Load(TextReader r)
        {
            var doc = new DxfDocument();
            var pairs = new List<KeyValuePair<int, string>>();
            string c, v;
            while ((c = r.ReadLine()) != null && (v = r.ReadLine()) != null)
                pairs.Add(new KeyValuePair<int, string>(int.Parse(c.Trim(), CultureInfo.InvariantCulture), v.Trim()));
            bool inEntities = false;
            for (int i = 0; i < pairs.Count; i++)
            {
                if (pairs[i].Key != 0) continue;
                if (pairs[i].Value == "SECTION" && i + 1 < pairs.Count && pairs[i + 1].Key == 2) { inEntities = pairs[i + 1].Value == "ENTITIES"; continue; }
                if (pairs[i].Value == "ENDSEC") { inEntities = false; continue; }
                if (!inEntities) continue;
                // the group codes of this entity up to the next code 0
                var g = new Dictionary<int, string>();
                for (int k = i + 1; k < pairs.Count && pairs[k].Key != 0; k++)
                    if (!g.ContainsKey(pairs[k].Key)) g[pairs[k].Key] = pairs[k].Value;
                Layer layer = doc.layer(g.ContainsKey(8) ? g[8] : "0");
                switch (pairs[i].Value)
                {
                    case "LINE":
                        doc.Lines.Add(new Line { Layer = layer, StartPoint = vec(g, 10), EndPoint = vec(g, 11) });
                        break;
                    case "ARC":
                        doc.Arcs.Add(new Arc { Layer = layer, Center = vec(g, 10), Radius = num(g, 40), StartAngle = num(g, 50), EndAngle = num(g, 51) });
                        break;
                    case "CIRCLE":
                        doc.Circles.Add(new Circle { Layer = layer, Center = vec(g, 10), Radius = num(g, 40) });
                        break;
                    case "TEXT":
                        // a justified text (72/73 not 0) stands at its alignment point 11, else at 10
                        bool aligned = (num(g, 72) != 0 || num(g, 73) != 0) && g.ContainsKey(11);
                        doc.Texts.Add(new Text { Layer = layer, Position = vec(g, aligned ? 11 : 10), Height = num(g, 40), Value = g.ContainsKey(1) ? g[1] : "" });
                        break;
                }
            }
            return doc;
        }

        Layer layer(string name)
        {
            Layer l = Layers.Find(x => x.Name == name);
            if (l == null) Layers.Add(l = new Layer(name));
            return l;
        }

        static double num(Dictionary<int, string> g, int code)
        {
            return g.ContainsKey(code) ? double.Parse(g[code], CultureInfo.InvariantCulture) : 0;
        }

        static Vector3 vec(Dictionary<int, string> g, int code)
        {
            return new Vector3(num(g, code), num(g, code + 10), num(g, code + 20));
        }
    }
}

namespace netDxf.Tables
{
    public class Layer
    {
        public string Name;
        public Layer(string name) { Name = name; }
        public override string ToString() { return Name; }
    }
}

namespace netDxf.Entities
{
    public abstract class EntityObject
    {
        public Layer Layer;
    }

    public class Line : EntityObject
    {
        public Vector3 StartPoint, EndPoint;
    }

    public class Arc : EntityObject
    {
        public Vector3 Center;
        public double Radius, StartAngle, EndAngle;
    }

    public class Circle : EntityObject
    {
        public Vector3 Center;
        public double Radius;
    }

    public class Text : EntityObject
    {
        public Vector3 Position;
        public double Height;
        public string Value;
    }
}
