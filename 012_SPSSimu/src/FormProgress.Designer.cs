using System.Drawing;
using System.Windows.Forms;

namespace SPS_Simu {
  partial class FormProgress {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProgress));
      this.lbl_text1 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.pb = new System.Windows.Forms.ProgressBar();
      this.btn_abbrechen = new System.Windows.Forms.Button();
      this.lbl_text2 = new System.Windows.Forms.Label();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // lbl_text1
      // 
      this.lbl_text1.Location = new System.Drawing.Point(3, 9);
      this.lbl_text1.Name = "lbl_text1";
      this.lbl_text1.Size = new System.Drawing.Size(252, 46);
      this.lbl_text1.TabIndex = 14;
      this.lbl_text1.Text = " ";
      this.lbl_text1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.pb);
      this.panel1.Controls.Add(this.lbl_text1);
      this.panel1.Location = new System.Drawing.Point(12, 12);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(260, 86);
      this.panel1.TabIndex = 12;
      // 
      // pb
      // 
      this.pb.Location = new System.Drawing.Point(3, 58);
      this.pb.Name = "pb";
      this.pb.Size = new System.Drawing.Size(252, 23);
      this.pb.Step = 1;
      this.pb.TabIndex = 14;
      // 
      // btn_abbrechen
      // 
      this.btn_abbrechen.Location = new System.Drawing.Point(92, 128);
      this.btn_abbrechen.Name = "btn_abbrechen";
      this.btn_abbrechen.Size = new System.Drawing.Size(100, 30);
      this.btn_abbrechen.TabIndex = 13;
      this.btn_abbrechen.Text = "Beenden";
      this.btn_abbrechen.UseVisualStyleBackColor = true;
      this.btn_abbrechen.Click += new System.EventHandler(this.btn_abbrechen_Click);
      // 
      // lbl_text2
      // 
      this.lbl_text2.Location = new System.Drawing.Point(12, 101);
      this.lbl_text2.Name = "lbl_text2";
      this.lbl_text2.Size = new System.Drawing.Size(260, 24);
      this.lbl_text2.TabIndex = 15;
      this.lbl_text2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // FormProgress
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(284, 166);
      this.ControlBox = false;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.lbl_text2);
      this.Controls.Add(this.btn_abbrechen);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "FormProgress";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Import";
      this.TopMost = true;
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    public Label lbl_text1;
    private Panel panel1;
    public ProgressBar pb;
    public Button btn_abbrechen;
    public Label lbl_text2;
  }
}
