using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fiscalizador_VE
{
    /// <summary>
    /// Opciones de un campo de la Tally Page: edita su byte EFECTO (Tag[0]) con las máscaras de
    /// frmTallyPage: negrita en el bit 0, tipo de letra en los bits 5-7 y justificación en los
    /// bits 1, 2 y 4.
    /// </summary>
    public partial class frmOpciones : Form
    {
        private static readonly int[] TIPOS = { 0, 32, 64, 96, 224 };
        private static readonly string[] FUENTES = { "Arial", "Microsoft Sans Serif", "Times New Roman", "OCR A Extended", "Century" };
        private static readonly int[] JUSTIFICACIONES = { 0, 18, 20, 22 };
        /// <summary>
        /// TITULO, FECHA, TOT_BI, TOT_ITBM y PAGO (IDs de frmTallyPage), que van siempre divididos.
        /// </summary>
        private static readonly int[] DIVIDIDOS = { 3, 4, 17, 18, 20 };
        private static readonly ContentAlignment[] ALINEACIONES = { ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight };
        private Button btn;

        public frmOpciones()
        {
            InitializeComponent();
        }

        /// <summary>
        /// El botón del campo; al asignarlo el diálogo muestra su efecto.
        /// </summary>
        public Button Btn
        {
            get { return btn; }
            set
            {
                btn = value;
                int efecto = ((int[])btn.Tag)[0];
                Text = "Opciones - " + btn.Text;
                chkNegrita.Checked = (efecto & 1) == 1;
                cbxTipoLetra.SelectedIndex = Array.IndexOf(TIPOS, efecto & 224);
                cbxJustificacion.SelectedIndex = Array.IndexOf(JUSTIFICACIONES, efecto & 22);
                cbxJustificacion.Enabled = Array.IndexOf(DIVIDIDOS, ((int[])btn.Tag)[1]) < 0;
            }
        }

        /// <summary>
        /// Escribe el efecto elegido en el campo y lo dibuja como lo hace CargarArchivo. Un tipo o
        /// una justificación sin opción en la lista o fija se conserva.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            int[] tag = (int[])btn.Tag;
            int tipo = cbxTipoLetra.SelectedIndex < 0 ? tag[0] & 224 : TIPOS[cbxTipoLetra.SelectedIndex];
            int justifica = cbxJustificacion.SelectedIndex < 0 || !cbxJustificacion.Enabled ? tag[0] & 22 : JUSTIFICACIONES[cbxJustificacion.SelectedIndex];
            tag[0] = (tag[0] & ~(1 | 224 | 22)) | (chkNegrita.Checked ? 1 : 0) | tipo | justifica;
            btn.Tag = tag;

            btn.ForeColor = chkNegrita.Checked ? Color.Black : Color.Blue;
            int iTipo = Array.IndexOf(TIPOS, tipo);
            btn.Font = new Font(FUENTES[iTipo < 0 ? 0 : iTipo], 4, FontStyle.Regular);
            int iJustifica = Array.IndexOf(JUSTIFICACIONES, justifica);
            btn.TextAlign = iJustifica < 0 ? ContentAlignment.MiddleLeft : ALINEACIONES[iJustifica];
            Close();
        }
    }
}
