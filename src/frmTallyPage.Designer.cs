using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;


namespace Fiscalizador_VE
{
    partial class frmTallyPage
    {
        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTallyPage));
            this.MainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.MenuArchivoAbrir = new System.Windows.Forms.MenuItem();
            this.MenuArchivoGuardar = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.MenuArchivoPlantilla = new System.Windows.Forms.MenuItem();
            this.menuCarta80 = new System.Windows.Forms.MenuItem();
            this.menuCarta136 = new System.Windows.Forms.MenuItem();
            this.menuMediaCarta80 = new System.Windows.Forms.MenuItem();
            this.menuMediaCarta136 = new System.Windows.Forms.MenuItem();
            this.MenuEdicion = new System.Windows.Forms.MenuItem();
            this.MenuEdicionLogo = new System.Windows.Forms.MenuItem();
            this.MenuEdicionCodigoPLU = new System.Windows.Forms.MenuItem();
            this.MenuEdicionTasaPLU = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuEdicionBorde = new System.Windows.Forms.MenuItem();
            this.menuEdicionFuente = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.MenuEdicionFactura = new System.Windows.Forms.MenuItem();
            this.MenuEdicionDNF = new System.Windows.Forms.MenuItem();
            this.MenuCom = new System.Windows.Forms.MenuItem();
            this.MenuComVerificar = new System.Windows.Forms.MenuItem();
            this.MenuComRecibir = new System.Windows.Forms.MenuItem();
            this.MenuComEnviar = new System.Windows.Forms.MenuItem();
            this.MenuComTestImp = new System.Windows.Forms.MenuItem();
            this.DialogoAbrir = new System.Windows.Forms.OpenFileDialog();
            this.DialogoGuardar = new System.Windows.Forms.SaveFileDialog();
            this.background = new System.ComponentModel.BackgroundWorker();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolNuevo = new System.Windows.Forms.ToolStripButton();
            this.toolAbrir = new System.Windows.Forms.ToolStripButton();
            this.toolGuardar = new System.Windows.Forms.ToolStripButton();
            this.toolFactura = new System.Windows.Forms.ToolStripButton();
            this.toolDNF = new System.Windows.Forms.ToolStripButton();
            this.toolVerificarCom = new System.Windows.Forms.ToolStripButton();
            this.toolRecibir = new System.Windows.Forms.ToolStripButton();
            this.toolEnviar = new System.Windows.Forms.ToolStripButton();
            this.toolImprimir = new System.Windows.Forms.ToolStripButton();
            this.toolLogo = new System.Windows.Forms.ToolStripButton();
            this.pnPagina = new System.Windows.Forms.Panel();
            this.pnStatus = new System.Windows.Forms.Panel();
            this.Bar = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ToolStrip.SuspendLayout();
            this.pnStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem3,
            this.MenuEdicion,
            this.MenuCom});
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 0;
            this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuArchivoAbrir,
            this.MenuArchivoGuardar,
            this.menuItem2,
            this.MenuArchivoPlantilla});
            this.menuItem3.Text = "Archivo";
            // 
            // MenuArchivoAbrir
            // 
            this.MenuArchivoAbrir.Index = 0;
            this.MenuArchivoAbrir.Text = "Abrir archivo...";
            this.MenuArchivoAbrir.Click += new System.EventHandler(this.MenuArchivoAbrir_Click);
            // 
            // MenuArchivoGuardar
            // 
            this.MenuArchivoGuardar.Index = 1;
            this.MenuArchivoGuardar.Text = "Guardar archivo...";
            this.MenuArchivoGuardar.Click += new System.EventHandler(this.MenuArchivoGuardar_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 2;
            this.menuItem2.Text = "-";
            // 
            // MenuArchivoPlantilla
            // 
            this.MenuArchivoPlantilla.Index = 3;
            this.MenuArchivoPlantilla.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuCarta80,
            this.menuCarta136,
            this.menuMediaCarta80,
            this.menuMediaCarta136});
            this.MenuArchivoPlantilla.Text = "Plantillas";
            // 
            // menuCarta80
            // 
            this.menuCarta80.Index = 0;
            this.menuCarta80.Text = "Carta - 80";
            this.menuCarta80.Click += new System.EventHandler(this.menuCarta80_Click);
            // 
            // menuCarta136
            // 
            this.menuCarta136.Index = 1;
            this.menuCarta136.Text = "Carta - 136";
            this.menuCarta136.Click += new System.EventHandler(this.menuCarta136_Click);
            // 
            // menuMediaCarta80
            // 
            this.menuMediaCarta80.Index = 2;
            this.menuMediaCarta80.Text = "1/2 Carta - 80";
            this.menuMediaCarta80.Click += new System.EventHandler(this.menuMediaCarta80_Click);
            // 
            // menuMediaCarta136
            // 
            this.menuMediaCarta136.Index = 3;
            this.menuMediaCarta136.Text = "1/2 Carta - 136";
            this.menuMediaCarta136.Click += new System.EventHandler(this.menuMediaCarta136_Click);
            // 
            // MenuEdicion
            // 
            this.MenuEdicion.Index = 1;
            this.MenuEdicion.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuEdicionLogo,
            this.MenuEdicionCodigoPLU,
            this.MenuEdicionTasaPLU,
            this.menuItem1,
            this.menuEdicionBorde,
            this.menuEdicionFuente,
            this.menuItem4,
            this.MenuEdicionFactura,
            this.MenuEdicionDNF});
            this.MenuEdicion.Text = "Edición";
            // 
            // MenuEdicionLogo
            // 
            this.MenuEdicionLogo.Checked = true;
            this.MenuEdicionLogo.Index = 0;
            this.MenuEdicionLogo.Text = "Cuadro de Logo Gráfico";
            this.MenuEdicionLogo.Click += new System.EventHandler(this.MenuEdicionLogo_Click);
            // 
            // MenuEdicionCodigoPLU
            // 
            this.MenuEdicionCodigoPLU.Checked = true;
            this.MenuEdicionCodigoPLU.Index = 1;
            this.MenuEdicionCodigoPLU.Text = "Columna Código de PLU";
            this.MenuEdicionCodigoPLU.Click += new System.EventHandler(this.MenuEdicionCodigoPLU_Click);
            // 
            // MenuEdicionTasaPLU
            // 
            this.MenuEdicionTasaPLU.Checked = true;
            this.MenuEdicionTasaPLU.Index = 2;
            this.MenuEdicionTasaPLU.Text = "Columna tasa ";
            this.MenuEdicionTasaPLU.Click += new System.EventHandler(this.MenuEdicionTasaPLU_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 3;
            this.menuItem1.Text = "-";
            // 
            // menuEdicionBorde
            // 
            this.menuEdicionBorde.Index = 4;
            this.menuEdicionBorde.Text = "Borde";
            // 
            // menuEdicionFuente
            // 
            this.menuEdicionFuente.Index = 5;
            this.menuEdicionFuente.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem5});
            this.menuEdicionFuente.Text = "Tipo de letra";
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 0;
            this.menuItem5.Text = "Draft";
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 6;
            this.menuItem4.Text = "-";
            // 
            // MenuEdicionFactura
            // 
            this.MenuEdicionFactura.Checked = true;
            this.MenuEdicionFactura.Index = 7;
            this.MenuEdicionFactura.RadioCheck = true;
            this.MenuEdicionFactura.Text = "Factura";
            this.MenuEdicionFactura.Click += new System.EventHandler(this.MenuEdicionFactura_Click);
            // 
            // MenuEdicionDNF
            // 
            this.MenuEdicionDNF.Index = 8;
            this.MenuEdicionDNF.RadioCheck = true;
            this.MenuEdicionDNF.Text = "Documento no fiscal";
            this.MenuEdicionDNF.Click += new System.EventHandler(this.MenuEdicionDNF_Click);
            // 
            // MenuCom
            // 
            this.MenuCom.Index = 2;
            this.MenuCom.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuComVerificar,
            this.MenuComRecibir,
            this.MenuComEnviar,
            this.MenuComTestImp});
            this.MenuCom.Text = "Comunicación";
            // 
            // MenuComVerificar
            // 
            this.MenuComVerificar.Index = 0;
            this.MenuComVerificar.Text = "Verificar conexión";
            this.MenuComVerificar.Click += new System.EventHandler(this.MenuComVerificar_Click);
            // 
            // MenuComRecibir
            // 
            this.MenuComRecibir.Index = 1;
            this.MenuComRecibir.Text = "Recibir de la impresora";
            this.MenuComRecibir.Click += new System.EventHandler(this.MenuComRecibir_Click);
            // 
            // MenuComEnviar
            // 
            this.MenuComEnviar.Index = 2;
            this.MenuComEnviar.Text = "Enviar a la impresora";
            this.MenuComEnviar.Click += new System.EventHandler(this.MenuComEnviar_Click);
            // 
            // MenuComTestImp
            // 
            this.MenuComTestImp.Index = 3;
            this.MenuComTestImp.Text = "Test de impresión";
            this.MenuComTestImp.Click += new System.EventHandler(this.MenuComTestImp_Click);
            // 
            // background
            // 
            this.background.WorkerReportsProgress = true;
            this.background.DoWork += new System.ComponentModel.DoWorkEventHandler(this.background_DoWork);
            this.background.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.background_ProgressChanged);
            this.background.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.background_RunWorkerCompleted);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 31);
            // 
            // ToolStrip
            // 
            this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolNuevo,
            this.toolAbrir,
            this.toolGuardar,
            this.toolStripSeparator1,
            this.toolFactura,
            this.toolDNF,
            this.toolStripSeparator2,
            this.toolVerificarCom,
            this.toolRecibir,
            this.toolEnviar,
            this.toolImprimir,
            this.toolStripSeparator,
            this.toolLogo});
            this.ToolStrip.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip.Name = "ToolStrip";
            this.ToolStrip.Size = new System.Drawing.Size(690, 31);
            this.ToolStrip.TabIndex = 10;
            this.ToolStrip.Text = "ToolStrip";
            // 
            // toolNuevo
            // 
            this.toolNuevo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolNuevo.Image = ((System.Drawing.Image)(resources.GetObject("toolNuevo.Image")));
            this.toolNuevo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolNuevo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolNuevo.Name = "toolNuevo";
            this.toolNuevo.Size = new System.Drawing.Size(30, 28);
            this.toolNuevo.Text = "&Nuevo";
            this.toolNuevo.Click += new System.EventHandler(this.toolNuevo_Click_1);
            // 
            // toolAbrir
            // 
            this.toolAbrir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolAbrir.Image = ((System.Drawing.Image)(resources.GetObject("toolAbrir.Image")));
            this.toolAbrir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAbrir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAbrir.Name = "toolAbrir";
            this.toolAbrir.Size = new System.Drawing.Size(30, 28);
            this.toolAbrir.Text = "&Abrir";
            this.toolAbrir.Click += new System.EventHandler(this.toolAbrir_Click_1);
            // 
            // toolGuardar
            // 
            this.toolGuardar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolGuardar.Image = ((System.Drawing.Image)(resources.GetObject("toolGuardar.Image")));
            this.toolGuardar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolGuardar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolGuardar.Name = "toolGuardar";
            this.toolGuardar.Size = new System.Drawing.Size(30, 28);
            this.toolGuardar.Text = "Guardar";
            this.toolGuardar.Click += new System.EventHandler(this.toolGuardar_Click_1);
            // 
            // toolFactura
            // 
            this.toolFactura.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolFactura.Image = ((System.Drawing.Image)(resources.GetObject("toolFactura.Image")));
            this.toolFactura.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolFactura.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFactura.Name = "toolFactura";
            this.toolFactura.Size = new System.Drawing.Size(30, 28);
            this.toolFactura.Text = "Vista Factura";
            this.toolFactura.Click += new System.EventHandler(this.toolFactura_Click_1);
            // 
            // toolDNF
            // 
            this.toolDNF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDNF.Image = ((System.Drawing.Image)(resources.GetObject("toolDNF.Image")));
            this.toolDNF.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolDNF.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDNF.Name = "toolDNF";
            this.toolDNF.Size = new System.Drawing.Size(30, 28);
            this.toolDNF.Text = "Vista Documento No Fiscal";
            this.toolDNF.Click += new System.EventHandler(this.toolDNF_Click_1);
            // 
            // toolVerificarCom
            // 
            this.toolVerificarCom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolVerificarCom.Image = ((System.Drawing.Image)(resources.GetObject("toolVerificarCom.Image")));
            this.toolVerificarCom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolVerificarCom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolVerificarCom.Name = "toolVerificarCom";
            this.toolVerificarCom.Size = new System.Drawing.Size(30, 28);
            this.toolVerificarCom.Text = "Verificar Conexión";
            this.toolVerificarCom.Click += new System.EventHandler(this.toolVerificarCom_Click_1);
            // 
            // toolRecibir
            // 
            this.toolRecibir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolRecibir.Image = ((System.Drawing.Image)(resources.GetObject("toolRecibir.Image")));
            this.toolRecibir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolRecibir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRecibir.Name = "toolRecibir";
            this.toolRecibir.Size = new System.Drawing.Size(30, 28);
            this.toolRecibir.Text = "Recibir de la Impresora";
            this.toolRecibir.Click += new System.EventHandler(this.toolRecibir_Click_1);
            // 
            // toolEnviar
            // 
            this.toolEnviar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolEnviar.Image = ((System.Drawing.Image)(resources.GetObject("toolEnviar.Image")));
            this.toolEnviar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolEnviar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolEnviar.Name = "toolEnviar";
            this.toolEnviar.Size = new System.Drawing.Size(30, 28);
            this.toolEnviar.Text = "Enviar a la Impresora";
            this.toolEnviar.Click += new System.EventHandler(this.toolEnviar_Click_1);
            // 
            // toolImprimir
            // 
            this.toolImprimir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolImprimir.Image = ((System.Drawing.Image)(resources.GetObject("toolImprimir.Image")));
            this.toolImprimir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolImprimir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolImprimir.Name = "toolImprimir";
            this.toolImprimir.Size = new System.Drawing.Size(30, 28);
            this.toolImprimir.Text = "Prueba de Impresión";
            this.toolImprimir.Click += new System.EventHandler(this.toolImprimir_Click_1);
            // 
            // toolLogo
            // 
            this.toolLogo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolLogo.Image = ((System.Drawing.Image)(resources.GetObject("toolLogo.Image")));
            this.toolLogo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolLogo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolLogo.Name = "toolLogo";
            this.toolLogo.Size = new System.Drawing.Size(28, 28);
            this.toolLogo.Text = "Logo Gráfico";
            this.toolLogo.Click += new System.EventHandler(this.toolLogo_Click_1);
            // 
            // pnPagina
            // 
            this.pnPagina.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnPagina.Location = new System.Drawing.Point(0, 34);
            this.pnPagina.Name = "pnPagina";
            this.pnPagina.Size = new System.Drawing.Size(643, 506);
            this.pnPagina.TabIndex = 11;
            // 
            // pnStatus
            // 
            this.pnStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnStatus.Controls.Add(this.Bar);
            this.pnStatus.Controls.Add(this.lblStatus);
            this.pnStatus.Location = new System.Drawing.Point(0, 546);
            this.pnStatus.Name = "pnStatus";
            this.pnStatus.Size = new System.Drawing.Size(392, 80);
            this.pnStatus.TabIndex = 12;
            // 
            // Bar
            // 
            this.Bar.Location = new System.Drawing.Point(12, 45);
            this.Bar.Name = "Bar";
            this.Bar.Size = new System.Drawing.Size(363, 20);
            this.Bar.TabIndex = 7;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 11);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(9, 13);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "l";
            // 
            // frmTallyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(690, 579);
            this.Controls.Add(this.pnStatus);
            this.Controls.Add(this.pnPagina);
            this.Controls.Add(this.ToolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.MainMenu;
            this.MinimizeBox = false;
            this.Name = "frmTallyPage";
            this.ShowInTaskbar = false;
            this.Text = "Tally Page";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTallyPage_FormClosing_1);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTallyPage_FormClosing);
            this.Load += new System.EventHandler(this.frmTallyPage_Load);
            this.ToolStrip.ResumeLayout(false);
            this.ToolStrip.PerformLayout();
            this.pnStatus.ResumeLayout(false);
            this.pnStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
