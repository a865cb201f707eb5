/*
 * Tests the main window together with its connection form, the TCP file it writes and its closing
 * behaviour, again by invoking private handlers directly. A connect or disconnect is driven as a
 * button click followed by two timer ticks and then the form's closing handler. After that, the
 * main window's status label, button states, header/footer text box and saved port setting are
 * checked. Opening and closing the connection form twice in one test also checks that the port
 * saved by the first connection is preselected on the second.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Fiscalizador_VE.Tests
{
    public class VentanaPrincipalTests
    {
        /// <summary>
        /// Reads a control's text by name, searching nested controls; it throws if no control has
        /// that name.
        /// </summary>
        private static string Texto(frmMainForm principal, string control)
        {
            return principal.Controls.Find(control, true)[0].Text;
        }

        [Fact]
        public void ConexionConectaYLaVentanaSigueAlPuerto()
        {
            Ayuda.ImpresoraNueva();
            frmMainForm principal = Ayuda.VentanaPrincipal();
            // The inspection button starts disabled, so enabling it later proves the connection
            // reached the main window.
            Assert.False(principal.Controls.Find("btnInspeccion", true)[0].Enabled);

            var conexion = new frmConexión(principal.tf, principal);
            Ayuda.Clic(conexion, "conexion_Load");
            ((ComboBox)conexion.Controls.Find("cbPuertos", true)[0]).SelectedItem = Ayuda.Puerto;
            Ayuda.Clic(conexion, "btnConectar_Click");
            Ayuda.Clic(conexion, "timer1_Tick");
            Ayuda.Clic(conexion, "timer1_Tick");
            Assert.True(principal.tf.StatusPort);
            Assert.True(conexion.Controls.Find("btnCerrar", true)[0].Enabled);
            // Called with null sender and arguments; the main-window checks that follow run only
            // after this handler.
            Ayuda.Llamar(conexion, "frmConexión_FormClosing", null, null);

            Assert.Equal("Conectada en " + Ayuda.Puerto, principal.tsslblSoloParaEspacios.Text);
            Assert.True(principal.Controls.Find("btnInspeccion", true)[0].Enabled);
            // The port saved here is what the reopened form preselects further down.
            Assert.Equal(Ayuda.Puerto, Properties.Settings.Default.s_Puerto);
            // Lines[0] pins the first header as the text box's first line; the footer is only
            // required somewhere in the text.
            Assert.Equal("Encabezado 01: COMERCIAL LOS ANDES C.A.", ((TextBox)principal.Controls.Find("tbxEncabezadosPie", true)[0]).Lines[0]);
            Assert.Contains("Pie 02: VUELVA PRONTO", Texto(principal, "tbxEncabezadosPie"));

            // Reopening preselects the saved port; disconnecting empties the window again.
            conexion = new frmConexión(principal.tf, principal);
            Ayuda.Clic(conexion, "conexion_Load");
            Assert.Equal(Ayuda.Puerto, ((ComboBox)conexion.Controls.Find("cbPuertos", true)[0]).SelectedItem);
            Ayuda.Clic(conexion, "btnCerrar_Click");
            Ayuda.Clic(conexion, "timer1_Tick");
            Ayuda.Clic(conexion, "timer1_Tick");
            Ayuda.Llamar(conexion, "frmConexión_FormClosing", null, null);
            Assert.False(principal.tf.StatusPort);
            Assert.Equal("Desconectada", principal.tsslblSoloParaEspacios.Text);
            Assert.Equal("", Texto(principal, "tbxEncabezadosPie"));
            // Disconnecting disables printer actions such as the tally button again.
            Assert.False(principal.Controls.Find("btnTallyPage", true)[0].Enabled);
        }

        [Fact]
        public void ConexionFallidaMuestraElErrorYNoConecta()
        {
            frmMainForm principal = Ayuda.VentanaPrincipal();
            var conexion = new frmConexión(principal.tf, principal);
            Ayuda.Clic(conexion, "conexion_Load");
            var puertos = (ComboBox)conexion.Controls.Find("cbPuertos", true)[0];
            // COM42 is added first, because a ComboBox only selects an item that is in its Items
            // list.
            puertos.Items.Add("COM42");
            puertos.SelectedItem = "COM42";
            Ayuda.Clic(conexion, "btnConectar_Click");
            Ayuda.Clic(conexion, "timer1_Tick");
            Ayuda.Clic(conexion, "timer1_Tick");
            Assert.False(principal.tf.StatusPort);
            // After the failed connection, Connect is enabled again so another port can be tried.
            Assert.True(conexion.Controls.Find("btnConectar", true)[0].Enabled);
        }

        [Fact]
        public void ArchivoTcpQueLeeLaVentanaTcpIp()
        {
            frmMainForm principal = Ayuda.VentanaPrincipal();
            // Writes DEBUG=TRUE, which the window constructed next reads back as mode index 1 and
            // as an activated server.
            Assert.True(principal.CrearArchivoServidorTcp("TRUE", "10.0.0.5", "9100"));
            var tcp = new Formularios.Tcp_Ip.TcpIP(principal);
            Assert.Equal("10.0.0.5", tcp.Controls.Find("textBoxAdressIp", true)[0].Text);
            Assert.Equal("9100", tcp.Controls.Find("textBoxPuerto", true)[0].Text);
            Assert.Equal(1, ((ComboBox)tcp.Controls.Find("comboBoxModo", true)[0]).SelectedIndex);
            Assert.True(tcp._serverActivated);
        }

        [Fact]
        public void CerrarLaVentanaPrincipalCierraElPuertoYBloqueaElInicio()
        {
            frmMainForm principal = Ayuda.VentanaPrincipal();
            principal.tf.OpenFpCtrl(Ayuda.Puerto);
            // Reads the session form held in the main window's session field, so its state can be
            // seen after the main window closes.
            var sesion = Ayuda.Campo<Formularios.Session.FrmSession>(principal, "session");
            ((CheckBox)sesion.Controls.Find("checkBoxPrivacity", true)[0]).Checked = true;
            sesion.Controls.Find("tbxUsuario", true)[0].Text = "tecnico1";
            // Form.Close raises the closing events only for a form whose handle exists, hence Show
            // first.
            principal.Show();
            principal.Close();
            Assert.False(principal.tf.StatusPort);
            // Closing brings the session form back with its login state reset: privacy unchecked,
            // groupBox1 disabled and the user field emptied.
            Assert.True(sesion.Visible);
            Assert.False(((CheckBox)sesion.Controls.Find("checkBoxPrivacity", true)[0]).Checked);
            Assert.False(sesion.Controls.Find("groupBox1", true)[0].Enabled);
            Assert.Equal("", sesion.Controls.Find("tbxUsuario", true)[0].Text);
            // The session form is still visible at this point, so it is closed explicitly.
            sesion.Close();
        }
    }
}
