/*
 * Drives a Silverlight inventory query page. It validates the empresa, sucursal and other filter
 * boxes, packs them into positional string arrays or a Base64-encoded JSON payload, and posts them
 * through AjaxRequest to Inventarios endpoints; the replies lead to a report viewer, a popup or an
 * Excel file link. On the first Loaded event it takes over the host page's button bar and fills
 * the sort combos. It also restores the last-entered values from isolated storage into
 * LayoutRoot_Fuente.DataContext and starts asynchronous reads of the key mask and the decimal
 * count. Every print, export and popup path writes that DataContext back to the same storage file,
 * so the next visit reopens with the values last used. A second group of methods sends fixed
 * maintenance requests and shows their text reply in an alert.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Inventario.ConsultasEspeciales
{
    public partial class ConsultasEspecialesProduccion : PaginaBase
    {
        #region Campos
        /// <summary>
        /// Default bar, replaced in the Loaded handler by the host page's bar when a PaginaBase
        /// ancestor is found.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Isolated-storage file holding the JSON of LayoutRoot_Fuente.DataContext. It is read once
        /// in CargarUltimoTeclado and rewritten after each print, export or popup, so the form
        /// reopens with the last values typed.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "ConsultasEspeciales_rpt.txt";
        /// <summary>
        /// Set from the "DiversosInventariosUtilizarKardexdeProveedor" configuration value when its
        /// callback returns. It stays false until then, and also when the value comes back empty.
        /// </summary>
        bool _utilizaRegenerarKardexdeProveedor;
        /// <summary>
        /// Article key mask, empty until the ObtenerMascaraCapturaClave callback fires;
        /// txtFiltroArticulo_LostFocus formats with whatever value is present at that moment.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Guards the one-time setup in the Loaded handler; it becomes true once that setup has
        /// run.
        /// </summary>
        bool _cargoForma;
        /// <summary>
        /// Decimal places sent as NUMERODECIMALES. The value is 2 until the
        /// "DiversosInventarioDecimales" configuration value arrives, and it is only replaced when
        /// that value is non-empty.
        /// </summary>
        int _numeroDecimalesUsar = 2;
        /// <summary>
        /// Sent as text right after the five line entries in the Imprimir and screen-query
        /// parameter arrays.
        /// </summary>
        int _lineasPorEmpresa;

        #endregion
        #region Propiedades
        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre on
        /// every access; the Loaded handler checks the result for null before configuring the host
        /// page.
        /// </summary>
        PaginaBase PaginaBase
        {
            get { return (PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        /// <summary>
        /// Same lookup for the Home.Principal ancestor, whose _datosConexion supplies the current
        /// user's name and id; the Loaded handler uses it without a null check.
        /// </summary>
        Home.Principal PaginaPrincipal
        {
            get { return (Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Wires the search boxes and the export button; the rest of the setup waits for the first
        /// Loaded event, where the ancestor lookups are made.
        /// </summary>
        public ConsultasEspecialesProduccion()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(ConsultasEspecialesProduccion_Loaded);
            // One ServiciosBusquedaGenerica is shared by all five filter boxes. Each key press is
            // forwarded with the entity type that box searches (Empresa, Sucursal,
            // CuentaInventario, ArticuloServicio, ConceptoEntradaSalida), and the article box also
            // passes an extra false argument.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroCuenta);
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, false);
            txtFiltroNoIncluirConcepto.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ConceptoEntradaSalida), txtFiltroNoIncluirConcepto);
            // Marking the button release as handled keeps it from routing on to parent elements;
            // the export itself runs on the press, in btnExportarXlsCENTROS_Boton_Click.
            btnExportarXlsCENTROS.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
            {
                a.Handled = true;
            });
            btnExportarXlsCENTROS.MouseLeftButtonDown += new MouseButtonEventHandler(btnExportarXlsCENTROS_Boton_Click  );
        }

        /// <summary>
        /// One-time page setup. _cargoForma, together with removing this handler at the end, keeps
        /// the setup from repeating if the Loaded event is raised again.
        /// </summary>
        void ConsultasEspecialesProduccion_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {

                // The link lnkInterfazVentasGeneraKardex is shown only when both conditions hold:
                // the upper-cased current user name contains a fixed text, and the user id is one
                // of three fixed values.
                if (PaginaPrincipal._datosConexion.NombreUsuarioActual.ToUpper().IndexOf("VELLELIO") > -1)
                {
                    if (PaginaPrincipal._datosConexion.idUsuario == 5 || PaginaPrincipal._datosConexion.idUsuario == 163 || PaginaPrincipal._datosConexion.idUsuario == 1173  ) 
                    {
                        lnkInterfazVentasGeneraKardex.Visibility = Visibility.Visible;
                    }
                }

                // Asynchronous read, so the flag is set when the callback runs, possibly after the
                // rest of this handler has finished. An empty value leaves the flag false; a
                // non-empty one must parse as a boolean for Convert.ToBoolean.
                ServiciosArticulo.ObtenerValorXCampo("DiversosInventariosUtilizarKardexdeProveedor", (send, args) =>
                {

                    if (!string.IsNullOrEmpty(send.ToString())) 
                    {
                        _utilizaRegenerarKardexdeProveedor = send != null && Convert.ToBoolean(send.ToString());
                    }
                });

                // Takes over the host page: it hides the built-in print, routes the print click to
                // br_btnImprimir_onClick, and sets the title and help page. Without a PaginaBase
                // ancestor none of this happens, and printing has no handler from this page.
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.MostrarBotonImprimir = false;
                    PaginaBase.OcultarImprimir();
                    PaginaBase.btnImprimir_onClick +=new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Consulta Especial Producción";
                    PaginaBase.AyudaPagina = "Ayuda04-09Inventarios-Consulta Especial Produccion.htm";
                }
                // Order matters here. CargarDatosIniciales fills the combos and sets defaults, and
                // then CargarUltimoTeclado assigns the restored or default object as DataContext,
                // so values bound to that object are applied after the defaults. Focus goes to the
                // report name, and the guard flag is set, once both have run.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                _cargoForma = true;

                // Like the other configuration reads, this completes later; until it does,
                // _mascaraCapturaClave stays empty.
                ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
                {
                    _mascaraCapturaClave = send.ToString(); 
                });

                // A non-empty value must be an integer for int.Parse; an empty one keeps the
                // default of 2.
                ServiciosArticulo.ObtenerValorXCampo("DiversosInventarioDecimales", (send, args) =>
                {
                    if (!string.IsNullOrEmpty(send.ToString())) _numeroDecimalesUsar = int.Parse(send.ToString());
                });

                #region Imprimir por medio de predefinido
                // Preset printing under the screen name "Kardex", with LayoutRoot_Fuente and the
                // report type handed to the preset control. The line filter is copied into the
                // DataContext's LineasFiltro before a preset is saved and back into
                // txtFiltroLineas after one is loaded. When txtFiltroLineas finishes loading, it
                // takes any non-null LineasFiltro already in the DataContext.
                ctrlPredefinidoImp.NombrePantalla = "Kardex";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptHistoricoMovimientosCostosExistencias);
                ctrlPredefinidoImp.AntesGuardarPredefinido += (s, a) => ((rptHistoricoMovimientosCostosExistencias)LayoutRoot_Fuente.DataContext).LineasFiltro = txtFiltroLineas.Text;
                ctrlPredefinidoImp.DespuesCargarPredefinido += (s, a) => txtFiltroLineas.Text = ((rptHistoricoMovimientosCostosExistencias)LayoutRoot_Fuente.DataContext).LineasFiltro;
                ctrlPredefinidoImp.ControlSiguiente = cfFechaDesde;
                txtFiltroLineas.TerminoCargar += (s, a) => {
                        if (((rptHistoricoMovimientosCostosExistencias)LayoutRoot_Fuente.DataContext).LineasFiltro != null)
                            txtFiltroLineas.Text = ((rptHistoricoMovimientosCostosExistencias)LayoutRoot_Fuente.DataContext).LineasFiltro;
                    };
                #endregion

                // Removes this handler so later Loaded events do nothing here.
                Loaded -= new RoutedEventHandler(ConsultasEspecialesProduccion_Loaded);
            }
        }

        /// <summary>
        /// Printing requires an empresa and then a sucursal. A missing one shows an alert whose
        /// callback moves focus to that box, and Imprimir runs only when both are filled.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFiltroEmpresa.Text))
            {
                if (!string.IsNullOrEmpty(txtFiltroSucursal.Text))
                {
                    Imprimir();
                }
                else
                {
                    CajaAlerta.Mostrar("Debe indicar la Sucursal donde se consultara el KARDEX", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.SoloAceptar,
                                            (a, s) => txtFiltroSucursal.Foco(100));
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe indicar la Empresa donde se consultara el KARDEX", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.SoloAceptar,
                                            (a, s) => txtFiltroEmpresa.Foco(100));
            }

        }

        /// <summary>
        /// Detail listing: detalle and mostrarProveedor are both true.
        /// </summary>
        private void lnkListadoKardexProveedorDetalle_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ImprimirKardexEspecialProveedor(true, true);
        }

        /// <summary>
        /// Summary listing: both flags are false.
        /// </summary>
        private void lnkListadoKardexProveedorResumen_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ImprimirKardexEspecialProveedor(false, false);
        }

        /// <summary>
        /// Detail listing without the second option: detalle is true and mostrarProveedor is false.
        /// </summary>
        private void lnkListadoKardexProveedor_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ImprimirKardexEspecialProveedor(true, false);
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Enables the first lineasSubLineas boxes (txtFiltroLinea1, 2, …) and clears and disables
        /// the rest up to txtFiltroLinea5. Example: 3 enables boxes 1 to 3 and empties and disables
        /// boxes 4 and 5, while 0 disables all five. Boxes are found by name, and FindName gives
        /// null for a name with no element, so the argument is expected to lie between 0 and 5.
        /// </summary>
        void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < lineasSubLineas + 1; i++)
            {
                CajaTexto txtLinea =  (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                txtLinea.Habilitar = true;
            }

            for (int i = lineasSubLineas + 1; i < 6; i++)
            {
                CajaTexto txtLinea = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                txtLinea.Text = string.Empty;
                txtLinea.Habilitar = false;
            }

        }

        /// <summary>
        /// Builds a 32-slot positional parameter array from the filters and posts it to
        /// GenerarImpresiondeMovimientosdeInventarioconCosteos; the response handler opens the
        /// report viewer and saves the form state.
        /// </summary>
        private void Imprimir()
        {
            string filtros = string.Empty;
            string textoFiltros = string.Empty;

            IList<object> controlesConFiltro = new List<object>();
            controlesConFiltro.Add(txtFiltroLineas);
            controlesConFiltro.Add(txtFiltroNoIncluirConcepto);

            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();
            // ObtenerFiltros receives the line filter and the excluded-concept box as the controls
            // that carry filters, under the key "HistoricoMovtoInventariosCostosExistencias".
            servicios.ObtenerFiltros(out filtros, out textoFiltros, "HistoricoMovtoInventariosCostosExistencias", "", "", controlesConFiltro, true);
            string tituloPantalla = txtNombreReporte.Text.ToUpper();

            string ord1, ord2, ord3;
            // Maps each combo id to a field list, and an id without a case becomes its own numeric
            // text. cargarCombos offers only ids 1 and 2, so for this combo id 1 gives
            // "mi.TipoPoliza.Clave" and id 2 gives "mi.Fecha,mi.TipoPoliza.Clave".
            switch (cboOrdenadoPrimeroPor.SelectedId)
            {
                case 1: ord1 = "mi.TipoPoliza.Clave"; break;
                case 2: ord1 = "mi.Fecha,mi.TipoPoliza.Clave"; break;
                case 3: ord1 = "aso.Clave,mi.Fecha"; break;
                case 4: ord1 = "aso.Clave,ces.Clave,mid.ComprobanteFolio"; break;
                case 5: ord1 = "ces.Clave,mid.ComprobanteFolio"; break;
                default: ord1 = cboOrdenadoPrimeroPor.SelectedId.ToString(); break;
            }

            switch (cboOrdenadoDespuesPor1.SelectedId)
            {
                case 1: ord2 = "ninguno"; break;
                case 2: ord2 = "ci.Clave"; break;
                default: ord2 = cboOrdenadoDespuesPor1.SelectedId.ToString(); break;
            }

            switch (cboOrdenadoDespuesPor2.SelectedId)
            {
                case 1: ord3 = "ninguno"; break;
                case 2: ord3 = "mi.Empresa.Clave,mi.Sucursal.Clave"; break;
                default: ord3 = cboOrdenadoDespuesPor2.SelectedId.ToString(); break;
            }
            // The five entries of txtFiltroLineas.Text are concatenated, so the flag is true as
            // soon as any single entry holds text and false only when all five are empty.
            bool consultaLineas = !string.IsNullOrEmpty(txtFiltroLineas.Text[0] + txtFiltroLineas.Text[1] + txtFiltroLineas.Text[2] + txtFiltroLineas.Text[3] + txtFiltroLineas.Text[4]);
            string orden = string.Empty;
            string opcionSaltoEmpresa = string.Empty;
            string opcionSaltoSucursal = string.Empty;

            // The report title gets the selected date range appended. The dates in this array are
            // culture short-date strings, unlike the yyyyMMdd form used by
            // ImprimirKardexEspecialProveedor.
            string rangoFechas = servicios.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, default(enumTipoImpresion));
            string rangoFechasImpr = servicios.ObtenerRangoFechas(DateTime.Now, DateTime.Now, default(enumTipoImpresion));

            // Entries carry no names, only the trailing comments, so their order is their meaning:
            // adding, removing or moving one shifts every later slot. Line entries are split, with
            // entries 0 and 1 in slots 7 and 8 and entries 2 to 4 after the three sort ids,
            // followed by _lineasPorEmpresa, consultaLineas and the excluded concepts.
            string[] parametrosSL = { tituloPantalla + rangoFechas, cfFechaDesde.Fecha.Value.ToShortDateString(),
                                    cfFechaHasta.Fecha.Value.ToShortDateString(),
                                    txtFiltroEmpresa.Text,
                                    txtFiltroSucursal.Text,
                                    txtFiltroCuenta.Text,
                                    txtFiltroLineas.Text[0], 
                                    txtFiltroLineas.Text[1], 
                                    txtFiltroArticulo.Text ,
                                    "",                        // PROVEEDOROGENERACION
                                    "" ,                       // SUCURSALESAGRUPAR
                                    "" ,                       // TIPOPOLIZAS
                                    "false" ,                  // GENERARKARDEXSINAFECTACION
                                    opcionSaltoEmpresa,         // SALTOEMPRESA
                                    opcionSaltoSucursal ,       // SALTOSUCURSAL
                                    opcionSaltoSucursal ,       // CENTROSDECOSTOTODOS
                                    "",                        // CENTROSDECOSTO
                                    "false"    ,               // DESGLOSADERIVADOS
                                    "false"    ,               // DESGLOSAEJERCICIOMES
                                    orden,                     // ORDEN
                                    _numeroDecimalesUsar.ToString(),         // NUMERODECIMALES
                                    "",                        // TODOSLOSSALDOS
                                    "" ,                       // SOLOREGISTROSPENDIENTESDEFECTURAR
                                    cboOrdenadoPrimeroPor.SelectedId.ToString(),           // ORDENADOPRIMEROPOR 1 = Línea - SubLínea... - Artículo //  2 = Categor´´ia - Artículo
                                    cboOrdenadoDespuesPor1.SelectedId.ToString(),           // ORDENADODESPUESPOR1   1 = Cuenta // 2 = Ninguno    
                                    cboOrdenadoDespuesPor2.SelectedId.ToString(),           // ORDENADODESPUESPOR2 1 = Empresa - Sucursal // 2 = Ninguno
                                    txtFiltroLineas.Text[2], 
                                    txtFiltroLineas.Text[3], 
                                    txtFiltroLineas.Text[4], 
                                    _lineasPorEmpresa.ToString(), 
                                    consultaLineas.ToString(),
                                    txtFiltroNoIncluirConcepto.Text
                                };


            // The busy indicator stays up until the response handler runs.
            busy_ConsultasEspecialesProduccion.IsBusy = true;
            AjaxRequest wsImpr = new AjaxRequest();
            wsImpr.Uri = "Inventarios/GenerarImpresiondeMovimientosdeInventarioconCosteos";
            wsImpr.Params = new Dictionary<string, object>() { { "parametrosSL", parametrosSL } };
            // Runs on the reply without inspecting its content: it lowers the busy flag, opens the
            // report viewer, copies the line filter into LineasFiltro and then writes the
            // DataContext as JSON to _nombreArchivoUltimosTecleados.
            wsImpr.AjaxResponse += (s, a) => 
            {
                busy_ConsultasEspecialesProduccion.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
                ((rptHistoricoMovimientosCostosExistencias)LayoutRoot_Fuente.DataContext).LineasFiltro = txtFiltroLineas.Text;
                rptHistoricoMovimientosCostosExistencias datcon = (rptHistoricoMovimientosCostosExistencias)LayoutRoot_Fuente.DataContext;
                VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(datcon), _nombreArchivoUltimosTecleados);
            };
            wsImpr.Request();
        }

        /// <summary>
        /// Fills the three sort combos, sets both dates to now and the report name to "CONSULTA
        /// ESPECIAL", and selects id 1 in each combo. It is called on load, and again by
        /// CargarUltimoTeclado when no saved state exists.
        /// </summary>
        void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "CONSULTA ESPECIAL";
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
        }

        /// <summary>
        /// Each combo gets its own two-item list with ids 1 and 2; the parameter arrays send the
        /// selected id as text.
        /// </summary>
        void cargarCombos()
        {
            ListaConsultaGenerica lst = new ListaConsultaGenerica();
            lst = new ListaConsultaGenerica();
            lst.Add(new ConsultaGenerica { Id = 1, Clave = "Línea - SubLínea... - Artículo", Nombre = "Línea - SubLínea... - Artículo", ClaveNombre = "Línea - SubLínea... - Artículo" });
            lst.Add(new ConsultaGenerica { Id = 2, Clave = "Categor´´ia - Artículo", Nombre = "Categoría - Artículo", ClaveNombre = "Categoría - Artículo" });
            cboOrdenadoPrimeroPor.ItemsSource = lst;

            lst = new ListaConsultaGenerica();
            lst.Add(new ConsultaGenerica { Id = 1, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
            lst.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor1.ItemsSource = lst;

            lst = new ListaConsultaGenerica();
            lst.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lst.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor2.ItemsSource = lst;
        }

        /// <summary>
        /// Restores the last-used values: a non-empty storage file is deserialized into
        /// rptHistoricoMovimientosCostosExistencias, and otherwise a default object is built.
        /// Either result becomes the DataContext of LayoutRoot_Fuente.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string leerArchivo = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptHistoricoMovimientosCostosExistencias historico = new rptHistoricoMovimientosCostosExistencias();
            // A read that returns "" means no saved state; otherwise the file is read a second
            // time for deserialization.
            if (leerArchivo != "")
            {
                historico = (rptHistoricoMovimientosCostosExistencias)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(rptHistoricoMovimientosCostosExistencias), VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // The defaults span the current month, from day 1 through the day count that
                // Tools.DiasXMes returns for the current year and month.
                historico.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                historico.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                historico.Contenido = 1; // Resumen...
                historico.OrdenadoPor1 = 1;
                historico.OrdenadoPor2 = 1;
                historico.Orden = 1;
                historico.NombreReporte = "CONSULTA ESPECIAL CENTROS";
                historico.SaltoEmpresa = false;
                historico.SaltoSucursal = false;

                CargarDatosIniciales();
            }
            LayoutRoot_Fuente.DataContext = historico;
        }




        /// <summary>
        /// Screen query: requires a single empresa, sucursal, cuenta and artículo, then opens
        /// PopupArticulosHistoricoCostoExistencia with the parameters instead of posting a request
        /// from here.
        /// </summary>
        private void lnkHistoricoDetalledeCostosyExistencias_Hipervinculo_onClick(object sender, EventArgs e)
        {
            bool _presentar = true;
            // Checks run in the order empresa, sucursal, cuenta, artículo. The first empty box
            // shows an alert and returns at once, and the alert's callback focuses that box.
            if (string.IsNullOrEmpty(txtFiltroEmpresa.Text))
            {
                CajaAlerta.Mostrar("Para consultas por pantalla debe indicar una Empresa.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.SoloAceptar,
                                        (a, s) =>
                                        {
                                            _presentar = false;
                                            txtFiltroEmpresa.Foco(0);
                                        }
                                        );
                return;
            }
            else if (string.IsNullOrEmpty(txtFiltroSucursal.Text))
            {
                CajaAlerta.Mostrar("Para consultas por pantalla debe indicar una Sucursal.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.SoloAceptar,
                                        (a, s) =>
                                        {
                                            _presentar = false;
                                            txtFiltroSucursal.Foco(0);
                                        }
                                        );
                return;
            }
            else if (string.IsNullOrEmpty(txtFiltroCuenta.Text))
            {
                CajaAlerta.Mostrar("Para consultas por pantalla debe indicar una Cuenta de Inventario.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.SoloAceptar,
                                        (a, s) =>
                                        {
                                            _presentar = false;
                                            txtFiltroCuenta.Foco(0);
                                        }
                                        );
                return;
            }
            else if (string.IsNullOrEmpty(txtFiltroArticulo.Text))
            {
                CajaAlerta.Mostrar("Para consultas por pantalla debe indicar un Artículo.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.SoloAceptar,
                                        (a, s) =>
                                        {
                                            _presentar = false;
                                            txtFiltroArticulo.Foco(0);
                                        }
                                        );
                return;
            }
            else if (txtFiltroSucursal.Text.IndexOf(',') > -1 ||
                     txtFiltroSucursal.Text.IndexOf('-') > -1 ||
                     txtFiltroEmpresa.Text.IndexOf(',') > -1 ||
                     txtFiltroEmpresa.Text.IndexOf('-') > -1 ||
                        txtFiltroCuenta.Text.IndexOf(',') > -1 ||
                        txtFiltroCuenta.Text.IndexOf('-') > -1
                     )
            {
                CajaAlerta.Mostrar("Para consultas por pantalla se debe indicar solo una Empresa, una Sucursal, una Cuenta de Inventario y un solo Articulo.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.SoloAceptar,
                                      (a, s) =>
                                      {
                                          _presentar = false;
                                          txtFiltroEmpresa.Foco(0);
                                      }
                                      );
                return;

            }
            // Each failed check above has already returned, so this block runs once all checks
            // pass.
            if (_presentar)
            {

                ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();
                string orden = string.Empty;
                string opcionSaltoEmpresa = string.Empty;
                string opcionSaltoSucursal = string.Empty;

                string rangoFechas = servicios.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, default(enumTipoImpresion));
                string rangoFechasImpr = servicios.ObtenerRangoFechas(DateTime.Now, DateTime.Now, default(enumTipoImpresion));

                string tituloPantalla = "CONSULTA ESPECIAL CENTROS ";

                // Uses the same layout as Imprimir through the _lineasPorEmpresa slot, then a
                // fixed "False" in the consultaLineas slot and no excluded-concept entry, for 31
                // slots in all.
                string[] parametrosSL = { tituloPantalla + rangoFechas, cfFechaDesde.Fecha.Value.ToShortDateString(),
                                    cfFechaHasta.Fecha.Value.ToShortDateString(),
                                    txtFiltroEmpresa.Text,
                                    txtFiltroSucursal.Text,
                                    txtFiltroCuenta.Text,
                                    txtFiltroLineas.Text[0], 
                                    txtFiltroLineas.Text[1], 
                                    txtFiltroArticulo.Text ,
                                    "",                        // PROVEEDOROGENERACION
                                    "" ,                       // SUCURSALESAGRUPAR
                                    "" ,                       // TIPOPOLIZAS
                                    "false" ,                  // GENERARKARDEXSINAFECTACION
                                    opcionSaltoEmpresa,         // SALTOEMPRESA
                                    opcionSaltoSucursal ,       // SALTOSUCURSAL
                                    opcionSaltoSucursal ,       // CENTROSDECOSTOTODOS
                                    "",                        // CENTROSDECOSTO
                                    "false"    ,               // DESGLOSADERIVADOS
                                    "false"    ,               // DESGLOSAEJERCICIOMES
                                    orden,                     // ORDEN
                                    _numeroDecimalesUsar.ToString(),         // NUMERODECIMALES
                                    "",                        // TODOSLOSSALDOS
                                    "" ,                       // SOLOREGISTROSPENDIENTESDEFECTURAR
                                    cboOrdenadoPrimeroPor.SelectedId.ToString(),           // ORDENADOPRIMEROPOR 1 = Línea - SubLínea... - Artículo //  2 = Categor´´ia - Artículo
                                    cboOrdenadoDespuesPor1.SelectedId.ToString(),           // ORDENADODESPUESPOR1   1 = Cuenta // 2 = Ninguno    
                                    cboOrdenadoDespuesPor2.SelectedId.ToString(),           // ORDENADODESPUESPOR2 1 = Empresa - Sucursal // 2 = Ninguno
                                    txtFiltroLineas.Text[2], 
                                    txtFiltroLineas.Text[3], 
                                    txtFiltroLineas.Text[4] ,
                                    _lineasPorEmpresa.ToString(),
                                    "False"
                                };



                PopupArticulosHistoricoCostoExistencia popup = new PopupArticulosHistoricoCostoExistencia(parametrosSL);

                // State is saved before the popup opens, rather than after a server reply as in
                // the printing paths.
                rptHistoricoMovimientosCostosExistencias datcon = (rptHistoricoMovimientosCostosExistencias)LayoutRoot_Fuente.DataContext;
                VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(datcon), _nombreArchivoUltimosTecleados);

                popup.Show();
            }
        }

        /// <summary>
        /// Rebuilds the typed article value with the key mask through
        /// ServiciosArticulo.ArmarClaveFromMascara. txtFiltroArticulo.Valor must be non-null for
        /// the ToString call.
        /// </summary>
        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        #region Libro Inventarios
        /// <summary>
        /// Kardex report by supplier: a 28-slot array posted to
        /// GenerarImpresiondeKardexEspecialporProveedorCompra. The detalle and mostrarProveedor
        /// flags travel as "True" or "False" in slots 24 and 25, followed by the three sort ids.
        /// </summary>
        private void ImprimirKardexEspecialProveedor(bool detalle, bool mostrarProveedor)
        {
            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();

            string tituloPantalla = "CONSULTA ESPECIAL CENTROS";
            string partidasNI_MIYON = string.Empty;
            string sucursalesagrupar = string.Empty;
            string tipopolizas = string.Empty;
            string rangoFechas = servicios.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, default(enumTipoImpresion));
            string rangoFechasImpr = servicios.ObtenerRangoFechas(DateTime.Now, DateTime.Now, default(enumTipoImpresion));
            // Dates here use the yyyyMMdd format, eight zero-padded digits, and only line entries
            // 0 and 1 are sent. The slots labelled SALTOEMPRESA through CENTROSDECOSTOTODOS, and
            // ORDEN, receive local strings that hold empty text.
            string[] parametrosSL = { tituloPantalla + rangoFechas, cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"),
                                    cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"),
                                    txtFiltroEmpresa.Text,
                                    txtFiltroSucursal.Text,
                                    txtFiltroCuenta.Text,
                                    txtFiltroLineas.Text[0], 
                                    txtFiltroLineas.Text[1], 
                                    txtFiltroArticulo.Text ,
                                    "",                        // PROVEEDOROGENERACION
                                    "" ,                       // SUCURSALESAGRUPAR
                                    "" ,                       // TIPOPOLIZAS
                                    "false" ,                  // GENERARKARDEXSINAFECTACION
                                    sucursalesagrupar ,        // SALTOEMPRESA
                                    tipopolizas ,              // SALTOSUCURSAL
                                    tipopolizas ,              // CENTROSDECOSTOTODOS
                                    "",                        // CENTROSDECOSTO
                                    "false"    ,               // DESGLOSADERIVADOS
                                    "false"    ,               // DESGLOSAEJERCICIOMES
                                    partidasNI_MIYON,          // ORDEN
                                    _numeroDecimalesUsar.ToString(),         // NUMERODECIMALES
                                    "",                        // TODOSLOSSALDOS
                                    "" ,                       // SOLOREGISTROSPENDIENTESDEFECTURAR
                                    detalle.ToString()    ,               // OPCIONESADICIONALES1  False = oculta el detalle
                                    mostrarProveedor.ToString()     ,     // Opcional 2
                                    cboOrdenadoPrimeroPor.SelectedId.ToString(),           // ORDENADOPRIMEROPOR 1 = Línea - SubLínea... - Artículo //  2 = Categor´´ia - Artículo
                                    cboOrdenadoDespuesPor1.SelectedId.ToString(),           // ORDENADODESPUESPOR1   1 = Cuenta // 2 = Ninguno    
                                    cboOrdenadoDespuesPor2.SelectedId.ToString()           // ORDENADODESPUESPOR2 1 = Empresa - Sucursal // 2 = Ninguno
                                };


            busy_ConsultasEspecialesProduccion.IsBusy = true;
            AjaxRequest wsImpr = new AjaxRequest();
            wsImpr.Uri = "Inventarios/GenerarImpresiondeKardexEspecialporProveedorCompra";
            wsImpr.Params = new Dictionary<string, object>() { { "parametrosSL", parametrosSL } };
            // Same reply handling as Imprimir, except that LineasFiltro is not refreshed before
            // the state is saved.
            wsImpr.AjaxResponse += (s, a) => 
            {
                busy_ConsultasEspecialesProduccion.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
                rptHistoricoMovimientosCostosExistencias datcon = (rptHistoricoMovimientosCostosExistencias)LayoutRoot_Fuente.DataContext;
                VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(datcon), _nombreArchivoUltimosTecleados);
            };
            wsImpr.Request();
        }
        /// <summary>
        /// Two-step request chain over the selected date range. The first call fetches sales from
        /// the interface. A reply without "success:" is split on '~': its first part goes as
        /// listaFolios to MarcarVentasenInterfazProcesadas, and its second part, when non-empty, is
        /// listed as codes without a link reference. A reply containing "success:" is shown as it
        /// is.
        /// </summary>
        private void ActivarBusquedayCargadeVentasDesdeInterfaz()
        {
            busy_ConsultasEspecialesProduccion.IsBusy = true;
            // The catch covers errors raised while building and sending the first request, and
            // logs them under "Principal.cs".
            try
            {
                AjaxRequest wsVerifica = new AjaxRequest();
                wsVerifica.Uri = "Inventarios/ObtenerVentasDesdeInterfazParaProcesarSalidas";
                wsVerifica.Params = new Dictionary<string, object>() { { "fechaInicial", cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") }, { "fechaFinal", cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") } };

                wsVerifica.AjaxResponse = (ss, aa) =>
                {
                    busy_ConsultasEspecialesProduccion.IsBusy = false;
                    if (aa.Result.IndexOf("success:") < 0)
                    {
                        string[] result = aa.Result.Split('~');
                        // Split always returns at least one element, so the marking request is
                        // sent whenever this branch runs, even when the first part is empty; its
                        // reply text is appended to a confirmation alert.
                        if (result.Length >= 1)
                        {
                            string data = result.GetValue(0).ToString();
                            AjaxRequest wsMarcar = new AjaxRequest();
                            wsMarcar.Uri = "Inventarios/MarcarVentasenInterfazProcesadas";
                            wsMarcar.Params = new Dictionary<string, object>() { { "listaFolios", data } };
                            wsMarcar.AjaxResponse = (sss, aaa) =>
                            {
                                string data1 = aaa.Result;
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Registros Procesados Correctamente : " + data1,
                                                                                        VelleLio.Silverlight.Controls.enumTipoAlerta.Informativa,
                                                                                        VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar);
                            };
                            wsMarcar.Request();
                        }

                        // The second part is optional: a reply with no '~' yields a single element
                        // and skips this alert.
                        if (result.Length >= 2)
                        {
                            string data = result.GetValue(1).ToString();
                            if (!string.IsNullOrEmpty(data))
                            {
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Codigos que no tienen referencia de enlace : \n" + data,
                                                                                       VelleLio.Silverlight.Controls.enumTipoAlerta.Informativa,
                                                                                       VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar);

                            }
                        }
                        busy_ConsultasEspecialesProduccion.IsBusy = false;
                        return;
                    }
                    busy_ConsultasEspecialesProduccion.IsBusy = false;
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(aa.Result,
                                                                            VelleLio.Silverlight.Controls.enumTipoAlerta.Informativa,
                                                                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar);
                };
                wsVerifica.Request();

            }
            catch
            {
                busy_ConsultasEspecialesProduccion.IsBusy = false;
                App.LogError("Error al Cargar ventas desde Interfaz", "Principal.cs");
            }
        }

        /// <summary>
        /// Posts a single-space parametros value to ProcesarComprasyVentasNoProcesadas. A reply
        /// containing "success:" is shown in an alert, and any other reply only lowers the busy
        /// indicator.
        /// </summary>
        private void ObtenerVentasyComprasNoProcesadasParaInventario()
        {
            busy_ConsultasEspecialesProduccion.IsBusy = true;
            try
            {
                AjaxRequest wsVerifica = new AjaxRequest();
                wsVerifica.Uri = "Inventarios/ProcesarComprasyVentasNoProcesadas";
                wsVerifica.Params = new Dictionary<string, object>() { { "parametros", " " } };
                wsVerifica.AjaxResponse = (ss, aa) =>
                {
                    busy_ConsultasEspecialesProduccion.IsBusy = false;
                    if (aa.Result.IndexOf("success:") < 0)
                    {
                        busy_ConsultasEspecialesProduccion.IsBusy = false;
                        return;
                    }
                    busy_ConsultasEspecialesProduccion.IsBusy = false;
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(aa.Result,
                                                                            VelleLio.Silverlight.Controls.enumTipoAlerta.Informativa,
                                                                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar);
                };
                wsVerifica.Request();
            }
            catch
            {
                busy_ConsultasEspecialesProduccion.IsBusy = false;
                App.LogError("Error al Cargar ventas desde Interfaz", "Principal.cs");
            }
        }

        /// <summary>
        /// Sends a fixed parameter array whose last slot is the end date as yyyyMMdd; reply
        /// handling matches ObtenerVentasyComprasNoProcesadasParaInventario.
        /// </summary>
        private void ObtenerSaldo()
        {
            busy_ConsultasEspecialesProduccion.IsBusy = true;
            string[] parametrosSL = { "1", "1", "16", "119910", "6", 
                                          cfFechaHasta.Fecha.Value.ToString("yyyyMMdd")
                                    };
            try
            {
                AjaxRequest wsVerifica = new AjaxRequest();
                wsVerifica.Uri = "Inventarios/ObtenerSaldoPorSurtirArticuloPorSeriefolioFactura";
                wsVerifica.Params = new Dictionary<string, object>() { { "parametros", parametrosSL } };
                wsVerifica.AjaxResponse = (ss, aa) =>
                {
                    busy_ConsultasEspecialesProduccion.IsBusy = false;
                    if (aa.Result.IndexOf("success:") < 0)
                    {
                        busy_ConsultasEspecialesProduccion.IsBusy = false;
                        return;
                    }
                    busy_ConsultasEspecialesProduccion.IsBusy = false;
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(aa.Result,
                                                                            VelleLio.Silverlight.Controls.enumTipoAlerta.Informativa,
                                                                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar);
                };
                wsVerifica.Request();
            }
            catch
            {
                busy_ConsultasEspecialesProduccion.IsBusy = false;
                App.LogError("Error al Cargar ventas desde Interfaz", "Principal.cs");
            }
        }

        /// <summary>
        /// Sends two fixed ids to TrasferirMovimientos; only a reply containing "success:" produces
        /// an alert.
        /// </summary>
        private void TrasferirMovimientos()
        {
            busy_ConsultasEspecialesProduccion.IsBusy = true;
            string[] parametrosSL = { "123590", "123588" };
            try
            {
                AjaxRequest wsVerifica = new AjaxRequest();
                wsVerifica.Uri = "Inventarios/TrasferirMovimientos";
                wsVerifica.Params = new Dictionary<string, object>() { { "parametrosSL", parametrosSL } };
                wsVerifica.AjaxResponse = (ss, aa) =>
                {
                    busy_ConsultasEspecialesProduccion.IsBusy = false;
                    if (aa.Result.IndexOf("success:") < 0)
                    {
                        busy_ConsultasEspecialesProduccion.IsBusy = false;
                        return;
                    }
                    busy_ConsultasEspecialesProduccion.IsBusy = false;
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(aa.Result,
                                                                            VelleLio.Silverlight.Controls.enumTipoAlerta.Informativa,
                                                                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar);
                };
                wsVerifica.Request();
            }
            catch
            {
                busy_ConsultasEspecialesProduccion.IsBusy = false;
                App.LogError("Error al Cargar ventas desde Interfaz", "Principal.cs");
            }
        }

        /// <summary>
        /// Posts an empty parametrosSL to ObtenerVentasPorEmpresaSucursalF, with the same reply
        /// handling as the methods above.
        /// </summary>
        private void ObtenerVentasPorEmpresaSucursalF()
        {
            busy_ConsultasEspecialesProduccion.IsBusy = true;
            try
            {
                AjaxRequest wsVerifica = new AjaxRequest();
                wsVerifica.Uri = "Inventarios/ObtenerVentasPorEmpresaSucursalF";
                wsVerifica.Params = new Dictionary<string, object>() { { "parametrosSL", "" } };
                wsVerifica.AjaxResponse = (ss, aa) =>
                {
                    busy_ConsultasEspecialesProduccion.IsBusy = false;
                    if (aa.Result.IndexOf("success:") < 0)
                    {
                        busy_ConsultasEspecialesProduccion.IsBusy = false;
                        return;
                    }
                    busy_ConsultasEspecialesProduccion.IsBusy = false;
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(aa.Result,
                                                                            VelleLio.Silverlight.Controls.enumTipoAlerta.Informativa,
                                                                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar);
                };
                wsVerifica.Request();
            }
            catch
            {
                busy_ConsultasEspecialesProduccion.IsBusy = false;
                App.LogError("Error al Cargar ventas desde Interfaz", "Principal.cs");
            }
        }

        /// <summary>
        /// Excel export: both empresa and sucursal are required. The filters travel as
        /// Base64-encoded JSON of a ConsultasEspecialesProduccionUI, and the reply's message, when
        /// present, is opened in a browser window.
        /// </summary>
        private void btnExportarXlsCENTROS_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            if (string.IsNullOrEmpty(txtFiltroEmpresa.Text) || string.IsNullOrEmpty(txtFiltroSucursal.Text) )  
            {
                CajaAlerta.Mostrar("Se debe indicar la clave de Empresa y Sucursal a considerar, por ejemplo: (1 SOLVERA, 1 CDMX, etc ) ", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.SoloAceptar);
                txtFiltroEmpresa.Foco(100);
                return;
            }

            string filtros = string.Empty;
            string textoFiltros = string.Empty;

            IList<object> controlesConFiltro = new List<object>();
            controlesConFiltro.Add(txtFiltroLineas);

            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();
            // The filter text is built under the key "CostoVentasAcumulado" from the line control,
            // then every lowercase "where" in it is replaced by a space.
            servicios.ObtenerFiltros(out filtros, out textoFiltros, "CostoVentasAcumulado", "", "", controlesConFiltro, true);
            filtros = filtros.Replace("where", " ");

            txtFiltroLineas.ObtenerProyecciones();
            string tituloPantalla = txtNombreReporte.Text.ToUpper();

            // Converting through the short-date string drops the time of day before the title's
            // date range is computed.
            DateTime fechaDesde = Convert.ToDateTime(cfFechaDesde.Fecha.Value.ToShortDateString());
            DateTime fechaHasta = Convert.ToDateTime(cfFechaHasta.Fecha.Value.ToShortDateString());
            string rangoFechas = servicios.ObtenerRangoFechas(fechaDesde, fechaHasta, default(enumTipoImpresion));
            string rangoFechasImpr = servicios.ObtenerRangoFechas(DateTime.Now, DateTime.Now, default(enumTipoImpresion));
            // Joins the five line entries with a '~' after each one. When all are empty the result
            // is exactly "~~~~~" and is reset to ""; with only entry 0 set to "A" it stays
            // "A~~~~~".
            string lineas = txtFiltroLineas.Text[0] + "~" +
                                  txtFiltroLineas.Text[1] + "~" +
                                  txtFiltroLineas.Text[2] + "~" +
                                  txtFiltroLineas.Text[3] + "~" +
                                  txtFiltroLineas.Text[4] + "~";
            if (lineas.Trim() == "~~~~~") {
                lineas = "";
            }

            // The payload carries the title with its date range, both dates as yyyyMMdd, and the
            // empresa, sucursal, cuenta and artículo texts; property names are used as they stand.
            ConsultasEspecialesProduccionUI clase = new ConsultasEspecialesProduccionUI();

            clase.NombreReporte = tituloPantalla + rangoFechas;
            clase.FehcaInicio = cfFechaDesde.Fecha.Value.ToString("yyyyMMdd");
            clase.FehcaFin = cfFechaHasta.Fecha.Value.ToString("yyyyMMdd");
            clase.Empresa = txtFiltroEmpresa.Text;

            clase.Sucursal = txtFiltroSucursal.Text;
            clase.CuentaInventario = txtFiltroCuenta.Text;
            clase.Articulo = txtFiltroArticulo.Text;

            string enviar = JsonManager.ConvertObjectToJSON(clase);
            // Base64 is applied to the JSON text, and the server receives only this string, under
            // parametrosSL.
            enviar = Security.Base64Encode(enviar);

            AjaxRequest wsImpr = new AjaxRequest();
            busy_ConsultasEspecialesProduccion.IsBusy = true;
            wsImpr.Uri = "Inventarios/GenerarArchivoExceldeConsultaCENTROS";
            wsImpr.Params = new Dictionary<string, object>() { { "parametrosSL", enviar } };
            wsImpr.AjaxResponse += (s, a) =>
            {
                busy_ConsultasEspecialesProduccion.IsBusy = false;
                // The reply is parsed as ServerResult. A non-empty message is passed to
                // window.open as the address, in a window named "ImpresionComprobante", while an
                // empty one shows "No se generó el archivo."; the form state is saved in both
                // cases.
                ServerResult ser = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (!string.IsNullOrEmpty(ser.message))
                {
                    System.Windows.Browser.HtmlPage.Window.Invoke("open", ser.message, "ImpresionComprobante", "left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0");
                }
                else
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No se generó el archivo.",
                                                                            VelleLio.Silverlight.Controls.enumTipoAlerta.Informativa,
                                                                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar);
                }

                rptHistoricoMovimientosCostosExistencias datcon = (rptHistoricoMovimientosCostosExistencias)LayoutRoot_Fuente.DataContext;
                VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(datcon), _nombreArchivoUltimosTecleados);
            };
            wsImpr.Request();

        }

        #endregion

        #endregion
    }
}
