namespace tcu_log
  {
  partial class FormProgress
    {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
      {
      if(disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
      }

    private void InitializeComponent()
      {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProgress));
      this.btn_abbrechen = new System.Windows.Forms.Button();
      this.lbl_text1 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.lbl_text2 = new System.Windows.Forms.Label();
      this.pb = new System.Windows.Forms.ProgressBar();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // btn_abbrechen
      // 
      this.btn_abbrechen.Location = new System.Drawing.Point(92, 111);
      this.btn_abbrechen.Name = "btn_abbrechen";
      this.btn_abbrechen.Size = new System.Drawing.Size(100, 40);
      this.btn_abbrechen.TabIndex = 13;
      this.btn_abbrechen.Text = "Beenden";
      this.btn_abbrechen.UseVisualStyleBackColor = true;
      this.btn_abbrechen.Click += new System.EventHandler(this.btn_abbrechen_Click);
      // 
      // lbl_text1
      // 
      this.lbl_text1.AutoSize = true;
      this.lbl_text1.Location = new System.Drawing.Point(131, 4);
      this.lbl_text1.Name = "lbl_text1";
      this.lbl_text1.Size = new System.Drawing.Size(10, 13);
      this.lbl_text1.TabIndex = 14;
      this.lbl_text1.Text = " ";
      this.lbl_text1.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.lbl_text1);
      this.panel1.Controls.Add(this.lbl_text2);
      this.panel1.Location = new System.Drawing.Point(12, 12);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(260, 62);
      this.panel1.TabIndex = 12;
      // 
      // lbl_text2
      // 
      this.lbl_text2.Location = new System.Drawing.Point(53, 4);
      this.lbl_text2.Name = "lbl_text2";
      this.lbl_text2.Size = new System.Drawing.Size(78, 52);
      this.lbl_text2.TabIndex = 15;
      this.lbl_text2.Text = "Einträge:\r\nEinträge/Sek.:\r\nBytes:\r\nBytes/Sek.:";
      // 
      // pb
      // 
      this.pb.Location = new System.Drawing.Point(12, 81);
      this.pb.Name = "pb";
      this.pb.Size = new System.Drawing.Size(260, 23);
      this.pb.Step = 1;
      this.pb.TabIndex = 14;
      // 
      // FormProgress
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(284, 156);
      this.ControlBox = false;
      this.Controls.Add(this.pb);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.btn_abbrechen);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "FormProgress";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Import";
      this.TopMost = true;
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
      }

    public System.Windows.Forms.Label lbl_text1;
    private System.Windows.Forms.Panel panel1;
    public System.Windows.Forms.ProgressBar pb;
    public System.Windows.Forms.Button btn_abbrechen;
    public System.Windows.Forms.Label lbl_text2;
    }
  }
