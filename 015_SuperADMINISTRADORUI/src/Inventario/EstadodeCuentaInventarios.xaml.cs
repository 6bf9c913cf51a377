/*
 * Shows, for one inventory item in a chosen company, branch and inventory account, its monthly
 * totals for the year, its kardex movements month by month and, under PEPS costing, its open
 * entries. The page can also export, print and step through items. Handlers are wired once on
 * Loaded. The request manager's FormComplete then picks the connection's company and branch,
 * today's date and the first account, reads permissions and fetches the items with movements.
 * Choosing an item runs BuscarArticuloServicio, CargarTipoCosteo and CargarAcumulados. The monthly
 * totals response then loads the kardex for the selected month tab and, for PEPS, the entries
 * summary.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class EstadodeCuentaInventarios : PaginaBase
    {
        #region Propiedades

        /// <summary>
        /// Looks up the enclosing Home.Principal through AdministradorPersistencia on every read.
        /// It is used to open other screens by title and to read the company, branch and user of
        /// the current connection.
        /// </summary>
        private Home.Principal Principal
        {
            get
            {
                Home.Principal vm = (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, "");
                return vm;

            }
        }

        /// <summary>
        /// Looks up the enclosing PaginaBase on every access. The button bar, help page, title,
        /// record counter and print event all come from this object.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Shortcut to the enclosing page's button bar, resolved through PaginaBase each time it is
        /// read.
        /// </summary>
        private BarraBotones Barra
        {
            get { return PaginaBase.ObtenerBarraBotones(); }
        }

        #endregion

        #region Variables
        /// <summary>
        /// Costing type of the selected account, set asynchronously by CargarTipoCosteo.
        /// CargarAcumulados and CargarExistenciaSegunTipoCosteo load the entries summary only when
        /// this value is PEPS.
        /// </summary>
        private Core.Enumeraciones.enumTipoCosteoArticulo tipoCosteo;
        /// <summary>
        /// Set to true by Navegar and back to false when an item or account is picked directly.
        /// </summary>
        private bool _esNavegacion = false;
        /// <summary>
        /// Filled from the first field of the permission response. BuscarIdComprobante refuses to
        /// look up or print a voucher while this is false.
        /// </summary>
        private bool _tienePermiso = false;
        /// <summary>
        /// Filled from the fourth field of the permission response and copied into chkConsolidado.
        /// The checkbox value is sent when the list of items to navigate is requested.
        /// </summary>
        private bool _consolidado = false;
        /// <summary>
        /// Guards the Loaded wiring so that a repeated Loaded event does not attach every handler a
        /// second time.
        /// </summary>
        private bool _cargo = false;
        /// <summary>
        /// Set when the next-field key is pressed in the item box.
        /// </summary>
        private bool _CliPro = false;
        /// <summary>
        /// Id of the item whose statement is shown. It is passed to printing and reloads, and is
        /// reset to zero when a lookup finds nothing or the navigation list is empty.
        /// </summary>
        private long _idArticuloActual = 0;

        // Para guardar los acumulados
        private ListaAcumuladoMensualCXC _listaAcumulados = new ListaAcumuladoMensualCXC();

        // Para guardar la lista de articulos a navegar (HACIA atras, adelante, ultimo, primero)
        private SuperADMINISTRADOR.UI.Core.ListaArticuloServicio _listaArticulosNavegar = new ListaArticuloServicio();

        // Posicion del articulo en el arreglo de articulos a navegar
        private int _posicionActual = 0;

        /// <summary>
        /// Key capture mask, fetched asynchronously on first load. Until that response arrives it
        /// stays empty, and ArmarClaveFromMascara receives the empty mask.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty; 
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Only sets control defaults and subscribes to Loaded; every other event subscription
        /// happens in the Loaded handler.
        /// </summary>
        public EstadodeCuentaInventarios()
        {
            this.InitializeComponent();

            //Para cargar el grid de kardex una vez abierta la consulta y que el filtro funcione correctamente
            grdKardex.FuenteDatos = new Core.ListaArticuloCosteo();
            // Tells the account combo which entity to list.
            cboCuenta.NombreEntidad = "CuentaInventario";
            this.txtFiltroArticulo.Etiqueta = "Artículo/Servicio";

            // The handler below does all the wiring, so handlers are attached only after the page
            // has loaded.
            Loaded += new RoutedEventHandler(EstadodeCuentaInventarios_Loaded);
            this.MostrarBotonImprimir = false;
        }
        #endregion

        #region Loaded
        /// <summary>
        /// Runs on every Loaded event. Only the first run wires controls, hides buttons and
        /// subscribes to FormComplete, because _cargo is set at the end.
        /// </summary>
        private void EstadodeCuentaInventarios_Loaded(object sender, RoutedEventArgs e)
        {
            // Reapplies the consolidated flag in case the permission response arrived before this
            // Loaded event.
            if (_consolidado)
            {
                chkConsolidado.IsChecked = _consolidado;
            }
            if (!_cargo)
            {
                PaginaBase.AyudaPagina = "Ayuda04-05Inventarios-Estado-Cuenta.htm";
                this.MostrarBotonImprimir = false;
                base.EsCatalogo = false;

                // Row clicks on the monthly totals grid open that month's kardex through
                // grdAcumulados_RenglonClic.
                grdAcumulados.RenglonClic += new EventHandler(grdAcumulados_RenglonClic);


                // Tells each grid which entity and list types it holds so it can edit and filter
                // rows of that shape.
                grdAcumulados.TipoEntidadCaptura = typeof(Core.AcumuladoMensualCXC);
                grdAcumulados.TipoEntidadCapturaLista = typeof(Core.ListaAcumuladoMensualCXC);
                grdAcumulados.ImagenCeldaClic += new EventHandler(grdAcumulados_ImagenCeldaClic);

                // Changing the month tab reloads the kardex for that month. Changing the main tab
                // only updates the export tooltip.
                tcKardex.SelectionChanged += new SelectionChangedEventHandler(tcKardex_SelectionChanged);

                tcEstadodeCuentaInventarios.SelectionChanged += new SelectionChangedEventHandler(tcEstadodeCuentaInventarios_SelectionChanged);

                grdKardex.TipoEntidadCaptura = typeof(Core.Auxiliar);
                grdKardex.TipoEntidadCapturaLista = typeof(Core.ListaArticuloCosteo);
                grdKardex.ImagenCeldaClic += new EventHandler(grdKardex_ImagenCeldaClic);

                grdResumen.TipoEntidadCaptura = typeof(Core.ResumenVencimiento);
                grdResumen.TipoEntidadCapturaLista = typeof(Core.ListaResumenVencimiento);

                // Marks the press as handled so it does not bubble to parent elements. The action
                // itself runs on button-up.
                btnEnviar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                btnEnviar.MouseLeftButtonUp += new MouseButtonEventHandler(btnEnviar_MouseLeftButtonUp);

                btnExportar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                btnExportar.MouseLeftButtonUp += new MouseButtonEventHandler(btnExportar_MouseLeftButtonUp);


                // Each combo hyperlink opens the related catalog screen through Principal, using
                // the screen title as its key.
                cboEmpresas.Hipervinculo_onClick += (s, a) =>
                {
                    Principal.AbrirPantalla("Empresas");
                };
                cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);

                cboSucursales.Hipervinculo_onClick += (s, a) =>
                {
                    Principal.AbrirPantalla("Sucursales");
                };
                // Choosing a branch only moves focus to the account combo; nothing is reloaded
                // here.
                cboSucursales.ElementoSeleccionado += (s, a) =>
                {
                    cboCuenta.Foco();
                };

                cboCuenta.Hipervinculo_onClick += (s, a) =>
                {
                    Principal.AbrirPantalla("Cuentas de Inventarios");

                };

                txtFiltroArticulo.Hipervinculo_onClick += (s, a) =>
                {
                    Principal.AbrirPantalla("Artículos/Servicios");
                };

                // Asynchronous request; its callback's sender carries the mask text that later
                // rebuilds typed item keys.
                Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
                {
                    _mascaraCapturaClave = send.ToString();
                });

                // Hides the editing buttons, because this page only queries data. Configuration,
                // printing and record navigation stay active.
                BarraBotones b = PaginaBase.ObtenerBarraBotones();
                b.MostrarBoton(enumTipoBoton.Solo_Archivo, false);
                b.MostrarBoton(enumTipoBoton.Solo_Cancelar, false);
                b.MostrarBoton(enumTipoBoton.Solo_Nuevo, false);
                b.MostrarBoton(enumTipoBoton.Solo_Exportar, false);
                b.MostrarBoton(enumTipoBoton.Solo_Guardar, false);
                b.MostrarBoton(enumTipoBoton.Solo_Send, false);
                b.MostrarBoton(enumTipoBoton.Solo_Eliminar, false);
                b.MostrarBoton(enumTipoBoton.Solo_Buscar, false);
                b.btnConfiguracion_onClick += new EventHandler(barra_btnConfiguracion_onClick);
                this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                // The button bar reports first, previous, next or last through the sender, which
                // barra_Navegacion casts to enumTipoBusquedaEntidad.
                b.Navegacion += new EventHandler(barra_Navegacion);

                

                // FormComplete starts the initial load chain. Since it is subscribed here, that
                // chain runs only after the first Loaded event.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                // Date keys can refresh the statement for a new cut date, and item box keys drive
                // both the search popup and direct key entry.
                txtFecha.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(txtFecha_ctrlFecha_KeyDown);

                txtFiltroArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFiltroArticulo_CajaTexto_KeyDown);

                cboCuenta.ElementoSeleccionado += new EventHandler(cboCuenta_ElementoSeleccionado);

                PaginaBase.Titulo = "Consulta y/o Impresión";
            }
            _cargo = true;
        }
        #endregion

        #region Exportando Grids
        /// <summary>
        /// The main tab index picks which grid to export and its title; tab 3 exports nothing. On
        /// the kardex tab, month tab index 2 becomes month 3, so the title names that month.
        /// </summary>
        private void btnExportar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            switch (tcEstadodeCuentaInventarios.SelectedIndex)
            {
                case 0:
                    grdAcumulados.Exportar("Acumulados Mensuales del Artículo " + txtFiltroArticulo.Text);
                    break;
                case 1:
                    string MesNombre = Tools.ObtenerMesNombre(tcKardex.SelectedIndex + 1, false);
                    grdKardex.Exportar(string.Format("{0} del mes de {1} del {2} {3}", "Auxiliares", MesNombre, "Artículo", txtFiltroArticulo.Text));
                    break;
                case 2:
                    grdResumen.Exportar("Resumen de Entradas Vigentes del Artículo " + txtFiltroArticulo.Text);
                    break;
                case 3:
                    break;
            }
        }

        /// <summary>
        /// Keeps the export button tooltip in step with the main tab. Tab 3 has no case, so the
        /// previous tooltip stays.
        /// </summary>
        private void tcEstadodeCuentaInventarios_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (tcEstadodeCuentaInventarios.SelectedIndex)
            {
                case 0:
                    ToolTipService.SetToolTip(btnExportar, "Exportar Acumulados Mensuales a Excel");
                    break;
                case 1:
                    string MesNombre = Tools.ObtenerMesNombre(tcKardex.SelectedIndex + 1, false);
                    ToolTipService.SetToolTip(btnExportar, string.Format("Exportar Auxiliares del mes de {0} a Excel", MesNombre));
                    break;
                case 2:
                    ToolTipService.SetToolTip(btnExportar, "Exportar Resumen de Vencimientos a Excel");
                    break;
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// The grid passes an int code as sender, and only code 2 opens the month.
        /// IndiceSeleccionado is used as the 1-based row that VerAuxiliarDesdeAcumulado expects.
        /// </summary>
        private void grdAcumulados_RenglonClic(object sender, EventArgs e)
        {
            int a = (int)sender;
            if (a == 2)
            {
                int fila = grdAcumulados.IndiceSeleccionado;
                VerAuxiliarDesdeAcumulado(fila);
            }
        }

        /// <summary>
        /// The configuration popup is opened for the company and branch currently selected.
        /// </summary>
        private void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            PopupConfiguraciónEstadodeCuentaInventarios p = new PopupConfiguraciónEstadodeCuentaInventarios(cboEmpresas.SelectedId, cboSucursales.SelectedId);
            p.Show();
        }

        /// <summary>
        /// Printing only applies to the kardex tab and needs an item key in the filter box. The
        /// popup receives report kind 1, the current item id, account, cut date, company, branch
        /// and the consolidated flag.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionEstadodeCuentaInventarios p;

            if (tcEstadodeCuentaInventarios.SelectedIndex == 1)
            {
                if (txtFiltroArticulo.Text == "")
                {
                    CajaAlerta.Mostrar("Debe Seleccionar un Artículo.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones._Aceptar, (aa, ss) => txtFiltroArticulo.Foco());
                    return;
                }

                p = new PopupImpresionEstadodeCuentaInventarios(1, this._idArticuloActual, cboCuenta.SelectedId, txtFecha.Fecha.Value, cboEmpresas.SelectedId, cboSucursales.SelectedId, chkConsolidado.IsChecked, null, null);
                p.Show();
            }
            else
            {
                // From any other tab the user gets a warning, and accepting it switches to the
                // kardex tab.
                CajaAlerta.Mostrar("La Impresion es solo para la seccion de Kardex, para los Acumulados solo se Exporta a Excel", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones._Aceptar, (aa, ss) => tcEstadodeCuentaInventarios.SelectedIndex = 1);
            }
        }

        /// <summary>
        /// Builds a kardex report for the month of the first row in the kardex grid and opens the
        /// report viewer when the server responds.
        /// </summary>
        private void PrepararImpresionNueva()
        {
            string mensaje = string.Empty;
            string rutaAplicacion = string.Empty;

            DateTime fechaInicial = DateTime.Now, fechaFinal = DateTime.Now;
            int idEmpresa = 0, idSucursal = 0, idCuentaInventario = 0; 
            long idArticulo = 0;

            // Company, branch, account, item and date are all read from the first kardex row, so
            // every row is assumed to share them.
            if (((ListaArticuloCosteo)grdKardex.ObtenerListaDatos()).Count > 0)
            {
                idEmpresa = ((ListaArticuloCosteo)grdKardex.ObtenerListaDatos())[0].IdEmpresa.Id;
                idSucursal = ((ListaArticuloCosteo)grdKardex.ObtenerListaDatos())[0].IdSucursal.Id;
                idCuentaInventario = ((ListaArticuloCosteo)grdKardex.ObtenerListaDatos())[0].IdCuentaInventario.Id;
                idArticulo = ((ListaArticuloCosteo)grdKardex.ObtenerListaDatos())[0].Articulo.Id;

                ViewModels.ServiciosImpresionGenerica servicioImpresionGenerica = new ServiciosImpresionGenerica();
                
                fechaInicial = ((ListaArticuloCosteo)grdKardex.ObtenerListaDatos())[0].Fecha;
                // Turns the row's date into the first and last day of its month. For a row dated
                // in April this gives days 1 and 30 of that April. The strings are built in
                // day/month/year order and parsed with Convert.ToDateTime under the current
                // culture.
                fechaInicial = Convert.ToDateTime("01/" + fechaInicial.Month.ToString().PadLeft(2, '0') + "/" + fechaInicial.Year.ToString().PadLeft(4, '0'));
                fechaFinal = Convert.ToDateTime(DateTime.DaysInMonth(fechaInicial.Year, fechaInicial.Month).ToString().PadLeft(2, '0') + "/" + fechaInicial.Month.ToString().PadLeft(2, '0') + "/" + fechaInicial.Year.ToString().PadLeft(4, '0'));
                string rango = servicioImpresionGenerica.ObtenerRangoFechas(fechaInicial, fechaFinal);

                string reporteKardex = "KARDEX " + rango;
                

                // The server reads this array by position, so its order and length must stay as
                // they are. Only the title, the two dates and the four ids vary from call to call.
                string[] parametrosSL = { reporteKardex, fechaInicial.ToShortDateString(), fechaFinal.ToShortDateString(), idEmpresa.ToString(), idSucursal.ToString(), idCuentaInventario.ToString(), "", "", idArticulo.ToString(), "", "", "", "false", "false", "false", "false", "", "true", "false", "false", "2", "False", "1", "1", "1", "", "", "", "", "False" };


                // The busy indicator is cleared only in the response, which then opens the report
                // viewer.
                busy_estado_cuenta.IsBusy = true;
                new AjaxRequest()
                {
                    Uri = "Inventarios/GenerarImpresiondeMovimientosdeInventarioconCosteos",
                    Params = new Dictionary<string, object>
                    {
                        { "parametrosSL", parametrosSL }
                    },
                    AjaxResponse = (s, a) =>
                    {
                        busy_estado_cuenta.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                    }
                }.Request();
            }
            else
            {
                // An empty kardex grid means there is nothing to report, so no request is sent.
                CajaAlerta.Mostrar("No hay registros en el Periodo indicado, no se genera reporte", enumTipoAlerta.Advertencia);                
            }
        }

        private void barra_Navegacion(object sender, EventArgs e)
        {
            // The button bar passes the navigation direction as the event sender.
            enumTipoBusquedaEntidad tb = (enumTipoBusquedaEntidad)sender;
            Navegar(tb);
        }

        /// <summary>
        /// Enter, Tab and Down confirm the date field; other keys are ignored here.
        /// </summary>
        private void txtFecha_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Enter) || e.Key.Equals(Key.Tab) || e.Key.Equals(Key.Down))
            {
                // The statement is reloaded only when the date text differs from the previous
                // value. Otherwise focus goes to the first row of the monthly totals grid.
                if (txtFecha.ValorAnterior.ToString() != txtFecha.Text)
                {
                    ObtenerEstadoDeCuentaGeneral(cboEmpresas.SelectedId, cboSucursales.SelectedId, this._idArticuloActual, cboCuenta.SelectedId, txtFecha.Fecha, false, null, true);
                }
                else
                {
                    grdAcumulados.Foco(100);
                    

                    // Row numbers passed to SeleccionarRenglon are 1-based here, so 1 is the first
                    // month.
                    grdAcumulados.SeleccionarRenglon(1, false, false, false, false, true);
                }

            }
        }

        /// <summary>
        /// A new account changes which items have movements, so the navigation list is reloaded and
        /// its first item selected.
        /// </summary>
        void cboCuenta_ElementoSeleccionado(object sender, EventArgs e)
        {
            _esNavegacion = false;
            busy_estado_cuenta.IsBusy = true;
            ObtenerArticulosNavegar(true);
        }


        /// <summary>
        /// Handles both the search popup and direct key entry for the item. The search callback
        /// receives the chosen item as its sender. A next-field key instead rebuilds the typed key
        /// from the mask and looks the item up on the server.
        /// </summary>
        private void txtFiltroArticulo_CajaTexto_KeyDown(object a, KeyEventArgs e)
        {
            string mensajeClaveInvalida = string.Format("Debe de indicar una clave de Artículo válida.");

            ServiciosBusquedaGenerica busqueda = new ServiciosBusquedaGenerica();
            // When an item is picked in the search, its Id and Nombre are read by property name.
            // The costing type and statement are then loaded for it, and focus moves to the date.
            busqueda.FiltrarBusqueda(e.Key, typeof(ArticuloServicio), txtFiltroArticulo, false, new EventHandler((s, args) =>
            {
                if (!string.IsNullOrEmpty(txtFiltroArticulo.Valor.ToString()))
                {
                    _idArticuloActual = int.Parse(Tools.ObtenerValorPropiedad("Id", s).ToString());
                    string nombreArticulo = Tools.ObtenerValorPropiedad("Nombre", s).ToString();
                    lblNombreArticulo.Text = nombreArticulo;
                    _esNavegacion = false;
                    CargarTipoCosteo(cboCuenta.SelectedId);
                    ObtenerEstadoDeCuentaGeneral(cboEmpresas.SelectedId, cboSucursales.SelectedId, _idArticuloActual, cboCuenta.SelectedId, txtFecha.Fecha, false, null, false);

                    txtFecha.Foco(10);
                }
            }),
            "Clave");

           
            // Navigation is cancelled and the lookup deferred by 300 ms through a one-shot timer.
            // The other handlers for this key therefore run first, and the key is read afterwards.
            if (Tools.teclaNavegacionSiguiente(e))
            {
                _CliPro = true;
                _esNavegacion = false;
                txtFiltroArticulo.CancelarNavegacion = true;
                int retardo = 300;
                EventHandler EventoForzado = (x, xx) =>
                {
                    // The value is normalized with the capture mask. An empty result is treated as
                    // an invalid key and focus returns to the box.
                    txtFiltroArticulo.Text = Servicios.ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString() , _mascaraCapturaClave);
                    if (!string.IsNullOrEmpty(txtFiltroArticulo.Text))
                    {
                        EventHandler brincoCampo = (q, w) =>
                        {
                            txtFecha.Foco();
                        };

                        // The found item's statement is loaded by BuscarArticuloServicio, which
                        // also moves focus to the date.
                        BuscarArticuloServicio(false, false, brincoCampo);
                        
                    }
                    else
                    {
                        CajaAlerta.Mostrar(mensajeClaveInvalida, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones._Aceptar, (ss, aa) => txtFiltroArticulo.Foco());
                    }
                };

                Tools.TimerUnaSolaVez(retardo, EventoForzado);

            }
        }

        /// <summary>
        /// Initial load chain, run one step per response. The connection's company is selected and
        /// its branches reloaded. The branch callback then sets the connection's branch, today's
        /// date and the first account, reads permissions and finally fetches the items to navigate.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_estado_cuenta.IsBusy = true;
            cboEmpresas.SelectedId = this.Principal._datosConexion.idEmpresa;
                
            cboSucursales.Recargar(
                "entidad.Empresa.Id = " + this.Principal._datosConexion.idEmpresa,
                (s, a) =>
                {
                    cboSucursales.SelectedId = this.Principal._datosConexion.idSucursal;
                    txtFecha.Fecha = DateTime.Today;

                    // The chain continues only when the account combo already has items. Otherwise
                    // it stops after the branch and date are set.
                    if (cboCuenta.ItemsSource != null && ((ListaConsultaGenerica)cboCuenta.ItemsSource).Count > 0)
                    {
                        cboCuenta.SelectedId = ((ListaConsultaGenerica)cboCuenta.ItemsSource)[0].Id;

                        // Permissions are read before the item list, so _tienePermiso and
                        // _consolidado are set by the time the first item's statement loads.
                        ObtenerPermisoUsuario((x, y) =>
                        {
                            ObtenerArticulosNavegar(true, true);

                            if (_consolidado)
                            {
                                chkConsolidado.IsChecked = _consolidado;
                            }
                        });
                    }

                }
            );

        }

        /// <summary>
        /// Month tab index 0–11 maps to month 1–12, and the year comes from the cut date.
        /// busy_tab_Kardex is cleared in the movements response.
        /// </summary>
        void tcKardex_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            busy_tab_Kardex.IsBusy = true;

            string MesNombre = Tools.ObtenerMesNombre(tcKardex.SelectedIndex + 1, false);
            ToolTipService.SetToolTip(btnExportar, string.Format("Exportar Auxiliares del mes de {0} a Excel", MesNombre));

            ObtenerMovimientosPorMes(cboEmpresas.SelectedId, cboSucursales.SelectedId, this._idArticuloActual, cboCuenta.SelectedId, txtFecha.Fecha.Value.Year, tcKardex.SelectedIndex + 1);
        }

        /// <summary>
        /// The sender is an object array whose first element is the 1-based row number. Row 3
        /// therefore reads list entry 2.
        /// </summary>
        void grdKardex_ImagenCeldaClic(object sender, EventArgs e)
        {
            int fila = int.Parse(((object[])sender)[0].ToString());

            grdKardex.SeleccionarRenglon(fila, false, false, false, false, true);

            // The voucher id comes from the sale detail linked to the affected movement detail. A
            // value of zero or less shows a warning instead.
            long idComp = ((ListaArticuloCosteo)grdKardex.ObtenerListaDatos())[fila-1].MovimientoInventarioDetalleAfecta.ComprobanteVentaDetalle.Id;

            // Si el Detalle tiene valor, se imprime el Comprobante
            if (idComp > 0)
            {
                BuscarIdComprobante(idComp);
            }
            else
            {
                CajaAlerta.Mostrar("No se puede imprimir el Comprobante.", enumTipoAlerta.Advertencia);
            }
        }

        private void btnEnviar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //Envio de reporte desde estado de cuentas no esta implementado (preimpresos por correo e ir minadose)
        }

        /// <summary>
        /// The branch list is reloaded only when the company text really changed. Navigation is
        /// cancelled while that reload runs and re-enabled in its callback before focus moves to
        /// the branch.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboEmpresas.CancelarNavegacion = true;

            if (cboEmpresas.ValorAnterior.ToString() != cboEmpresas.Text)
            {

                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
                {
                    cboEmpresas.CancelarNavegacion = false;
                    cboSucursales.Foco();
                });
            }
            else
            {
                cboSucursales.Foco();
            }
            
        }
        #endregion

        #region Grid Accumulados eventos 

        /// <summary>
        /// Same convention as the kardex grid: the first element of the sender array is the 1-based
        /// row, which is also the month number.
        /// </summary>
        void grdAcumulados_ImagenCeldaClic(object sender, EventArgs e)
        {
            int fila = int.Parse(((object[])sender)[0].ToString());
            VerAuxiliarDesdeAcumulado(fila);
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Builds the kardex help text from the month's last day. For month 4 it reads "… del 1 al
        /// 30 de" followed by the month name and year. When no movements exist, the no-movements
        /// note replaces the final period.
        /// </summary>
        private void AsignarAyudaAuxiliares(int anio, int mes, bool existenMovs = true)
        {
            grdKardex.TextoAyuda = string.Format("{0}{1}{2} {3} {4} {5} {6}{7}", "Auxiliares, ",
                                                                         "lista de los movimientos que se generaron del 1 al ",
                                                                         DateTime.DaysInMonth(anio, mes).ToString(),
                                                                         "de",
                                                                         Tools.ObtenerMesNombre(mes),
                                                                         "del",
                                                                         anio,
                                                                         existenMovs ? "." : " (No se encontraron movimientos.)");
            
        }     

        /// <summary>
        /// Totals for the kardex month. The opening balance is taken from the monthly totals entry
        /// at the month tab's index. Entries and exits are sums of CantidadCargo and CantidadAbono,
        /// and the current balance is opening plus entries minus exits, so 100 + 30 − 20 gives 110.
        /// </summary>
        private void ColocarTotalesAuxiliares(ListaArticuloCosteo lista)
        {
            decimal TotalSaldoAnterior = 0;
            decimal TotalEntradas = 0;
            decimal TotalSalidas = 0;

            // _listaAcumulados must hold an entry at the selected month tab's index; it is
            // replaced on each monthly totals response.
            TotalSaldoAnterior = ((ListaAcumuladoMensualCXC)_listaAcumulados)[tcKardex.SelectedIndex].SaldoAnterior;
            TotalEntradas = lista.Sum(p => p.CantidadCargo);
            TotalSalidas = lista.Sum(p => p.CantidadAbono);


            lblTotalSaldoAnteriorAuxiliar.Text = TotalSaldoAnterior.ToString("#,##0.00");
            lblTotalEntradasAuxiliar.Text = TotalEntradas.ToString("#,##0.00");
            lblTotalSalidasAuxiliar.Text = TotalSalidas.ToString("#,##0.00");
            lblSaldoActualAuxiliar.Text = (TotalSaldoAnterior + TotalEntradas - TotalSalidas).ToString("#,##0.00");

            // The counts are the rows with a nonzero quantity on each side, not the sum of
            // quantities.
            lblNumeroEntradas.Text = lista.Where(p => p.CantidadCargo != 0).Count().ToString();
            lblNumeroSalidas.Text = lista.Where(p => p.CantidadAbono != 0).Count().ToString();
        }

        /// <summary>
        /// Loads one month of kardex movements. The anio and mes parameters build the date range
        /// and help text, while company, branch, account and item key in the request are read from
        /// the controls and the filter box.
        /// </summary>
        private void ObtenerMovimientosPorMes(int idEmp, int idSuc, long idArticulo, int idCuenta, int anio, int mes)
        {
            // Date strings are built in day/month/year order and parsed with Convert.ToDateTime
            // under the current culture.
            DateTime fechaInicial = Convert.ToDateTime("01" + "/" + mes.ToString().PadLeft(2, '0') + "/" + anio.ToString().PadLeft(4, '0'));

            int dias = Tools.DiasXMes(anio, mes);
            // For February in a non-leap year the day count is forced to 28, whatever DiasXMes
            // returned.
            if (mes == 2 && !System.DateTime.IsLeapYear(anio)) { dias = 28; }

            DateTime fechaFinal = Convert.ToDateTime(dias.ToString().PadLeft(2, '0') + @"/" + mes.ToString().PadLeft(2, '0') + @"/" + anio.ToString().PadLeft(4, '0'));

            busy_estado_cuenta.IsBusy = true;
            // Both range ends are sent as yyyyMMdd strings.
            new AjaxRequest()
            {
                Uri = "Inventarios/ObtenerKardexParaEstadodeCuenta",
                Params = new Dictionary<string, object>
                {
                    {"fechaInicial", fechaInicial.ToString("yyyyMMdd") },
                    {"fechaFinal", fechaFinal.ToString("yyyyMMdd") },
                    {"idEmpresa_", cboEmpresas.SelectedId },
                    {"idSucursal_", cboSucursales.SelectedId },
                    {"idCuentaInventario_", cboCuenta.SelectedId},
                    {"claveArticulo", txtFiltroArticulo.Text}
                },
                AjaxResponse = (s, a) =>
                {
                    // The response replaces the grid contents and the totals. An empty month shows
                    // the no-records label and the no-movements help note; otherwise the first row
                    // is selected.
                    ListaArticuloCosteo listaAux = (ListaArticuloCosteo)JsonManager.ConvertJsonToObject(typeof(ListaArticuloCosteo), a.Result);
                    grdKardex.FuenteDatos = listaAux;
                    //Colocando los totales de los auxiliares
                    ColocarTotalesAuxiliares(listaAux);

                    
                    busy_estado_cuenta.IsBusy = false;

                    if (listaAux.Count == 0)
                    {
                        AsignarAyudaAuxiliares(anio, mes, false);

                        grdKardex.Foco(150);
                        
                        
                        lblNoRegistros.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        AsignarAyudaAuxiliares(anio, mes, true);

                        grdKardex.SeleccionarRenglon(1, false, false, false, false, true);


                        lblNoRegistros.Visibility = Visibility.Collapsed;
                    }

                    busy_tab_Kardex.IsBusy = false;
                }
            }.Request();
        }

        /// <summary>
        /// Prints a purchase voucher; only scheme 10 sends a request. The server replies with a
        /// relative path. ServerUri is prefixed and ".pdf" appended, and the file opens in a window
        /// sized to the screen.
        /// </summary>
        private void ImprimirComprobanteCompra(long idCompra, int esquema)
        {
            busy_estado_cuenta.IsBusy = true;

            switch (esquema)
            {
                default:
                    break;
                case 10:

                    #region Impresion de Comprobante de Compra
                    string compraCadena = "";

                    new AjaxRequest()
                    {
                        Uri = "Compras/ImprimirCompra",
                        Params = new Dictionary<string, object>
                    {
                        {"idCompra", idCompra },
                        {"tipo", 0},
                        {"esEnviarCorreo", false},
                        {"compraCadena", compraCadena},
                         
                    },
                        AjaxResponse = (s, a) =>
                        {
                            busy_estado_cuenta.IsBusy = false;
                            // Backslashes in the reply are turned into forward slashes before the
                            // JSON is parsed.
                            ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result.Replace("\\", "/"));

                            if (result.success)
                            {
                                busy_estado_cuenta.IsBusy = false;
                                string valorUrl = Tools.ServerUri() + result.message;

                                // The available screen size is read through JavaScript so the new
                                // window fills it. Every voucher opens under the window name
                                // ImpresionComprobante.
                                decimal width = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                decimal height = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                                HtmlPage.Window.Eval("window.open(\"" + valorUrl + ".pdf\"" + "," + "\"ImpresionComprobante\"" + "," + "\"left=0,top=0,resizable=1,scrollbars=1,height=" + height + ",width=" + width + ",toolbar=0,status=no,fullscreen=0,location=0\"" + ")");
                            }
                            else
                            {
                                busy_estado_cuenta.IsBusy = false;
                                CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error);
                            }
                        }
                    }.Request();
                    break;
                    #endregion          

            }
        }

        /// <summary>
        /// Prints a sale voucher by scheme. Schemes 10 and 50 ask for a PDF in one request. Schemes
        /// 60 and 70 first store print parameters, which returns an id, and then request the fiscal
        /// print for that id. Other schemes send no request.
        /// </summary>
        private void ImprimirComprobante(long idComp, int esquema)
        {
            busy_estado_cuenta.IsBusy = true;

            switch( esquema)
            {
                default:
                    break;
                case 10: case 50: // Facturas Impresas Individualmente - Facturas desde preimpreso reimprimir las originales

                    #region Facturas / Devoluciones
                    new AjaxRequest()
                    {
                        Uri = "Ventas/ImprimirVentaSL",
                        Params = new Dictionary<string, object>
                    {
                        {"idVenta", idComp },
                        {"tipo", 0}
                    }, 
                        AjaxResponse = (s, a) =>
                        {
                            busy_estado_cuenta.IsBusy = false;
                            // On success the message is a server-relative path; ".pdf" is added
                            // before it is opened.
                            ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (result.success)
                            {
                                string valorUrl = Tools.ServerUri() + result.message;
                                decimal width = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                decimal height = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                                                            
                                HtmlPage.Window.Eval("window.open(\"" + valorUrl + ".pdf\"" + "," + "\"ImpresionComprobante\"" + "," + "\"left=0,top=0,resizable=1,scrollbars=1,height=" + height + ",width=" + width  + ",toolbar=0,status=no,fullscreen=0,location=0\"" + ")");   
                            }
                            else
                            {
                                CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error);
                            }
                        }
                    }.Request();

                    
                    break;
                #endregion

                case 60: case 70: // Facturas CFDI 2.0/2.2

                    #region Facturas/Devoluciones
                    new AjaxRequest()
                    {
                        Uri = "Ventas/GuardarParametrosCFDSL",
                        Params = new Dictionary<string, object>
                    {
                        {"id", idComp },
                        {"tipoBusqueda", "Emitido"}
                    },
                        AjaxResponse = (s, a) =>
                        {
                            // The first step's message carries the id used by the fiscal print; a
                            // failure clears the busy indicator and shows the message.
                            ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (result.success)
                            {
                                // The message must be numeric text, because long.Parse is applied
                                // to it.
                                long ids =  long.Parse( result.message);

                                new AjaxRequest()
                                {
                                    Uri = "Fiscal/ImprimirComprobantesSL",
                                    Params = new Dictionary<string, object>
                                    {
                                        {"ids", ids},
                                        {"tipoBusqueda", "Emitido"},
                                        {"pantalla", "Venta"},
                                        {"empresa", cboEmpresas.SelectedId},
                                        {"sucursal", cboSucursales.SelectedId}
                                    },
                                    AjaxResponse = (ss, aa) =>
                                    {
                                        ServerResult result2 = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                                        // The busy indicator is cleared only here on the success
                                        // path. Unlike the single-step case, this URL is opened
                                        // without adding ".pdf".
                                        busy_estado_cuenta.IsBusy = false;

                                        if (result2.success)
                                        {
                                            string url = Tools.ServerUri() + result2.message;
                                            decimal width = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                            decimal height = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                                            HtmlPage.Window.Eval("window.open(\"" + url + "\"" + "," + "\"ImpresionComprobante\"" + "," + "\"left=0,top=0,resizable=1,scrollbars=1,height=" + height + ",width=" + width + ",toolbar=0,status=no,fullscreen=0,location=0\"" + ")");

                                        }
                                        else
                                        {
                                            CajaAlerta.Mostrar(result2.message, enumTipoAlerta.Error);
                                        }
                                    }
                                }.Request();

                            }
                            else
                            {
                                busy_estado_cuenta.IsBusy = false;
                                CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error);
                            }
                        }
                    }.Request();

                    break;
                #endregion
            }

            
        }

        

        /// <summary>
        /// Busca el Id de la Factura o el Prefactura dependiendo del Id del Movimiento Detalle que afecte a CXC
        /// </summary>
        /// <param name="idMovDetalle"></param>
        private void BuscarIdComprobante(long idMovDetalle)
        {
            // Needs the print permission read at startup. The server answers "id|scheme" on
            // success; anything without a pipe is shown as an alert 500 units high.
            if (_tienePermiso)
            {
                busy_estado_cuenta.IsBusy = true;
                new AjaxRequest()
                {
                    Uri = "CuentasPorCobrar/ObtenerIdComprobanteyEsquemaPorIdMovimientoCXCDetalle",
                    Params = new Dictionary<string, object>
                {
                    {"idMovDetalle", idMovDetalle},
                    {"tipo",1},
                }, 
                    AjaxResponse = (s, a) =>
                    {
                        if (a.Result.IndexOf("|") != -1)
                        {
                            // The first pipe-separated field is the voucher id and the second its
                            // scheme.
                            long valor = long.Parse(a.Result.Split('|')[0]);
                            int esquema = int.Parse(a.Result.Split('|')[1]);

                            // A nonzero id goes to sale voucher printing; a zero id goes to
                            // purchase printing with that same value.
                            if (valor != 0)
                            {
                                ImprimirComprobante(valor, esquema); 
                            }
                            else
                            {
                                ImprimirComprobanteCompra(valor, esquema);
                            }
                            
                        }
                        else
                        {
                            busy_estado_cuenta.IsBusy = false;
                            double altoCajaAlert = 500.00;
                            CajaAlerta.Mostrar(a.Result, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones._Aceptar , null , "", "_Aceptar", "_Si", "_No", "_Cancelar", altoCajaAlert);
                        }
                    }
                }.Request();
            }
            else
            {
                double altoCajaAlert = 500.00;
                CajaAlerta.Mostrar(string.Format("{0} del Sistema", "El Usuario actual no tiene permiso para imprimir Comprobantes, contacte al Administrador"), enumTipoAlerta.Alerta, enumTipoSecuenciaBotones._Aceptar , null , "", "_Aceptar", "_Si", "_No", "_Cancelar", altoCajaAlert);
            }
        }

        /// <summary>
        /// Loads the monthly totals for the cut date's year, which needs a date to be set. Focus
        /// then goes to the date after one second, or, when called from the date field, to the
        /// first row of the totals grid.
        /// </summary>
        private void ObtenerEstadoDeCuentaGeneral(int idEmp, int idSuc, long idArticulo, int idCuenta ,DateTime? fechaCorte, bool esLoaded = false, EventHandler cb = null, bool desdeFecha = false )
        {            
            // desdeFecha is passed as false, so the totals response also schedules its own focus
            // on the date.
            CargarAcumulados(idEmp, idSuc, idCuenta, idArticulo, fechaCorte.Value.Year, false);

            if (!desdeFecha)
            {
                Tools.TimerUnaSolaVez(1000, (a, d) =>
                {
                    txtFecha.Foco(10);
                });
            }
            else
            {
                grdAcumulados.Foco(1000);
                grdAcumulados.SeleccionarRenglon(1, false, false, false, false, true);
            }
        }

        /// <summary>
        /// The row is 1-based, so row 1 selects the January tab at index 0. Setting the tabs raises
        /// their SelectionChanged handlers, which update the tooltip and load the month when the
        /// index actually changes.
        /// </summary>
        private void VerAuxiliarDesdeAcumulado(int row)
        {
            tcEstadodeCuentaInventarios.SelectedIndex = 1;

            //Muestro el Auxiliar del mes selecionado en los acumulados
            tcKardex.SelectedIndex = row - 1;
            
            grdAcumulados.SeleccionarRenglon(row, false, false, false, false, true);
        }

        /// <summary>
        /// Moves the navigation position to the first item whose Nombre equals the given name. If
        /// none matches, the position is left unchanged.
        /// </summary>
        private void ResetearPosicionNavegacion(string nombreCliente)
        {
            for (int i = 0; i < _listaArticulosNavegar.Count; i++)
            {
                if (nombreCliente.Equals(_listaArticulosNavegar[i].Nombre))
                {
                    _posicionActual = i;
                    break;
                }
            }
        }

        /// <summary>
        /// The response is pipe-separated: field 0 is the print permission and field 3 the
        /// consolidated flag, both read with bool.Parse. The callback then runs with a null sender.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>
                {
                    {"idUsuario", this.Principal.DatosConexion.idUsuario}
                },
                AjaxResponse = (s, a) =>
                {
                    string[] respuesta = a.Result.Split('|');
                    _tienePermiso = bool.Parse(respuesta[0]);
                    _consolidado = bool.Parse(respuesta[3]);
                    callback(null, new EventArgs());
                },
            }.Request();
        }

        

        private void ObtenerRutasReportes(EventHandler cb)
        {
        }

        // Obtiene la configuracion HTML y ANombreDe del estado de cuenta de Inventarios por empresa y sucursal
        private void ObtenerConfiguracionPorEmpresaSucursal(EventHandler cb)
        {
            // Reads the global configuration for the selected company and branch and passes the
            // callback an object array with the HTML text and the ANombreDe value. Each is empty
            // when missing; when a field repeats, the last value wins.
            string mensaje = "";
            string ANombreDe = "";
            new AjaxRequest()
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>
                {
                    { "idEmp", cboEmpresas.SelectedId },
                    { "idSuc", cboSucursales.SelectedId }
                },
                AjaxResponse = (s, a) =>
                {
                    ListaConfiguracionGlobal lista = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                    foreach (ConfiguracionGlobal item in lista)
                    {
                        //Estado de cuentas - Inventarios Configuraciones
                        if (item.Campo == "DiversosEstadodeCuentaInventariosHTML")
                        {
                            mensaje = item.Valor;
                        }
                        //Estado de cuentas - Inventarios Configuraciones
                        if (item.Campo == "DiversosEstadodeCuentaInventariosANombreDe")
                        {
                            ANombreDe = item.Valor;
                        }
                    }
                    cb(new object[] { mensaje, ANombreDe }, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// Looks up the item whose key is in the filter box. The key is first rebuilt with the
        /// capture mask and written to both Text and Valor, so the request sends the normalized
        /// key. cb is passed through to ObtenerEstadoDeCuentaGeneral.
        /// </summary>
        private void BuscarArticuloServicio(bool esNavegacion = false, bool esLoaded = false, EventHandler cb = null, bool CliPro = false)
        {
            string mensaje = string.Format("{0} {1}", "No existe el", "Artículo indicado."); 

            txtFiltroArticulo.Text = Servicios.ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
            txtFiltroArticulo.Valor = txtFiltroArticulo.Text;

            busy_estado_cuenta.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL",
                Params = new Dictionary<string, object>
                {
                    { "clave", txtFiltroArticulo.Valor},
                    { "empresa", cboEmpresas.SelectedId},
                    { "sucursal", cboSucursales.SelectedId},
                },
                AjaxResponse = (s, a) =>
                {
                    // An empty reply means the key does not exist for this company and branch.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        Type t = typeof(ArticuloServicio);
                        object o = (ArticuloServicio)JsonManager.ConvertJsonToObject(t, a.Result);
                        int idArticulo = int.Parse(Tools.ObtenerValorPropiedad("Id", o).ToString());
                        string nombreArticulo = Tools.ObtenerValorPropiedad("Nombre", o).ToString();
                        lblNombreArticulo.Text = nombreArticulo;
                        // The current item, costing type and navigation position are updated
                        // before the statement request, so later month reloads use this item.
                        _idArticuloActual = idArticulo;
                        CargarTipoCosteo(cboCuenta.SelectedId);

                        // Matching is by name, so a key typed by hand also moves the navigation
                        // position to that item.
                        ResetearPosicionNavegacion(nombreArticulo);

                        
                        EventHandler myCallback = cb;

                        ObtenerEstadoDeCuentaGeneral(cboEmpresas.SelectedId, cboSucursales.SelectedId, idArticulo, cboCuenta.SelectedId, txtFecha.Fecha, esLoaded, myCallback, false);
                    }
                    else
                    {
                        // On a miss, the current item and its name are cleared. Accepting the
                        // error also clears the box and its previous value, so the next Enter
                        // counts as a change.
                        busy_estado_cuenta.IsBusy = false;
                        _idArticuloActual = 0;
                        lblNombreArticulo.Text = string.Empty;

                        CajaAlerta.Mostrar(
                            mensaje,
                            enumTipoAlerta.Error,
                            enumTipoSecuenciaBotones._Aceptar,
                            (ss, aa) => { txtFiltroArticulo.Text = ""; txtFiltroArticulo.ValorAnterior = ""; txtFiltroArticulo.Foco(0); });
                    }
                }
            }.Request();
        }

        private void cargarCombos()
        {
            
        }

        /// <summary>
        /// Requests the monthly totals of the item for a year. On success it fills the grid and
        /// totals and keeps the list for kardex totals. It then loads the kardex for the selected
        /// month tab and, when the summary tab is visible and costing is PEPS, the entries summary.
        /// </summary>
        private void CargarAcumulados(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, int anio, bool desdeFecha = false)
        {

            busy_estado_cuenta.IsBusy = true;

            AjaxRequest Ajax = new AjaxRequest();

            Ajax.Uri = "Inventarios/ObtenerMovimientoInventarioAcumulado";
            Ajax.Params = new Dictionary<string, object>
                {
                    { "idEmpresa", idEmpresa },
                    { "idSucursal", idSucursal },
                    { "idCuentaInventario", idCuentaInventario },
                    { "idArticulo", idArticulo },
                    { "anio", anio } 
                };
            Ajax.AjaxResponse += (s, a) =>
            {
                busy_estado_cuenta.IsBusy = false;

                // When the request fails, only the busy indicator is cleared; the grid keeps its
                // old data.
                if (a.Error == null)
                {
                    ListaAcumuladoMensualCXC Lista = new ListaAcumuladoMensualCXC();

                    Lista = (ListaAcumuladoMensualCXC)JsonManager.ConvertJsonToObject(typeof(ListaAcumuladoMensualCXC), a.Result);

                    //Se despliegan los datos
                    grdAcumulados.FuenteDatos = Lista;
                    //Se colocan los totales
                    ColocarTotalesAcumuladosMensuales(Lista);
                    // Kept so ColocarTotalesAuxiliares can read the opening balance of the month
                    // being shown.
                    _listaAcumulados = Lista;
                    DateTime fecha = txtFecha.Fecha.Value;


                    // Cargar tambien Movimientos de Kardex para evitar que el usuario desplazando de TAB pierda tiempo con el servicio
                    ObtenerMovimientosPorMes(idEmpresa, idSucursal, idArticulo, idCuentaInventario, fecha.Year, tcKardex.SelectedIndex + 1);

                    // tipoCosteo is set by a separate request, so this check uses whatever value
                    // it holds when the totals response arrives.
                    if (tabResumen.Visibility == Visibility.Visible && tipoCosteo == Core.Enumeraciones.enumTipoCosteoArticulo.PEPS)
                    {
                        CargarExistenciaSegunTipoCosteo(idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                    }

                    // Same focus rule as ObtenerEstadoDeCuentaGeneral: the date after one second
                    // unless the call came from the date field.
                    if (!desdeFecha)
                    {
                        Tools.TimerUnaSolaVez(1000, (sa, sd) =>
                        {
                            txtFecha.Foco(10);
                        });
                    }
                    else
                    {
                        grdAcumulados.Foco(1000);
                        grdAcumulados.SeleccionarRenglon(1, false, false, false, false, true);
                    }
                }
            };

            Ajax.Request();
        }

        /// <summary>
        /// Reads the account's costing type and shows it in the label. LIFO or undefined hides the
        /// entries summary tab; any other type shows it. Account 0 sends no request and shows "No
        /// Definido".
        /// </summary>
        private void CargarTipoCosteo(int idCuenta)
        {
            busy_estado_cuenta.IsBusy = true;
            if (idCuenta != 0)
            {
               new AjaxRequest()
                {
                    Uri = "Inventarios/ObtenerTipoCostoCuentaInventario",
                    Params = new Dictionary<string, object>
                    {
                        { "idCuenta", idCuenta},
                    },
                    AjaxResponse = (s, a) =>
                    {
                        if (a.Error == null)
                        {
                            
                            tipoCosteo = (Core.Enumeraciones.enumTipoCosteoArticulo)JsonManager.ConvertJsonToObject(typeof( Core.Enumeraciones.enumTipoCosteoArticulo), a.Result);

                            if (tipoCosteo == Core.Enumeraciones.enumTipoCosteoArticulo.LIFO || tipoCosteo == Core.Enumeraciones.enumTipoCosteoArticulo.NoDefinido)
                            {
                                tabResumen.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                tabResumen.Visibility = Visibility.Visible;
                            }

                            // The response is converted a second time to build the label text from
                            // the enum name.
                            lblTipocosteo.Text = "Tipo de Costeo : " + (Core.Enumeraciones.enumTipoCosteoArticulo)JsonManager.ConvertJsonToObject(typeof(Core.Enumeraciones.enumTipoCosteoArticulo), a.Result);
                        }
                    }
                }.Request();                
            }
            else
            {
                lblTipocosteo.Text = "Tipo de Costeo : No Definido";
            }
        }

        /// <summary>
        /// Loads the remaining PEPS entries of the item and totals their active quantity and
        /// purchase amount; any other costing type leaves the summary grid untouched.
        /// </summary>
        private void CargarExistenciaSegunTipoCosteo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            if (tipoCosteo == Core.Enumeraciones.enumTipoCosteoArticulo.PEPS)
            {
                busy_estado_cuenta.IsBusy = true;
                new AjaxRequest()
                {
                    Uri = "Inventarios/ObtenerExistenciasPEPS",
                    Params = new Dictionary<string, object>
                    {
                        { "idEmpresa", idEmpresa},
                        { "idSucursal", idSucursal},
                        { "idCuentaInventario", idCuentaInventario},
                        { "idArticulo", idArticulo}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        busy_estado_cuenta.IsBusy = false;
                        if (a.Error == null)
                        {
                            ListaArticuloCosteo Lista = new ListaArticuloCosteo();

                            Lista = (ListaArticuloCosteo)JsonManager.ConvertJsonToObject(typeof(ListaArticuloCosteo), a.Result);

                            grdResumen.FuenteDatos = Lista;

                            decimal Cantidad = Lista.Sum(c => c.CantidadCargoActivo);

                            decimal Importe = Lista.Sum(c => c.ImporteCompra);


                            txtTotalCantidad.Text = Cantidad.ToString("#,##0.00");

                            txtTotalImporte.Text = Importe.ToString("#,##0.00");

                        }
                    }
                }.Request();
            }
        }

        /// <summary>
        /// The opening balance comes from the first month and the current balance from the last, so
        /// the list needs at least one entry. Entries and exits are the sums over all months.
        /// </summary>
        private void ColocarTotalesAcumuladosMensuales(ListaAcumuladoMensualCXC lista)
        {
            lblTotalSaldoAnterior.Text = lista[0].SaldoAnterior.ToString("#,##0.00");

            lblTotalEntradasAcumulados.Text = lista.Sum(p => p.Cargos).ToString("#,##0.00");

            lblTotalSalidasAcumulados.Text = lista.Sum(p => p.Abonos).ToString("#,##0.00");

            lblTotalSAldoActual.Text = lista[lista.Count - 1].SaldoActual.ToString("#,##0.00");
        }

        /// <summary>
        /// Moves through the list of items with movements and looks up the key at the new position.
        /// The list wraps around at both ends, and an empty list does nothing.
        /// </summary>
        private void Navegar(enumTipoBusquedaEntidad tb)
        {
            _esNavegacion = true;

            
            switch (tb)
            {
                    
                case enumTipoBusquedaEntidad.Primero:
                    if (_listaArticulosNavegar.Count > 0)
                    {   
                        _posicionActual = 0;
                        txtFiltroArticulo.Text = _listaArticulosNavegar[_posicionActual].Clave.ToString();
                        BuscarArticuloServicio();
                        
                    }
                    break;
                
                case enumTipoBusquedaEntidad.Siguiente:
                    if (_listaArticulosNavegar.Count > 0)
                    {
                        // With 5 items, Siguiente from position 4 wraps to position 0.
                        if (_posicionActual == _listaArticulosNavegar.Count - 1)
                        {
                            _posicionActual = 0;
                        }
                        else
                        {
                            _posicionActual++;
                        }
                        
                        txtFiltroArticulo.Text = _listaArticulosNavegar[_posicionActual].Clave.ToString();

                        BuscarArticuloServicio();
                    }
                    break;


                case enumTipoBusquedaEntidad.Anterior:
                    if (_listaArticulosNavegar.Count > 0)
                    {
                        // With 5 items, Anterior from position 0 wraps to position 4.
                        if (_posicionActual > 0)
                        {
                            _posicionActual--;
                            txtFiltroArticulo.Text = _listaArticulosNavegar[_posicionActual].Clave.ToString();

                            BuscarArticuloServicio();
                        }
                        else
                        {
                            _posicionActual = _listaArticulosNavegar.Count-1;

                            txtFiltroArticulo.Text = _listaArticulosNavegar[_posicionActual].Clave.ToString();

                            BuscarArticuloServicio();
                        }
                        
                    }
                    break;
                
                // Primero and Ultimo jump to positions 0 and Count − 1.
                case enumTipoBusquedaEntidad.Ultimo:
                    if (_listaArticulosNavegar.Count > 0)
                    {
                                                   
                        _posicionActual = _listaArticulosNavegar.Count - 1;

                        txtFiltroArticulo.Text = _listaArticulosNavegar[_posicionActual].Clave.ToString();

                        BuscarArticuloServicio();
                    }
                    break;
            }
        }

        // Obtiene los articulos con movimientos en la cuenta para poder navegar
        private void ObtenerArticulosNavegar(bool seleccionar = true, bool esLoaded = false)
        {
            // Asks for the items that have movements in the selected account, in the month and
            // year of the cut date, optionally consolidated. The result replaces the navigation
            // list and updates the record counter.
            busy_estado_cuenta.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Inventarios/ObtenerArticulosConMovimientosPorCuenta",
                Params = new Dictionary<string, object>
                {
                    {"idEmpresa", cboEmpresas.SelectedId},
                    {"idSucusal", cboSucursales.SelectedId},
                    {"idCuenta", cboCuenta.SelectedId},
                    {"mes", txtFecha.Fecha.Value.Month},
                    {"anio", txtFecha.Fecha.Value.Year} ,
                    {"consolidar", chkConsolidado.IsChecked} 
                },
                AjaxResponse = (s, a) =>
                {
                    _listaArticulosNavegar =
                            (ListaArticuloServicio)JsonManager.ConvertJsonToObject(
                                typeof(ListaArticuloServicio),
                                a.Result);

                    PaginaBase.CajaTotalRegistros.Text = string.Format("Registros: {0}", _listaArticulosNavegar.Count);

                    if (_listaArticulosNavegar.Count > 0)
                    {
                        // With seleccionar, the first item becomes current and its key is looked
                        // up, which loads its full statement.
                        if (seleccionar)
                        {
                            _posicionActual = 0;
                            _idArticuloActual = _listaArticulosNavegar[0].Id;

                            txtFiltroArticulo.Text = _listaArticulosNavegar[0].Clave.ToString();

                            BuscarArticuloServicio();
                        }
                    }
                    else
                    {
                        // No items: the current item, key and name are cleared and no statement is
                        // requested.
                        busy_estado_cuenta.IsBusy = false;
                        _idArticuloActual = 0;
                        txtFiltroArticulo.Text = string.Empty;
                        lblNombreArticulo.Text = string.Empty;

                        busy_estado_cuenta.IsBusy = false;
                    }

                    // On the initial load focus goes to the account combo, otherwise to the item
                    // box.
                    if (esLoaded)
                    {
                        cboCuenta.Foco();
                    }
                    else
                    {
                        txtFiltroArticulo.Foco();
                    }

                }
            }.Request();
        }

        

        /// <summary>
        /// Reformats the typed key with the capture mask when the box loses focus.
        /// </summary>
        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            txtFiltroArticulo.Text = Servicios.ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        #endregion

        
    }
}
