/*
 * Runs the invoice audit report screen. On first load it sets up the host page's button bar, the
 * date pickers, the search filter boxes and the payment-method and payment-complement combos, then
 * restores the last used report settings from isolated storage. Printing turns the filter boxes
 * into a condition string, adds the payment method and the dates, and posts everything to the
 * server. The reply opens the report viewer and saves the current settings back to the same file,
 * which the next load reads.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;
namespace SuperADMINISTRADOR.UI.Ventas.Auditorias
{
    public partial class AuditoriaFacturas : PaginaBase
    {
        #region Variables

         /// <summary>
         /// This file is read by CargarUltimosTecleados and written after each report reply; it
         /// holds the bound report settings as JSON.
         /// </summary>
         string _nombreArchivoUltimosTecleados = "AuditoriaFacturas.txt";
        /// <summary>
        /// This flag is set while a report request is pending and cleared in that request's reply.
        /// </summary>
        bool _imprimiendo = false;
        #endregion

        #region Propiedades

        /// <summary>
        /// Each access looks up the enclosing PaginaBase ancestor again through
        /// AdministradorPersistencia.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        private Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPaginaPrincipal(this);
            }
        }

        #endregion

        #region "Constructores"

        public AuditoriaFacturas()
        {
            InitializeComponent();
            this.Loaded += AuditoriaFacturas_Loaded;
        }

        #endregion

        #region "Eventos"

         /// <summary>
         /// Loaded can fire more than once for the same page, so this flag stops handlers from
         /// being attached twice and the defaults from being reset.
         /// </summary>
         bool _loaded;
        void AuditoriaFacturas_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                PaginaBase.AyudaPagina = "Ayuda02-24-3Ventas-AuditoriaFacturas.htm";
                txtFechaInicio.Fecha = DateTime.Today;
                txtFechaFin.Fecha = DateTime.Today;
                PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
                // Only the preview button stays visible; the print click is wired on both the
                // button bar and the page, to the same handler.
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Preliminar, true);
                PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += DiarioAnticiposFacturados_btnImprimir_onClick;
                PaginaBase.btnImprimir_onClick += DiarioAnticiposFacturados_btnImprimir_onClick;

                cboMetodoPago.ElementoSeleccionado += cboMetodoPago_ElementoSeleccionado;
                PaginaBase.Titulo = "AUDITORÍA DE FACTURAS";
                // One search service is shared by all five filter boxes, and each keystroke
                // filters by the entity type tied to that box.
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                   
                txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
                };

                txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
                };

                txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente);
                };  
                  
                txtFiltroCuenta.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaVenta), txtFiltroCuenta);
                }; 

                txtFiltroTrabajador.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroTrabajador);
                };

                txtFechaInicio.Foco(500);
                _loaded = true;
                
                var metodoPago = new ListaConsultaGenerica();
                metodoPago.Add(new ConsultaGenerica() { Id = 1, Clave = "PUE Pago en una sola exhibición", Nombre = "PUE Pago en una sola exhibición", ClaveNombre = "PUE Pago en una sola exhibición" });
                metodoPago.Add(new ConsultaGenerica() { Id = 2, Clave = "PPD Pago en parcialidades o diferido", Nombre = "PPD Pago en parcialidades o diferido", ClaveNombre = "PPD Pago en parcialidades o diferido" });
                metodoPago.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
                cboMetodoPago.ItemsSource = metodoPago;

                var complemento = new ListaConsultaGenerica();
                complemento.Add(new ConsultaGenerica() { Id = 1, Clave = "Con complemento de recepción de pago", Nombre = "Con complemento de recepción de pago", ClaveNombre = "Con complemento de recepción de pago" });
                complemento.Add(new ConsultaGenerica() { Id = 2, Clave = "Sin complemento de recepción de pago", Nombre = "Sin complemento de recepción de pago", ClaveNombre = "Sin complemento de recepción de pago" });
             
                complemento.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
                cboComplemento.ItemsSource = complemento;
                // This runs after both combos are filled, so restored settings can refer to their
                // items.
                CargarUltimosTecleados();
            }
        }

        private void DiarioAnticiposFacturados_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Clicks are ignored while a request is pending, which also keeps the double
            // subscription from sending two requests.
            if (_imprimiendo) return;
            _imprimiendo = true;
            ImprimirReporte();
        }
        #endregion

        #region "Métodos"

         void ImprimirReporte()
        {
            var filtros = "";
            string ordenes = "";
            IList<object> cajas;
            cajas = new List<object>();
            cajas.Add(txtFiltroEmpresa);
            cajas.Add(txtFiltroSucursal);
            cajas.Add(txtFiltroCliente);
            cajas.Add(txtFiltroTrabajador);
            cajas.Add(txtFiltroCuenta);
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();

            // Filter text is built from the five boxes with the HM prefix. "where" is replaced by
            // " and " so the text can be appended to an existing condition. An empty result
            // becomes " and 1=1 ", which always holds.
            sig.ObtenerFiltros(out filtros, out ordenes, "HM", "", "", cajas, true);
            filtros = filtros.Replace("where", " and ");
            if (String.IsNullOrEmpty(filtros)) filtros = " and 1=1 ";

            // Only PUE (1) or PPD (2) add a filter; for example, PPD appends " and
            // doc.tipoFormaPago = 2".
            if (cboMetodoPago.SelectedId != 3)
            {
                filtros += " and doc.tipoFormaPago = " + cboMetodoPago.SelectedId;
            }
            var rango = sig.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha);

            // The values are positional: start date and end date as yyyyMMdd, then the filters,
            // the date range text, the report name and the complement id as text.
            string[] parametros = new string[] { 
               txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"), txtFechaFin.Fecha.Value.ToString("yyyyMMdd"), filtros, rango, txtNombreReporte.Text , cboComplemento.SelectedId.ToString() };

            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Ventas/AuditoriaFacturas",
                Params = new Dictionary<string, object>{
                    {"parametros", parametros }
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    // The report viewer opens first, then the bound settings are saved as JSON for
                    // the next visit, and finally the print guard is cleared.
                    Tools.AbrirVisualizadorReporte(true);
                    var grabarData = (rptDiariodeVentas)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(grabarData),_nombreArchivoUltimosTecleados);
                    _imprimiendo = false;
                }
            }.Request();
        }

        void cboMetodoPago_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboMetodoPago.SelectedId == 1)
            {
                cboComplemento.SelectedId = 3;
                cboComplemento.IsEnabled = false;
            }
            else
            {
                cboComplemento.IsEnabled = true;
            }
        }
        void CargarUltimosTecleados()
        {
            var data = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

      

            // Defaults are bound first so the form has values when the file is blank or does not
            // deserialize.
            var defaultData = new rptDiariodeVentas();
            defaultData.NombreReporte = "AUDITORÍA DE FACTURAS";
            defaultData.Contenido = 3;  
            defaultData.FechaInicio = DateTime.Today;
            defaultData.FechaFin = DateTime.Today;
            defaultData.Orden = 3;
            LayoutRoot_Fuente.DataContext = defaultData;

            // A non-blank file replaces the defaults only if it deserializes to a non-null object.
            if (data.Trim() != "")
            {
                 var obj = (rptDiariodeVentas)JsonManager.ConvertJsonToObject(typeof(rptDiariodeVentas), data);
                 if (obj != null) LayoutRoot_Fuente.DataContext = obj;
                 
            }
        }

        #endregion
    }
}
