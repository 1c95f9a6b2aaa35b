namespace tcu_udp
{
  partial class FormOptionUDP
  {
    private void InitializeComponentUDP()
    {
      this.gb_srec = new System.Windows.Forms.GroupBox();
      this.txt_srec_filename = new System.Windows.Forms.TextBox();
      this.btn_srec_file = new System.Windows.Forms.Button();
      this.lbl_ora = new System.Windows.Forms.Label();
      this.num_ora = new System.Windows.Forms.NumericUpDown();
      this.lbl_extended = new System.Windows.Forms.Label();
      this.num_extended = new System.Windows.Forms.NumericUpDown();
      ((System.ComponentModel.ISupportInitialize)(this.num_ora)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.num_extended)).BeginInit();
      this.gb_srec.SuspendLayout();
      this.SuspendLayout();
      // 
      // gb_srec
      // 
      this.gb_srec.Controls.Add(this.txt_srec_filename);
      this.gb_srec.Controls.Add(this.btn_srec_file);
      this.gb_srec.Controls.Add(this.lbl_ora);
      this.gb_srec.Controls.Add(this.num_ora);
      this.gb_srec.Controls.Add(this.lbl_extended);
      this.gb_srec.Controls.Add(this.num_extended);
      this.gb_srec.Location = new System.Drawing.Point(12, 271);
      this.gb_srec.Name = "gb_srec";
      this.gb_srec.Size = new System.Drawing.Size(608, 75);
      this.gb_srec.TabIndex = 40;
      this.gb_srec.TabStop = false;
      this.gb_srec.Text = "Firmware-Datei (ASCII)";
      // 
      // txt_srec_filename
      // 
      this.txt_srec_filename.Location = new System.Drawing.Point(15, 20);
      this.txt_srec_filename.Name = "txt_srec_filename";
      this.txt_srec_filename.ReadOnly = true;
      this.txt_srec_filename.Size = new System.Drawing.Size(545, 20);
      this.txt_srec_filename.TabIndex = 41;
      // 
      // btn_srec_file
      // 
      this.btn_srec_file.Location = new System.Drawing.Point(566, 18);
      this.btn_srec_file.Name = "btn_srec_file";
      this.btn_srec_file.Size = new System.Drawing.Size(30, 23);
      this.btn_srec_file.TabIndex = 42;
      this.btn_srec_file.Text = "...";
      this.btn_srec_file.UseVisualStyleBackColor = true;
      this.btn_srec_file.Click += new System.EventHandler(this.btn_srec_file_Click);
      // 
      // lbl_ora
      // 
      this.lbl_ora.AutoSize = true;
      this.lbl_ora.Location = new System.Drawing.Point(12, 48);
      this.lbl_ora.Name = "lbl_ora";
      this.lbl_ora.Size = new System.Drawing.Size(60, 13);
      this.lbl_ora.Text = "ora";
      // 
      // num_ora
      // 
      this.num_ora.Location = new System.Drawing.Point(75, 45);
      this.num_ora.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
      this.num_ora.Name = "num_ora";
      this.num_ora.Size = new System.Drawing.Size(60, 20);
      this.num_ora.TabIndex = 43;
      this.num_ora.ValueChanged += new System.EventHandler(this.num_ora_ValueChanged);
      // 
      // lbl_extended
      // 
      this.lbl_extended.AutoSize = true;
      this.lbl_extended.Location = new System.Drawing.Point(160, 48);
      this.lbl_extended.Name = "lbl_extended";
      this.lbl_extended.Size = new System.Drawing.Size(60, 13);
      this.lbl_extended.Text = "extended";
      // 
      // num_extended
      // 
      this.num_extended.Location = new System.Drawing.Point(225, 45);
      this.num_extended.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
      this.num_extended.Name = "num_extended";
      this.num_extended.Size = new System.Drawing.Size(60, 20);
      this.num_extended.TabIndex = 44;
      this.num_extended.ValueChanged += new System.EventHandler(this.num_extended_ValueChanged);
      // 
      // FormOptionUDP
      // 
      this.ClientSize = new System.Drawing.Size(632, 356);
      this.Controls.Add(this.gb_srec);
      this.Name = "FormOptionUDP";
      ((System.ComponentModel.ISupportInitialize)(this.num_ora)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.num_extended)).EndInit();
      this.gb_srec.ResumeLayout(false);
      this.gb_srec.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.GroupBox gb_srec;
    public System.Windows.Forms.TextBox txt_srec_filename;
    private System.Windows.Forms.Button btn_srec_file;
    private System.Windows.Forms.Label lbl_ora;
    private System.Windows.Forms.NumericUpDown num_ora;
    private System.Windows.Forms.Label lbl_extended;
    private System.Windows.Forms.NumericUpDown num_extended;
  }
}
