using System.Drawing;
using System.Windows.Forms;

namespace SPS_Simu
{
    partial class FormSPS
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menu_open = new ToolStripMenuItem();
            this.menu_save = new ToolStripMenuItem();
            this.menu_connect = new ToolStripMenuItem();
            this.menu_disconnect = new ToolStripMenuItem();
            this.menu_cycl_send = new ToolStripMenuItem();
            this.menu_acycl_send = new ToolStripMenuItem();
            this.menu_bits = new ToolStripMenuItem();
            this.menu_view_hexa = new ToolStripMenuItem();
            this.menu_simulation = new ToolStripMenuItem();
            this.menu_idm_mcu = new ToolStripMenuItem();
            this.menu_close = new ToolStripMenuItem();
            this.menu_view = new ToolStripMenuItem();
            this.txt_server = new ToolStripTextBox();
            this.menuStrip1 = new MenuStrip();
            this.toolStrip1 = new ToolStrip();
            this.lbl_server = new ToolStripLabel();
            this.grid_cycl_cmd_fz_nr = new DataGridViewTextBoxColumn();
            this.grid_cycl_cmd_fz_a = new DataGridViewTextBoxColumn();
            this.grid_cycl_cmd_fz_b = new DataGridViewTextBoxColumn();
            this.grid_cycl_cmd_fz_c = new DataGridViewTextBoxColumn();
            this.grid_cycl_cmd_fz_d = new DataGridViewTextBoxColumn();
            this.grid_cycl_cmd_fz = new DataGridView();
            this.grid_cycl_cmds_tcus_nr = new DataGridViewTextBoxColumn();
            this.grid_cycl_cmds_tcus_cmd = new DataGridViewTextBoxColumn();
            this.grid_cycl_cmds_tcus = new DataGridView();
            this.lbl_mcu_cmd = new Label();
            this.txt_mcu_cmd = new TextBox();
            this.lbl_block = new Label();
            this.txt_block = new TextBox();
            this.lbl_fz_commands = new Label();
            this.lbl_tcu_commands = new Label();
            this.btn_cycl_cmd_new = new Button();
            this.btn_cycl_cmd_delete = new Button();
            this.btn_cycl_send = new Button();
            this.check_cycl_send = new CheckBox();
            this.brp_cycl_cmds = new GroupBox();
            this.grid_cycl_status_fz_no = new DataGridViewTextBoxColumn();
            this.grid_cycl_status_fz_err = new DataGridViewTextBoxColumn();
            this.grid_cycl_status_fz_pos1 = new DataGridViewTextBoxColumn();
            this.grid_cycl_status_fz_posPt = new DataGridViewTextBoxColumn();
            this.grid_cycl_status_fz_tcu = new DataGridViewTextBoxColumn();
            this.grid_cycl_status_fz_pos2 = new DataGridViewTextBoxColumn();
            this.grid_cycl_status_fz_a = new DataGridViewTextBoxColumn();
            this.grid_cycl_status_fz_b = new DataGridViewTextBoxColumn();
            this.grid_cycl_status_fz_c = new DataGridViewTextBoxColumn();
            this.grid_cycl_status_fz_d = new DataGridViewTextBoxColumn();
            this.grid_cycl_status_fz = new DataGridView();
            this.grid_cycl_status_tcu_no = new DataGridViewTextBoxColumn();
            this.grid_cycl_status_tcu_status = new DataGridViewTextBoxColumn();
            this.grid_cycl_status_tcu_err = new DataGridViewTextBoxColumn();
            this.grid_cycl_status_tcu = new DataGridView();
            this.lbl_mcu_state = new Label();
            this.txt_mcu_status = new TextBox();
            this.lbl_mcu_error = new Label();
            this.txt_mcu_error = new TextBox();
            this.lbl_sfcs = new Label();
            this.txt_sfcs = new TextBox();
            this.lbl_veh_count = new Label();
            this.txt_veh_count = new TextBox();
            this.lbl_fz_state = new Label();
            this.lbl_tcu_states = new Label();
            this.lbl_missing_out_tcu = new Label();
            this.txt_missing_out_tcu = new TextBox();
            this.lbl_missing_in_tcu = new Label();
            this.txt_missing_in_tcu = new TextBox();
            this.lbl_missing_out_ek1100 = new Label();
            this.txt_missing_out_ek1100 = new TextBox();
            this.lbl_missing_in_ek1100 = new Label();
            this.txt_missing_in_ek1100 = new TextBox();
            this.grp_cycl_states = new GroupBox();
            this.txt_log = new TextBox();
            this.grid_acycl_cmd_job_id = new DataGridViewTextBoxColumn();
            this.grid_acycl_cmd_tcuno = new DataGridViewTextBoxColumn();
            this.grid_acycl_cmd_fzno = new DataGridViewTextBoxColumn();
            this.grid_acycl_cmd_getset = new DataGridViewTextBoxColumn();
            this.grid_acycl_cmd_idx = new DataGridViewTextBoxColumn();
            this.grid_acycl_cmd_len = new DataGridViewTextBoxColumn();
            this.grid_acycl_cmd = new DataGridView();
            this.lbl_data_acycl_cmd = new Label();
            this.txt_data_acycl_cmd = new TextBox();
            this.btn_add_acycl = new Button();
            this.btn_acycl_cmd_delete = new Button();
            this.btn_send_ac = new Button();
            this.grp_acycl_cmds = new GroupBox();
            this.grid_acycl_answers_job_id = new DataGridViewTextBoxColumn();
            this.grid_acycl_answers_tcu = new DataGridViewTextBoxColumn();
            this.grid_acycl_answers_fz_no = new DataGridViewTextBoxColumn();
            this.grid_acycl_answers_getset = new DataGridViewTextBoxColumn();
            this.grid_acycl_answers_idx = new DataGridViewTextBoxColumn();
            this.grid_acycl_answers_len = new DataGridViewTextBoxColumn();
            this.grid_acycl_answers_state = new DataGridViewTextBoxColumn();
            this.grid_acycl_answers_err = new DataGridViewTextBoxColumn();
            this.grid_acycl_answers = new DataGridView();
            this.lbl_data_acycl_rcv = new Label();
            this.txt_data_acycl_rcv = new TextBox();
            this.btn_acycl_answer_delete = new Button();
            this.grp_acycl_answers = new GroupBox();
            this.tab_cyclic = new TabPage();
            this.tab_acyclic = new TabPage();
            this.tabControl1 = new TabControl();
            this.ton_cycl = new Timer(this.components);
            this.ton_update = new Timer(this.components);
            this.SuspendLayout();
            // 
            // menu_open
            // 
            this.menu_open.Name = "menu_open";
            this.menu_open.Text = "Öffnen";
            this.menu_open.Click += new System.EventHandler(this.menu_open_Click);
            // 
            // menu_save
            // 
            this.menu_save.Name = "menu_save";
            this.menu_save.Text = "Speichern";
            this.menu_save.Click += new System.EventHandler(this.menu_save_Click);
            // 
            // menu_connect
            // 
            this.menu_connect.Name = "menu_connect";
            this.menu_connect.Text = "Verbinden";
            this.menu_connect.Click += new System.EventHandler(this.menu_connect_Click);
            // 
            // menu_disconnect
            // 
            this.menu_disconnect.Name = "menu_disconnect";
            this.menu_disconnect.Text = "Trennen";
            this.menu_disconnect.Click += new System.EventHandler(this.menu_disconnect_Click);
            // 
            // menu_cycl_send
            // 
            this.menu_cycl_send.Name = "menu_cycl_send";
            this.menu_cycl_send.Text = "Zyklisch senden";
            this.menu_cycl_send.Click += new System.EventHandler(this.menu_cycl_send_Click);
            this.menu_cycl_send.CheckOnClick = true;
            // 
            // menu_acycl_send
            // 
            this.menu_acycl_send.Name = "menu_acycl_send";
            this.menu_acycl_send.Text = "Azyklisch senden";
            this.menu_acycl_send.Click += new System.EventHandler(this.btn_send_ac_Click);
            // 
            // menu_bits
            // 
            this.menu_bits.Name = "menu_bits";
            this.menu_bits.Text = "Bits";
            this.menu_bits.Click += new System.EventHandler(this.menu_bits_Click);
            // 
            // menu_view_hexa
            // 
            this.menu_view_hexa.Name = "menu_view_hexa";
            this.menu_view_hexa.Text = "Hexadezimal";
            this.menu_view_hexa.Click += new System.EventHandler(this.menu_view_hexa_Click);
            this.menu_view_hexa.CheckOnClick = true;
            // 
            // menu_simulation
            // 
            this.menu_simulation.Name = "menu_simulation";
            this.menu_simulation.Text = "Simulation";
            this.menu_simulation.Click += new System.EventHandler(this.menu_simulation_Click);
            // 
            // menu_idm_mcu
            // 
            this.menu_idm_mcu.Name = "menu_idm_mcu";
            this.menu_idm_mcu.Text = "iDM-MCU";
            this.menu_idm_mcu.Click += new System.EventHandler(this.menu_idm_mcu_Click);
            // 
            // menu_close
            // 
            this.menu_close.Name = "menu_close";
            this.menu_close.Text = "Schließen";
            this.menu_close.Click += new System.EventHandler(this.menu_close_Click);
            // 
            // menu_view
            // 
            this.menu_view.Name = "menu_view";
            this.menu_view.Text = "Ansicht";
            this.menu_view.DropDownItems.AddRange(new ToolStripItem[] { this.menu_bits, this.menu_view_hexa });
            // 
            // txt_server
            // 
            this.txt_server.Name = "txt_server";
            this.txt_server.Size = new Size(110, 23);
            // 
            // lbl_server
            // 
            this.lbl_server.Name = "lbl_server";
            this.lbl_server.Text = "MCU";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.lbl_server, this.txt_server });
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.menu_open, this.menu_save, this.menu_connect, this.menu_disconnect, this.menu_cycl_send, this.menu_acycl_send, this.menu_view, this.menu_simulation, this.menu_idm_mcu, this.menu_close });
            // 
            // grid_cycl_cmd_fz_nr
            // 
            this.grid_cycl_cmd_fz_nr.DataPropertyName = "nr";
            this.grid_cycl_cmd_fz_nr.HeaderText = "Fz";
            this.grid_cycl_cmd_fz_nr.Name = "grid_cycl_cmd_fz_nr";
            this.grid_cycl_cmd_fz_nr.Width = 50;
            // 
            // grid_cycl_cmd_fz_a
            // 
            this.grid_cycl_cmd_fz_a.DataPropertyName = "a";
            this.grid_cycl_cmd_fz_a.HeaderText = "A";
            this.grid_cycl_cmd_fz_a.Name = "grid_cycl_cmd_fz_a";
            this.grid_cycl_cmd_fz_a.Width = 40;
            // 
            // grid_cycl_cmd_fz_b
            // 
            this.grid_cycl_cmd_fz_b.DataPropertyName = "b";
            this.grid_cycl_cmd_fz_b.HeaderText = "B";
            this.grid_cycl_cmd_fz_b.Name = "grid_cycl_cmd_fz_b";
            this.grid_cycl_cmd_fz_b.Width = 40;
            // 
            // grid_cycl_cmd_fz_c
            // 
            this.grid_cycl_cmd_fz_c.DataPropertyName = "c";
            this.grid_cycl_cmd_fz_c.HeaderText = "C";
            this.grid_cycl_cmd_fz_c.Name = "grid_cycl_cmd_fz_c";
            this.grid_cycl_cmd_fz_c.Width = 40;
            // 
            // grid_cycl_cmd_fz_d
            // 
            this.grid_cycl_cmd_fz_d.DataPropertyName = "d";
            this.grid_cycl_cmd_fz_d.HeaderText = "D";
            this.grid_cycl_cmd_fz_d.Name = "grid_cycl_cmd_fz_d";
            this.grid_cycl_cmd_fz_d.Width = 40;
            // 
            // grid_cycl_cmd_fz
            // 
            this.grid_cycl_cmd_fz.AllowUserToAddRows = false;
            this.grid_cycl_cmd_fz.AutoGenerateColumns = false;
            this.grid_cycl_cmd_fz.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_cycl_cmd_fz.Location = new Point(6, 64);
            this.grid_cycl_cmd_fz.Name = "grid_cycl_cmd_fz";
            this.grid_cycl_cmd_fz.Size = new Size(330, 200);
            this.grid_cycl_cmd_fz.RowHeadersWidth = 24;
            this.grid_cycl_cmd_fz.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.grid_cycl_cmd_fz.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grid_cycl_cmd_fz.MultiSelect = false;
            this.grid_cycl_cmd_fz.Columns.AddRange(new DataGridViewColumn[] { this.grid_cycl_cmd_fz_nr, this.grid_cycl_cmd_fz_a, this.grid_cycl_cmd_fz_b, this.grid_cycl_cmd_fz_c, this.grid_cycl_cmd_fz_d });
            this.grid_cycl_cmd_fz.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grid_CellMouseClick);
            // 
            // grid_cycl_cmds_tcus_nr
            // 
            this.grid_cycl_cmds_tcus_nr.DataPropertyName = "nr";
            this.grid_cycl_cmds_tcus_nr.HeaderText = "TCU";
            this.grid_cycl_cmds_tcus_nr.Name = "grid_cycl_cmds_tcus_nr";
            this.grid_cycl_cmds_tcus_nr.Width = 40;
            // 
            // grid_cycl_cmds_tcus_cmd
            // 
            this.grid_cycl_cmds_tcus_cmd.DataPropertyName = "a";
            this.grid_cycl_cmds_tcus_cmd.HeaderText = "Cmd";
            this.grid_cycl_cmds_tcus_cmd.Name = "grid_cycl_cmds_tcus_cmd";
            this.grid_cycl_cmds_tcus_cmd.Width = 40;
            // 
            // grid_cycl_cmds_tcus
            // 
            this.grid_cycl_cmds_tcus.AllowUserToAddRows = false;
            this.grid_cycl_cmds_tcus.AutoGenerateColumns = false;
            this.grid_cycl_cmds_tcus.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_cycl_cmds_tcus.Location = new Point(342, 64);
            this.grid_cycl_cmds_tcus.Name = "grid_cycl_cmds_tcus";
            this.grid_cycl_cmds_tcus.Size = new Size(120, 200);
            this.grid_cycl_cmds_tcus.RowHeadersWidth = 24;
            this.grid_cycl_cmds_tcus.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.grid_cycl_cmds_tcus.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grid_cycl_cmds_tcus.MultiSelect = false;
            this.grid_cycl_cmds_tcus.Columns.AddRange(new DataGridViewColumn[] { this.grid_cycl_cmds_tcus_nr, this.grid_cycl_cmds_tcus_cmd });
            this.grid_cycl_cmds_tcus.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grid_CellMouseClick);
            // 
            // lbl_mcu_cmd
            // 
            this.lbl_mcu_cmd.AutoSize = true;
            this.lbl_mcu_cmd.Location = new Point(6, 20);
            this.lbl_mcu_cmd.Name = "lbl_mcu_cmd";
            this.lbl_mcu_cmd.Text = "MCU Befehl";
            // 
            // txt_mcu_cmd
            // 
            this.txt_mcu_cmd.Location = new Point(90, 17);
            this.txt_mcu_cmd.Name = "txt_mcu_cmd";
            this.txt_mcu_cmd.Size = new Size(30, 20);
            this.txt_mcu_cmd.ReadOnly = true;
            // 
            // lbl_block
            // 
            this.lbl_block.AutoSize = true;
            this.lbl_block.Location = new Point(130, 20);
            this.lbl_block.Name = "lbl_block";
            this.lbl_block.Text = "Block";
            // 
            // txt_block
            // 
            this.txt_block.Location = new Point(175, 17);
            this.txt_block.Name = "txt_block";
            this.txt_block.Size = new Size(150, 20);
            // 
            // lbl_fz_commands
            // 
            this.lbl_fz_commands.AutoSize = true;
            this.lbl_fz_commands.Location = new Point(6, 46);
            this.lbl_fz_commands.Name = "lbl_fz_commands";
            this.lbl_fz_commands.Text = "Fahrzeuge";
            // 
            // lbl_tcu_commands
            // 
            this.lbl_tcu_commands.AutoSize = true;
            this.lbl_tcu_commands.Location = new Point(342, 46);
            this.lbl_tcu_commands.Name = "lbl_tcu_commands";
            this.lbl_tcu_commands.Text = "TCUs";
            // 
            // btn_cycl_cmd_new
            // 
            this.btn_cycl_cmd_new.Location = new Point(6, 270);
            this.btn_cycl_cmd_new.Name = "btn_cycl_cmd_new";
            this.btn_cycl_cmd_new.Size = new Size(75, 23);
            this.btn_cycl_cmd_new.Text = "Neu";
            this.btn_cycl_cmd_new.UseVisualStyleBackColor = true;
            this.btn_cycl_cmd_new.Click += new System.EventHandler(this.btn_cycl_cmd_new_Click);
            // 
            // btn_cycl_cmd_delete
            // 
            this.btn_cycl_cmd_delete.Location = new Point(87, 270);
            this.btn_cycl_cmd_delete.Name = "btn_cycl_cmd_delete";
            this.btn_cycl_cmd_delete.Size = new Size(75, 23);
            this.btn_cycl_cmd_delete.Text = "Löschen";
            this.btn_cycl_cmd_delete.UseVisualStyleBackColor = true;
            this.btn_cycl_cmd_delete.Click += new System.EventHandler(this.btn_cycl_cmd_delete_Click);
            // 
            // btn_cycl_send
            // 
            this.btn_cycl_send.Location = new Point(260, 270);
            this.btn_cycl_send.Name = "btn_cycl_send";
            this.btn_cycl_send.Size = new Size(75, 23);
            this.btn_cycl_send.Text = "Senden";
            this.btn_cycl_send.UseVisualStyleBackColor = true;
            this.btn_cycl_send.Click += new System.EventHandler(this.btn_cycl_send_Click);
            // 
            // check_cycl_send
            // 
            this.check_cycl_send.AutoSize = true;
            this.check_cycl_send.Location = new Point(342, 273);
            this.check_cycl_send.Name = "check_cycl_send";
            this.check_cycl_send.Text = "zyklisch";
            this.check_cycl_send.CheckedChanged += new System.EventHandler(this.check_cycl_send_CheckedChanged);
            // 
            // brp_cycl_cmds
            // 
            this.brp_cycl_cmds.Location = new Point(6, 6);
            this.brp_cycl_cmds.Name = "brp_cycl_cmds";
            this.brp_cycl_cmds.Size = new Size(470, 300);
            this.brp_cycl_cmds.Text = "Befehle";
            // 
            // grid_cycl_status_fz_no
            // 
            this.grid_cycl_status_fz_no.DataPropertyName = "nr";
            this.grid_cycl_status_fz_no.HeaderText = "Fz";
            this.grid_cycl_status_fz_no.Name = "grid_cycl_status_fz_no";
            this.grid_cycl_status_fz_no.Width = 50;
            // 
            // grid_cycl_status_fz_err
            // 
            this.grid_cycl_status_fz_err.DataPropertyName = "err";
            this.grid_cycl_status_fz_err.HeaderText = "Fehler";
            this.grid_cycl_status_fz_err.Name = "grid_cycl_status_fz_err";
            this.grid_cycl_status_fz_err.Width = 55;
            // 
            // grid_cycl_status_fz_pos1
            // 
            this.grid_cycl_status_fz_pos1.DataPropertyName = "pos1";
            this.grid_cycl_status_fz_pos1.HeaderText = "Pos1";
            this.grid_cycl_status_fz_pos1.Name = "grid_cycl_status_fz_pos1";
            this.grid_cycl_status_fz_pos1.Width = 60;
            // 
            // grid_cycl_status_fz_posPt
            // 
            this.grid_cycl_status_fz_posPt.DataPropertyName = "posPt";
            this.grid_cycl_status_fz_posPt.HeaderText = "PosPt";
            this.grid_cycl_status_fz_posPt.Name = "grid_cycl_status_fz_posPt";
            this.grid_cycl_status_fz_posPt.Width = 45;
            // 
            // grid_cycl_status_fz_tcu
            // 
            this.grid_cycl_status_fz_tcu.DataPropertyName = "tcu";
            this.grid_cycl_status_fz_tcu.HeaderText = "TCU";
            this.grid_cycl_status_fz_tcu.Name = "grid_cycl_status_fz_tcu";
            this.grid_cycl_status_fz_tcu.Width = 40;
            // 
            // grid_cycl_status_fz_pos2
            // 
            this.grid_cycl_status_fz_pos2.DataPropertyName = "pos2";
            this.grid_cycl_status_fz_pos2.HeaderText = "Pos2";
            this.grid_cycl_status_fz_pos2.Name = "grid_cycl_status_fz_pos2";
            this.grid_cycl_status_fz_pos2.Width = 50;
            // 
            // grid_cycl_status_fz_a
            // 
            this.grid_cycl_status_fz_a.DataPropertyName = "a";
            this.grid_cycl_status_fz_a.HeaderText = "A";
            this.grid_cycl_status_fz_a.Name = "grid_cycl_status_fz_a";
            this.grid_cycl_status_fz_a.Width = 40;
            // 
            // grid_cycl_status_fz_b
            // 
            this.grid_cycl_status_fz_b.DataPropertyName = "b";
            this.grid_cycl_status_fz_b.HeaderText = "B";
            this.grid_cycl_status_fz_b.Name = "grid_cycl_status_fz_b";
            this.grid_cycl_status_fz_b.Width = 40;
            // 
            // grid_cycl_status_fz_c
            // 
            this.grid_cycl_status_fz_c.DataPropertyName = "c";
            this.grid_cycl_status_fz_c.HeaderText = "C";
            this.grid_cycl_status_fz_c.Name = "grid_cycl_status_fz_c";
            this.grid_cycl_status_fz_c.Width = 40;
            // 
            // grid_cycl_status_fz_d
            // 
            this.grid_cycl_status_fz_d.DataPropertyName = "d";
            this.grid_cycl_status_fz_d.HeaderText = "D";
            this.grid_cycl_status_fz_d.Name = "grid_cycl_status_fz_d";
            this.grid_cycl_status_fz_d.Width = 40;
            // 
            // grid_cycl_status_fz
            // 
            this.grid_cycl_status_fz.AllowUserToAddRows = false;
            this.grid_cycl_status_fz.AutoGenerateColumns = false;
            this.grid_cycl_status_fz.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_cycl_status_fz.Location = new Point(6, 64);
            this.grid_cycl_status_fz.Name = "grid_cycl_status_fz";
            this.grid_cycl_status_fz.Size = new Size(520, 200);
            this.grid_cycl_status_fz.RowHeadersWidth = 24;
            this.grid_cycl_status_fz.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.grid_cycl_status_fz.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grid_cycl_status_fz.MultiSelect = false;
            this.grid_cycl_status_fz.Columns.AddRange(new DataGridViewColumn[] { this.grid_cycl_status_fz_no, this.grid_cycl_status_fz_err, this.grid_cycl_status_fz_pos1, this.grid_cycl_status_fz_posPt, this.grid_cycl_status_fz_tcu, this.grid_cycl_status_fz_pos2, this.grid_cycl_status_fz_a, this.grid_cycl_status_fz_b, this.grid_cycl_status_fz_c, this.grid_cycl_status_fz_d });
            this.grid_cycl_status_fz.ReadOnly = true;
            this.grid_cycl_status_fz.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grid_CellMouseClick);
            // 
            // grid_cycl_status_tcu_no
            // 
            this.grid_cycl_status_tcu_no.DataPropertyName = "nr";
            this.grid_cycl_status_tcu_no.HeaderText = "TCU";
            this.grid_cycl_status_tcu_no.Name = "grid_cycl_status_tcu_no";
            this.grid_cycl_status_tcu_no.Width = 40;
            // 
            // grid_cycl_status_tcu_status
            // 
            this.grid_cycl_status_tcu_status.DataPropertyName = "state";
            this.grid_cycl_status_tcu_status.HeaderText = "Status";
            this.grid_cycl_status_tcu_status.Name = "grid_cycl_status_tcu_status";
            this.grid_cycl_status_tcu_status.Width = 50;
            // 
            // grid_cycl_status_tcu_err
            // 
            this.grid_cycl_status_tcu_err.DataPropertyName = "err";
            this.grid_cycl_status_tcu_err.HeaderText = "Fehler";
            this.grid_cycl_status_tcu_err.Name = "grid_cycl_status_tcu_err";
            this.grid_cycl_status_tcu_err.Width = 50;
            // 
            // grid_cycl_status_tcu
            // 
            this.grid_cycl_status_tcu.AllowUserToAddRows = false;
            this.grid_cycl_status_tcu.AutoGenerateColumns = false;
            this.grid_cycl_status_tcu.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_cycl_status_tcu.Location = new Point(532, 64);
            this.grid_cycl_status_tcu.Name = "grid_cycl_status_tcu";
            this.grid_cycl_status_tcu.Size = new Size(170, 200);
            this.grid_cycl_status_tcu.RowHeadersWidth = 24;
            this.grid_cycl_status_tcu.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.grid_cycl_status_tcu.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grid_cycl_status_tcu.MultiSelect = false;
            this.grid_cycl_status_tcu.Columns.AddRange(new DataGridViewColumn[] { this.grid_cycl_status_tcu_no, this.grid_cycl_status_tcu_status, this.grid_cycl_status_tcu_err });
            this.grid_cycl_status_tcu.ReadOnly = true;
            this.grid_cycl_status_tcu.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grid_CellMouseClick);
            // 
            // lbl_mcu_state
            // 
            this.lbl_mcu_state.AutoSize = true;
            this.lbl_mcu_state.Location = new Point(6, 20);
            this.lbl_mcu_state.Name = "lbl_mcu_state";
            this.lbl_mcu_state.Text = "MCU Status";
            // 
            // txt_mcu_status
            // 
            this.txt_mcu_status.Location = new Point(76, 17);
            this.txt_mcu_status.Name = "txt_mcu_status";
            this.txt_mcu_status.Size = new Size(40, 20);
            this.txt_mcu_status.ReadOnly = true;
            // 
            // lbl_mcu_error
            // 
            this.lbl_mcu_error.AutoSize = true;
            this.lbl_mcu_error.Location = new Point(126, 20);
            this.lbl_mcu_error.Name = "lbl_mcu_error";
            this.lbl_mcu_error.Text = "Fehler";
            // 
            // txt_mcu_error
            // 
            this.txt_mcu_error.Location = new Point(196, 17);
            this.txt_mcu_error.Name = "txt_mcu_error";
            this.txt_mcu_error.Size = new Size(40, 20);
            this.txt_mcu_error.ReadOnly = true;
            // 
            // lbl_sfcs
            // 
            this.lbl_sfcs.AutoSize = true;
            this.lbl_sfcs.Location = new Point(246, 20);
            this.lbl_sfcs.Name = "lbl_sfcs";
            this.lbl_sfcs.Text = "FCS";
            // 
            // txt_sfcs
            // 
            this.txt_sfcs.Location = new Point(316, 17);
            this.txt_sfcs.Name = "txt_sfcs";
            this.txt_sfcs.Size = new Size(40, 20);
            this.txt_sfcs.ReadOnly = true;
            // 
            // lbl_veh_count
            // 
            this.lbl_veh_count.AutoSize = true;
            this.lbl_veh_count.Location = new Point(366, 20);
            this.lbl_veh_count.Name = "lbl_veh_count";
            this.lbl_veh_count.Text = "Fahrzeuge";
            // 
            // txt_veh_count
            // 
            this.txt_veh_count.Location = new Point(436, 17);
            this.txt_veh_count.Name = "txt_veh_count";
            this.txt_veh_count.Size = new Size(40, 20);
            this.txt_veh_count.ReadOnly = true;
            // 
            // lbl_fz_state
            // 
            this.lbl_fz_state.AutoSize = true;
            this.lbl_fz_state.Location = new Point(6, 46);
            this.lbl_fz_state.Name = "lbl_fz_state";
            this.lbl_fz_state.Text = "Fahrzeuge";
            // 
            // lbl_tcu_states
            // 
            this.lbl_tcu_states.AutoSize = true;
            this.lbl_tcu_states.Location = new Point(532, 46);
            this.lbl_tcu_states.Name = "lbl_tcu_states";
            this.lbl_tcu_states.Text = "TCUs";
            // 
            // lbl_missing_out_tcu
            // 
            this.lbl_missing_out_tcu.AutoSize = true;
            this.lbl_missing_out_tcu.Location = new Point(6, 273);
            this.lbl_missing_out_tcu.Name = "lbl_missing_out_tcu";
            this.lbl_missing_out_tcu.Text = "out_tcu";
            // 
            // txt_missing_out_tcu
            // 
            this.txt_missing_out_tcu.Location = new Point(86, 270);
            this.txt_missing_out_tcu.Name = "txt_missing_out_tcu";
            this.txt_missing_out_tcu.Size = new Size(40, 20);
            this.txt_missing_out_tcu.ReadOnly = true;
            // 
            // lbl_missing_in_tcu
            // 
            this.lbl_missing_in_tcu.AutoSize = true;
            this.lbl_missing_in_tcu.Location = new Point(136, 273);
            this.lbl_missing_in_tcu.Name = "lbl_missing_in_tcu";
            this.lbl_missing_in_tcu.Text = "in_tcu";
            // 
            // txt_missing_in_tcu
            // 
            this.txt_missing_in_tcu.Location = new Point(216, 270);
            this.txt_missing_in_tcu.Name = "txt_missing_in_tcu";
            this.txt_missing_in_tcu.Size = new Size(40, 20);
            this.txt_missing_in_tcu.ReadOnly = true;
            // 
            // lbl_missing_out_ek1100
            // 
            this.lbl_missing_out_ek1100.AutoSize = true;
            this.lbl_missing_out_ek1100.Location = new Point(266, 273);
            this.lbl_missing_out_ek1100.Name = "lbl_missing_out_ek1100";
            this.lbl_missing_out_ek1100.Text = "out_ek1100";
            // 
            // txt_missing_out_ek1100
            // 
            this.txt_missing_out_ek1100.Location = new Point(346, 270);
            this.txt_missing_out_ek1100.Name = "txt_missing_out_ek1100";
            this.txt_missing_out_ek1100.Size = new Size(40, 20);
            this.txt_missing_out_ek1100.ReadOnly = true;
            // 
            // lbl_missing_in_ek1100
            // 
            this.lbl_missing_in_ek1100.AutoSize = true;
            this.lbl_missing_in_ek1100.Location = new Point(396, 273);
            this.lbl_missing_in_ek1100.Name = "lbl_missing_in_ek1100";
            this.lbl_missing_in_ek1100.Text = "in_ek1100";
            // 
            // txt_missing_in_ek1100
            // 
            this.txt_missing_in_ek1100.Location = new Point(476, 270);
            this.txt_missing_in_ek1100.Name = "txt_missing_in_ek1100";
            this.txt_missing_in_ek1100.Size = new Size(40, 20);
            this.txt_missing_in_ek1100.ReadOnly = true;
            // 
            // grp_cycl_states
            // 
            this.grp_cycl_states.Location = new Point(482, 6);
            this.grp_cycl_states.Name = "grp_cycl_states";
            this.grp_cycl_states.Size = new Size(710, 300);
            this.grp_cycl_states.Text = "Status";
            // 
            // txt_log
            // 
            this.txt_log.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_log.Location = new Point(6, 312);
            this.txt_log.Multiline = true;
            this.txt_log.Name = "txt_log";
            this.txt_log.ReadOnly = true;
            this.txt_log.ScrollBars = ScrollBars.Vertical;
            this.txt_log.Size = new Size(1186, 150);
            // 
            // grid_acycl_cmd_job_id
            // 
            this.grid_acycl_cmd_job_id.DataPropertyName = "job_id";
            this.grid_acycl_cmd_job_id.HeaderText = "Job";
            this.grid_acycl_cmd_job_id.Name = "grid_acycl_cmd_job_id";
            this.grid_acycl_cmd_job_id.Width = 45;
            // 
            // grid_acycl_cmd_tcuno
            // 
            this.grid_acycl_cmd_tcuno.DataPropertyName = "tcu";
            this.grid_acycl_cmd_tcuno.HeaderText = "TCU";
            this.grid_acycl_cmd_tcuno.Name = "grid_acycl_cmd_tcuno";
            this.grid_acycl_cmd_tcuno.Width = 40;
            // 
            // grid_acycl_cmd_fzno
            // 
            this.grid_acycl_cmd_fzno.DataPropertyName = "fz_no";
            this.grid_acycl_cmd_fzno.HeaderText = "Fz";
            this.grid_acycl_cmd_fzno.Name = "grid_acycl_cmd_fzno";
            this.grid_acycl_cmd_fzno.Width = 50;
            // 
            // grid_acycl_cmd_getset
            // 
            this.grid_acycl_cmd_getset.DataPropertyName = "getset";
            this.grid_acycl_cmd_getset.HeaderText = "Get/Set";
            this.grid_acycl_cmd_getset.Name = "grid_acycl_cmd_getset";
            this.grid_acycl_cmd_getset.Width = 50;
            // 
            // grid_acycl_cmd_idx
            // 
            this.grid_acycl_cmd_idx.DataPropertyName = "idx";
            this.grid_acycl_cmd_idx.HeaderText = "Index";
            this.grid_acycl_cmd_idx.Name = "grid_acycl_cmd_idx";
            this.grid_acycl_cmd_idx.Width = 45;
            // 
            // grid_acycl_cmd_len
            // 
            this.grid_acycl_cmd_len.DataPropertyName = "len";
            this.grid_acycl_cmd_len.HeaderText = "Len";
            this.grid_acycl_cmd_len.Name = "grid_acycl_cmd_len";
            this.grid_acycl_cmd_len.Width = 40;
            // 
            // grid_acycl_cmd
            // 
            this.grid_acycl_cmd.AllowUserToAddRows = false;
            this.grid_acycl_cmd.AutoGenerateColumns = false;
            this.grid_acycl_cmd.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_acycl_cmd.Location = new Point(6, 20);
            this.grid_acycl_cmd.Name = "grid_acycl_cmd";
            this.grid_acycl_cmd.Size = new Size(330, 220);
            this.grid_acycl_cmd.RowHeadersWidth = 24;
            this.grid_acycl_cmd.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.grid_acycl_cmd.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grid_acycl_cmd.MultiSelect = false;
            this.grid_acycl_cmd.Columns.AddRange(new DataGridViewColumn[] { this.grid_acycl_cmd_job_id, this.grid_acycl_cmd_tcuno, this.grid_acycl_cmd_fzno, this.grid_acycl_cmd_getset, this.grid_acycl_cmd_idx, this.grid_acycl_cmd_len });
            this.grid_acycl_cmd.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grid_CellMouseClick);
            // 
            // lbl_data_acycl_cmd
            // 
            this.lbl_data_acycl_cmd.AutoSize = true;
            this.lbl_data_acycl_cmd.Location = new Point(6, 248);
            this.lbl_data_acycl_cmd.Name = "lbl_data_acycl_cmd";
            this.lbl_data_acycl_cmd.Text = "Daten";
            // 
            // txt_data_acycl_cmd
            // 
            this.txt_data_acycl_cmd.Location = new Point(60, 245);
            this.txt_data_acycl_cmd.Name = "txt_data_acycl_cmd";
            this.txt_data_acycl_cmd.Size = new Size(276, 20);
            // 
            // btn_add_acycl
            // 
            this.btn_add_acycl.Location = new Point(6, 272);
            this.btn_add_acycl.Name = "btn_add_acycl";
            this.btn_add_acycl.Size = new Size(75, 23);
            this.btn_add_acycl.Text = "Neu";
            this.btn_add_acycl.UseVisualStyleBackColor = true;
            this.btn_add_acycl.Click += new System.EventHandler(this.btn_add_acycl_Click);
            // 
            // btn_acycl_cmd_delete
            // 
            this.btn_acycl_cmd_delete.Location = new Point(87, 272);
            this.btn_acycl_cmd_delete.Name = "btn_acycl_cmd_delete";
            this.btn_acycl_cmd_delete.Size = new Size(75, 23);
            this.btn_acycl_cmd_delete.Text = "Löschen";
            this.btn_acycl_cmd_delete.UseVisualStyleBackColor = true;
            this.btn_acycl_cmd_delete.Click += new System.EventHandler(this.btn_acycl_cmd_delete_Click);
            // 
            // btn_send_ac
            // 
            this.btn_send_ac.Location = new Point(261, 272);
            this.btn_send_ac.Name = "btn_send_ac";
            this.btn_send_ac.Size = new Size(75, 23);
            this.btn_send_ac.Text = "Senden";
            this.btn_send_ac.UseVisualStyleBackColor = true;
            this.btn_send_ac.Click += new System.EventHandler(this.btn_send_ac_Click);
            // 
            // grp_acycl_cmds
            // 
            this.grp_acycl_cmds.Location = new Point(6, 6);
            this.grp_acycl_cmds.Name = "grp_acycl_cmds";
            this.grp_acycl_cmds.Size = new Size(345, 305);
            this.grp_acycl_cmds.Text = "Aufträge";
            // 
            // grid_acycl_answers_job_id
            // 
            this.grid_acycl_answers_job_id.DataPropertyName = "job_id";
            this.grid_acycl_answers_job_id.HeaderText = "Job";
            this.grid_acycl_answers_job_id.Name = "grid_acycl_answers_job_id";
            this.grid_acycl_answers_job_id.Width = 45;
            // 
            // grid_acycl_answers_tcu
            // 
            this.grid_acycl_answers_tcu.DataPropertyName = "tcu";
            this.grid_acycl_answers_tcu.HeaderText = "TCU";
            this.grid_acycl_answers_tcu.Name = "grid_acycl_answers_tcu";
            this.grid_acycl_answers_tcu.Width = 40;
            // 
            // grid_acycl_answers_fz_no
            // 
            this.grid_acycl_answers_fz_no.DataPropertyName = "fz_no";
            this.grid_acycl_answers_fz_no.HeaderText = "Fz";
            this.grid_acycl_answers_fz_no.Name = "grid_acycl_answers_fz_no";
            this.grid_acycl_answers_fz_no.Width = 50;
            // 
            // grid_acycl_answers_getset
            // 
            this.grid_acycl_answers_getset.DataPropertyName = "getset";
            this.grid_acycl_answers_getset.HeaderText = "Get/Set";
            this.grid_acycl_answers_getset.Name = "grid_acycl_answers_getset";
            this.grid_acycl_answers_getset.Width = 50;
            // 
            // grid_acycl_answers_idx
            // 
            this.grid_acycl_answers_idx.DataPropertyName = "idx";
            this.grid_acycl_answers_idx.HeaderText = "Index";
            this.grid_acycl_answers_idx.Name = "grid_acycl_answers_idx";
            this.grid_acycl_answers_idx.Width = 45;
            // 
            // grid_acycl_answers_len
            // 
            this.grid_acycl_answers_len.DataPropertyName = "len";
            this.grid_acycl_answers_len.HeaderText = "Len";
            this.grid_acycl_answers_len.Name = "grid_acycl_answers_len";
            this.grid_acycl_answers_len.Width = 40;
            // 
            // grid_acycl_answers_state
            // 
            this.grid_acycl_answers_state.DataPropertyName = "state";
            this.grid_acycl_answers_state.HeaderText = "Status";
            this.grid_acycl_answers_state.Name = "grid_acycl_answers_state";
            this.grid_acycl_answers_state.Width = 45;
            // 
            // grid_acycl_answers_err
            // 
            this.grid_acycl_answers_err.DataPropertyName = "err";
            this.grid_acycl_answers_err.HeaderText = "Fehler";
            this.grid_acycl_answers_err.Name = "grid_acycl_answers_err";
            this.grid_acycl_answers_err.Width = 45;
            // 
            // grid_acycl_answers
            // 
            this.grid_acycl_answers.AllowUserToAddRows = false;
            this.grid_acycl_answers.AutoGenerateColumns = false;
            this.grid_acycl_answers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_acycl_answers.Location = new Point(6, 20);
            this.grid_acycl_answers.Name = "grid_acycl_answers";
            this.grid_acycl_answers.Size = new Size(420, 220);
            this.grid_acycl_answers.RowHeadersWidth = 24;
            this.grid_acycl_answers.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.grid_acycl_answers.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grid_acycl_answers.MultiSelect = false;
            this.grid_acycl_answers.Columns.AddRange(new DataGridViewColumn[] { this.grid_acycl_answers_job_id, this.grid_acycl_answers_tcu, this.grid_acycl_answers_fz_no, this.grid_acycl_answers_getset, this.grid_acycl_answers_idx, this.grid_acycl_answers_len, this.grid_acycl_answers_state, this.grid_acycl_answers_err });
            this.grid_acycl_answers.ReadOnly = true;
            this.grid_acycl_answers.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grid_CellMouseClick);
            // 
            // lbl_data_acycl_rcv
            // 
            this.lbl_data_acycl_rcv.AutoSize = true;
            this.lbl_data_acycl_rcv.Location = new Point(6, 248);
            this.lbl_data_acycl_rcv.Name = "lbl_data_acycl_rcv";
            this.lbl_data_acycl_rcv.Text = "Daten";
            // 
            // txt_data_acycl_rcv
            // 
            this.txt_data_acycl_rcv.Location = new Point(60, 245);
            this.txt_data_acycl_rcv.Name = "txt_data_acycl_rcv";
            this.txt_data_acycl_rcv.Size = new Size(366, 20);
            this.txt_data_acycl_rcv.ReadOnly = true;
            // 
            // btn_acycl_answer_delete
            // 
            this.btn_acycl_answer_delete.Location = new Point(6, 272);
            this.btn_acycl_answer_delete.Name = "btn_acycl_answer_delete";
            this.btn_acycl_answer_delete.Size = new Size(75, 23);
            this.btn_acycl_answer_delete.Text = "Löschen";
            this.btn_acycl_answer_delete.UseVisualStyleBackColor = true;
            this.btn_acycl_answer_delete.Click += new System.EventHandler(this.btn_acycl_answer_delete_Click);
            // 
            // grp_acycl_answers
            // 
            this.grp_acycl_answers.Location = new Point(357, 6);
            this.grp_acycl_answers.Name = "grp_acycl_answers";
            this.grp_acycl_answers.Size = new Size(435, 305);
            this.grp_acycl_answers.Text = "Antworten";
            // 
            // tab_cyclic
            // 
            this.tab_cyclic.Name = "tab_cyclic";
            this.tab_cyclic.Text = "zyklisch";
            this.tab_cyclic.UseVisualStyleBackColor = true;
            // 
            // tab_acyclic
            // 
            this.tab_acyclic.Name = "tab_acyclic";
            this.tab_acyclic.Text = "azyklisch";
            this.tab_acyclic.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Controls.Add(this.tab_cyclic);
            this.tabControl1.Controls.Add(this.tab_acyclic);
            // 
            // ton_cycl
            // 
            this.ton_cycl.Interval = 100;
            this.ton_cycl.Tick += new System.EventHandler(this.ton_cycl_Tick);
            // 
            // ton_update
            // 
            this.ton_update.Interval = 200;
            this.ton_update.Tick += new System.EventHandler(this.ton_update_Tick);
            // brp_cycl_cmds children
            this.brp_cycl_cmds.Controls.Add(this.grid_cycl_cmd_fz);
            this.brp_cycl_cmds.Controls.Add(this.grid_cycl_cmds_tcus);
            this.brp_cycl_cmds.Controls.Add(this.lbl_mcu_cmd);
            this.brp_cycl_cmds.Controls.Add(this.txt_mcu_cmd);
            this.brp_cycl_cmds.Controls.Add(this.lbl_block);
            this.brp_cycl_cmds.Controls.Add(this.txt_block);
            this.brp_cycl_cmds.Controls.Add(this.lbl_fz_commands);
            this.brp_cycl_cmds.Controls.Add(this.lbl_tcu_commands);
            this.brp_cycl_cmds.Controls.Add(this.btn_cycl_cmd_new);
            this.brp_cycl_cmds.Controls.Add(this.btn_cycl_cmd_delete);
            this.brp_cycl_cmds.Controls.Add(this.btn_cycl_send);
            this.brp_cycl_cmds.Controls.Add(this.check_cycl_send);
            // grp_cycl_states children
            this.grp_cycl_states.Controls.Add(this.grid_cycl_status_fz);
            this.grp_cycl_states.Controls.Add(this.grid_cycl_status_tcu);
            this.grp_cycl_states.Controls.Add(this.lbl_mcu_state);
            this.grp_cycl_states.Controls.Add(this.txt_mcu_status);
            this.grp_cycl_states.Controls.Add(this.lbl_mcu_error);
            this.grp_cycl_states.Controls.Add(this.txt_mcu_error);
            this.grp_cycl_states.Controls.Add(this.lbl_sfcs);
            this.grp_cycl_states.Controls.Add(this.txt_sfcs);
            this.grp_cycl_states.Controls.Add(this.lbl_veh_count);
            this.grp_cycl_states.Controls.Add(this.txt_veh_count);
            this.grp_cycl_states.Controls.Add(this.lbl_fz_state);
            this.grp_cycl_states.Controls.Add(this.lbl_tcu_states);
            this.grp_cycl_states.Controls.Add(this.lbl_missing_out_tcu);
            this.grp_cycl_states.Controls.Add(this.txt_missing_out_tcu);
            this.grp_cycl_states.Controls.Add(this.lbl_missing_in_tcu);
            this.grp_cycl_states.Controls.Add(this.txt_missing_in_tcu);
            this.grp_cycl_states.Controls.Add(this.lbl_missing_out_ek1100);
            this.grp_cycl_states.Controls.Add(this.txt_missing_out_ek1100);
            this.grp_cycl_states.Controls.Add(this.lbl_missing_in_ek1100);
            this.grp_cycl_states.Controls.Add(this.txt_missing_in_ek1100);
            // tab_cyclic children
            this.tab_cyclic.Controls.Add(this.brp_cycl_cmds);
            this.tab_cyclic.Controls.Add(this.grp_cycl_states);
            this.tab_cyclic.Controls.Add(this.txt_log);
            // grp_acycl_cmds children
            this.grp_acycl_cmds.Controls.Add(this.grid_acycl_cmd);
            this.grp_acycl_cmds.Controls.Add(this.lbl_data_acycl_cmd);
            this.grp_acycl_cmds.Controls.Add(this.txt_data_acycl_cmd);
            this.grp_acycl_cmds.Controls.Add(this.btn_add_acycl);
            this.grp_acycl_cmds.Controls.Add(this.btn_acycl_cmd_delete);
            this.grp_acycl_cmds.Controls.Add(this.btn_send_ac);
            // grp_acycl_answers children
            this.grp_acycl_answers.Controls.Add(this.grid_acycl_answers);
            this.grp_acycl_answers.Controls.Add(this.lbl_data_acycl_rcv);
            this.grp_acycl_answers.Controls.Add(this.txt_data_acycl_rcv);
            this.grp_acycl_answers.Controls.Add(this.btn_acycl_answer_delete);
            // tab_acyclic children
            this.tab_acyclic.Controls.Add(this.grp_acycl_cmds);
            this.tab_acyclic.Controls.Add(this.grp_acycl_answers);
            // 
            // FormSPS
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1210, 520);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormSPS";
            this.Text = "SPS-Simu";
            this.FormClosing += new FormClosingEventHandler(this.FormSPS_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ToolStripMenuItem menu_open;
        private ToolStripMenuItem menu_save;
        private ToolStripMenuItem menu_connect;
        private ToolStripMenuItem menu_disconnect;
        private ToolStripMenuItem menu_cycl_send;
        private ToolStripMenuItem menu_acycl_send;
        private ToolStripMenuItem menu_bits;
        private ToolStripMenuItem menu_view_hexa;
        private ToolStripMenuItem menu_simulation;
        private ToolStripMenuItem menu_idm_mcu;
        private ToolStripMenuItem menu_close;
        private ToolStripMenuItem menu_view;
        private ToolStripTextBox txt_server;
        private MenuStrip menuStrip1;
        private ToolStrip toolStrip1;
        private ToolStripLabel lbl_server;
        public DataGridViewTextBoxColumn grid_cycl_cmd_fz_nr;
        public DataGridViewTextBoxColumn grid_cycl_cmd_fz_a;
        public DataGridViewTextBoxColumn grid_cycl_cmd_fz_b;
        public DataGridViewTextBoxColumn grid_cycl_cmd_fz_c;
        public DataGridViewTextBoxColumn grid_cycl_cmd_fz_d;
        public DataGridView grid_cycl_cmd_fz;
        public DataGridViewTextBoxColumn grid_cycl_cmds_tcus_nr;
        public DataGridViewTextBoxColumn grid_cycl_cmds_tcus_cmd;
        public DataGridView grid_cycl_cmds_tcus;
        private Label lbl_mcu_cmd;
        private TextBox txt_mcu_cmd;
        private Label lbl_block;
        private TextBox txt_block;
        private Label lbl_fz_commands;
        private Label lbl_tcu_commands;
        private Button btn_cycl_cmd_new;
        private Button btn_cycl_cmd_delete;
        private Button btn_cycl_send;
        private CheckBox check_cycl_send;
        private GroupBox brp_cycl_cmds;
        public DataGridViewTextBoxColumn grid_cycl_status_fz_no;
        public DataGridViewTextBoxColumn grid_cycl_status_fz_err;
        public DataGridViewTextBoxColumn grid_cycl_status_fz_pos1;
        public DataGridViewTextBoxColumn grid_cycl_status_fz_posPt;
        public DataGridViewTextBoxColumn grid_cycl_status_fz_tcu;
        public DataGridViewTextBoxColumn grid_cycl_status_fz_pos2;
        public DataGridViewTextBoxColumn grid_cycl_status_fz_a;
        public DataGridViewTextBoxColumn grid_cycl_status_fz_b;
        public DataGridViewTextBoxColumn grid_cycl_status_fz_c;
        public DataGridViewTextBoxColumn grid_cycl_status_fz_d;
        public DataGridView grid_cycl_status_fz;
        public DataGridViewTextBoxColumn grid_cycl_status_tcu_no;
        public DataGridViewTextBoxColumn grid_cycl_status_tcu_status;
        public DataGridViewTextBoxColumn grid_cycl_status_tcu_err;
        public DataGridView grid_cycl_status_tcu;
        private Label lbl_mcu_state;
        private TextBox txt_mcu_status;
        private Label lbl_mcu_error;
        private TextBox txt_mcu_error;
        private Label lbl_sfcs;
        private TextBox txt_sfcs;
        private Label lbl_veh_count;
        private TextBox txt_veh_count;
        private Label lbl_fz_state;
        private Label lbl_tcu_states;
        private Label lbl_missing_out_tcu;
        private TextBox txt_missing_out_tcu;
        private Label lbl_missing_in_tcu;
        private TextBox txt_missing_in_tcu;
        private Label lbl_missing_out_ek1100;
        private TextBox txt_missing_out_ek1100;
        private Label lbl_missing_in_ek1100;
        private TextBox txt_missing_in_ek1100;
        private GroupBox grp_cycl_states;
        private TextBox txt_log;
        private DataGridViewTextBoxColumn grid_acycl_cmd_job_id;
        private DataGridViewTextBoxColumn grid_acycl_cmd_tcuno;
        private DataGridViewTextBoxColumn grid_acycl_cmd_fzno;
        private DataGridViewTextBoxColumn grid_acycl_cmd_getset;
        private DataGridViewTextBoxColumn grid_acycl_cmd_idx;
        private DataGridViewTextBoxColumn grid_acycl_cmd_len;
        private DataGridView grid_acycl_cmd;
        private Label lbl_data_acycl_cmd;
        private TextBox txt_data_acycl_cmd;
        private Button btn_add_acycl;
        private Button btn_acycl_cmd_delete;
        private Button btn_send_ac;
        private GroupBox grp_acycl_cmds;
        private DataGridViewTextBoxColumn grid_acycl_answers_job_id;
        private DataGridViewTextBoxColumn grid_acycl_answers_tcu;
        private DataGridViewTextBoxColumn grid_acycl_answers_fz_no;
        private DataGridViewTextBoxColumn grid_acycl_answers_getset;
        private DataGridViewTextBoxColumn grid_acycl_answers_idx;
        private DataGridViewTextBoxColumn grid_acycl_answers_len;
        private DataGridViewTextBoxColumn grid_acycl_answers_state;
        private DataGridViewTextBoxColumn grid_acycl_answers_err;
        private DataGridView grid_acycl_answers;
        private Label lbl_data_acycl_rcv;
        private TextBox txt_data_acycl_rcv;
        private Button btn_acycl_answer_delete;
        private GroupBox grp_acycl_answers;
        private TabPage tab_cyclic;
        private TabPage tab_acyclic;
        private TabControl tabControl1;
        private Timer ton_cycl;
        private Timer ton_update;
    }
}
