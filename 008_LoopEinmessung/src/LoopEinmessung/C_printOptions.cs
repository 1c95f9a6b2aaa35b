/*
 * Carries a KMDaten source plus head, info, signature and user strings for printing.
 */
using System.Windows.Forms;

namespace LoopEinmessung
{
    public class C_printOptions
    {
        public KMDaten src;
        public string head = "";
        public string info = "";
        public string signature;
        public string user = "";
    }
}
