using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using altadex;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic;


namespace altadex
{
    public enum AnimationSpeed
    {
        NoAnimation = 0,
        High = 1,
        Medium = 2,
        Low = 3
    }

    /// <summary>
    /// Both is zero, so an unset value draws lines and filling.
    /// </summary>
    public enum HotTrackStyle
    {
        Both = 0,
        LinesOnly = 1,
        FillingOnly = 2,
        None = 3
    }

    /// <summary>
    /// Supplies format values, text colour and whether a line break follows.
    /// </summary>
    public delegate string ConsoleWrite(string s, object[] values, Color color, bool newLine);
}
