/*
 * Drives the TCP/IP settings window and the main window's WIFI button by calling their event
 * handlers directly, then checks the dialogs shown, the printed paper, labels and the contents of
 * config.txt. Tcp builds a filled-in TcpIP window that the TCP tests click to activate or
 * deactivate, and each click's effect is read back from the config file, which all these tests
 * share. The WIFI tests answer the MAC dialog from a callback passed to Ayuda.ConDialogos. The
 * assertions compare its result with both message texts and form names.
 */
using System.IO;
using System.Windows.Forms;
using Fiscalizador_VE.Formularios.Tcp_Ip;
using Fiscalizador_VE.Formularios.WIFI;
using Xunit;

namespace Fiscalizador_VE.Tests
{
    public class TcpIpWifiTests
    {
        /// <summary>
        /// Path in the working directory; the assertions expect three lines in the order DEBUG,
        /// IPADDRESS, PORT.
        /// </summary>
        private static readonly string Config = Directory.GetCurrentDirectory() + @"\config.txt";

        /// <summary>
        /// Controls are found by name, searching child controls, and the first match is taken, so a
        /// renamed control makes indexing fail. Mode index 0 is what writes DEBUG=FALSE in the
        /// first test, while a file with TRUE loads back as index 1.
        /// </summary>
        private static TcpIP Tcp(frmMainForm principal, string ip, string puerto)
        {
            var tcp = new TcpIP(principal);
            tcp.Controls.Find("textBoxAdressIp", true)[0].Text = ip;
            tcp.Controls.Find("textBoxPuerto", true)[0].Text = puerto;
            ((ComboBox)tcp.Controls.Find("comboBoxModo", true)[0]).SelectedIndex = 0;
            return tcp;
        }

        [Fact]
        public void ActivarYDesactivarTcpIp()
        {
            frmMainForm principal = Ayuda.VentanaPrincipal();
            TcpIP tcp = Tcp(principal, "10.0.0.5", "9100");
            // Activation writes the file and sets _serverActivated, yet the printer port status
            // stays false, because this test never opens the port.
            Assert.Equal(new[] { "Activación de TCP/IP Exitosa." }, Ayuda.ConDialogos(() => Ayuda.Clic(tcp, "radioButtonActivo_Click")));
            Assert.Equal(new[] { "DEBUG=FALSE", "IPADDRESS=10.0.0.5", "PORT=9100" }, File.ReadAllLines(Config));
            Assert.True(tcp._serverActivated);
            Assert.False(principal.tf.StatusPort);

            Assert.Equal(new[] { "Desactivación de TCP/IP Exitosa." }, Ayuda.ConDialogos(() => Ayuda.Clic(tcp, "radioButtonDesactivo_Click")));
            // Deactivation keeps the three keys but empties their values, rather than removing the
            // file.
            Assert.Equal(new[] { "DEBUG=", "IPADDRESS=", "PORT=" }, File.ReadAllLines(Config));
            Assert.False(tcp._serverActivated);
        }

        [Fact]
        public void TcpIpRechazaIpInvalidaYReescribeSiNoAbre()
        {
            frmMainForm principal = Ayuda.VentanaPrincipal();
            principal.CrearArchivoServidorTcp("FALSE", "10.0.0.5", "9100");
            Assert.Equal(new[] { "Dirección IP del equipo Fiscal Inválida." }, Ayuda.ConDialogos(() => Ayuda.Clic(Tcp(principal, "10.0.0.500", "9100"), "radioButtonActivo_Click")));
            Assert.Equal("IPADDRESS=10.0.0.5", File.ReadAllLines(Config)[1]);

            // Port 0 is written, the printer cannot open it, and the file is emptied again.
            Assert.Equal(new[] { "Se ha configurado mal el archivo de conexión TCP/IP." }, Ayuda.ConDialogos(() => Ayuda.Clic(Tcp(principal, "10.0.0.5", "0"), "radioButtonActivo_Click")));
            Assert.Equal(new[] { "DEBUG=", "IPADDRESS=", "PORT=" }, File.ReadAllLines(Config));
        }

        [Fact]
        public void WifiImprimeLaMacYAbreLaAplicacionExterna()
        {
            Ayuda.ImpresoraNueva();
            frmMainForm principal = Ayuda.VentanaPrincipal();
            // The port is opened before the click, as in the other WIFI test.
            principal.tf.OpenFpCtrl(Ayuda.Puerto);
            string aplicacion = null;
            // The callback runs once for each form shown. The MAC form gets a 12-character value
            // and is accepted. Any other form has its lblApp text captured and is then closed, so
            // the click can return.
            var vistos = Ayuda.ConDialogos(() => Ayuda.Clic(principal, "btnWifi_Click"), f =>
            {
                if (f is MAC)
                {
                    f.Controls.Find("textBoxMac", true)[0].Text = "00A0C9147D3E";
                    Ayuda.Clic(f, "btn_aceptar_Click");
                }
                else
                {
                    aplicacion = f.Controls.Find("lblApp", true)[0].Text;
                    f.Close();
                }
            });
            // The order shows that the MAC dialog comes before the external app window.
            Assert.Equal(new[] { "MAC", "frmExternalAppsLink" }, vistos);
            Assert.Contains("MAC: 00A0C9147D3E", Ayuda.Papel());
            Assert.Equal("Configurador WIFI del dispositivo MAC 00A0C9147D3E", aplicacion);
            Assert.Equal("MAC WIFI: 00A0C9147D3E", principal.Controls.Find("lblMac", true)[0].Text);
        }

        [Fact]
        public void WifiSinMacValidaNoAbreNada()
        {
            frmMainForm principal = Ayuda.VentanaPrincipal();
            principal.tf.OpenFpCtrl(Ayuda.Puerto);
            var vistos = Ayuda.ConDialogos(() => Ayuda.Clic(principal, "btnWifi_Click"), f =>
            {
                Control mac = f.Controls.Find("textBoxMac", true)[0];
                mac.Text = "00A0C9";
                mac.Focus();
                f.SelectNextControl(mac, true, true, true, true);   // Tab to the button: nothing is checked yet
                Application.DoEvents();
                Ayuda.Clic(f, "btn_aceptar_Click");
                // A single space is reported as empty rather than as a wrong length.
                f.Controls.Find("textBoxMac", true)[0].Text = " ";
                Ayuda.Clic(f, "btn_aceptar_Click");
                f.Close();
            });
            Assert.Equal(new[] { "MAC", "La dirección MAC debe tener 12 caracteres.", "La dirección MAC no puede estar vacia." }, vistos);
            // After the dialog is closed without a valid MAC, the main window label stays blank.
            Assert.Equal("", principal.Controls.Find("lblMac", true)[0].Text);
        }
    }
}
