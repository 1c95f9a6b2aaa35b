/*
 * Shows import progress with a stop button; the caller reads DialogResult to learn whether the
 * user aborted.
 */
using System;
using System.Windows.Forms;

using dravivio;

namespace tcu_log
  {
  public partial class FormProgress : Form
    {
    public FormProgress(int maxSteps, bool continuing)
      {
      InitializeComponent();
      // OK is the default, so any close other than the button reports success.
      DialogResult = DialogResult.OK;
      pb.Maximum = maxSteps;

      // Marquee style ignores Maximum and only shows ongoing activity.
      if(continuing)
        pb.Style = ProgressBarStyle.Marquee;

      lbl_text2.Text = CLang.getCaptionStrings("FormProgress_lbl_text2");
      btn_abbrechen.Text = CLang.getCaptionStrings("FormProgress_btn_abbrechen");
      }

    private void btn_abbrechen_Click(object sender, EventArgs e)
      {
      DialogResult = DialogResult.Abort;
      Close();
      }
    }
  }
