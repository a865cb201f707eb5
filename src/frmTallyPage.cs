/*
 * Lets the user lay out a printed page as a grid of buttons on a panel, stores that layout as
 * comma-separated text files, and sends it to or reads it back from a printer through tfTally.
 * CargarArchivo parses a file into ListButton, where each button's Tag is an int[10] holding its
 * effect bits, element ID, links to neighbouring buttons and its size limits in pixels.
 * ajustar_botones snaps a button to the character grid (iEscalaX by iEscalaY pixels) and pushes
 * the change to every button linked to it. dibujar_botones then places the buttons of the current
 * view on pnPagina and sizes the form to fit them. Printer jobs run on the BackgroundWorker:
 * background_Iniciar sets iTipo and starts it, DoWork leaves its outcome in resp, and
 * RunWorkerCompleted reports that outcome or reloads the layout. On closing, the layout is kept in
 * temp.dat and the template name is written to the app config.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Management;
using TfhkaNet.IF.VE;

namespace Fiscalizador_VE
{
    public partial class frmTallyPage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Title prefix; dibuja_titulo adds the port and the view to it.
        /// </summary>
        private const string sTitulo = "TFHKA - Tally Page Setup";
        /// <summary>
        /// Shared scratch line for reading and writing files. DoWork also writes it from the worker
        /// thread.
        /// </summary>
        private string sLine     = "";
        private string sOutput   = "";
        /// <summary>
        /// Holds whichever path was set last: the data folder, a template checked at load, or
        /// temp.dat.
        /// </summary>
        private string sArchivo;
        private string cmd;
        private string[] parm;
        private int efecto;
        /// <summary>
        /// Raw lines of the last file read. Index 0 is the header, 1 the port, 2 the page type, 3
        /// the width and 4 the border; each line from index 5 on describes one button.
        /// </summary>
        ArrayList arrText = new ArrayList();

        /// <summary>
        /// Indexes into the int[10] each button keeps in Tag. _DERECHO holds the ID of the button
        /// to the right, and _INFERIOR holds the _FILA number of the row below; either may be _DLL
        /// instead. Buttons with the same _FILA share top and height, and buttons with the same
        /// nonzero _COLUMNA share left and width. The four min/max entries are kept in pixels, not
        /// grid units.
        /// </summary>
        const int _EFECTO = 0;
        const int _ID = 1;
        const int _DERECHO = 2;
        const int _FILA = 3;
        const int _INFERIOR = 4;
        const int _COLUMNA = 5;
        const int _MIN_WIDTH = 6;
        const int _MAX_WIDTH = 7;
        const int _MIN_HEIGHT = 8;
        const int _MAX_HEIGHT = 9;

        int[] opciones = new int[10];
        /// <summary>
        /// Bit values inside a button's effect number. Each is compared after masking:
        /// FONT_NEGRITA_CHECK keeps bit 1, FONT_TIPO_CHECK keeps bits 32, 64 and 128, and
        /// FONT_JUSTIFICA keeps bits 2, 4 and 16.
        /// </summary>
        int FONT_NEGRITA      = 1;
        int FONT_DIVIDIDO     = 18;
        int FONT_CENTRADO     = 20;
        int FONT_DERECHA      = 22;
        int FONT_SERIF        = 32;
        int FONT_PRESTIGE     = 64;
        int FONT_POCRA        = 96;
        int FONT_MODERN       = 224;
        int FONT_NEGRITA_CHECK = 1;
        int FONT_TIPO_CHECK    = 224;
        int FONT_JUSTIFICA     = 22;
        /// <summary>
        /// A button whose effect equals 255 never opens the options dialog on click.
        /// </summary>
        int FONT_NO_EFECTOS    = 255;

        /// <summary>
        /// List order must match element ID. Code indexes the list by ID (ListButton[_MH_FAC],
        /// ListButton[_TIT_CODIGO]), and dibujar_botones treats a button's position as its ID, so
        /// button lines in a file must come in ID order.
        /// </summary>
        List<Button> ListButton = new List<Button>();
        /// <summary>
        /// Result of the last printer job. DoWork writes it on the worker thread and
        /// background_RunWorkerCompleted reads it.
        /// </summary>
        bool resp = false;
        /// <summary>
        /// Selects the job DoWork runs. It is set only by background_Iniciar, and only while the
        /// worker is idle.
        /// </summary>
        int iTipo = 0;
        const int _VERIFICAR_CONEXION = 1;
        const int _VERIFICAR_NO_VENTAS = 2;
        const int _PROG_CAJAS = 3;
        const int _TEST_IMP = 4;
        const int _LEER_CAJAS = 5;

        /// <summary>
        /// Template keys for NombrePlantilla and VerificarPlantilla. NombrePlantilla matches them
        /// by equality, so only their distinctness matters.
        /// </summary>
        const int _CARTA_80 = 0;
        const int _CARTA_136 = 1;
        const int _MEDIA_CARTA_80 = 2;
        const int _MEDIA_CARTA_136 = 4;

        /// <summary>
        /// Element IDs, as stored in each button's tag and sent in the PQ commands.
        /// ListButton[_MH_FAC]'s maximum width is the page's right limit in ajustar_botones. A
        /// value of _DLL in _DERECHO or _INFERIOR means: stretch to that right limit, or down to
        /// the _MH_FAC button's top.
        /// </summary>
        const int _LOGO = 0;
        const int _HEADER = 1;
        const int _CLIENTE = 2;
        const int _TITULO = 3;
        const int _FECHA = 4;
        const int _TIT_CANTIDAD = 5;
        const int _TIT_CODIGO = 6;
        const int _TIT_PLU = 7;
        const int _TIT_TASA = 8;
        const int _TIT_PRECIO = 9;
        const int _TIT_SUBTOTAL = 10;
        const int _CANTIDAD = 11;
        const int _CODIGO = 12;
        const int _PLU = 13;
        const int _TASA = 14;
        const int _PRECIO = 15;
        const int _SUBTOTAL = 16;
        const int _TOT_BI = 17;
        const int _TOT_ITBM = 18;
        const int _NOTAS = 19;
        const int _PAGO = 20;
        const int _MH_FAC = 21;
        const int _DNF = 22;
        const int _MH_DNF = 23;
        const int _DLL = 99;

        internal MainMenu MainMenu;
        /// <summary>
        /// The constructor fills 16 of the 20 COM slots. CargarArchivo rebuilds the six border
        /// items on every load.
        /// </summary>
        private MenuItem[] mnuCom = new MenuItem[20];
        private MenuItem[] mnuBorde = new MenuItem[6];
        private MenuItem menuItem3;
        private MenuItem MenuArchivoAbrir;
        private MenuItem MenuArchivoGuardar;
        private MenuItem menuItem2;
        private MenuItem MenuArchivoPlantilla;
        private MenuItem menuCarta80;
        private MenuItem menuCarta136;
        private MenuItem menuMediaCarta80;
        private MenuItem menuMediaCarta136;
        private MenuItem MenuEdicion;
        private MenuItem MenuEdicionLogo;
        private MenuItem MenuEdicionCodigoPLU;
        private MenuItem MenuEdicionTasaPLU;
        private MenuItem menuItem1;
        private MenuItem menuEdicionBorde;
        private MenuItem menuEdicionFuente;
        private MenuItem menuItem5;
        private MenuItem menuItem4;
        private MenuItem MenuEdicionFactura;
        private MenuItem MenuEdicionDNF;
        internal MenuItem MenuCom;
        private MenuItem MenuComVerificar;
        private MenuItem MenuComRecibir;
        private MenuItem MenuComEnviar;
        private MenuItem MenuComTestImp;
        private OpenFileDialog DialogoAbrir;
        private SaveFileDialog DialogoGuardar;
        private BackgroundWorker background;
        private String sPuerto = String.Empty;

        private ToolStripButton toolNuevo;
        private ToolStripButton toolAbrir;
        private ToolStripButton toolGuardar;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolFactura;
        private ToolStripButton toolDNF;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolVerificarCom;
        private ToolStripButton toolRecibir;
        private ToolStripButton toolEnviar;
        private ToolStripButton toolImprimir;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton toolLogo;

        private ToolStrip ToolStrip;
        private Panel pnPagina;
        private Panel pnStatus;
        private ProgressBar Bar;
        private Label lblStatus;

        /// <summary>
        /// sVista is "FACTURA" or "DNF", and dibujar_botones and ajustar_botones filter buttons by
        /// it. The three page strings are header values that are written back unchanged.
        /// </summary>
        private string sVista = "FACTURA";
        private string sPaginaTipo = "CARTA";
        private string sPaginaAncho = "80";
        private string sPaginaBorde = "2";

        /// <summary>
        /// Pixels per character column and per row. CargarArchivo replaces these starting values
        /// based on screen height.
        /// </summary>
        private int iEscalaX = 5;
        private int iEscalaY = 7;

        /// <summary>
        /// The resize flags are set on MouseDown only when MouseMove has already shown a resize
        /// cursor. oX/oY hold the last mouse position and oH/oW the current size during a drag.
        /// </summary>
        bool bMouseResizeWE, bMouseResizeNS;
        int oX, oY, oH, oW;
        /// <summary>
        /// One options dialog, reused for every button through its Btn property.
        /// </summary>
        private frmOpciones frmOp = new frmOpciones();
        private Tfhka tfTally;
        /// <summary>
        /// Result of the last no-sales check: false when it passed.
        /// </summary>
        bool error_Ventas = true;
        /// <summary>
        /// Set while a drag changes an edge, so the click that ends the drag does not open the
        /// options dialog. MouseEnter clears it.
        /// </summary>
        bool btnChange = false;
        private ToolTip ToolTip;
        private System.ComponentModel.IContainer components;

        public frmTallyPage(Tfhka tf)
        {
            // Every printer command goes through this object, and frmTallyPage_FormClosing closes
            // it.
            tfTally = tf;
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();
            // Appends COM1 to COM16 after the four designer items, so mnuCom[i] is COM(i+1).
            for (int i = 0; i < 16; i++)
                MenuCom.MenuItems.Add(mnuCom[i] = new MenuItem("COM" + (i + 1), menuCom_Click));
        }

        /// <summary>
        /// Template choice as text, such as "_CARTA_80". frmTallyPage_FormClosing_1 writes it to
        /// the app config.
        /// </summary>
        string Plantilla;
        /// <summary>
        /// Creates the data folder and requires all four templates before any fallback can need
        /// them; VerificarPlantilla exits the application if one is missing, and the load stops.
        /// </summary>
        private void frmTallyPage_Load(object sender, System.EventArgs e)
        {
            // The roaming data folder is created before anything writes temp.dat, status.txt or
            // lectura.txt into it.
            sArchivo = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\TFHKA\\TallyPageStup\\";
            Directory.CreateDirectory(sArchivo);

            // The single | evaluates all four checks, so each absent template shows its own
            // message. VerificarPlantilla overwrites sArchivo, which is reset below.
            if (!VerificarPlantilla(_CARTA_80) | !VerificarPlantilla(_CARTA_136) | !VerificarPlantilla(_MEDIA_CARTA_80) | !VerificarPlantilla(_MEDIA_CARTA_136)) return;

            sPuerto = tfTally.ComPort;
            sArchivo = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\TFHKA\\TallyPageStup\\temp.dat";
            if (!File.Exists(sArchivo))
            {
                // A setting that is absent or unrecognised leaves Carta 80 selected.
                Plantilla = System.Configuration.ConfigurationManager.AppSettings["Plantilla"];
                int iPlantilla = _CARTA_80;
                if(Plantilla == "_CARTA_80") iPlantilla = _CARTA_80;
                else if (Plantilla == "_CARTA_136") iPlantilla = _CARTA_136;
                else if (Plantilla == "_MEDIA_CARTA_80") iPlantilla = _MEDIA_CARTA_80;
                else if (Plantilla == "_MEDIA_CARTA_136") iPlantilla = _MEDIA_CARTA_136;
                // An empty path makes StreamReader throw, so CargarArchivo goes straight to the
                // chosen template without a message.
                CargarArchivo("", false, iPlantilla);
            }
            else CargarArchivo(sArchivo, false, _CARTA_80);
        }

        #region funciones_botones
        /// <summary>
        /// Re-adjusts every button, syncs the three column menu checks, shows the current view's
        /// buttons, sizes the panels and form to them, then centres the form and locks its size.
        /// </summary>
        private void dibujar_botones()
        {
            // Clearing only detaches buttons from the panel; ListButton still owns them.
            pnPagina.Controls.Clear();
            int i = 0, iAncho = 0, iAlto = 0;
            foreach (Button btnTemp in ListButton)
            {
                ajustar_botones(btnTemp);

                // i is the list position, used here as the element ID.
                if (i == _LOGO)
                {
                    if (btnTemp.Width == 0)
                        MenuEdicionLogo.Checked = false;
                    else
                        MenuEdicionLogo.Checked = true;
                }

                if (i == _TIT_CODIGO || i == _CODIGO)
                {
                    if (btnTemp.Width == 0)
                        MenuEdicionCodigoPLU.Checked = false;
                    else
                        MenuEdicionCodigoPLU.Checked = true;
                }

                if (i == _TIT_TASA || i == _TASA)
                {
                    if (btnTemp.Width == 0)
                    {
                        MenuEdicionTasaPLU.Checked = false;
                        btnTemp.Size = new Size(0, btnTemp.Height);
                    }
                    else
                        MenuEdicionTasaPLU.Checked = true;
                }

                // The Factura view shows IDs 0 to 21. iAncho and iAlto track the furthest right
                // and bottom edges of the buttons shown.
                if (sVista == "FACTURA" && i <= _MH_FAC)
                {
                    pnPagina.Controls.Add(btnTemp);
                    if (btnTemp.Left + btnTemp.Width > iAncho) iAncho = btnTemp.Left + btnTemp.Width;
                    if (btnTemp.Top + btnTemp.Height > iAlto) iAlto = btnTemp.Top + btnTemp.Height;
                }
                else if (sVista == "DNF")
                {
                    // The DNF view shows IDs 0 to 4 plus 22 and 23.
                    if ((i <= _FECHA) || i == _DNF || i == _MH_DNF)
                    {
                        pnPagina.Controls.Add(btnTemp);
                        if (btnTemp.Left + btnTemp.Width > iAncho) iAncho = btnTemp.Left + btnTemp.Width;
                        if (btnTemp.Top + btnTemp.Height > iAlto) iAlto = btnTemp.Top + btnTemp.Height;
                    }

                }
            i++;
            }

            // The limits are loosened so that resizing to the new panel is not clamped by the
            // previous lock; they are locked again at the end.
            this.MaximumSize = new Size(2000, 2000);
            this.MinimumSize = new Size(2, 2);

            pnPagina.Left   = 0;
            pnPagina.Width  = iAncho;
            pnPagina.Top    = ToolStrip.Top + ToolStrip.Height;
            pnPagina.Height = iAlto;

            pnStatus.Left   = 0;
            pnStatus.Width  = pnPagina.Width;
            pnStatus.Top    = pnPagina.Top + pnPagina.Height;
            lblStatus.Width = pnStatus.Width - 20;
            Bar.Width = pnStatus.Width - 20;

            pnPagina.Refresh();
            pnStatus.Refresh();

            // Border thickness is outer width minus client width. Example: outer 656 and client
            // 640 give 16, so a 560-pixel panel yields a 576-pixel form.
            iAncho = this.Width - this.ClientSize.Width;
            this.Width = pnPagina.Width + iAncho;

            iAlto = this.Height - this.ClientSize.Height;
            this.Height   = ToolStrip.Height + pnPagina.Height + pnStatus.Height + iAlto;

            // Centres the form on the primary screen.
            this.Left = (Screen.PrimaryScreen.Bounds.Width - this.Width) / 2;
            this.Top = (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2;

            // Locking minimum and maximum to the current size stops the user from resizing the
            // form.
            this.MaximumSize = Size;
            this.MinimumSize = Size;
        }

        private void dibuja_titulo()
        {
            // Example result: "TFHKA - Tally Page Setup - [COM3] - [DNF]".
            this.Text = sTitulo + " - [" + sPuerto + "] - [" + sVista + "]";
        }

        /// <summary>
        /// A click opens the options dialog for the button, after forcing the split alignment on
        /// five fixed IDs.
        /// </summary>
        private void btn_MouseClick(object sender, MouseEventArgs e)
        {
            int tipo;
            Button btn = (Button)sender;
            int[] data = (int[])btn.Tag;
            tipo = data[_ID];

            // The two _MH buttons never open the dialog.
            if (tipo == _MH_FAC || tipo == _MH_DNF) return;

            if (tipo == _TITULO || tipo == _FECHA || tipo == _TOT_BI || tipo == _TOT_ITBM || tipo == _PAGO)
            {
                // For these IDs, bits 2 and 4 are cleared and 18 is set. Example: 5 & 0xF9 = 1,
                // then 1 | 18 = 19; 19 & 22 = 18, which CargarArchivo draws as MiddleCenter.
                data[_EFECTO] = (data[_EFECTO] & 0xF9) | FONT_DIVIDIDO;
                btn.Tag = data;
            }
            
            // No dialog opens after a drag or for a 255 effect.
            if (btnChange || data[_EFECTO] == FONT_NO_EFECTOS) return;
            frmOp.Btn = btn;
            frmOp.ShowDialog();
        }

        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            // Records the start of a possible drag.
            oX = e.X;
            oY = e.Y;
            oH = ((Button)sender).Height;
            oW = ((Button)sender).Width;

            // The cursor set by MouseMove near an edge decides which dimension the drag changes.
            if (this.Cursor == Cursors.SizeWE) bMouseResizeWE = true;
            if (this.Cursor == Cursors.SizeNS) bMouseResizeNS = true;
        }

        private void btn_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            // Ends the drag. ajustar_botones snaps the result to the grid and pushes it to linked
            // buttons.
            bMouseResizeWE = false;
            bMouseResizeNS = false;
            ajustar_botones(btn);
        }

        private void btn_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            this.Cursor = Cursors.Default;
            // Shows the size in rows by columns. Example: height 22 at iEscalaY 11 gives 2, and
            // width 280 at iEscalaX 7 gives 40, so the tooltip reads "text ( 2 x 40)".
            string s = btn.Text + " ( " + (btn.Height / iEscalaY).ToString() + " x " + (btn.Width / iEscalaX).ToString() + ")";
            ToolTip.SetToolTip(btn, s);
            // Each new hover starts with no drag recorded.
            btnChange = false;
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void btn_MouseMove(object sender, MouseEventArgs e)
        {
            int d, iAncho, iAlto;
            Button btnMove = (Button)sender;
            int[] data = (int[])btnMove.Tag;
            Button btnTalla = new Button();

            // The cursor switches to a resize arrow within 5 pixels of the right edge, or else of
            // the bottom edge.
            if (btnMove.Width - e.X < 5) this.Cursor = Cursors.SizeWE;
            else if (btnMove.Height - e.Y < 5) this.Cursor = Cursors.SizeNS;
            else this.Cursor = Cursors.Default;

            // btnTalla is a scratch copy; the new size is built on it and then copied back.
            btnTalla.Location = btnMove.Location;
            btnTalla.Size = btnMove.Size;

            if (bMouseResizeWE)
            {
                // d is the change since the last move event. It becomes zero when the button is
                // anchored by _DLL, or when it would shrink below the minimum or grow past the
                // maximum (both in pixels).
                d = e.X - oX;
                if (data[_DERECHO] == _DLL) d = 0;
                if (oW + d < data[_MIN_WIDTH] && d < 0) d = 0;
                if (oW + d > data[_MAX_WIDTH] && d > 0) d = 0;
                iAncho = oW + d;
                btnTalla.Width = iAncho;
                // Advancing oW and oX on every event keeps each d incremental.
                oW = iAncho;
                oX = e.X;
                btnMove.Location = btnTalla.Location;
                btnMove.Size = btnTalla.Size;
                btnChange = true;
            }

            if (bMouseResizeNS)
            {
                // Same rule vertically, with _INFERIOR as the anchor and the height limits as
                // bounds.
                d = e.Y - oY;
                if (data[_INFERIOR] == _DLL) d = 0;
                if (oH + d < data[_MIN_HEIGHT] && d < 0) d = 0;
                if (oH + d > data[_MAX_HEIGHT] && d > 0) d = 0;
                iAlto = oH + d;
                btnTalla.Height = iAlto;
                oH = iAlto;
                oY = e.Y;
                btnMove.Location = btnTalla.Location;
                btnMove.Size = btnTalla.Size;
                btnChange = true;
            }
        }
        #endregion

        #region funciones_clic
        /// <summary>
        /// Checks the chosen port item, unchecks the other 15, records the port name and starts a
        /// connection check.
        /// </summary>
        private void menuCom_Click(object sender, System.EventArgs e)
        {
            for(int i= 0; i <16; i++)
            {
                if (sender.Equals(mnuCom[i]))
                {
                    mnuCom[i].Checked = true;
                    sPuerto = "COM" + (i + 1).ToString();
                }
                else
                {
                    mnuCom[i].Checked = false;
                }
            }

            dibuja_titulo();
            // In this form sPuerto feeds the title, the status messages and saved files.
            background_Iniciar(_VERIFICAR_CONEXION);
        }

        /// <summary>
        /// Reads a layout file, falling back to the tipoDefault template if the file cannot be read
        /// or lacks the header line. It then rebuilds the border menu and all buttons, adjusts and
        /// draws them, and starts a connection check. The sArchivo parameter shadows the field.
        /// </summary>
        private void CargarArchivo(string sArchivo, bool ShowError, int tipoDefault)
        {
            try
            {
                arrText.Clear();
                StreamReader objReader = new StreamReader(sArchivo);
                sLine = " ";
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null) arrText.Add(sLine);
                }
                objReader.Close();
                // An empty file fails here as well, because arrText[0] throws. The thrown
                // exception only serves to jump to the catch.
                if ((string)arrText[0] != "TallyPageSetup") { throw new System.ArgumentNullException(); }
            }
            catch
            {
                if (ShowError) MessageBox.Show("El archivo de datos está dañado", sTitulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Errors while reading the template are not caught here and reach the caller.
                sArchivo = NombrePlantilla(tipoDefault);

                arrText.Clear();
                StreamReader objReader = new StreamReader(sArchivo);
                sLine = " ";
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null) arrText.Add(sLine);
                }
                objReader.Close();
            }

            try
            {
                // Any value other than "MEDIA_CARTA" or "136" falls back to CARTA or 80.
                if ((string)arrText[2] == "MEDIA_CARTA") sPaginaTipo = "MEDIA_CARTA";
                else sPaginaTipo = "CARTA";

                if ((string)arrText[3] == "136") sPaginaAncho = "136";
                else sPaginaAncho = "80";

                // Row height comes from screen height. Example: 1080 * 7 / 660 = 11, so iEscalaX
                // is 55 / 7 = 7 for width 80, or 55 / 9 = 6 for 136.
                iEscalaY = Screen.PrimaryScreen.Bounds.Height * 7 / 660;
                if (sPaginaAncho == "136") iEscalaX = (iEscalaY * 5) / 9;
                else iEscalaX = (iEscalaY * 5) / 7;

                // Only digits 0 to 5 are accepted; anything else becomes 2, matching the six
                // border items.
                if ((string)arrText[4] == "0") sPaginaBorde = "0";
                else if ((string)arrText[4] == "1") sPaginaBorde = "1";
                else if ((string)arrText[4] == "3") sPaginaBorde = "3";
                else if ((string)arrText[4] == "4") sPaginaBorde = "4";
                else if ((string)arrText[4] == "5") sPaginaBorde = "5";
                else sPaginaBorde = "2";

                // resp is cleared only when idle, so a running job's result is not overwritten.
                if (!background.IsBusy) resp = false;
                // Item i stands for border digit i and starts checked when it matches
                // sPaginaBorde.
                this.menuEdicionBorde.MenuItems.Clear();
                for (int i = 0; i < 6; i++)
                {
                    mnuBorde[i] = new MenuItem();
                    this.mnuBorde[i].RadioCheck = true;
                    if (sPaginaBorde == i.ToString()) mnuBorde[i].Checked = true;
                    mnuBorde[i].Click += new System.EventHandler(this.menuBorde_Click);
                    this.menuEdicionBorde.MenuItems.Add(mnuBorde[i]);
                }

                mnuBorde[0].Text = "Sin borde";
                mnuBorde[1].Text = ". . . . . . . . .";
                mnuBorde[2].Text = "- - - - - - -";
                mnuBorde[3].Text = "########";
                mnuBorde[4].Text = "=======";
                mnuBorde[5].Text = "* * * * * * *";

                dibuja_titulo();

                int i1 = 0;
                // Old buttons and their fonts are disposed before the list is cleared.
                foreach (Button btnViejo in ListButton) { btnViejo.Dispose(); btnViejo.Font.Dispose(); }
                ListButton.Clear();
                // The loop variable sLine shadows the field.
                foreach (string sLine in arrText)
                {
                    i1++;
                    // i1 counts lines from 1, so the five header lines are skipped.
                    if (i1 > 5)
                    {
                        // Fields 0 to 3 are grid position and size, 4 the effect, 5 the ID, 6 to 9
                        // links and groups, 10 to 13 limits, and 14 the text. Example:
                        // "002,005,040,001" at scale 7 by 11 gives left 14, top 55, width 280 and
                        // height 11.
                        parm = sLine.Split(new Char[] { ',' });
                        Button btnTemp = new Button();                        
                        btnTemp.Left = Convert.ToInt16(parm[0]) * iEscalaX;
                        btnTemp.Top = Convert.ToInt16(parm[1]) * iEscalaY;
                        btnTemp.Width = Convert.ToInt16(parm[2]) * iEscalaX;
                        btnTemp.Height = Convert.ToInt16(parm[3]) * iEscalaY;

                        int[] tag = new int[10];
                        tag[_EFECTO] = Convert.ToInt16(parm[4]);
                        tag[_ID] = Convert.ToInt16(parm[5]);
                        tag[_DERECHO] = Convert.ToInt16(parm[6]);
                        tag[_FILA] = Convert.ToInt16(parm[7]);
                        tag[_INFERIOR] = Convert.ToInt16(parm[8]);
                        tag[_COLUMNA] = Convert.ToInt16(parm[9]);
                        tag[_MIN_WIDTH] = Convert.ToInt16(parm[10]) * iEscalaX;
                        tag[_MAX_WIDTH] = Convert.ToInt16(parm[11]) * iEscalaX;
                        tag[_MIN_HEIGHT] = Convert.ToInt16(parm[12]) * iEscalaY;
                        tag[_MAX_HEIGHT] = Convert.ToInt16(parm[13]) * iEscalaY;

                        efecto = tag[_EFECTO];

                        FontStyle sFont = System.Drawing.FontStyle.Regular;
                        Color sColorFont;

                        // Bit 1 set gives black text; otherwise the text is blue.
                        if ((efecto & FONT_NEGRITA_CHECK) == FONT_NEGRITA) sColorFont = Color.Black;
                        else sColorFont = Color.Blue;

                        string sTipoFont;
                        // The effect masked by 224 picks the font family. Masked values 0, 128,
                        // 160 and 192 fall to Arial.
                        if ((efecto & FONT_TIPO_CHECK) == FONT_SERIF) sTipoFont = "Microsoft Sans Serif";
                        else if ((efecto & FONT_TIPO_CHECK) == FONT_PRESTIGE) sTipoFont = "Times New Roman";
                        else if ((efecto & FONT_TIPO_CHECK) == FONT_POCRA) sTipoFont = "OCR A Extended";
                        else if ((efecto & FONT_TIPO_CHECK) == FONT_MODERN) sTipoFont = "Century";
                        else sTipoFont = "Arial";

                        ContentAlignment sJustifica;
                        // The effect masked by 22 picks the alignment: 18 and 20 both centre, 22
                        // aligns right, and any other value aligns left. Example: 19 masks to 18,
                        // which centres.
                        if ((efecto & FONT_JUSTIFICA) == FONT_DIVIDIDO) sJustifica = ContentAlignment.MiddleCenter;
                        else if ((efecto & FONT_JUSTIFICA) == FONT_CENTRADO) sJustifica = ContentAlignment.MiddleCenter;
                        else if ((efecto & FONT_JUSTIFICA) == FONT_DERECHA) sJustifica = ContentAlignment.MiddleRight;
                        else sJustifica = ContentAlignment.MiddleLeft;

                        // Every button uses size 4 and regular style; only family, colour and
                        // alignment vary.
                        btnTemp.Font = new System.Drawing.Font(sTipoFont, 4, sFont);
                        btnTemp.TextAlign = sJustifica;
                        btnTemp.Text = parm[14];
                        // The text doubles as the tooltip. GuardarArchivo writes the tooltip as
                        // one more field after the text, and only parm[14] is read back.
                        ToolTip.SetToolTip(btnTemp, parm[14]);

                        btnTemp.Tag = tag;
                        btnTemp.FlatStyle = FlatStyle.Flat;
                        btnTemp.FlatAppearance.BorderColor = System.Drawing.Color.DarkBlue;
                        btnTemp.ForeColor = sColorFont;
                        btnTemp.BackColor = Color.White;
                        // These handlers implement drag-resizing and click-to-edit.
                        btnTemp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
                        btnTemp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
                        btnTemp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
                        btnTemp.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
                        btnTemp.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
                        btnTemp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
                        ListButton.Add(btnTemp);

                        // The menu checks follow the stored widths before any adjustment widens
                        // a hidden field.
                        if (tag[_ID] == _LOGO) MenuEdicionLogo.Checked = btnTemp.Width != 0;
                        if (tag[_ID] == _TIT_CODIGO) MenuEdicionCodigoPLU.Checked = btnTemp.Width != 0;
                        if (tag[_ID] == _TIT_TASA) MenuEdicionTasaPLU.Checked = btnTemp.Width != 0;
                    }
                }
            }
            catch
            {
                // Any parse error, such as a missing field, non-numeric text or a value outside
                // Int16, reloads the Carta 80 template. After that call returns, the steps below
                // run again on the template's buttons, and a second check request is dropped if
                // the first is still running.
                CargarArchivo("", false, _CARTA_80);
            }

            // Adjusting before drawing snaps stored positions and lines up linked buttons.
            foreach (Button btnTemp in ListButton) ajustar_botones(btnTemp);
            dibujar_botones();

            // Every load checks the printer link.
            background_Iniciar(_VERIFICAR_CONEXION);
        }

        /// <summary>
        /// Templates are looked up beside the executable; any unrecognised key maps to
        /// carta_80.dat.
        /// </summary>
        public string NombrePlantilla(int tipoDefault)
        {
            string NombreArchivo = Application.StartupPath;
            if (tipoDefault == _MEDIA_CARTA_80) NombreArchivo += "\\media_carta_80.dat";
            else if (tipoDefault == _MEDIA_CARTA_136) NombreArchivo += "\\media_carta_136.dat";
            else if (tipoDefault == _CARTA_136) NombreArchivo += "\\carta_136.dat";
            else NombreArchivo += "\\carta_80.dat";
            return NombreArchivo;
        }
        /// <summary>
        /// Returns true when the template file exists. Otherwise it shows the numeric key (0, 1, 2
        /// or 4) and returns false.
        /// </summary>
        private bool VerificarPlantilla(int tipoDefault)
        {
            sArchivo = NombrePlantilla(tipoDefault);
            if (!File.Exists(sArchivo))
            {
                MessageBox.Show("No existe la plantilla " + tipoDefault.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning false lets frmTallyPage_Load stop before touching the printer.
                Application.Exit();
                this.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the same five-line header plus one line per button that CargarArchivo reads.
        /// Pixels are turned back into grid units by integer division, so left 14 at scale 7 is
        /// written as "002" and any remainder is lost.
        /// </summary>
        private void GuardarArchivo(string sArchivo)
        {
            // Definir Archivo y Directorio para grabar
            StreamWriter objWriter = new StreamWriter(sArchivo);
            sLine = "TallyPageSetup";
            objWriter.WriteLine(sLine);
            // CargarArchivo skips this line when loading.
            sLine = sPuerto;
            objWriter.WriteLine(sLine);
            sLine = sPaginaTipo;
            objWriter.WriteLine(sLine);
            sLine = sPaginaAncho;
            objWriter.WriteLine(sLine);
            sLine = sPaginaBorde;
            objWriter.WriteLine(sLine);

            foreach (Button btnTemp in ListButton)
            {
                int[] tag = (int[])btnTemp.Tag;
                sLine = (btnTemp.Left / iEscalaX).ToString("000") + ",";
                sLine = sLine + (btnTemp.Top / iEscalaY).ToString("000") + ",";
                sLine = sLine + (btnTemp.Width / iEscalaX).ToString("000") + ",";
                sLine = sLine + (btnTemp.Height / iEscalaY).ToString("000") + ",";
                sLine = sLine + tag[_EFECTO].ToString("000") + ",";
                sLine = sLine + tag[_ID].ToString("000") + ",";
                sLine = sLine + tag[_DERECHO].ToString("000") + ",";
                sLine = sLine + tag[_FILA].ToString("000") + ",";
                sLine = sLine + tag[_INFERIOR].ToString("000") + ",";
                sLine = sLine + tag[_COLUMNA].ToString("000") + ",";
                sLine = sLine + (tag[_MIN_WIDTH] / iEscalaX).ToString("000") + ",";
                sLine = sLine + (tag[_MAX_WIDTH] / iEscalaX).ToString("000") + ",";
                sLine = sLine + (tag[_MIN_HEIGHT] / iEscalaY).ToString("000") + ",";
                sLine = sLine + (tag[_MAX_HEIGHT] / iEscalaY).ToString("000") + ",";

                // The text and the tooltip follow as the last two comma-separated fields.
                sLine = sLine + btnTemp.Text + ",";
                sLine += ToolTip.GetToolTip(btnTemp);
                objWriter.WriteLine(sLine);
            }

            objWriter.Close();
        }

        /// <summary>
        /// Snaps a button to the grid and clamps it to its limits, then propagates position and
        /// size through column, right-neighbour, row and row-below links, recursing into each
        /// button it moves. Finally it marks any button still outside its limits in LightCoral.
        /// </summary>
        private void ajustar_botones(Button btn)
        {
            int d, iAncho, iAlto, iAnchoTemp, iAltoTemp;
            int[] dataTemp;

            int[] data = (int[])btn.Tag;
            iAncho = btn.Width;
            iAlto = btn.Height;

            // Sizes snap down to whole cells. Example: width 50 at scale 7 gives (50 / 7) * 7 =
            // 49, which is then clamped to the button's minimum and maximum.
            iAnchoTemp = (iAncho / iEscalaX) * iEscalaX;
            iAltoTemp = (iAlto / iEscalaY) * iEscalaY;
            if (iAnchoTemp < data[_MIN_WIDTH]) iAnchoTemp = data[_MIN_WIDTH];
            if (iAnchoTemp > data[_MAX_WIDTH]) iAnchoTemp = data[_MAX_WIDTH];
            if (iAltoTemp < data[_MIN_HEIGHT]) iAltoTemp = data[_MIN_HEIGHT];
            if (iAltoTemp > data[_MAX_HEIGHT]) iAltoTemp = data[_MAX_HEIGHT];

            // Buttons outside the current view are left untouched; the computed size is discarded.
            if (sVista == "FACTURA" && data[_ID] >= _MH_FAC) return;
            if (sVista == "DNF" && (data[_ID] >= _TIT_CANTIDAD && data[_ID] <= _MH_FAC || data[_ID] == _MH_DNF)) return;

            // The _MH_FAC button's maximum width is the page's right limit in both views.
            Button btnHoja = ListButton[_MH_FAC];
            int[] dataHoja = (int[])btnHoja.Tag;

            if (btn.Left + iAnchoTemp > dataHoja[_MAX_WIDTH]) iAnchoTemp = dataHoja[_MAX_WIDTH] - btn.Left;
            // With _DLL, the right edge is pulled to the page limit even when the button is
            // shorter than that.
            if (data[_DERECHO] == _DLL && (btn.Left + iAnchoTemp) != dataHoja[_MAX_WIDTH]) iAnchoTemp = dataHoja[_MAX_WIDTH] - btn.Left;
            // With _DLL, the height fills down to the _MH_FAC button's top.
            if (data[_INFERIOR] == _DLL) iAltoTemp = ListButton[_MH_FAC].Top - btn.Top;

            // A hidden logo, rate or code column is recognised by its text and kept at width zero.
            if (btn.Text == "LOGO" && !MenuEdicionLogo.Checked) { btn.Width = 0; }
            else if (btn.Text == "TASA" && !MenuEdicionTasaPLU.Checked) { btn.Width = 0; }
            else if (btn.Text == "CODIGO" && !MenuEdicionCodigoPLU.Checked) { btn.Width = 0; }
            else { btn.Width = iAnchoTemp; }

            btn.Height = iAltoTemp;
            
            // Column pass: every other button sharing this button's nonzero _COLUMNA takes its
            // left and width.
            foreach (Button btnTemp in ListButton)
            {
                dataTemp = (int[])btnTemp.Tag;

                if (sVista == "FACTURA" && dataTemp[_ID] >= _MH_FAC) continue;
                if (sVista == "DNF" && (dataTemp[_ID] >= _TIT_CANTIDAD && dataTemp[_ID] <= _MH_FAC)) continue;

                if (dataTemp[_ID] != data[_ID])
                {
                    if (dataTemp[_COLUMNA] == data[_COLUMNA] && dataTemp[_COLUMNA] != 0)
                    {
                        d = btnTemp.Left;
                        btnTemp.Left = btn.Left;
                        d = d - btnTemp.Left;
                        btnTemp.Width = btn.Width;
                        // Recursion happens only when the other button's left edge actually moved.
                        if (d != 0) ajustar_botones(btnTemp);
                     }
                 }
            }

            // Right-neighbour pass. The neighbour's left moves to this button's right edge and its
            // width changes by the shift. Example: this button at left 70 with width 140 moves a
            // neighbour from left 217 (width 70) to 210, so d = 7 and its width becomes 77; its
            // right edge stays at 287.
            if (data[_DERECHO] < _DLL)
            {
                foreach (Button btnTemp in ListButton)
                {
                    dataTemp = (int[])btnTemp.Tag;
                    if (sVista == "FACTURA" && dataTemp[_ID] >= _MH_FAC) continue;
                    if (sVista == "DNF" && (dataTemp[_ID] >= _TIT_CANTIDAD && dataTemp[_ID] <= _MH_FAC)) continue;

                    if (dataTemp[_ID] != data[_ID] && dataTemp[_ID] == data[_DERECHO])
                    {
                        d = btnTemp.Left;
                        btnTemp.Left = btn.Left + btn.Width;
                        d = d - btnTemp.Left;
                        btnTemp.Width = btnTemp.Width + d;
                        if (d != 0) ajustar_botones(btnTemp);

                        // A neighbour anchored by _DLL is stretched to the page limit again.
                        if (dataTemp[_DERECHO] == _DLL && (btnTemp.Left + btnTemp.Width) != dataHoja[_MAX_WIDTH])
                            btnTemp.Width = dataHoja[_MAX_WIDTH] - btnTemp.Left;
                    }
                }
            }

            // Row pass: every other button with the same _FILA takes this button's top and height.
            foreach (Button btnTemp in ListButton)
            {
                dataTemp = (int[])btnTemp.Tag;
                if (sVista == "FACTURA" && dataTemp[_ID] >= _MH_FAC) continue;
                if (sVista == "DNF" && (dataTemp[_ID] >= _TIT_CANTIDAD && dataTemp[_ID] <= _MH_FAC)) continue;
                if (dataTemp[_ID] != data[_ID] && dataTemp[_FILA] == data[_FILA])
                {
                    d = btnTemp.Top;
                    btnTemp.Top = btn.Top;
                    d = d - btnTemp.Top;
                    btnTemp.Height = btn.Height;
                    if (d != 0) ajustar_botones(btnTemp);
                }
            }

            // Row-below pass. Buttons whose _FILA equals this button's _INFERIOR start at its
            // bottom edge, and their height changes by the shift, so their bottom edge stays in
            // place.
            if (data[_INFERIOR] < _DLL)
            {
                foreach (Button btnTemp in ListButton)
                {
                    dataTemp = (int[])btnTemp.Tag;
                    if (sVista == "FACTURA" && dataTemp[_ID] >= _MH_FAC) continue;
                    if (sVista == "DNF" && (dataTemp[_ID] >= _TIT_CANTIDAD && dataTemp[_ID] <= _MH_FAC)) continue;
                    if (dataTemp[_ID] != data[_ID] && dataTemp[_FILA] == data[_INFERIOR])
                    {
                        d = btnTemp.Top;
                        btnTemp.Top = btn.Top + btn.Height;
                        d = d - btnTemp.Top;
                        btnTemp.Height = btnTemp.Height + d;
                        if (d != 0) ajustar_botones(btnTemp);
                    }
                }
            }

            // White means within limits; LightCoral marks any dimension outside them, which
            // includes a hidden column narrower than its minimum.
            btn.BackColor = System.Drawing.Color.White;

            if (btn.Width < data[_MIN_WIDTH]) btn.BackColor = System.Drawing.Color.LightCoral;
            if (btn.Width > data[_MAX_WIDTH]) btn.BackColor = System.Drawing.Color.LightCoral;
            if (btn.Height < data[_MIN_HEIGHT]) btn.BackColor = System.Drawing.Color.LightCoral;
            if (btn.Height > data[_MAX_HEIGHT]) btn.BackColor = System.Drawing.Color.LightCoral;

            btn.Refresh();
        }

        private void frmTallyPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keeps the current layout in temp.dat, which frmTallyPage_Load reopens, then closes
            // the printer link. A load stopped by a missing template leaves no layout to keep.
            sArchivo = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\TFHKA\\TallyPageStup\\temp.dat";
            if (ListButton.Count > 0) GuardarArchivo(sArchivo);
            tfTally.CloseFpCtrl();
        }
        /// <summary>
        /// Returns only the first line of the file, or null for an empty file.
        /// </summary>
        private string lee_archivo_linea(string sFile)
        {
            StreamReader objReader = new StreamReader(sFile);
            string stLine = objReader.ReadLine();
            objReader.Close();
            return stLine;
        }

        /// <summary>
        /// Runs on the worker thread. Each job first checks the printer with CheckFPrinter, and the
        /// connection check does nothing more. Any failed step sets resp to false and returns, and
        /// any exception is caught the same way.
        /// </summary>
        private void background_DoWork(object sender, DoWorkEventArgs e)
        {
            resp = false;
            StreamWriter objWriter = null;
            StreamReader objReader = null;
            try
            {
                resp = false;
                if (tfTally.CheckFPrinter())
                    resp = true;

                if (!resp) return;

                //VERIFICA NO HABER OPERACIONES PENDIENTES
                if (iTipo == _VERIFICAR_NO_VENTAS)
                {
                    // The S1 reply is written to status.txt and only its first line is read. Three
                    // five-digit fields at offsets 29, 42 and 55 must all be zero; a shorter line
                    // throws and also fails.
                    string sFileStatus = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\TFHKA\\TallyPageStup\\status.txt";
                    cmd = "S1";
                    resp = tfTally.UploadStatusCmd(cmd, sFileStatus);
                    if (!resp) return;
                    sLine = lee_archivo_linea(sFileStatus);
                    if (Convert.ToUInt64(sLine.Substring(29, 5)) != 0) { resp = false; return; }
                    if (Convert.ToUInt64(sLine.Substring(42, 5)) != 0) { resp = false; return; }
                    if (Convert.ToUInt64(sLine.Substring(55, 5)) != 0) { resp = false; return; }
                }

                //PROGRAMAR PLANTILLA
                if (iTipo == _PROG_CAJAS)
                {
                    // Header command built from "PQ99", a width flag, a half-page flag and the
                    // border digit. Example: width 136, full page, border 2 gives "PQ99102".
                    cmd = "PQ99";
                    if (sPaginaAncho == "136") cmd = cmd + "1";
                    else cmd = cmd + "0";

                    if (sPaginaTipo == "MEDIA_CARTA") cmd = cmd + "1";
                    else cmd = cmd + "0";

                    cmd = cmd + sPaginaBorde;

                    resp = tfTally.SendCmd(cmd);
                    if (!resp) return;
                    background.ReportProgress(5);
                    int iOut = 0;
                    foreach (Button btnTemp in ListButton)
                    {
                        // Pixels are turned back into grid units as in GuardarArchivo.
                        int x = btnTemp.Left / iEscalaX;
                        int y = btnTemp.Top / iEscalaY;
                        int w = btnTemp.Width / iEscalaX;
                        int h = btnTemp.Height / iEscalaY;

                        int[] tag = (int[])btnTemp.Tag;
                        // Per button: "PQ", a 2-digit ID, then x, y, w, h and the effect as 3
                        // digits each. Example: ID 3 at 2,5 with size 40 by 1 and effect 19 gives
                        // "PQ03002005040001019".
                        cmd = "PQ" + tag[_ID].ToString("00") + x.ToString("000") + y.ToString("000") + w.ToString("000") + h.ToString("000");
                        cmd = cmd + tag[_EFECTO].ToString("000");

                        resp = tfTally.SendCmd(cmd);
                        if (!resp) return;
                        iOut++;
                        // A half-second pause separates the commands, so 24 buttons take about 12
                        // seconds.
                        System.Threading.Thread.Sleep(500);
                        // Progress runs from 5 to 95. Example: after 12 of 24 buttons it is 5 + 12
                        // * 90 / 24 = 50.
                        background.ReportProgress(5 + (iOut * 90 / ListButton.Count));
                    }

                    if (!resp) return;
                    // "Pq" is sent after all buttons.
                    cmd = "Pq";                    
                    resp = tfTally.SendCmd(cmd);
                    if (!resp) return;
                    background.ReportProgress(100);
                }

                //IMPRIMIR
                if (iTipo == _TEST_IMP)
                {
                    // The test print is a single command.
                    cmd = "x";
                    resp = tfTally.SendCmd(cmd);
                    if (!resp) return;
                }

                //RECIBIR CONFIGURACION
                if (iTipo == _LEER_CAJAS)
                {
                    string sFileStatus = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\TFHKA\\TallyPageStup\\status.txt";
                    string sFileLectura = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\TFHKA\\TallyPageStup\\lectura.txt";
                    string sFile;
                    string sFontTipo = "CARTA";
                    string sFontAncho = "80";
                    // lectura.txt is built in the format CargarArchivo reads, and
                    // background_RunWorkerCompleted loads it on success.
                    objWriter = new StreamWriter(sFileLectura);
                    sOutput = "TallyPageSetup";
                    objWriter.WriteLine(sOutput);
                    objWriter.WriteLine(sPuerto);

                    // In the S799 reply, "001" at offset 2 selects MEDIA_CARTA, "001" at offset 5
                    // selects 136, and the character at offset 10 is written as the border digit.
                    cmd = "S799";
                    resp = tfTally.UploadStatusCmd(cmd, sFileStatus);
                    if (!resp) { objWriter.Close(); return; }
                    sLine = lee_archivo_linea(sFileStatus);
                    if (sLine.Substring(2, 3) == "001") sFontTipo = "MEDIA_CARTA";
                    else sFontTipo = "CARTA";
                    objWriter.WriteLine(sFontTipo);
                    if (sLine.Substring(5, 3) == "001") sFontAncho = "136";
                    else sFontAncho = "80";
                    objWriter.WriteLine(sFontAncho);
                    sOutput = sLine.Substring(10, 1);
                    objWriter.WriteLine(sOutput);

                    // The template for the same page type and width supplies the rest of each
                    // button line.
                    if (sFontTipo == "CARTA")
                    {
                        if (sFontAncho == "80") sFile = NombrePlantilla(_CARTA_80);
                        else sFile = NombrePlantilla(_CARTA_136);
                    }
                    else
                    {
                        if (sFontAncho == "80") sFile = NombrePlantilla(_MEDIA_CARTA_80);
                        else sFile = NombrePlantilla(_MEDIA_CARTA_136);
                    }

                    objReader = new StreamReader(sFile);

                    // Skips the template's five header lines, so the next read is its first button
                    // line.
                    sLine = objReader.ReadLine();
                    sLine = objReader.ReadLine();
                    sLine = objReader.ReadLine();
                    sLine = objReader.ReadLine();
                    sLine = objReader.ReadLine();

                    // Reads elements 0 to 23 in order. Progress is reported as iOut * 4, up to 92,
                    // then 100.
                    for (int iOut = 0; iOut < 24; iOut++)
                    {
                        cmd = "S7" + iOut.ToString("00");
                        resp = tfTally.UploadStatusCmd(cmd, sFileStatus);
                        if (!resp) { objReader.Close(); objWriter.Close(); return; }
                        background.ReportProgress(iOut * 4);
                        sLine = lee_archivo_linea(sFileStatus);
                        // Joins the five 3-digit values from the reply with commas.
                        sOutput = sLine.Substring(2, 3) + "," + sLine.Substring(5, 3) + "," + sLine.Substring(8, 3) + "," + sLine.Substring(11, 3) + "," + sLine.Substring(14, 3);

                        sLine = objReader.ReadLine();
                        // Character 19 of a template line is the comma after its fifth "000,"
                        // field. The printer's five values therefore replace position, size and
                        // effect, and the template supplies the ID onward.
                        sOutput = sOutput + sLine.Substring(19);

                        objWriter.WriteLine(sOutput);
                    }

                    objReader.Close();
                    objWriter.Close();
                    background.ReportProgress(100);
                }
            }
            catch (Exception)
            {
                // Any exception counts as failure, and any reader or writer opened is closed.
                resp = false;
                if (objReader != null) objReader.Close();
                if (objWriter != null) objWriter.Close();
                return;
            }
        }

        /// <summary>
        /// Runs on the UI thread. It stops the marquee, colours the status by resp and writes a
        /// message for the job that ran in iTipo.
        /// </summary>
        private void background_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Bar.MarqueeAnimationSpeed = 0;
            Bar.Value = 0;
            Bar.Style = ProgressBarStyle.Blocks;
            if (resp) { lblStatus.ForeColor = Color.Green; }
            else { lblStatus.ForeColor = Color.Red; }

            if (iTipo == _PROG_CAJAS)
            {
                if (resp) { lblStatus.Text = "Valores programados correctamente"; }
                else { lblStatus.Text = "Error al programar los valores"; }
                return;
            }
            else if (iTipo == _VERIFICAR_NO_VENTAS)
            {
                if (resp)
                {
                    lblStatus.Text = "Impresora conectada correctamente al " + sPuerto;
                    // error_Ventas changes only here, from the no-sales check, which opens the logo
                    // dialog once it passes.
                    error_Ventas = false;
                    // The logo dialog opens modally only after a passed check.
                    new frmLogoTally(tfTally).ShowDialog();
                }
                else
                {
                    lblStatus.Text = "Existen operaciones en la memoria de trabajo. \nEs necesario hacer un reporte Z";
                    error_Ventas = true;
                }
                return;
            }
            else if (iTipo == _LEER_CAJAS)
            {
                if (resp)
                {
                    lblStatus.Text = "Valores leídos correctamente";
                    string sFileLectura = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\TFHKA\\TallyPageStup\\lectura.txt";
                    // ShowError is true, so a damaged result shows a message and loads Carta 80.
                    CargarArchivo(sFileLectura, true, _CARTA_80);
                }
                else
                {
                    lblStatus.Text = "Error al leer valores";
                }
                return;
            }

            // The connection check and the test print share these messages.
            if (resp) { lblStatus.Text = "Impresora conectada correctamente al " + sPuerto; }
            else { lblStatus.Text = "Error de conexión con la impresora en " + sPuerto; }
        }
        /// <summary>
        /// Runs on the UI thread; only the program and read jobs report percentages.
        /// </summary>
        private void background_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lblStatus.ForeColor = Color.Black;
            if (iTipo == _PROG_CAJAS) lblStatus.Text = "Programando página (" + e.ProgressPercentage.ToString() + "%)";
            else if (iTipo == _LEER_CAJAS) lblStatus.Text = "Recibiendo la información de la página (" + e.ProgressPercentage.ToString() + "%)";
            lblStatus.Refresh();
        }

        /// <summary>
        /// If a job is already running the request is ignored without any message.
        /// </summary>
        private void background_Iniciar(int tipo)
        {
            if (!background.IsBusy)
            {
                // iTipo must be set before RunWorkerAsync because DoWork branches on it.
                iTipo = tipo;
                Bar.MarqueeAnimationSpeed = 30;
                Bar.Style = ProgressBarStyle.Marquee;
                lblStatus.ForeColor = Color.Black;
                lblStatus.Text = "Procesando";
                lblStatus.Refresh();
                background.RunWorkerAsync();
            }
        }

        private void MenuComVerificar_Click(object sender, System.EventArgs e)
        {
            background_Iniciar(_VERIFICAR_CONEXION);
        }

        private void MenuComEnviar_Click(object sender, System.EventArgs e)
        {
            // resp is reset only when idle, as in CargarArchivo.
            if (!background.IsBusy) resp = false;

            // Each view's pass adjusts only that view's buttons, so running both snaps every
            // button before sending; the user's view is then restored.
            string sVistaTemp = sVista;
            sVista = "FACTURA";
            foreach (Button btnTemp in ListButton) ajustar_botones(btnTemp);

            sVista = "DNF";
            foreach (Button btnTemp in ListButton) ajustar_botones(btnTemp);

            sVista = sVistaTemp;
            background_Iniciar(_PROG_CAJAS);
        }

        private void MenuComTestImp_Click(object sender, System.EventArgs e)
        {
            if (!background.IsBusy) resp = false;
            background_Iniciar(_TEST_IMP);
        }

        private void MenuEdicionLogo_Click(object sender, System.EventArgs e)
        {
            MenuEdicionLogo.Checked = !MenuEdicionLogo.Checked;
            // Panel controls are added in list order, so index 0 is the logo in either view. The
            // width of 10 pixels is only a start; ajustar_botones then snaps and clamps it.
            Button btnLogo = (Button)pnPagina.Controls[0];
            if (MenuEdicionLogo.Checked) btnLogo.Width = 10;
            else btnLogo.Width = 0;
            ajustar_botones(btnLogo);
        }

        /// <summary>
        /// Switches to the Factura view and redraws with that view's filter.
        /// </summary>
        private void MenuEdicionFactura_Click(object sender, System.EventArgs e)
        {
            MenuEdicionFactura.Checked = true;
            MenuEdicionDNF.Checked = false;
            sVista = "FACTURA";
            dibujar_botones();
            dibuja_titulo();
        }

        /// <summary>
        /// Switches to the DNF view and redraws with that view's filter.
        /// </summary>
        private void MenuEdicionDNF_Click(object sender, System.EventArgs e)
        {
            MenuEdicionDNF.Checked = true;
            MenuEdicionFactura.Checked = false;
            sVista = "DNF";
            dibujar_botones();
            dibuja_titulo();
        }

        private void MenuArchivoAbrir_Click(object sender, System.EventArgs e)
        {
            // The open dialog starts in a Documents subfolder, which is created if absent.
            string strmiDoc = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\TFHKA\\TallyPageStup\\";
            Directory.CreateDirectory(strmiDoc);
            DialogoAbrir.Filter = "DAT Files (*.dat)|*.dat|All files (*.*)|*.*";
            DialogoAbrir.Title = "Selecione el archivo de datos";
            DialogoAbrir.FileName = "";
            DialogoAbrir.InitialDirectory = strmiDoc;

            if (DialogoAbrir.ShowDialog() == DialogResult.OK)
            {
                // ShowError is true, so a bad file shows a message before the Carta 80 template
                // loads.
                CargarArchivo(DialogoAbrir.FileName, true, _CARTA_80);
            }
        }

        private void MenuArchivoGuardar_Click(object sender, System.EventArgs e)
        {
            string strmiDoc = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\TFHKA\\TallyPageStup\\";
            Directory.CreateDirectory(strmiDoc);
            DialogoGuardar.Filter = "DAT Files (*.dat)|*.dat";
            DialogoGuardar.Title = "Guardar archivo como";
            // The save dialog proposes this file name in the same Documents subfolder.
            DialogoGuardar.FileName = "PlantillaTally.dat";
            DialogoGuardar.InitialDirectory = strmiDoc;

            if (DialogoGuardar.ShowDialog() == DialogResult.OK)
            {
                GuardarArchivo(DialogoGuardar.FileName);
            }
        }

        /// <summary>
        /// Only sPaginaBorde changes; saving or sending writes it.
        /// </summary>
        private void menuBorde_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                if (sender.Equals(mnuBorde[i]))
                {
                    mnuBorde[i].Checked = true;
                    sPaginaBorde = i.ToString();
                }
                else
                {
                    mnuBorde[i].Checked = false;
                }
            }
        }
        private void menuCarta80_Click(object sender, System.EventArgs e)
        {
            CargarArchivo("", false, _CARTA_80);
            // Plantilla is set only from these menu items and is saved on close by
            // frmTallyPage_FormClosing_1.
            Plantilla = "_CARTA_80";
        }

        private void menuCarta136_Click(object sender, System.EventArgs e)
        {
            CargarArchivo("", false, _CARTA_136);
            Plantilla = "_CARTA_136";
        }

        private void menuMediaCarta80_Click(object sender, System.EventArgs e)
        {
            CargarArchivo("", false, _MEDIA_CARTA_80);
            Plantilla = "_MEDIA_CARTA_80";
        }

        private void menuMediaCarta136_Click(object sender, System.EventArgs e)
        {
            CargarArchivo("", false, _MEDIA_CARTA_136);
            Plantilla = "_MEDIA_CARTA_136";
        }
        #endregion

        #region func_clic_toolbar
        private void toolNuevo_Click(object sender, EventArgs e)
        {
            menuCarta80.PerformClick();
        }

        private void toolAbrir_Click(object sender, EventArgs e)
        {
            MenuArchivoAbrir.PerformClick();
        }

        private void toolGuardar_Click(object sender, EventArgs e)
        {
            MenuArchivoGuardar.PerformClick();
        }

        private void toolFactura_Click(object sender, EventArgs e)
        {
            MenuEdicionFactura.PerformClick();
        }

        private void toolDNF_Click(object sender, EventArgs e)
        {
            MenuEdicionDNF.PerformClick();
        }

        private void toolVerificarCom_Click(object sender, EventArgs e)
        {
            background_Iniciar(_VERIFICAR_CONEXION);
        }

        private void toolImprimir_Click(object sender, EventArgs e)
        {
            MenuComTestImp.PerformClick();
        }

        /// <summary>
        /// Reads the layout from the printer after resetting resp while idle.
        /// </summary>
        private void MenuComRecibir_Click(object sender, System.EventArgs e)
        {
            if (!background.IsBusy) resp = false;
            background_Iniciar(_LEER_CAJAS);
        }

        private void toolEnviar_Click(object sender, EventArgs e)
        {
            MenuComEnviar.PerformClick();
        }

        private void toolRecibir_Click(object sender, EventArgs e)
        {
            MenuComRecibir.PerformClick();
        }
        #endregion

        /// <summary>
        /// Toggles the code column. List indexes stand in for IDs, and a width of 10 is a starting
        /// value. Only the title button is adjusted; the code button follows it only if they share
        /// a _COLUMNA.
        /// </summary>
        private void MenuEdicionCodigoPLU_Click(object sender, EventArgs e)
        {
            MenuEdicionCodigoPLU.Checked = !MenuEdicionCodigoPLU.Checked;
            Button btnTitPLU = ListButton[_TIT_CODIGO];
            Button btnPLU = ListButton[_CODIGO];
            if (MenuEdicionCodigoPLU.Checked)
            {
                btnTitPLU.Width = 10;
                btnPLU.Width = 10;
            }
            else
            {
                btnTitPLU.Width = 0;
                btnPLU.Width = 0;
            }
            ajustar_botones(btnTitPLU);
        }

        /// <summary>
        /// Same toggle for the rate column, on _TIT_TASA and _TASA.
        /// </summary>
        private void MenuEdicionTasaPLU_Click(object sender, EventArgs e)
        {
            MenuEdicionTasaPLU.Checked = !MenuEdicionTasaPLU.Checked;
            Button btnTitPLU = ListButton[_TIT_TASA];
            Button btnPLU = ListButton[_TASA];
            if (MenuEdicionTasaPLU.Checked)
            {
                btnTitPLU.Width = 10;
                btnPLU.Width = 10;
            }
            else
            {
                btnTitPLU.Width = 0;
                btnPLU.Width = 0;
            }
            ajustar_botones(btnTitPLU);
        }

        private void toolLogo_Click(object sender, EventArgs e)
        {
            // The logo dialog opens once this check passes, in background_RunWorkerCompleted.
            background_Iniciar(_VERIFICAR_NO_VENTAS);
        }

        private void toolEnviar_Click_1(object sender, EventArgs e)
        {
            MenuComEnviar.PerformClick();
        }

        private void toolRecibir_Click_1(object sender, EventArgs e)
        {
            MenuComRecibir.PerformClick();
        }

        /// <summary>
        /// The designer wires these _1 handlers to the toolbar. Each one forwards to a menu item
        /// through PerformClick, so the toolbar and the menu run the same code.
        /// </summary>
        private void toolNuevo_Click_1(object sender, EventArgs e)
        {
            menuCarta80.PerformClick();
        }

        private void toolAbrir_Click_1(object sender, EventArgs e)
        {
            MenuArchivoAbrir.PerformClick();
        }

        private void toolGuardar_Click_1(object sender, EventArgs e)
        {
            MenuArchivoGuardar.PerformClick();
        }

        private void toolFactura_Click_1(object sender, EventArgs e)
        {
            MenuEdicionFactura.PerformClick();
        }

        private void toolDNF_Click_1(object sender, EventArgs e)
        {
            MenuEdicionDNF.PerformClick();
        }

        /// <summary>
        /// Starts a connection check directly rather than through a menu item.
        /// </summary>
        private void toolVerificarCom_Click_1(object sender, EventArgs e)
        {
            background_Iniciar(_VERIFICAR_CONEXION);
        }

        private void toolImprimir_Click_1(object sender, EventArgs e)
        {
            MenuComTestImp.PerformClick();
        }

        /// <summary>
        /// Starts the no-sales check; background_RunWorkerCompleted opens the logo dialog if it
        /// passes.
        /// </summary>
        private void toolLogo_Click_1(object sender, EventArgs e)
        {
            background_Iniciar(_VERIFICAR_NO_VENTAS);
        }
        
        /// <summary>
        /// The designer subscribes this handler first, so it runs before frmTallyPage_FormClosing.
        /// The config must already contain a "Plantilla" key, and RefreshSection makes later reads
        /// return the saved value.
        /// </summary>
        private void frmTallyPage_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            System.Configuration.Configuration cfg = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            cfg.AppSettings.Settings["Plantilla"].Value = Plantilla;
            cfg.Save(System.Configuration.ConfigurationSaveMode.Modified);
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
