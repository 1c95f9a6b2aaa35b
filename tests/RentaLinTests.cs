using System;
using System.Data;
using System.IO;
using System.Resources;
using dravivio;
using rentaLin;
using Xunit;

namespace suite.tests
{
    /// <summary>004 rentaLin: data model, default tables, rights.</summary>
    [Collection("forms")]   // FormTabellen.imexport and userLvl are static: one test at a time (as RentaLinFormTests)
    public class RentaLinTests
    {
        internal static string Res(string name)
        {
            return new ResourceManager("rentaLin.Properties.Resources", typeof(DS).Assembly).GetString(name);
        }

        /// <summary>A new project as FormTabellen.newProject makes it (default tables of the culture).</summary>
        internal static DS NewProject()
        {
            var ds = new DS();
            ds.ReadXml(new StringReader(Res("defaultTables_en_GB")));
            return ds;
        }

        [Fact]
        public void ProjectTablesWrittenAsXmlReadBackKeepTheirRows()
        {
            var ds = NewProject();
            var s = ds.segments.NewsegmentsRow();
            s.id = 101; s.tcu_no = 1; s.seg_no = 1; s.start = 10; s.end = 99; s.text = "A"; s.xstart = 1.5; s.start_seg_no = -111;
            ds.segments.AddsegmentsRow(s);
            ds.benutzer.Rows.Add(new object[] { 1, 1, "admin", "x" });

            // each table on its own, as saveIdm writes the entries of the project archive and loadProject reads them
            var back = new DS();
            foreach (DataTable t in ds.Tables)
            {
                var ms = new MemoryStream();
                t.WriteXml(ms);
                ms.Position = 0;
                back.Tables[t.TableName].ReadXml(ms);
            }
            foreach (DataTable t in ds.Tables)
                Assert.Equal(t.Rows.Count, back.Tables[t.TableName].Rows.Count);
            var r = back.segments.FindByid(101);
            Assert.Equal(99u, r.end);
            Assert.Equal("A", r.text);
            Assert.Equal(1.5, r.xstart);
            Assert.Equal((short)-111, r.start_seg_no);
            Assert.Equal(32, back.table_defs.Count);
        }

        [Fact]
        public void DefaultTablesGiveTheRightsTheirNames()
        {
            var ds = NewProject();
            foreach (DS.rightsRow r in ds.rights) r.name = "?";
            CLang.language = "de-DE";
            try
            {
                using (new FormRights(ds, null, 1)) { }          // renames the rights from the default tables
            }
            finally { CLang.language = "en-GB"; }
            Assert.Equal("Anlage bearbeiten", ds.rights.FindByid(Rights.plant_edit).name);
        }

        [Fact]
        public void AParameterTableForAllTcusKeepsItsRowsWhileATcuIsChosenAndShrinks()
        {
            var ds = NewProject();
            var def = (DS.table_defsRow)ds.table_defs.Select("tab_id = 1")[0];
            def.count = 3;
            // tab 1 built while TCU 2 is chosen (loadTab passes the TCU box): its rows belong to all TCUs (tcu_no 0)
            var t = new MySimpleTableData(new TabParams(def, ds, 2, 0, new S_params()), null);
            Assert.Equal(3, t.myRows.Length);
            Assert.Equal(6, t.dataArray.Length);
            Assert.Equal(3, ds.data.Select("tabIndex = 1").Length);

            ds.AcceptChanges();
            def.count = 2;
            t = new MySimpleTableData(new TabParams(def, ds, 2, 0, new S_params()), null);
            t.dataArray = new byte[] { 0, 7, 0, 9 };     // as a table upload from the MCU sets it
            Assert.Equal(2, t.myRows.Length);
            Assert.Equal(4, t.dataArray.Length);
        }

        [Fact]
        public void RightsFollowTheUserLevel()
        {
            var ds = NewProject();
            Assert.True(Rights.can(0, Rights.user_edit, ds));    // level 0: everything
            Assert.True(Rights.can(1, Rights.user_edit, ds));
            Assert.False(Rights.can(2, Rights.user_edit, ds));
            Assert.True(Rights.can(3, Rights.plant_edit, ds));
            Assert.False(Rights.can(4, Rights.plant_edit, ds));
            Assert.True(Rights.can(5, Rights.logging, ds));
            Assert.False(Rights.can(6, Rights.logging, ds));     // no such level
            Assert.False(Rights.can(1, 99, ds));                 // no such right
        }
    }
}
