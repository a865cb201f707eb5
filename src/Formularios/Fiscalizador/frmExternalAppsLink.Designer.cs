namespace Fiscalizador_VE.Formularios.Fiscalizador
{
    partial class frmExternalAppsLink
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblIntrucciones;
        private System.Windows.Forms.LinkLabel lblDownloadLink;
        private System.Windows.Forms.Label lblAccionToDo;
        private System.Windows.Forms.Label lblApp;
        private System.Windows.Forms.Button btnAceptar;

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
            this.lblIntrucciones = new System.Windows.Forms.Label();
            this.lblDownloadLink = new System.Windows.Forms.LinkLabel();
            this.lblAccionToDo = new System.Windows.Forms.Label();
            this.lblApp = new System.Windows.Forms.Label();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblIntrucciones
            // 
            this.lblIntrucciones.Location = new System.Drawing.Point(0, -7);
            this.lblIntrucciones.Name = "lblIntrucciones";
            this.lblIntrucciones.Size = new System.Drawing.Size(314, 35);
            this.lblIntrucciones.TabIndex = 0;
            this.lblIntrucciones.Text = "Debe realizar esta operación a través de:";
            this.lblIntrucciones.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDownloadLink
            // 
            this.lblDownloadLink.Location = new System.Drawing.Point(0, 98);
            this.lblDownloadLink.Name = "lblDownloadLink";
            this.lblDownloadLink.Size = new System.Drawing.Size(314, 35);
            this.lblDownloadLink.TabIndex = 1;
            this.lblDownloadLink.TabStop = true;
            this.lblDownloadLink.Text = "https://www.vendor-tools.example/ve/utilitarios";
            this.lblDownloadLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDownloadLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDownloadLink_LinkClicked);
            // 
            // lblAccionToDo
            // 
            this.lblAccionToDo.Location = new System.Drawing.Point(0, 63);
            this.lblAccionToDo.Name = "lblAccionToDo";
            this.lblAccionToDo.Size = new System.Drawing.Size(314, 35);
            this.lblAccionToDo.TabIndex = 2;
            this.lblAccionToDo.Text = "puede descargarla visitando el siguiente enlace:";
            this.lblAccionToDo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblApp
            // 
            this.lblApp.Location = new System.Drawing.Point(0, 28);
            this.lblApp.Name = "lblApp";
            this.lblApp.Size = new System.Drawing.Size(314, 35);
            this.lblApp.TabIndex = 3;
            this.lblApp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(120, 150);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 23);
            this.btnAceptar.TabIndex = 4;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // frmExternalAppsLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 206);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.lblApp);
            this.Controls.Add(this.lblAccionToDo);
            this.Controls.Add(this.lblDownloadLink);
            this.Controls.Add(this.lblIntrucciones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExternalAppsLink";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fiscalizador VE";
            this.ResumeLayout(false);
        }
    }
}
