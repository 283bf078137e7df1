namespace Evnelio.DE.Modulo.Utilitario
{
    partial class EntidadFinanciera
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            dtgvEntidadFinanciera = new DataGridView();
            flowLayoutPanel1 = new FlowLayoutPanel();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            txtbusqueda = new TextBox();
            btneliminar = new Button();
            btnAgregar = new Button();
            tabPage2 = new TabPage();
            btncancelar = new Button();
            btnguardar = new Button();
            txtdescripcion = new RichTextBox();
            label2 = new Label();
            txtcodigo = new TextBox();
            label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)dtgvEntidadFinanciera).BeginInit();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            SuspendLayout();
            // 
            // dtgvEntidadFinanciera
            // 
            dtgvEntidadFinanciera.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dtgvEntidadFinanciera.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dtgvEntidadFinanciera.BackgroundColor = Color.FromArgb(45, 65, 91);
            dtgvEntidadFinanciera.BorderStyle = BorderStyle.None;
            dtgvEntidadFinanciera.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = SystemColors.HotTrack;
            dataGridViewCellStyle7.Font = new Font("Century Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = Color.White;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            dtgvEntidadFinanciera.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dtgvEntidadFinanciera.ColumnHeadersHeight = 30;
            dtgvEntidadFinanciera.EnableHeadersVisualStyles = false;
            dtgvEntidadFinanciera.GridColor = Color.SteelBlue;
            dtgvEntidadFinanciera.Location = new Point(0, 35);
            dtgvEntidadFinanciera.Name = "dtgvEntidadFinanciera";
            dtgvEntidadFinanciera.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.FromArgb(45, 66, 91);
            dataGridViewCellStyle8.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle8.ForeColor = Color.White;
            dataGridViewCellStyle8.SelectionBackColor = Color.SteelBlue;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            dtgvEntidadFinanciera.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            dtgvEntidadFinanciera.RowHeadersVisible = false;
            dataGridViewCellStyle9.BackColor = Color.FromArgb(45, 66, 91);
            dataGridViewCellStyle9.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = Color.White;
            dataGridViewCellStyle9.SelectionBackColor = Color.SteelBlue;
            dataGridViewCellStyle9.SelectionForeColor = Color.White;
            dtgvEntidadFinanciera.RowsDefaultCellStyle = dataGridViewCellStyle9;
            dtgvEntidadFinanciera.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dtgvEntidadFinanciera.Size = new Size(670, 355);
            dtgvEntidadFinanciera.TabIndex = 0;
            dtgvEntidadFinanciera.CellDoubleClick += dtgvEntidadFinanciera_CellDoubleClick;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            flowLayoutPanel1.Location = new Point(0, 396);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(670, 27);
            flowLayoutPanel1.TabIndex = 5;
            // 
            // tabControl1
            // 
            tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(684, 561);
            tabControl1.TabIndex = 6;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(txtbusqueda);
            tabPage1.Controls.Add(btneliminar);
            tabPage1.Controls.Add(btnAgregar);
            tabPage1.Controls.Add(flowLayoutPanel1);
            tabPage1.Controls.Add(dtgvEntidadFinanciera);
            tabPage1.Location = new Point(4, 24);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(676, 533);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Inicio";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtbusqueda
            // 
            txtbusqueda.Location = new Point(3, 6);
            txtbusqueda.Name = "txtbusqueda";
            txtbusqueda.Size = new Size(216, 23);
            txtbusqueda.TabIndex = 9;
            // 
            // btneliminar
            // 
            btneliminar.Location = new Point(167, 444);
            btneliminar.Name = "btneliminar";
            btneliminar.Size = new Size(75, 23);
            btneliminar.TabIndex = 7;
            btneliminar.Text = "Eliminar";
            btneliminar.UseVisualStyleBackColor = true;
            btneliminar.Click += btneliminar_Click;
            // 
            // btnAgregar
            // 
            btnAgregar.Location = new Point(5, 444);
            btnAgregar.Name = "btnAgregar";
            btnAgregar.Size = new Size(75, 23);
            btnAgregar.TabIndex = 6;
            btnAgregar.Text = "Agregar";
            btnAgregar.UseVisualStyleBackColor = true;
            btnAgregar.Click += btnAgregar_Click;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(btncancelar);
            tabPage2.Controls.Add(btnguardar);
            tabPage2.Controls.Add(txtdescripcion);
            tabPage2.Controls.Add(label2);
            tabPage2.Controls.Add(txtcodigo);
            tabPage2.Controls.Add(label1);
            tabPage2.Location = new Point(4, 24);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(619, 490);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Operaciónes";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // btncancelar
            // 
            btncancelar.Location = new Point(455, 193);
            btncancelar.Name = "btncancelar";
            btncancelar.Size = new Size(75, 23);
            btncancelar.TabIndex = 5;
            btncancelar.Text = "Cancelar";
            btncancelar.UseVisualStyleBackColor = true;
            btncancelar.Click += btncancelar_Click;
            // 
            // btnguardar
            // 
            btnguardar.Location = new Point(536, 193);
            btnguardar.Name = "btnguardar";
            btnguardar.Size = new Size(75, 23);
            btnguardar.TabIndex = 4;
            btnguardar.Text = "Guardar";
            btnguardar.UseVisualStyleBackColor = true;
            btnguardar.Click += btnguardar_Click;
            // 
            // txtdescripcion
            // 
            txtdescripcion.Location = new Point(140, 67);
            txtdescripcion.Name = "txtdescripcion";
            txtdescripcion.Size = new Size(471, 120);
            txtdescripcion.TabIndex = 3;
            txtdescripcion.Text = "";
            // 
            // label2
            // 
            label2.Font = new Font("Century Gothic", 14.25F);
            label2.Location = new Point(8, 74);
            label2.Name = "label2";
            label2.Size = new Size(126, 23);
            label2.TabIndex = 2;
            label2.Text = "Descripción :";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtcodigo
            // 
            txtcodigo.Font = new Font("Century Gothic", 14.25F);
            txtcodigo.Location = new Point(140, 30);
            txtcodigo.Name = "txtcodigo";
            txtcodigo.Size = new Size(156, 31);
            txtcodigo.TabIndex = 1;
            // 
            // label1
            // 
            label1.Font = new Font("Century Gothic", 14.25F);
            label1.Location = new Point(8, 33);
            label1.Name = "label1";
            label1.Size = new Size(126, 23);
            label1.TabIndex = 0;
            label1.Text = "Codigo :";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // EntidadFinanciera
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(684, 561);
            Controls.Add(tabControl1);
            Name = "EntidadFinanciera";
            Text = "EntidadFinanciera";
            ((System.ComponentModel.ISupportInitialize)dtgvEntidadFinanciera).EndInit();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.DataGridView dtgvEntidadFinanciera;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btneliminar;
        private System.Windows.Forms.Button btnAgregar;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.RichTextBox txtdescripcion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtcodigo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtbusqueda;
        private System.Windows.Forms.Button btnguardar;
        private System.Windows.Forms.Button btncancelar;
    }
}
