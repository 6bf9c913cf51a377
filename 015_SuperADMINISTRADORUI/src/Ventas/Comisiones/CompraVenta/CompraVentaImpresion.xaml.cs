/*
 * Shows a popup where the user sets filters for the purchase-sale commissions report, sends them
 * to the server and opens the report viewer. On Loaded it sets the toolbar buttons, fills the two
 * combos and binds the form to a rptCompraVentaUI object. That object holds defaults, or the
 * values last saved in an isolated storage text file. Imprimir builds a where clause from the
 * vendor filter, copies it and the constructor's id into that bound object, and posts the object
 * as Base64-encoded JSON. When the response arrives it opens the report viewer and writes the same
 * object back to the file, so the next opening restores those values.
 */
using System.Windows;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using System;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones.CompraVenta
{
    public partial class CompraVentaImpresion : Popup
    {
        /// <summary>
        /// True from the moment a print request is issued until its response arrives; Imprimir
        /// ignores calls while it is set, so repeated clicks or key presses send only one request.
        /// </summary>
        private bool _imprimiendo;
        private int _idCompraVenta;

        /// <summary>
        /// Isolated storage file read by CargarUltimosTecleados and written by the print response;
        /// it holds the JSON of the last rptCompraVentaUI sent.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "comisiones_compra_venta_impresion.txt";

        public CompraVentaImpresion(int idCompraVenta)
        {
            InitializeComponent();

            _imprimiendo = false;
            _idCompraVenta = idCompraVenta;

            this.Loaded += new RoutedEventHandler(CompraVentaImpresion_Loaded);
            bbCompraVenta.btnImprimir_onClick += (s, a) => this.Imprimir();
            bbCompraVenta.btnSalir_onClick += (s, a) => this.Close();

            var servBusquedaGen = new Servicios.ServiciosBusquedaGenerica();
            // Passes each key pressed in the vendor filter box to the generic search service, with
            // the Usuario type and "Clave" as arguments.
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) => servBusquedaGen.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedor, true, null, "Clave");
        }

        private void CompraVentaImpresion_Loaded(object sender, RoutedEventArgs e)
        {
            bbCompraVenta.MostrarBoton(enumTipoBoton.AyudaEnLinea, false);
            bbCompraVenta.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbCompraVenta.MostrarBoton(enumTipoBoton.Salir, true);
            bbCompraVenta.MostrarBoton(enumTipoBoton.Buscar, true);

            cargarCombos();

            CargarUltimosTecleados();

            // Imprimir can also be started from the vendor filter's OnControlAdelante event,
            // besides the toolbar print button.
            this.txtFiltroVendedor.OnControlAdelante += (s, a) => this.Imprimir();
        }

        private void cargarCombos()
        {
            AgregarItemCombo(cboContenido, 1, "Detalle");
            AgregarItemCombo(cboContenido, 2, "Totales");
            // Id 1 in both combos matches the Contenido = 1 and Orden = 1 defaults set in
            // CargarUltimosTecleados.
            cboContenido.SelectedId = 1;

            AgregarItemCombo(cboOrdenPor, 1, "Numérico");
            AgregarItemCombo(cboOrdenPor, 2, "Alfabético");
            cboOrdenPor.SelectedId = 1;
        }

        /// <summary>
        /// Adds one item whose Id and Clave both carry the number and whose Nombre and ClaveNombre
        /// carry the label. For example, 2 and "Totales" give Id 2, Clave "2". The first call on a
        /// combo creates its list.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, String nombre)
        {
            //Crea el itemsource si esta null
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica { Id = id, Clave = id.ToString(), ClaveNombre = nombre, Nombre = nombre });
        }

        private void Imprimir()
        {
            if (!_imprimiendo)
            {
                String where = String.Empty;
                String camposVisibles;
            
                var listaFiltros = new List<object>();
                listaFiltros.Add(txtFiltroVendedor);

                var servicio = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
                // The where clause is built from the controls in listaFiltros; camposVisibles is
                // filled as well but not used below.
                servicio.ObtenerFiltros(out where, out camposVisibles, "CuentaContable", "", "", listaFiltros);
                
                // Uses the object bound to the form, so whatever the bindings have written into it
                // is what gets sent and later saved.
                rptCompraVentaUI _rpt = (rptCompraVentaUI)LayoutRoot_Fuente.DataContext;
                
                _rpt.StrWhere = where;
                _rpt.IdCompraVenta = _idCompraVenta;

                busy_impresion_compra_venta.IsBusy = true;

                // The report object is serialized to JSON and then Base64-encoded into the single
                // objParametros parameter.
                var ajax = new VelleLio.Silverlight.Base.AjaxRequest
                {
                    Uri = "Ventas/ImprimirComisionCompraVenta",
                    Params = new Dictionary<string, Object>
                    {
                        { "objParametros", VelleLio.Base.Security.EncryptionHelper.Base64Encode(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_rpt)) }
                    }
                };
                // The result is not inspected: any response clears the flag and the busy
                // indicator, opens the viewer and stores the sent object for the next opening.
                ajax.AjaxResponse += (s, a) =>
                {
                    _imprimiendo = false;
                    busy_impresion_compra_venta.IsBusy = false;

                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                    IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                };
                ajax.Request();

                // Set after the request is issued; only the response handler above clears it
                // again.
                _imprimiendo = true;
            }
        }

        /// <summary>
        /// Binds a default object first, then replaces it with the saved one only when the file
        /// text is not blank and deserializes to a non-null object; otherwise the defaults stay
        /// bound.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            var lineaTiempo = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            //Controles con valores default
            rptCompraVentaUI _rpt = new rptCompraVentaUI
            {
                NombreReporte = "COMISIONES - COMPRA Y VENTA",
                Contenido = 1,
                Orden = 1
            };
            LayoutRoot_Fuente.DataContext = _rpt;

            //Si existe la linea de tiempo mata los controles default y carga los controles con los ultimos tecleados
            if (lineaTiempo.Trim() != "")
            {
                _rpt = (rptCompraVentaUI)JsonManager.ConvertJsonToObject(typeof(rptCompraVentaUI), lineaTiempo);

                if (_rpt != null)
                    LayoutRoot_Fuente.DataContext = _rpt;
            }
        }
    }
}
