using System.Windows.Forms;
using Fiscalizador_VE.Formularios.Session;
using Xunit;

namespace Fiscalizador_VE.Tests
{
    public class SesionTests
    {
        [Fact]
        public void ReglasDelRif()
        {
            var sesion = new FrmSession();
            // Cases that pass the check digit include each letter and several final digits; the
            // method returns true for an invalid RIF, so valid ones expect false.
            foreach (string valido in new[] { "V123456781", "E123456788", "J312345675", "C312345675", "G200000015", "P123456780", "V123456730", "V123456790" })
                Assert.False(sesion.RIFHasAnInvalidCheckDigit(valido), valido);
            // The same number with a different last digit fails, as does a letter inside the
            // digits and a lone letter too short to check.
            foreach (string invalido in new[] { "V123456782", "P123456785", "V12A456781", "V" })
                Assert.True(sesion.RIFHasAnInvalidCheckDigit(invalido), invalido);
            Assert.True(sesion.HasFormatsRif("V123456781"));
            // The format check also rejects an unknown first letter and a number one digit short.
            Assert.False(sesion.HasFormatsRif("X123456781"));
            Assert.False(sesion.HasFormatsRif("V12345678"));
        }

        [Fact]
        public void FiltrosDeTeclado()
        {
            // A filter rejects a key by setting Handled; the sender is passed as null.
            bool Rechaza(KeyPressEventHandler filtro, char tecla)
            {
                var e = new KeyPressEventArgs(tecla);
                filtro(null, e);
                return e.Handled;
            }
            // Backspace must pass the digits-only filter so that the user can still delete; the
            // dot is refused there but accepted by NúmerosConPunto.
            Assert.False(Rechaza(Validaciones.SoloNúmeros, '7'));
            Assert.False(Rechaza(Validaciones.SoloNúmeros, '\b'));
            Assert.True(Rechaza(Validaciones.SoloNúmeros, '.'));
            Assert.True(Rechaza(Validaciones.SoloNúmeros, 'a'));
            Assert.False(Rechaza(Validaciones.NúmerosConPunto, '.'));
            Assert.False(Rechaza(Validaciones.NúmerosConPunto, '7'));
            Assert.True(Rechaza(Validaciones.NúmerosConPunto, 'a'));
        }

        private static FrmSession Llenar(int tipo_ws, string letra, string rif, string usuario, string clave)
        {
            var sesion = new FrmSession { tipo_ws = tipo_ws };
            // The load handler runs before the fields are filled, as on a real open, so anything
            // it sets up does not overwrite the test values.
            Ayuda.Clic(sesion, "Session_Load");
            ((CheckBox)sesion.Controls.Find("checkBoxPrivacity", true)[0]).Checked = true;
            // The RIF letter and its digits are separate fields; the form joins them for the
            // checks.
            sesion.Controls.Find("cbxTipoRifTecnico", true)[0].Text = letra;
            sesion.Controls.Find("tbxRifTecnico", true)[0].Text = rif;
            sesion.Controls.Find("tbxUsuario", true)[0].Text = usuario;
            sesion.Controls.Find("tbxPassword", true)[0].Text = clave;
            return sesion;
        }

        [Fact]
        public void InicioDeSesionAbreLaVentanaPrincipalYVuelveBloqueada()
        {
            Ayuda.Servidor();
            foreach (int tipo_ws in new[] { 1, 2 })
            {
                FrmSession sesion = Llenar(tipo_ws, "V", "123456781", "tecnico1", "clave");
                sesion.Show();
                string distribuidor = null, tecnico = null;
                // The main window reaches the handler, which reads its status bar and technician
                // data before closing it; ConDialogos still records its type name.
                var vistos = Ayuda.ConDialogos(() => Ayuda.Llamar(sesion, "SessionInit"), f =>
                {
                    var principal = (frmMainForm)f;
                    distribuidor = ((StatusStrip)principal.Controls.Find("ssEstado", true)[0]).Items["tsslblDistribuidor"].Text;
                    tecnico = principal.infTecnico.Rif_tecnico + "/" + principal.infTecnico.User_tecnico + "/" + principal.tipo_ws;
                    f.Close();
                });
                Assert.Contains("frmMainForm", vistos);
                Assert.Equal(tipo_ws == 1 ? "Distribuidor Autorizado (servicio local)" : "Distribuidor Autorizado (servicio local de pruebas)", distribuidor);
                Assert.Equal("V123456781/tecnico1/" + tipo_ws, tecnico);
                // After the main window closes, the login form is shown again with its input group
                // disabled and the RIF and password cleared.
                Assert.True(sesion.Visible);
                Assert.False(sesion.Controls.Find("groupBox1", true)[0].Enabled);
                Assert.Equal("", sesion.Controls.Find("tbxRifTecnico", true)[0].Text);
                Assert.Equal("", sesion.Controls.Find("tbxPassword", true)[0].Text);
                sesion.Close();
            }
        }

        [Fact]
        public void InicioDeSesionRechazaDatosIncompletos()
        {
            // Each case leaves exactly one field empty or wrong; 123456782 is the number that
            // fails the check digit in ReglasDelRif.
            var casos = new[]
            {
                new[] { "", "123456781", "tecnico1", "clave", "Debe Seleccionar una letra de RIF" },
                new[] { "V", "", "tecnico1", "clave", "Debe introducir el RIF" },
                new[] { "V", "123456782", "tecnico1", "clave", "El RIF es invalido" },
                new[] { "V", "123456781", "", "clave", "Debe introducir el usuario" },
                new[] { "V", "123456781", "tecnico1", "", "Debe introducir la contraseña" },
            };
            foreach (string[] caso in casos)
            {
                FrmSession sesion = Llenar(1, caso[0], caso[1], caso[2], caso[3]);
                // Each case must raise exactly its own message and nothing else, such as a main
                // window.
                Assert.Equal(new[] { caso[4] }, Ayuda.ConDialogos(() => Ayuda.Llamar(sesion, "SessionInit")));
                // A new form is built per case, so each one is disposed before the next.
                sesion.Dispose();
            }
        }
    }
}
