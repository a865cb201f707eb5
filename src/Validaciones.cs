using System.Windows.Forms;

namespace Fiscalizador_VE
{
    /// <summary>
    /// Filtros para el evento KeyPress de las cajas de texto.
    /// </summary>
    static class Validaciones
    {
        /// <summary>
        /// Deja pasar dígitos y teclas de control (borrar, pegar...).
        /// </summary>
        public static void SoloNúmeros(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// Deja pasar dígitos, el punto y teclas de control.
        /// </summary>
        public static void NúmerosConPunto(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == '.' || char.IsControl(e.KeyChar));
        }
    }
}
