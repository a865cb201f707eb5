/*
 * Starts the application: registers a handler for unhandled exceptions, uses a named mutex to
 * refuse a second instance, then runs the session form until it closes. The handler shows the
 * error, logs it and kills the process.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Fiscalizador_VE.Formularios.Session;
using System.Threading;

namespace Fiscalizador_VE
{
    /// <summary>
    /// Clase que contiene el método Main
    /// y el hook que se dispara cuando ocurre un error grave.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Kept in a static field so the named mutex stays referenced for the whole run, keeping
        /// other instances out.
        /// </summary>
        private static Mutex s_Mutex;

        /// <summary>
        /// Punto de entrada de la aplicación:
        /// Muestra el SessionForm
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Thread.CurrentThread.Name = "GUI Thread";
            Thread.GetDomain ().UnhandledException += new UnhandledExceptionEventHandler (ManejadorDeErroresGraves);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool result;
            // result is false when another process already created this name, so the check below
            // stops a second copy.
            s_Mutex = new Mutex(false, @"Local\Fiscalizador_VE{b10f4b13-a541-41b8-888b-680b6eb1fc3f}", out result);
            if (!result)
            {
                MessageBox.Show("Ya hay una instancia de la aplicación en ejecución.", "Error");
                return;
            }
            Application.Run(new FrmSession { tipo_ws = Properties.Settings.Default.tipo_ws });
			Application.Exit ();
			Application.ExitThread ();
        }

        static void ManejadorDeErroresGraves (object sender, UnhandledExceptionEventArgs args)
        {
            System.Exception e = (System.Exception)args.ExceptionObject;

            // The last form in OpenForms owns the message box, or none when no form is open.
            IWin32Window ventanaPadre = Application.OpenForms.Count > 0 ? Application.OpenForms [Application.OpenForms.Count - 1] : null;
            MessageBox.Show (ventanaPadre, "Detalles del Error: \n\"" + e.ToString() + "\"\n\nLa aplicación se cerrará.", "Error fatal en Fiscalizador:");
            Logger.Log ("Error fatal en Fiscalizador: \nDetalles del Error: \n\"" + e.ToString () + "\"\n");
            Logger.LogEnd ();
            // The log is closed first because Kill ends the process at once.
            Process.GetCurrentProcess().Kill ();
        }
    }
}
