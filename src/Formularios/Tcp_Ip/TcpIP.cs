/*
 * Lets the user switch a TCP/IP link to a fiscal device on or off, with the settings kept in
 * config.txt in the working directory. At construction and after each change, the file is read
 * back into the fields and the status icons. A read sets _serverActivated only when it finds a
 * parsable IP address and a nonzero port. Activation checks the typed address and port, has the
 * parent form write the file, and then tries to open the parent's tf control with "COM99"; if that
 * fails, the file is rewritten with empty values. Deactivation writes empty values and reads the
 * file again.
 */
using Fiscalizador_VE.Properties;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using TfhkaNet.IF;

namespace Fiscalizador_VE.Formularios.Tcp_Ip
{
    public partial class TcpIP : Form
    {
        /// <summary>
        /// Parent form: it writes the config file through CrearArchivoServidorTcp and supplies the
        /// tf object used to open and close the device control.
        /// </summary>
        private readonly frmMainForm father;
        /// <summary>
        /// Port taken from the file. It is 0 when the value is missing or cannot be parsed, and a
        /// read treats 0 as not configured.
        /// </summary>
        private int _serverPort;
        /// <summary>
        /// Public state refreshed by every read. _serverDebug follows the DEBUG line;
        /// _serverActivated is true only with a valid address and a nonzero port.
        /// </summary>
        public bool _serverDebug, _serverActivated;
        /// <summary>
        /// The path is fixed when the form is created, using the working directory at that moment,
        /// so a later change of directory does not move it.
        /// </summary>
        private readonly string _pathFileTcp = Directory.GetCurrentDirectory() + @"\config.txt";
        /// <summary>
        /// Empty means the last read found no address that IPAddress.Parse accepts.
        /// </summary>
        private string _serverAddress = string.Empty;

        public TcpIP(frmMainForm father)
        {
            InitializeComponent();
            // Runs before father is assigned; this works only because the read touches no
            // member of the parent form.
            LeerArchivoServidorTcp();
            this.father = father;
        }
        
        /// <summary>
        /// Validar que solo ingrese números en el campo del puerto
        /// </summary>
        private void textBoxPuerto_KeyPress(object sender, KeyPressEventArgs e)
        {
            Validaciones.SoloNúmeros(sender, e);
        }
        /// <summary>
        /// Validar que solo acepte números y un punto en el campo direccion IP
        /// </summary>
        private void textBoxAdressIp_KeyPress(object sender, KeyPressEventArgs e)
        {
            Validaciones.NúmerosConPunto(sender, e);
        }

        /// <summary>
        /// Leer datos del archivo config.txt
        /// </summary>
        protected bool LeerArchivoServidorTcp()
        {
            // Returns the same value it stores in _serverActivated. An exception anywhere in the
            // read counts as deactivated instead of reaching the caller.
            try
            {
                Cursor = Cursors.WaitCursor;
                string TcpIpServer = string.Empty,
                    TcpPortServer = string.Empty,
                    DebugModeText = string.Empty;
                bool debugMode = false;

                // When the file is missing, only the status changes; the text boxes and combo keep
                // whatever they held.
                if (File.Exists(_pathFileTcp))
                {
                    foreach (string line in File.ReadAllLines(_pathFileTcp, Encoding.UTF8))
                    {
                        if (line.Contains("DEBUG="))
                        {
                            DebugModeText = line.Replace("DEBUG=", "").Trim();
                        }

                        if (line.Contains("IPADDRESS="))
                        {
                            TcpIpServer = line.Replace("IPADDRESS=", "").Trim();
                        }

                        if (line.Contains("PORT="))
                        {
                            TcpPortServer = line.Replace("PORT=", "").Trim();
                        }
                    }
                    try
                    {
                        // The parsed result is discarded; the call only validates. Empty or
                        // malformed text throws, and the catch clears both the field and the box.
                        IPAddress.Parse(TcpIpServer);
                        _serverAddress = TcpIpServer;
                        textBoxAdressIp.Text = TcpIpServer;

                    }
                    catch (System.Exception)
                    {
                        _serverAddress = string.Empty;
                        textBoxAdressIp.Text = string.Empty;

                    }
                    try
                    {
                        // Text such as "abc" or an empty value throws here, which leaves the port
                        // at 0 and the box empty.
                        _serverPort = int.Parse(TcpPortServer);
                        textBoxPuerto.Text = _serverPort.ToString();
                    }
                    catch (System.Exception)
                    {
                        _serverPort = 0;
                        textBoxPuerto.Text = string.Empty;
                    }
                    int debug = 0;
                    try
                    {
                        // bool.Parse accepts "true" or "false" in any case. The result selects
                        // index 1 or 0, which matches the "FALSE", "TRUE" item order set in the
                        // designer. Unparsable text falls back to index 0 and debug off.
                        debugMode = bool.Parse(DebugModeText);
                        debug = (debugMode) ? 1 : 0;
                        comboBoxModo.SelectedIndex = debug;

                        _serverDebug = debugMode;
                    }
                    catch (System.Exception)
                    {
                        _serverDebug = debugMode;
                        comboBoxModo.SelectedIndex = debug;
                    }

                    if (!string.IsNullOrEmpty(_serverAddress) && _serverPort != 0)
                    { 
                        _serverActivated = true;
                        MsgEstatus(_serverActivated);
                    }
                    else
                    {
                      _serverActivated = false;
                        MsgEstatus(_serverActivated);
                    }
                }
                else
                {
                    _serverActivated = false;
                    MsgEstatus(_serverActivated);
                }

                return _serverActivated;
            }
            catch (System.Exception)
            {
                _serverActivated = false;
                MsgEstatus(_serverActivated);
                return _serverActivated;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Informar en pantalla si el servicio está activado o desactivado
        /// </summary>

        private void MsgEstatus(bool estatus)
        {
            // The two panels share one location, so only one icon shows at a time; the label is
            // visible in both states.
            if (estatus)
            {
                Activo.Visible = true;
                Desactivo.Visible = false;
                labelTcpIp.Visible = true;
                labelTcpIp.Text = "TCP/IP Activo";
            }
            else
            {
                Activo.Visible = false;
                Desactivo.Visible = true;
                labelTcpIp.Visible = true;
                labelTcpIp.Text = "TCP/IP Desactivo";
            }
        }

        /// <summary>
        /// Activar el modo TCP/IP con los parámetros suministrados
        /// </summary>
        private void radioButtonActivo_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The radio buttons are unchecked by hand so that only the chosen one stays
                // checked.
                radioButtonDesactivo.Checked = false;

                try
                {
                    // This only validates. The raw text, not the parsed address, is what gets
                    // written to the file.
                    IPAddress.Parse(textBoxAdressIp.Text);
                }
                catch (System.Exception)
                {
                    MessageBox.Show("Dirección IP del equipo Fiscal Inválida.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MsgEstatus(false);
                    return;
                }

                try
                {
                    // Any integer passes, including 0 or a negative value. A later read treats 0
                    // as not activated.
                    int.Parse(textBoxPuerto.Text);
                }
                catch (System.Exception)
                {
                    MessageBox.Show("Puerto de comunicaciones Inválido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MsgEstatus(false);
                    return;
                }

                string debugMode = comboBoxModo.Text;

                // The file is written before the device is opened. Its result decides which
                // message appears only when the open succeeds.
                bool creado = father.CrearArchivoServidorTcp(debugMode, textBoxAdressIp.Text, textBoxPuerto.Text);

                // Success of the open with "COM99" decides the outcome. The control is closed
                // again in both branches.
                if (((TfhkaCommon)father.tf).OpenFpCtrl("COM99"))
                {
                    if (creado)
                    {
                        MessageBox.Show("Activación de TCP/IP Exitosa.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        LeerArchivoServidorTcp();
                    }
                    else
                    {
                        MessageBox.Show("Problemas al configurar los parametros de conexión.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        LeerArchivoServidorTcp();
                        radioButtonActivo.Checked = false;
                    }
                    ((TfhkaCommon)father.tf).CloseFpCtrl();
                }
                else
                {
                    // On failure the file is overwritten with empty values, so the next read
                    // reports deactivated. The form state is reset here without reading the file
                    // again.
                    MessageBox.Show("Se ha configurado mal el archivo de conexión TCP/IP.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((TfhkaCommon)father.tf).CloseFpCtrl();
                    father.CrearArchivoServidorTcp(string.Empty, string.Empty, string.Empty);
                    _serverActivated = false;
                    MsgEstatus(false);
                    radioButtonActivo.Checked = false;
                }
            }
            catch
            {
                // Any exception, including one from the parent's calls, also empties the file.
                // Unlike the failure branch above, this path does not uncheck the radio button.
                MessageBox.Show("Se ha configurado mal el archivo de conexión TCP/IP.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                father.CrearArchivoServidorTcp(string.Empty, string.Empty, string.Empty);
                _serverActivated = false;
                MsgEstatus(false);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Desactivo el modo TCP/IP
        /// </summary>
        private void radioButtonDesactivo_Click(object sender, EventArgs e)
        {
            // Deactivating writes empty values; the following read finds no address and shows the
            // deactivated state. Exceptions are swallowed without a message.
            try
            {
                radioButtonActivo.Checked = false;

                if (father.CrearArchivoServidorTcp(string.Empty, string.Empty, string.Empty))
                {
                    MessageBox.Show("Desactivación de TCP/IP Exitosa.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LeerArchivoServidorTcp();
                }
                else
                {
                    MessageBox.Show("Problemas al configurar los parametros de conexión.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LeerArchivoServidorTcp();
                    radioButtonDesactivo.Checked = false;
                }
            }
            catch
            {
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

    }
}
