namespace Evnelio.DE.Modulo.Utilitario
{
    partial class PlanContable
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            txtbusqueda = new System.Windows.Forms.TextBox();
            btneliminar = new System.Windows.Forms.Button();
            btnAgregar = new System.Windows.Forms.Button();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            dtgvPlanContable = new System.Windows.Forms.DataGridView();
            tabPage2 = new System.Windows.Forms.TabPage();
            txtcodigo = new System.Windows.Forms.NumericUpDown();
            textBox1 = new System.Windows.Forms.TextBox();
            button1 = new System.Windows.Forms.Button();
            groupBox3 = new System.Windows.Forms.GroupBox();
            chkFlujoEfectivo = new System.Windows.Forms.CheckBox();
            chkBaseImp = new System.Windows.Forms.CheckBox();
            chkDestino = new System.Windows.Forms.CheckBox();
            chkCentroCosto = new System.Windows.Forms.CheckBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            rbtAcreedor = new System.Windows.Forms.RadioButton();
            rbtDeudor = new System.Windows.Forms.RadioButton();
            groupBox1 = new System.Windows.Forms.GroupBox();
            rbtDolares = new System.Windows.Forms.RadioButton();
            rbtSoles = new System.Windows.Forms.RadioButton();
            cbxNivel = new System.Windows.Forms.ComboBox();
            cbxTipoCuenta = new System.Windows.Forms.ComboBox();
            cbxTipAnalisis = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            btncancelar = new System.Windows.Forms.Button();
            btnguardar = new System.Windows.Forms.Button();
            txtdescripcion = new System.Windows.Forms.RichTextBox();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dtgvPlanContable).BeginInit();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtcodigo).BeginInit();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Location = new System.Drawing.Point(2, 3);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(627, 518);
            tabControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(txtbusqueda);
            tabPage1.Controls.Add(btneliminar);
            tabPage1.Controls.Add(btnAgregar);
            tabPage1.Controls.Add(flowLayoutPanel1);
            tabPage1.Controls.Add(dtgvPlanContable);
            tabPage1.Location = new System.Drawing.Point(4, 24);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(619, 490);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Inicio";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtbusqueda
            // 
            txtbusqueda.Location = new System.Drawing.Point(3, 6);
            txtbusqueda.Name = "txtbusqueda";
            txtbusqueda.Size = new System.Drawing.Size(216, 23);
            txtbusqueda.TabIndex = 9;
            // 
            // btneliminar
            // 
            btneliminar.Location = new System.Drawing.Point(167, 444);
            btneliminar.Name = "btneliminar";
            btneliminar.Size = new System.Drawing.Size(75, 23);
            btneliminar.TabIndex = 7;
            btneliminar.Text = "Eliminar";
            btneliminar.UseVisualStyleBackColor = true;
            btneliminar.Click += btneliminar_Click;
            // 
            // btnAgregar
            // 
            btnAgregar.Location = new System.Drawing.Point(5, 444);
            btnAgregar.Name = "btnAgregar";
            btnAgregar.Size = new System.Drawing.Size(75, 23);
            btnAgregar.TabIndex = 6;
            btnAgregar.Text = "Agregar";
            btnAgregar.UseVisualStyleBackColor = true;
            btnAgregar.Click += btnAgregar_Click;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            flowLayoutPanel1.Location = new System.Drawing.Point(3, 399);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(1026, 27);
            flowLayoutPanel1.TabIndex = 5;
            // 
            // dtgvPlanContable
            // 
            dtgvPlanContable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dtgvPlanContable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dtgvPlanContable.BackgroundColor = System.Drawing.Color.FromArgb(45, 65, 91);
            dtgvPlanContable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dtgvPlanContable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dtgvPlanContable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dtgvPlanContable.ColumnHeadersHeight = 30;
            dtgvPlanContable.EnableHeadersVisualStyles = false;
            dtgvPlanContable.GridColor = System.Drawing.Color.SteelBlue;
            dtgvPlanContable.Location = new System.Drawing.Point(3, 38);
            dtgvPlanContable.Name = "dtgvPlanContable";
            dtgvPlanContable.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(45, 66, 91);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dtgvPlanContable.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dtgvPlanContable.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(45, 66, 91);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dtgvPlanContable.RowsDefaultCellStyle = dataGridViewCellStyle3;
            dtgvPlanContable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dtgvPlanContable.Size = new System.Drawing.Size(613, 355);
            dtgvPlanContable.TabIndex = 0;
            dtgvPlanContable.CellDoubleClick += dtgvPlanContable_CellDoubleClick;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(txtcodigo);
            tabPage2.Controls.Add(textBox1);
            tabPage2.Controls.Add(button1);
            tabPage2.Controls.Add(groupBox3);
            tabPage2.Controls.Add(groupBox2);
            tabPage2.Controls.Add(groupBox1);
            tabPage2.Controls.Add(cbxNivel);
            tabPage2.Controls.Add(cbxTipoCuenta);
            tabPage2.Controls.Add(cbxTipAnalisis);
            tabPage2.Controls.Add(label5);
            tabPage2.Controls.Add(label4);
            tabPage2.Controls.Add(label3);
            tabPage2.Controls.Add(btncancelar);
            tabPage2.Controls.Add(btnguardar);
            tabPage2.Controls.Add(txtdescripcion);
            tabPage2.Controls.Add(label2);
            tabPage2.Controls.Add(label1);
            tabPage2.Location = new System.Drawing.Point(4, 24);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(619, 490);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Operaciónes";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtcodigo
            // 
            txtcodigo.Font = new System.Drawing.Font("Century Gothic", 14.25F);
            txtcodigo.Location = new System.Drawing.Point(140, 25);
            txtcodigo.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            txtcodigo.Name = "txtcodigo";
            txtcodigo.Size = new System.Drawing.Size(120, 31);
            txtcodigo.TabIndex = 19;
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(453, 13);
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(100, 23);
            textBox1.TabIndex = 18;
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(371, 13);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 23);
            button1.TabIndex = 17;
            button1.Text = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(chkFlujoEfectivo);
            groupBox3.Controls.Add(chkBaseImp);
            groupBox3.Controls.Add(chkDestino);
            groupBox3.Controls.Add(chkCentroCosto);
            groupBox3.Font = new System.Drawing.Font("Century Gothic", 14.25F);
            groupBox3.Location = new System.Drawing.Point(8, 333);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(603, 67);
            groupBox3.TabIndex = 16;
            groupBox3.TabStop = false;
            groupBox3.Text = "Opciones";
            // 
            // chkFlujoEfectivo
            // 
            chkFlujoEfectivo.AutoSize = true;
            chkFlujoEfectivo.Location = new System.Drawing.Point(458, 30);
            chkFlujoEfectivo.Name = "chkFlujoEfectivo";
            chkFlujoEfectivo.Size = new System.Drawing.Size(148, 26);
            chkFlujoEfectivo.TabIndex = 3;
            chkFlujoEfectivo.Text = "Flujo Efectivo";
            chkFlujoEfectivo.UseVisualStyleBackColor = true;
            // 
            // chkBaseImp
            // 
            chkBaseImp.AutoSize = true;
            chkBaseImp.Location = new System.Drawing.Point(293, 30);
            chkBaseImp.Name = "chkBaseImp";
            chkBaseImp.Size = new System.Drawing.Size(167, 26);
            chkBaseImp.TabIndex = 2;
            chkBaseImp.Text = "Base Imponible";
            chkBaseImp.UseVisualStyleBackColor = true;
            // 
            // chkDestino
            // 
            chkDestino.AutoSize = true;
            chkDestino.Location = new System.Drawing.Point(193, 30);
            chkDestino.Name = "chkDestino";
            chkDestino.Size = new System.Drawing.Size(96, 26);
            chkDestino.TabIndex = 1;
            chkDestino.Text = "Destino";
            chkDestino.UseVisualStyleBackColor = true;
            // 
            // chkCentroCosto
            // 
            chkCentroCosto.AutoSize = true;
            chkCentroCosto.Location = new System.Drawing.Point(3, 30);
            chkCentroCosto.Name = "chkCentroCosto";
            chkCentroCosto.Size = new System.Drawing.Size(188, 26);
            chkCentroCosto.TabIndex = 0;
            chkCentroCosto.Text = "Centro de Costos";
            chkCentroCosto.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(rbtAcreedor);
            groupBox2.Controls.Add(rbtDeudor);
            groupBox2.Font = new System.Drawing.Font("Century Gothic", 14.25F);
            groupBox2.Location = new System.Drawing.Point(311, 216);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(300, 111);
            groupBox2.TabIndex = 15;
            groupBox2.TabStop = false;
            groupBox2.Text = "Tipo de Saldo :";
            // 
            // rbtAcreedor
            // 
            rbtAcreedor.AutoSize = true;
            rbtAcreedor.Location = new System.Drawing.Point(6, 62);
            rbtAcreedor.Name = "rbtAcreedor";
            rbtAcreedor.Size = new System.Drawing.Size(116, 26);
            rbtAcreedor.TabIndex = 3;
            rbtAcreedor.Text = "Acreedor";
            rbtAcreedor.UseVisualStyleBackColor = true;
            // 
            // rbtDeudor
            // 
            rbtDeudor.AutoSize = true;
            rbtDeudor.Checked = true;
            rbtDeudor.Location = new System.Drawing.Point(6, 30);
            rbtDeudor.Name = "rbtDeudor";
            rbtDeudor.Size = new System.Drawing.Size(97, 26);
            rbtDeudor.TabIndex = 2;
            rbtDeudor.TabStop = true;
            rbtDeudor.Text = "Deudor";
            rbtDeudor.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(rbtDolares);
            groupBox1.Controls.Add(rbtSoles);
            groupBox1.Font = new System.Drawing.Font("Century Gothic", 14.25F);
            groupBox1.Location = new System.Drawing.Point(8, 216);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(300, 111);
            groupBox1.TabIndex = 14;
            groupBox1.TabStop = false;
            groupBox1.Text = "Tipo Registro por Defecto :";
            // 
            // rbtDolares
            // 
            rbtDolares.AutoSize = true;
            rbtDolares.Location = new System.Drawing.Point(6, 62);
            rbtDolares.Name = "rbtDolares";
            rbtDolares.Size = new System.Drawing.Size(95, 26);
            rbtDolares.TabIndex = 1;
            rbtDolares.Text = "Dolares";
            rbtDolares.UseVisualStyleBackColor = true;
            // 
            // rbtSoles
            // 
            rbtSoles.AutoSize = true;
            rbtSoles.Checked = true;
            rbtSoles.Location = new System.Drawing.Point(6, 30);
            rbtSoles.Name = "rbtSoles";
            rbtSoles.Size = new System.Drawing.Size(71, 26);
            rbtSoles.TabIndex = 0;
            rbtSoles.TabStop = true;
            rbtSoles.Text = "Soles";
            rbtSoles.UseVisualStyleBackColor = true;
            // 
            // cbxNivel
            // 
            cbxNivel.Font = new System.Drawing.Font("Century Gothic", 14.25F);
            cbxNivel.FormattingEnabled = true;
            cbxNivel.Location = new System.Drawing.Point(412, 169);
            cbxNivel.Name = "cbxNivel";
            cbxNivel.Size = new System.Drawing.Size(197, 30);
            cbxNivel.TabIndex = 11;
            // 
            // cbxTipoCuenta
            // 
            cbxTipoCuenta.Font = new System.Drawing.Font("Century Gothic", 14.25F);
            cbxTipoCuenta.FormattingEnabled = true;
            cbxTipoCuenta.Location = new System.Drawing.Point(209, 169);
            cbxTipoCuenta.Name = "cbxTipoCuenta";
            cbxTipoCuenta.Size = new System.Drawing.Size(197, 30);
            cbxTipoCuenta.TabIndex = 10;
            // 
            // cbxTipAnalisis
            // 
            cbxTipAnalisis.Font = new System.Drawing.Font("Century Gothic", 14.25F);
            cbxTipAnalisis.FormattingEnabled = true;
            cbxTipAnalisis.Location = new System.Drawing.Point(8, 169);
            cbxTipAnalisis.Name = "cbxTipAnalisis";
            cbxTipAnalisis.Size = new System.Drawing.Size(195, 30);
            cbxTipAnalisis.TabIndex = 9;
            // 
            // label5
            // 
            label5.Font = new System.Drawing.Font("Century Gothic", 14.25F);
            label5.Location = new System.Drawing.Point(209, 143);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(197, 23);
            label5.TabIndex = 8;
            label5.Text = "Tipo Cuenta :";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.Font = new System.Drawing.Font("Century Gothic", 14.25F);
            label4.Location = new System.Drawing.Point(412, 143);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(197, 23);
            label4.TabIndex = 7;
            label4.Text = "Nivel :";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("Century Gothic", 14.25F);
            label3.Location = new System.Drawing.Point(8, 143);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(195, 23);
            label3.TabIndex = 6;
            label3.Text = "Tipo de Analisis :";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btncancelar
            // 
            btncancelar.Location = new System.Drawing.Point(453, 461);
            btncancelar.Name = "btncancelar";
            btncancelar.Size = new System.Drawing.Size(75, 23);
            btncancelar.TabIndex = 5;
            btncancelar.Text = "Cancelar";
            btncancelar.UseVisualStyleBackColor = true;
            btncancelar.Click += btncancelar_Click;
            // 
            // btnguardar
            // 
            btnguardar.Location = new System.Drawing.Point(534, 461);
            btnguardar.Name = "btnguardar";
            btnguardar.Size = new System.Drawing.Size(75, 23);
            btnguardar.TabIndex = 4;
            btnguardar.Text = "Guardar";
            btnguardar.UseVisualStyleBackColor = true;
            btnguardar.Click += btnguardar_Click;
            // 
            // txtdescripcion
            // 
            txtdescripcion.Location = new System.Drawing.Point(140, 67);
            txtdescripcion.Name = "txtdescripcion";
            txtdescripcion.Size = new System.Drawing.Size(471, 57);
            txtdescripcion.TabIndex = 3;
            txtdescripcion.Text = "";
            // 
            // label2
            // 
            label2.Font = new System.Drawing.Font("Century Gothic", 14.25F);
            label2.Location = new System.Drawing.Point(8, 74);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(126, 23);
            label2.TabIndex = 2;
            label2.Text = "Descripción :";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Century Gothic", 14.25F);
            label1.Location = new System.Drawing.Point(8, 33);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(126, 23);
            label1.TabIndex = 0;
            label1.Text = "Codigo :";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PlanContable
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(627, 518);
            Controls.Add(tabControl1);
            Name = "PlanContable";
            Text = "PlanContable";
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dtgvPlanContable).EndInit();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtcodigo).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox txtbusqueda;
        private System.Windows.Forms.Button btneliminar;
        private System.Windows.Forms.Button btnAgregar;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.DataGridView dtgvPlanContable;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btncancelar;
        private System.Windows.Forms.Button btnguardar;
        private System.Windows.Forms.RichTextBox txtdescripcion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbxNivel;
        private System.Windows.Forms.ComboBox cbxTipoCuenta;
        private System.Windows.Forms.ComboBox cbxTipAnalisis;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtDolares;
        private System.Windows.Forms.RadioButton rbtSoles;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkFlujoEfectivo;
        private System.Windows.Forms.CheckBox chkBaseImp;
        private System.Windows.Forms.CheckBox chkDestino;
        private System.Windows.Forms.CheckBox chkCentroCosto;
        private System.Windows.Forms.RadioButton rbtAcreedor;
        private System.Windows.Forms.RadioButton rbtDeudor;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.NumericUpDown txtcodigo;
    }
}
