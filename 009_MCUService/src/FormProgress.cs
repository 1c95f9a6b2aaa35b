using System.Windows.Forms;

namespace MCUService
{
    /// <summary>
    /// Progress window of the service install: a text line and a bar of maxSteps steps.
    /// </summary>
    public class FormProgress : Form
    {
        public Label lbl_text1;
        public ProgressBar pb;

        public FormProgress(int maxSteps)
        {
            lbl_text1 = new Label { Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(260, 23) };
            pb = new ProgressBar { Location = new System.Drawing.Point(12, 40), Size = new System.Drawing.Size(260, 23), Maximum = maxSteps, Step = 1 };
            ClientSize = new System.Drawing.Size(284, 75);
            Controls.Add(lbl_text1);
            Controls.Add(pb);
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
        }
    }
}
