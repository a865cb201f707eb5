namespace Fiscalizador_VE.Formularios.Session
{
    partial class FrmSession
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSession));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonVer = new System.Windows.Forms.Button();
            this.btnIniciarSesion = new System.Windows.Forms.Button();
            this.tbxRifTecnico = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cbxTipoRifTecnico = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tbxUsuario = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbxPassword = new System.Windows.Forms.TextBox();
            this.checkBoxPrivacity = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.buttonVer);
            this.groupBox1.Controls.Add(this.btnIniciarSesion);
            this.groupBox1.Controls.Add(this.tbxRifTecnico);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.cbxTipoRifTecnico);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.tbxUsuario);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.tbxPassword);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(284, 182);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos del Técnico";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.LightBlue;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.LightSlateGray;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(150, 137);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 25);
            this.button1.TabIndex = 95;
            this.button1.Text = "Cerrar Sesión";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonVer
            // 
            this.buttonVer.BackgroundImage = global::Fiscalizador_VE.Properties.Resources.unlockp;
            this.buttonVer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonVer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonVer.Location = new System.Drawing.Point(245, 99);
            this.buttonVer.Name = "buttonVer";
            this.buttonVer.Size = new System.Drawing.Size(17, 20);
            this.buttonVer.TabIndex = 94;
            this.buttonVer.UseVisualStyleBackColor = true;
            this.buttonVer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonVer_MouseClick);
            // 
            // btnIniciarSesion
            // 
            this.btnIniciarSesion.BackColor = System.Drawing.Color.LightBlue;
            this.btnIniciarSesion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIniciarSesion.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnIniciarSesion.FlatAppearance.BorderColor = System.Drawing.Color.LightSlateGray;
            this.btnIniciarSesion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIniciarSesion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIniciarSesion.Location = new System.Drawing.Point(16, 137);
            this.btnIniciarSesion.Name = "btnIniciarSesion";
            this.btnIniciarSesion.Size = new System.Drawing.Size(112, 25);
            this.btnIniciarSesion.TabIndex = 93;
            this.btnIniciarSesion.Text = "Iniciar Sesión";
            this.btnIniciarSesion.UseVisualStyleBackColor = false;
            this.btnIniciarSesion.Click += new System.EventHandler(this.btnIniciarSesion_Click);
            // 
            // tbxRifTecnico
            // 
            this.tbxRifTecnico.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbxRifTecnico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxRifTecnico.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxRifTecnico.Location = new System.Drawing.Point(130, 32);
            this.tbxRifTecnico.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxRifTecnico.MaxLength = 9;
            this.tbxRifTecnico.Name = "tbxRifTecnico";
            this.tbxRifTecnico.Size = new System.Drawing.Size(132, 22);
            this.tbxRifTecnico.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(9, 35);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 15);
            this.label3.TabIndex = 47;
            this.label3.Text = "RIF:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(9, 99);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 15);
            this.label16.TabIndex = 92;
            this.label16.Text = "Contraseña:";
            // 
            // cbxTipoRifTecnico
            // 
            this.cbxTipoRifTecnico.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cbxTipoRifTecnico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxTipoRifTecnico.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxTipoRifTecnico.FormattingEnabled = true;
            this.cbxTipoRifTecnico.Items.AddRange(new object[] {
            "V",
            "E",
            "P"});
            this.cbxTipoRifTecnico.Location = new System.Drawing.Point(63, 30);
            this.cbxTipoRifTecnico.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbxTipoRifTecnico.MaxLength = 1;
            this.cbxTipoRifTecnico.Name = "cbxTipoRifTecnico";
            this.cbxTipoRifTecnico.Size = new System.Drawing.Size(49, 24);
            this.cbxTipoRifTecnico.TabIndex = 6;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(116, 33);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(11, 16);
            this.label25.TabIndex = 88;
            this.label25.Text = "-";
            // 
            // tbxUsuario
            // 
            this.tbxUsuario.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbxUsuario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxUsuario.Location = new System.Drawing.Point(130, 67);
            this.tbxUsuario.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxUsuario.Name = "tbxUsuario";
            this.tbxUsuario.Size = new System.Drawing.Size(132, 20);
            this.tbxUsuario.TabIndex = 8;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(9, 70);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 15);
            this.label15.TabIndex = 91;
            this.label15.Text = "Usuario:";
            // 
            // tbxPassword
            // 
            this.tbxPassword.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxPassword.Location = new System.Drawing.Point(130, 99);
            this.tbxPassword.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.PasswordChar = '*';
            this.tbxPassword.Size = new System.Drawing.Size(108, 20);
            this.tbxPassword.TabIndex = 9;
            // 
            // checkBoxPrivacity
            // 
            this.checkBoxPrivacity.AutoSize = true;
            this.checkBoxPrivacity.Location = new System.Drawing.Point(28, 207);
            this.checkBoxPrivacity.Name = "checkBoxPrivacity";
            this.checkBoxPrivacity.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPrivacity.TabIndex = 7;
            this.checkBoxPrivacity.UseVisualStyleBackColor = true;
            this.checkBoxPrivacity.CheckedChanged += new System.EventHandler(this.checkBoxPrivacity_CheckedChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.linkLabel1.Location = new System.Drawing.Point(49, 197);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(225, 43);
            this.linkLabel1.TabIndex = 9;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "He leído y acepto la política de privacidad";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // FrmSession
            // 
            this.AcceptButton = this.btnIniciarSesion;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(303, 245);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.checkBoxPrivacity);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmSession";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fiscalizador  V-(Autom) (VE)";
            this.Load += new System.EventHandler(this.Session_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbxRifTecnico;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbxTipoRifTecnico;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tbxUsuario;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbxPassword;
        private System.Windows.Forms.Button btnIniciarSesion;
        private System.Windows.Forms.Button buttonVer;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkBoxPrivacity;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
