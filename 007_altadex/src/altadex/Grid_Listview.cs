/*
 * Declares two option enums, each with extra alias names that share the numeric values of the base
 * members, and a delegate type for writing formatted text in a given color.
 */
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
        Low = 3,
        // further names the DropDownPanel callers use (001, 003, 004)
        SuperSlow = 4,
        /// <summary>
        /// Aliases add no new values: Fast, Realtime and Colibry all equal High (1), so comparisons
        /// and switch cases treat them as one value.
        /// </summary>
        None = NoAnimation, Immediate = NoAnimation,
        Fast = High, Realtime = High, Colibry = High,
        Normal = Medium, Default = Medium, MEDIUM = Medium,
        Slow = Low
    }

    public enum HotTrackStyle
    {
        Both = 0,
        LinesOnly = 1,
        FillingOnly = 2,
        None = 3,
        // further names the DropDownPanel callers use (001, 003, 004)
        Text = 4,
        BolderText = 5,
        /// <summary>
        /// TextOnly equals Text (4).
        /// </summary>
        TextOnly = Text,
        Border = LinesOnly, Simple = LinesOnly,
        OutlineAndGlow = Both,
        Darken = FillingOnly, Color = FillingOnly, HEADER = FillingOnly
    }

    public delegate string ConsoleWrite(string s, object[] values, Color color, bool newLine);
}
