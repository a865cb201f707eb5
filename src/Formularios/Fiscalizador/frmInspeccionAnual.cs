/*
 * Windows Forms dialog where a technician records a maintenance or inspection operation on a
 * fiscal printer and sends it to a remote service. On opening, the form reads identity data from
 * the printer through the shared Tfhka handle and fills the read-only fields; the technician then
 * completes the status combos and text boxes. Registering validates every required field, reads
 * the printer again, builds an OperationData record and submits it to either the production or the
 * test client, chosen by Father.tipo_ws. When the operation code is "2" and the printer model
 * qualifies, the expiry date in the reply is encrypted and written back to the printer. The
 * printer's send-retry count is lowered on open and restored on close.
 */
using System;
using System.Windows.Forms;
using TfhkaNet.IF.VE;
using System.Text;
using System.Security.Cryptography;

namespace Fiscalizador_VE.Formularios.Fiscalizador
{

    public class frmInspeccionAnual : System.Windows.Forms.Form
    {
        /// <summary>
        /// Production service client and its request object. The request object is a form field
        /// that is reused and fully overwritten on each submission, so values from one send do not
        /// carry over into the next.
        /// </summary>
        Fiscalizador_VE.ws.clientefinal.FinalClientService clientefinal = new Fiscalizador_VE.ws.clientefinal.FinalClientService();
        Fiscalizador_VE.ws.clientefinal.OperationData operationDataProd = new Fiscalizador_VE.ws.clientefinal.OperationData();
        /// <summary>
        /// Test-service counterpart of the two fields above, used whenever Father.tipo_ws is not 1.
        /// </summary>
        Fiscalizador_VE.ws.clientefinal.test.FinalClientService clientefinal_test = new Fiscalizador_VE.ws.clientefinal.test.FinalClientService();
        Fiscalizador_VE.ws.clientefinal.test.OperationData operationDataTest = new Fiscalizador_VE.ws.clientefinal.test.OperationData();

        //Businesses Rules variable:
        #region "Controles y Variables"
        private frmMainForm Father;
        /// <summary>
        /// Printer handle passed in by the caller and shared with it. This form changes its
        /// SendCmdRetryAttempts while it is open.
        /// </summary>
        private Tfhka myTf;
        /// <summary>
        /// Latest printer readings. Several handlers overwrite them, so each one holds whatever the
        /// most recent call returned.
        /// </summary>
        private S1PrinterData S1Response;
        private S5PrinterData S5Response;
        private TfhkaNet.IF.VE.SRPrinterData SR;
        private TfhkaNet.IF.VE.SSPrinterData SS;
        private TfhkaNet.IF.SVPrinterData printerInfo;
        /// <summary>
        /// Retry count the printer handle had before ReadAndAssign lowered it.
        /// FrmInspeccionAnual_FormClosing writes it back.
        /// </summary>
        private int SendCmdRetryAttemptsInitial;
        private System.Windows.Forms.TextBox tbxTaxPrecinctNumber;
        private System.Windows.Forms.Label lbl_firmwareVersionFiscalMachine;
        private System.Windows.Forms.TextBox tbxFirmwareVersionFiscalMachine;
        private System.Windows.Forms.Label lbl_taxPrecinctNumber;
        private System.Windows.Forms.Label lbl_registeredMachineNumber;
        private System.Windows.Forms.TextBox tbxRegisteredMachineNumber;
        private System.Windows.Forms.Label lbl_batteryStatus;
        private System.Windows.Forms.Label lbl_rifClienteFinal;
        private System.Windows.Forms.TextBox tbxRifCliente;
        private System.Windows.Forms.TextBox tbxObservations;
        private System.Windows.Forms.Label lbl_observations;
        private System.Windows.Forms.Label lbl_locationsState;
        private System.Windows.Forms.ComboBox comboBox_locationsState;
        private System.Windows.Forms.Label lbl_printQuality;
        private System.Windows.Forms.ComboBox comboBox_printQuality;
        private System.Windows.Forms.Label lbl_taxPrecintStatus;
        private System.Windows.Forms.ComboBox comboBox_taxPrecintStatus;
        private System.Windows.Forms.Label lbl_LastRepostZTransmitted;
        private System.Windows.Forms.Label lbl_taxLabelStatus;
        private System.Windows.Forms.ComboBox comboBox_taxLabelStatus;

        private System.Windows.Forms.Button btnRegistrar;
        private ErrorProvider errorProvider1;
        private System.ComponentModel.IContainer components;
        private ComboBox comboBox_batteryStatus;
        private Button ButtonConsulta;
        private Button ButtonInfo;
        private Button ButtonPrinter;
        private Button ButtonConfigYearOld;
        private CheckBox checkBoxProd;
        private TextBox textBoxLastRepostZTransmitted;
        private ComboBox comboBoxOperacion;
        private Label label_operacion;
        private Label label1;
        private ComboBox comboBoxControlBookStatus;
        private TextBox textBoxSiglasTroquel;
        private Label label2;
        private ComboBox comboBoxTipoEquipo;
        #endregion

        /// <summary>
        /// InitializeComponent must run before ResetCombos and ReadAndAssign because both touch
        /// controls it creates. Father must be assigned before ResetCombos because that method
        /// reads Father.tipo_ws.
        /// </summary>
        public frmInspeccionAnual(Tfhka tf, frmMainForm father)
        {
            myTf = tf;
            InitializeComponent();

            Father = father;
            ResetCombos();
            ReadAndAssign();
        }

        /// <summary>
        /// Puts the five combos below on their blank first item and sets the visibility of the
        /// test-only buttons to match the service mode. comboBoxTipoEquipo,
        /// comboBoxControlBookStatus and comboBox_batteryStatus are not touched here and stay at
        /// SelectedIndex -1, which ValidarCampo rejects in the same way as index 0.
        /// </summary>
        private void ResetCombos()
        {
            // Changing the index from -1 to 0 raises SelectedIndexChanged, so
            // comboBox_locationsState_SelectedIndexChanged runs and clears textBoxSiglasTroquel.
            comboBox_locationsState.SelectedIndex = 0;   //seleccionamos el valor requerido siempre y enviar un valor nulo al seleccionar un valor 
            comboBox_taxLabelStatus.SelectedIndex = 0;
            comboBoxOperacion.SelectedIndex = 0;
            comboBox_taxPrecintStatus.SelectedIndex = 0;
            comboBox_printQuality.SelectedIndex = 0;

            // A tipo_ws of 1 selects the production client in ConfirmAndSend, so the diagnostic
            // buttons and the production-view checkbox are hidden. Any other value selects the
            // test client and shows them. The designer creates all of them disabled and hidden.
            if (Father.tipo_ws == 1)
            {
                ButtonConsulta.Enabled = false;
                ButtonConsulta.Visible = false;
                ButtonInfo.Enabled = false;
                ButtonInfo.Visible = false;
                ButtonPrinter.Enabled = false;
                ButtonPrinter.Visible = false;
                ButtonConfigYearOld.Enabled = false;
                ButtonConfigYearOld.Visible = false;
                checkBoxProd.Enabled = false;
                checkBoxProd.Visible = false;
            }
            else
            {
                ButtonConsulta.Enabled = true;
                ButtonConsulta.Visible = true;
                ButtonInfo.Enabled = true;
                ButtonInfo.Visible = true;
                ButtonPrinter.Enabled = true;
                ButtonPrinter.Visible = true;
                ButtonConfigYearOld.Enabled = true;
                ButtonConfigYearOld.Visible = true;
                checkBoxProd.Enabled = true;
                checkBoxProd.Visible = true;
            }
        }

        /// <summary>
        /// Fills the RIF, registration number and firmware fields from the printer once, when the
        /// form opens. Any exception, or a failed CheckFPrinter, produces only a message box and
        /// leaves the fields empty, so the later length checks in BtnRegistrar_Click fail.
        /// </summary>
        private void ReadAndAssign()
        {
            try
            {
                // The original retry count is saved before it is forced to 1, so each printer
                // command in this form is sent once. The saved value is restored when the form
                // closes.
                SendCmdRetryAttemptsInitial = myTf.SendCmdRetryAttempts;
                myTf.SendCmdRetryAttempts = 1;

                if (myTf.CheckFPrinter())
                {
                    // S1 supplies the RIF and registration number. Dashes are removed from the
                    // RIF, so a dashed value such as "J-1234-5678-9" turns into ten characters,
                    // the length BtnRegistrar_Click requires.
                    S1Response = myTf.GetS1PrinterData();

                    #region "Cambios de comportamiento del Fiscalizador"
                    try
                    {
                        // A failure of the SR read is swallowed on purpose. SR then stays null and
                        // the firmware box below becomes editable instead of read-only.
                        SR = myTf.GetSRPrinterData();
                    }
                    catch
                    {
                    }
                    #endregion

                    //Asignaciones * * * * * *
                    tbxRifCliente.Text = S1Response.RIF.Trim().Replace("-", "").ToUpper();
                    // This value must be exactly 10 characters with no '?' to pass validation.
                    // EncryptAndRegInMachine also relies on ten characters when it takes
                    // Substring(3, 7).
                    tbxRegisteredMachineNumber.Text = S1Response.RegisteredMachineNumber.Trim(); // Tomado del S1

                    if (SR != null)
                    {
                        tbxFirmwareVersionFiscalMachine.MaxLength = 6;
                        tbxFirmwareVersionFiscalMachine.ReadOnly = true;
                        // Dots are removed and the result is zero-padded on the left to six
                        // digits, for example "12.34" → "1234" → "001234".
                        tbxFirmwareVersionFiscalMachine.Text = SR.Verfirmware_mf.Replace(".", "").PadLeft(6, '0'); // Tomado del SR 
                    }
                    else //En caso de no obtener versión del Firmware con el SR: Condicionar de tal forma que le permita editar el campo mientras digita una versión con maximo 4 caracteres.
                    {
                        // Input is capped at 4 characters because ConfirmAndSend pads typed text
                        // to 4 digits and appends "00", giving the same six-digit width as the SR
                        // path.
                        tbxFirmwareVersionFiscalMachine.MaxLength = 4;
                        tbxFirmwareVersionFiscalMachine.Text = "";
                        tbxFirmwareVersionFiscalMachine.ReadOnly = false;
                    }
                }
                else
                {
                    MessageBox.Show("Se ha producido un error de comunicación con la Impresora.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                MessageBox.Show("Se ha producido un error de comunicación con la Impresora.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each ValidarCampo call returns 1 on pass and 0 on fail, and sets or clears the error
        /// icon. The calls give 1 + 2 + 1 + 2 + 1 + 8 = 15 checks, so only a form where every check
        /// passes reaches ConfirmAndSend. Every check runs even after one fails, so all the error
        /// icons are refreshed together.
        /// </summary>
        private void BtnRegistrar_Click(object sender, EventArgs e)
        {
            int sumValid = 0;
            //validamos que hayan campos sin llenar para evitar nulos
            sumValid += ValidarCampo(tbxRifCliente, true, 10, Operators.Equal);
            sumValid += ValidarCampo(tbxRegisteredMachineNumber, true, 10, Operators.Equal) +
                ValidarCampo(tbxRegisteredMachineNumber, true, 10, Operators.RegisteredMachineNumber);
            // MinorEqual accepts an empty box (length 0 ≤ 6), so an empty firmware field passes
            // this check.
            sumValid += ValidarCampo(tbxFirmwareVersionFiscalMachine, true, 6, Operators.MinorEqual);
            // The two checks together bound the tax precinct number to 1–7 characters.
            sumValid += ValidarCampo(tbxTaxPrecinctNumber, true, 7, Operators.MinorEqual) +
                        ValidarCampo(tbxTaxPrecinctNumber, true, 7, Operators.Empty);//Tamaño de 7 y no vacio
            sumValid += ValidarCampo(textBoxLastRepostZTransmitted, true, 4, Operators.Empty);
            sumValid += ValidarCampo(comboBoxOperacion, false);
            sumValid += ValidarCampo(comboBoxTipoEquipo, false);
            sumValid += ValidarCampo(comboBoxControlBookStatus, false);
            sumValid += ValidarCampo(comboBox_taxLabelStatus, false);
            sumValid += ValidarCampo(comboBox_taxPrecintStatus, false);
            sumValid += ValidarCampo(comboBox_printQuality, false);
            sumValid += ValidarCampo(comboBox_batteryStatus, false);
            sumValid += ValidarCampo(comboBox_locationsState, false);

            // Fifteen is the largest sum the checks above can produce, so this test means that all
            // of them passed.
            if (sumValid >= 15)
                ConfirmAndSend();
            else
            {
                MessageBox.Show("Los datos indicados son requeridos.\r\n" +
                "Por favor, verifique.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Sends the operation to the service. The method first reads printer data, then maps the
        /// form into OperationData and copies it into the production or the test request. It parses
        /// the "||"-separated reply and, for operation "2" on certain models, writes the encrypted
        /// expiry into the printer. The wait cursor is reset on every exit path shown.
        /// </summary>
        private void ConfirmAndSend()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string[] separator = { "||" }, campos;
                string response = string.Empty;
                bool status = true;

                //Lectura de datos 4 y fiscal:
                try
                {
                    // Fresh SV, S1 and S5 readings are taken at send time, so the RIF,
                    // registration number and counters sent come from the printer and not from the
                    // text boxes. Any failure stops the send before anything goes to the server.
                    printerInfo = myTf.GetSVPrinterData();
                    S1Response = myTf.GetS1PrinterData();
                    S5Response = myTf.GetS5PrinterData();
                }
                catch
                {
                    MessageBox.Show("Se ha producido un error de comunicación con la Impresora.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                    return;
                }

                #region "Cambios de comportamiento del Fiscalizador"
                try
                {
                    // If this read fails, the exception is swallowed and SR keeps the value stored
                    // by the last successful read on this form, which may be null.
                    SR = myTf.GetSRPrinterData();
                }
                catch
                {
                }
                #endregion

                #region "Trasmicion"

                OperationData objData = new OperationData();
                // Combo position is turned into the server's operation code by OperationValue. For
                // example, index 1 → "2" and index 7 → "11".
                objData.Operacion = OperationValue(comboBoxOperacion.SelectedIndex);
                objData.UserTecnico = Father.infTecnico.User_tecnico;
                objData.RifTecnico = Father.infTecnico.Rif_tecnico;
                objData.PassTecnico = Father.infTecnico.Password_tecnico;

                // Substring(0, 3) below throws if the registration number is shorter than three
                // characters. That exception is caught by the outer handler and shown as a server
                // communication error.
                objData.RifClienteFinal = S1Response.RIF.Replace("-", "").Trim().ToUpper();
                objData.RegisteredMachineNumber = S1Response.RegisteredMachineNumber.Trim().ToUpper();
                // The status fields are sent as the combo's SelectedIndex in text form. For
                // example, choosing "BUENA" in print quality (index 3) sends "3". Index 0 never
                // gets here because validation rejects it.
                objData.TypMachine = comboBoxTipoEquipo.SelectedIndex.ToString();
                objData.StateId = comboBox_locationsState.SelectedIndex.ToString();
                objData.PrefixModelMachine = S1Response.RegisteredMachineNumber.Trim().ToUpper().Substring(0, 3); //Tomado del S1
                objData.TaxLabelStatusId = comboBox_taxLabelStatus.SelectedIndex.ToString();
                objData.ControlBookStatus = comboBoxControlBookStatus.SelectedIndex.ToString();
                objData.LastRepostZTransmittedSpecified = textBoxLastRepostZTransmitted.Text;
                objData.TaxPrecinctStatusId = comboBox_taxPrecintStatus.SelectedIndex.ToString();
                // The precinct number is left-padded to seven digits, for example "123" →
                // "0000123".
                objData.TaxPrecinctNumber = tbxTaxPrecinctNumber.Text.Trim().PadLeft(7, '0');
                objData.PrintQualityId = comboBox_printQuality.SelectedIndex.ToString();
                // Unlike the other combos, battery status is sent as its item text, for example
                // "BUENA", not as its index.
                objData.BatteryStatus = comboBox_batteryStatus.Text.Trim();
                // The printer clock is formatted as "yyyy-MM-dd HH:mm:ss" using the DateTime from
                // S1.
                objData.CurrentPrinterDateTime = S1Response.CurrentPrinterDateTime.ToString("yyyy-MM-dd HH:mm:ss");//Vencimiento en Fecha de Impresora fiscal
                objData.DailyClosureCounter = S1Response.DailyClosureCounter.ToString();
                objData.LastInvoiceNumber = S1Response.LastInvoiceNumber.ToString();
                objData.LastNonFiscalDocNumber = S1Response.LastNonFiscalDocNumber.ToString();
                objData.LastDebitNoteNumber = S1Response.LastDebitNoteNumber.ToString();
                objData.LastCreditNoteNumber = S1Response.LastCreditNoteNumber.ToString();
                objData.AuditMemoryNumber = S5Response.AuditMemoryNumber.ToString();
                objData.AuditMemoryTotalCapacity = S5Response.AuditMemoryTotalCapacity.ToString();
                objData.AuditMemoryFreeCapacity = S5Response.AuditMemoryFreeCapacity.ToString();
                objData.Observations = tbxObservations.Text.Trim();

                if (SR != null)
                {
                    objData.FirmwareVersionFiscalMachine = SR.Verfirmware_mf.Replace(".", "").PadLeft(6, '0');
                }
                else  //En caso de no obtener versión del Firmware con el SR: Acepta la versión transcrita en la caja de texto.
                {
                    // This is the manual path used when SR is null: "12" → "0012" + "00" =
                    // "001200".
                    objData.FirmwareVersionFiscalMachine = tbxFirmwareVersionFiscalMachine.Text.PadLeft(4, '0') + "00";
                }

                if (status)
                {
                    // The same twenty field copies are made into whichever typed request object
                    // belongs to the chosen service client. The two request types are separate
                    // classes, so one object cannot be shared between them.
                    if (Father.tipo_ws == 1)
                    {
                        operationDataProd.FirmwareVersionFiscalMachine = objData.FirmwareVersionFiscalMachine;
                        operationDataProd.TypMachineId = objData.TypMachine;
                        operationDataProd.ControlBookStatusId = objData.ControlBookStatus;
                        operationDataProd.PrefixModelMachine = objData.PrefixModelMachine;
                        operationDataProd.TaxLabelStatusId = objData.TaxLabelStatusId;
                        operationDataProd.LastRepostZTransmitted = objData.LastRepostZTransmittedSpecified;
                        operationDataProd.TaxPrecinctStatusId = objData.TaxPrecinctStatusId;
                        operationDataProd.TaxPrecinctNumber = objData.TaxPrecinctNumber;
                        operationDataProd.PrintQualityId = objData.PrintQualityId;
                        operationDataProd.BatteryStatus = objData.BatteryStatus;
                        operationDataProd.CurrentPrinterDateTime = objData.CurrentPrinterDateTime;
                        operationDataProd.DailyClosureCounter = objData.DailyClosureCounter;
                        operationDataProd.LastInvoiceNumber = objData.LastInvoiceNumber;
                        operationDataProd.LastNonFiscalDocNumber = objData.LastNonFiscalDocNumber;
                        operationDataProd.LastDebitNoteNumber = objData.LastDebitNoteNumber;
                        operationDataProd.LastCreditNoteNumber = objData.LastCreditNoteNumber;
                        operationDataProd.AuditMemoryNumber = objData.AuditMemoryNumber;
                        operationDataProd.AuditMemoryTotalCapacity = objData.AuditMemoryTotalCapacity;
                        operationDataProd.AuditMemoryFreeCapacity = objData.AuditMemoryFreeCapacity;
                        operationDataProd.Observations = objData.Observations;

                        // This call blocks the UI thread until the service replies. A network
                        // exception is handled by the outer catch.
                        response = clientefinal.SetOperationExtranet(
                            operationDataProd,
                            objData.Operacion,
                            objData.StateId,
                            objData.RegisteredMachineNumber,
                            objData.RifClienteFinal,
                            objData.Source,
                            objData.RifTecnico,
                            objData.UserTecnico,
                            objData.PassTecnico);
                    }
                    else
                    {
                        operationDataTest.FirmwareVersionFiscalMachine = objData.FirmwareVersionFiscalMachine;
                        operationDataTest.TypMachineId = objData.TypMachine;
                        operationDataTest.ControlBookStatusId = objData.ControlBookStatus;
                        operationDataTest.PrefixModelMachine = objData.PrefixModelMachine;
                        operationDataTest.TaxLabelStatusId = objData.TaxLabelStatusId;
                        operationDataTest.LastRepostZTransmitted = objData.LastRepostZTransmittedSpecified;
                        operationDataTest.TaxPrecinctStatusId = objData.TaxPrecinctStatusId;
                        operationDataTest.TaxPrecinctNumber = objData.TaxPrecinctNumber;
                        operationDataTest.PrintQualityId = objData.PrintQualityId;
                        operationDataTest.BatteryStatus = objData.BatteryStatus;
                        operationDataTest.CurrentPrinterDateTime = objData.CurrentPrinterDateTime;
                        operationDataTest.DailyClosureCounter = objData.DailyClosureCounter;
                        operationDataTest.LastInvoiceNumber = objData.LastInvoiceNumber;
                        operationDataTest.LastNonFiscalDocNumber = objData.LastNonFiscalDocNumber;
                        operationDataTest.LastDebitNoteNumber = objData.LastDebitNoteNumber;
                        operationDataTest.LastCreditNoteNumber = objData.LastCreditNoteNumber;
                        operationDataTest.AuditMemoryNumber = objData.AuditMemoryNumber;
                        operationDataTest.AuditMemoryTotalCapacity = objData.AuditMemoryTotalCapacity;
                        operationDataTest.AuditMemoryFreeCapacity = objData.AuditMemoryFreeCapacity;
                        operationDataTest.Observations = objData.Observations;

                        response = clientefinal_test.SetOperationExtranet(operationDataTest,
                                                                       objData.Operacion,
                                                                       objData.StateId,
                                                                       objData.RegisteredMachineNumber,
                                                                       objData.RifClienteFinal,
                                                                       objData.Source,
                                                                       objData.RifTecnico,
                                                                       objData.UserTecnico,
                                                                       objData.PassTecnico);
                    }

                    //Evaluacion de la respuesta del Security Extranet:
                    campos = response.Split(separator, StringSplitOptions.RemoveEmptyEntries);

                    // The reply is expected to contain at least three non-empty "||" fields. The
                    // first is the result code, where "1" means success, and the third is the text
                    // to show. Fewer fields throw IndexOutOfRangeException, which reaches the
                    // outer catch.
                    if (campos[0].Equals("1"))//EXITO
                    {
                        string messageStr;
                        string fechaVencimiento = campos[2];

                        // Only operation "2", which OperationValue returns for combo index 1,
                        // carries a date that is written to the printer. The message text is the
                        // part before '(' and the date is the part inside the parentheses.
                        if (objData.Operacion.Equals("2"))
                        {
                            // If the text has no '(', IndexOf returns -1 and the Substring calls
                            // throw, which ends in the outer catch. With "Registro exitoso (X)",
                            // messageStr becomes "Registro exitoso " and dateInformation becomes
                            // "X".
                            int firstIndexOfParenthesis = fechaVencimiento.IndexOf('(');
                            int lastIndexOfParenthesis = fechaVencimiento.IndexOf(')');

                            string dateInformation = fechaVencimiento.Substring(firstIndexOfParenthesis + 1,
                                                                                (lastIndexOfParenthesis - firstIndexOfParenthesis - 1)).Replace("´", "'").Replace("`", "'");

                            messageStr = fechaVencimiento.Substring(0, firstIndexOfParenthesis).Replace("´", "'").Replace("`", "'");

                            // DateTime.Parse uses the current thread culture, so the accepted date
                            // layout depends on the machine's regional settings.
                            DateTime vencimientoDate = DateTime.Parse(dateInformation);

                            // Only these four printer models receive the encrypted expiry. For
                            // other models the success message is shown without writing anything
                            // to the printer.
                            if (printerInfo.Model == TfhkaNet.IF.SVPrinterData.PModel.ONE_G ||
                                printerInfo.Model == TfhkaNet.IF.SVPrinterData.PModel.MINI_PLUS ||
                                printerInfo.Model == TfhkaNet.IF.SVPrinterData.PModel.OCEAN_2 ||
                                printerInfo.Model == TfhkaNet.IF.SVPrinterData.PModel.SELECTRONIC_IBM)
                            {
                                //Encriptar resultado y registrarlo en la impresora
                                status = EncryptAndRegInMachine(objData.RegisteredMachineNumber, vencimientoDate);

                                // If the printer write fails, the server-side success message is
                                // not shown and the user sees only the printer error.
                                if (!status)
                                {
                                    this.Cursor = Cursors.Default;
                                    MessageBox.Show("Se ha producido un error de comunicación con la Impresora.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Other operations show the third reply field unchanged.
                            messageStr = fechaVencimiento;
                        }

                        this.Cursor = Cursors.Default;
                        // The server sends line breaks as literal backslash-r backslash-n
                        // sequences, and this replacement turns them into real line breaks for the
                        // message box.
                        MessageBox.Show(messageStr.Replace("\\r\\n", "\r\n"), "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else //Registro Fallido
                    {
                        // Any result code other than "1" is treated as a rejection, and the third
                        // field is shown as the reason.
                        MessageBox.Show(campos[2].Replace("\\r\\n", "\r\n"), "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    MessageBox.Show("Se ha producido un error de comunicación con la Impresora.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                }
                #endregion
            }
            catch
            {
                // This handler catches every exception not caught earlier in the method, including
                // reply-parsing errors. All of them are reported as a server or connection
                // problem.
                MessageBox.Show("Problemas de comunicación con el servidor.\n\r" +
                "Su conexión de internet es inestable", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds an AES-encrypted record from the given date and registration number, and sends it
        /// to the printer as a raw command. The method returns false on a send failure or on any
        /// exception, for example a registration number shorter than ten characters.
        /// </summary>
        private bool EncryptAndRegInMachine(string registeredMachineNumber, DateTime fechaImpresora)
        {
            try
            {
                // A six-character date such as "yyMMdd" followed by a ten-character registration
                // number gives a 16-byte ASCII plaintext, which is one AES block.
                string day = fechaImpresora.ToString("yyMMdd");
                string dataEncrypt = "";
                string cryptString = "";
                string plainText = (day + registeredMachineNumber);
                var aes = new AesManaged();

                //toda la llave 
                string keyString = "KEYPREFIX" + registeredMachineNumber.Substring(3, 7);

                // PKCS7 padding on an input of exactly 16 bytes adds a full extra block. The
                // ciphertext is therefore 32 bytes, which Base64 turns into 44 characters.
                aes.Mode = CipherMode.ECB; // ("AES/ECB/PKCS5Padding")
                aes.KeySize = 128;
                aes.BlockSize = 128;
                aes.Padding = PaddingMode.PKCS7;

                // The key is the literal prefix plus seven characters of the registration number
                // starting at index 3. This gives 16 ASCII bytes, matching KeySize 128. A key of
                // any other length makes the setter throw, and the catch then returns false.
                aes.Key = Encoding.ASCII.GetBytes(keyString);
                aes.IV = Encoding.ASCII.GetBytes(keyString);

                byte[] plainBytes = Encoding.ASCII.GetBytes(plainText);
                cryptString = Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plainBytes, 0, plainBytes.Length));
                // The printer command is "PS" followed by the Base64 text, which is 46 characters
                // for the case described above.
                dataEncrypt = "PS" + cryptString;

                // SendCmd's boolean result is passed straight back. A false result is what callers
                // report as a printer communication error.
                if (!myTf.SendCmd(dataEncrypt))
                {
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns 1 when the control passes and 0 otherwise, and sets or clears the ErrorProvider
        /// message on that control. When typeTextBox is true, Length and operators choose the rule.
        /// When it is false, the control is treated as a ComboBox and only the selection is
        /// checked. Passing the wrong kind of control throws InvalidCastException on the cast.
        /// </summary>
        private int ValidarCampo(object campo, bool typeTextBox, int Length = 0, Operators operators = Operators.Default)
        {
            if (typeTextBox)
            {
                var textBox = (TextBox)campo; //Text Box
                switch (operators)
                {  //igual a
                    // The check is on exact length. For example, with Length 10, "J123456789" (10
                    // characters) passes and a 9-character value fails.
                    case Operators.Equal:
                        {
                            if (textBox.Text.Length == Length)
                            {
                                errorProvider1.SetError(textBox, string.Empty);
                                return 1;
                            }
                            else
                            {
                                errorProvider1.SetError(textBox, "Campo requerido.\nIngrese una cantidad igual a " + Length + " dígitos.");
                                return 0;
                            }
                        }
                    //mayor o igual a
                    case Operators.HigherEqual:
                        {
                            if (textBox.Text.Length >= Length)
                            {
                                errorProvider1.SetError(textBox, string.Empty);
                                return 1;
                            }
                            else
                            {
                                errorProvider1.SetError(textBox, "Campo requerido.\nIngrese una cantidad mayor o igual a " + Length + " dígitos.");
                                return 0;
                            }
                        }

                    //menor o igual a
                    case Operators.MinorEqual:
                        {
                            if (textBox.Text.Length <= Length)
                            {
                                errorProvider1.SetError(textBox, string.Empty);
                                return 1;
                            }
                            else
                            {
                                errorProvider1.SetError(textBox, "Campo requerido.\nIngrese una cantidad menor o igual a " + Length + " dígitos.");
                                return 0;
                            }
                        }
                    //mayor que
                    case Operators.Higher:
                        {
                            if (textBox.Text.Length > Length)
                            {
                                errorProvider1.SetError(textBox, string.Empty);
                                return 1;
                            }
                            else
                            {
                                errorProvider1.SetError(textBox, "Campo requerido.\nIngrese cantidad mayor de " + Length + " dígitos.");
                                return 0;
                            }
                        }

                    //menor que
                    case Operators.Minor:
                        {
                            if (textBox.Text.Length < Length)
                            {
                                errorProvider1.SetError(textBox, string.Empty);
                                return 1;
                            }
                            else
                            {
                                errorProvider1.SetError(textBox, "Campo requerido.\nIngrese una cantidad menor de " + Length + " dígitos.");
                                return 0;
                            }
                        }
                    //diferente a
                    case Operators.Distinct:
                        {
                            if (textBox.Text.Length != Length)
                            {
                                errorProvider1.SetError(textBox, string.Empty);
                                return 1;
                            }
                            else
                            {
                                errorProvider1.SetError(textBox, "Campo requerido.\nIngrese cantidad distinta de " + Length + " dígitos.");
                                return 0;
                            }
                        }
                    //empty
                    case Operators.Empty:
                        {
                            // IsNullOrEmpty treats only a zero-length value as missing, so
                            // whitespace such as " " passes this check.
                            if (!string.IsNullOrEmpty(textBox.Text))
                            {
                                errorProvider1.SetError(textBox, string.Empty);
                                return 1;
                            }
                            else
                            {
                                errorProvider1.SetError(textBox, "Campo requerido.");
                                return 0;
                            }
                        }
                    //RegisteredMachineNumber
                    case Operators.RegisteredMachineNumber:
                        {
                            // This check rejects any value containing '?'. The length rules do not
                            // look at the characters themselves.
                            if (!textBox.Text.Contains("?"))
                            {
                                errorProvider1.SetError(textBox, string.Empty);
                                return 1;
                            }
                            else
                            {
                                errorProvider1.SetError(textBox, "Número de Registro invalido.");
                                return 0;
                            }
                        }
                    // Calling the method with no operator, which defaults to Default, always fails
                    // with the "could not identify" message.
                    case Operators.Default:
                        {
                            errorProvider1.SetError(textBox, "Campo requerido.\nNo se pudo identificar la operación.");
                            return 0;
                        }
                    // An undefined enum value fails and returns 0 without changing the error icon.
                    default:
                        return 0;
                }
            }
            else
            {
                var comboBox = (ComboBox)campo; // Combo Box
                // Every combo's first item is a blank placeholder, so only index 1 or higher
                // counts as a choice. A combo with no selection (index -1) also fails here.
                if (comboBox.SelectedIndex > 0)
                {
                    errorProvider1.SetError(comboBox, string.Empty);
                    return 1;
                }
                else
                {
                    errorProvider1.SetError(comboBox, "Seleccione un valor de la lista.");
                    return 0;
                }
            }
        }

        /// <summary>
        /// Chooses the text-box rule used by ValidarCampo. Default is a deliberate failing case,
        /// not a rule to apply.
        /// </summary>
        public enum Operators
        {
            Default,
            Empty,
            Equal,
            HigherEqual,
            MinorEqual,
            Minor,
            Higher,
            Distinct,
            RegisteredMachineNumber
        }

        /// <summary>
        /// Gives live error-icon feedback while the user types. The return value is ignored, and
        /// only BtnRegistrar_Click decides whether the form can be sent.
        /// </summary>
        private void TbxTaxPrecinctNumber_TextChanged(object sender, EventArgs e)
        {
            ValidarCampo(sender, true, 7, Operators.MinorEqual);
        }

        private void TbxFirmwareVersionFiscalMachine_TextChanged(object sender, EventArgs e)
        {
            ValidarCampo(sender, true, 6, Operators.MinorEqual);
        }

        /// <summary>
        /// The designer wires this handler to both the tax precinct box and the firmware box.
        /// </summary>
        private void TbxSoloNumeros_KeyPress(object sender, KeyPressEventArgs e)
        {
            Validaciones.SoloNúmeros(sender, e);
        }

        private void TextBoxLastRepostZTransmitted_KeyPress(object sender, KeyPressEventArgs e)
        {
            Validaciones.SoloNúmeros(sender, e);
        }

        /// <summary>
        /// Restores the retry count saved in ReadAndAssign before telling the parent form to
        /// refresh. SendCmdRetryAttemptsInitial is set near the start of ReadAndAssign's try block,
        /// before the printer check.
        /// </summary>
        private void FrmInspeccionAnual_FormClosing(object sender, FormClosingEventArgs e)
        {
            myTf.SendCmdRetryAttempts = SendCmdRetryAttemptsInitial;
            Father.UpdateTab();
        }

        /// <summary>
        /// Test-mode button. It reads SS and shows the printer's annual inspection date and block
        /// date.
        /// </summary>
        private void ButtonConsulta_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                SS = myTf.GetSSPrinterData();

                MessageBox.Show(
                    "Fecha de Inspección: " + SS.AnnualInspectionDate + "\r\nFecha de Bloqueo: " + SS.AnnualInspectionDateBlock,
                    "Información.",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            catch
            {
                MessageBox.Show("Se ha producido un error de comunicación con la Impresora.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Test-mode preview. It builds the same OperationData as ConfirmAndSend and shows it in a
        /// message box, but sends nothing. Combo fields hold their display text here instead of the
        /// indices, so the preview shows "BUENA" where the server would get "3".
        /// </summary>
        private void ButtonInfo_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //Lectura de datos 4 y fiscal:
                try
                {
                    S1Response = myTf.GetS1PrinterData();
                    S5Response = myTf.GetS5PrinterData();
                }
                catch
                {
                    MessageBox.Show("Se ha producido un error de comunicación con la Impresora.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                    return;
                }

                #region "Cambios de comportamiento del Fiscalizador"
                try
                {
                    SR = myTf.GetSRPrinterData();
                }
                catch
                {
                }
                #endregion

                #region "View Model"

                OperationData objData = new OperationData();
                // The operation is shown twice: as the numeric code from OperationValue and as the
                // combo text, for example "2 INSPECCIÓN ANUAL".
                objData.Operacion = comboBoxOperacion.Text;
                objData.UserTecnico = Father.infTecnico.User_tecnico;
                objData.RifTecnico = Father.infTecnico.Rif_tecnico;
                objData.PassTecnico = Father.infTecnico.Password_tecnico;
                objData.RifClienteFinal = S1Response.RIF.Replace("-", "").Trim().ToUpper();
                objData.RegisteredMachineNumber = S1Response.RegisteredMachineNumber.Trim().ToUpper();
                objData.TypMachine = comboBoxTipoEquipo.Text;
                objData.StateId = comboBox_locationsState.Text;
                objData.PrefixModelMachine = S1Response.RegisteredMachineNumber.Trim().ToUpper().Substring(0, 3); //Tomado del S1
                objData.TaxLabelStatusId = comboBox_taxLabelStatus.Text;
                objData.ControlBookStatus = comboBoxControlBookStatus.Text.ToUpper();
                objData.LastRepostZTransmittedSpecified = textBoxLastRepostZTransmitted.Text;
                objData.TaxPrecinctStatusId = comboBox_taxPrecintStatus.Text;
                objData.TaxPrecinctNumber = tbxTaxPrecinctNumber.Text.Trim().PadLeft(7, '0');
                objData.PrintQualityId = comboBox_printQuality.Text;
                objData.BatteryStatus = comboBox_batteryStatus.Text.Trim();
                objData.CurrentPrinterDateTime = S1Response.CurrentPrinterDateTime.ToString("yyyy-MM-dd HH:mm:ss");//Vencimiento en Fecha de Impresora fiscal
                objData.DailyClosureCounter = S1Response.DailyClosureCounter.ToString();
                objData.LastInvoiceNumber = S1Response.LastInvoiceNumber.ToString();
                objData.LastNonFiscalDocNumber = S1Response.LastNonFiscalDocNumber.ToString();
                objData.LastDebitNoteNumber = S1Response.LastDebitNoteNumber.ToString();
                objData.LastCreditNoteNumber = S1Response.LastCreditNoteNumber.ToString();
                objData.AuditMemoryNumber = S5Response.AuditMemoryNumber.ToString();
                objData.AuditMemoryTotalCapacity = S5Response.AuditMemoryTotalCapacity.ToString();
                objData.AuditMemoryFreeCapacity = S5Response.AuditMemoryFreeCapacity.ToString();
                objData.Observations = tbxObservations.Text.Trim();

                // SR here may still hold a value from an earlier successful read if the call above
                // failed, in the same way as in ConfirmAndSend.
                if (SR != null)
                {
                    objData.FirmwareVersionFiscalMachine = SR.Verfirmware_mf.Replace(".", "").PadLeft(6, '0'); //Tomado del SR 
                }
                else //En caso de no obtener versión del Firmware con el SR: Acepta la versión transcrita en la caja de texto.
                {
                    objData.FirmwareVersionFiscalMachine = tbxFirmwareVersionFiscalMachine.Text.PadLeft(4, '0') + "00";
                }

                // CurrentPrinterDateTime is already a formatted string. The "{0:u}" format
                // therefore prints it as "yyyy-MM-dd HH:mm:ss", as ConfirmAndSend produced it.
                MessageBox.Show("\r\n  ---------------------------------------------------------------------\r\n" +
                                "  * Operación: " + OperationValue(comboBoxOperacion.SelectedIndex) + " " + objData.Operacion + "\r\n" +
                                "  * Rif Cliente Final: " + objData.RifClienteFinal + "\r\n" +
                                "  * Nro de registro de la Impresora Fiscal: " + objData.RegisteredMachineNumber + "\r\n" +
                                "  * Tipo de Impresora: " + objData.TypMachine + "\r\n" +
                                "  * Versión de Firmware de la Impresora Fiscal: " + objData.FirmwareVersionFiscalMachine + "\r\n" +
                                "  * Número de Precinto Fiscal: " + objData.TaxPrecinctNumber + "\r\n" +
                                "  * Estado de la Bateria 3V: " + objData.BatteryStatus + "\r\n" +
                                "  * Observaciones:" + objData.Observations + "\r\n" +
                                "  * Estado de Venezuela: " + objData.StateId + "\r\n" +
                                "  * Siglas Troquel: " + textBoxSiglasTroquel.Text + "\r\n" +
                                "  * Estado de Etiqueta Fiscal: " + objData.TaxLabelStatusId + "\r\n" +
                                "  * Estado de Libro de Control: " + objData.ControlBookStatus + "\r\n" +
                                "  * Ultimo reporte Z transmitido: " + objData.LastRepostZTransmittedSpecified + "\r\n" +
                                "  * Estado del Precinto Fiscal: " + objData.TaxPrecinctStatusId + "\r\n" +
                                "  * Calidad de Impresión: " + objData.PrintQualityId + "\r\n" +
                                "  * Prefijo Modelo Impresora Fiscal: " + objData.PrefixModelMachine + "\r\n" +
                                "  * Fecha y Hora de la Impresora: " + string.Format("{0:u}", objData.CurrentPrinterDateTime) + "\r\n" +
                                "  * Último Número de Reporte Z: " + objData.DailyClosureCounter + "\r\n" +
                                "  * Número del Último Documento Fiscal: " + objData.LastInvoiceNumber + "\r\n" +
                                "  * Número del Último Documento No Fiscal: " + objData.LastNonFiscalDocNumber + "\r\n" +
                                "  * Número de la Última Nota de Débito: " + objData.LastDebitNoteNumber + "\r\n" +
                                "  * Número de la Última Nota de Crédito: " + objData.LastCreditNoteNumber + "\r\n" +
                                "  * Número de Memoria de Auditoría: " + objData.AuditMemoryNumber + "\r\n" +
                                "  * Capacidad Total de la Memoria de Auditoría(MB): " + objData.AuditMemoryTotalCapacity + "\r\n" +
                                "  * Disponibilidad en Memoria de Auditoría(MB): " + objData.AuditMemoryFreeCapacity + "\r\n" +
                                "  ---------------------------------------------------------------------\n",
                                "INFORMACIÓN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                #endregion
            }
            catch
            {
                MessageBox.Show("Se ha producido un error de comunicación con la Impresora.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Test-mode button that sends the raw ":" command to the printer and reports a false
        /// result or an exception as a communication error.
        /// </summary>
        private void ButtonPrinter_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (!myTf.SendCmd(":"))
                {
                    MessageBox.Show("Se ha producido un error de comunicación con la Impresora.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                MessageBox.Show("Se ha producido un error de comunicación con la Impresora.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Test-mode button that writes the same kind of encrypted record as ConfirmAndSend, but
        /// dated 520 days before the printer's current clock. It does not contact the server.
        /// Unlike the other buttons, it never sets the wait cursor.
        /// </summary>
        private void ButtonConfigYearOld_Click(object sender, EventArgs e)
        {
            bool status;

            try
            {
                double limitDate = 520;
                //Lectura de datos 4 y fiscal:
                S1Response = myTf.GetS1PrinterData();

                // The date is the printer clock minus 520 days. For example, a clock reading of
                // day 600 of some year count gives day 80. Only the yyMMdd part of the result is
                // used by EncryptAndRegInMachine.
                DateTime fechaImpresora = S1Response.CurrentPrinterDateTime.AddDays(-limitDate);

                status = EncryptAndRegInMachine(S1Response.RegisteredMachineNumber, fechaImpresora);

                if (!status)
                {
                    MessageBox.Show("Se ha producido un error de comunicación con la Impresora.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Se ha producido un error de comunicación con la Impresora.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// In test mode, checking this box hides the four diagnostic buttons, which previews what
        /// production mode shows. Unchecking shows them again. The checkbox itself stays visible.
        /// </summary>
        private void checkBoxProd_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxProd.Checked)
            {
                ButtonConsulta.Enabled = false;
                ButtonConsulta.Visible = false;
                ButtonInfo.Enabled = false;
                ButtonInfo.Visible = false;
                ButtonPrinter.Enabled = false;
                ButtonPrinter.Visible = false;
                ButtonConfigYearOld.Enabled = false;
                ButtonConfigYearOld.Visible = false;
            }
            else
            {
                ButtonConsulta.Enabled = true;
                ButtonConsulta.Visible = true;
                ButtonInfo.Enabled = true;
                ButtonInfo.Visible = true;
                ButtonPrinter.Enabled = true;
                ButtonPrinter.Visible = true;
                ButtonConfigYearOld.Enabled = true;
                ButtonConfigYearOld.Visible = true;
            }
        }

        /// <summary>
        /// Maps comboBoxOperacion positions to server operation codes. Items 1–6 map to "2"–"7" and
        /// items 7–13 map to "11"–"17", so codes 8–10 are never produced. The blank item 0, or any
        /// other index, gives "0".
        /// </summary>
        private string OperationValue(int index)
        {
            switch (index)
            {
                #region "Operaciones Servidor Nuevo"

                case 1:
                    return "2";

                case 2:
                    return "3";

                case 3:
                    return "4";

                case 4:
                    return "5";

                case 5:
                    return "6";

                case 6:
                    return "7";

                case 7:
                    return "11";

                case 8:
                    return "12";

                case 9:
                    return "13";

                case 10:
                    return "14";

                case 11:
                    return "15";

                case 12:
                    return "16";

                case 13:
                    return "17";

                #endregion "Operaciones Servidor Nuevo"

                default:
                    return "0";
            }
        }

        /// <summary>
        /// Shows the three-character code for the selected state, where each case number is the
        /// item's position in the combo list. For example, index 24 (Distrito Capital) gives "Z1A".
        /// The blank item 0 clears the box. The code only appears on screen and in the preview;
        /// ConfirmAndSend sends the index as StateId.
        /// </summary>
        private void comboBox_locationsState_SelectedIndexChanged(object sender, EventArgs e)
        {
            int comboLocations = comboBox_locationsState.SelectedIndex;
            string siglasTroquel = "";

            switch (comboLocations)
            {
                //Amazonas
                case 1:
                    siglasTroquel = "Z8Q";
                    break;

                //Anzoátegui
                case 2:
                    siglasTroquel = "Z7N";
                    break;

                //Apure
                case 3:
                    siglasTroquel = "Z2C";
                    break;

                //Aragua
                case 4:
                    siglasTroquel = "Z0U";
                    break;

                //Barinas
                case 5:
                    siglasTroquel = "Z5J";
                    break;

                //Bolívar
                case 6:
                    siglasTroquel = "Z8R";
                    break;

                //Carabobo
                case 7:
                    siglasTroquel = "Z0V";
                    break;

                //Cojedes
                case 8:
                    siglasTroquel = "ZOW";
                    break;

                //Delta Amacuro
                case 9:
                    siglasTroquel = "Z8S";
                    break;

                //Falcón
                case 10:
                    siglasTroquel = "Z3E";
                    break;

                //Guárico
                case 11:
                    siglasTroquel = "Z2D";
                    break;

                //Lara
                case 12:
                    siglasTroquel = "Z3F";
                    break;

                //Mérida
                case 13:
                    siglasTroquel = "Z5K";
                    break;

                //Miranda
                case 14:
                    siglasTroquel = "Z1B";
                    break;

                //Monagas
                case 15:
                    siglasTroquel = "Z7O";
                    break;

                //Nueva Esparta
                case 16:
                    siglasTroquel = "Z9T";
                    break;

                //Portuguesa
                case 17:
                    siglasTroquel = "Z3G";
                    break;

                //Sucre
                case 18:
                    siglasTroquel = "Z7P";
                    break;

                //Táchira
                case 19:
                    siglasTroquel = "Z5L";
                    break;

                //Trujillo
                case 20:
                    siglasTroquel = "Z5M";
                    break;

                //La Guaira
                case 21:
                    siglasTroquel = "Z1X";
                    break;

                //Yaracuy
                case 22:
                    siglasTroquel = "Z3H";
                    break;

                //Zulia
                case 23:
                    siglasTroquel = "Z4I";
                    break;

                //Distrito Capital
                case 24:
                    siglasTroquel = "Z1A";
                    break;

                default:
                    siglasTroquel = "";
                    break;
            }
            // textBoxSiglasTroquel is read-only, so this handler is the only place in the form
            // that sets its text.
            textBoxSiglasTroquel.Text = siglasTroquel;
        }

        /// <summary>
        /// Disposes designer-owned components such as errorProvider1 together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. Each combo is a DropDownList whose first item is a blank
        /// placeholder, which is what the index &gt; 0 checks depend on. The event handlers for
        /// validation, key filtering, state selection, the buttons and form closing are all
        /// connected here. The diagnostic buttons and the checkbox start disabled and hidden until
        /// ResetCombos decides.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInspeccionAnual));
            this.tbxTaxPrecinctNumber = new System.Windows.Forms.TextBox();
            this.lbl_firmwareVersionFiscalMachine = new System.Windows.Forms.Label();
            this.tbxFirmwareVersionFiscalMachine = new System.Windows.Forms.TextBox();
            this.lbl_taxPrecinctNumber = new System.Windows.Forms.Label();
            this.lbl_registeredMachineNumber = new System.Windows.Forms.Label();
            this.tbxRegisteredMachineNumber = new System.Windows.Forms.TextBox();
            this.lbl_batteryStatus = new System.Windows.Forms.Label();
            this.lbl_rifClienteFinal = new System.Windows.Forms.Label();
            this.tbxRifCliente = new System.Windows.Forms.TextBox();
            this.tbxObservations = new System.Windows.Forms.TextBox();
            this.lbl_observations = new System.Windows.Forms.Label();
            this.lbl_locationsState = new System.Windows.Forms.Label();
            this.comboBox_locationsState = new System.Windows.Forms.ComboBox();
            this.lbl_printQuality = new System.Windows.Forms.Label();
            this.comboBox_printQuality = new System.Windows.Forms.ComboBox();
            this.lbl_taxPrecintStatus = new System.Windows.Forms.Label();
            this.comboBox_taxPrecintStatus = new System.Windows.Forms.ComboBox();
            this.lbl_LastRepostZTransmitted = new System.Windows.Forms.Label();
            this.lbl_taxLabelStatus = new System.Windows.Forms.Label();
            this.comboBox_taxLabelStatus = new System.Windows.Forms.ComboBox();
            this.btnRegistrar = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.comboBox_batteryStatus = new System.Windows.Forms.ComboBox();
            this.ButtonConsulta = new System.Windows.Forms.Button();
            this.ButtonInfo = new System.Windows.Forms.Button();
            this.ButtonPrinter = new System.Windows.Forms.Button();
            this.ButtonConfigYearOld = new System.Windows.Forms.Button();
            this.checkBoxProd = new System.Windows.Forms.CheckBox();
            this.textBoxLastRepostZTransmitted = new System.Windows.Forms.TextBox();
            this.label_operacion = new System.Windows.Forms.Label();
            this.comboBoxOperacion = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxControlBookStatus = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSiglasTroquel = new System.Windows.Forms.TextBox();
            this.comboBoxTipoEquipo = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tbxTaxPrecinctNumber
            // 
            this.tbxTaxPrecinctNumber.BackColor = System.Drawing.Color.White;
            this.tbxTaxPrecinctNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxTaxPrecinctNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxTaxPrecinctNumber.Location = new System.Drawing.Point(206, 218);
            this.tbxTaxPrecinctNumber.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxTaxPrecinctNumber.MaxLength = 7;
            this.tbxTaxPrecinctNumber.Name = "tbxTaxPrecinctNumber";
            this.tbxTaxPrecinctNumber.Size = new System.Drawing.Size(186, 22);
            this.tbxTaxPrecinctNumber.TabIndex = 80;
            this.tbxTaxPrecinctNumber.TextChanged += new System.EventHandler(this.TbxTaxPrecinctNumber_TextChanged);
            this.tbxTaxPrecinctNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbxSoloNumeros_KeyPress);
            // 
            // lbl_firmwareVersionFiscalMachine
            // 
            this.lbl_firmwareVersionFiscalMachine.AutoSize = true;
            this.lbl_firmwareVersionFiscalMachine.BackColor = System.Drawing.Color.Transparent;
            this.lbl_firmwareVersionFiscalMachine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_firmwareVersionFiscalMachine.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_firmwareVersionFiscalMachine.Location = new System.Drawing.Point(48, 175);
            this.lbl_firmwareVersionFiscalMachine.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_firmwareVersionFiscalMachine.Name = "lbl_firmwareVersionFiscalMachine";
            this.lbl_firmwareVersionFiscalMachine.Size = new System.Drawing.Size(143, 15);
            this.lbl_firmwareVersionFiscalMachine.TabIndex = 82;
            this.lbl_firmwareVersionFiscalMachine.Text = "Versión de Firmware:";
            // 
            // tbxFirmwareVersionFiscalMachine
            // 
            this.tbxFirmwareVersionFiscalMachine.BackColor = System.Drawing.Color.White;
            this.tbxFirmwareVersionFiscalMachine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxFirmwareVersionFiscalMachine.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxFirmwareVersionFiscalMachine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxFirmwareVersionFiscalMachine.Location = new System.Drawing.Point(206, 173);
            this.tbxFirmwareVersionFiscalMachine.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxFirmwareVersionFiscalMachine.MaxLength = 6;
            this.tbxFirmwareVersionFiscalMachine.Name = "tbxFirmwareVersionFiscalMachine";
            this.tbxFirmwareVersionFiscalMachine.Size = new System.Drawing.Size(186, 22);
            this.tbxFirmwareVersionFiscalMachine.TabIndex = 79;
            this.tbxFirmwareVersionFiscalMachine.TextChanged += new System.EventHandler(this.TbxFirmwareVersionFiscalMachine_TextChanged);
            this.tbxFirmwareVersionFiscalMachine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbxSoloNumeros_KeyPress);
            // 
            // lbl_taxPrecinctNumber
            // 
            this.lbl_taxPrecinctNumber.AutoSize = true;
            this.lbl_taxPrecinctNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_taxPrecinctNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_taxPrecinctNumber.Location = new System.Drawing.Point(49, 220);
            this.lbl_taxPrecinctNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_taxPrecinctNumber.Name = "lbl_taxPrecinctNumber";
            this.lbl_taxPrecinctNumber.Size = new System.Drawing.Size(147, 15);
            this.lbl_taxPrecinctNumber.TabIndex = 83;
            this.lbl_taxPrecinctNumber.Text = "Número del Precinto: ";
            // 
            // lbl_registeredMachineNumber
            // 
            this.lbl_registeredMachineNumber.AutoSize = true;
            this.lbl_registeredMachineNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbl_registeredMachineNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_registeredMachineNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_registeredMachineNumber.Location = new System.Drawing.Point(51, 98);
            this.lbl_registeredMachineNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_registeredMachineNumber.Name = "lbl_registeredMachineNumber";
            this.lbl_registeredMachineNumber.Size = new System.Drawing.Size(140, 15);
            this.lbl_registeredMachineNumber.TabIndex = 81;
            this.lbl_registeredMachineNumber.Text = "Número de Registro:";
            // 
            // tbxRegisteredMachineNumber
            // 
            this.tbxRegisteredMachineNumber.BackColor = System.Drawing.Color.White;
            this.tbxRegisteredMachineNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxRegisteredMachineNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxRegisteredMachineNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxRegisteredMachineNumber.Location = new System.Drawing.Point(206, 98);
            this.tbxRegisteredMachineNumber.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxRegisteredMachineNumber.MaxLength = 10;
            this.tbxRegisteredMachineNumber.Name = "tbxRegisteredMachineNumber";
            this.tbxRegisteredMachineNumber.ReadOnly = true;
            this.tbxRegisteredMachineNumber.Size = new System.Drawing.Size(186, 22);
            this.tbxRegisteredMachineNumber.TabIndex = 78;
            // 
            // lbl_batteryStatus
            // 
            this.lbl_batteryStatus.AutoSize = true;
            this.lbl_batteryStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_batteryStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_batteryStatus.Location = new System.Drawing.Point(27, 261);
            this.lbl_batteryStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_batteryStatus.Name = "lbl_batteryStatus";
            this.lbl_batteryStatus.Size = new System.Drawing.Size(164, 15);
            this.lbl_batteryStatus.TabIndex = 86;
            this.lbl_batteryStatus.Text = "Estado de la bateria 3V: ";
            // 
            // lbl_rifClienteFinal
            // 
            this.lbl_rifClienteFinal.AutoSize = true;
            this.lbl_rifClienteFinal.BackColor = System.Drawing.Color.Transparent;
            this.lbl_rifClienteFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_rifClienteFinal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_rifClienteFinal.Location = new System.Drawing.Point(49, 53);
            this.lbl_rifClienteFinal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_rifClienteFinal.Name = "lbl_rifClienteFinal";
            this.lbl_rifClienteFinal.Size = new System.Drawing.Size(142, 15);
            this.lbl_rifClienteFinal.TabIndex = 91;
            this.lbl_rifClienteFinal.Text = "RIF del Cliente Final:";
            // 
            // tbxRifCliente
            // 
            this.tbxRifCliente.BackColor = System.Drawing.Color.White;
            this.tbxRifCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxRifCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxRifCliente.Location = new System.Drawing.Point(206, 53);
            this.tbxRifCliente.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxRifCliente.MaxLength = 9;
            this.tbxRifCliente.Name = "tbxRifCliente";
            this.tbxRifCliente.ReadOnly = true;
            this.tbxRifCliente.Size = new System.Drawing.Size(186, 22);
            this.tbxRifCliente.TabIndex = 90;
            // 
            // tbxObservations
            // 
            this.tbxObservations.BackColor = System.Drawing.Color.White;
            this.tbxObservations.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxObservations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxObservations.Location = new System.Drawing.Point(206, 302);
            this.tbxObservations.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxObservations.MaxLength = 100;
            this.tbxObservations.Multiline = true;
            this.tbxObservations.Name = "tbxObservations";
            this.tbxObservations.Size = new System.Drawing.Size(378, 97);
            this.tbxObservations.TabIndex = 93;
            // 
            // lbl_observations
            // 
            this.lbl_observations.AutoSize = true;
            this.lbl_observations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_observations.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_observations.Location = new System.Drawing.Point(86, 304);
            this.lbl_observations.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_observations.Name = "lbl_observations";
            this.lbl_observations.Size = new System.Drawing.Size(105, 15);
            this.lbl_observations.TabIndex = 94;
            this.lbl_observations.Text = "Observaciones:";
            // 
            // lbl_locationsState
            // 
            this.lbl_locationsState.AutoSize = true;
            this.lbl_locationsState.BackColor = System.Drawing.Color.Transparent;
            this.lbl_locationsState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_locationsState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_locationsState.Location = new System.Drawing.Point(475, 53);
            this.lbl_locationsState.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_locationsState.Name = "lbl_locationsState";
            this.lbl_locationsState.Size = new System.Drawing.Size(146, 15);
            this.lbl_locationsState.TabIndex = 122;
            this.lbl_locationsState.Text = "Estado de Venezuela:";
            // 
            // comboBox_locationsState
            // 
            this.comboBox_locationsState.BackColor = System.Drawing.Color.White;
            this.comboBox_locationsState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_locationsState.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_locationsState.FormattingEnabled = true;
            this.comboBox_locationsState.ItemHeight = 15;
            this.comboBox_locationsState.Items.AddRange(new object[] {
            " ",
            "Amazonas",
            "Anzoátegui",
            "Apure",
            "Aragua",
            "Barinas",
            "Bolívar",
            "Carabobo",
            "Cojedes",
            "Delta Amacuro",
            "Falcón",
            "Guárico",
            "Lara",
            "Mérida",
            "Miranda",
            "Monagas",
            "Nueva Esparta",
            "Portuguesa",
            "Sucre",
            "Táchira",
            "Trujillo",
            "La Guaira",
            "Yaracuy",
            "Zulia",
            "Distrito Capital"});
            this.comboBox_locationsState.Location = new System.Drawing.Point(628, 50);
            this.comboBox_locationsState.Name = "comboBox_locationsState";
            this.comboBox_locationsState.Size = new System.Drawing.Size(133, 23);
            this.comboBox_locationsState.TabIndex = 121;
            this.comboBox_locationsState.SelectedIndexChanged += new System.EventHandler(this.comboBox_locationsState_SelectedIndexChanged);
            // 
            // lbl_printQuality
            // 
            this.lbl_printQuality.AutoSize = true;
            this.lbl_printQuality.BackColor = System.Drawing.Color.Transparent;
            this.lbl_printQuality.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_printQuality.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_printQuality.Location = new System.Drawing.Point(473, 261);
            this.lbl_printQuality.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_printQuality.Name = "lbl_printQuality";
            this.lbl_printQuality.Size = new System.Drawing.Size(148, 15);
            this.lbl_printQuality.TabIndex = 136;
            this.lbl_printQuality.Text = "Calidad de Impresion:";
            // 
            // comboBox_printQuality
            // 
            this.comboBox_printQuality.BackColor = System.Drawing.Color.White;
            this.comboBox_printQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_printQuality.FormattingEnabled = true;
            this.comboBox_printQuality.ItemHeight = 15;
            this.comboBox_printQuality.Items.AddRange(new object[] {
            " ",
            "MALA",
            "REGULAR",
            "BUENA"});
            this.comboBox_printQuality.Location = new System.Drawing.Point(628, 258);
            this.comboBox_printQuality.Name = "comboBox_printQuality";
            this.comboBox_printQuality.Size = new System.Drawing.Size(186, 23);
            this.comboBox_printQuality.TabIndex = 135;
            // 
            // lbl_taxPrecintStatus
            // 
            this.lbl_taxPrecintStatus.AutoSize = true;
            this.lbl_taxPrecintStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbl_taxPrecintStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_taxPrecintStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_taxPrecintStatus.Location = new System.Drawing.Point(443, 220);
            this.lbl_taxPrecintStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_taxPrecintStatus.Name = "lbl_taxPrecintStatus";
            this.lbl_taxPrecintStatus.Size = new System.Drawing.Size(178, 15);
            this.lbl_taxPrecintStatus.TabIndex = 134;
            this.lbl_taxPrecintStatus.Text = "Estado del Precinto Fiscal:";
            // 
            // comboBox_taxPrecintStatus
            // 
            this.comboBox_taxPrecintStatus.BackColor = System.Drawing.Color.White;
            this.comboBox_taxPrecintStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_taxPrecintStatus.FormattingEnabled = true;
            this.comboBox_taxPrecintStatus.ItemHeight = 15;
            this.comboBox_taxPrecintStatus.Items.AddRange(new object[] {
            " ",
            "NO POSEE",
            "DETERIORADO",
            "BUENO"});
            this.comboBox_taxPrecintStatus.Location = new System.Drawing.Point(628, 217);
            this.comboBox_taxPrecintStatus.Name = "comboBox_taxPrecintStatus";
            this.comboBox_taxPrecintStatus.Size = new System.Drawing.Size(186, 23);
            this.comboBox_taxPrecintStatus.TabIndex = 133;
            // 
            // lbl_LastRepostZTransmitted
            // 
            this.lbl_LastRepostZTransmitted.AutoSize = true;
            this.lbl_LastRepostZTransmitted.BackColor = System.Drawing.Color.Transparent;
            this.lbl_LastRepostZTransmitted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_LastRepostZTransmitted.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_LastRepostZTransmitted.Location = new System.Drawing.Point(421, 175);
            this.lbl_LastRepostZTransmitted.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_LastRepostZTransmitted.Name = "lbl_LastRepostZTransmitted";
            this.lbl_LastRepostZTransmitted.Size = new System.Drawing.Size(200, 15);
            this.lbl_LastRepostZTransmitted.TabIndex = 132;
            this.lbl_LastRepostZTransmitted.Text = "Ultimo Reporte Z Transmitido:";
            // 
            // lbl_taxLabelStatus
            // 
            this.lbl_taxLabelStatus.AutoSize = true;
            this.lbl_taxLabelStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbl_taxLabelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_taxLabelStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_taxLabelStatus.Location = new System.Drawing.Point(447, 137);
            this.lbl_taxLabelStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_taxLabelStatus.Name = "lbl_taxLabelStatus";
            this.lbl_taxLabelStatus.Size = new System.Drawing.Size(174, 15);
            this.lbl_taxLabelStatus.TabIndex = 130;
            this.lbl_taxLabelStatus.Text = "Estado de Etiqueta Fiscal:";
            // 
            // comboBox_taxLabelStatus
            // 
            this.comboBox_taxLabelStatus.BackColor = System.Drawing.Color.White;
            this.comboBox_taxLabelStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_taxLabelStatus.FormattingEnabled = true;
            this.comboBox_taxLabelStatus.ItemHeight = 15;
            this.comboBox_taxLabelStatus.Items.AddRange(new object[] {
            " ",
            "NO POSEE",
            "DETERIORADA",
            "BUENA"});
            this.comboBox_taxLabelStatus.Location = new System.Drawing.Point(628, 134);
            this.comboBox_taxLabelStatus.Name = "comboBox_taxLabelStatus";
            this.comboBox_taxLabelStatus.Size = new System.Drawing.Size(186, 23);
            this.comboBox_taxLabelStatus.TabIndex = 129;
            // 
            // btnRegistrar
            // 
            this.btnRegistrar.BackColor = System.Drawing.Color.SkyBlue;
            this.btnRegistrar.CausesValidation = false;
            this.btnRegistrar.FlatAppearance.BorderColor = System.Drawing.Color.LightSlateGray;
            this.btnRegistrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegistrar.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnRegistrar.ForeColor = System.Drawing.Color.Black;
            this.btnRegistrar.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnRegistrar.Location = new System.Drawing.Point(628, 318);
            this.btnRegistrar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRegistrar.Name = "btnRegistrar";
            this.btnRegistrar.Size = new System.Drawing.Size(174, 44);
            this.btnRegistrar.TabIndex = 137;
            this.btnRegistrar.Text = "Registrar";
            this.btnRegistrar.UseVisualStyleBackColor = false;
            this.btnRegistrar.Click += new System.EventHandler(this.BtnRegistrar_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // comboBox_batteryStatus
            // 
            this.comboBox_batteryStatus.BackColor = System.Drawing.Color.White;
            this.comboBox_batteryStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_batteryStatus.FormattingEnabled = true;
            this.comboBox_batteryStatus.ItemHeight = 15;
            this.comboBox_batteryStatus.Items.AddRange(new object[] {
            " ",
            "MALA",
            "REGULAR",
            "BUENA"});
            this.comboBox_batteryStatus.Location = new System.Drawing.Point(206, 258);
            this.comboBox_batteryStatus.Name = "comboBox_batteryStatus";
            this.comboBox_batteryStatus.Size = new System.Drawing.Size(186, 23);
            this.comboBox_batteryStatus.TabIndex = 138;
            // 
            // ButtonConsulta
            // 
            this.ButtonConsulta.BackColor = System.Drawing.Color.SkyBlue;
            this.ButtonConsulta.CausesValidation = false;
            this.ButtonConsulta.Enabled = false;
            this.ButtonConsulta.FlatAppearance.BorderColor = System.Drawing.Color.LightSlateGray;
            this.ButtonConsulta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonConsulta.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonConsulta.ForeColor = System.Drawing.Color.Black;
            this.ButtonConsulta.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.ButtonConsulta.Location = new System.Drawing.Point(13, 373);
            this.ButtonConsulta.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ButtonConsulta.Name = "ButtonConsulta";
            this.ButtonConsulta.Size = new System.Drawing.Size(61, 31);
            this.ButtonConsulta.TabIndex = 139;
            this.ButtonConsulta.Text = "Date";
            this.ButtonConsulta.UseVisualStyleBackColor = false;
            this.ButtonConsulta.Visible = false;
            this.ButtonConsulta.Click += new System.EventHandler(this.ButtonConsulta_Click);
            // 
            // ButtonInfo
            // 
            this.ButtonInfo.BackColor = System.Drawing.Color.SkyBlue;
            this.ButtonInfo.CausesValidation = false;
            this.ButtonInfo.Enabled = false;
            this.ButtonInfo.FlatAppearance.BorderColor = System.Drawing.Color.LightSlateGray;
            this.ButtonInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonInfo.ForeColor = System.Drawing.Color.Black;
            this.ButtonInfo.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.ButtonInfo.Location = new System.Drawing.Point(13, 331);
            this.ButtonInfo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ButtonInfo.Name = "ButtonInfo";
            this.ButtonInfo.Size = new System.Drawing.Size(61, 31);
            this.ButtonInfo.TabIndex = 140;
            this.ButtonInfo.Text = "Info";
            this.ButtonInfo.UseVisualStyleBackColor = false;
            this.ButtonInfo.Visible = false;
            this.ButtonInfo.Click += new System.EventHandler(this.ButtonInfo_Click);
            // 
            // ButtonPrinter
            // 
            this.ButtonPrinter.BackColor = System.Drawing.Color.SkyBlue;
            this.ButtonPrinter.CausesValidation = false;
            this.ButtonPrinter.Enabled = false;
            this.ButtonPrinter.FlatAppearance.BorderColor = System.Drawing.Color.LightSlateGray;
            this.ButtonPrinter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonPrinter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonPrinter.ForeColor = System.Drawing.Color.Black;
            this.ButtonPrinter.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.ButtonPrinter.Location = new System.Drawing.Point(84, 331);
            this.ButtonPrinter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ButtonPrinter.Name = "ButtonPrinter";
            this.ButtonPrinter.Size = new System.Drawing.Size(107, 31);
            this.ButtonPrinter.TabIndex = 141;
            this.ButtonPrinter.Text = "Test Printer";
            this.ButtonPrinter.UseVisualStyleBackColor = false;
            this.ButtonPrinter.Visible = false;
            this.ButtonPrinter.Click += new System.EventHandler(this.ButtonPrinter_Click);
            // 
            // ButtonConfigYearOld
            // 
            this.ButtonConfigYearOld.BackColor = System.Drawing.Color.SkyBlue;
            this.ButtonConfigYearOld.CausesValidation = false;
            this.ButtonConfigYearOld.Enabled = false;
            this.ButtonConfigYearOld.FlatAppearance.BorderColor = System.Drawing.Color.LightSlateGray;
            this.ButtonConfigYearOld.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonConfigYearOld.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonConfigYearOld.ForeColor = System.Drawing.Color.Black;
            this.ButtonConfigYearOld.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.ButtonConfigYearOld.Location = new System.Drawing.Point(84, 373);
            this.ButtonConfigYearOld.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ButtonConfigYearOld.Name = "ButtonConfigYearOld";
            this.ButtonConfigYearOld.Size = new System.Drawing.Size(107, 31);
            this.ButtonConfigYearOld.TabIndex = 142;
            this.ButtonConfigYearOld.Text = "Year Old";
            this.ButtonConfigYearOld.UseVisualStyleBackColor = false;
            this.ButtonConfigYearOld.Visible = false;
            this.ButtonConfigYearOld.Click += new System.EventHandler(this.ButtonConfigYearOld_Click);
            // 
            // checkBoxProd
            // 
            this.checkBoxProd.AutoSize = true;
            this.checkBoxProd.Enabled = false;
            this.checkBoxProd.Location = new System.Drawing.Point(643, 375);
            this.checkBoxProd.Name = "checkBoxProd";
            this.checkBoxProd.Size = new System.Drawing.Size(133, 19);
            this.checkBoxProd.TabIndex = 143;
            this.checkBoxProd.Text = "Vista Producción";
            this.checkBoxProd.UseVisualStyleBackColor = true;
            this.checkBoxProd.Visible = false;
            this.checkBoxProd.CheckedChanged += new System.EventHandler(this.checkBoxProd_CheckedChanged);
            // 
            // textBoxLastRepostZTransmitted
            // 
            this.textBoxLastRepostZTransmitted.BackColor = System.Drawing.Color.White;
            this.textBoxLastRepostZTransmitted.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLastRepostZTransmitted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLastRepostZTransmitted.Location = new System.Drawing.Point(628, 173);
            this.textBoxLastRepostZTransmitted.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBoxLastRepostZTransmitted.MaxLength = 4;
            this.textBoxLastRepostZTransmitted.Name = "textBoxLastRepostZTransmitted";
            this.textBoxLastRepostZTransmitted.Size = new System.Drawing.Size(186, 22);
            this.textBoxLastRepostZTransmitted.TabIndex = 144;
            this.textBoxLastRepostZTransmitted.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxLastRepostZTransmitted_KeyPress);
            // 
            // label_operacion
            // 
            this.label_operacion.AutoSize = true;
            this.label_operacion.BackColor = System.Drawing.Color.Transparent;
            this.label_operacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label_operacion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_operacion.Location = new System.Drawing.Point(213, 15);
            this.label_operacion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_operacion.Name = "label_operacion";
            this.label_operacion.Size = new System.Drawing.Size(77, 15);
            this.label_operacion.TabIndex = 145;
            this.label_operacion.Text = "Operación:";
            // 
            // comboBoxOperacion
            // 
            this.comboBoxOperacion.BackColor = System.Drawing.Color.White;
            this.comboBoxOperacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOperacion.FormattingEnabled = true;
            this.comboBoxOperacion.ItemHeight = 15;
            this.comboBoxOperacion.Items.AddRange(new object[] {
            "",
            "INSPECCIÓN ANUAL",
            "REPARACIÓN",
            "ADAPTACIÓN",
            "SUSTITUCIÓN DE MEMORIA FISCAL",
            "SUSTITUCIÓN DE MEMORIA DE AUDITORÍA",
            "ALTERACIÓN Ó REMOCIÓN DE DISPOSITIVOS DE SEGURIDAD",
            "CAMBIO DE TASAS DE IMPUESTOS",
            "ACTUALIZACIÓN DE FIRMWARE",
            "CONFIGURACIÓN DISPOSITIVO DE TRANSMISIÓN",
            "CAMBIO DE ENCABEZADO",
            "FISCALIZACIÓN",
            "DESBLOQUEO",
            "OTROS"});
            this.comboBoxOperacion.Location = new System.Drawing.Point(307, 12);
            this.comboBoxOperacion.Name = "comboBoxOperacion";
            this.comboBoxOperacion.Size = new System.Drawing.Size(362, 23);
            this.comboBoxOperacion.TabIndex = 146;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(10, 137);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(186, 15);
            this.label1.TabIndex = 148;
            this.label1.Text = "Estado del Libro de Control:";
            // 
            // comboBoxControlBookStatus
            // 
            this.comboBoxControlBookStatus.BackColor = System.Drawing.Color.White;
            this.comboBoxControlBookStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxControlBookStatus.FormattingEnabled = true;
            this.comboBoxControlBookStatus.ItemHeight = 15;
            this.comboBoxControlBookStatus.Items.AddRange(new object[] {
            " ",
            "NO POSEE",
            "DETERIORADO",
            "BUENO"});
            this.comboBoxControlBookStatus.Location = new System.Drawing.Point(206, 134);
            this.comboBoxControlBookStatus.Name = "comboBoxControlBookStatus";
            this.comboBoxControlBookStatus.Size = new System.Drawing.Size(186, 23);
            this.comboBoxControlBookStatus.TabIndex = 147;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(513, 98);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 15);
            this.label2.TabIndex = 149;
            this.label2.Text = "Tipo de Equipo:";
            // 
            // textBoxSiglasTroquel
            // 
            this.textBoxSiglasTroquel.BackColor = System.Drawing.Color.White;
            this.textBoxSiglasTroquel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSiglasTroquel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSiglasTroquel.Location = new System.Drawing.Point(763, 50);
            this.textBoxSiglasTroquel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBoxSiglasTroquel.MaxLength = 4;
            this.textBoxSiglasTroquel.Name = "textBoxSiglasTroquel";
            this.textBoxSiglasTroquel.ReadOnly = true;
            this.textBoxSiglasTroquel.Size = new System.Drawing.Size(51, 22);
            this.textBoxSiglasTroquel.TabIndex = 150;
            this.textBoxSiglasTroquel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // comboBoxTipoEquipo
            // 
            this.comboBoxTipoEquipo.BackColor = System.Drawing.Color.White;
            this.comboBoxTipoEquipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTipoEquipo.FormattingEnabled = true;
            this.comboBoxTipoEquipo.ItemHeight = 15;
            this.comboBoxTipoEquipo.Items.AddRange(new object[] {
            " ",
            "PRINCIPAL",
            "RESPALDO"});
            this.comboBoxTipoEquipo.Location = new System.Drawing.Point(628, 95);
            this.comboBoxTipoEquipo.Name = "comboBoxTipoEquipo";
            this.comboBoxTipoEquipo.Size = new System.Drawing.Size(186, 23);
            this.comboBoxTipoEquipo.TabIndex = 151;
            // 
            // frmInspeccionAnual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(836, 425);
            this.Controls.Add(this.comboBoxTipoEquipo);
            this.Controls.Add(this.textBoxSiglasTroquel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxControlBookStatus);
            this.Controls.Add(this.comboBoxOperacion);
            this.Controls.Add(this.label_operacion);
            this.Controls.Add(this.textBoxLastRepostZTransmitted);
            this.Controls.Add(this.checkBoxProd);
            this.Controls.Add(this.ButtonConfigYearOld);
            this.Controls.Add(this.ButtonPrinter);
            this.Controls.Add(this.ButtonInfo);
            this.Controls.Add(this.ButtonConsulta);
            this.Controls.Add(this.comboBox_batteryStatus);
            this.Controls.Add(this.btnRegistrar);
            this.Controls.Add(this.lbl_printQuality);
            this.Controls.Add(this.comboBox_printQuality);
            this.Controls.Add(this.lbl_taxPrecintStatus);
            this.Controls.Add(this.comboBox_taxPrecintStatus);
            this.Controls.Add(this.lbl_LastRepostZTransmitted);
            this.Controls.Add(this.lbl_taxLabelStatus);
            this.Controls.Add(this.comboBox_taxLabelStatus);
            this.Controls.Add(this.lbl_locationsState);
            this.Controls.Add(this.comboBox_locationsState);
            this.Controls.Add(this.lbl_observations);
            this.Controls.Add(this.tbxObservations);
            this.Controls.Add(this.lbl_rifClienteFinal);
            this.Controls.Add(this.tbxRifCliente);
            this.Controls.Add(this.lbl_batteryStatus);
            this.Controls.Add(this.tbxTaxPrecinctNumber);
            this.Controls.Add(this.lbl_firmwareVersionFiscalMachine);
            this.Controls.Add(this.tbxFirmwareVersionFiscalMachine);
            this.Controls.Add(this.lbl_taxPrecinctNumber);
            this.Controls.Add(this.lbl_registeredMachineNumber);
            this.Controls.Add(this.tbxRegisteredMachineNumber);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInspeccionAnual";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registro Libro Virtual de Control Reparación y Mantenimiento";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmInspeccionAnual_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
