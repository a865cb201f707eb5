using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Fiscalizador_VE.Formularios.Session;
using TfhkaNet.IF.VE;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fiscalizador_VE.Tests
{
    /// <summary>
    /// What the tests share: the program's private members, the dialogs a job opens, the printer
    /// stand-in's memory and paper, and the web service stand-in.
    /// </summary>
    static class Ayuda
    {
        private const BindingFlags Todo = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private static HttpListener servidor;
        private static bool memoriaGuardada;

        public static object Llamar(object obj, string metodo, params object[] args)
        {
            try
            {
                return obj.GetType().GetMethod(metodo, Todo).Invoke(obj, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Runs an event handler as a click would.</summary>
        public static void Clic(object obj, string metodo)
        {
            Llamar(obj, metodo, null, EventArgs.Empty);
        }

        public static T Campo<T>(object obj, string nombre)
        {
            return (T)obj.GetType().GetField(nombre, Todo).GetValue(obj);
        }

        /// <summary>
        /// Runs the action; each window that it opens meanwhile goes to the handler (which acts as
        /// the user would and closes it, outside the timer so that its own message boxes close
        /// too), and each message box is closed. Returns the texts of
        /// the message boxes and the type names of the other windows, in order.
        /// </summary>
        public static List<string> ConDialogos(Action accion, Action<Form> manejar = null)
        {
            var vistos = new List<string>();
            var tratados = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var reloj = new System.Windows.Forms.Timer { Interval = 100 };
            reloj.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !tratados.Add(f)) continue;
                    FieldInfo texto = f.GetType().GetField("msgbox_text", Todo);
                    vistos.Add(texto != null ? (string)texto.GetValue(f) : f.GetType().Name);
                    if (texto != null || manejar == null) f.Close();
                    else f.BeginInvoke(new Action(() => manejar(f)));
                }
            };
            reloj.Start();
            try
            {
                accion();
            }
            finally
            {
                reloj.Stop();
            }
            return vistos;
        }

        /// <summary>Pumps the window messages until the condition holds (a background job ends).</summary>
        public static void Esperar(Func<bool> condicion)
        {
            DateTime limite = DateTime.Now.AddSeconds(60);
            while (!condicion())
            {
                Assert.True(DateTime.Now < limite, "tiempo de espera agotado");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static string Carpeta => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Puts the printer's memory back as shipped, with the given keys changed, and empties its
        /// paper.
        /// </summary>
        public static void ImpresoraNueva(params string[] cambios)
        {
            string memoria = Path.Combine(Carpeta, "impresora.txt"), original = Path.Combine(Carpeta, "impresora.original");
            if (!memoriaGuardada) File.Copy(memoria, original, true);
            memoriaGuardada = true;
            var lineas = File.ReadAllLines(original).ToList();
            foreach (string cambio in cambios)
                lineas[lineas.FindIndex(l => l.StartsWith(cambio.Substring(0, cambio.IndexOf('=') + 1)))] = cambio;
            File.WriteAllLines(memoria, lineas);
            File.Delete(Path.Combine(Carpeta, "papel.txt"));
        }

        public static string Papel()
        {
            string papel = Path.Combine(Carpeta, "papel.txt");
            return File.Exists(papel) ? File.ReadAllText(papel) : "";
        }

        public static string Puerto => System.IO.Ports.SerialPort.GetPortNames()[0];

        public static Tfhka ImpresoraConectada()
        {
            var tf = new Tfhka();
            Assert.True(tf.OpenFpCtrl(Puerto));
            return tf;
        }

        /// <summary>Starts the web service stand-in once, on the port of the program's settings.</summary>
        public static void Servidor()
        {
            if (servidor == null) servidor = ExtranetServer.Servidor.Iniciar(8731);
        }

        /// <summary>A session as the login leaves it, and the main window it opens.</summary>
        public static frmMainForm VentanaPrincipal(int tipo_ws = 1)
        {
            var sesion = new FrmSession { tipo_ws = tipo_ws, rifTecnico = "V123456781", userTecnico = "tecnico1", passTec = "clave", infoDistAuto = "Distribuidor" };
            return new frmMainForm(sesion);
        }
    }
}
