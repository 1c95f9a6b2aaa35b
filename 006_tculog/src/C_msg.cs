/*
 * Carries one message: its string, the parameters for it, a colour and whether a line break
 * follows; both constructors set the same four fields.
 */
using System;
using System.Drawing;

namespace tcu_log
{
    public class C_msg
    {
        public C_msg(string msg, Object[] parameter, Color col, bool newLine)
        {
            this.msg = msg;
            this.col = col;
            this.parameter = parameter;
            this.newLine = newLine;
        }
        /// <summary>
        /// With no trailing arguments, params hands over an empty array, not null.
        /// </summary>
        public C_msg(string msg, Color col, bool newLine, params Object[] parameter)
        {
            this.msg = msg;
            this.col = col;
            this.parameter = parameter;
            this.newLine = newLine;
        }
        public string msg = null;
        public object[] parameter = null;
        public Color col;
        public bool newLine;
    }
}
