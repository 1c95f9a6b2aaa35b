/*
 * Keeps one lazily created instance with a nesting depth that starts at 1; nest returns the depth
 * and then raises it, unnest lowers it and returns the new value, so a nest and its matching
 * unnest return the same number.
 */
namespace utility.dbg_nest_unnest
{
    // use the Instance, do not create
    public class dbg
    {
        private static dbg c_dbg;
        int m_nested;
        private dbg()
        {
            m_nested = 1;
        }
        public static dbg Instance
        {
            get
            {
                if (c_dbg == null)
                {
                    c_dbg = new dbg();

                }
                return c_dbg;
            }
        }
        public static int nest(string name)
        {
            return Instance.m_nested++;
        }
        public static int unnest(string name)
        {
            Instance.m_nested--;
            return Instance.m_nested;
        }
    }
}
