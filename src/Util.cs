using System.Windows.Forms;

namespace Fiscalizador_VE
{
    /// <summary>
    /// Clase utilizada para envolver ciertos
    /// métodos y funciones que son muy
    /// recurrentes en la aplicación.
    /// </summary>
    class Util
    {
        /// <summary>
        /// Delegado para la función que establece la propiedad
        /// de un control (a través de reflexión).
        /// </summary>
        /// <param name="control">El control donde se establecerá la propiedad.</param>
        /// <param name="nombrePropiedad">Nombre de la propiedad a establecer</param>
        /// <param name="valorPropiedad">Valor de la propiedad a establecer</param>
        private delegate void DelegadoEstablecerPropiedadControl (Control control, string nombrePropiedad, object valorPropiedad);

        /// <summary>
        /// Establece la propiedad especificada de algún control
        /// (usando reflexión).
        /// Incluye handling del caso en que se deba llamar desde
        /// un thread distinto.
        /// </summary>
        /// <param name="control">El control donde se establecerá la propiedad.</param>
        /// <param name="nombrePropiedad">Nombre de la propiedad a establecer</param>
        /// <param name="valorPropiedad">Valor de la propiedad a establecer</param>
        public static void EstablecerPropiedadControl (Control control, string nombrePropiedad, object valorPropiedad)
        {
            if (control.InvokeRequired)
            {
                // Runs this same method again on the control's thread and blocks until it
                // finishes. That call sees InvokeRequired as false and sets the property there.
                // The return stops a second set from this thread.
                control.Invoke (new DelegadoEstablecerPropiedadControl (EstablecerPropiedadControl), new object[] { control, nombrePropiedad, valorPropiedad });
                return;
            }
            // The name is looked up on the control's runtime type, so subclass properties work
            // too. An unknown name or a value of an unsuitable type throws here.
            control.GetType ().InvokeMember (nombrePropiedad, System.Reflection.BindingFlags.SetProperty, null, control, new[] { valorPropiedad });
        }

        /// <summary>
        /// Must keep the same signature as LeerPropiedadControl, which it re-enters through Invoke.
        /// </summary>
        private delegate object DelegadoLeerPropiedadControl (Control control, string nombrePropiedad);

        /// <summary>
        /// Lee la propiedad especificada de algún control (usando reflexión).
        /// Incluye handling del caso en que se deba llamar desde
        /// un thread distinto.
        /// </summary>
        /// <param name="control">El control del que se leerá la propiedad.</param>
        /// <param name="nombrePropiedad">Nombre de la propiedad a leer</param>
        /// <returns>Valor de la propiedad leída.</returns>
        public static object LeerPropiedadControl (Control control, string nombrePropiedad)
        {
            // InvokeRequired is also false when no handle exists yet, so the read then happens on
            // the calling thread.
            if (control.InvokeRequired)
            {
                return control.Invoke (new DelegadoLeerPropiedadControl (LeerPropiedadControl), new object[] { control, nombrePropiedad });
            }
            return control.GetType ().InvokeMember (nombrePropiedad, System.Reflection.BindingFlags.GetProperty, null, control, null);
        }


    }
}
