/*
 * Signs a technician into the program. SessionInit reads the RIF letter and number, user and
 * password, checks them locally with RIFHasAnInvalidCheckDigit and HasFormatsRif, then calls
 * IsAValidExtranetUser on the production or the test association service, chosen by tipo_ws.
 * Before that call, InfPc gathers machine, user and operating-system details from Environment and
 * WMI into the matching OriginSystemData object. Every value sent, credentials included, passes
 * through StringEncrypText, which RSA-encrypts it with an embedded public key and Base64-encodes
 * it. On success the form hides and opens frmMainForm modally; the login fields stay disabled
 * until the privacy box is ticked.
 */
using System;
using System.Management;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Fiscalizador_VE.ws.asociacion;
using System.Reflection;
using Fiscalizador_VE.Formularios;

namespace Fiscalizador_VE.Formularios.Session
{
    public partial class FrmSession : System.Windows.Forms.Form
    {
        #region Declaraciones de Variables Globales
        /// <summary>
        /// Both service proxies are built with the form, but each login calls only the one selected
        /// by tipo_ws.
        /// </summary>
        ws.asociacion.test.AssociationService fwsWstestLogin = new ws.asociacion.test.AssociationService();
        ws.asociacion.AssociationService fwsWsProLogin = new ws.asociacion.AssociationService();
        /// <summary>
        /// Filled from the inputs at the start of SessionInit, before any validation, and kept in
        /// plain text after the call returns.
        /// </summary>
        public String rifTecnico = "", userTecnico = "", passTec = "";        
        /// <summary>
        /// Holds the third "||"-separated field of a successful login reply.
        /// </summary>
        public String infoDistAuto = "";
        /// <summary>
        /// 1 selects the production service and a plain title; any other value selects the test
        /// service and appends " TEST." to the version text. Set it before the form loads, or the
        /// title and the version sent to the server can disagree.
        /// </summary>
        public int tipo_ws = 1;
        /// <summary>
        /// Separator used to split the service reply into fields.
        /// </summary>
        public static string[] separador = { "||" };
        /// <summary>
        /// Only the object matching tipo_ws is filled by InfPc and passed to the service.
        /// </summary>
        ws.asociacion.test.OriginSystemData infoPcTest = new ws.asociacion.test.OriginSystemData();
        ws.asociacion.OriginSystemData infoPcPro = new ws.asociacion.OriginSystemData();

        /// <summary>
        /// Raw machine details gathered by InfPc; they persist between login attempts, so values
        /// left from an earlier attempt stay if a later WMI query fails partway.
        /// </summary>
        private string pcName = "";
        private string versionOs = "";
        private string userNamePc = "";
        private string Manufacturer = "";
        private string product = "";
        private string BoardSerial = "";
        private string verFiscalizador = "";

        private string BuildNumber = "";
        private string OSManufacturer = "";
        private string SerialNumber = "";
        private string Version = "";

        #endregion

        #region Contructor del Formulario de Session

        public FrmSession()
        {
            InitializeComponent();
        }

        #endregion

        #region Evento al Cargar el Formulario
        private void Session_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;

            if (tipo_ws == 1)
            {                
                Text = "Fiscalizador V " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            else
            {
                Text = "Fiscalizador V " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " TEST.";
            }

        }
        #endregion

        #region Procedimiento para Inicio de Sesión en el Software
        /// <summary>
        /// Runs the whole login on the UI thread, so the window is unresponsive during the service
        /// call; each early return resets the wait cursor set on entry.
        /// </summary>
        private void SessionInit()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The letter and the number are joined with no dash; with the 9-character limit on
                // the number box, a full RIF is 10 characters, e.g. "V123456781".
                rifTecnico = cbxTipoRifTecnico.Text + tbxRifTecnico.Text;
                userTecnico = tbxUsuario.Text;
                passTec = tbxPassword.Text;

                if (String.IsNullOrEmpty(cbxTipoRifTecnico.Text))
                {
                    Mensaje_error("Debe Seleccionar una letra de RIF");
                    Cursor = Cursors.Default;
                    return;
                }
                if (String.IsNullOrEmpty(tbxRifTecnico.Text))
                {
                    Mensaje_error("Debe introducir el RIF");
                    Cursor = Cursors.Default;
                    return;
                }
                // The check digit is tested before the pattern, and both failures show the same
                // message, so the user cannot tell which check failed.
                if (RIFHasAnInvalidCheckDigit(rifTecnico))
                {
                    Mensaje_error("El RIF es invalido");
                    Cursor = Cursors.Default;
                    return;
                }
                if (!HasFormatsRif(rifTecnico))
                {
                    Mensaje_error("El RIF es invalido");
                    Cursor = Cursors.Default;
                    return;
                }
                if (String.IsNullOrEmpty(tbxUsuario.Text))
                {
                    Mensaje_error("Debe introducir el usuario");
                    Cursor = Cursors.Default;
                    return;
                }
                if (string.IsNullOrEmpty(tbxPassword.Text))
                {
                    Mensaje_error("Debe introducir la contraseña");
                    Cursor = Cursors.Default;
                    return;
                }

                String respuesta = "";
                // Must run before the service call, since it fills infoPcPro or infoPcTest, the
                // object passed as the first argument.
                InfPc();
                if (tipo_ws == 1)
                {
                    respuesta = fwsWsProLogin.IsAValidExtranetUser(infoPcPro, StringEncrypText(rifTecnico), StringEncrypText(userTecnico), StringEncrypText(passTec));
                }
                else
                {
                    respuesta = fwsWstestLogin.IsAValidExtranetUser(infoPcTest, StringEncrypText(rifTecnico), StringEncrypText(userTecnico), StringEncrypText(passTec));
                }

                // Empty entries are dropped, so an empty field between separators shifts later
                // fields down one index.
                string[] campos = respuesta.Split(separador, StringSplitOptions.RemoveEmptyEntries);

                // A first field of "1" means success. A reply with fewer than three fields throws
                // IndexOutOfRangeException, which the catch below reports as a connection problem.
                if (campos[0] == "1")
                {                   

                    infoDistAuto = campos[2];
                    // The login form stays hidden while frmMainForm is open; ShowDialog blocks
                    // until it closes, and the cursor is reset only afterwards.
                    this.Hide();

                    frmMainForm form = new frmMainForm(this);

                    form.ShowDialog(this);

                    Cursor = Cursors.Default;
                }
                else
                {

                    // The server sends line breaks as the literal characters
                    // backslash-r-backslash-n; they are turned into real line breaks before
                    // display.
                    Mensaje_error(campos[2].Replace(@"\r\n", "\r\n"));
                    Cursor = Cursors.Default;
                }


            }
            catch
            {

                // Every exception in the try block, including one raised while the main form is
                // open, ends here with this same message.
                Mensaje_error("Problemas con su conexión de internet.");
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Mensaje de Error

        /// <summary>
        /// If MessageBox.Show throws InvalidOperationException, the message is dropped and only the
        /// cursor is reset; other exceptions propagate.
        /// </summary>
        private void Mensaje_error(string mensaje)
        {
            try
            {
                MessageBox.Show(mensaje, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.InvalidOperationException)
            {
                Cursor = Cursors.Default;               
            }

        }
        #endregion
        #region Metodos para la validacion del RIF y captura de manejo de información

        /// <summary>
        /// Returns true when the RIF is invalid, and false only when the last digit matches the
        /// weighted modulo-11 check of the type letter and the eight digits before it.
        /// </summary>
        internal bool RIFHasAnInvalidCheckDigit(String RIF)
        {
            try
            {
                Char TipoRif = RIF[0];
                int coeficienteTipoRIF;
                switch (TipoRif)
                {
                    case 'E':
                        coeficienteTipoRIF = 2;
                        break;

                    case 'J':
                        coeficienteTipoRIF = 3;
                        break;

                    case 'G':
                        coeficienteTipoRIF = 5;
                        break;

                    case 'C':
                        coeficienteTipoRIF = 3;
                        break;

                    case 'V':
                        coeficienteTipoRIF = 1;
                        break;

                    case 'P':
                        coeficienteTipoRIF = 4;
                        break;

                    // Any other letter weighs 0 in the sum.
                    default:
                        coeficienteTipoRIF = 0;
                        break;
                }

                // Takes everything between the letter and the last digit. Non-digits, or a string
                // shorter than two characters, throw, and the catch treats that as invalid.
                int contenidoRIF = int.Parse(RIF.Substring(1, (RIF.Length - 2)));
                // The type letter's coefficient gets weight 4, then the eight digits get 3, 2, 7,
                // 6, 5, 4, 3, 2. For "V12345678" the sum is 4·1+3·1+2·2+7·3+6·4+5·5+4·6+3·7+2·8 =
                // 142.
                int[] pesos = { 4, 3, 2, 7, 6, 5, 4, 3, 2 };
                int[] digitosRif = { coeficienteTipoRIF,
                                        contenidoRIF/10000000,
                                        ((contenidoRIF%10000000)/1000000),
                                        ((contenidoRIF%1000000)/100000),
                                        ((contenidoRIF%100000)/10000),
                                        ((contenidoRIF%10000)/1000),
                                        ((contenidoRIF%1000)/100),
                                        ((contenidoRIF%100)/10),
                                        (contenidoRIF%10) };
                int suma = 0;
                for (int i = 0; i < pesos.Length; i++)
                    suma += pesos[i] * digitosRif[i];
                // Continuing the example: 142 % 11 = 10, so 11 − 10 = 1, and "V123456781" passes.
                int compararDigitoVerificador = (11 - (suma % 11));
                // A remainder of 0 or 1 gives 11 or 10, and both map to check digit 0.
                if (compararDigitoVerificador > 9)
                    compararDigitoVerificador = 0;

                if (int.Parse(RIF.Substring(RIF.Length - 1)) == compararDigitoVerificador)
                    return false;
                else
                    return true;
            }
            catch
            {
                return true;
            }
        }

        internal bool HasFormatsRif(String text)
        {
            // One of the six letters, eight digits, then at least one more digit, so a valid input
            // is at least 10 characters.
            string rif_pattern = @"^[JVEPGC][0-9]{8}[0-9]+$";
            return Regex.IsMatch(text, rif_pattern);
        }

        /// <summary>
        /// Fills the OriginSystemData for the active service. Any failure shows the exception text
        /// and falls back to sending whatever was collected so far, without truncation.
        /// </summary>
        private void InfPc()
        {
            try
            {
                pcName = Environment.MachineName;
                userNamePc = Environment.UserName;
                versionOs = Environment.OSVersion.ToString();

                ManagementObjectSearcher baseboard = new ManagementObjectSearcher("Select * From Win32_BaseBoard");

                // If WMI returns several objects, the last one's values win; a missing property
                // makes ToString throw and jumps to the catch.
                foreach (ManagementObject queryObj in baseboard.Get())
                {
                    Manufacturer = queryObj["Manufacturer"].ToString();
                    product = queryObj["product"].ToString();
                    BoardSerial = queryObj["SerialNumber"].ToString();
                }

                ManagementObjectSearcher osob = new ManagementObjectSearcher("Select * From Win32_OperatingSystem");
                foreach (ManagementObject Obj in osob.Get())
                {

                    BuildNumber = Obj["BuildNumber"].ToString();
                    OSManufacturer = Obj["Manufacturer"].ToString();
                    // This assigns the form's Name property, which both branches below then read.
                    Name = Obj["Name"].ToString();
                    SerialNumber = Obj["SerialNumber"].ToString();
                    Version = Obj["Version"].ToString();
                }

                if (tipo_ws == 1)
                {
                    verFiscalizador = "Fiscalizador V " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
                else
                {
                    verFiscalizador = "Fiscalizador V " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " TEST.";
                }

                if (tipo_ws == 1)
                {
                    infoPcPro.Name = StringEncrypText(StringConvert(pcName));
                    infoPcPro.Username = StringEncrypText(StringConvert(userNamePc));
                    infoPcPro.OSVersion = StringEncrypText(StringConvert(versionOs));
                    infoPcPro.FiscalizerVersion = StringEncrypText(StringConvert(verFiscalizador));
                    infoPcPro.Manufacturer = StringEncrypText(StringConvert(Manufacturer));
                    infoPcPro.Product = StringEncrypText(StringConvert(product));
                    infoPcPro.BoardSerial = StringEncrypText(StringConvert(BoardSerial));
                    infoPcPro.Compilation = StringEncrypText(StringConvert(BuildNumber));
                    infoPcPro.OSManufacturer = StringEncrypText(StringConvert(OSManufacturer));
                    // Keeps the text before the first '|' of the WMI name. If there is no '|',
                    // IndexOf returns −1, Substring throws, and the catch sends the whole name.
                    infoPcPro.OSType = StringEncrypText(StringConvert(Name.Substring(0, Name.IndexOf('|'))));
                    infoPcPro.OSLicence = StringEncrypText(StringConvert(SerialNumber));
                    infoPcPro.OSSerial = StringEncrypText(StringConvert(Version));
                }
                else
                {
                    infoPcTest.Name = StringEncrypText(StringConvert(pcName));
                    infoPcTest.Username = StringEncrypText(StringConvert(userNamePc));
                    infoPcTest.OSVersion = StringEncrypText(StringConvert(versionOs));
                    infoPcTest.FiscalizerVersion = StringEncrypText(StringConvert(verFiscalizador));
                    infoPcTest.Manufacturer = StringEncrypText(StringConvert(Manufacturer));
                    infoPcTest.Product = StringEncrypText(StringConvert(product));
                    infoPcTest.BoardSerial = StringEncrypText(StringConvert(BoardSerial));
                    infoPcTest.Compilation = StringEncrypText(StringConvert(BuildNumber));
                    infoPcTest.OSManufacturer = StringEncrypText(StringConvert(OSManufacturer));
                    infoPcTest.OSType = StringEncrypText(StringConvert(Name.Substring(0, Name.IndexOf('|'))));
                    infoPcTest.OSLicence = StringEncrypText(StringConvert(SerialNumber));
                    infoPcTest.OSSerial = StringEncrypText(StringConvert(Version));
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                if (tipo_ws == 1)
                {
                    infoPcPro.Name = StringEncrypText(pcName);
                    infoPcPro.Username = StringEncrypText(userNamePc);
                    infoPcPro.OSVersion = StringEncrypText(versionOs);
                    infoPcPro.FiscalizerVersion = StringEncrypText(verFiscalizador);
                    infoPcPro.Manufacturer = StringEncrypText(Manufacturer);
                    infoPcPro.Product = StringEncrypText(product);
                    infoPcPro.BoardSerial = StringEncrypText(BoardSerial);
                    infoPcPro.Compilation = StringEncrypText(BuildNumber);
                    infoPcPro.OSManufacturer = StringEncrypText(OSManufacturer);
                    infoPcPro.OSType = StringEncrypText(Name);
                    infoPcPro.OSLicence = StringEncrypText(SerialNumber);
                    infoPcPro.OSSerial = StringEncrypText(Version);
                }
                else
                {
                    infoPcTest.Name = StringEncrypText(pcName);
                    infoPcTest.Username = StringEncrypText(userNamePc);
                    infoPcTest.OSVersion = StringEncrypText(versionOs);
                    infoPcTest.FiscalizerVersion = StringEncrypText(verFiscalizador);
                    infoPcTest.Manufacturer = StringEncrypText(Manufacturer);
                    infoPcTest.Product = StringEncrypText(product);
                    infoPcTest.BoardSerial = StringEncrypText(BoardSerial);
                    infoPcTest.Compilation = StringEncrypText(BuildNumber);
                    infoPcTest.OSManufacturer = StringEncrypText(OSManufacturer);
                    infoPcTest.OSType = StringEncrypText(Name);
                    infoPcTest.OSLicence = StringEncrypText(SerialNumber);
                    infoPcTest.OSSerial = StringEncrypText(Version);
                }

            }
        }
        /// <summary>
        /// Shortens long values before encryption: a 200-character name becomes its first 114
        /// characters, while a value of exactly 115 is returned unchanged.
        /// </summary>
        private string StringConvert(string text)
        {
            if (text.Length > 115)
                return text.Substring(0, 114);
            return text;
        }
        #endregion

        #region Eventos de Controles de la Interfaz
        private void btnIniciarSesion_Click(object sender, EventArgs e)
        {
            SessionInit();
        }

        /// <summary>
        /// Toggles masking of the password box on mouse click only; '\0' shows the text in plain
        /// form. Focus returns to the box afterwards.
        /// </summary>
        private void buttonVer_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (tbxPassword.PasswordChar == '*')
            {
                tbxPassword.PasswordChar = '\0';
            }
            else
            {
                tbxPassword.PasswordChar = '*';
            }
            tbxPassword.Focus();
        }
        #endregion

        #region Metodos para la Interfaz de Session
        /// <summary>
        /// Clears all credential fields and the RIF letter, and turns password masking back on.
        /// </summary>
        public void passver()
        {
            tbxPassword.PasswordChar = '*';
            tbxUsuario.Text = "";
            tbxRifTecnico.Text = "";
            tbxPassword.Text = "";
            cbxTipoRifTecnico.SelectedIndex = -1;
        }
        #endregion

        #region Funciones de Encriptación
        /// <summary>
        /// Uses PKCS#1 v1.5 padding (false), so the same input gives different output on each call.
        /// A 1024-bit key fits at most 117 input bytes.
        /// </summary>
        public static string StringEncrypText(string text)
        {
            string xmlPublic;

            xmlPublic = "<RSAKeyValue>" +
                            "<Modulus>6elXfVqZMcVz+liy0uWIBk5gEIN8Rx9CxJSiAlGizbwzJ8PWYj8uSRh+amMCMyduR7p3XZxS21Ke1H4ULfjoDd9TJHabf43slF/jvyiae07LD0Exza+Qoa4Ouro/vqMiX7vfxnSaCcz7a1tB63uwOisG7d+7pyelhYOXCGPsp50=</Modulus>" +
                            "<Exponent>AQAB</Exponent>" +
                          "</RSAKeyValue>";

            try
            {
                // Creamos objeto de tipo RSACryptoServiceProvider
                RSACryptoServiceProvider myRSACrypt = new RSACryptoServiceProvider(1024);

                // Loads only a public key, so this object can encrypt but not decrypt.
                myRSACrypt.FromXmlString(xmlPublic);

                // Encriptamos string a byte
                return Convert.ToBase64String(myRSACrypt.Encrypt(Encoding.UTF8.GetBytes(text), false));
            }
            catch (Exception)
            {

                // Any failure, such as input longer than 117 UTF-8 bytes, sends this fixed message
                // in place of the value. Credentials are not passed through StringConvert, so a
                // too-long password is replaced this way.
                RSACryptoServiceProvider myRSACrypt = new RSACryptoServiceProvider(1024);

                myRSACrypt.FromXmlString(xmlPublic);
                return Convert.ToBase64String(myRSACrypt.Encrypt(Encoding.UTF8.GetBytes("Longitud excede los 115 caracteres."), false));

            }
        }
        #endregion

        #region Eventos Generales

        
        /// <summary>
        /// The designer starts groupBox1 disabled, so no credentials can be entered until this box
        /// is checked.
        /// </summary>
        private void checkBoxPrivacity_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPrivacity.Checked)
            {
                groupBox1.Enabled = true;
            }
            else
            {
                groupBox1.Enabled = false;
            }
        }

        /// <summary>
        /// Marks the link as visited and opens the privacy policy page.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkLabel1.LinkVisited = true;

            System.Diagnostics.Process.Start("https://www.privacy-portal.example/ve/privacidad/index");
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value changes, so the explicit
        /// disable also covers a box that is already unchecked.
        /// </summary>
        public void Privacity()
        {
            checkBoxPrivacity.Checked = false;
            groupBox1.Enabled = false;
        }


        #endregion

        #region Eventos Generales

        /// <summary>
        /// Also runs on Esc, because this button is the form's CancelButton.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion                
    }
}
