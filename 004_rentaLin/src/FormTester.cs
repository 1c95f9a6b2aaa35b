/*
 * Shows the rows of the "dataTester" table of a SpyDSet dataset in a grid, bound through a
 * BindingSource. Column auto-generation is off, so only the seven declared columns appear, three
 * of them hidden.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace rentaLin
{
    public class FormTester : Form
    {
        private IContainer components;

        private DataGridView dataGridView1;

        private DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn outDataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn inDataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn diffDataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn out1DataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn dataColumn11DataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn dataColumn1DataGridViewTextBoxColumn;

        private BindingSource dataTesterBindingSource;

        private SpyDSet spyDSet;

        public FormTester()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Only components added to the container, such as the BindingSource, are disposed
            // here; base.Dispose handles the grid and other controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit bracket the setup so the grid, dataset and binding source apply
        /// their settings together.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            spyDSet = new SpyDSet();
            dataTesterBindingSource = new System.Windows.Forms.BindingSource(components);
            numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            outDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            inDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            diffDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            out1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataColumn11DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataColumn1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spyDSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataTesterBindingSource)).BeginInit();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
            {
            numberDataGridViewTextBoxColumn,
            outDataGridViewTextBoxColumn,
            inDataGridViewTextBoxColumn,
            diffDataGridViewTextBoxColumn,
            out1DataGridViewTextBoxColumn,
            dataColumn11DataGridViewTextBoxColumn,
            dataColumn1DataGridViewTextBoxColumn
            });
            dataGridView1.DataSource = dataTesterBindingSource;
            dataGridView1.Location = new System.Drawing.Point(10, 71);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new System.Drawing.Size(477, 317);
            dataGridView1.TabIndex = 0;
            // 
            // spyDSet
            // 
            spyDSet.DataSetName = "SpyDSet";
            spyDSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataTesterBindingSource
            // 
            dataTesterBindingSource.DataMember = "dataTester";
            dataTesterBindingSource.DataSource = spyDSet;
            // 
            // numberDataGridViewTextBoxColumn
            // 
            numberDataGridViewTextBoxColumn.DataPropertyName = "number";
            numberDataGridViewTextBoxColumn.HeaderText = "number";
            numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
            // 
            // outDataGridViewTextBoxColumn
            // 
            outDataGridViewTextBoxColumn.DataPropertyName = "out";
            outDataGridViewTextBoxColumn.HeaderText = "out";
            outDataGridViewTextBoxColumn.Name = "outDataGridViewTextBoxColumn";
            // 
            // inDataGridViewTextBoxColumn
            // 
            inDataGridViewTextBoxColumn.DataPropertyName = "in";
            inDataGridViewTextBoxColumn.HeaderText = "in";
            inDataGridViewTextBoxColumn.Name = "inDataGridViewTextBoxColumn";
            // 
            // diffDataGridViewTextBoxColumn
            // 
            diffDataGridViewTextBoxColumn.DataPropertyName = "diff";
            diffDataGridViewTextBoxColumn.HeaderText = "diff";
            diffDataGridViewTextBoxColumn.Name = "diffDataGridViewTextBoxColumn";
            // 
            // out1DataGridViewTextBoxColumn
            // 
            out1DataGridViewTextBoxColumn.DataPropertyName = "out1";
            out1DataGridViewTextBoxColumn.HeaderText = "out1";
            out1DataGridViewTextBoxColumn.Name = "out1DataGridViewTextBoxColumn";
            out1DataGridViewTextBoxColumn.Visible = false;
            // 
            // dataColumn11DataGridViewTextBoxColumn
            // 
            dataColumn11DataGridViewTextBoxColumn.DataPropertyName = "DataColumn11";
            dataColumn11DataGridViewTextBoxColumn.HeaderText = "DataColumn11";
            dataColumn11DataGridViewTextBoxColumn.Name = "dataColumn11DataGridViewTextBoxColumn";
            dataColumn11DataGridViewTextBoxColumn.Visible = false;
            // 
            // dataColumn1DataGridViewTextBoxColumn
            // 
            dataColumn1DataGridViewTextBoxColumn.DataPropertyName = "DataColumn1";
            dataColumn1DataGridViewTextBoxColumn.HeaderText = "DataColumn1";
            dataColumn1DataGridViewTextBoxColumn.Name = "dataColumn1DataGridViewTextBoxColumn";
            dataColumn1DataGridViewTextBoxColumn.Visible = false;
            // 
            // FormTester
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(dataGridView1);
            Name = "FormTester";
            Text = "FormTester";
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spyDSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataTesterBindingSource)).EndInit();
            ResumeLayout(false);
        }
    }
}
