/*
 * Delegate type for console output: text with context, values, color and newline flag.
 */
using System.Windows.Forms;
using System.Drawing;

namespace fb_configurator
{
    public delegate string Tl8ConsoleWrite(string s, string context, object[] values, Color color, bool newline, bool translate = true);
}
