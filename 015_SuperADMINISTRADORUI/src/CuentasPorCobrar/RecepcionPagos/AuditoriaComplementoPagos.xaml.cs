/*
 * Builds and sends the electronic payment receipt audit report request, and remembers the options
 * last typed. On first load the page sets up the shared button bar, the lookups and the option
 * lists, then restores saved options into the DataContext of LayoutRoot_Fuente. A print click from
 * the bar or the side panel runs ImprimirReporte, which turns the filter controls into a filter
 * string, sends it with the dates, report name and order to "Ventas/AuditoriaParcialidades", and
 * on reply opens the report viewer. The reply also saves the current options to isolated storage,
 * and clearing _imprimiendo there allows the next print.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar.RecepcionPagos
{
	using System;
	using System.Windows;
	using System.Windows.Documents;
	using System.Windows.Ink;
	using System.Windows.Input;
	using System.Windows.Media.Animation;
	using System.Windows.Controls;
	using System.Collections.Generic;
	using VelleLio.Silverlight.Base;
	using VelleLio.Silverlight.Controls;
	using VelleLio.Silverlight.Controls.Core;
	using System.ServiceModel;
	using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.ViewModels;
	using SuperADMINISTRADOR.UI.Servicios;



    public partial class AuditoriaComplementoPagos : PaginaBase
    {

        #region Property Paginaprincipal
        /// <summary>
        /// Propiedad Paginaprincipal
        /// </summary>
        /// <remarks>Control Paginaprincipal</remarks>
        /// <value>Retorna el valor de la propiedad</value>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            // Resolved again through AdministradorPersistencia on every read; nothing is cached.
            get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPaginaPrincipal(this); }
        }
        #endregion

        #region Property PaginaBase
        /// <summary>
        /// Propiedad pagina base para extraer barra de botones
        /// </summary>
        /// <value>Retorna el valor de la propiedad</value>
        private PaginaBase PaginaBase
        {

            // Looks up the enclosing PaginaBase that hosts the help, title, record counter and
            // button bar; the Loaded handler reads it several times, and each read repeats the
            // lookup.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        #endregion

        // Carga de pagenia
        private bool _loaded = false;
        /// <summary>
        /// Inicializa la pagina
        /// </summary>
        public AuditoriaComplementoPagos()
        {
            // Inicializa los Componentes
            InitializeComponent();
            // The handler keeps its own name as written; it is the page's only Loaded
            // subscription, and _loaded makes its body run once.
            Loaded += new RoutedEventHandler(DiarioAnticiposFacturados_Loaded);
        }

        /// <summary>
        /// Da principio a impresion de reporte de auditoría de complementos de pagos
        /// </summary>
        private void ImprimirReporte()
        {
            // Filled by ObtenerFiltros below; only the company-scoped filter is used later.
            string filtrosPorEmpresa = string.Empty;
            string filtroSinEmpresa = string.Empty;
            // The filter text is built from these five controls: company, branch, client, series
            // and folio.
            IList<object> controlesFiltro = new List<object>();
            controlesFiltro.Add(txtFiltroEmpresa);
            controlesFiltro.Add(txtFiltroSucursal);
            controlesFiltro.Add(txtFiltroCliente);
            controlesFiltro.Add(txtSerieAnticipo);
            controlesFiltro.Add(txtFolioAnticipo);            

            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();
            // The "HM" prefix and the other literal arguments are passed to the shared filter
            // builder as they stand.
            servicios.ObtenerFiltros(out filtrosPorEmpresa, out filtroSinEmpresa, "HM", "", "", controlesFiltro, true, "", "", false);

            // Manipulacion del query para insertar operadores
            filtrosPorEmpresa = filtrosPorEmpresa.Replace("where", "");

            // The " and " joiner is added only when the filter already has text and a state option
            // is chosen.
            if (!string.IsNullOrEmpty(filtrosPorEmpresa) && cboEstadoSAT.SelectedId > 0)
            {
                filtrosPorEmpresa += " and ";
            }
            if (cboEstadoSAT.SelectedId == 1)
            {
                filtrosPorEmpresa += "doc.estado = 1 ";
            }
            else if (cboEstadoSAT.SelectedId == 2)
            {
                filtrosPorEmpresa += "doc.estado = 0 ";
            }

            // With no order chosen, the page falls back to Id 1, "Empresa - Sucursal", and writes
            // it back to the combo so the value sent matches what is shown.
            if (cboOrdenado.SelectedId == 0)
            {
                cboOrdenado.SelectedId = 1;
            }

            // A readable range text is built for the report header; the raw dates are sent
            // separately below.
            string rangoFechas = servicios.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha);

            // The server reads these by position: start date, end date, filter, range text, report
            // name and order Id. Both dates go out as eight digits (year, month, day), so both
            // date boxes must hold a value here.
            string[] parametros = {
                                      txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"),
                                      txtFechaFin.Fecha.Value.ToString("yyyyMMdd"),
                                      filtrosPorEmpresa,
                                      rangoFechas,
                                      txtNombreReporte.Text,
                                      cboOrdenado.SelectedId.ToString()
                                  };

            // The busy indicator stays on until the response handler turns it off.
            busy.IsBusy = true;

            AjaxRequest ajax = new AjaxRequest();

            ajax.Uri = "Ventas/AuditoriaParcialidades";
            ajax.Params = new Dictionary<string, object>()
            {
                {"parametros", parametros}
            };

            // Runs when the server answers: it hides the busy indicator, opens the report viewer,
            // then saves the options.
            ajax.AjaxResponse = (s, a) =>
            {
                busy.IsBusy = false;

                Tools.AbrirVisualizadorReporte(true);

                // Guarda los tecleados a un archivo
                rptHistoricoComprobante reporte = (rptHistoricoComprobante)LayoutRoot_Fuente.DataContext;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(reporte), _nombreArchivoUltimosTecleados);
                // Clears the flag set in the print click handler, so a new print is accepted only
                // after this reply.
                _imprimiendo = false;

                
            };
            ajax.Request();
        }

        /// <summary>
        /// Establece las ultimas opciones tecleadas 
        /// </summary>
        private void CargarUltimosTecleados()
        {

            // Reads the file written after the last print.
            string contenido = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            // Defaults are bound first, so the form has a report name and order 1 even with no
            // saved file or an unreadable one.
            rptHistoricoComprobante datos = new rptHistoricoComprobante();
            datos.NombreReporte = "AUDITORÍA DE RECIBOS ELECTRÓNICOS DE PAGOS";
            datos.Ordenado = 1;
            LayoutRoot_Fuente.DataContext = datos;

            if (contenido.Trim() != "")
            {
                // Desconvierte de objeto json a string 
                datos = (rptHistoricoComprobante)JsonManager.ConvertJsonToObject(typeof(rptHistoricoComprobante), contenido);

                // If the saved text does not convert, the defaults stay bound.
                if (datos != null)
                {
                    // chkSaldo is shown only when the saved Ordenado2 is 1.
                    chkSaldo.Visibility = datos.Ordenado2 == 1 ? Visibility.Visible : Visibility.Collapsed;
                    LayoutRoot_Fuente.DataContext = datos;
                }
            }
        }


        #region Evento Load

        /// <summary>
        /// Evento se dispara cuando termina de cargar la forma, aqui se preparan la barra, los filtros y los combos.
        /// </summary>
        private void DiarioAnticiposFacturados_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the page returns to the visual tree; the guard keeps the
            // events from being subscribed twice.
            if (_loaded == false)
            {
                // Asigna ayudas
                PaginaBase.AyudaPagina = "Ayuda02-24-1Ventas-AuditoriaComplementos.htm";

                // Pongo las fechas de hoy
                txtFechaInicio.Fecha = DateTime.Today;
                // Both dates default to today, giving a one-day range.
                txtFechaFin.Fecha = DateTime.Today;

                // Oculta el total de registros
                PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;

                // Oculta todos los botones de la barra
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();

                // Habilita el botón de impresión
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                // The bar button and the side panel button below share one handler, whose
                // _imprimiendo guard stops a second request while one is pending.
                PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(DiarioAnticiposFacturados_btnImprimir_onClick);

                // Evento para la impresión desde la barra lateral
                PaginaBase.btnImprimir_onClick += new EventHandler(DiarioAnticiposFacturados_btnImprimir_onClick);

                PaginaBase.Titulo = "AUDITORÍA DE COMPLEMENTOS DE PAGOS";

                // One search service instance is captured by all three key handlers.
                ServiciosBusquedaGenerica servicios = new ServiciosBusquedaGenerica();

                // Empresa
                txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                {
                    // Each lookup box passes its keys to the generic search for its entity type:
                    // company, branch or client.
                    servicios.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
                };

                // Sucursal
                txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
                {
                    servicios.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
                };

                // Cliente
                txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
                {
                    servicios.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente);
                };


                //Pone el foco en un control 
                txtFechaInicio.Foco(500);

                // Set before the option lists are built; the rest of this block still runs in this
                // same call.
                _loaded = true;


                // Option Ids matter. ImprimirReporte turns Ids 1 and 2 into estado conditions, and
                // Id 3 means no condition.
                ListaConsultaGenerica estadosVigencia = new ListaConsultaGenerica()
                {
                    new ConsultaGenerica
                    {
                        Id = 1,
                        Clave = "Vigentes",
                        Nombre = "Vigentes",
                        ClaveNombre = "Vigentes"
                    },
                    new ConsultaGenerica
                    {
                        Id = 2,
                        Clave = "Cancelados",
                        Nombre = "Cancelados",
                        ClaveNombre = "Cancelados"
                    },
                    new ConsultaGenerica
                    {
                        Id = 3,
                        Clave = "Todos",
                        Nombre = "Todos",
                        ClaveNombre = "Todos"
                    }
                };
                cboEstadoSAT.ItemsSource = estadosVigencia;

                // The chosen Id goes to the server as the last parameter; ImprimirReporte replaces
                // 0 with 1.
                ListaConsultaGenerica buscarEn = new ListaConsultaGenerica()
                {
                    new ConsultaGenerica
                    {
                        Id = 1,
                        Clave = "Empresa - Sucursal",
                        Nombre = "Empresa - Sucursal",
                        ClaveNombre = "Empresa - Sucursal"
                    },
                    new ConsultaGenerica
                    {
                        Id = 2,
                        Clave = "Empresa - Sucursal - Cliente",
                        Nombre = "Empresa - Sucursal - Cliente",
                        ClaveNombre = "Empresa - Sucursal - Cliente"
                    }
                };
                cboOrdenado.ItemsSource = buscarEn;

                ListaConsultaGenerica contenidos = new ListaConsultaGenerica()
                {
                    new ConsultaGenerica
                    {
                        Id = 1,
                        Clave = "A Totales",
                        Nombre = "A Totales",
                        ClaveNombre = "A Totales"
                    },
                    new ConsultaGenerica
                    {
                        Id = 2,
                        Clave = "A Detalle",
                        Nombre = "AA Detalle",
                        ClaveNombre = "A Detalle"
                    }
                };
                cboContenido.ItemsSource = contenidos;
                // "A Detalle" is preselected before the saved options are loaded.
                cboContenido.SelectedId = 2;


                // Runs last, so the saved options are bound over the defaults set above.
                CargarUltimosTecleados();
            }
        }



        #endregion

        #region Eventos
        // Evento archivo para caputura de ultimos tecleados
        private string _nombreArchivoUltimosTecleados = "AuditoriaCompPagos33.txt";
        /// <summary>
        /// True from a print click until the server response arrives.
        /// </summary>
        bool _imprimiendo = false;
        private void DiarioAnticiposFacturados_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Repeated clicks, or clicks from both buttons, while a request is pending are
            // ignored.
            if (_imprimiendo)
            {
                return;
            }

            _imprimiendo = true;
            ImprimirReporte();
        }
        #endregion

    }
}

#pragma warning restore 1591
