global using DS = rentaLin.DS;                      // the user and rights tables of the suite
global using FormChangePW = rentaLin.FormChangePW;
global using FormRights = rentaLin.FormRights;
global using FormBenutzer = rentaLin.FormBenutzer;
global using FormLoginDlg = rentaLin.FormLoginDlg;

namespace fb_configurator
{
    /// <summary>
    /// The rights of the user levels 1..5, kept in the rights table of the project's data set
    /// (row id = action, columns user1..user5). The fields are the action ids.
    /// </summary>
    public class Rights
    {
        public byte user_edit = 1;
        public byte use = 9;
        public byte super_use = 10;
        public byte expert_use = 11;

        private DS dSet;

        public Rights()
        {
        }

        /// <summary>
        /// Fills the rights rows that the table lacks: use for every level, super_use for levels
        /// 1..3, expert_use for 1..2 and user_edit for level 1 (the ids of the suite's rights table).
        /// </summary>
        public Rights(DS dSet)
        {
            this.dSet = dSet;
            addDefault(user_edit, "user_edit", 1);
            addDefault(use, "use", 5);
            addDefault(super_use, "super_use", 3);
            addDefault(expert_use, "expert_use", 2);
        }

        private void addDefault(byte id, string name, int upToLevel)
        {
            if (dSet.rights.Select("id = " + id).Length > 0)
                return;
            dSet.rights.Rows.Add(id, name, upToLevel >= 1, upToLevel >= 2, upToLevel >= 3, upToLevel >= 4, upToLevel >= 5);
        }

        /// <summary>
        /// Levels outside 0..5 and unknown actions are denied, and level 0 is always allowed.
        /// </summary>
        public bool can(int level, int action)
        {
            return (dSet != null || level == 0) && rentaLin.Rights.can(level, action, dSet);
        }
    }
}
