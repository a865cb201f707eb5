namespace Fiscalizador_VE.Formularios.WIFI
{
    partial class MAC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MAC));
            this.textBoxMac = new System.Windows.Forms.TextBox();
            this.lbl_Dir_mac = new System.Windows.Forms.Label();
            this.btn_aceptar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBoxMac
            // 
            this.textBoxMac.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxMac.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.textBoxMac.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxMac.Location = new System.Drawing.Point(136, 13);
            this.textBoxMac.MaxLength = 12;
            this.textBoxMac.Name = "textBoxMac";
            this.textBoxMac.Size = new System.Drawing.Size(162, 25);
            this.textBoxMac.TabIndex = 40;
            this.textBoxMac.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_Dir_mac
            // 
            this.lbl_Dir_mac.AutoSize = true;
            this.lbl_Dir_mac.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Dir_mac.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Dir_mac.Location = new System.Drawing.Point(8, 17);
            this.lbl_Dir_mac.Name = "lbl_Dir_mac";
            this.lbl_Dir_mac.Size = new System.Drawing.Size(122, 17);
            this.lbl_Dir_mac.TabIndex = 41;
            this.lbl_Dir_mac.Text = "MAC Dispositivo:";
            // 
            // btn_aceptar
            // 
            this.btn_aceptar.BackColor = System.Drawing.Color.LightBlue;
            this.btn_aceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_aceptar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_aceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_aceptar.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_aceptar.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_aceptar.Location = new System.Drawing.Point(304, 13);
            this.btn_aceptar.Name = "btn_aceptar";
            this.btn_aceptar.Size = new System.Drawing.Size(62, 25);
            this.btn_aceptar.TabIndex = 44;
            this.btn_aceptar.Text = "Aceptar";
            this.btn_aceptar.UseVisualStyleBackColor = false;
            this.btn_aceptar.Click += new System.EventHandler(this.btn_aceptar_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(52, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(283, 34);
            this.label1.TabIndex = 45;
            this.label1.Text = "Introduzca la MAC impresa en el Ticket.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 76);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_aceptar);
            this.Controls.Add(this.lbl_Dir_mac);
            this.Controls.Add(this.textBoxMac);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MAC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MAC";
            this.Load += new System.EventHandler(this.MAC_Load);
            this.Enter += new System.EventHandler(this.btn_aceptar_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxMac;
        internal System.Windows.Forms.Label lbl_Dir_mac;
        private System.Windows.Forms.Button btn_aceptar;
        private System.Windows.Forms.Label label1;
    }
}
