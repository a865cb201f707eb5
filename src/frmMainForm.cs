using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TfhkaNet.IF.VE;
using Fiscalizador_VE.Formularios.Session;
using Fiscalizador_VE.Formularios.Fiscalizador;
using Fiscalizador_VE.Formularios.Tcp_Ip;
using Fiscalizador_VE.Formularios.WIFI;

namespace Fiscalizador_VE
{
    /// <summary>
    /// Ventana principal: guarda la impresora, el técnico y el tipo de servicio de la sesión, y
    /// abre cada diálogo.
    /// </summary>
    public partial class frmMainForm : Form
    {
        public Tfhka tf = new Tfhka();
        public int tipo_ws;
        public InfTecnico infTecnico = new InfTecnico();
        /// <summary>
        /// Puerto elegido en frmConexión; UpdateTab lo guarda en s_Puerto una vez conectado.
        /// </summary>
        public static string auxPuerto = "";
        private readonly FrmSession session;

        public frmMainForm(FrmSession sesion)
        {
            InitializeComponent();
            session = sesion;
            tipo_ws = sesion.tipo_ws;
            infTecnico.Rif_tecnico = sesion.rifTecnico;
            infTecnico.User_tecnico = sesion.userTecnico;
            infTecnico.Password_tecnico = sesion.passTec;
            tsslblTecnico.Text = "Técnico: " + sesion.userTecnico + " (" + sesion.rifTecnico + ")";
            tsslblDistribuidor.Text = sesion.infoDistAuto;
            UpdateTab();
        }

        /// <summary>
        /// Muestra el estado de la conexión y habilita los botones que necesitan la impresora.
        /// </summary>
        public void UpdateTab()
        {
            bool conectada = tf.StatusPort;
            btnInspeccion.Enabled = btnWifi.Enabled = btnTallyPage.Enabled = conectada;
            tsslblSoloParaEspacios.Text = conectada ? "Conectada en " + tf.ComPort : "Desconectada";
            if (conectada && auxPuerto != "" && Properties.Settings.Default.s_Puerto != auxPuerto)
            {
                Properties.Settings.Default.s_Puerto = auxPuerto;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Muestra las líneas de encabezado y pie de ticket que tiene la impresora conectada.
        /// </summary>
        public void InicializarEncabezados_PieTiket()
        {
            List<string> lineas = new List<string>();
            string archivo = Path.GetTempFileName();
            if (tf.StatusPort && tf.UploadStatusCmd("SE", archivo))
            {
                foreach (string linea in File.ReadAllLines(archivo))
                    lineas.Add((linea[0] == 'E' ? "Encabezado " : "Pie ") + linea.Substring(1, 2) + ": " + linea.Substring(3));
            }
            File.Delete(archivo);
            tbxEncabezadosPie.Lines = lineas.ToArray();
        }

        /// <summary>
        /// Escribe el config.txt que leen TcpIP y la impresora para el puerto "COM99".
        /// </summary>
        public bool CrearArchivoServidorTcp(string debug, string ip, string port)
        {
            try
            {
                File.WriteAllLines(Directory.GetCurrentDirectory() + @"\config.txt", new[] { "DEBUG=" + debug, "IPADDRESS=" + ip, "PORT=" + port });
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Abre un diálogo; al cerrarlo la ventana sigue el estado del puerto.
        /// </summary>
        private void AbrirDialogo(Form dialogo)
        {
            dialogo.ShowDialog(this);
            UpdateTab();
            InicializarEncabezados_PieTiket();
        }

        private void tcPestañasPrincipales_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateTab();
        }

        private void btnConexion_Click(object sender, EventArgs e)
        {
            new frmConexión(tf, this).ShowDialog(this);
        }

        private void btnInspeccion_Click(object sender, EventArgs e)
        {
            AbrirDialogo(new frmInspeccionAnual(tf, this));
        }

        private void btnTcpIp_Click(object sender, EventArgs e)
        {
            AbrirDialogo(new TcpIP(this));
        }

        private void btnWifi_Click(object sender, EventArgs e)
        {
            MAC mac = new MAC(this);
            AbrirDialogo(mac);
            if (mac.MAC_wifi1 == "") return;
            lblMac.Text = "MAC WIFI: " + mac.MAC_wifi1;
            new frmExternalAppsLink("Configurador WIFI del dispositivo MAC " + mac.MAC_wifi1).ShowDialog(this);
        }

        private void btnTallyPage_Click(object sender, EventArgs e)
        {
            AbrirDialogo(new frmTallyPage(tf));
        }

        private void frmMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            tf.CloseFpCtrl();
            session.passver();
            session.Privacity();
            session.Show();
        }
    }

    /// <summary>
    /// Credenciales del técnico que inició la sesión.
    /// </summary>
    public class InfTecnico
    {
        public string User_tecnico;
        public string Rif_tecnico;
        public string Password_tecnico;
    }
}
