using System;
using System.IO;

namespace Fiscalizador_VE
{
    /// <summary>
    /// Bitácora de la aplicación: Fiscalizador.log junto al ejecutable.
    /// </summary>
    static class Logger
    {
        private static StreamWriter archivo;

        /// <summary>
        /// Agrega el mensaje con su fecha y hora; abre el archivo en la primera llamada.
        /// </summary>
        public static void Log(string mensaje)
        {
            if (archivo == null)
                archivo = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fiscalizador.log"), true);
            archivo.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + mensaje);
            archivo.Flush();
        }

        /// <summary>
        /// Cierra el archivo; la siguiente llamada a Log lo vuelve a abrir.
        /// </summary>
        public static void LogEnd()
        {
            if (archivo != null)
                archivo.Close();
            archivo = null;
        }
    }
}
