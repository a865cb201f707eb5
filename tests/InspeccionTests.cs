using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fiscalizador_VE.Formularios.Fiscalizador;
using Xunit;

namespace Fiscalizador_VE.Tests
{
    public class InspeccionTests
    {
        /// <summary>
        /// Searches nested controls too; indexing [0] throws if no control has that name, which
        /// fails the test at once.
        /// </summary>
        private static Control Control(Form f, string nombre) => f.Controls.Find(nombre, true)[0];

        /// <summary>The annual inspection dialog with the printer connected and every field filled.</summary>
        private static frmInspeccionAnual Llenado(int tipo_ws, int operacion, params string[] memoria)
        {
            Ayuda.Servidor();
            Ayuda.ImpresoraNueva(memoria);
            frmMainForm principal = Ayuda.VentanaPrincipal(tipo_ws);
            // The dialog gets the main window's printer object, already connected, so the values
            // it reads on construction come from the memory written just above.
            principal.tf.OpenFpCtrl(Ayuda.Puerto);
            var inspeccion = new frmInspeccionAnual(principal.tf, principal);
            ((ComboBox)Control(inspeccion, "comboBoxOperacion")).SelectedIndex = operacion;
            // Index 1 is the first real choice in each list; the third test sets print quality
            // back to 0 to leave it unselected.
            foreach (string combo in new[] { "comboBoxTipoEquipo", "comboBoxControlBookStatus", "comboBox_taxLabelStatus", "comboBox_taxPrecintStatus", "comboBox_printQuality", "comboBox_batteryStatus" })
                ((ComboBox)Control(inspeccion, combo)).SelectedIndex = 1;
            ((ComboBox)Control(inspeccion, "comboBox_locationsState")).SelectedIndex = 24;
            // Only these two text boxes are typed in; the other fields (client RIF, die letters,
            // registration number, firmware) come from the printer memory.
            Control(inspeccion, "textBoxLastRepostZTransmitted").Text = "125";
            Control(inspeccion, "tbxTaxPrecinctNumber").Text = "1234";
            return inspeccion;
        }

        private static string UltimoRegistro()
        {
            return File.ReadAllLines(Path.Combine(Ayuda.Carpeta, "operaciones.txt")).Last();
        }

        [Fact]
        public void InspeccionAnualSeRegistraYLaFechaLlegaALaImpresora()
        {
            frmInspeccionAnual inspeccion = Llenado(1, 1);
            // These values come from the shipped printer memory and are filled in when the dialog
            // is built, not typed.
            Assert.Equal("J312345675", Control(inspeccion, "tbxRifCliente").Text);
            Assert.Equal("Z1A", Control(inspeccion, "textBoxSiglasTroquel").Text);
            var mensajes = Ayuda.ConDialogos(() => Ayuda.Clic(inspeccion, "BtnRegistrar_Click"));
            Assert.Single(mensajes);
            Assert.Matches(@"^Inspección anual número \d+ registrada en el libro virtual\. $", mensajes[0]);
            // The record reflects the inputs: production service, operation index 1 written as 2,
            // state index 24, the technician from VentanaPrincipal, and precinct 1234 written as
            // 0001234.
            Assert.Contains("|PROD|2|24|ZPV0012345|J312345675|V123456781|tecnico1|010203|1|1|ZPV|1|125|1|0001234|1|MALA|", UltimoRegistro());
            var tf = Ayuda.Campo<TfhkaNet.IF.VE.Tfhka>(inspeccion, "myTf");
            // A successful production inspection writes a date one year from today into the
            // printer.
            Assert.Equal(DateTime.Now.AddYears(1).ToString("dd/MM/yyyy"), tf.GetSSPrinterData().AnnualInspectionDate);
        }

        [Fact]
        public void OtraOperacionEnElServicioDePruebaNoTocaLaImpresora()
        {
            frmInspeccionAnual inspeccion = Llenado(2, 2);
            var mensajes = Ayuda.ConDialogos(() => Ayuda.Clic(inspeccion, "BtnRegistrar_Click"));
            Assert.Matches(@"^Operación registrada con el número \d+\.$", Assert.Single(mensajes));
            // tipo_ws 2 is recorded as TEST and operation index 2 as 3; with an operation other
            // than the inspection the printer date stays empty, as the fresh memory left it.
            Assert.Contains("|TEST|3|24|", UltimoRegistro());
            Assert.Equal("", Ayuda.Campo<TfhkaNet.IF.VE.Tfhka>(inspeccion, "myTf").GetSSPrinterData().AnnualInspectionDate);
        }

        [Fact]
        public void DatosIncompletosONumeroDeRegistroInvalidoNoSeEnvian()
        {
            // The '?' makes the stored registration number invalid while the other keys stay as
            // shipped.
            frmInspeccionAnual inspeccion = Llenado(1, 1, "REGISTRO=ZPV00123?5");
            ((ComboBox)Control(inspeccion, "comboBox_printQuality")).SelectedIndex = 0;
            var mensajes = Ayuda.ConDialogos(() => Ayuda.Clic(inspeccion, "BtnRegistrar_Click"));
            // Only one general message is shown for all the bad fields; the details go to the
            // ErrorProvider.
            Assert.Equal(new[] { "Los datos indicados son requeridos.\r\nPor favor, verifique." }, mensajes);
            var errores = Ayuda.Campo<ErrorProvider>(inspeccion, "errorProvider1");
            Assert.Equal("Número de Registro invalido.", errores.GetError(Control(inspeccion, "tbxRegisteredMachineNumber")));
            // The precinct number is valid, so its error text stays empty, proving errors are set
            // per field.
            Assert.Equal("", errores.GetError(Control(inspeccion, "tbxTaxPrecinctNumber")));
            Assert.Equal("Seleccione un valor de la lista.", errores.GetError(Control(inspeccion, "comboBox_printQuality")));
        }

        [Fact]
        public void ElServidorRechazaUnRifDeClienteInvalido()
        {
            frmInspeccionAnual inspeccion = Llenado(1, 1, "RIF=A123456789");
            var mensajes = Ayuda.ConDialogos(() => Ayuda.Clic(inspeccion, "BtnRegistrar_Click"));
            Assert.Equal(new[] { "El RIF del cliente final no es válido." }, mensajes);
            // The service refuses the request, so the printer's inspection date is never written.
            Assert.Equal("", Ayuda.Campo<TfhkaNet.IF.VE.Tfhka>(inspeccion, "myTf").GetSSPrinterData().AnnualInspectionDate);
        }

        [Fact]
        public void FirmwareSinRespuestaSeEscribeAMano()
        {
            // An empty firmware value in memory makes the dialog unlock the field for manual
            // entry.
            frmInspeccionAnual inspeccion = Llenado(1, 2, "FIRMWARE=");
            var firmware = (TextBox)Control(inspeccion, "tbxFirmwareVersionFiscalMachine");
            Assert.False(firmware.ReadOnly);
            Assert.Equal(4, firmware.MaxLength);
            firmware.Text = "123";
            Ayuda.ConDialogos(() => Ayuda.Clic(inspeccion, "BtnRegistrar_Click"));
            // The typed 123 is expected in the record as 012300, just after the technician's RIF
            // and user.
            Assert.Contains("|V123456781|tecnico1|012300|", UltimoRegistro());
        }

        [Fact]
        public void HerramientasDePruebaSoloFueraDeProduccion()
        {
            // With the production service the test tools are disabled; the same checks are then
            // made on a dialog for the test service.
            frmInspeccionAnual produccion = Llenado(1, 1);
            Assert.False(Control(produccion, "ButtonConfigYearOld").Enabled);

            frmInspeccionAnual prueba = Llenado(2, 1);
            var tf = Ayuda.Campo<TfhkaNet.IF.VE.Tfhka>(prueba, "myTf");
            Ayuda.Clic(prueba, "ButtonConfigYearOld_Click");
            string fecha = DateTime.Now.AddDays(-520).ToString("dd/MM/yyyy");
            Assert.Equal(fecha, tf.GetSSPrinterData().AnnualInspectionDate);
            // The query shows the lock date 30 days after the inspection date: 520 days ago gives
            // 490 days ago.
            Assert.Equal(new[] { "Fecha de Inspección: " + fecha + "\r\nFecha de Bloqueo: " + DateTime.Now.AddDays(-490).ToString("dd/MM/yyyy") },
                Ayuda.ConDialogos(() => Ayuda.Clic(prueba, "ButtonConsulta_Click")));
            Ayuda.Clic(prueba, "ButtonPrinter_Click");
            Assert.Contains("RIF: J312345675", Ayuda.Papel());
            string info = Assert.Single(Ayuda.ConDialogos(() => Ayuda.Clic(prueba, "ButtonInfo_Click")));
            Assert.Contains("* Operación: 2 INSPECCIÓN ANUAL", info);
            Assert.Contains("* Nro de registro de la Impresora Fiscal: ZPV0012345", info);
            ((CheckBox)Control(prueba, "checkBoxProd")).Checked = true;
            // Ticking the production box disables the info button without reopening the dialog.
            Assert.False(Control(prueba, "ButtonInfo").Enabled);
        }
    }
}
