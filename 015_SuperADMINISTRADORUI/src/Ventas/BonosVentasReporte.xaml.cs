/*
 * A page for the bonos-por-ventas report: it binds a rptVentasBonosUI parameter object to
 * LayoutRoot_Fuente, fills it from defaults or from the values saved after the last print, and
 * sends it to the server when printing. The constructor wires lookups on the filter boxes and the
 * rules tying the two grouping checkboxes together. The Loaded handler runs its setup once: it
 * fills the combos, binds the stored parameters and attaches the print button. MetodoImprimir
 * turns the filter boxes into a WHERE string, posts the JSON parameters, and in the response opens
 * the report viewer and saves the parameters again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using Lite.Library;
using System.Net;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.Core;
using System.Collections;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class BonosVentasReporte : PaginaBase
    {
        /// <summary>
        /// Isolated-storage file holding the JSON of the last rptVentasBonosUI sent; read by
        /// CargarUltimosTecleados and rewritten in every print response.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "VentasBonos_rptVentasBonosUI.txt";
        /// <summary>
        /// Set when a print starts and cleared only inside the Ajax response handler, so further
        /// print requests are ignored while one is pending.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Loaded can be raised more than once; without this flag the combo items and the
        /// print-button handler would be added again each time.
        /// </summary>
        private bool _loaded;

        public BonosVentasReporte()
        {
            InitializeComponent();
            _imprimiendo = false;
            _loaded = false;
            this.Loaded += new RoutedEventHandler(BonosVentasReporte_Loaded);

            CargarF2Cajas();
            // Moving forward from the last filter box starts the print, the same as the print
            // button.
            txtFiltroUsuarioElabora.OnControlAdelante += (s, a) => { MetodoImprimir(); };

            chkEmpresa.ControlSiguiente = chkSucursal;
            chkSucursal.ControlSiguiente = txtFiltroEmpresa;
            // Together with the next line this keeps the rule that Sucursal can be checked only
            // while Empresa is checked.
            chkEmpresa.Click += (s, a) => { if (!chkEmpresa.IsChecked) chkSucursal.IsChecked = false; };
            chkSucursal.Click += (s, a) => { if (chkSucursal.IsChecked) chkEmpresa.IsChecked = true; };

            cboContenido.ElementoSeleccionado += (s, a) => { };
            cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(cboOrdenadoPrimeroPor_ElementoSeleccionado);
        }

        private void BonosVentasReporte_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                CargarCombos();
                CargarUltimosTecleados();
                // Attached inside the once-only block so each click calls MetodoImprimir a single
                // time.
                this.PaginaBase.btnImprimir_onClick += (s, a) => { MetodoImprimir(); };
                this.PaginaBase.EsCatalogo = false;
                this.PaginaBase.Titulo = "BONOS POR VENTAS";
                this.PaginaBase.AyudaPagina = "Ayuda02-06-7Ventas-EntregaBonosXVtas.htm";
                ctrlPredefinidoImp.NombrePantalla = "BonosVentas";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVentasBonosUI);

                txtNombreReporte.Foco(150);
                _loaded = true;
            }
        }

        /// <summary>
        /// Each box gets its own ServiciosBusquedaGenerica captured by the closure, and every key
        /// press is passed to it with the catalog type to search.
        /// </summary>
        private void AgregarF2(CajaTexto txt, Type tipo)
        {
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txt.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, tipo, txt, true, null, "Clave", 0, "", false, "", "", null, "");
            };
        }

        private void CargarF2Cajas()
        {
            AgregarF2(txtFiltroEmpresa, typeof(Empresa));
            AgregarF2(txtFiltroSucursal, typeof(Sucursal));
            AgregarF2(txtFiltroTipoComprobante, typeof(TipoComprobanteVenta));
            AgregarF2(txtFiltroSerie, typeof(SerieFolioDocumento));
            AgregarF2(txtFiltroCliente, typeof(Cliente));
            AgregarF2(txtFiltroMoneda, typeof(Moneda));
            AgregarF2(txtFiltroUsuarioElabora, typeof(Usuario));
            // Vendedor and usuario-elabora both search the Usuario catalog.
            AgregarF2(txtFiltroVendedor, typeof(Usuario)); 
        }

        private void CargarUltimosTecleados()
        {
            string valor = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            // The defaults are bound first, so they stay in place when nothing is stored or the
            // stored JSON does not convert to an object.
            rptVentasBonosUI _rpt = new rptVentasBonosUI { NombreReporte = "BONOS POR VENTAS", Fecha = DateTime.Now, Contenido = 1, Orden = 1, EstadoLiquidacion=2};
            this.LayoutRoot_Fuente.DataContext = _rpt;
            if (valor.Trim() != "")
            {
                _rpt = (rptVentasBonosUI)JsonManager.ConvertJsonToObject(typeof(rptVentasBonosUI), valor);
                if (_rpt != null)
                {
                    // A stored object without a date gets the current date.
                    if (!_rpt.Fecha.HasValue) _rpt.Fecha = DateTime.Now;
                    this.LayoutRoot_Fuente.DataContext = _rpt;
                }
            }
            // The month control receives the date from whichever object ended up bound.
            ctrlMes.Fecha = _rpt.Fecha;
        }

        /// <summary>
        /// These combos are filled before CargarUltimosTecleados binds the parameter object.
        /// </summary>
        private void CargarCombos()
        {
            AgregarItemCombo(cboContenido, 1, "A totales");
            AgregarItemCombo(cboContenido, 2, "A detalle");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Ninguno");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 3, "Bonos por Porcentaje de Ventas");
            AgregarItemCombo(cboEstadoSaldo, 1, "Solo Emitidas");
            AgregarItemCombo(cboEstadoSaldo, 2, "Solo Pagadas");
            
        }

        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // The list is created on the first item and later items are appended, so a second call
            // would add duplicates.
            if (cbo.ItemsSource == null) cbo.ItemsSource = new ListaConsultaGenerica();
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica { Id = id, Clave = nombre, Nombre = nombre, ClaveNombre = nombre });
        }

        private void MetodoImprimir()
        {
            if (!_imprimiendo)
            {
                _imprimiendo = true;
                string where = string.Empty;
                string parametros = string.Empty;

                IList<object> objs = new List<object>();
                objs.Add(txtFiltroEmpresa);
                objs.Add(txtFiltroSucursal);
                objs.Add(txtFiltroTipoComprobante);
                objs.Add(txtFiltroSerie);
                objs.Add(txtFiltroFolio);
                objs.Add(txtFiltroCliente);
                objs.Add(txtFiltroVendedor);
                objs.Add(txtFiltroMoneda);
                objs.Add(txtFiltroUsuarioElabora);

                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                sig.ObtenerFiltros(out where, out parametros, "rptBonosVentas", "", "", objs, true, "", "", false, 0, "", false, false, false);

                // Uses the bound object itself, so values edited in the form go out as they are;
                // only StrWhere and Fecha are overwritten here.
                rptVentasBonosUI _rpt = (rptVentasBonosUI)LayoutRoot_Fuente.DataContext;
                _rpt.StrWhere = where;
                _rpt.Fecha = ctrlMes.Fecha;

                busy_comisiones_ventas.IsBusy = true;

                AjaxRequest ser = new AjaxRequest();
                ser.Uri = "Ventas/GuardarParametrosBonosVentas";
                // The parameters are serialized to JSON and then Base64-encoded into the single
                // objParametros value.
                ser.Params = new Dictionary<string, object> { { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) } };

                // Clears the pending flag and the busy indicator, opens the viewer, and saves the
                // same object, including its StrWhere, as the last values typed.
                ser.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    _imprimiendo = false;
                    busy_comisiones_ventas.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                };
                ser.Request(null, null);
            }
        }

        private void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Only option 1 (Empresa - Sucursal) allows the grouping checkboxes; any other
            // ordering unchecks and disables both.
            if (cboOrdenadoPrimeroPor.SelectedId != 1)
            {
                chkEmpresa.IsChecked = false;
                chkEmpresa.IsEnabled = false;
                chkSucursal.IsChecked = false;
                chkSucursal.IsEnabled = false;
            }
            else
            { chkEmpresa.IsEnabled = true; chkSucursal.IsEnabled = true; }
        }

        #region Casos Genericos

        /// <summary>
        /// Looks up the enclosing PaginaBase each time it is read; it is used from the Loaded
        /// handler.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        #endregion
    }
}
