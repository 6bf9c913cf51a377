/*
 * Collects the parameters for a treasury payment-programming verification report, sends them to
 * the server and then opens the report viewer. On first load the page attaches itself to the
 * parent page's button bar and print event, fills its fixed combo lists and restores the last-used
 * parameters from isolated storage as the data context of LayoutRoot_Fuente. Five filter boxes run
 * the generic catalog search as keys are pressed. On print, combo ids become sort expressions, the
 * filter controls become a query string, and a positional parameter array is posted. When the
 * server responds, the bound entity is saved back to storage so the next load restores it.
 */
namespace SuperADMINISTRADOR.UI.Tesoreria.ProgramacionPagos
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.Controls.Core;
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls.CoreExtensions;
    using System.Collections.Generic;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.ViewModels;

    public partial class VerificadordeProgramacionPagos : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region "----------Atributos y Constructor-----------"
        /// <summary>
        /// Set while the parameter request is in flight and cleared in its response handler, so
        /// further print clicks in the meantime send nothing.
        /// </summary>
        private bool Imprimiendo;
        /// <summary>
        /// Loaded can fire again when the page re-enters the visual tree; this flag keeps the
        /// parent subscriptions from being attached twice, which would post the report twice per
        /// click.
        /// </summary>
        private bool _loaded;

        /// <summary>
        /// Walks up the visual tree on every read to find the enclosing PaginaBase; it is null when
        /// the page is not hosted inside one.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        private VelleLio.Silverlight.Controls.BarraBotones _br = new VelleLio.Silverlight.Controls.BarraBotones();
        /// <summary>
        /// Isolated-storage file holding the JSON of the last parameters; read in
        /// CargarUltimoTeclado and rewritten after each answered print request.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "ProgramaciondePagos_rptVerificadordeProgramaciondePagos.txt";
        /// <summary>
        /// Filled asynchronously by the callback passed in the Loaded handler; stays empty until
        /// that callback runs.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;

        // Se creo el constructor para la búsqueda genérica para filtrar los registros de los catálogos 
        // para empresa, sucursal, etc.
        public VerificadordeProgramacionPagos()
        {
            InitializeComponent();
            _loaded = false;
            // A single search-service instance is captured by all five key-down lambdas below.
            var ServiciosBusquedaGenerica = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();
            this.Loaded += VerificadordeCheques_Loaded;

            // Each filter box passes the pressed key, the entity type to search, itself and true;
            // the type decides which catalog the search lists.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => ServiciosBusquedaGenerica.FiltrarBusqueda(
                   a.Key,
                   typeof(Empresa),
                   txtFiltroEmpresa,
                   true);

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => ServiciosBusquedaGenerica.FiltrarBusqueda(
                   a.Key,
                   typeof(Sucursal),
                   txtFiltroSucursal,
                   true);

            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) => ServiciosBusquedaGenerica.FiltrarBusqueda(
                  a.Key,
                  typeof(TipoPago),
                  txtFiltroTipoComprobante,
                  true);

            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) => ServiciosBusquedaGenerica.FiltrarBusqueda(
                   a.Key,
                   typeof(Proveedor),
                   txtFiltroProveedor,
                   true);

            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => ServiciosBusquedaGenerica.FiltrarBusqueda(
                   a.Key,
                   typeof(CuentaTesoreriaNivel),
                   txtFiltroCuenta,
                   true);
        }
        #endregion

        #region "----------Eventos Controles-----------"
        // obtenemos la barra de botones de la page padre y nos suscribimos a su botón de imprimir
        private void VerificadordeCheques_Loaded(object sender, RoutedEventArgs e)
        {
            // Este evento recibe la mascara de captura de la clave
            EventHandler ObtenerMascaraCaptura = (send, args) => _mascaraCapturaClave = send.ToString();

            // Everything inside runs on the first Loaded only.
            if (!_loaded)
            {
                if (this.PaginaBase != null)
                {
                    _br = this.PaginaBase.ObtenerBarraBotones();
                    // The print button lives on the parent's bar, so printing starts from this
                    // subscription and not from a control of this page.
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    // The two date handlers keep the range ordered: Desde pushes Hasta forward,
                    // while Hasta only warns.
                    this.cfFechaDesde.LostFocus += new RoutedEventHandler(cfFechaDesde_LostFocus);
                    this.cfFechaHasta.LostFocus += new RoutedEventHandler(cfFechaHasta_LostFocus);

                    this.PaginaBase.EsCatalogo = false;
                    this.PaginaBase.AyudaPagina = "Ayuda07-22Tesoreria-VerificadorProgramacionPagos.htm";
                    this.PaginaBase.Titulo = "Verificador de Comprobantes Tesorería";
                }

                // Asynchronous; the mask arrives later through the callback and is not awaited
                // before the data is loaded.
                Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave(ObtenerMascaraCaptura);

                // Control defaults are set first, then the stored parameters are assigned as data
                // context, so any bindings to that context are applied after the defaults.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                this.txtNombreReporte.Foco(400);

                _loaded = true;
            }
        }

        private void CargarDatosIniciales()
        {
            cargarCombos();
            this.cfFechaDesde.Fecha = DateTime.Now;
            this.cfFechaHasta.Fecha = DateTime.Now;

            this.txtNombreReporte.Text = "VERIFICADOR DE PROGRAMACIÓN DE PAGOS";
            // Id 1 selects "A Detalle", "Empresa - Sucursal" and "Tipo Pago - Folio" in the lists
            // built by cargarCombos.
            this.cboContenido.SelectedId = 1;
            this.cboOrdenadoPrimeroPor.SelectedId = 1;
            this.cboOrdenadoDespuesPor.SelectedId = 1;
        }

        private void cargarCombos()
        {
            cboContenido.ItemsSource = new ListaConsultaGenerica
            {
                new ConsultaGenerica{Id = 1, Clave = "A Detalle", Nombre ="A Detalle", ClaveNombre="A Detalle" },
                new ConsultaGenerica{Id = 2, Clave = "A Totales", Nombre ="A Totales", ClaveNombre="A Totales" },
            };

            cboOrdenadoPrimeroPor.ItemsSource = new ListaConsultaGenerica
            {
                new ConsultaGenerica{Id = 1, Clave = "Empresa - Sucursal", Nombre ="Empresa - Sucursal", ClaveNombre="Empresa - Sucursal" },
                 new ConsultaGenerica{Id = 2, Clave = "Ninguno", Nombre ="Ninguno", ClaveNombre="Ninguno" },
            };

            cboOrdenadoDespuesPor.ItemsSource = new ListaConsultaGenerica
            {
                new ConsultaGenerica{Id = 1, Clave = "Tipo Pago - Folio", Nombre ="Tipo Pago - Folio", ClaveNombre="Tipo Pago - Folio" },
                 new ConsultaGenerica{Id = 2, Clave = "Proveedor", Nombre ="Proveedor", ClaveNombre="Proveedor" },
            };

            cboEstadoSAT.ItemsSource = new ListaConsultaGenerica
            {
                new ConsultaGenerica{Id = 1, Clave = "Usado", Nombre ="Usado", ClaveNombre="Usado" },
                 new ConsultaGenerica{Id = 2, Clave = "No usado", Nombre ="No usado", ClaveNombre="No usado" },
                new ConsultaGenerica{Id = 3, Clave = "Todos", Nombre ="Todos", ClaveNombre="Todos" },
            };
        }

        private void CargarUltimoTeclado()
        {
            //Carga los últimos parámetros tecleados
            string contenido = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // Held as dynamic so the report entity's properties can be set without a cast.
            var type = typeof(rptVerificadordeProgramaciondePagos);
            dynamic objeto = Activator.CreateInstance(type);
            // An empty read means there are no saved parameters, and the else branch fills
            // defaults: day 1 to the last day of the current month (1 to 30 in a 30-day month),
            // every option id 1 and no page breaks.
            if (contenido != "")
            {
                try
                {
                    // If the stored text does not deserialize, the catch rebuilds the same
                    // defaults as the empty case.
                    objeto = JsonManager.ConvertJsonToObject(type, IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    objeto = Activator.CreateInstance(type);
                    objeto.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    objeto.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                    objeto.Contenido = 1;
                    objeto.OrdenadoPor = 1;
                    objeto.Orden = 1;
                    objeto.NombreReporte = "VERIFICADOR DE PROGRAMACIÓN DE PAGOS";
                    objeto.SaltoEmpresa = false;
                    objeto.SaltoSucursal = false;
                }
            }
            else
            {
                objeto.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                objeto.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                objeto.Contenido = 1;
                objeto.OrdenadoPor = 1;
                objeto.Orden = 1;
                objeto.NombreReporte = "VERIFICADOR DE PROGRAMACIÓN DE PAGOS";
                objeto.SaltoEmpresa = false;
                objeto.SaltoSucursal = false;
            }

            // A minimum-value order date is treated as unset and cleared to null.
            if (objeto.FechaOrdenCompra == DateTime.MinValue)
                objeto.FechaOrdenCompra = null;

            // This same object is read back from the data context in the print response and saved
            // as the new last-used parameters.
            LayoutRoot_Fuente.DataContext = objeto;
        }
        private void txtFiltroCuenta_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
            // Both dates are nullable; if either is empty the comparison is false and no alert
            // appears.
            if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
            {
                CajaAlerta.Mostrar("La fecha hasta no puede ser menor a la fecha desde.",
                    enumTipoAlerta.Informativa,
                    enumTipoSecuenciaBotones.BVI,
                    (aa, ss) =>
                    {
                        // Focus goes back to Hasta only after the alert is dismissed, so the user
                        // corrects the later date.
                        cfFechaHasta.Foco();
                    });
            }
        }

        private void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {
            // Here the range is repaired silently: Desde on the 10th and Hasta on the 5th turns
            // Hasta into the 10th.
            if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
            {
                cfFechaHasta.Fecha = cfFechaDesde.Fecha;
            }
        }
        #endregion

        #region "----------Metodos Imprimir-----------"
        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            string NombreReporte, Contenido, OrdenadoPor, Ordenado, Filtro, FechaCalculada;

            #region "Validación"
            // The second sort combo is cast below without a null check, so its first item is
            // selected when nothing is chosen.
            if (this.cboOrdenadoDespuesPor.SelectedItem == null)
            {
                this.cboOrdenadoDespuesPor.SeleccionarPrimerItem();
            }
            #endregion

            NombreReporte = this.txtNombreReporte.Text.ToUpper();

            Contenido = "";

            // Only the content combo is checked; without a selection the else branch asks for one
            // and nothing is sent.
            if (cboContenido.SelectedItem != null)
            {
                Contenido = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
                OrdenadoPor = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
                #region "Filtro OrdenadoPor"
                // Id 1 becomes the sort expression "e.Clave*s.Clave"; any other id becomes
                // "ninguno".
                if (OrdenadoPor == "1")
                { OrdenadoPor = "e.Clave*s.Clave"; }
                else
                {
                    OrdenadoPor = "ninguno";
                }
                #endregion

                Ordenado = ((ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id.ToString();
                // Id 1 stays "1" and id 2 becomes " p.Clave "; any other id keeps its plain digit
                // string.
                if (!string.IsNullOrEmpty(Ordenado))
                {
                    int tipo = int.Parse(Ordenado);
                    switch (tipo)
                    {
                        case 1:
                            Ordenado = "1";
                            break;
                        case 2:
                            Ordenado = " p.Clave ";
                            break;
                    }
                }

                #region "Filtro"

                // The filter builder reads these controls in this order when composing the query.
                var fuentes = new List<object>();
                fuentes.Add(this.txtFiltroEmpresa);
                fuentes.Add(this.txtFiltroSucursal);
                fuentes.Add(this.txtFiltroTipoComprobante);
                fuentes.Add(this.txtFiltroFolio);
                fuentes.Add(this.cboEstadoSAT);
                fuentes.Add(this.txtFiltroProveedor);
                fuentes.Add(this.txtFiltroCuenta);
                fuentes.Add(this.txtFacturaProveedor);
                fuentes.Add(this.txtSerieCompra);
                fuentes.Add(this.txtFolioCompra);

                var detalle = new VentaDetalle();

                var filtro = new ServiciosImpresionGenerica();

                string consulta, comando;


                // Fills consulta and comando from the listed controls; only consulta goes to the
                // server.
                filtro.ObtenerFiltros(out consulta, out comando, "VentaDetalle", "", "", fuentes, true);


                consulta = consulta.Replace("pcd.Usado = 'Usado'", " (pcd.Usado = 1) ");
                consulta = consulta.Replace("pcd.Usado = 'No usado'", "pcd.Usado = 0 ");
                consulta = consulta.Replace("where  ( pcd.Usado = 'Todos')", "");
                consulta = consulta.Replace("and  ( pcd.Usado = 'Todos')", "");
                consulta = consulta.Replace("'Todos'", "3");

                // Turns the chosen Desde/Hasta range into the text sent as the last parameter.
                FechaCalculada = filtro.ObtenerRangoFechas(this.cfFechaDesde.Fecha, this.cfFechaHasta.Fecha, 0, false);


                // Parameters are positional, so this order is what the server receives; the dates
                // are formatted as yyyy/MM/dd.
                string[] parametrosSL = {
                                     NombreReporte,
                                     this.cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"),
                                     this.cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"),
                                     Contenido,
                                     OrdenadoPor,
                                     Ordenado,
                                     consulta,
                                     FechaCalculada,
                                    };
                #endregion

                // The indicator is turned on before the in-flight check and turned off only by the
                // response handler.
                busy_verificador_comprobantes_ventas.IsBusy = true;

                if (!Imprimiendo)
                {
                    Imprimiendo = true;
                    AjaxRequest _ajaxRequest = new AjaxRequest();
                    // Server action that stores these parameters; the viewer is opened only after
                    // it answers.
                    _ajaxRequest.Uri = "Tesoreria/GuardarParametrosVerificadorProgramacionPagos";
                    _ajaxRequest.Params = new Dictionary<string, object> { { "parametrosSL", parametrosSL } };
                    _ajaxRequest.AjaxResponse += (s, a) =>
                    {
                        Imprimiendo = false;
                        busy_verificador_comprobantes_ventas.IsBusy = false;
                        // The report viewer opens once the server has replied.
                        Tools.AbrirVisualizadorReporte(true);

                        // Only parameters that were actually submitted get saved, so a cancelled
                        // edit never overwrites the stored file.
                        rptVerificadordeProgramaciondePagos Entidad = (rptVerificadordeProgramaciondePagos)LayoutRoot_Fuente.DataContext;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(Entidad), _nombreArchivoUltimosTecleados);
                    };
                    _ajaxRequest.Request();
                }
            }
            else
            {
                // Reached when no content option is selected; focus returns to that combo after
                // the alert.
                CajaAlerta.Mostrar("Debe seleccionar un contenido.",
                                            enumTipoAlerta.Informativa,
                                            enumTipoSecuenciaBotones.BVI,
                                            (ss, ee) =>
                                            {
                                                cboContenido.Foco(1);
                                            }
                                           );
            }
        }
        #endregion
    }
}
