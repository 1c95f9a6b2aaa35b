namespace rentaLin
{
    partial class FormVehicleInspect
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_veh = new System.Windows.Forms.Label();
            this.ton = new System.Windows.Forms.Timer(this.components);
            this.num_veh = new System.Windows.Forms.TextBox();
            this.lbl_pos_not_changed = new System.Windows.Forms.Label();
            this.lbl_d_changed = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Vehicle no.";
            // 
            // lbl_veh
            // 
            this.lbl_veh.AutoSize = true;
            this.lbl_veh.Location = new System.Drawing.Point(8, 59);
            this.lbl_veh.Name = "lbl_veh";
            this.lbl_veh.Size = new System.Drawing.Size(86, 13);
            this.lbl_veh.TabIndex = 1;
            this.lbl_veh.Text = "no vehicle found";
            // 
            // ton
            // 
            this.ton.Enabled = true;
            this.ton.Interval = 50;
            this.ton.Tick += new System.EventHandler(this.ton_Tick);
            // 
            // num_veh
            // 
            this.num_veh.Location = new System.Drawing.Point(74, 11);
            this.num_veh.Name = "num_veh";
            this.num_veh.Size = new System.Drawing.Size(81, 20);
            this.num_veh.TabIndex = 2;
            this.num_veh.Text = "31";
            // 
            // lbl_pos_not_changed
            // 
            this.lbl_pos_not_changed.AutoSize = true;
            this.lbl_pos_not_changed.Location = new System.Drawing.Point(8, 258);
            this.lbl_pos_not_changed.Name = "lbl_pos_not_changed";
            this.lbl_pos_not_changed.Size = new System.Drawing.Size(82, 13);
            this.lbl_pos_not_changed.TabIndex = 1;
            this.lbl_pos_not_changed.Text = "Position halt at: ";
            // 
            // lbl_d_changed
            // 
            this.lbl_d_changed.AutoSize = true;
            this.lbl_d_changed.Location = new System.Drawing.Point(12, 284);
            this.lbl_d_changed.Name = "lbl_d_changed";
            this.lbl_d_changed.Size = new System.Drawing.Size(85, 13);
            this.lbl_d_changed.TabIndex = 1;
            this.lbl_d_changed.Text = "D 0x02 deleted: ";
            // 
            // FormVehicleInspect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(261, 309);
            this.Controls.Add(this.num_veh);
            this.Controls.Add(this.lbl_d_changed);
            this.Controls.Add(this.lbl_pos_not_changed);
            this.Controls.Add(this.lbl_veh);
            this.Controls.Add(this.label1);
            this.Name = "FormVehicleInspect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_veh;
        private System.Windows.Forms.Timer ton;
        private System.Windows.Forms.TextBox num_veh;
        private System.Windows.Forms.Label lbl_pos_not_changed;
        private System.Windows.Forms.Label lbl_d_changed;
    }
}
