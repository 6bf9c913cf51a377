/*
 * Lets the user view and edit the company list stored on the server under the Ventas configuration
 * for CFDI PUE cancelation, shown in one textbox. The constructor wires the buttons and key
 * search, then loads the current value. Accepting posts the textbox text back to the server.
 * CerroVentana is raised both on cancel and after a save.
 */
using System;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using System.Windows;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Input;
using System.Collections.Generic;
using System.Windows.Controls.Data;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PopupConfigPue : Popup
    {
        public PopupConfigPue()
        {
            InitializeComponent();
           
            // Cancel raises CerroVentana with a null sender, as a save does, so listeners can't
            // tell the two apart from the event alone.
            btnCancelar.Boton_Click += (s, a) => { this.Close(); CerroVentana(null, new EventArgs()); };
            btnAceptar.Boton_Click += (s, a) => { GuardarConfiguracionCfdiPueCancelar(); };
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // One ServiciosBusquedaGenerica is shared by every key press, and each press filters
            // Empresa records by "Clave" into txtEmpresas.
            txtEmpresas.CajaTexto_KeyDown += ((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtEmpresas, true, null, "Clave");
            });
            ObtenerConfiguracion();
        }

        private void ObtenerConfiguracion()
        {
            // The server's reply replaces the textbox text entirely.
            new AjaxRequest { Uri = "Ventas/ObtenerConfiguracionCfdiPueCancelar", AjaxResponse = ((s, a) => {
                txtEmpresas.Text = a.Result; txtEmpresas.Foco(100); }) }.Request();
        }

        private void GuardarConfiguracionCfdiPueCancelar()
        {
            new AjaxRequest
            {
                Uri = "Ventas/GuardarConfiguracionCfdiPueCancelar",
                Params = new Dictionary<string, object> { { "empresas", txtEmpresas.Text} },
                AjaxResponse = ((s, a) => {
                    // The popup stays open until the save request answers.
                    this.Close(); CerroVentana(null, new EventArgs());
                })
            }.Request();
        }
        public event EventHandler CerroVentana;
    }
}
