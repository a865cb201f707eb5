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
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.lbl_Dir_apn = new System.Windows.Forms.Label();
            this.btn_actualizar_red = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox4
            // 
            this.textBox4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.textBox4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox4.Location = new System.Drawing.Point(136, 13);
            this.textBox4.MaxLength = 12;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(162, 25);
            this.textBox4.TabIndex = 40;
            this.textBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_Dir_apn
            // 
            this.lbl_Dir_apn.AutoSize = true;
            this.lbl_Dir_apn.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Dir_apn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Dir_apn.Location = new System.Drawing.Point(8, 17);
            this.lbl_Dir_apn.Name = "lbl_Dir_apn";
            this.lbl_Dir_apn.Size = new System.Drawing.Size(122, 17);
            this.lbl_Dir_apn.TabIndex = 41;
            this.lbl_Dir_apn.Text = "MAC Dispositivo:";
            // 
            // btn_actualizar_red
            // 
            this.btn_actualizar_red.BackColor = System.Drawing.Color.LightBlue;
            this.btn_actualizar_red.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_actualizar_red.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_actualizar_red.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_actualizar_red.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_actualizar_red.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_actualizar_red.Location = new System.Drawing.Point(304, 13);
            this.btn_actualizar_red.Name = "btn_actualizar_red";
            this.btn_actualizar_red.Size = new System.Drawing.Size(62, 25);
            this.btn_actualizar_red.TabIndex = 44;
            this.btn_actualizar_red.Text = "Aceptar";
            this.btn_actualizar_red.UseVisualStyleBackColor = false;
            this.btn_actualizar_red.Click += new System.EventHandler(this.btn_actualizar_red_Click);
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
            this.Controls.Add(this.btn_actualizar_red);
            this.Controls.Add(this.lbl_Dir_apn);
            this.Controls.Add(this.textBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MAC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MAC";
            this.Load += new System.EventHandler(this.MAC_Load);
            this.Enter += new System.EventHandler(this.btn_actualizar_red_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox4;
        internal System.Windows.Forms.Label lbl_Dir_apn;
        private System.Windows.Forms.Button btn_actualizar_red;
        private System.Windows.Forms.Label label1;
    }
}
