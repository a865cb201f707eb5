/*
 * A dialog that lets the user choose a serial port and open or close the fiscal printer connection
 * held in a Tfhka object shared with the main form. The Connect and Disconnect clicks only set a
 * mode flag and start a one-second timer. The timer's second tick performs the open or close,
 * shows an OK or error image, and enables one button based on the port status. On load, the
 * available ports are listed and the saved port is preselected. On closing, the main form
 * refreshes its tabs and ticket header and footer.
 */
namespace Fiscalizador_VE
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using TfhkaNet.IF.VE;

    public class frmConexión : Form
    {
        /// <summary>
        /// Tells the timer whether to open the port (true) or close it (false).
        /// </summary>
        private bool bOpen = true;
        private Button btnCerrar;
        private Button btnConectar;
        private ComboBox cbPuertos;
        private IContainer components;
        /// <summary>
        /// Counts timer ticks since the last Start. The action runs when it reaches 2, about two
        /// seconds at the 1000 ms interval.
        /// </summary>
        public int contador;
        public string Puerto;
        private GroupBox groupBox1;
        private Label label1;
        public frmMainForm mainWindow;
        private PictureBox pbConectando;
        private PictureBox pbError;
        private PictureBox pbOk;
        public TfhkaNet.IF.SVPrinterData printerInfo;
        private Tfhka tf;
        private Timer timer1;

        public frmConexión(Tfhka Tfi, frmMainForm myfather)
        {
            this.InitializeComponent();
            this.tf = Tfi;
            this.mainWindow = myfather;
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            // Disconnect only queues the close. The timer performs it, and Puerto is cleared here.
            this.contador = 0;
            this.bOpen = false;
            this.timer1.Start();
            this.Puerto = string.Empty;
            this.mainWindow.tsslblSoloParaEspacios.Text = "";
        }

        private void btnConectar_Click(object sender, EventArgs e)
        {
            try
            {
                this.bOpen = true;
                this.contador = 0;
                this.pbError.Visible = false;
                this.pbOk.Visible = false;
                this.timer1.Start();
                // With no selection this throws, and the catch stops the timer and shows the
                // error image instead of opening a port.
                this.Puerto = this.cbPuertos.SelectedItem.ToString();
                // The port is passed to the main form through a static field before UpdateTab
                // runs.
                frmMainForm.auxPuerto = this.Puerto;
                this.mainWindow.UpdateTab();
                // Closes any current connection so the timer's later OpenFpCtrl starts from a
                // closed control.
                this.Tf.CloseFpCtrl();
                this.pbConectando.Visible = true;
                this.pbConectando.Refresh();
            }
            catch
            {
                this.timer1.Stop();
                this.pbError.Visible = true;
                this.pbError.Refresh();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.contador++;
            // Example: Start follows a reset to 0. Tick 1 sets the counter to 1 and returns. Tick
            // 2 sets it to 2 and acts.
            if (this.contador != 2)
            {
                return;
            }
            // Stopping and resetting first means the open or close runs once per click.
            this.timer1.Stop();
            this.contador = 0;
            this.pbConectando.Visible = false;
            try
            {
                bool ok;
                if (this.bOpen)
                {
                    ok = this.Tf.OpenFpCtrl(this.Puerto);
                }
                else
                {
                    this.Tf.CloseFpCtrl();
                    ok = true;
                }
                PictureBox result = ok ? this.pbOk : this.pbError;
                result.Visible = true;
                // The OK image is designed at x=195. Moving the chosen image here puts both
                // results in the same spot.
                result.Location = new Point(188, 73);
                result.Refresh();
            }
            catch
            {
                this.pbError.Visible = true;
                this.pbError.Location = new Point(188, 73);
                this.pbError.Refresh();
                this.timer1.Stop();
            }
            finally
            {
                // Runs whatever the outcome, so the buttons follow the real port state. Exactly
                // one of Connect or Disconnect ends up enabled.
                bool abierto = ((TfhkaNet.IF.TfhkaSerialPortControl) this.tf).StatusPort;
                this.btnCerrar.Enabled = abierto;
                this.btnConectar.Enabled = !abierto;
            }
        }

        private void conexion_Load(object sender, EventArgs e)
        {
            string[] portNames = SerialPort.GetPortNames();
            if (portNames.Length != 0)
            {
                this.btnConectar.Enabled = true;
                Array.Sort(portNames);
                this.cbPuertos.Items.AddRange(portNames);
                // Selects the entry matching the saved port. If none matches, nothing is selected,
                // and Connect then fails into the error image.
                for (int i = 0; i <= (this.cbPuertos.Items.Count - 1); i++)
                {
                    if (this.cbPuertos.Items[i].ToString() == Fiscalizador_VE.Properties.Settings.Default.s_Puerto)
                    {
                        this.cbPuertos.SelectedIndex = i;
                    }
                }
            }
            else
            {
                // A placeholder entry keeps the combo box from being empty when no ports exist.
                this.cbPuertos.Items.Add("????");
                this.cbPuertos.SelectedIndex = 0;
                this.btnConectar.Enabled = false;
            }
            // The printer's port status decides the final button states after the list is filled.
            if (((TfhkaNet.IF.TfhkaSerialPortControl) this.tf).StatusPort)
            {
                this.btnConectar.Enabled = false;
                this.btnCerrar.Enabled = true;
            }
            else
            {
                this.btnConectar.Enabled = true;
                this.btnCerrar.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmConexión_FormClosing(object sender, FormClosingEventArgs e)
        {
            int selectedIndex = 0;
            this.mainWindow.UpdateTab();
            selectedIndex = this.mainWindow.tcPestañasPrincipales.SelectedIndex;
            // Selecting tab 0 and then the previous index changes the selection twice, unless the
            // previous index was already 0. This makes the main form react to its current tab
            // again.
            this.mainWindow.tcPestañasPrincipales.SelectedIndex = 0;
            this.mainWindow.tcPestañasPrincipales.SelectedIndex = selectedIndex;
            this.mainWindow.InicializarEncabezados_PieTiket();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmConexión));
            this.btnConectar = new Button();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.cbPuertos = new ComboBox();
            this.timer1 = new Timer(this.components);
            this.pbOk = new PictureBox();
            this.pbError = new PictureBox();
            this.pbConectando = new PictureBox();
            this.btnCerrar = new Button();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) this.pbOk).BeginInit();
            ((ISupportInitialize) this.pbError).BeginInit();
            ((ISupportInitialize) this.pbConectando).BeginInit();
            base.SuspendLayout();
            this.btnConectar.BackColor = Color.LightBlue;
            this.btnConectar.FlatAppearance.BorderColor = Color.LightSlateGray;
            this.btnConectar.FlatStyle = FlatStyle.Flat;
            this.btnConectar.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.btnConectar.Location = new Point(33, 73);
            this.btnConectar.Name = "btnConectar";
            this.btnConectar.Size = new Size(123, 30);
            this.btnConectar.TabIndex = 0;
            this.btnConectar.Text = "Conectar";
            this.btnConectar.UseVisualStyleBackColor = false;
            this.btnConectar.Click += new EventHandler(this.btnConectar_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(11, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(83, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "Puerto :";
            this.groupBox1.Controls.Add(this.cbPuertos);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(33, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(225, 64);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.cbPuertos.BackColor = SystemColors.InactiveBorder;
            this.cbPuertos.FlatStyle = FlatStyle.Flat;
            this.cbPuertos.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.cbPuertos.FormattingEnabled = true;
            this.cbPuertos.ImeMode = ImeMode.NoControl;
            this.cbPuertos.Location = new Point(116, 18);
            this.cbPuertos.Name = "cbPuertos";
            this.cbPuertos.Size = new Size(90, 32);
            this.cbPuertos.TabIndex = 4;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.pbOk.BackgroundImage = Fiscalizador_VE.Properties.Resources.CONECCION_OK;
            this.pbOk.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbOk.Location = new Point(195, 73);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new Size(65, 62);
            this.pbOk.TabIndex = 6;
            this.pbOk.TabStop = false;
            this.pbOk.Visible = false;
            this.pbError.BackgroundImage = Fiscalizador_VE.Properties.Resources.CONECCION_ERROR;
            this.pbError.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbError.Location = new Point(188, 73);
            this.pbError.Name = "pbError";
            this.pbError.Size = new Size(65, 62);
            this.pbError.TabIndex = 5;
            this.pbError.TabStop = false;
            this.pbError.Visible = false;
            this.pbConectando.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbConectando.Image = Fiscalizador_VE.Properties.Resources.CONECTANDO_GIF;
            this.pbConectando.InitialImage = null;
            this.pbConectando.Location = new Point(169, 73);
            this.pbConectando.Name = "pbConectando";
            this.pbConectando.Size = new Size(116, 62);
            this.pbConectando.TabIndex = 4;
            this.pbConectando.TabStop = false;
            this.pbConectando.Visible = false;
            this.btnCerrar.BackColor = Color.LightBlue;
            this.btnCerrar.FlatAppearance.BorderColor = Color.LightSlateGray;
            this.btnCerrar.FlatStyle = FlatStyle.Flat;
            this.btnCerrar.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.btnCerrar.Location = new Point(33, 105);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new Size(123, 30);
            this.btnCerrar.TabIndex = 7;
            this.btnCerrar.Text = "Desconectar";
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click += new EventHandler(this.btnCerrar_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.White;
            base.ClientSize = new Size(294, 143);
            base.Controls.Add(this.btnCerrar);
            base.Controls.Add(this.pbOk);
            base.Controls.Add(this.pbError);
            base.Controls.Add(this.pbConectando);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnConectar);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmConexión";
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Conexión";
            base.FormClosing += new FormClosingEventHandler(this.frmConexión_FormClosing);
            base.Load += new EventHandler(this.conexion_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize) this.pbOk).EndInit();
            ((ISupportInitialize) this.pbError).EndInit();
            ((ISupportInitialize) this.pbConectando).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Exposes the same field that the click and timer handlers use. Replacing it changes which
        /// device is opened or closed.
        /// </summary>
        public Tfhka Tf
        {
            get
            {
                return this.tf;
            }
            set
            {
                this.tf = value;
            }
        }
    }
}
