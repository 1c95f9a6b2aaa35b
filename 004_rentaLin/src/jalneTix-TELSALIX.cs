/*
 * Three Windows Forms dialogs. FormPrjKey reads the project key from the controller variable over
 * the AdsConnection. It asks for the current controller key only when that key differs from
 * pars.project_key and is nonzero. It then writes a twice-entered new key to both the controller
 * and pars. FormLoginDlg offers the BNAME values of a DataTable and hands the chosen name and
 * typed password back through public fields. FormDxfMatchTCU lists parts from per-TCU lists in a
 * grid and moves each part whose "neue TCU" cell was edited into the target list, giving it a
 * fresh id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Data;

using SPS_Simu;
using altadex;


namespace rentaLin
{
    public class FormPrjKey : Form
    {		
		private ConsoleWrite consoleWrite;
		private AdsConnection ads;
		dravivio.S_params pars;
		ushort code_mcu;
		
		#region Constructor Destructor
		public FormPrjKey(AdsConnection ads, ConsoleWrite consoleWrite, dravivio.S_params pars)
		{
			InitializeComponent();
			DialogResult = DialogResult.Cancel;
			this.ads = ads;
			this.consoleWrite = consoleWrite;
			this.pars = pars;
			// compare_codes also stores the controller key in code_mcu, which btnOK_Click later
			// checks against. If the read fails, code_mcu keeps its default of 0, compare_codes
			// returns false, and the field is enabled.
			mask_code_mcu.Enabled = ! compare_codes();
			dravivio.CLang.changeCaptions(this, this.Name + "_");
		}
		#endregion
		
		#region Events
		void btnOK_Click(object sender, EventArgs e)
		{
			// Only enforced while the field is enabled. For example, with controller key 1234 and
			// pars.project_key 5678, the user must type 1234 here.
			if(code_mcu != DataConverter.parse2short(mask_code_mcu.Text) && mask_code_mcu.Enabled ){
				dravivio.CLang.MsgDlg("dlg_0037", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			// Compares the raw masked texts, so both entries must match character for character
			// before anything is written.
			if(mask_code_1.Text != mask_code_2.Text){
				dravivio.CLang.MsgDlg("dlg_0038", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			
			// An exception from either the read or the write skips the remaining steps, leaves
			// DialogResult at Cancel and logs the message in red.
			try {
				// test if key in Iec is in locations list
				ads.getValue("GVL.act_params.project_key", typeof(ushort));
				
				ads.writeValue("GVL.act_params.project_key", DataConverter.parse2ushort(mask_code_1.Text));
				// pars is updated only after the controller write returned without throwing, so
				// both keep the same value.
				pars.project_key = DataConverter.parse2ushort(mask_code_1.Text);
				DialogResult = DialogResult.OK;
			} catch (Exception ex) {
				consoleWrite("msg_0000", new string[] { ex.Message + " cid=0x0101" }, Color.Red, true, true);
			}
			// Reached after success and after a logged error, so the dialog closes either way and
			// the caller tells the cases apart by DialogResult.
			Close();
		}
		
		/// <summary>
		/// Returns true when the controller key equals pars.project_key or is 0. Any exception is
		/// swallowed and yields false.
		/// </summary>
		public bool compare_codes(){
			bool compare = false;
			try {
				code_mcu = (ushort)ads.getValue("GVL.act_params.project_key", typeof(ushort));
				compare = 	pars.project_key == code_mcu || code_mcu == 0 ;
			} catch {
			}
			
			return compare;
		}
		
		void btn_cancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		
		void FormPrjKey_MouseUp(object sender, MouseEventArgs e)
		{
			// Alt plus right-click prints the component list with the same name prefix that
			// changeCaptions uses for translations.
			if((Control.ModifierKeys & Keys.Alt) != Keys.Alt) return;
			if(e.Button == MouseButtons.Right) {
				Console.WriteLine(dravivio.CLang.listComponents(this, this.Name + "_"));
			}
		}
		
		// Optisches Element
		#region Designer Code
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Label lbl_code_2;
        private UserDataSet dbDataSet;
		private System.Windows.Forms.Label lbl_code_1;
		private System.Windows.Forms.MaskedTextBox mask_code_1;
		private System.Windows.Forms.MaskedTextBox mask_code_2;
		private System.Windows.Forms.MaskedTextBox mask_code_mcu;
		private System.Windows.Forms.Label lbl_code_in_mcu;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrjKey));
			this.btnOK = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.lbl_code_2 = new System.Windows.Forms.Label();
			this.lbl_code_1 = new System.Windows.Forms.Label();
			this.dbDataSet = new UserDataSet();
			this.mask_code_1 = new System.Windows.Forms.MaskedTextBox();
			this.mask_code_2 = new System.Windows.Forms.MaskedTextBox();
			this.mask_code_mcu = new System.Windows.Forms.MaskedTextBox();
			this.lbl_code_in_mcu = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dbDataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Image = global::rentaLin.Properties.Resources.checkmark_icon_24;
			this.btnOK.Location = new System.Drawing.Point(146, 111);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(32, 32);
			this.btnOK.TabIndex = 3;
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Image = global::rentaLin.Properties.Resources.cancel_icon_24;
			this.btn_cancel.Location = new System.Drawing.Point(184, 111);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(32, 32);
			this.btn_cancel.TabIndex = 4;
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
			// 
			// lbl_code_2
			// 
			this.lbl_code_2.AutoSize = true;
			this.lbl_code_2.Location = new System.Drawing.Point(9, 58);
			this.lbl_code_2.Name = "lbl_code_2";
			this.lbl_code_2.Size = new System.Drawing.Size(92, 13);
			this.lbl_code_2.TabIndex = 6;
			this.lbl_code_2.Text = "Code wiederholen";
			// 
			// lbl_code_1
			// 
			this.lbl_code_1.AutoSize = true;
			this.lbl_code_1.Location = new System.Drawing.Point(9, 12);
			this.lbl_code_1.Name = "lbl_code_1";
			this.lbl_code_1.Size = new System.Drawing.Size(64, 13);
			this.lbl_code_1.TabIndex = 8;
			this.lbl_code_1.Text = "Neuer Code";
			// 
			// dbDataSet
			// 
			this.dbDataSet.DataSetName = "dbDataSet";
			this.dbDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// mask_code_1
			// 
			this.mask_code_1.Location = new System.Drawing.Point(12, 28);
			this.mask_code_1.Mask = "0000";
			this.mask_code_1.Name = "mask_code_1";
			this.mask_code_1.PasswordChar = '*';
			this.mask_code_1.Size = new System.Drawing.Size(100, 20);
			this.mask_code_1.TabIndex = 0;
			// 
			// mask_code_2
			// 
			this.mask_code_2.Location = new System.Drawing.Point(12, 73);
			this.mask_code_2.Mask = "0000";
			this.mask_code_2.Name = "mask_code_2";
			this.mask_code_2.PasswordChar = '*';
			this.mask_code_2.Size = new System.Drawing.Size(100, 20);
			this.mask_code_2.TabIndex = 1;
			// 
			// mask_code_mcu
			// 
			this.mask_code_mcu.Location = new System.Drawing.Point(12, 118);
			this.mask_code_mcu.Mask = "0000";
			this.mask_code_mcu.Name = "mask_code_mcu";
			this.mask_code_mcu.PasswordChar = '*';
			this.mask_code_mcu.Size = new System.Drawing.Size(100, 20);
			this.mask_code_mcu.TabIndex = 2;
			// 
			// lbl_code_in_mcu
			// 
			this.lbl_code_in_mcu.AutoSize = true;
			this.lbl_code_in_mcu.Location = new System.Drawing.Point(9, 103);
			this.lbl_code_in_mcu.Name = "lbl_code_in_mcu";
			this.lbl_code_in_mcu.Size = new System.Drawing.Size(70, 13);
			this.lbl_code_in_mcu.TabIndex = 11;
			this.lbl_code_in_mcu.Text = "Code in MCU";
			// 
			// FormPrjKey
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(228, 150);
			this.ControlBox = false;
			this.Controls.Add(this.mask_code_mcu);
			this.Controls.Add(this.lbl_code_in_mcu);
			this.Controls.Add(this.mask_code_2);
			this.Controls.Add(this.mask_code_1);
			this.Controls.Add(this.lbl_code_1);
			this.Controls.Add(this.lbl_code_2);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btnOK);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormPrjKey";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Projektschlüssel setzen";
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormPrjKey_MouseUp);
			((System.ComponentModel.ISupportInitialize)(this.dbDataSet)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#endregion
	}
	
	public class FormLoginDlg : Form
	{
		/// <summary>
		/// The results read by the caller after OK. On cancel, bname keeps the constructor's
		/// userName and bpw stays null.
		/// </summary>
		public string bname;
		public string bpw;
		private DataTable benTab;
		
		public FormLoginDlg(string userName, DataTable benTable)
		{
			InitializeComponent();
			benTab = benTable;
			bname = userName;
			cb_name.Text = userName;
			tb_pw.Text = "";
			dravivio.CLang.changeCaptions(this, this.Name + "_");
		}
		
		void btnOK_Click(object sender, EventArgs e)
		{
			bpw = tb_pw.Text;
			bname = cb_name.Text;
			DialogResult = DialogResult.OK;
			Close();
		}
		
		#region Optisches Element
		
		#region Designer Code
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox tb_pw;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Label lbl_user_name;
		private System.Windows.Forms.Label lbl_pw;
		private System.Windows.Forms.ComboBox cb_name;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLoginDlg));
			this.tb_pw = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.lbl_user_name = new System.Windows.Forms.Label();
			this.lbl_pw = new System.Windows.Forms.Label();
			this.cb_name = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// tb_pw
			// 
			this.tb_pw.Location = new System.Drawing.Point(11, 71);
			this.tb_pw.Name = "tb_pw";
			this.tb_pw.PasswordChar = '*';
			this.tb_pw.Size = new System.Drawing.Size(182, 20);
			this.tb_pw.TabIndex = 2;
			this.tb_pw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.on_keydown);
			// 
			// btnOK
			// 
			this.btnOK.Image = global::rentaLin.Properties.Resources.checkmark_icon_24;
			this.btnOK.Location = new System.Drawing.Point(120, 104);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(32, 32);
			this.btnOK.TabIndex = 3;
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Image = global::rentaLin.Properties.Resources.cancel_icon_24;
			this.btn_cancel.Location = new System.Drawing.Point(158, 104);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(32, 32);
			this.btn_cancel.TabIndex = 4;
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += new System.EventHandler(this.button2_Click);
			// 
			// lbl_user_name
			// 
			this.lbl_user_name.AutoSize = true;
			this.lbl_user_name.Location = new System.Drawing.Point(13, 7);
			this.lbl_user_name.Name = "lbl_user_name";
			this.lbl_user_name.Size = new System.Drawing.Size(75, 13);
			this.lbl_user_name.TabIndex = 5;
			this.lbl_user_name.Text = "Benutzername";
			// 
			// lbl_pw
			// 
			this.lbl_pw.AutoSize = true;
			this.lbl_pw.Location = new System.Drawing.Point(13, 55);
			this.lbl_pw.Name = "lbl_pw";
			this.lbl_pw.Size = new System.Drawing.Size(50, 13);
			this.lbl_pw.TabIndex = 5;
			this.lbl_pw.Text = "Passwort";
			// 
			// cb_name
			// 
			this.cb_name.FormattingEnabled = true;
			this.cb_name.Location = new System.Drawing.Point(12, 27);
			this.cb_name.Name = "cb_name";
			this.cb_name.Size = new System.Drawing.Size(181, 21);
			this.cb_name.TabIndex = 1;
			this.cb_name.SelectedValueChanged += new System.EventHandler(this.cb_name_SelectedValueChanged);
			this.cb_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.on_keydown);
			// 
			// FormLoginDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(204, 145);
			this.Controls.Add(this.cb_name);
			this.Controls.Add(this.lbl_pw);
			this.Controls.Add(this.lbl_user_name);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tb_pw);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormLoginDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Login";
			this.Load += new System.EventHandler(this.FormLoginDlg_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormLoginDlg_MouseUp);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		void button2_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		
		void FormLoginDlg_Load(object sender, EventArgs e)
		{
			// Runs on Load, after the constructor has set cb_name.Text, so the preset name stays
			// as typed text whether or not it is among the items.
			foreach (DataRow dr in benTab.Rows) {
				cb_name.Items.Add(dr["BNAME"].ToString());
			}
		}
		
		void cb_name_SelectedValueChanged(object sender, EventArgs e)
		{
			// Single quotes are doubled so a name containing an apostrophe does not break the
			// DataTable filter expression.
			int anz = benTab.Select("BNAME = '" + cb_name.Text.Replace("'", "''") + "'").Length;
		}
		
		void on_keydown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return) {
				// Enter moves focus to the next tab-stop control, wrapping around. From the name
				// box it goes to the password (TabIndex 2), and from the password to the OK button
				// (TabIndex 3).
				SelectNextControl(((Control)sender), true, true, false, true);
			}
		}
		
		void FormLoginDlg_MouseUp(object sender, MouseEventArgs e)
		{
			if((Control.ModifierKeys & Keys.Alt) != Keys.Alt) return;
			if(e.Button == MouseButtons.Right) {
				Console.WriteLine(dravivio.CLang.listComponents(this, this.Name + "_"));
			}
			
		}
		#endregion
	}
	
	// FormDxfMatchTCU dient der manuellen Zuordnung von falsch bzw. nicht erkannten Segmenten
	public class FormDxfMatchTCU : Form
	{
		/// <summary>
		/// One list per TCU number from pars.tcu_min to pars.tcu_max, indexed by tcu minus
		/// pars.tcu_min.
		/// </summary>
		private List<C_part>[] tcu_parts;
		private dravivio.S_params pars;

		#region Constructor Destructor / Event Routines
		public FormDxfMatchTCU(List<C_part>[] tcu_parts, dravivio.S_params pars)
		{
			InitializeComponent();
			this.tcu_parts = tcu_parts;
			this.pars = pars;
		}
		
		void FormDxfMatchTCU_Load(object sender, EventArgs e)
		{
		}
		
		void reFillGrid()
		{
			// Clearing discards any "neue TCU" edits not yet applied by btn_resort_Click.
			grid.Rows.Clear();
			for (int tcu = pars.tcu_min; tcu <= pars.tcu_max; tcu++){
				foreach (var part in tcu_parts[tcu - pars.tcu_min])
				{
					if (part.myPosPts.Count == 0) continue;
					// With the filter on, only parts whose segment hundreds differ from the list
					// they sit in are shown. For example, segment 305 in the list for TCU 2 gives
					// 305/100 = 3 ≠ 2, so it becomes the row (305, 2, 3, id), with "neue TCU"
					// prefilled as 3.
					if ( ! check_only_wrong_segments.Checked || 
					    		(byte)(part.segment_number/100) != tcu) {
						grid.Rows.Add(part.segment_number, tcu, (byte)(part.segment_number/100), part.id);
					}
				}
			}
		}

		void check_only_wrong_segments_CheckedChanged(object sender, EventArgs e)
		{
			reFillGrid();
		}
		
		void btn_close_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		void btn_resort_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow line in grid.Rows) {
				// tcuOld is read-only and tcuNew is user-editable. Rows whose values are equal or
				// whose tcuNew falls outside tcu_min to tcu_max are left alone.
				int tcuOld = DataConverter.parse2int(line.Cells[this.tcuOld.Index].Value);
				int tcuNew = DataConverter.parse2int(line.Cells[this.tcuNew.Index].Value);
				if ( tcuOld == tcuNew ) continue;
				// sind die tcu innerhalb des Limits
				if (tcuNew < pars.tcu_min || tcuNew > pars.tcu_max) continue;
				int nid = DataConverter.parse2int(line.Cells[this.id.Index].Value);
				// The part is found by its hidden id in the old list, then moved from that list to
				// the new one.
				C_part destPart = tcu_parts[tcuOld - pars.tcu_min].Find(x => x.id == nid);
				tcu_parts[tcuOld - pars.tcu_min].Remove(destPart);
				tcu_parts[tcuNew - pars.tcu_min].Add(destPart);
				
				// Chooses the first id not yet used in the target list, starting at tcuNew*100+1.
				// For example, with tcuNew 3 and ids 301 and 302 already present, the part gets
				// 303.
				ushort minId = (ushort)(tcuNew*100 + 1);
				while(tcu_parts[tcuNew - pars.tcu_min].Find(x => x.id == minId) != null) minId++;
				
				destPart.id = minId;
				destPart.tcu_number_new = (byte)tcuNew;
			}
			// Redraws from the lists. With the filter on, moved parts whose segment hundreds now
			// match their TCU drop out of the grid.
			reFillGrid();
		}
		
		void FormDxfMatchTCU_Shown(object sender, EventArgs e)
		{
			// The grid is filled only once the form is shown, not in the constructor or Load.
			reFillGrid();
		}
		
		#endregion
		#region Generated Code
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDxfMatchTCU));
			this.grid = new System.Windows.Forms.DataGridView();
			this.check_only_wrong_segments = new System.Windows.Forms.CheckBox();
			this.btn_resort = new System.Windows.Forms.Button();
			this.btn_close = new System.Windows.Forms.Button();
			this.seg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tcuOld = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tcuNew = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AllowUserToOrderColumns = true;
			this.grid.AllowUserToResizeColumns = false;
			this.grid.AllowUserToResizeRows = false;
			this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.seg,
									this.tcuOld,
									this.tcuNew,
									this.id});
			this.grid.Location = new System.Drawing.Point(12, 35);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(254, 218);
			this.grid.TabIndex = 0;
			// 
			// check_only_wrong_segments
			// 
			this.check_only_wrong_segments.AutoSize = true;
			this.check_only_wrong_segments.Checked = true;
			this.check_only_wrong_segments.CheckState = System.Windows.Forms.CheckState.Checked;
			this.check_only_wrong_segments.Location = new System.Drawing.Point(12, 12);
			this.check_only_wrong_segments.Name = "check_only_wrong_segments";
			this.check_only_wrong_segments.Size = new System.Drawing.Size(181, 17);
			this.check_only_wrong_segments.TabIndex = 1;
			this.check_only_wrong_segments.Text = "Nur falsche Zuordnung anzeigen";
			this.check_only_wrong_segments.UseVisualStyleBackColor = true;
			this.check_only_wrong_segments.CheckedChanged += new System.EventHandler(this.check_only_wrong_segments_CheckedChanged);
			// 
			// btn_resort
			// 
			this.btn_resort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_resort.Location = new System.Drawing.Point(12, 263);
			this.btn_resort.Name = "btn_resort";
			this.btn_resort.Size = new System.Drawing.Size(100, 46);
			this.btn_resort.TabIndex = 2;
			this.btn_resort.Text = "Alle neu einsortieren";
			this.btn_resort.UseVisualStyleBackColor = true;
			this.btn_resort.Click += new System.EventHandler(this.btn_resort_Click);
			// 
			// btn_close
			// 
			this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_close.Location = new System.Drawing.Point(187, 263);
			this.btn_close.Name = "btn_close";
			this.btn_close.Size = new System.Drawing.Size(75, 46);
			this.btn_close.TabIndex = 2;
			this.btn_close.Text = "Schließen";
			this.btn_close.UseVisualStyleBackColor = true;
			this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
			// 
			// seg
			// 
			this.seg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.seg.HeaderText = "Segment";
			this.seg.Name = "seg";
			this.seg.ReadOnly = true;
			// 
			// tcuOld
			// 
			this.tcuOld.HeaderText = "alte TCU";
			this.tcuOld.Name = "tcuOld";
			this.tcuOld.ReadOnly = true;
			this.tcuOld.Width = 70;
			// 
			// tcuNew
			// 
			this.tcuNew.HeaderText = "neue TCU";
			this.tcuNew.Name = "tcuNew";
			this.tcuNew.Width = 70;
			// 
			// id
			// 
			this.id.HeaderText = "id";
			this.id.Name = "id";
			this.id.Visible = false;
			// 
			// FormDxfMatchTCU
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(274, 319);
			this.Controls.Add(this.btn_close);
			this.Controls.Add(this.btn_resort);
			this.Controls.Add(this.check_only_wrong_segments);
			this.Controls.Add(this.grid);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormDxfMatchTCU";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Zuordnung der Segmente";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.FormDxfMatchTCU_Load);
			this.Shown += new System.EventHandler(this.FormDxfMatchTCU_Shown);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView grid;
		private System.Windows.Forms.CheckBox check_only_wrong_segments;
		private System.Windows.Forms.Button btn_resort;
		private System.Windows.Forms.Button btn_close;
		private System.Windows.Forms.DataGridViewTextBoxColumn seg;
		private System.Windows.Forms.DataGridViewTextBoxColumn tcuOld;
		private System.Windows.Forms.DataGridViewTextBoxColumn tcuNew;
		private System.Windows.Forms.DataGridViewTextBoxColumn id;		
	}
}
