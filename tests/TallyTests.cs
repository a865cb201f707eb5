using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TfhkaNet.IF.VE;
using Xunit;

namespace Fiscalizador_VE.Tests
{
    /// <summary>
    /// The program reads its templates next to the running executable, which under the test
    /// runner is the test host: the templates are put there for these tests.
    /// </summary>
    public class PlantillasJuntoAlEjecutable : IDisposable
    {
        /// <summary>
        /// Only files this fixture copied are listed, so Dispose never deletes templates that were
        /// already beside the host.
        /// </summary>
        private readonly List<string> copiadas = new List<string>();

        public PlantillasJuntoAlEjecutable()
        {
            // Templates are the .dat files deployed with the tests.
            foreach (string plantilla in Directory.GetFiles(Ayuda.Carpeta, "*.dat"))
            {
                string destino = Path.Combine(Application.StartupPath, Path.GetFileName(plantilla));
                if (File.Exists(destino)) continue;
                File.Copy(plantilla, destino);
                copiadas.Add(destino);
            }
        }

        public void Dispose()
        {
            copiadas.ForEach(File.Delete);
        }
    }

    public class TallyTests : IClassFixture<PlantillasJuntoAlEjecutable>
    {
        /// <summary>
        /// Under the user's roaming AppData folder; the last test moves any existing file aside and
        /// puts it back afterwards.
        /// </summary>
        private static readonly string TempDat = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\TFHKA\\TallyPageStup\\temp.dat";

        private static frmTallyPage Tally(Tfhka tf)
        {
            // Without this the test thread may have no context, and the worker's completion
            // handlers would not run on the form's thread during the message pumping in
            // Ayuda.Esperar.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            return new frmTallyPage(tf);
        }

        private static void Esperar(frmTallyPage tally)
        {
            // IsBusy turns false only when the job ends; if no job is running the wait returns at
            // once.
            Ayuda.Esperar(() => !Ayuda.Campo<BackgroundWorker>(tally, "background").IsBusy);
        }

        private static void Cargar(frmTallyPage tally, int plantilla)
        {
            // An empty path with false loads the built-in template of the given number instead of
            // a file.
            Ayuda.Llamar(tally, "CargarArchivo", "", false, plantilla);
            Esperar(tally);
        }

        private static List<Button> Campos(frmTallyPage tally) => Ayuda.Campo<List<Button>>(tally, "ListButton");

        private static string Estado(frmTallyPage tally) => tally.Controls.Find("lblStatus", true)[0].Text;

        /// <summary>Each field as x, y, width, height and effect in cells.</summary>
        private static List<string> Geometria(frmTallyPage tally)
        {
            // Dividing pixels by the scale makes the layout comparable across loads; for example,
            // a button 30 pixels wide at a scale of 10 is 3 cells.
            int x = Ayuda.Campo<int>(tally, "iEscalaX"), y = Ayuda.Campo<int>(tally, "iEscalaY");
            return Campos(tally).Select(b => string.Join(",", b.Left / x, b.Top / y, b.Width / x, b.Height / y, ((int[])b.Tag)[0])).ToList();
        }

        [Fact]
        public void PlantillasCarganDentroDeLimitesYSeGuardanIgual()
        {
            frmTallyPage tally = Tally(new Tfhka());
            // Each loaded template is checked in both views: no field may show the out-of-bounds
            // colour.
            foreach (int plantilla in new[] { 0, 1, 2, 4 })
            {
                Cargar(tally, plantilla);
                foreach (string vista in new[] { "MenuEdicionDNF_Click", "MenuEdicionFactura_Click" })
                {
                    Ayuda.Clic(tally, vista);
                    Assert.DoesNotContain(Campos(tally), b => b.BackColor == Color.LightCoral);
                }
                string guardado = Path.GetTempFileName();
                Ayuda.Llamar(tally, "GuardarArchivo", guardado);
                string[] original = File.ReadAllLines(tally.NombrePlantilla(plantilla)), copia = File.ReadAllLines(guardado);
                Assert.Equal(29, copia.Length);
                Assert.Equal(original.Skip(2).Take(3), copia.Skip(2).Take(3));
                Assert.Equal(original.Skip(5).Select(l => l.Substring(0, l.LastIndexOf(','))), copia.Skip(5).Select(l => l.Substring(0, l.LastIndexOf(','))));
                File.Delete(guardado);
            }

            string danado = Path.GetTempFileName();
            File.WriteAllText(danado, "otra cosa");
            // A file that is not a page raises one message, and the page falls back to 80 columns
            // on CARTA.
            Assert.Equal(new[] { "El archivo de datos está dañado" }, Ayuda.ConDialogos(() => Ayuda.Llamar(tally, "CargarArchivo", danado, true, 0)));
            Esperar(tally);
            Assert.Equal("80", Ayuda.Campo<string>(tally, "sPaginaAncho"));
            Assert.Equal("CARTA", Ayuda.Campo<string>(tally, "sPaginaTipo"));
            File.Delete(danado);

            // A page saved with the logo and the tax column hidden opens with them hidden.
            Ayuda.Clic(tally, "MenuEdicionLogo_Click");
            Ayuda.Clic(tally, "MenuEdicionTasaPLU_Click");
            string oculto = Path.GetTempFileName();
            Ayuda.Llamar(tally, "GuardarArchivo", oculto);
            Ayuda.Clic(tally, "MenuEdicionLogo_Click");
            Ayuda.Clic(tally, "MenuEdicionTasaPLU_Click");
            Ayuda.Llamar(tally, "CargarArchivo", oculto, true, 0);
            Esperar(tally);
            // Fields 0, 8 and 14 are the logo and the tax column's title and item; loading the
            // saved file hides them again even though the view had them shown.
            Assert.Equal(new[] { 0, 0, 0 }, new[] { Campos(tally)[0].Width, Campos(tally)[8].Width, Campos(tally)[14].Width });
            File.Delete(oculto);
        }

        [Fact]
        public void AjusteDeCamposSigueSusEnlacesYLimites()
        {
            frmTallyPage tally = Tally(new Tfhka());
            Cargar(tally, 0);
            List<Button> c = Campos(tally);
            int x = Ayuda.Campo<int>(tally, "iEscalaX"), y = Ayuda.Campo<int>(tally, "iEscalaY");
            // Taken before the resize, so the check below proves the neighbour kept its right
            // edge.
            int derecha = c[4].Right;

            c[3].Width += 10 * x;                     // TITULO: FECHA, its right neighbour, keeps its right edge
            Ayuda.Llamar(tally, "ajustar_botones", c[3]);
            Assert.Equal(c[3].Right, c[4].Left);
            Assert.Equal(derecha, c[4].Right);

            c[5].Width += 2 * x;                      // column titles carry their item column
            Ayuda.Llamar(tally, "ajustar_botones", c[5]);
            Assert.Equal(c[5].Width, c[11].Width);
            Assert.Equal(c[5].Right, c[6].Left);
            Assert.Equal(c[6].Left, c[12].Left);

            c[0].Height += 2 * y;                     // same row, same height; the row below moves down
            Ayuda.Llamar(tally, "ajustar_botones", c[0]);
            Assert.Equal(c[0].Height, c[1].Height);
            Assert.Equal(c[0].Bottom, c[2].Top);

            c[8].Width = x;                           // TASA below its minimum width of 4 cells
            Ayuda.Llamar(tally, "ajustar_botones", c[8]);
            Assert.Equal(4 * x, c[8].Width);

            Ayuda.Clic(tally, "MenuEdicionLogo_Click");
            Assert.Equal(0, c[0].Width);
            // Hiding the logo moves its row neighbour to the left margin.
            Assert.Equal(0, c[1].Left);
            Ayuda.Clic(tally, "MenuEdicionCodigoPLU_Click");
            Assert.Equal(0, c[6].Width);
            Assert.Equal(0, c[12].Width);
            // With the code column hidden, the next column's title and items move up against the
            // field to its left.
            Assert.Equal(c[5].Right, c[7].Left);
            Assert.Equal(c[7].Left, c[13].Left);
            Assert.DoesNotContain(c.Where(b => b.Width > 0), b => b.BackColor == Color.LightCoral);
        }

        [Fact]
        public void EnviarRecibirEImprimirLaPagina()
        {
            Ayuda.ImpresoraNueva();
            frmTallyPage tally = Tally(Ayuda.ImpresoraConectada());
            Cargar(tally, 1);
            List<Button> c = Campos(tally);
            // A changed layout makes the reading below prove it came from the printer and not from
            // a template.
            c[3].Width += 10 * Ayuda.Campo<int>(tally, "iEscalaX");
            Ayuda.Llamar(tally, "ajustar_botones", c[3]);
            List<string> enviada = Geometria(tally);
            // Picks the border from the menu; the reading later expects border 4.
            Ayuda.Llamar(tally, "menuBorde_Click", Ayuda.Campo<MenuItem[]>(tally, "mnuBorde")[4], EventArgs.Empty);

            Ayuda.Clic(tally, "MenuComEnviar_Click");
            Esperar(tally);
            Assert.Equal("Valores programados correctamente", Estado(tally));

            // Loading another template overwrites the screen, so the geometry after reading can
            // only come from the printer.
            Cargar(tally, 2);
            Ayuda.Clic(tally, "MenuComRecibir_Click");
            Esperar(tally);
            // The second wait covers a job started when the first ends; it returns at once if none
            // is running.
            Esperar(tally);
            Assert.Equal("136", Ayuda.Campo<string>(tally, "sPaginaAncho"));
            Assert.Equal("CARTA", Ayuda.Campo<string>(tally, "sPaginaTipo"));
            Assert.Equal("4", Ayuda.Campo<string>(tally, "sPaginaBorde"));
            Assert.Equal(enviada, Geometria(tally));

            Ayuda.Clic(tally, "MenuComTestImp_Click");
            Esperar(tally);
            Assert.Equal("Impresora conectada correctamente al ", Estado(tally));
            Assert.Contains("CARTA, 136 columnas, borde 4", Ayuda.Papel());

            // A field reply cut short is a failed reading, and nothing is loaded.
            Ayuda.ImpresoraNueva("CAMPO05=000,012");
            // A shortened field reply shows no message box; the failure appears only in the status
            // label.
            Assert.Empty(Ayuda.ConDialogos(() => { Ayuda.Clic(tally, "MenuComRecibir_Click"); Esperar(tally); }));
            Assert.Equal("Error al leer valores", Estado(tally));
        }

        [Fact]
        public void SinImpresoraNadaSeProgramaNiSeLee()
        {
            Ayuda.ImpresoraNueva();
            frmTallyPage tally = Tally(new Tfhka());
            Cargar(tally, 0);
            // The Tfhka was never opened, so even loading reports the connection error.
            Assert.Equal("Error de conexión con la impresora en ", Estado(tally));
            Ayuda.Clic(tally, "MenuComEnviar_Click");
            Esperar(tally);
            Assert.Equal("Error al programar los valores", Estado(tally));
            Ayuda.Clic(tally, "MenuComRecibir_Click");
            Esperar(tally);
            Assert.Equal("Error al leer valores", Estado(tally));

            Menu.MenuItemCollection puertos = Ayuda.Campo<MenuItem>(tally, "MenuCom").MenuItems;
            // The test expects menu item 6 to be COM3; choosing it checks the item and puts the
            // port in the window title.
            Ayuda.Llamar(tally, "menuCom_Click", puertos[6], EventArgs.Empty);
            Esperar(tally);
            Assert.True(puertos[6].Checked);
            Assert.Contains("[COM3]", tally.Text);
        }

        [Fact]
        public void LogoSoloSinOperacionesPendientes()
        {
            Ayuda.ImpresoraNueva();
            frmTallyPage tally = Tally(Ayuda.ImpresoraConectada());
            Cargar(tally, 0);
            Action clic = () => { Ayuda.Clic(tally, "toolLogo_Click_1"); Esperar(tally); };
            // With no pending operations the logo window opens; the handler closes it.
            Assert.Equal(new[] { "frmLogoTally" }, Ayuda.ConDialogos(clic, f => f.Close()));

            // With pending operations in memory the logo window does not open and the status says
            // why.
            Ayuda.ImpresoraNueva("PENDIENTES=0,2,0");
            Assert.Empty(Ayuda.ConDialogos(clic));
            Assert.StartsWith("Existen operaciones en la memoria de trabajo.", Estado(tally));
        }

        [Fact]
        public void ColumnasOpcionalesEnLaVistaNoFiscal()
        {
            frmTallyPage tally = Tally(new Tfhka());
            Cargar(tally, 0);
            Ayuda.Clic(tally, "MenuEdicionDNF_Click");
            Ayuda.Clic(tally, "MenuEdicionCodigoPLU_Click");
            Ayuda.Clic(tally, "MenuEdicionTasaPLU_Click");
            Ayuda.Clic(tally, "MenuEdicionFactura_Click");
            List<Button> c = Campos(tally);
            Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { c[6].Width, c[12].Width, c[8].Width, c[14].Width });
            Assert.Equal(c[5].Right, c[7].Left);
            Assert.Equal(c[7].Right, c[9].Left);
        }

        [Fact]
        public void LogoSeEnviaALaImpresora()
        {
            Ayuda.ImpresoraNueva();
            Tfhka tf = Ayuda.ImpresoraConectada();
            var logo = new frmLogoTally(tf);
            // A 10 by 2 white image with one black pixel at two opposite corners.
            var imagen = new Bitmap(10, 2);
            using (Graphics g = Graphics.FromImage(imagen)) g.Clear(Color.White);
            imagen.SetPixel(0, 0, Color.Black);
            imagen.SetPixel(9, 1, Color.Black);
            ((PictureBox)logo.Controls.Find("pbxLogo", true)[0]).Image = imagen;
            Ayuda.Clic(logo, "btnEnviar_Click");
            Assert.Equal("Logo enviado a la impresora", logo.Controls.Find("lblEstado", true)[0].Text);
            Assert.Contains("LOGO=10,2,80000040", File.ReadAllLines(Path.Combine(Ayuda.Carpeta, "impresora.txt")));

            // With the port closed the same send fails and only the label changes.
            tf.CloseFpCtrl();
            Ayuda.Clic(logo, "btnEnviar_Click");
            Assert.Equal("Error al enviar el logo a la impresora", logo.Controls.Find("lblEstado", true)[0].Text);
        }

        [Fact]
        public void OpcionesCambianElEfectoDelCampo()
        {
            frmTallyPage tally = Tally(new Tfhka());
            Cargar(tally, 0);
            List<Button> c = Campos(tally);
            int mostrada = -1;
            // Clicks the field with the left button; the options dialog it opens is handled by
            // setting bold, letter type and, if justifica is not negative, justification, then
            // pressing accept.
            Action<Button, bool, int, int> elegir = (campo, negrita, tipo, justifica) =>
                Ayuda.ConDialogos(() => Ayuda.Llamar(tally, "btn_MouseClick", campo, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)), f =>
                {
                    var justificacion = (ComboBox)f.Controls.Find("cbxJustificacion", true)[0];
                    // Records which justification the dialog showed on opening, before it is
                    // changed.
                    mostrada = justificacion.SelectedIndex;
                    ((CheckBox)f.Controls.Find("chkNegrita", true)[0]).Checked = negrita;
                    ((ComboBox)f.Controls.Find("cbxTipoLetra", true)[0]).SelectedIndex = tipo;
                    if (justifica >= 0) justificacion.SelectedIndex = justifica;
                    Ayuda.Clic(f, "btnAceptar_Click");
                });

            elegir(c[2], true, 2, 3);                 // CLIENTE: bold, prestige, right
            // The expected effect is 87 (1 | 64 | 22), shown in black and right-aligned.
            Assert.Equal(1 | 64 | 22, ((int[])c[2].Tag)[0]);
            Assert.Equal(Color.Black, c[2].ForeColor);
            Assert.Equal(ContentAlignment.MiddleRight, c[2].TextAlign);

            ((int[])c[4].Tag)[0] = 1 | 20;            // FECHA centred: the click makes it divided, and it stays so
            elegir(c[4], false, 4, 3);
            // The dialog opens showing justification index 1 for the centred field.
            Assert.Equal(1, mostrada);
            // The stored effect becomes 242 (224 | 18), and the label stays blue and centred even
            // though right was chosen.
            Assert.Equal(224 | 18, ((int[])c[4].Tag)[0]);
            Assert.Equal(Color.Blue, c[4].ForeColor);
            Assert.Equal(ContentAlignment.MiddleCenter, c[4].TextAlign);
        }

        /// <summary>The Plantilla setting as the next start reads it; with a value, sets it.</summary>
        private static string Plantilla(string valor = null)
        {
            // Opens the configuration file of the running executable, the test host, which is
            // where the program reads the setting.
            System.Configuration.Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (valor == null) return cfg.AppSettings.Settings["Plantilla"].Value;
            cfg.AppSettings.Settings["Plantilla"].Value = valor;
            cfg.Save(ConfigurationSaveMode.Modified);
            return valor;
        }

        [Fact]
        public void RecuerdaLaPlantillaYReabreLaUltimaPagina()
        {
            string copia = TempDat + ".copia";
            // Any existing saved page is moved aside so the test starts without one.
            if (File.Exists(TempDat)) File.Move(TempDat, copia);
            try
            {
                frmTallyPage tally = Tally(Ayuda.ImpresoraConectada());
                tally.Show();
                // Showing the form starts its loading job.
                Esperar(tally);
                Ayuda.Clic(tally, "menuCarta136_Click");
                Esperar(tally);
                Ayuda.Clic(tally, "MenuEdicionDNF_Click");
                List<string> pagina = Geometria(tally);
                // Closing saves the setting, releases the printer port and leaves the page for the
                // next open.
                tally.Close();
                Assert.Equal("_CARTA_136", Plantilla());
                Assert.False(Ayuda.Campo<Tfhka>(tally, "tfTally").StatusPort);

                // An unopened printer proves the page is reopened from disk, not read from the
                // printer.
                frmTallyPage otra = Tally(new Tfhka());
                // The load handler is run directly without showing the form.
                Ayuda.Clic(otra, "frmTallyPage_Load");
                Esperar(otra);
                Assert.Equal("136", Ayuda.Campo<string>(otra, "sPaginaAncho"));
                Assert.Equal(pagina, Geometria(otra));
            }
            finally
            {
                // The setting and the saved page are put back even if an assertion fails.
                Plantilla("_CARTA_80");
                File.Delete(TempDat);
                if (File.Exists(copia)) File.Move(copia, TempDat);
            }
        }
    }
}
