using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using tcu_log;

namespace tcu_udp
{
  /// <summary>
  /// Dialog Einstellungen of the configurator: tcu_log's options (adapter, UDP ports, MAC filter,
  /// DHCP) plus the firmware file for the update and the test-bench values (ora, extended).
  /// </summary>
  public partial class FormOptionUDP : FormOptionsLog
  {
    public FormOptionUDP(CParams pars, string header) : base(pars, header)
    {
      InitializeComponentUDP();
      txt_srec_filename.Text = pars.row.srecFile;
      txt_srec_filename.BackColor = File.Exists(pars.row.srecFile) ? Color.Green : Color.Gray;
      num_ora.Value = Math.Max(num_ora.Minimum, Math.Min(num_ora.Maximum, pars.row.ora));
      num_extended.Value = Math.Max(num_extended.Minimum, Math.Min(num_extended.Maximum, pars.row.extended));
      dravivio.CLang.setLang(dravivio.CLang.language, this, Name + "_");
    }

    private void btn_srec_file_Click(object sender, EventArgs e)
    {
      OpenFileDialog dlg = new OpenFileDialog();
      dlg.Filter = "Firmware (*.hex;*.s19;*.srec;*.mot)|*.hex;*.s19;*.srec;*.mot|*.*|*.*";
      if (dlg.ShowDialog() != DialogResult.OK) return;
      setSrecFile(dlg.FileName);
    }

    /// <summary>A new firmware file: TCUCfgMain.loadOptions reads it when the dialog is closed.</summary>
    public void setSrecFile(string fileName)
    {
      pars.row.srecFile = fileName;
      pars.outList.Clear();
      pars.srecError = "";
      txt_srec_filename.Text = fileName;
      txt_srec_filename.BackColor = File.Exists(fileName) ? Color.Green : Color.Gray;
    }

    private void num_ora_ValueChanged(object sender, EventArgs e)
    {
      pars.row.ora = (int)num_ora.Value;
    }

    private void num_extended_ValueChanged(object sender, EventArgs e)
    {
      pars.row.extended = (int)num_extended.Value;
    }
  }
}
