/*
 * Progress dialog whose result stays OK unless its button closes it; continuing runs show a
 * marquee bar instead of counted steps.
 */
using System;
using System.Windows.Forms;
using dravivio;

namespace SPS_Simu {
  public partial class FormProgress : Form {
    public FormProgress(int maxSteps, bool continuing, string server) {
      InitializeComponent();
      this.DialogResult = DialogResult.OK;
      this.pb.Maximum = maxSteps;
      if (continuing) {
        pb.Style = ProgressBarStyle.Marquee;
      }
      lbl_text1.Text = CLang.getCaptionStrings("SPS_Simu_progress", server);

    }

    private void btn_abbrechen_Click(object sender, EventArgs e) {
      // Set before Close, replacing the constructor's OK, so the caller sees Abort.
      this.DialogResult = DialogResult.Abort;
      this.Close();
    }
  }
}
