/*
 * Tells the user an operation needs an external application, named by the constructor argument,
 * and opens that application's download page when the link is clicked.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Fiscalizador_VE.Formularios.Fiscalizador
{
    public partial class frmExternalAppsLink : Form
    {
        public frmExternalAppsLink(string appRef)
        {
            InitializeComponent();

            lblApp.Text = appRef;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblDownloadLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lblDownloadLink.LinkVisited = true;
            // Opens a hard-coded address rather than the label's text, so changing one does not
            // change the other.
            System.Diagnostics.Process.Start("https://www.vendor-tools.example/ve/utilitarios");
        }
    }
}
