using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TfhkaNet.IF.VE;

namespace Fiscalizador_VE
{
    /// <summary>
    /// Logo gráfico de la Tally Page: toma una imagen y la envía a la impresora como logo, en
    /// blanco y negro, con el comando "PL" + ancho + alto (en puntos, tres dígitos) + las filas
    /// en hexadecimal, un bit por punto.
    /// </summary>
    public partial class frmLogoTally : Form
    {
        /// <summary>
        /// Tamaño máximo del logo en puntos; la imagen se reduce para caber en él.
        /// </summary>
        private const int MAX_ANCHO = 192;
        private const int MAX_ALTO = 96;
        private readonly Tfhka tfLogo;

        public frmLogoTally(Tfhka tf)
        {
            tfLogo = tf;
            InitializeComponent();
        }

        private void btnAbrir_Click(object sender, EventArgs e)
        {
            DialogoAbrir.Filter = "Imágenes (*.bmp;*.png;*.jpg;*.gif)|*.bmp;*.png;*.jpg;*.gif|All files (*.*)|*.*";
            if (DialogoAbrir.ShowDialog() != DialogResult.OK) return;
            try
            {
                pbxLogo.Image = Image.FromFile(DialogoAbrir.FileName);
                btnEnviar.Enabled = true;
                lblEstado.Text = "";
            }
            catch (Exception)
            {
                lblEstado.ForeColor = Color.Red;
                lblEstado.Text = "El archivo no es una imagen válida";
            }
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            Image imagen = pbxLogo.Image;
            double escala = Math.Min(1.0, Math.Min((double)MAX_ANCHO / imagen.Width, (double)MAX_ALTO / imagen.Height));
            int ancho = Math.Max(1, (int)(imagen.Width * escala));
            int alto = Math.Max(1, (int)(imagen.Height * escala));
            StringBuilder cmd = new StringBuilder("PL" + ancho.ToString("000") + alto.ToString("000"));
            using (Bitmap puntos = new Bitmap(imagen, ancho, alto))
            {
                for (int y = 0; y < alto; y++)
                {
                    for (int x = 0; x < ancho; x += 8)
                    {
                        int octeto = 0;
                        for (int b = 0; b < 8; b++)
                        {
                            Color c = x + b < ancho ? puntos.GetPixel(x + b, y) : Color.White;
                            if (c.A > 127 && c.GetBrightness() < 0.5f) octeto |= 0x80 >> b;
                        }
                        cmd.Append(octeto.ToString("X2"));
                    }
                }
            }
            Cursor = Cursors.WaitCursor;
            bool enviado = tfLogo.SendCmd(cmd.ToString());
            Cursor = Cursors.Default;
            lblEstado.ForeColor = enviado ? Color.Green : Color.Red;
            lblEstado.Text = enviado ? "Logo enviado a la impresora" : "Error al enviar el logo a la impresora";
        }
    }
}
