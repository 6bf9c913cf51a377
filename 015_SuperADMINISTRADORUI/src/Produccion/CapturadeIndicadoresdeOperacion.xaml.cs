/*
 * Shows operating indicators for a chosen company, branch, year and month in an editable grid,
 * grouped under heading rows by indicator type, and lets rows of manual capture type be edited in
 * a popup. The constructor wires the buttons and keys. The first Loaded event does one-time setup,
 * hides the toolbar and subscribes to the request manager's FormComplete, whose handler selects
 * the logged-in company and branch and runs the first query. Each query posts the filters to the
 * server, turns the JSON reply into a list and rebuilds the grid source with heading rows
 * inserted. When the popup closes, the row's month and period totals are recomputed from its
 * monthly values and the grid is redrawn; the clicked row index is kept in a field between the two
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Enumeraciones;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Facturas;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Shell.Principal;
using SuperADMINISTRADOR.UI.Reportes;
using SuperADMINISTRADOR.UI.Home;
using System.Dynamic;

using SuperADMINISTRADOR.UI.Core.ServicioFacturacion;

namespace SuperADMINISTRADOR.UI.Produccion
{
    /// <summary>
    /// Page that queries, shows and exports operating indicators. It keeps its filter and
    /// configuration state in private fields, which the asynchronous server replies fill in as they
    /// arrive.
    /// </summary>
    public class CapturadeIndicadoresdeOperacion : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Grid row index saved by gridDetalleMID_RenglonClic and written back in
        /// pcmi_CerroVentana, so the same row is selected again after the grid is restarted.
        /// </summary>
        private int indiceSel;

        #region Constructor y Eventos
        /// <summary>
        /// Guards the Loaded handler so its setup and event subscriptions run only once. Without
        /// it, a second Loaded event would add every handler again, and each later event would then
        /// run twice.
        /// </summary>
        private bool _isLoaded;
        public CapturadeIndicadoresdeOperacion()
        {
            this.InitializeComponent();
            // The busy indicator stays on until a server reply arrives. The configuration reply,
            // FormComplete and each indicator query all turn it off.
            busy_IndicadordeOperacion.IsBusy = true;
            Loaded += new RoutedEventHandler(CapturadeIndicadoresdeOperacions_Loaded);
            this.Unloaded += CapturadeIndicadoresdeOperacion_Unloaded;

            // The load button and the Enter key in the month box both run the same filtered query.
            btnCargarIndicadores.MouseLeftButtonDown += new MouseButtonEventHandler(btnCargarIndicadores_MouseLeftButtonDown);
            txtMes.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtMes_CajaTexto_KeyDown);
            // Export is attached to both the button's click event and its mouse-down event, and
            // both handlers build the same file name and call Exportar.
            btnExportarXls.Boton_Click += btnExportarXls_Boton_Click;
            btnExportarXls.MouseLeftButtonDown += btnExportarXls_MouseLeftButtonDown;

        }

        void txtMes_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts a query; any other key is ignored here.
            if (e.Key == Key.Enter)
            {
                // Reads the current company, branch, year and month at this moment, so whatever
                // the user typed before pressing Enter is what gets sent.
                ObtenerListadeIndicadoresPorFiltros();
            }
        }

        void btnCargarIndicadores_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ObtenerListadeIndicadoresPorFiltros();
        }
        void CapturadeIndicadoresdeOperacion_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        void CapturadeIndicadoresdeOperacions_Loaded(object sender, RoutedEventArgs e)
        {
            // One-time setup; later Loaded events skip the whole block because the flag is set on
            // the first pass.
            if (!_isLoaded)
            {
                _isLoaded = true;
                // The filters default to the current year and month. The month is written without
                // padding, so March gives "3", and these values are what the first query sends as
                // anio and mes.
                txtAño.Text = DateTime.Now.Year.ToString();
                txtMes.Text = DateTime.Now.Month.ToString();
                // InicializarAP sets the persistence control's entity types and handlers, so it
                // runs before anything that could raise events on that control.
                InicializarAP();
                // Asks asynchronously whether the selected company has the inventory module; the
                // answer lands later in _manejaModuloInventario.
                VerificarModulosEmpresa();
                // Walks up from the company combo to the enclosing PaginaBase to reach the shared
                // toolbar that this page hides below.
                PaginaBase pagina = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), cboEmpresa, "");
                BarraBotones barra = pagina.ObtenerBarraBotones();
                // Starts the configuration request; its reply fills the concept and
                // origin/destination fields and turns off the busy indicator.
                ObtenerConfiguraciones();


                // The individual buttons are hidden and then the whole bar is collapsed, so this
                // page shows no toolbar at all.
                barra.MostrarBoton(enumTipoBoton.Eliminar, false);
                barra.MostrarBoton(enumTipoBoton.Nuevo, false);
                barra.MostrarBoton(enumTipoBoton.Modificar, false);
                barra.MostrarBoton(enumTipoBoton.Personalizado, false);
                barra.MostrarBoton(enumTipoBoton.Ordenar, false);
                barra.MostrarBoton(enumTipoBoton.Refrescar, false);
                barra.MostrarBoton(enumTipoBoton.Modulo, false);
                barra.MostrarBoton(enumTipoBoton.Buscar, false);
                barra.MostrarBoton(enumTipoBoton.Personalizado, false);
                barra.Visibility = Visibility.Collapsed;

                this.MostrarBotonImprimir = false;
                this.EsCatalogo = false;
                // The FormComplete handler selects the logged-in company and branch and then runs
                // the first indicator query; this is how the grid gets filled the first time.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                barra.btnConfiguracion_onClick += new EventHandler(barra_btnConfiguracion_onClick);
                barra.btnNuevo_onClickNormal += new EventHandler(barra_btnNuevo_onClickNormal);

                // Grid events: the hyperlink column opens a screen, a row click may open the
                // manual capture popup, and the before-draw hook styles the heading rows.
                gridDetalleMID.HipervinculoColumnaClic += new EventHandler(gridDetalleMID_HipervinculoColumnaClic);
                gridDetalleMID.RenglonClic += new EventHandler(gridDetalleMID_RenglonClic);
                gridDetalleMID.AntesDibujarCelda += new EventHandler(gridDetalleMID_AntesDibujarCelda);
                ctrlAP.ResultadoDeshacer += new EventHandler(ctrlAP_ResultadoDeshacer);
                // Kept for this page's use. Principal is looked up by walking the visual tree each
                // time it is read.
                idUsuario = Principal.DatosConexion.idUsuario;
                // The help page is set only when a PaginaBase ancestor is found.
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda12-03Produccion-ConsultaIndicadores.htm";
                }
            }
        }

        void gridDetalleMID_RenglonClic(object sender, EventArgs e)
        {
            // The selected item is cast to IndicadordeOperacion, so a row of any other type would
            // throw here.
            IndicadordeOperacion indicador = (IndicadordeOperacion)gridDetalleMID.ItemSeleccionado;
            // Saved here because the popup's close handler restarts the grid, which then needs
            // this index to reselect the row.
            indiceSel = gridDetalleMID.IndiceSeleccionado;
            ;
            // Only indicators with TipoCaptura 2 open the manual capture popup; a click on any
            // other row only records the index.
            if (indicador.TipoCaptura == 2)
            {
                // Starts as an empty record, so the popup still gets an object to fill when the
                // indicator has no entry for the chosen year.
                IndicadorAnualCapturaManual indicadorCapturaManual = new IndicadorAnualCapturaManual();
                foreach (IndicadorAnualCapturaManual icm in indicador.AnualCapturaManual)
                {
                    // Looks for the yearly record whose Anio equals the year box and stops at the
                    // first match. int.Parse throws if the year box holds text that is not a
                    // number.
                    if (icm.Anio == int.Parse(txtAño.Text))
                    {
                        indicadorCapturaManual = icm;
                        break;
                    }
                }

                // The popup receives the company, branch, year and month filters together with the
                // indicator's id, key, name and the yearly record found above.
                PopupCapturaManualdeIndicadores pcmi = new PopupCapturaManualdeIndicadores(cboEmpresa.SelectedId,cboSucursal.SelectedId, int.Parse(txtAño.Text), int.Parse(txtMes.Text), indicador.Id,indicador.Clave, indicador.Nombre, indicadorCapturaManual);
                // pcmi_CerroVentana applies the popup's result to the selected row when the popup
                // closes.
                pcmi.CerroVentana += new EventHandler(pcmi_CerroVentana);
                pcmi.Show();
            }
        }

        /// <summary>
        /// Applies the popup's yearly record to the selected indicator. A null sender skips the
        /// recalculation and only restores the selection.
        /// </summary>
        void pcmi_CerroVentana(object sender, EventArgs e)
        {

            if (sender != null)
            {
                // The sender is the yearly record edited in the popup.
                IndicadorAnualCapturaManual iacm = (IndicadorAnualCapturaManual)sender;

                IndicadordeOperacion indicador = (IndicadordeOperacion)gridDetalleMID.ItemSeleccionado;
                // Only a record for the year currently in the filter changes the row; records for
                // other years are ignored.
                if (iacm.Anio == int.Parse(txtAño.Text))
                {
                    decimal acumualdoMesActual = 0;
                    decimal acumualdoPeriodo = 0;
                    // Month value is the chosen month's field; period value is the running sum
                    // from January to that month. Example: month 3 with Mes1=10, Mes2=5, Mes3=2
                    // gives a month value of 2 and a period value of 17. A month outside 1 to 12
                    // leaves both values at 0.
                    switch (int.Parse(txtMes.Text))
                    {
                        case 1:
                            {
                                acumualdoMesActual = (decimal)iacm.Mes1;
                                acumualdoPeriodo = (decimal)iacm.Mes1;
                                break;
                            }
                        case 2:
                            {
                                acumualdoMesActual = (decimal)iacm.Mes2;
                                acumualdoPeriodo = (decimal)(iacm.Mes1+iacm.Mes2);
                                break;
                            }
                        case 3:
                            {
                                acumualdoMesActual = (decimal)iacm.Mes3;
                                acumualdoPeriodo = (decimal)(iacm.Mes1 + iacm.Mes2 + iacm.Mes3);
                                break;
                            }
                        case 4:
                            {
                                acumualdoMesActual = (decimal)iacm.Mes4;
                                acumualdoPeriodo = (decimal)(iacm.Mes1 + iacm.Mes2 + iacm.Mes3 + iacm.Mes4);
                                break;
                            }
                        case 5:
                            {
                                acumualdoMesActual = (decimal)iacm.Mes5;
                                acumualdoPeriodo = (decimal)(iacm.Mes1 + iacm.Mes2 + iacm.Mes3 + iacm.Mes4 + iacm.Mes5);
                                break;
                            }
                        case 6:
                            {
                                acumualdoMesActual = (decimal)iacm.Mes6;
                                acumualdoPeriodo = (decimal)(iacm.Mes1 + iacm.Mes2 + iacm.Mes3 + iacm.Mes4 + iacm.Mes5 + iacm.Mes6);
                                break;
                            }
                        case 7:
                            {
                                acumualdoMesActual = (decimal)iacm.Mes7;
                                acumualdoPeriodo = (decimal)(iacm.Mes1 + iacm.Mes2 + iacm.Mes3 + iacm.Mes4 + iacm.Mes5 + iacm.Mes6 + iacm.Mes7);
                                break;
                            }
                        case 8:
                            {
                                acumualdoMesActual = (decimal)iacm.Mes8;
                                acumualdoPeriodo = (decimal)(iacm.Mes1 + iacm.Mes2 + iacm.Mes3 + iacm.Mes4 + iacm.Mes5 + iacm.Mes6 + iacm.Mes7 + iacm.Mes8);
                                break;
                            }
                        case 9:
                            {
                                acumualdoMesActual = (decimal)iacm.Mes9;
                                acumualdoPeriodo = (decimal)(iacm.Mes1 + iacm.Mes2 + iacm.Mes3 + iacm.Mes4 + iacm.Mes5 + iacm.Mes6 + iacm.Mes7 + iacm.Mes8 + iacm.Mes9);
                                break;
                            }
                        case 10:
                            {
                                acumualdoMesActual = (decimal)iacm.Mes10;
                                acumualdoPeriodo = (decimal)(iacm.Mes1 + iacm.Mes2 + iacm.Mes3 + iacm.Mes4 + iacm.Mes5 + iacm.Mes6 + iacm.Mes7 + iacm.Mes8 + iacm.Mes9 + iacm.Mes10);
                                break;
                            }
                        case 11:
                            {
                                acumualdoMesActual = (decimal)iacm.Mes11;
                                acumualdoPeriodo = (decimal)(iacm.Mes1 + iacm.Mes2 + iacm.Mes3 + iacm.Mes4 + iacm.Mes5 + iacm.Mes6 + iacm.Mes7 + iacm.Mes8 + iacm.Mes9 + iacm.Mes10 + iacm.Mes11);
                                break;
                            }
                        case 12:
                            {
                                acumualdoMesActual = (decimal)iacm.Mes12;
                                acumualdoPeriodo = (decimal)(iacm.Mes1 + iacm.Mes2 + iacm.Mes3 + iacm.Mes4 + iacm.Mes5 + iacm.Mes6 + iacm.Mes7 + iacm.Mes8 + iacm.Mes9 + iacm.Mes10 + iacm.Mes11 + iacm.Mes12);
                                break;
                            }
                    }
                    // Both totals are stored on the entity so that the redraw below shows them.
                    indicador.AcumualdoMesActual = acumualdoMesActual;
                    indicador.AcumualdoPeriodo = acumualdoPeriodo;
                    // The row is selected again before the column editors for columns 6 and 7 are
                    // written. They use the format "#,###,##0.000", so 12345.5 is shown as
                    // 12,345.500.
                    gridDetalleMID.IndiceSeleccionado = indiceSel;
                    ((Etiqueta)gridDetalleMID.ObtenerControlColumna(6)).Text = acumualdoMesActual.ToString("#,###,##0.000");
                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(7)).Text = acumualdoPeriodo.ToString("#,###,##0.000");


                    // Replaces the matching yearly record if IndexOf finds it in the indicator's
                    // list, using that list's equality rules; otherwise the record is added as a
                    // new year.
                    if (indicador.AnualCapturaManual.IndexOf(iacm) != -1)
                         indicador.AnualCapturaManual[indicador.AnualCapturaManual.IndexOf(iacm)] = iacm;
                    else
                        indicador.AnualCapturaManual.Add(iacm);

                    // Restarts the grid so that it draws the updated totals.
                    gridDetalleMID.IniciarGrid(true);

                }
            }
            // Restores the row selection in every case, including when the sender was null or the
            // year did not match.
            gridDetalleMID.IndiceSeleccionado = indiceSel;

        }
        /// <summary>
        /// Requests the inventory configuration. The reply is a pipe-separated string: field 0 is
        /// the concept list, and fields 1 to 4 are flags read with Convert.ToBoolean. A reply with
        /// fewer than five fields throws on the index, and a flag that is not "True" or "False"
        /// throws on conversion.
        /// </summary>
        void ObtenerConfiguraciones()
        {
            busy_IndicadordeOperacion.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Inventarios/ObtenerConfiguraciones",
                AjaxResponse = (sender, args) =>
                {
                    string[] arrResult = args.Result.Split('|');
                    // Clears the busy indicator that was set by the constructor and again at the
                    // start of this method.
                    busy_IndicadordeOperacion.IsBusy = false;
                    _conceptosParaOrigenesyDestinos = arrResult[0];
                    _manejaOrigenesEnEntradas = Convert.ToBoolean(arrResult[1]);
                    _manejaDestinosEnSalidas = Convert.ToBoolean(arrResult[2]);
                    _manejaOrigenesyDestinosEnSalidas = Convert.ToBoolean(arrResult[3]);
                    _manejaOrigenesyDestinosEnEntradas = Convert.ToBoolean(arrResult[4]);
                }
            }.Request();
        }
        /// <summary>
        /// New button: if the page is not yet in new-record mode, it asks the persistence control
        /// to start a new record and stops. On a call made while already in new-record mode, it
        /// enables the grid and opens editing.
        /// </summary>
        void barra_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            if (!PaginaBase.EsNuevoRegistro)
            {
                ctrlAP.NuevoRegistro(true,
                    delegate
                        {
                        });
                return;
            }

            gridDetalleMID.IsEnabled = true;
            gridDetalleMID.Habilitar = true;
            gridDetalleMID.IniciarEdicion(1);
        }
        void txtCodigoaCambiar_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            Key tecla = e.Key;
        }
        void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            IndicadordeOperacion partidaFormatoFE = (IndicadordeOperacion)ctrlAP.Entidad;
        }
        void gridDetalleMID_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            // The sender is the clicked column index; only column 1 opens the articles/services
            // screen.
            if ((int)sender == 1)
            {
                PaginaPrincipal.AbrirPantalla("Artículos/Servicios");
            }
        }
        private void txtHoraCancelacion_GotFocus(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// After a one-shot 500 ms timer, focus moves to the toolbar, first on the bar itself and
        /// then through its own EnviarFoco.
        /// </summary>
        private void txtHoraCancelacion_OnControlAdelante(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(500, delegate(object s, EventArgs a)
            {
                PaginaBase.ObtenerBarraBotones().Focus();
                PaginaBase.ObtenerBarraBotones().EnviarFoco();
            });
        }
        void barra_btnImprimir_onClick(object sender, EventArgs e)
        {


        }
        void ctrlAP_ResultadoDeshacer(object sender, EventArgs e)
        {

        }
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs when the request manager reports that the form has finished loading. It turns off
        /// the busy indicator and refreshes the record total.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_IndicadordeOperacion.IsBusy = false;
            ctrlAP.TotalRegistros();

            // The combos are set to the logged-in company and branch before the query because
            // ObtenerListadeIndicadoresPorFiltros reads their SelectedId values.
            int idEmpresa = Principal.DatosConexion.idEmpresa;
            int idSucursal = Principal.DatosConexion.idSucursal;
           
            cboEmpresa.SelectedId = idEmpresa;
            cboSucursal.SelectedId = idSucursal;
            DateTime fecha = DateTime.Today;
            ObtenerListadeIndicadoresPorFiltros();
        }
        /// <summary>
        /// After a search on the persistence control: it enables grid editing, binds the found
        /// entity and sets the toolbar to its non-modify state. It then offers to recover an
        /// unsaved capture and starts several asynchronous lookups, each filling one field when its
        /// reply arrives, in no fixed order.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            if (!gridDetalleMID.Habilitar)
            {
                gridDetalleMID.EsEdicion = true;
                gridDetalleMID.Habilitar = true;
            }
            // The page's bindings read from the found entity through this DataContext.
            LayoutRoot_Fuente.DataContext = (IndicadordeOperacion)ctrlAP.Entidad;
            BarraBotones barra = PaginaBase.ObtenerBarraBotones();
            barra.ModificarBarra(false);
            // Offers to recover a capture saved in isolated storage; it has to run after the
            // entity is bound, because accepting the offer replaces that entity.
            CargarUltimaCapturaNoGrabada();

            var arti = gridDetalleMID.FuenteDatos;

            ServiciosArticulo.ObtenerMascaraCapturaClave(
                (send, args) =>
                {
                    _mascaraCapturaClave = send.ToString();
                });

            ServiciosArticulo.ObtenerConceptosnoPermitidosenCaptura(
                (send, args) =>
                {
                    _conceptosNoPermitidos = send.ToString();
                });

            ServiciosArticulo.ObtenerCuentasPermitidas(
                (send, args) =>
                {
                    _cuentasPermitidas = send.ToString();
                });

            // The number of decimals is replaced only when the stored value is not empty;
            // otherwise the default of 2 stays. int.Parse throws on text that is not a number.
            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventarioDecimales", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _numeroDecimalesUsar = int.Parse(send.ToString());
                }
            }, false);

            // This lookup is made without company and branch, unlike the per-company lookups
            // around it.
            ServiciosArticulo.ObtenerValorXCampo("InventarioConceptosParaCapturaOrigenDestino", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _conceptosParaOrigenesyDestinos = send == null ? "" : send.ToString(); ;
                }
            });
            // These two flags are also set by ObtenerConfiguraciones, so whichever reply arrives
            // last decides their value.
            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventariosCapturarOrigenEnEntradas", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _manejaOrigenesEnEntradas = Convert.ToBoolean(send.ToString());
                }
            }, false);
            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventariosCapturarDestinoEnSalidas", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _manejaDestinosEnSalidas = Convert.ToBoolean(send.ToString());
                }
            }, false);

        }
        void cboClase_ElementoSeleccionado(object sender, EventArgs e)
        {
        }
        private void txtDecimalesRedondear_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            sender.ToString();
        }
        private void txtDecimalesRedondear_KeyUp(object sender, KeyEventArgs e)
        {
        }
        private void txtDecimalesRedondear_LostFocus(object sender, RoutedEventArgs e)
        {
        }
        private void lblResumenConceptos_Hipervinculo_onClick_1(object sender, EventArgs e)
        {
        }
        private void cboClave_Loaded(object sender, RoutedEventArgs e)
        {
        }
        private void etiqueta5_Loaded(object sender, RoutedEventArgs e)
        {
        }
        private void lblResumenVenci_Hipervinculo_onClick(object sender, EventArgs e)
        {
        }
        private void lblResumenConceptos_Hipervinculo_onClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the companies screen from the company label link.
        /// </summary>
        private void lblEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Empresas");
        }

        /// <summary>
        /// Opens the branches screen from the branch label link.
        /// </summary>
        private void etiqueta5_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Sucursales");
        }

        /// <summary>
        /// Opens the generic catalog for policy types, set up with an icon, titles, sort field,
        /// entity types and five grid columns, and shown as a window 700 wide.
        /// </summary>
        private void etiqueta6_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ctrlCatalogoGenerico ctrl = new ctrlCatalogoGenerico();
            ctrl.Icono = new Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute)) };
            ctrl.Titulo = "Tipo de Póliza (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            ctrl.CampoOrdenar = "Clave";
            ctrl.EtiquetaClave = "Tipo de Póliza";
            ctrl.EtiquetaTotales = "Tipos de Pólizas";
            ctrl.Width = 700;
            ctrl.TituloReporte = "Tipo de Póliza";
            ctrl.TipoEntidadLista = typeof(ListaTipoPoliza);
            ctrl.TipoEntidad = typeof(TipoPoliza);

            ListaColumnaGrid _columnas = new ListaColumnaGrid();
            // Clave is the only unique column and allows at most 2 characters.
            _columnas.Add(new ColumnaGrid { Unico = true, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Clave", EsObligatorio = false, Longitud = 2, TipoDato = enumTipoDato.Alfanumerico, PropiedadMapeo = "Clave" });
            _columnas.Add(new ColumnaGrid { Encabezado = "Nombre", TipoEditor = enumTipoEditor.CajaTexto, EsObligatorio = false, Longitud = 20, TipoDato = enumTipoDato.Alfanumerico, Width = 225, PropiedadMapeo = "Nombre" });
            // The combo values are pipe-separated, so this combo offers the two choices Mes and
            // Año, and a choice is required.
            _columnas.Add(new ColumnaGrid { Encabezado = "Inicia Enumeración", TipoEditor = enumTipoEditor.ComboBox, EsObligatorio = true, Longitud = 1, ValoresCombo = "Mes|Año", TipoDato = enumTipoDato.Alfanumerico, Width = 100, PropiedadMapeo = "IniciaNumeracion", Render = "IniciaNumeracionCompleta" });
            // The class combo loads ClasePoliza entities, stores the chosen Id and shows its
            // Nombre; leaving it empty shows the given required-field message.
            _columnas.Add(new ColumnaGrid { Encabezado = "Clase", TipoEditor = enumTipoEditor.ComboBox, EsObligatorio = true, Longitud = 20, Entidad = "ClasePoliza", TipoDato = enumTipoDato.Alfanumerico, Width = 50, PropiedadMapeo = "ClasePoliza.Id", Render = "ClasePoliza.Nombre", TextoObligatorio = "Debe de indicar la Clase de Póliza" });
            _columnas.Add(new ColumnaGrid { Encabezado = "Observaciones", TipoEditor = enumTipoEditor.CajaTexto, EsObligatorio = false, Longitud = 20, TipoDato = enumTipoDato.Alfanumerico, Width = 240, PropiedadMapeo = "Observaciones" });
            ctrl.Columnas = _columnas;
            ctrl.Show();
        }

        /// <summary>
        /// Runs before each cell is drawn. The sender is an object array: [0] is the row number
        /// starting at 1, [1] is the column, [2] is the value and [3] is the TextBlock to style.
        /// </summary>
        private void gridDetalleMID_AntesDibujarCelda(object sender, EventArgs e)
        {
            // Converts the grid's row number, which starts at 1, into a list index, so row 1 reads
            // ObtenerListaDatos()[0].
            int renglon = (int)((object[])sender)[0] - 1;
            int columna = (int)((object[])sender)[1];
            string valor = ((object[])sender)[2] == null ? "" : (((object[])sender)[2]).ToString();
            TextBlock celda = (TextBlock)((object[])sender)[3];

            // The weight and merge settings are reset on every call because they live on the grid
            // and on the reused cell; otherwise a heading row's style would carry over to the next
            // cells.
            celda.FontWeight = FontWeights.Normal;
            gridDetalleMID.NumeroColumnasCombinar = 0;
            gridDetalleMID.CumpleCondicionCombinarCelda = false;
            // Only the first five columns are checked, and rows whose Clave is 0 are drawn as
            // headings: five cells merged and 12 pt bold green text.
            if (columna == 0 || columna == 1 || columna == 2 || columna == 3 || columna == 4)
            {
                // An empty list is skipped so that the index lookup below cannot run on no data.
                if (gridDetalleMID.ObtenerListaDatos().Count > 0)
                {
                    if (gridDetalleMID.ObtenerListaDatos()[renglon].Clave == 0)
                    {
                        gridDetalleMID.NumeroColumnasCombinar = 5;
                        gridDetalleMID.CumpleCondicionCombinarCelda = true;
                        celda.FontSize = 12;
                        celda.FontWeight = FontWeights.Bold;
                        celda.Foreground = new SolidColorBrush(Colors.Green);
                    }
                }
            }
        }

        private void gridDetalleMID_InicioEdicion(object sender, EventArgs e)
        {
        }

        private void gridDetalleMID_FinEdicionRenglon(object sender, EventArgs e)
        {
            // Starts a one-shot 1000 ms timer whose callback does nothing.
            Tools.TimerUnaSolaVez(1000, delegate(object se, EventArgs ar) { });
        }

        private void gridDetalleMID_DespuesEliminarRegistro(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// The sender is an object array whose element [1] holds the column index; ending an edit
        /// in column 0 clears the flag so the next lost-focus event does not repeat the end-of-edit
        /// work.
        /// </summary>
        private void gridDetalleMID_FinEdicionCelda(object sender, EventArgs e)
        {
            int columna = Int32.Parse(((object[])sender)[1].ToString());
            if (columna == 0)
            {
                _EsBuscarArticuloLostFocus = false;
            }
            // Every finished cell edit runs the shared end-of-edit checks.
            TerminaEdicionCelda(sender);
        }

        /// <summary>
        /// Starts true and is reset to true after each lost-focus event in column 1. Escape in
        /// column 1 or an edit finished in column 0 sets it false, so the next lost-focus event
        /// skips TerminaEdicionCelda once.
        /// </summary>
        private bool _EsBuscarArticuloLostFocus = true;
        private void gridDetalleMID_EditorKeyDown(object sender, KeyEventArgs e)
        {
            // The sender is the column index of the editor that received the key.
            int columna = (int)sender;
            // F2 in column 1 is matched but runs no action.
            if (e.Key.Equals(Key.F2))
            {
                switch (columna)
                {
                    case 1:
                        {

                            break;
                        }
                }
            }
            // Escape in column 1 makes the coming lost-focus event skip the end-of-edit checks.
            if (e.Key.Equals(Key.Escape))
            {
                if (columna == 1)
                {
                    _EsBuscarArticuloLostFocus = false;
                }
            }
        }
        private void gridDetalleMID_CeldaLostFocus(object sender, EventArgs e)
        {
            // Only column 1 runs the end-of-edit work on lost focus, and only when the flag allows
            // it.
            int columna = Int32.Parse(((object[])sender)[1].ToString());
            if (columna == 1)
            {
                if (_EsBuscarArticuloLostFocus)
                {
                    TerminaEdicionCelda(sender);
                }
            }
            // Reset on every lost-focus event, in any column, so the skip lasts for one event
            // only.
            _EsBuscarArticuloLostFocus = true;
        }
        private void gridDetalleMID_TerminoEdicionRenglon(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Reloads the branch combo with the filter text "entidad.Empresa.Id=" plus the chosen id;
        /// for company 3 that is "entidad.Empresa.Id=3".
        /// </summary>
        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), (ss, aa) => { });
        }

        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
        }

        private void cboTipoPoliza_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Records that a policy type was chosen.
            _seleccionoTipoPoliza = true;
        }

        private void OcultarActivarControlesCambiar(Visibility _ocultarControlesCambiar)
        {
        }
        /// <summary>
        /// Set from field 0 of the permission reply in ObtenerPermisoUsuario.
        /// </summary>
        private bool _otrasOpciones;
        private int idUsuario;
        /// <summary>
        /// Filled asynchronously by VerificarModulosEmpresa.
        /// </summary>
        private bool _manejaModuloInventario;
        /// <summary>
        /// These origin and destination flags are filled by the configuration reply, and the two
        /// single-direction ones also by the lookups after a search.
        /// </summary>
        private bool _manejaOrigenesEnEntradas;
        private bool _manejaDestinosEnSalidas;
        private bool _manejaOrigenesyDestinosEnEntradas;
        private bool _manejaOrigenesyDestinosEnSalidas;

        #endregion

        #region Métodos y eventos de barra
        #endregion

        #region Métodos

        private string _contrasenaUsuarioAutoriza = string.Empty;
        private string _contrasenaUsuarioElabora = string.Empty;
        private string _conceptosPermitidos = string.Empty;
        /// <summary>
        /// Set by the configuration reply and again by the lookup after a search, so the later
        /// reply wins.
        /// </summary>
        private string _conceptosParaOrigenesyDestinos = string.Empty;
        private string _mascaraCapturaClave = string.Empty;
        private string _conceptosNoPermitidos = string.Empty;
        private string _cuentasPermitidas = string.Empty;
        /// <summary>
        /// Default of 2 decimals, replaced only when the DiversosInventarioDecimales value is not
        /// empty.
        /// </summary>
        private int _numeroDecimalesUsar = 2;
        private bool _seleccionoTipoPoliza;
        private bool _buscandoArticulo;
        private Core.ArticuloDTO _cambioArticulo = new Core.ArticuloDTO();
        private Core.ListaArticuloServicio _listaArticulo = new ListaArticuloServicio();
        /// <summary>
        /// Isolated storage file read, and deleted on refusal, by CargarUltimaCapturaNoGrabada.
        /// </summary>
        private string _nombreArchivoUltimaCaptura = "01CapMovtosInv_is.txt";
        #region Métodos

        /// <summary>
        /// Fields for the named XAML elements, filled by InitializeComponent through FindName.
        /// </summary>
        internal System.Windows.Controls.BusyIndicator busy_IndicadordeOperacion;
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        internal VelleLio.Silverlight.Controls.AdministradorPersistencia ctrlAP;
        internal VelleLio.Silverlight.Controls.ctrlGrid gridDetalleMID;
        internal VelleLio.Silverlight.Controls.Fieldset fieldset2;
        internal VelleLio.Silverlight.Controls.ComboText cboEmpresa;
        internal VelleLio.Silverlight.Controls.ComboText cboSucursal;
        internal VelleLio.Silverlight.Controls.Etiqueta lblEmpresa;
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta5;
        internal VelleLio.Silverlight.Controls.CajaTexto txtAño;
        internal VelleLio.Silverlight.Controls.CajaTexto txtMes;
        internal VelleLio.Silverlight.Controls.Boton btnCargarIndicadores;
        internal System.Windows.Controls.Image imgAplicar;
        internal VelleLio.Silverlight.Controls.Boton btnImprimirRep;
        internal System.Windows.Controls.Image imgImprimir;
        internal VelleLio.Silverlight.Controls.Boton btnExportarXls;
        internal System.Windows.Controls.Image imgExportar;
        internal VelleLio.Silverlight.Controls.CajaTexto txtRegistros;
        internal SuperADMINISTRADOR.UI.Catalagos.ctrlConversiones panelConversiones;
        /// <summary>
        /// Makes InitializeComponent load the XAML only once, even if it is called again.
        /// </summary>
        private bool _contentLoaded;

        /// <summary>
        /// Loads this page's XAML and then binds each field to its named element. A name that is
        /// missing from the XAML leaves its field null, which shows up only when that field is
        /// first used.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Produccion/CapturadeIndicadoresdeOperacion.xaml", System.UriKind.Relative));
            this.busy_IndicadordeOperacion = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_IndicadordeOperacion")));
            this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
            this.ctrlAP = ((VelleLio.Silverlight.Controls.AdministradorPersistencia)(this.FindName("ctrlAP")));
            this.gridDetalleMID = ((VelleLio.Silverlight.Controls.ctrlGrid)(this.FindName("gridDetalleMID")));
            this.fieldset2 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset2")));
            this.cboEmpresa = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboEmpresa")));
            this.cboSucursal = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboSucursal")));
            this.lblEmpresa = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblEmpresa")));
            this.etiqueta5 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta5")));
            this.txtAño = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtAño")));
            this.txtMes = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtMes")));
            this.btnCargarIndicadores = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnCargarIndicadores")));
            this.imgAplicar = ((System.Windows.Controls.Image)(this.FindName("imgAplicar")));
            this.btnImprimirRep = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnImprimirRep")));
            this.imgImprimir = ((System.Windows.Controls.Image)(this.FindName("imgImprimir")));
            this.btnExportarXls = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnExportarXls")));
            this.imgExportar = ((System.Windows.Controls.Image)(this.FindName("imgExportar")));
            this.txtRegistros = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtRegistros")));
            this.panelConversiones = ((SuperADMINISTRADOR.UI.Catalagos.ctrlConversiones)(this.FindName("panelConversiones")));
        }
        #endregion
        #region Propiedades

        #endregion


        /// <summary>
        /// Looked up on each read by walking up the tree from this page, with no caching. Code that
        /// may run where no such ancestor exists checks the result for null, as the Loaded handler
        /// does.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Resolves the enclosing Home.Principal ancestor on every read.
        /// </summary>
        private Home.Principal PaginaPrincipal
        {
            get
            {
                return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, "");
            }
        }

        /// <summary>
        /// Performs the same lookup as PaginaPrincipal; the two names reach the same ancestor.
        /// </summary>
        private Home.Principal Principal
        {
            get
            {
                return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, "");
            }
        }

        /// <summary>
        /// Sets up the persistence control: it shares the page's busy indicator, uses "Clave" as
        /// the key property and raises the before-save and search-result events handled here. It
        /// also sets the tab order from the month box to the load button and gives the grid its
        /// capture types.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_IndicadordeOperacion;
            ctrlAP.TipoEntidad = typeof(IndicadordeOperacion);
            ctrlAP.TipoEntidadLista = typeof(ListaIndicadordeOperacion);
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);

            ;

            txtMes.ControlSiguiente = btnCargarIndicadores;
            btnCargarIndicadores.ControlAnterior = txtMes;

            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            gridDetalleMID.TipoEntidadCaptura = typeof(IndicadordeOperacion);
            gridDetalleMID.TipoEntidadCapturaLista = typeof(Core.ListaIndicadordeOperacion);
        }
        /// <summary>
        /// Copies of the company and branch filters taken when the last query started.
        /// </summary>
        int _pidEmpresa;
        int _pidSucursal;
        /// <summary>
        /// Posts company, branch, year and month to "Produccion/ObtenerListaIndicadores". A reply
        /// starting with "Error" is shown as an alert, replaced by a no-data message if it contains
        /// "NaN". Any other non-empty reply is read as JSON and rebuilt into the grid source with
        /// heading rows. An empty reply only selects row 1. The busy indicator is turned off at the
        /// end of each of these paths.
        /// </summary>
        private void ObtenerListadeIndicadoresPorFiltros()
        {
            _pidEmpresa = cboEmpresa.SelectedId;
            _pidSucursal = cboSucursal.SelectedId;
            busy_IndicadordeOperacion.IsBusy = true;



            new AjaxRequest()
            {
                Uri = "Produccion/ObtenerListaIndicadores",
                Params = new Dictionary<string, object>()
                {
                    {"idEmpresa", cboEmpresa.SelectedId},
                    {"idSucursal",cboSucursal.SelectedId},
                    {"anio",txtAño.Valor},
                    {"mes",txtMes.Valor}
                },
                AjaxResponse = (sender, args) =>
                {
                    if (!String.IsNullOrEmpty(args.Result))
                    {
                        if (!String.IsNullOrEmpty(args.Result))
                        {
                            // The prefix is compared ordinally, so only the exact text "Error" at
                            // the start counts as an error.
                            if (args.Result.StartsWith("Error", StringComparison.Ordinal))
                            {
                                if (args.Result.IndexOf("NaN") >= 0)
                                {
                                    CajaAlerta.Mostrar("No hay información de Indicadores que correspondan al Año y Mes seleccionados", enumTipoAlerta.Info, enumTipoSecuenciaBotones.Ninguno, null, "");
                                }
                                else
                                {
                                    CajaAlerta.Mostrar(args.Result, enumTipoAlerta.Info, enumTipoSecuenciaBotones.Ninguno, null, "");
                                }

                            }
                            else
                            {
                                var lista = new ListaIndicadordeOperacion();

                                // The deserialized list becomes the persistence control's entity
                                // and the page's DataContext before the null check below, which
                                // only protects the grouping loop.
                                ListaIndicadordeOperacion listaResult = (ListaIndicadordeOperacion)JsonManager.ConvertJsonToObject(typeof(ListaIndicadordeOperacion), args.Result);


                                ctrlAP.Entidad = listaResult;
                                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                if (listaResult == null)
                                {
                                    listaResult = new ListaIndicadordeOperacion();
                                }

                                string nombre = string.Empty;
                                // Inserts a heading row carrying only Nombre whenever the type
                                // name differs from the previous one. Types A, A, B give [head A,
                                // a1, a2, head B, b1]; types A, B, A give three headings, because
                                // only neighbouring rows are compared.
                                foreach (IndicadordeOperacion indicador in listaResult as ListaIndicadordeOperacion)
                                {
                                    if(indicador.TipodeIndicador.Nombre != nombre)
                                    {
                                        nombre = indicador.TipodeIndicador.Nombre;
                                        IndicadordeOperacion ind = new IndicadordeOperacion();
                                        ind.Nombre = indicador.TipodeIndicador.Nombre;
                                        lista.Add(ind);

                                    }
                                    lista.Add(indicador);
                                }

                                // The grid shows the list with headings, while the persistence
                                // control keeps the list returned by the server.
                                gridDetalleMID.FuenteDatos = lista;
                                ctrlAP.OcultarNuevo();
                                // Shows the server list's count minus one; with 5 indicators
                                // returned it shows 4, and the heading rows are not counted.
                                txtRegistros.Text = (listaResult.Count - 1).ToString(); 

                            }
                        }
                    }
                    else
                    {
                        gridDetalleMID.SeleccionarRenglon(1);
                    }
                    busy_IndicadordeOperacion.IsBusy = false;
                }
            }.Request();
        }

        /// <summary>
        /// Posts the company, branch, inventory account and article to the stock endpoint with
        /// consultarCantidadProceso set to false. The reply handler reads only the error and keeps
        /// nothing from the result.
        /// </summary>
        private void CargarExistencia(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest r = new AjaxRequest();
            r.Uri = "Inventarios/ObtenerExistenciaArticulo";
            r.Params = new Dictionary<string, object>()
            {
                {"idEmpresa", idEmpresa },
                {"idSucursal", idSucursal },
                {"idCuentaInventario", idCuentaInventario },
                {"idArticulo", idArticulo},
                {"consultarCantidadProceso", false }
            };
            r.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                var Error = a.Error;
            };
            r.Request();
        }

        /// <summary>
        /// Asks for the article's costing type and, when no error is returned, reads the JSON reply
        /// into enumTipoCosteoArticulo. Neither branch of the switch changes any state.
        /// </summary>
        private void CargarTipoCosteo(long idArticulo)
        {
            AjaxRequest r = new AjaxRequest();
            r.Uri = "Inventarios/ObtenerTipoCostoArticulo";
            r.Params = new Dictionary<string, object>()
                               {
                                   {"idArticulo", idArticulo }
                               };
            r.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                    Core.Enumeraciones.enumTipoCosteoArticulo tipoCosteo = (Core.Enumeraciones.enumTipoCosteoArticulo)JsonManager.ConvertJsonToObject(typeof(Core.Enumeraciones.enumTipoCosteoArticulo), a.Result);
                    switch (tipoCosteo)
                    {
                        case Core.Enumeraciones.enumTipoCosteoArticulo.Individual:
                            break;
                        default:
                            break;
                    }
                }
            };
            r.Request();
        }

        /// <summary>
        /// Posts the same four ids to the final-cost endpoint; the reply handler reads only the
        /// error.
        /// </summary>
        private void ObtenerCostoFinal(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest r = new AjaxRequest();
            r.Uri = "Inventarios/ObtenerCostoFinal";
            r.Params = new Dictionary<string, object>()
                               {
                                   {"idEmpresa", idEmpresa },
                                   {"idSucursal", idSucursal },
                                   {"idCuentaInventario", idCuentaInventario },
                                   {"idArticulo", idArticulo},
                               };
            r.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                var Error = a.Error;
            };
            r.Request();
        }

        private void CargarDatosdeInventarios()
        {

        }

        /// <summary>
        /// Shared end-of-edit checks. The sender is an object array: [0] is the editor control and
        /// [1] is the column index, compared here as text ("0", "1" or "11").
        /// </summary>
        private void TerminaEdicionCelda(object sender)
        {
            if (((object[])sender)[1].ToString() == "0")
            {
                UIElement controlEditor = (UIElement)((object[])sender)[0];
                if (controlEditor.GetType().Equals(typeof(ComboText)))
                {
                    ComboText combo = (ComboText)controlEditor;
                    var articulo = combo.SelectedItem;
                }
            }

            if (((object[])sender)[1].ToString() == "1")
            {
                if (!_buscandoArticulo)
                {
                }
            }

            // For column 11, an empty editor is set to "0", and a quantity of "0" or empty in
            // column 8 cancels the edit and shows an alert.
            if (((object[])sender)[1].ToString() == "11")
            {
                UIElement controlEditor = (UIElement)((object[])sender)[0];
                if (controlEditor.GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto caja = (CajaTexto)controlEditor;
                    if (string.IsNullOrEmpty(caja.Text))
                    {
                        caja.Text = "0";
                    }
                    bool existecantidad = true;
                    if ((((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Text == "0") || (((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Text == ""))
                    {
                        // The edit stays cancelled until the alert closes; its callback puts focus
                        // back on column 8 after 100 and then allows editing again.
                        gridDetalleMID.CancelarEdicion = true;
                        CajaAlerta.Mostrar("Debe de Capturar una cantidad",
                                   enumTipoAlerta.Info,
                                   enumTipoSecuenciaBotones.Ninguno,
                                   delegate(object Ass, EventArgs see)
                                   {
                                       ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Foco(100);
                                       gridDetalleMID.CancelarEdicion = false;
                                   });


                        existecantidad = false;
                    }

                    // Columns 8 and 9 are read as decimals, with empty text taken as 0.
                    // decimal.Parse throws on text that is not a number.
                    decimal existecantid = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Text) ? "0" : ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Text);
                    decimal existeCosto = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridDetalleMID.ObtenerControlColumna(9)).Text) ? "0" : ((CajaTexto)gridDetalleMID.ObtenerControlColumna(9)).Text);

                }
            }
        }

        /// <summary>
        /// Returns the grid's selected row cast to IndicadordeOperacion.
        /// </summary>
        private IndicadordeOperacion ObtenerItemSeleccionado()
        {
            return ((IndicadordeOperacion)gridDetalleMID.ItemSeleccionado);
        }

        /// <summary>
        /// Builds one record per identified article, with 10 fields separated by "¬" and records
        /// ended by "~". The last "~" is then cut off, so an empty list gives "" and two items give
        /// "rec1~rec2".
        /// </summary>
        private string ObtenerCadenaArticuloIdentificado(ListaArticuloIdentificado lista)
        {
            StringBuilder sb = new StringBuilder();
            string salida = string.Empty;

            foreach (var e in lista)
            {
                string fechaEntrada = "",
                    fechaSalida = "",
                    numeroPedimento = "",
                    aduana = "",
                    agenciaAduanal = "",
                    fechaAduanal = "";
                string idArticuloCosteo = string.Empty;
                string idinformacionaduanera = string.Empty;
                // A costing id of 0 is written as an empty field instead of "0".
                if (e.IdArticuloCosteoId != 0)
                {
                    idArticuloCosteo = (e.IdArticuloCosteoId).ToString();
                }
                // Without customs information, all five customs fields and its id stay empty.
                if (e.IdInformacionAduanera != null)
                {
                    idinformacionaduanera = (e.IdInformacionAduanera.Id).ToString();
                    numeroPedimento = ((e.IdInformacionAduanera.NumeroPedimento)).ToString();
                    aduana = e.IdInformacionAduanera.Aduana;
                    agenciaAduanal = e.IdInformacionAduanera.AgenciaAduanal;
                    if (e.IdInformacionAduanera.FechaPedimento.HasValue)
                    {
                        DateTime fecha = Convert.ToDateTime(e.IdInformacionAduanera.FechaPedimento);
                        // Dates are written as "yyyy/MM/dd HH:mm:ss" with a 24-hour clock.
                        fechaAduanal = fecha.ToString(@"yyyy/MM/dd HH:mm:ss");
                    }

                }
                if (e.FechaEntrada != null)
                {
                    DateTime fecha = Convert.ToDateTime(e.FechaEntrada);
                    fechaEntrada = fecha.ToString(@"yyyy/MM/dd HH:mm:ss");
                }
                if (e.FechaSalida.HasValue)
                {
                    DateTime fecha = Convert.ToDateTime(e.FechaSalida);
                    fechaSalida = fecha.ToString(@"yyyy/MM/dd HH:mm:ss");
                }
                // Field order: id, costing id, entry date, exit date, serial, customs id, petition
                // number, customs date, customs office, customs agency.
                sb.Append(string.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}~", e.Id.ToString(), idArticuloCosteo, fechaEntrada, fechaSalida, e.Serie, idinformacionaduanera, numeroPedimento, fechaAduanal, aduana, agenciaAduanal));
            }
            salida = sb.ToString();
            if (!String.IsNullOrEmpty(salida))
            {
                // Removes only the final "~", so the receiver sees separators strictly between
                // records.
                salida = salida.Substring(0, salida.Length - 1);
            }
            return string.Format(@"{0}", salida);
        }

        /// <summary>
        /// Builds one record per inventory lot, with 16 fields separated by "¬" and records ended
        /// by "~", the last "~" removed. It also changes the lots in the list: missing numbers and
        /// statuses are filled in on the objects themselves.
        /// </summary>
        private string ObtenerCadenaLotesdeInventario(ListaLotesdeInventario lista)
        {
            StringBuilder sb = new StringBuilder();
            string salida = string.Empty;

            foreach (var e in lista)
            {
                string fechaRegistro = "",
                       fechaUltimoMov = "",
                       fechaCaducidad = "";
                if (e.FechaRegistro != null)
                {
                    // "00010101" is how DateTime's default value formats, so an unset date is
                    // replaced by the current time instead of year 1.
                    if (e.FechaRegistro.ToString("yyyyMMdd") != "00010101")
                    {
                        DateTime fecha = Convert.ToDateTime(e.FechaRegistro);
                        fechaRegistro = fecha.ToString(@"yyyy/MM/dd HH:mm:ss");
                    }
                    else
                    {
                        fechaRegistro = DateTime.Now.ToString(@"yyyy/MM/dd HH:mm:ss");
                    }
                }
                if (e.FechaUltimoMovimiento != null)
                {
                    if (e.FechaUltimoMovimiento.ToString("yyyyMMdd") != "00010101")
                    {
                        DateTime fecha = Convert.ToDateTime(e.FechaUltimoMovimiento);
                        fechaUltimoMov = fecha.ToString(@"yyyy/MM/dd HH:mm:ss");
                    }
                    else
                    {
                        fechaUltimoMov = DateTime.Now.ToString(@"yyyy/MM/dd HH:mm:ss");
                    }
                }
                if (e.FechaCaducidad.HasValue)
                {
                    DateTime fecha = Convert.ToDateTime(e.FechaCaducidad);
                    fechaCaducidad = fecha.ToString(@"yyyy/MM/dd HH:mm:ss");
                }
                // A lot numbered 0 gets its position plus one, so the third lot in the list
                // becomes number 3.
                if (e.Numero == 0)
                {
                    e.Numero = lista.IndexOf(e) + 1;
                }
                // Shows an alert for a lot without an identifier; the alert's callback returns
                // without doing anything.
                if (String.IsNullOrEmpty(e.Identificador))
                {
                    CajaAlerta.Mostrar("No se permite registrar Lotes sin Número Identificador, El Lote no se registrará",
                            enumTipoAlerta.Info, enumTipoSecuenciaBotones.Ninguno, (_a, _b) =>
                            {
                                return;
                            });
                }
                var descripcion = string.Empty;
                var descripcionAdicional = string.Empty;
                var estatus = string.Empty;
                if (!String.IsNullOrEmpty(e.Descripcion))
                {
                    descripcion = e.Descripcion;
                }
                if (!String.IsNullOrEmpty(e.DescripcionAdicional))
                {
                    descripcionAdicional = e.DescripcionAdicional;
                }
                // A lot with no status is given a status with Id 1, so e.Estatus.Id can be read
                // safely below.
                if (e.Estatus == null)
                {
                    e.Estatus = new TiposdeEstatusdeLotes()
                    {
                        Id = 1
                    };

                }

                if (!String.IsNullOrEmpty(e.NombreEstatus))
                {
                    estatus = e.NombreEstatus;
                }


                // Field order: id, number, identifier, registration date, last movement date,
                // expiry date, original quantity, quantity in exits, quantity in entries, balance,
                // current movement quantity, description, additional description, status id,
                // internal production flag, status name.
                sb.Append(string.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}¬{10}¬{11}¬{12}¬{13}¬{14}¬{15}~", e.Id.ToString(), e.Numero.ToString(), e.Identificador, fechaRegistro, fechaUltimoMov, fechaCaducidad, e.CantidadOriginal.ToString(), e.CantidadEnSalidas.ToString(), e.CantidadEnEntradas.ToString(), e.Saldo.ToString(), e.CantidadMovimientoActual.ToString(), descripcion, descripcionAdicional, e.Estatus.Id, e.EsProduccionInterna.ToString(), estatus));
            }
            salida = sb.ToString();
            if (!String.IsNullOrEmpty(salida))
            {
                salida = salida.Substring(0, salida.Length - 1);
            }
            return string.Format(@"{0}", salida);
        }

        /// <summary>
        /// Método que consulta el módulo de Inventarios de una Empresa particular
        /// </summary>
        public void VerificarModulosEmpresa()
        {
            // The reply arrives later; its sender is cast to bool and stored in
            // _manejaModuloInventario.
            ServiciosEmpresa.VerificarModuloEmpresa(cboEmpresa.SelectedId, Core.Enumeraciones.enumModulosEmpresa.Inventario, (ss, aa) =>
            {
                _manejaModuloInventario = (bool)ss;
            });
        }

        /// <summary>
        /// Enables or disables the editors of grid columns 3, 7, 8, 9 and 11 together; each one is
        /// cast to the expected control type, so a different editor in one of those columns would
        /// throw.
        /// </summary>
        private void HabilitadesHabilitaColumnasGrid(bool habilitar)
        {
            ((ComboText)gridDetalleMID.ObtenerControlColumna(3)).IsEnabled = habilitar;
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(7)).IsEnabled = habilitar;
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).IsEnabled = habilitar;
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(9)).IsEnabled = habilitar;
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(11)).IsEnabled = habilitar;
        }

        private void GuardarMovimientodeInventario()
        {

        }

        /// <summary>
        /// Tests for a 24-hour HH:mm time. The match is not anchored, so any matching substring
        /// passes: "23:59" and "x12:30" are true, while "24:00" and "9:30" are false.
        /// </summary>
        public static bool esHoraValida(string hora)
        {
            System.Text.RegularExpressions.Regex patron = new System.Text.RegularExpressions.Regex(@"([0-1][0-9]|2[0-3]):[0-5][0-9]");
            System.Text.RegularExpressions.Match elemento = patron.Match(hora);
            return elemento.Success;
        }

        /// <summary>
        /// If the unsaved-capture file is not empty, asks whether to recover it. Yes reloads the
        /// file as an IndicadordeOperacion, binds it and switches the toolbar to modify mode; No
        /// deletes the file so the question is not asked again.
        /// </summary>
        private void CargarUltimaCapturaNoGrabada()
        {
            string ultimaCaptura = IsolatedStorage.LeerArchivo(_nombreArchivoUltimaCaptura);
            IndicadordeOperacion ultimaCapturaMI = new IndicadordeOperacion();
            if (ultimaCaptura != "")
            {
                CajaAlerta.Mostrar("Hay una captura previa sin guardar, desea recuperarla?",
                            enumTipoAlerta.Info, enumTipoSecuenciaBotones.SiNo, delegate(object aa, EventArgs jj)
                {
                    // The pressed button's text is compared in upper case, so "Si" and "SI" both
                    // count as yes.
                    if (aa.ToString().ToUpper() == "SI")
                    {
                        ultimaCapturaMI = (IndicadordeOperacion)JsonManager.ConvertJsonToObject(typeof(IndicadordeOperacion), IsolatedStorage.LeerArchivo(_nombreArchivoUltimaCaptura));
                        ctrlAP.MostrarNuevo();
                        // The entity is first replaced by a new empty one and then by the
                        // recovered capture, so the control receives two separate assignments.
                        ctrlAP.Entidad = new IndicadordeOperacion();
                        ctrlAP.Entidad = ultimaCapturaMI;
                        LayoutRoot_Fuente.DataContext = (IndicadordeOperacion)ctrlAP.Entidad;
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    }
                    else
                    {
                        IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);
                    }
                });
            }
        }

        /// <summary>
        /// Asks whether the current user has the "other options" permission. The reply is
        /// pipe-separated: field 0 is read with Boolean.Parse and field 10, trimmed, becomes the
        /// permitted concepts. A reply with fewer than 11 fields throws on the index. The callback
        /// is then invoked with a null sender.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>
                                  {
                                      {"idUsuario", PaginaPrincipal.DatosConexion.idUsuario}
                                  },
                AjaxResponse = (sender, args) =>
                {
                    var resultado = args.Result.Split('|');
                    _otrasOpciones = Boolean.Parse(resultado[0]);
                    if (resultado[0] != null)
                    {
                        _conceptosPermitidos = (((String)resultado[10])).ToString().Trim();
                    }
                    else
                    {
                        _conceptosPermitidos = string.Empty;
                    }
                    callback.Invoke(null, new EventArgs());
                }

            }.Request();
        }

        #endregion

        private void btnExportarXls_Boton_Click(object sender, EventArgs e)
        {
            // The grid source is cast to List<IndicadordeOperacion> here, while the mouse-down
            // handler casts it to ListaIndicadordeOperacion.
            var indicadores = (List<IndicadordeOperacion>)gridDetalleMID.FuenteDatos;
            if (indicadores.Count > 0)
            {
                // The file name combines the year box, the month padded to two digits (3 becomes
                // "03") and the current date and time; "hh" is the 12-hour hour.
                string nombreArchivo = "Indicadores de Operación del Año " + txtAño.Text + " Mes " + txtMes.Text.PadLeft(2, '0') + " Generado el" + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                gridDetalleMID.Exportar(nombreArchivo);
                return;
            }

            // With no rows, an alert is shown and focus goes back to the export button when it
            // closes.
            CajaAlerta.Mostrar("No hay Indicadores que exportar",
                       enumTipoAlerta.Info,
                       enumTipoSecuenciaBotones.Ninguno,
                       delegate(object se, EventArgs ar)
                       {
                           btnExportarXls.Foco(0);
                       });
        }

        void btnExportarXls_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Performs the same export as the click handler, including the row-count check and the
            // alert when the grid is empty.
            var lista = (ListaIndicadordeOperacion)gridDetalleMID.FuenteDatos;
            if (lista.Count > 0)
            {

                string nombreArchivoSalida = "Indicadores de Operación del Año " + txtAño.Text + " Mes " + txtMes.Text.PadLeft(2, '0') + " Generado el" + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                gridDetalleMID.Exportar(nombreArchivoSalida);
            }
            else
            {
                CajaAlerta.Mostrar("No hay Indicadores que exportar",
                           enumTipoAlerta.Info,
                           enumTipoSecuenciaBotones.Ninguno,
                           delegate(object se, EventArgs ar)
                           {
                               btnExportarXls.Foco(0);
                           });
            }

        }


    }
}
