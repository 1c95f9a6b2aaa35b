/*
 * Rights holds action numbers, and can decides whether a group may perform an action by reading
 * that action's row in the rights table.
 */
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace rentaLin
{
    public class Rights
    {
        public static byte user_edit = 1;
        public static byte prj_code = 2;
        public static byte prj_edit = 3;
        public static byte plant_edit = 4;
        public static byte idx_edit = 5;
        public static byte download = 6;
        public static byte acyclis_srv = 7;
        public static byte logging = 8;



        /// <summary>
        /// Group 0 is always allowed and groups outside 0 to 5 are always denied, as is an action
        /// with no row. Otherwise the group's flag decides: group 3 with action 4 reads user3 of
        /// row id 4 and allows only "True".
        /// </summary>
        public static bool can(int group, int action, UserDataSet dSet)
        {
            if (group < 0 || group > 5)
                return false;
            if (group == 0)
                return true;

            DataRow[] dRrows = dSet.rights.Select("id = " + action.ToString());
            if (dRrows.Length == 0)
                return false;

            return dRrows[0]["user" + group.ToString()].ToString() == "True";
        }
    }
}
