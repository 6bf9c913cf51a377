/*
 * Handles the hyperlink clicks next to the ClientesDeudores page's combo boxes and runs two server
 * lookups. Most handlers do one of three things: build a generic catalog dialog bound to a combo,
 * open another screen of the main page by name, or show a catalog through
 * ServiciosCatalogoGenerico. The credit-option handlers first check that the user's
 * NoActualizarOpcionesCredito permission is not set. The two lookups send an AjaxRequest and
 * report back through a callback: one passes a PredefinidoCliente or null, the other first sets
 * the _restringirPorVendedor field from a pipe-separated configuration string.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.UI;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Facturacion;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Core;
using System.ServiceModel.DomainServices.Client;
using SuperADMINISTRADOR.UI.Auxiliar;
using VelleLio.SuperCALCULADORA;
using SuperADMINISTRADOR.UI.Comun;
using SuperADMINISTRADOR.UI.Comun.Core;
using Microsoft.Windows.Controls;
namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class ClientesDeudores : PaginaBase
    {
        private void cboTotalReporte_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The dialog is built around cboTotalReporte, and every property below configures it
            // before Show is called at the end.
            ctrlCatalogoGenerico dlg = new ctrlCatalogoGenerico(cboTotalReporte);
            dlg.Titulo = "Totales en Reportes (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            dlg.TituloReporte = "Totales en Reportes";
            dlg.TipoEntidadLista = typeof(ListaTotalReporte);
            dlg.TipoEntidad = typeof(TotalReporte);
            dlg.CampoOrdenar = "Clave";
            dlg.EtiquetaClave = "Totales en Reportes";
            dlg.EtiquetaTotales = "Totales en Reportes";
            dlg.Width = 600;
            dlg.Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/totales_reportes.png", UriKind.Relative)) };
            // Two grid columns: Clave is an integer of length 2 and Nombre is text of length 20
            // with a width of 470. Both are marked unique and optional.
            dlg.Columnas = new ListaColumnaGrid()
            {
                new ColumnaGrid()
                {
                    TipoEditor = enumTipoEditor.CajaTexto,
                    Unico=true,
                    Encabezado="Clave", PropiedadMapeo="Clave",
                    EsObligatorio=false,
                    TipoDato=enumTipoDato.Entero,
                    Longitud=2
                },
                new ColumnaGrid()
                {
                    TipoEditor = enumTipoEditor.CajaTexto,
                    Unico=true,
                    Encabezado="Nombre", PropiedadMapeo="Nombre",
                    EsObligatorio=false,Width=470,
                    TipoDato=enumTipoDato.Texto,
                    Longitud=20
                },
            };
            // Only this dialog sets Filtro, so the totals catalog is limited to rows matching
            // Tipo=3. The delivery-type dialog below has the same columns but no filter.
            dlg.Filtro = "Tipo=3";
            dlg.Show();
        }

        private void cboMoneda_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Both currency combos open the same Monedas screen rather than a catalog bound to the
            // combo.
            PaginaPrincipal.AbrirPantalla("Monedas");
        }

        private void cboMoneda2_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Monedas");
        }

        private void cboCondicionPago_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // When NoActualizarOpcionesCredito is set, the click does nothing and no popup
            // appears.
            if (!PaginaPrincipal.PermisosUsuario.NoActualizarOpcionesCredito)
            {
                PopupCondicionesPago w = new PopupCondicionesPago();
                w.Show();
            }
        }

        private void cboMetodoPago_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Same permission gate as the payment-condition link, and the catalog here is bound to
            // cboMetodoPago.
            if (!PaginaPrincipal.PermisosUsuario.NoActualizarOpcionesCredito)
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(MetodoPago), cboMetodoPago);
            }
        }

        private void cboMetodoPago2_ElementoSeleccionado(object sender, EventArgs e)
        {

        }

        private void cboMetodoPago2_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Shows the same MetodoPago catalog but bound to the second combo, under the same
            // permission gate.
            if (!PaginaPrincipal.PermisosUsuario.NoActualizarOpcionesCredito)
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(MetodoPago), cboMetodoPago2);
            }
        }

        private void cboTipoEntrega_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Same column layout as the totals dialog, but with its own title, icon and width of
            // 574.
            ctrlCatalogoGenerico dlg = new ctrlCatalogoGenerico(cboTipoEntrega);
            dlg.Titulo = "Tipos de Entrega (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            dlg.TituloReporte = "Tipos de Entregas";
            dlg.TipoEntidadLista = typeof(ListaTipoEntregaCliente);
            dlg.TipoEntidad = typeof(TipoEntregaCliente);
            dlg.CampoOrdenar = "Clave";
            dlg.EtiquetaClave = "Tipo de Entrega";
            dlg.EtiquetaTotales = "Tipos de Entregas";
            dlg.Width = 574;
            dlg.Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuClientesDeudores.png", UriKind.Relative)) };
            dlg.Columnas = new ListaColumnaGrid()
            {
                new ColumnaGrid()
                {
                    TipoEditor = enumTipoEditor.CajaTexto,
                    Unico=true,
                    Encabezado="Clave", PropiedadMapeo="Clave",
                    EsObligatorio=false,
                    TipoDato=enumTipoDato.Entero,
                    Longitud=2
                },
                new ColumnaGrid()
                {
                    TipoEditor = enumTipoEditor.CajaTexto,
                    Unico=true,
                    Encabezado="Nombre", PropiedadMapeo="Nombre",
                    EsObligatorio=false,Width=470,
                    TipoDato=enumTipoDato.Texto,
                    Longitud=20
                },
            };
            dlg.Show();
        }

        private void cboConducto_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Unlike the payment-method links, this catalog opens without a permission check.
            ServiciosCatalogoGenerico.MostrarCatalogo(typeof(ConductoEntrega), cboConducto);
        }

        private void cboVendedorAsignado_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The seller and service-worker links both open the same users screen.
            PaginaPrincipal.AbrirPantalla("Usuarios, Vendedores y/o Trabajadores");
        }

        private void cboTrabajadorPropServicio_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Usuarios, Vendedores y/o Trabajadores");
        }

        private void txtInformacionGenerica_Hipervinculo_onClick_1(object sender, EventArgs e)
        {
            // Precondition: Pmanager.Entidad must be a non-null Cliente. Any other type makes the
            // cast throw, and null makes the InformacionGenerica access throw.
            var popupInformacionGenerica = new ctrlInformacionGenerica(((Cliente)Pmanager.Entidad).InformacionGenerica);
            // The Aceptar handler on this page is attached before Show, so a confirmation from the
            // popup reaches popupInformacionGenerica_Aceptar_Click.
            popupInformacionGenerica.Aceptar_Click += new System.EventHandler(this.popupInformacionGenerica_Aceptar_Click);
            popupInformacionGenerica.Show();
        }

        private void cboListadePrecio_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Lista de Precio");
        }

        /// <summary>
        /// Fetches the client defaults for one company and branch asynchronously. The result
        /// reaches the caller only as the sender argument of callback, never as a return value.
        /// </summary>
        private void ObtenerConfiguracion(int idEmpresa, int idSucursal, EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerConfiguracionesPredefinidoCliente",
                Params = new Dictionary<string, object> 
                {
                    { "idEmpresa", idEmpresa },
                    { "idSucursal", idSucursal },
                },

                AjaxResponse = (s, a) =>
                {
                    PredefinidoCliente res = null;
                    // A null or empty response skips deserialization, so the callback then
                    // receives null and must handle that case.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        res = (PredefinidoCliente)JsonManager.ConvertJsonToObject(typeof(PredefinidoCliente), a.Result);
                    }

                    // The callback is invoked on every response, with the parsed
                    // PredefinidoCliente or null as its sender.
                    callback(res, new EventArgs());
                },
            }.Request();
        }

        /// <summary>
        /// idEmp and idSuc default to 0 when the caller does not pass them. callBack is optional.
        /// </summary>
        private void ObtenerConfiguracionesExtras(bool cambiarGrid = false, EventHandler callBack = null, int idEmp = 0, int idSuc = 0)
        {
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerConfiguraciones",
                Params = new Dictionary<string, object> 
                {
                    { "iEmpresa", idEmp },
                    { "iSucursal", idSuc },
                },

                AjaxResponse = (s, a) =>
                {
                    // Unlike ObtenerConfiguracion, the response is deserialized without an empty
                    // check.
                    ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // The configuration arrives as one pipe-separated string in
                    // ServerResult.message, and individual settings are picked out by position.
                    string[] tokens = res.message.Split(new char[]{'|'});
                    // Needs at least 86 fields, with field 85 reading True or False. With fewer
                    // fields or any other text, the line throws and the callback below is never
                    // reached.
                    _restringirPorVendedor = bool.Parse(tokens[85]);
                    // The callback only signals completion, with a null sender. Callers read
                    // _restringirPorVendedor afterward.
                    if (callBack != null)
                        callBack(null, new EventArgs());
                },
            }.Request();
        }

        private void CajaTexto_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
