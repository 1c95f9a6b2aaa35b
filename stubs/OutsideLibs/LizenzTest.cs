// Stand-in for the licence viewer of the separate "LizenzTest" tool, which is not in this code base.
// 010 FormImage opens it for a licence file on the card: listAllLicenses() gives the entries of the
// file as text lines, the dialog shows them. It only reads the file: it grants, creates and checks
// nothing.
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace LizenzTest
{
    public class FormLicenseRequest : Form
    {
        private readonly string licenseFile;
        private readonly TextBox txt_licenses = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };

        public FormLicenseRequest(string licenseFile)
        {
            this.licenseFile = licenseFile;
            Text = "License - " + Path.GetFileName(licenseFile);
            ClientSize = new Size(500, 300);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(txt_licenses);
            Load += (s, e) => txt_licenses.Text = listAllLicenses();
        }

        /// <summary>
        /// Each value of the licence file as a line "element/path: value" (attributes as
        /// "element/path@name: value"); a file that is not XML as it stands; no file: "".
        /// </summary>
        public string listAllLicenses()
        {
            if (licenseFile == null || !File.Exists(licenseFile)) return string.Empty;
            StringBuilder sb = new StringBuilder();
            try
            {
                XDocument doc;
                using (FileStream fs = File.OpenRead(licenseFile)) doc = XDocument.Load(fs);
                foreach (XElement e in doc.Descendants())
                {
                    string path = string.Join("/", e.AncestorsAndSelf().Reverse().Select(x => x.Name.LocalName));
                    foreach (XAttribute a in e.Attributes().Where(a => !a.IsNamespaceDeclaration))
                        sb.AppendLine(path + "@" + a.Name.LocalName + ": " + a.Value);
                    if (!e.HasElements && e.Value.Trim() != string.Empty)
                        sb.AppendLine(path + ": " + e.Value.Trim());
                }
            }
            catch (XmlException)
            {
                return File.ReadAllText(licenseFile);
            }
            return sb.ToString();
        }
    }
}
