using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using dravivio;

namespace SPS_Simu
{
    public class FormBits : Form
    {

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DataGridView gridFlags;
        private DataRow[] myRows;
        private DataRow[] otherRows;
        private BindingSource flagsspsBindingSource;
        private DSet dSet;
        private ComboBox cb_types;
        private DataGridView grid_otherflags;
        private Label lbl_type;
        private DataGridViewTextBoxColumn gridFlags_nr;
        private DataGridViewCheckBoxColumn flagDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn langDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn grid_otherflags_nr;
        private DataGridViewCheckBoxColumn grid_otherflags_flag;
        private DataGridViewTextBoxColumn grid_otherflags_description;
        private DataGridViewTextBoxColumn grid_otherflags_type;
        private DataGridViewTextBoxColumn grid_otherflags_lang;
        private string[] types = { "txt_mcu_cmd", "txt_mcu_status",
          "grid_cycl_cmds_tcus_cmd", "grid_cycl_status_tcu_status", 
          "grid_cycl_cmd_fz_a", "grid_cycl_cmd_fz_b", "grid_cycl_cmd_fz_c", "grid_cycl_cmd_fz_d",
          "grid_cycl_status_fz_a", "grid_cycl_status_fz_b", "grid_cycl_status_fz_c", "grid_cycl_status_fz_d"};

        public FormBits(DSet ds)

        {
            InitializeComponent();
            for (int i = 0; i < types.Length; i++)
            {
                cb_types.Items.Add(getString(types[i]));
            }
            dSet = ds;
            gridFlags.DataSource = myRows;
            CLang.changeCaptions(this, this.Name + "_");
        }
        /// <summary>
        /// return given (caption-)string or word from Sprachen.ini
        /// </summary>
        /// <param name="str">str = name of caption or name of Word.</param>
        /// <returns>string</returns>
        private string getString(string str)
        {
            string ret = str;
            ret = CLang.getCaptionStrings(str);
            if (ret == string.Empty)
            {
                ret = str;
            }
            return ret;
        }

        private void cb_types_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_types.Items.Count == 0) 
            {
                return;  // eigentlich nicht nötig, aber hindert natürlich nichts
            }
            myRows = dSet.flags_sps.Select("type = '" + types[cb_types.SelectedIndex] 
                                           + "' and lang = '" + CLang.language + "'", "nr");
            gridFlags.DataSource = myRows;
            gridFlags_SelectionChanged(null, null);
        }

        private void gridFlags_SelectionChanged(object sender, EventArgs e)
        {
            if (gridFlags.SelectedRows.Count == 0)
            {
                return;  
            }
            otherRows = dSet.flags_sps.Select("type = '" + types[cb_types.SelectedIndex] 
                + "' and not lang = '" + CLang.language
                + "' and nr = " + gridFlags.SelectedRows[0].Cells[gridFlags_nr.Index].Value.ToString());
            grid_otherflags.DataSource = otherRows;
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBits));
            this.gridFlags = new System.Windows.Forms.DataGridView();
            this.gridFlags_nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flagDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.langDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flagsspsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dSet = new DSet();
            this.cb_types = new System.Windows.Forms.ComboBox();
            this.grid_otherflags = new System.Windows.Forms.DataGridView();
            this.grid_otherflags_nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_otherflags_flag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.grid_otherflags_description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_otherflags_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_otherflags_lang = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_type = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridFlags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flagsspsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_otherflags)).BeginInit();
            this.SuspendLayout();
            // 
            // gridFlags
            // 
            this.gridFlags.AllowUserToAddRows = false;
            this.gridFlags.AllowUserToDeleteRows = false;
            this.gridFlags.AllowUserToResizeColumns = false;
            this.gridFlags.AllowUserToResizeRows = false;
            this.gridFlags.AutoGenerateColumns = false;
            this.gridFlags.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridFlags.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridFlags_nr,
            this.flagDataGridViewCheckBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.typeDataGridViewTextBoxColumn,
            this.langDataGridViewTextBoxColumn});
            this.gridFlags.DataSource = this.flagsspsBindingSource;
            this.gridFlags.Location = new System.Drawing.Point(12, 42);
            this.gridFlags.MultiSelect = false;
            this.gridFlags.Name = "gridFlags";
            this.gridFlags.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.gridFlags.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridFlags.Size = new System.Drawing.Size(376, 199);
            this.gridFlags.TabIndex = 6;
            this.gridFlags.SelectionChanged += new System.EventHandler(this.gridFlags_SelectionChanged);
            // 
            // gridFlags_nr
            // 
            this.gridFlags_nr.DataPropertyName = "nr";
            this.gridFlags_nr.HeaderText = "Bit";
            this.gridFlags_nr.Name = "gridFlags_nr";
            this.gridFlags_nr.Width = 30;
            // 
            // flagDataGridViewCheckBoxColumn
            // 
            this.flagDataGridViewCheckBoxColumn.DataPropertyName = "flag";
            this.flagDataGridViewCheckBoxColumn.HeaderText = "flag";
            this.flagDataGridViewCheckBoxColumn.Name = "flagDataGridViewCheckBoxColumn";
            this.flagDataGridViewCheckBoxColumn.Visible = false;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Text";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            // 
            // typeDataGridViewTextBoxColumn
            // 
            this.typeDataGridViewTextBoxColumn.DataPropertyName = "type";
            this.typeDataGridViewTextBoxColumn.HeaderText = "type";
            this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
            this.typeDataGridViewTextBoxColumn.Visible = false;
            // 
            // langDataGridViewTextBoxColumn
            // 
            this.langDataGridViewTextBoxColumn.DataPropertyName = "lang";
            this.langDataGridViewTextBoxColumn.HeaderText = "lang";
            this.langDataGridViewTextBoxColumn.Name = "langDataGridViewTextBoxColumn";
            this.langDataGridViewTextBoxColumn.Visible = false;
            // 
            // flagsspsBindingSource
            // 
            this.flagsspsBindingSource.DataMember = "flags_sps";
            this.flagsspsBindingSource.DataSource = this.dSet;
            this.flagsspsBindingSource.Filter = "nr = 8";
            // 
            // dSet
            // 
            this.dSet.DataSetName = "DSet";
            this.dSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cb_types
            // 
            this.cb_types.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_types.FormattingEnabled = true;
            this.cb_types.Location = new System.Drawing.Point(132, 15);
            this.cb_types.Name = "cb_types";
            this.cb_types.Size = new System.Drawing.Size(256, 21);
            this.cb_types.TabIndex = 7;
            this.cb_types.SelectedIndexChanged += new System.EventHandler(this.cb_types_SelectedIndexChanged);
            // 
            // grid_otherflags
            // 
            this.grid_otherflags.AllowUserToAddRows = false;
            this.grid_otherflags.AllowUserToDeleteRows = false;
            this.grid_otherflags.AllowUserToResizeColumns = false;
            this.grid_otherflags.AllowUserToResizeRows = false;
            this.grid_otherflags.AutoGenerateColumns = false;
            this.grid_otherflags.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_otherflags.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_otherflags_nr,
            this.grid_otherflags_flag,
            this.grid_otherflags_description,
            this.grid_otherflags_type,
            this.grid_otherflags_lang});
            this.grid_otherflags.DataSource = this.flagsspsBindingSource;
            this.grid_otherflags.Location = new System.Drawing.Point(12, 247);
            this.grid_otherflags.MultiSelect = false;
            this.grid_otherflags.Name = "grid_otherflags";
            this.grid_otherflags.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.grid_otherflags.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_otherflags.Size = new System.Drawing.Size(426, 96);
            this.grid_otherflags.TabIndex = 8;
            // 
            // grid_otherflags_nr
            // 
            this.grid_otherflags_nr.DataPropertyName = "nr";
            this.grid_otherflags_nr.HeaderText = "Bit";
            this.grid_otherflags_nr.Name = "grid_otherflags_nr";
            this.grid_otherflags_nr.Width = 30;
            // 
            // grid_otherflags_flag
            // 
            this.grid_otherflags_flag.DataPropertyName = "flag";
            this.grid_otherflags_flag.HeaderText = "flag";
            this.grid_otherflags_flag.Name = "grid_otherflags_flag";
            this.grid_otherflags_flag.Visible = false;
            // 
            // grid_otherflags_description
            // 
            this.grid_otherflags_description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_otherflags_description.DataPropertyName = "description";
            this.grid_otherflags_description.HeaderText = "Text";
            this.grid_otherflags_description.Name = "grid_otherflags_description";
            // 
            // grid_otherflags_type
            // 
            this.grid_otherflags_type.DataPropertyName = "type";
            this.grid_otherflags_type.HeaderText = "type";
            this.grid_otherflags_type.Name = "grid_otherflags_type";
            this.grid_otherflags_type.Visible = false;
            // 
            // grid_otherflags_lang
            // 
            this.grid_otherflags_lang.DataPropertyName = "lang";
            this.grid_otherflags_lang.HeaderText = "lang";
            this.grid_otherflags_lang.Name = "grid_otherflags_lang";
            this.grid_otherflags_lang.Width = 50;
            // 
            // lbl_type
            // 
            this.lbl_type.AutoSize = true;
            this.lbl_type.Location = new System.Drawing.Point(30, 18);
            this.lbl_type.Name = "lbl_type";
            this.lbl_type.Size = new System.Drawing.Size(95, 13);
            this.lbl_type.TabIndex = 9;
            this.lbl_type.Text = "Kommando/Status";
            // 
            // FormBits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 352);
            this.Controls.Add(this.lbl_type);
            this.Controls.Add(this.grid_otherflags);
            this.Controls.Add(this.cb_types);
            this.Controls.Add(this.gridFlags);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormBits";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormBits";
            ((System.ComponentModel.ISupportInitialize)(this.gridFlags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flagsspsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_otherflags)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
