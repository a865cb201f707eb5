namespace Fiscalizador_VE
{
    partial class frmMainForm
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
            this.tcPestañasPrincipales = new System.Windows.Forms.TabControl();
            this.tpImpresora = new System.Windows.Forms.TabPage();
            this.tpConfiguracion = new System.Windows.Forms.TabPage();
            this.btnConexion = new System.Windows.Forms.Button();
            this.btnInspeccion = new System.Windows.Forms.Button();
            this.lblEncabezadosPie = new System.Windows.Forms.Label();
            this.tbxEncabezadosPie = new System.Windows.Forms.TextBox();
            this.btnTcpIp = new System.Windows.Forms.Button();
            this.btnWifi = new System.Windows.Forms.Button();
            this.btnTallyPage = new System.Windows.Forms.Button();
            this.lblMac = new System.Windows.Forms.Label();
            this.ssEstado = new System.Windows.Forms.StatusStrip();
            this.tsslblTecnico = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslblSoloParaEspacios = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslblDistribuidor = new System.Windows.Forms.ToolStripStatusLabel();
            this.tcPestañasPrincipales.SuspendLayout();
            this.tpImpresora.SuspendLayout();
            this.tpConfiguracion.SuspendLayout();
            this.ssEstado.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcPestañasPrincipales
            // 
            this.tcPestañasPrincipales.Controls.Add(this.tpImpresora);
            this.tcPestañasPrincipales.Controls.Add(this.tpConfiguracion);
            this.tcPestañasPrincipales.Location = new System.Drawing.Point(12, 12);
            this.tcPestañasPrincipales.Name = "tcPestañasPrincipales";
            this.tcPestañasPrincipales.SelectedIndex = 0;
            this.tcPestañasPrincipales.Size = new System.Drawing.Size(616, 300);
            this.tcPestañasPrincipales.TabIndex = 0;
            this.tcPestañasPrincipales.SelectedIndexChanged += new System.EventHandler(this.tcPestañasPrincipales_SelectedIndexChanged);
            // 
            // tpImpresora
            // 
            this.tpImpresora.Controls.Add(this.btnConexion);
            this.tpImpresora.Controls.Add(this.btnInspeccion);
            this.tpImpresora.Controls.Add(this.lblEncabezadosPie);
            this.tpImpresora.Controls.Add(this.tbxEncabezadosPie);
            this.tpImpresora.Name = "tpImpresora";
            this.tpImpresora.Text = "Impresora Fiscal";
            this.tpImpresora.UseVisualStyleBackColor = true;
            // 
            // btnConexion
            // 
            this.btnConexion.BackColor = System.Drawing.Color.LightBlue;
            this.btnConexion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConexion.Location = new System.Drawing.Point(16, 16);
            this.btnConexion.Name = "btnConexion";
            this.btnConexion.Size = new System.Drawing.Size(200, 30);
            this.btnConexion.TabIndex = 0;
            this.btnConexion.Text = "Conexión";
            this.btnConexion.UseVisualStyleBackColor = false;
            this.btnConexion.Click += new System.EventHandler(this.btnConexion_Click);
            // 
            // btnInspeccion
            // 
            this.btnInspeccion.BackColor = System.Drawing.Color.LightBlue;
            this.btnInspeccion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInspeccion.Location = new System.Drawing.Point(388, 16);
            this.btnInspeccion.Name = "btnInspeccion";
            this.btnInspeccion.Size = new System.Drawing.Size(200, 30);
            this.btnInspeccion.TabIndex = 1;
            this.btnInspeccion.Text = "Registro Libro Virtual";
            this.btnInspeccion.UseVisualStyleBackColor = false;
            this.btnInspeccion.Click += new System.EventHandler(this.btnInspeccion_Click);
            // 
            // lblEncabezadosPie
            // 
            this.lblEncabezadosPie.AutoSize = true;
            this.lblEncabezadosPie.Location = new System.Drawing.Point(16, 60);
            this.lblEncabezadosPie.Name = "lblEncabezadosPie";
            this.lblEncabezadosPie.Text = "Encabezado y pie del ticket:";
            // 
            // tbxEncabezadosPie
            // 
            this.tbxEncabezadosPie.Location = new System.Drawing.Point(16, 80);
            this.tbxEncabezadosPie.Multiline = true;
            this.tbxEncabezadosPie.Name = "tbxEncabezadosPie";
            this.tbxEncabezadosPie.ReadOnly = true;
            this.tbxEncabezadosPie.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxEncabezadosPie.Size = new System.Drawing.Size(572, 180);
            this.tbxEncabezadosPie.TabIndex = 2;
            // 
            // tpConfiguracion
            // 
            this.tpConfiguracion.Controls.Add(this.btnTcpIp);
            this.tpConfiguracion.Controls.Add(this.btnWifi);
            this.tpConfiguracion.Controls.Add(this.btnTallyPage);
            this.tpConfiguracion.Controls.Add(this.lblMac);
            this.tpConfiguracion.Name = "tpConfiguracion";
            this.tpConfiguracion.Text = "Configuración";
            this.tpConfiguracion.UseVisualStyleBackColor = true;
            // 
            // btnTcpIp
            // 
            this.btnTcpIp.BackColor = System.Drawing.Color.LightBlue;
            this.btnTcpIp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTcpIp.Location = new System.Drawing.Point(16, 16);
            this.btnTcpIp.Name = "btnTcpIp";
            this.btnTcpIp.Size = new System.Drawing.Size(200, 30);
            this.btnTcpIp.TabIndex = 0;
            this.btnTcpIp.Text = "TCP/IP";
            this.btnTcpIp.UseVisualStyleBackColor = false;
            this.btnTcpIp.Click += new System.EventHandler(this.btnTcpIp_Click);
            // 
            // btnWifi
            // 
            this.btnWifi.BackColor = System.Drawing.Color.LightBlue;
            this.btnWifi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWifi.Location = new System.Drawing.Point(16, 60);
            this.btnWifi.Name = "btnWifi";
            this.btnWifi.Size = new System.Drawing.Size(200, 30);
            this.btnWifi.TabIndex = 1;
            this.btnWifi.Text = "WIFI";
            this.btnWifi.UseVisualStyleBackColor = false;
            this.btnWifi.Click += new System.EventHandler(this.btnWifi_Click);
            // 
            // btnTallyPage
            // 
            this.btnTallyPage.BackColor = System.Drawing.Color.LightBlue;
            this.btnTallyPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTallyPage.Location = new System.Drawing.Point(16, 104);
            this.btnTallyPage.Name = "btnTallyPage";
            this.btnTallyPage.Size = new System.Drawing.Size(200, 30);
            this.btnTallyPage.TabIndex = 2;
            this.btnTallyPage.Text = "Tally Page";
            this.btnTallyPage.UseVisualStyleBackColor = false;
            this.btnTallyPage.Click += new System.EventHandler(this.btnTallyPage_Click);
            // 
            // lblMac
            // 
            this.lblMac.AutoSize = true;
            this.lblMac.Location = new System.Drawing.Point(232, 68);
            this.lblMac.Name = "lblMac";
            // 
            // ssEstado
            // 
            this.ssEstado.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslblTecnico,
            this.tsslblSoloParaEspacios,
            this.tsslblDistribuidor});
            this.ssEstado.Name = "ssEstado";
            // 
            // tsslblTecnico
            // 
            this.tsslblTecnico.Name = "tsslblTecnico";
            // 
            // tsslblSoloParaEspacios
            // 
            this.tsslblSoloParaEspacios.Name = "tsslblSoloParaEspacios";
            this.tsslblSoloParaEspacios.Spring = true;
            // 
            // tsslblDistribuidor
            // 
            this.tsslblDistribuidor.Name = "tsslblDistribuidor";
            // 
            // frmMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 350);
            this.Controls.Add(this.tcPestañasPrincipales);
            this.Controls.Add(this.ssEstado);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fiscalizador VE";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMainForm_FormClosed);
            this.tcPestañasPrincipales.ResumeLayout(false);
            this.tpImpresora.ResumeLayout(false);
            this.tpImpresora.PerformLayout();
            this.tpConfiguracion.ResumeLayout(false);
            this.tpConfiguracion.PerformLayout();
            this.ssEstado.ResumeLayout(false);
            this.ssEstado.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TabControl tcPestañasPrincipales;
        private System.Windows.Forms.TabPage tpImpresora;
        private System.Windows.Forms.TabPage tpConfiguracion;
        private System.Windows.Forms.Button btnConexion;
        private System.Windows.Forms.Button btnInspeccion;
        private System.Windows.Forms.Label lblEncabezadosPie;
        private System.Windows.Forms.TextBox tbxEncabezadosPie;
        private System.Windows.Forms.Button btnTcpIp;
        private System.Windows.Forms.Button btnWifi;
        private System.Windows.Forms.Button btnTallyPage;
        private System.Windows.Forms.Label lblMac;
        private System.Windows.Forms.StatusStrip ssEstado;
        private System.Windows.Forms.ToolStripStatusLabel tsslblTecnico;
        public System.Windows.Forms.ToolStripStatusLabel tsslblSoloParaEspacios;
        private System.Windows.Forms.ToolStripStatusLabel tsslblDistribuidor;
    }
}
