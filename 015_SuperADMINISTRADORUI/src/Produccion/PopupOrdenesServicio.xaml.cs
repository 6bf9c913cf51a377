/*
 * Popup that gathers filters for service orders and asks the server to build the
 * "Produccion/ObtenerOrdenesProximoServicio" report, then opens the report viewer. On Loaded it
 * wires up type-ahead search on the client and service-type boxes and makes two check boxes behave
 * as an either/or choice of ordering. The print button builds an extra SQL condition from those
 * boxes, sends it Base64 encoded, and uses _imprimiendo to ignore clicks until the response
 * arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupOrdenesServicio : Popup
    {
        /// <summary>
        /// Set when a print request starts and cleared only inside the AjaxResponse delegate, so
        /// repeated clicks while waiting send no further requests.
        /// </summary>
        private bool _imprimiendo = false;

        public PopupOrdenesServicio()
        {
            InitializeComponent();
            this.Loaded += PopupOrdenesServicio_Loaded;
        }

        void PopupOrdenesServicio_Loaded(object sender, RoutedEventArgs e)
        {
            var sbg = new ServiciosBusquedaGenerica();
            txtFiltroCliente.CajaTexto_KeyDown += delegate(object s, System.Windows.Input.KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Nombre");
            };
            txtFiltroTipoServicio.CajaTexto_KeyDown += delegate(object s, System.Windows.Input.KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoServicioOrdenTrabajo), txtFiltroTipoServicio, true, null, "Clave");
            };
            chkPantalla.IsChecked = true;
            // Together with the chkTipo handler, this makes the pair act like radio buttons:
            // clicking the box that is already checked re-checks it, and the other box always ends
            // up as its opposite. For example, clicking chkPantalla while it is checked unchecks
            // it, this handler checks it again, and chkTipo becomes false.
            chkPantalla.Click += delegate(object s, EventArgs a)
            {
                if (!chkPantalla.IsChecked)
                    chkPantalla.IsChecked = true;
                chkTipo.IsChecked = !chkPantalla.IsChecked;
            };
            chkTipo.Click += delegate(object s, EventArgs a)
            {
                if (!chkTipo.IsChecked)
                    chkTipo.IsChecked = true;
                chkPantalla.IsChecked = !chkTipo.IsChecked;
            };
            btnImprimirReporte.Boton_Click += btnImprimirReporte_Boton_Click;
        }

        void btnImprimirReporte_Boton_Click(object sender, EventArgs e)
        {
            if (_imprimiendo)
                return;
            _imprimiendo = true;

            IList<object> filtroServicios = new List<object>();
            filtroServicios.Add(txtFiltroTipoServicio);
            string wherePrincipal = "";
            string valoresFiltrosPrincipal = "";
            var sig = new ServiciosImpresionGenerica();
            // Only the service-type box goes through the generic filter builder; the client box is
            // handled by hand below.
            sig.ObtenerFiltros(out wherePrincipal, out valoresFiltrosPrincipal, "ccc", "", "", filtroServicios, true);
            // The builder returns a clause that starts with "where". Stripping that keyword and
            // prefixing " and " lets the server append it to its own condition, so "where x = 1 "
            // becomes " and x = 1".
            wherePrincipal = wherePrincipal.Replace("where", "");
            wherePrincipal = wherePrincipal.TrimEnd().TrimStart();
            if (!string.IsNullOrEmpty(wherePrincipal))
                wherePrincipal = " and " + wherePrincipal;
            // Single quotes are doubled so the text stays inside the SQL string literal, so O'Neil
            // becomes O''Neil. The text is matched against both the client name and the address
            // name.
            if (!string.IsNullOrEmpty(txtFiltroCliente.Text))
                wherePrincipal += string.Format(" and (cli.nombre like '%{0}%' or dir.nombre like '%{0}%')", txtFiltroCliente.Text.Replace("'", "''"));
            new AjaxRequest
            {
                Uri = "Produccion/ObtenerOrdenesProximoServicio",
                Params = new Dictionary<string, object>
                    {
                        {"where", EncryptionHelper.Base64Encode(wherePrincipal)},
                        {"ordenadoPantalla", chkPantalla.IsChecked}
                    },
                AjaxResponse = delegate(object ss, System.Net.UploadStringCompletedEventArgs aa)
                {
                    // The response body is not read; the flag is cleared and the report viewer is
                    // opened.
                    _imprimiendo = false;
                    Tools.AbrirVisualizadorReporte(true);
                }
            }.Request();
        }
    }
}
