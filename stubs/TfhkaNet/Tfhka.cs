// STAND-IN for the fiscal printer library TfhkaNet and for the fiscal printer itself (a device
// that cannot be had here). Written from the program's calls only; it is not the maker's library.
//
// The printer's memory is the plain text file impresora.txt (CLAVE=VALOR lines) beside the
// program; commands read and change it, and every printed document is appended to papel.txt
// beside it. A port opens when SerialPort.GetPortNames() lists its name, or for "COM99" when the
// config.txt that the TCP/IP window writes holds a valid IPADDRESS and a PORT above 0.
//
// Commands (SendCmd):
//   PS<base64>      AES-128/ECB/PKCS7 of yyMMdd + registered number, key "KEYPREFIX" + registered
//                   number from its fourth character; stores the annual inspection date.
//   PQ99<a><m><b>   starts the page programming: a = 1 for 136 columns, m = 1 for half letter,
//                   b = border 0-5.
//   PQnn<x><y><w><h><e>  field nn (00-23), five three-digit numbers.
//   Pq              ends the programming and keeps the page.
//   x               prints a test page of the programmed page.
//   :               prints a test ticket (header, RIF, registered number, footer).
//   WM04            prints a ticket with the WIFI MAC.
//   PL<w><h><hex>   the stand-in's own logo command: width and height in dots (three digits
//                   each), then the rows, one bit a dot, left to right, each row padded to whole
//                   bytes, in hexadecimal.
// Status commands (UploadStatusCmd, the reply written to a file):
//   S1    counters of pending invoices, debit notes and credit notes as five digits at offsets
//         29, 42 and 55 of a 60-character line.
//   S799  "S7", half letter "001"/"000", 136 columns "001"/"000", "00", border digit.
//   S7nn  "S7" and x, y, width, height and effect of field nn, three digits each.
//   SE    the stand-in's own: one line a header line ("E" + two-digit number + text) and one a
//         footer line ("P" + two-digit number + text).
// The block date that the SS reply gives is the stand-in's own rule: 30 days after the
// inspection date.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace TfhkaNet.IF
{
    public class TfhkaSerialPortControl
    {
        public bool StatusPort { get; protected set; }
    }

    public class TfhkaCommon : TfhkaSerialPortControl
    {
        private Dictionary<string, string> programacion;

        public string ComPort { get; protected set; } = "";

        protected static string Carpeta => AppDomain.CurrentDomain.BaseDirectory;

        public bool OpenFpCtrl(string puerto)
        {
            StatusPort = SerialPort.GetPortNames().Contains(puerto) || (puerto == "COM99" && TcpConfigurado());
            ComPort = StatusPort ? puerto : "";
            return StatusPort;
        }

        public bool CloseFpCtrl()
        {
            StatusPort = false;
            return true;
        }

        /// <summary>Reads the same config.txt that the TCP/IP window writes.</summary>
        private static bool TcpConfigurado()
        {
            string archivo = Directory.GetCurrentDirectory() + @"\config.txt";
            if (!File.Exists(archivo)) return false;
            string[] lineas = File.ReadAllLines(archivo);
            string ip = lineas.Where(l => l.StartsWith("IPADDRESS=")).Select(l => l.Substring(10).Trim()).LastOrDefault();
            string puerto = lineas.Where(l => l.StartsWith("PORT=")).Select(l => l.Substring(5).Trim()).LastOrDefault();
            return IPAddress.TryParse(ip, out _) && int.TryParse(puerto, out int p) && p > 0;
        }

        public bool SendCmd(string cmd)
        {
            if (!StatusPort || cmd == null) return false;
            Dictionary<string, string> m = LeerMemoria();
            if (cmd.StartsWith("PS")) return RegistrarInspeccion(m, cmd.Substring(2));
            if (cmd.StartsWith("PQ99"))
            {
                if (!SonDigitos(cmd.Substring(4), 3) || cmd[6] > '5') return false;
                programacion = new Dictionary<string, string> { ["PAGINA"] = cmd[4] + "," + cmd[5] + "," + cmd[6] };
                return true;
            }
            if (cmd.StartsWith("PQ"))
            {
                if (programacion == null || !SonDigitos(cmd.Substring(2), 17) || int.Parse(cmd.Substring(2, 2)) > 23) return false;
                programacion["CAMPO" + cmd.Substring(2, 2)] = string.Join(",", Enumerable.Range(0, 5).Select(i => cmd.Substring(4 + i * 3, 3)));
                return true;
            }
            if (cmd == "Pq")
            {
                if (programacion == null) return false;
                foreach (var par in programacion) m[par.Key] = par.Value;
                programacion = null;
                GuardarMemoria(m);
                return true;
            }
            if (cmd == "x") return PaginaDePrueba(m);
            if (cmd == ":")
            {
                var ticket = Lineas(m, "ENCABEZADO").ToList();
                ticket.Add("RIF: " + m["RIF"]);
                ticket.Add("REGISTRO: " + m["REGISTRO"]);
                ticket.AddRange(Lineas(m, "PIE"));
                return Imprimir("TICKET DE PRUEBA", ticket);
            }
            if (cmd == "WM04") return Imprimir("WIFI", new[] { "MAC: " + m["MAC"] });
            if (cmd.StartsWith("PL")) return GuardarLogo(m, cmd.Substring(2));
            return false;
        }

        private bool RegistrarInspeccion(Dictionary<string, string> m, string datos)
        {
            try
            {
                string registro = m["REGISTRO"];
                var aes = new AesManaged { Mode = CipherMode.ECB, KeySize = 128, BlockSize = 128, Padding = PaddingMode.PKCS7 };
                aes.Key = Encoding.ASCII.GetBytes("KEYPREFIX" + registro.Substring(3, 7));
                byte[] cifrado = Convert.FromBase64String(datos);
                string plano = Encoding.ASCII.GetString(aes.CreateDecryptor().TransformFinalBlock(cifrado, 0, cifrado.Length));
                if (plano.Length != 6 + registro.Length || plano.Substring(6) != registro) return false;
                DateTime fecha = DateTime.ParseExact(plano.Substring(0, 6), "yyMMdd", CultureInfo.InvariantCulture);
                m["FECHA_INSPECCION"] = fecha.ToString("yyyy-MM-dd");
                GuardarMemoria(m);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool PaginaDePrueba(Dictionary<string, string> m)
        {
            if (!m.ContainsKey("PAGINA")) return false;
            string[] pagina = m["PAGINA"].Split(',');
            var lineas = new List<string>
            {
                (pagina[1] == "1" ? "MEDIA CARTA" : "CARTA") + ", " + (pagina[0] == "1" ? "136" : "80") + " columnas, borde " + pagina[2]
            };
            for (int i = 0; i < 24; i++)
            {
                string campo = "CAMPO" + i.ToString("00");
                if (!m.ContainsKey(campo)) continue;
                string[] v = m[campo].Split(',');
                lineas.Add(campo + ": x=" + v[0] + " y=" + v[1] + " ancho=" + v[2] + " alto=" + v[3] + " efecto=" + v[4]);
            }
            return Imprimir("PAGINA DE PRUEBA TALLY", lineas);
        }

        private bool GuardarLogo(Dictionary<string, string> m, string datos)
        {
            if (datos.Length < 6 || !SonDigitos(datos, 6)) return false;
            int ancho = int.Parse(datos.Substring(0, 3)), alto = int.Parse(datos.Substring(3, 3));
            string puntos = datos.Substring(6);
            if (ancho == 0 || alto == 0 || puntos.Length != (ancho + 7) / 8 * alto * 2 || !puntos.All(Uri.IsHexDigit)) return false;
            m["LOGO"] = ancho + "," + alto + "," + puntos;
            GuardarMemoria(m);
            return true;
        }

        protected static bool SonDigitos(string texto, int cuantos)
        {
            return texto.Length >= cuantos && texto.Substring(0, cuantos).All(char.IsDigit);
        }

        protected static IEnumerable<string> Lineas(Dictionary<string, string> m, string prefijo)
        {
            for (int i = 1; m.ContainsKey(prefijo + i); i++) yield return m[prefijo + i];
        }

        private static bool Imprimir(string titulo, IEnumerable<string> lineas)
        {
            File.AppendAllLines(Path.Combine(Carpeta, "papel.txt"),
                new[] { "==== " + titulo + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " ====" }.Concat(lineas).Concat(new[] { "" }));
            return true;
        }

        protected static Dictionary<string, string> LeerMemoria()
        {
            var m = new Dictionary<string, string>();
            foreach (string linea in File.ReadAllLines(Path.Combine(Carpeta, "impresora.txt"), Encoding.UTF8))
            {
                int igual = linea.IndexOf('=');
                if (igual > 0 && !linea.StartsWith("#")) m[linea.Substring(0, igual)] = linea.Substring(igual + 1);
            }
            return m;
        }

        private static void GuardarMemoria(Dictionary<string, string> m)
        {
            File.WriteAllLines(Path.Combine(Carpeta, "impresora.txt"), m.Select(p => p.Key + "=" + p.Value), Encoding.UTF8);
        }
    }

    public class SVPrinterData
    {
        public enum PModel { ONE_G, MINI_PLUS, OCEAN_2, SELECTRONIC_IBM }

        public PModel Model { get; set; }
    }
}

namespace TfhkaNet.IF.VE
{
    public class Tfhka : TfhkaCommon
    {
        public int SendCmdRetryAttempts { get; set; } = 3;

        public bool CheckFPrinter()
        {
            return StatusPort;
        }

        public bool UploadStatusCmd(string cmd, string archivo)
        {
            if (!StatusPort || cmd == null) return false;
            Dictionary<string, string> m = LeerMemoria();
            var respuesta = new List<string>();
            if (cmd == "S1")
            {
                var linea = new StringBuilder(new string('0', 60));
                string[] pendientes = m["PENDIENTES"].Split(',');
                int[] posiciones = { 29, 42, 55 };
                linea.Remove(0, 2).Insert(0, "S1");
                for (int i = 0; i < 3; i++) linea.Remove(posiciones[i], 5).Insert(posiciones[i], int.Parse(pendientes[i]).ToString("00000"));
                respuesta.Add(linea.ToString());
            }
            else if (cmd == "S799" && m.ContainsKey("PAGINA"))
            {
                string[] pagina = m["PAGINA"].Split(',');
                respuesta.Add("S7" + pagina[1].PadLeft(3, '0') + pagina[0].PadLeft(3, '0') + "00" + pagina[2]);
            }
            else if (cmd.Length == 4 && cmd.StartsWith("S7") && m.ContainsKey("CAMPO" + cmd.Substring(2)))
            {
                respuesta.Add("S7" + m["CAMPO" + cmd.Substring(2)].Replace(",", ""));
            }
            else if (cmd == "SE")
            {
                respuesta.AddRange(Lineas(m, "ENCABEZADO").Select((l, i) => "E" + (i + 1).ToString("00") + l));
                respuesta.AddRange(Lineas(m, "PIE").Select((l, i) => "P" + (i + 1).ToString("00") + l));
            }
            else
            {
                return false;
            }
            File.WriteAllLines(archivo, respuesta);
            return true;
        }

        private Dictionary<string, string> Memoria()
        {
            if (!StatusPort) throw new InvalidOperationException("El puerto de la impresora está cerrado.");
            return LeerMemoria();
        }

        public S1PrinterData GetS1PrinterData()
        {
            Dictionary<string, string> m = Memoria();
            return new S1PrinterData
            {
                RIF = m["RIF"],
                RegisteredMachineNumber = m["REGISTRO"],
                CurrentPrinterDateTime = DateTime.Now,
                DailyClosureCounter = int.Parse(m["ULTIMO_Z"]),
                LastInvoiceNumber = int.Parse(m["ULTIMA_FACTURA"]),
                LastNonFiscalDocNumber = int.Parse(m["ULTIMO_DOCUMENTO_NO_FISCAL"]),
                LastDebitNoteNumber = int.Parse(m["ULTIMA_NOTA_DEBITO"]),
                LastCreditNoteNumber = int.Parse(m["ULTIMA_NOTA_CREDITO"])
            };
        }

        public S5PrinterData GetS5PrinterData()
        {
            Dictionary<string, string> m = Memoria();
            return new S5PrinterData
            {
                AuditMemoryNumber = int.Parse(m["MEMORIA_AUDITORIA"]),
                AuditMemoryTotalCapacity = int.Parse(m["MEMORIA_AUDITORIA_TOTAL"]),
                AuditMemoryFreeCapacity = int.Parse(m["MEMORIA_AUDITORIA_LIBRE"])
            };
        }

        public SRPrinterData GetSRPrinterData()
        {
            Dictionary<string, string> m = Memoria();
            if (string.IsNullOrEmpty(m["FIRMWARE"])) throw new InvalidOperationException("La impresora no informa su firmware.");
            return new SRPrinterData { Verfirmware_mf = m["FIRMWARE"] };
        }

        public SSPrinterData GetSSPrinterData()
        {
            Dictionary<string, string> m = Memoria();
            var datos = new SSPrinterData { AnnualInspectionDate = "", AnnualInspectionDateBlock = "" };
            if (DateTime.TryParseExact(m["FECHA_INSPECCION"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime fecha))
            {
                datos.AnnualInspectionDate = fecha.ToString("dd/MM/yyyy");
                datos.AnnualInspectionDateBlock = fecha.AddDays(30).ToString("dd/MM/yyyy");
            }
            return datos;
        }

        public SVPrinterData GetSVPrinterData()
        {
            return new SVPrinterData { Model = (SVPrinterData.PModel)Enum.Parse(typeof(SVPrinterData.PModel), Memoria()["MODELO"]) };
        }
    }

    public class S1PrinterData
    {
        public string RIF { get; set; }
        public string RegisteredMachineNumber { get; set; }
        public DateTime CurrentPrinterDateTime { get; set; }
        public int DailyClosureCounter { get; set; }
        public int LastInvoiceNumber { get; set; }
        public int LastNonFiscalDocNumber { get; set; }
        public int LastDebitNoteNumber { get; set; }
        public int LastCreditNoteNumber { get; set; }
    }

    public class S5PrinterData
    {
        public int AuditMemoryNumber { get; set; }
        public int AuditMemoryTotalCapacity { get; set; }
        public int AuditMemoryFreeCapacity { get; set; }
    }

    public class SRPrinterData
    {
        public string Verfirmware_mf { get; set; }
    }

    public class SSPrinterData
    {
        public string AnnualInspectionDate { get; set; }
        public string AnnualInspectionDateBlock { get; set; }
    }
}
