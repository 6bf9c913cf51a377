/*
 * Sets up a page that prints a report of advances applied to invoices. On load it hides the host
 * page's totals box and button bar, fills the two option combos, restores the last used parameters
 * from isolated storage and hooks lookup searches to the filter boxes. The host's print button, or
 * moving forward from the account filter, calls ImprimirReporte. That method gathers the filters,
 * date range and secondary order, posts them to the server and, on success, opens the report
 * viewer and saves the current parameters. The _imprimiendo flag keeps a second print from
 * starting while a request is pending.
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
using VelleLio.Silverlight.Controls.Extensions;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.MaestroMenus;

namespace SuperADMINISTRADOR.UI.Ventas.Auditorias
{
    public partial class AuditoriaAnticiposFacturas : PaginaBase
    {
        #region [Constantes]

        /// <summary>
        /// Isolated-storage file name used both when parameters are saved after a successful print
        /// and when CargarUltimoTeclado restores them, so the two stay paired through this
        /// constant.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "archivoauditoriaanticipos.txt"; 

        #endregion

        #region [Atributos]

        /// <summary>
        /// Set when a print request is sent and cleared when its response arrives, whatever the
        /// outcome; while it is set, ImprimirReporte does nothing.
        /// </summary>
        private bool _imprimiendo;



        #endregion

        #region [Constructor]

        public AuditoriaAnticiposFacturas()
        {
            InitializeComponent();

            // Setup waits for Loaded, where the enclosing PaginaBase is found through
            // ObtenerPadre.
            this.Loaded += AuditoriaAnticiposFacturas_Loaded;
        }

        #endregion

        #region [Eventos]

        private void AuditoriaAnticiposFacturas_Loaded(object sender, RoutedEventArgs e)
        {
            // Both triggers call the same method, so the _imprimiendo guard there stops a double
            // request if both fire close together.
            txtFiltroCuenta.OnControlAdelante += (s, a) => { this.ImprimirReporte(); };
            this.PaginaBase.btnImprimir_onClick += (s, a) => { this.ImprimirReporte(); };

            this.PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            this.PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            this.PaginaBase.Titulo = "Impresión";
            this.PaginaBase.AyudaPagina = "Ayuda02-29Ventas-AuditoriaAnticiposAutomaticos.htm";

            // The combos are filled before CargarUltimoTeclado assigns the DataContext, so their
            // items already exist when the restored values arrive.
            this.CargarCombos();
            this.CargarUltimoTeclado();

            // One search service instance serves every filter box; each handler passes the key
            // pressed, the entity type to search and the box to fill.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa); };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente); };
            txtFiltroMoneda.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Moneda), txtFiltroMoneda); };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente); };
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaVenta), txtFiltroCuenta); };
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora); };

            txtNombreReporte.Foco(200);
        }

        #endregion

        #region [Propiedades]

       

        public bool Imprimiendo { get { return _imprimiendo; } set { _imprimiendo = value; } } 

        /// <summary>Obtiene el PaginaBase.</summary>
        private PaginaBase PaginaBase 
        {
            // Looks up the enclosing PaginaBase on every access instead of caching it; the as-cast
            // yields null if the ancestor found is not a PaginaBase.
            get { return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this) as PaginaBase; }
        }

        #endregion

        #region [Metodos]

        private void CargarCombos()
        {
            //contenido
            var lcg = new ListaConsultaGenerica();
            lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica() { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            cboContenido.ItemsSource = lcg;
            // The only content option is preselected and the combo is locked, so the report is
            // always at detail level.
            cboContenido.SelectedId = 1;
            cboContenido.IsEnabled = false;

            //despues por
            lcg = new ListaConsultaGenerica();
            lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica() { Id = 1, Clave = "Cliente", Nombre = "Cliente", ClaveNombre = "Cliente" });
            lcg.Add(new ConsultaGenerica() { Id = 2, Clave = "Moneda", Nombre = "Moneda", ClaveNombre = "Monedal" });
            lcg.Add(new ConsultaGenerica() { Id = 3, Clave = "Usuario", Nombre = "Usuario", ClaveNombre = "Usuario" });
            lcg.Add(new ConsultaGenerica() { Id = 4, Clave = "Cuenta de Venta", Nombre = "Cuenta de Venta", ClaveNombre = "Cuenta de Venta" });
            lcg.Add(new ConsultaGenerica() { Id = 5, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboDespuesPor.ItemsSource = lcg;
            // Id 5, Ninguno, is the default secondary order; ImprimirReporte falls back to the
            // same Id when nothing is selected.
            cboDespuesPor.SelectedId = 5;

        }

        private void ImprimirReporte()
        {
            // Re-entry guard: a call made while a request is pending returns without doing
            // anything.
            if (!this._imprimiendo)
            {
                this._imprimiendo = true;

                // Empty combos are reset to their defaults so the parameter array always carries a
                // secondary-order Id.
                if (cboContenido.SelectedItem == null || cboContenido.Text == "") { cboContenido.SelectedId = 1; }
                if (cboDespuesPor.SelectedItem == null || cboDespuesPor.Text == "") { cboDespuesPor.SelectedId = 5; }

                busy_auditoria.IsBusy = true;

                string filtros = string.Empty;
                string nombresfiltros = string.Empty;
                // These controls are handed to ObtenerFiltros in this order, and it fills both the
                // filter string and the filter names from them.
                var controlFiltros = new List<object>();
                controlFiltros.Add(txtFiltroEmpresa);
                controlFiltros.Add(txtFiltroSucursal);
                controlFiltros.Add(txtFiltroSerie);
                controlFiltros.Add(txtFiltroFolio);
                controlFiltros.Add(txtFiltroCliente);
                controlFiltros.Add(txtFiltroCuenta);
                controlFiltros.Add(txtFiltroUsuarioElabora);

                var sir = new ServiciosImpresionGenerica();
                sir.ObtenerFiltros(out filtros, out nombresfiltros, "AnticipoUtilizadoFactura", "", "", controlFiltros,
                            true, "", "", false, 0, "", false,
                            false, false);

                var rango = sir.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);
                
                // The server receives positional values: report name, filter string, range text,
                // start and end dates as eight-digit yyyyMMdd strings, then the secondary-order
                // Id, for example "5" for Ninguno. Both date pickers must hold a value because
                // .Value is read directly.
                var parametros = new string[] { txtNombreReporte.Text, filtros,
                    rango, cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"),
                    cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"), cboDespuesPor.SelectedId.ToString() };

                var ajax = new AjaxRequest()
                {
                    Uri = "Ventas/GuardarParametrosAuditoriaAnticipos",
                    Params = new Dictionary<string, object>
                {
                    { "parametros", parametros }
                },
                    AjaxResponse = (s, a) =>
                    {
                        // The flag and the busy indicator are cleared before the result is
                        // checked, so an error or a failed reply still lets the user print again.
                        this._imprimiendo = false;
                        busy_auditoria.IsBusy = false;

                        try
                        {
                            if (a.Error == null)
                            {
                                ServerResult server = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                                if (server.success)
                                {
                                    busy_auditoria.IsBusy = false;
                                    Tools.AbrirVisualizadorReporte(true);
                                    // Parameters are saved only after the server accepts them,
                                    // serialized as the same type that CargarUltimoTeclado reads
                                    // back.
                                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(LayoutRoot_Fuente.DataContext as rptDiariodeVentas), _nombreArchivoUltimosTecleados);
                                }
                                else
                                {
                                    // A reply with success false becomes an exception, so it
                                    // reaches the same alert as a transport error.
                                    throw new Exception("Ocurrio un error al parametrizar el reporte.");
                                }
                            }
                            else { throw a.Error; }
                        }
                        catch (Exception ex)
                        {
                            CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Informacion);
                        }
                    }

                };

                ajax.Request();
            }
        }

        private void CargarUltimoTeclado()
        {
            // An empty string means no saved parameters exist, so defaults are built instead of
            // deserializing.
            string texto = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDiariodeVentas customerInfo = new rptDiariodeVentas();

            //Existe el archivo de parámetros del registro
            if (texto != "")
            {
                customerInfo = (rptDiariodeVentas)JsonManager.ConvertJsonToObject(typeof(rptDiariodeVentas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // The default range is today to today, and Orden 1 and OrdenadoPor 5 match the Ids
                // preselected in the content and secondary-order combos.
                customerInfo.FechaInicio = DateTime.Now;
                customerInfo.FechaFin = DateTime.Now;
                customerInfo.Orden = 1;
                customerInfo.OrdenadoPor = 5;
                customerInfo.NombreReporte = "AUDITORÍA DE ANTICIPOS APLICADOS POR FACTURA";
            }

            // Assigning the DataContext puts the restored or default values on the form; a
            // successful print later saves this same object.
            LayoutRoot_Fuente.DataContext = customerInfo;

        }

        #endregion
    }
}
