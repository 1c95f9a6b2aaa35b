/*
 * Checks two things in LoopEinmessung. ComboBoxEx must paint an item's icon only when the item
 * carries an image index. Converter.S_params, including its nested SpsNodes, must survive an
 * XmlSerializer round trip.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using LoopEinmessung;
using Xunit;

namespace suite.tests
{
    public class LoopEinmessungTests
    {
        /// <summary>
        /// The subclass exposes the protected OnDrawItem, so a test can drive painting directly
        /// without a shown window or a message loop.
        /// </summary>
        class DrawableComboBoxEx : ComboBoxEx
        {
            public void Draw(DrawItemEventArgs e) { OnDrawItem(e); }
        }

        /// <summary>
        /// Builds a box whose image list holds one solid red 16x16 icon. It draws item 0 onto a
        /// white 100x16 bitmap and returns the pixel at (3,3), which lies inside an icon drawn at
        /// the left edge. Red there means the icon was painted.
        /// </summary>
        static Color DrawItem(ComboBoxExItem item)
        {
            var icon = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(icon)) g.Clear(Color.Red);
            var images = new ImageList { ImageSize = new Size(16, 16) };
            images.Images.Add(icon);
            var box = new DrawableComboBoxEx { ImageList = images };
            box.Items.Add(item);
            using (var bmp = new Bitmap(100, 16))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                box.Draw(new DrawItemEventArgs(g, SystemFonts.DefaultFont, new Rectangle(0, 0, 100, 16), 0,
                    DrawItemState.None, Color.Black, Color.White));
                return bmp.GetPixel(3, 3);
            }
        }

        [Fact]
        public void ComboBoxEx_DrawsIconOnlyForItemWithImage()
        {
            // Image index 0 selects the red icon; the item built without an index must leave (3,3)
            // some other colour.
            Assert.Equal(Color.Red.ToArgb(), DrawItem(new ComboBoxExItem("Loop", 0)).ToArgb());
            Assert.NotEqual(Color.Red.ToArgb(), DrawItem(new ComboBoxExItem("Loop")).ToArgb());
        }

        [Fact]
        public void S_params_XmlRoundTrip()
        {
            var p = new Converter.S_params { prj_name = "Halle 3", bits_olm = 24 };
            // SpsNodes is indexed right after construction, so the constructor must already fill
            // the array. Index 2 tests a middle node rather than the first.
            p.SpsNodes[2].ip = "127.0.0.1";
            var ser = new XmlSerializer(typeof(Converter.S_params));
            var sw = new StringWriter();
            ser.Serialize(sw, p);
            var back = (Converter.S_params)ser.Deserialize(new StringReader(sw.ToString()));
            Assert.Equal("Halle 3", back.prj_name);
            Assert.Equal(24, back.bits_olm);
            Assert.Equal("127.0.0.1", back.SpsNodes[2].ip);
            // The round trip must keep exactly four nodes.
            Assert.Equal(4, back.SpsNodes.Length);
        }
    }
}
