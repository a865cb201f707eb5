namespace Fiscalizador_VE.Formularios.Tcp_Ip
{
    partial class TcpIP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TcpIP));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelTcpIp = new System.Windows.Forms.Label();
            this.Desactivo = new System.Windows.Forms.Panel();
            this.Activo = new System.Windows.Forms.Panel();
            this.radioButtonDesactivo = new System.Windows.Forms.RadioButton();
            this.radioButtonActivo = new System.Windows.Forms.RadioButton();
            this.comboBoxModo = new System.Windows.Forms.ComboBox();
            this.textBoxPuerto = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxAdressIp = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labelTcpIp);
            this.groupBox4.Controls.Add(this.Desactivo);
            this.groupBox4.Controls.Add(this.Activo);
            this.groupBox4.Controls.Add(this.radioButtonDesactivo);
            this.groupBox4.Controls.Add(this.radioButtonActivo);
            this.groupBox4.Controls.Add(this.comboBoxModo);
            this.groupBox4.Controls.Add(this.textBoxPuerto);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.textBoxAdressIp);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupBox4.Location = new System.Drawing.Point(3, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(312, 243);
            this.groupBox4.TabIndex = 48;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Parámetros de Conexión:";
            // 
            // labelTcpIp
            // 
            this.labelTcpIp.AutoSize = true;
            this.labelTcpIp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTcpIp.Location = new System.Drawing.Point(138, 179);
            this.labelTcpIp.Name = "labelTcpIp";
            this.labelTcpIp.Size = new System.Drawing.Size(93, 17);
            this.labelTcpIp.TabIndex = 53;
            this.labelTcpIp.Text = "TCP/IP Activo";
            // 
            // Desactivo
            // 
            this.Desactivo.BackgroundImage = global::Fiscalizador_VE.Properties.Resources.CONECCION_ERROR;
            this.Desactivo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Desactivo.Location = new System.Drawing.Point(100, 172);
            this.Desactivo.Name = "Desactivo";
            this.Desactivo.Size = new System.Drawing.Size(32, 30);
            this.Desactivo.TabIndex = 51;
            this.Desactivo.Visible = false;
            // 
            // Activo
            // 
            this.Activo.BackgroundImage = global::Fiscalizador_VE.Properties.Resources.CONECCION_OK;
            this.Activo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Activo.Location = new System.Drawing.Point(100, 172);
            this.Activo.Name = "Activo";
            this.Activo.Size = new System.Drawing.Size(32, 30);
            this.Activo.TabIndex = 52;
            this.Activo.Visible = false;
            // 
            // radioButtonDesactivo
            // 
            this.radioButtonDesactivo.AutoSize = true;
            this.radioButtonDesactivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonDesactivo.Location = new System.Drawing.Point(166, 208);
            this.radioButtonDesactivo.Name = "radioButtonDesactivo";
            this.radioButtonDesactivo.Size = new System.Drawing.Size(92, 19);
            this.radioButtonDesactivo.TabIndex = 5;
            this.radioButtonDesactivo.Text = "Desactivar";
            this.radioButtonDesactivo.UseVisualStyleBackColor = true;
            this.radioButtonDesactivo.Click += new System.EventHandler(this.radioButtonDesactivo_Click);
            // 
            // radioButtonActivo
            // 
            this.radioButtonActivo.AutoSize = true;
            this.radioButtonActivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonActivo.Location = new System.Drawing.Point(68, 208);
            this.radioButtonActivo.Name = "radioButtonActivo";
            this.radioButtonActivo.Size = new System.Drawing.Size(67, 19);
            this.radioButtonActivo.TabIndex = 4;
            this.radioButtonActivo.Text = "Activar";
            this.radioButtonActivo.UseVisualStyleBackColor = true;
            this.radioButtonActivo.Click += new System.EventHandler(this.radioButtonActivo_Click);
            // 
            // comboBoxModo
            // 
            this.comboBoxModo.BackColor = System.Drawing.Color.White;
            this.comboBoxModo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxModo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.comboBoxModo.FormattingEnabled = true;
            this.comboBoxModo.Items.AddRange(new object[] {
            "FALSE",
            "TRUE"});
            this.comboBoxModo.Location = new System.Drawing.Point(138, 46);
            this.comboBoxModo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.comboBoxModo.MaxLength = 1;
            this.comboBoxModo.Name = "comboBoxModo";
            this.comboBoxModo.Size = new System.Drawing.Size(155, 21);
            this.comboBoxModo.TabIndex = 1;
            // 
            // textBoxPuerto
            // 
            this.textBoxPuerto.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBoxPuerto.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.textBoxPuerto.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxPuerto.Location = new System.Drawing.Point(138, 136);
            this.textBoxPuerto.Name = "textBoxPuerto";
            this.textBoxPuerto.Size = new System.Drawing.Size(155, 27);
            this.textBoxPuerto.TabIndex = 3;
            this.textBoxPuerto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPuerto_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(20, 129);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 34);
            this.label2.TabIndex = 20;
            this.label2.Text = "Puerto de\r\nComunicaciones:";
            // 
            // textBoxAdressIp
            // 
            this.textBoxAdressIp.BackColor = System.Drawing.Color.White;
            this.textBoxAdressIp.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.textBoxAdressIp.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxAdressIp.Location = new System.Drawing.Point(138, 82);
            this.textBoxAdressIp.Name = "textBoxAdressIp";
            this.textBoxAdressIp.Size = new System.Drawing.Size(155, 27);
            this.textBoxAdressIp.TabIndex = 2;
            this.textBoxAdressIp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxAdressIp_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(20, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 34);
            this.label4.TabIndex = 21;
            this.label4.Text = "Dirección IP\r\ndel equipo Fiscal:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(20, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 17);
            this.label1.TabIndex = 19;
            this.label1.Text = "Modo Debug:";
            // 
            // TcpIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(322, 267);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TcpIP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración TCP/IP";
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBoxPuerto;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxModo;
        private System.Windows.Forms.RadioButton radioButtonDesactivo;
        private System.Windows.Forms.RadioButton radioButtonActivo;
        internal System.Windows.Forms.Label labelTcpIp;
        private System.Windows.Forms.Panel Desactivo;
        private System.Windows.Forms.Panel Activo;
        private System.Windows.Forms.TextBox textBoxAdressIp;
    }
}
