/*
 * Dialog that asks for a 12-character MAC address as printed on a ticket. On load it sends "WM04"
 * through the parent's tf object. On accept it rejects blank text, then any length other than 12,
 * and otherwise stores the text in MAC_wifi and closes. Callers read the value through MAC_wifi1,
 * which stays "" if the dialog closes without a valid entry, unless something sets it.
 */
using System;
using System.Windows.Forms;

namespace Fiscalizador_VE.Formularios.WIFI
{
    public partial class MAC : Form
    {
        private frmMainForm father;
        private string MAC_wifi = "";

        public MAC(frmMainForm ppal)
        {
            father = ppal;
            Cursor = Cursors.Default;
            InitializeComponent();
        }

        public string MAC_wifi1
        {
            get => MAC_wifi;
            set => MAC_wifi = value;
        }

        private void btn_aceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank text is reported before length is checked. A valid entry has no
                // separators, e.g. "001A2B3C4D5E"; the box upper-cases input and caps it at 12
                // characters.
                if (Vacio(textBoxMac.Text))
                {
                    Mensaje_error("La dirección MAC no puede estar vacia.");
                    Cursor = Cursors.Default;
                    return;
                }

                // lengthMAC returns true when the length differs from 12, so true means reject;
                // "00:1A:2B" (8 characters) is refused.
                if (lengthMAC(textBoxMac.Text))
                {
                    Mensaje_error("La dirección MAC debe tener 12 caracteres.");
                    Cursor = Cursors.Default;
                    return;
                }

                Cursor = Cursors.WaitCursor;

                MAC_WIFI();

                Close();
            }
            catch (Exception)
            {
                Mensaje_error("Error al comunicar con el ismart WIFI.");
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns true for null, empty or whitespace-only text.
        /// </summary>
        private bool Vacio(string dato)
        {
            if (string.IsNullOrEmpty(dato) || string.IsNullOrWhiteSpace(dato))
            {
                return true;
            }
            return false;
        }

        private bool lengthMAC(string dato)
        {
            if (dato.Length != 12)
            {
                return true;
            }
            return false;
        }

        private void Mensaje_error(string mensaje)
        {
            try
            {
                Cursor = Cursors.Default;
                MessageBox.Show(mensaje, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (InvalidOperationException)
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the current box text into MAC_wifi and returns it.
        /// </summary>
        public string MAC_WIFI()
        {
            MAC_wifi = textBoxMac.Text;
            return MAC_wifi;
        }
        /// <summary>
        /// Runs before the user types anything. An exception from SendCmd is not caught in this
        /// handler.
        /// </summary>
        private void MAC_Load(object sender, EventArgs e)
        {
            ((TfhkaNet.IF.TfhkaCommon)father.tf).SendCmd("WM04");
        }
    }
}
