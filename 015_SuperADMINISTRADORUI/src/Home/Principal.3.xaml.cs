/*
 * Sets up the main page when it loads: it wires the page's clickable images, combos, grids, tabs
 * and keys to their handlers, then starts the chain of server loads that decides whether the menu
 * starts. Most print buttons share one pattern: the press is marked handled, the release sets a
 * boolean flag, sends a request and opens the report viewer when the response arrives, and the
 * flag blocks repeat clicks until then. The startup chain runs in a fixed order: demo check, user
 * permissions, panel configuration, then user data. Only after that, and only when
 * `_esClaveValida` is true, do the menu, server check and session log start. The handlers for the
 * access-shortcut list are attached one second later by a one-shot timer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;

using System.Collections.Generic;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Inventario;
using SuperADMINISTRADOR.UI.Proveedores;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight;

using Excel = Lite.ExcelLibrary.SpreadSheet;
using Visifire.Charts;

using VelleLio.ToolBar;


namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal : Page
    {

        /// <summary>
        /// Runs once the page has loaded, so every named element below already exists when its
        /// handlers are attached.
        /// </summary>
        private void Principal_Loaded(object sender, RoutedEventArgs e)
        {
            // The computer ID is fetched only when no value is held yet, so a later load keeps the
            // value it already has.
            if (string.IsNullOrEmpty(_appComputerID))
            {
                _appComputerID = AppComputerGUID.getAppComputerID();
            }

            // Doctos indicadores

            cboEmpresaInd.ControlSiguiente = cboSucursal;
            // Links the company and branch combos in both directions, with company first and
            // branch second.
            cboSucursal.ControlAnterior = cboEmpresaInd;


            // Picking a branch fetches the indicators straight away.
            cboSucursal.ElementoSeleccionado += (s, a) => ObtenerIndicadores();
            cboEmpresaInd.ElementoSeleccionado += (s, a) =>
            {
                // The branch is reset to 0 before its list is reloaded for the new company.
                // Indicators are fetched only in the reload callback, so they are never asked for
                // with a branch from the previous company.
                cboSucursal.SelectedId = 0;
                RecargarSucursalIndicadores((ss, aa) => ObtenerIndicadores());
            };

            // Marking the press as handled stops it bubbling up to parent elements such as
            // Layout_Principal, and the action runs on release. The other clickable images below
            // follow the same pattern.
            imgAyudaCRM.MouseLeftButtonDown += (S, a) => a.Handled = true;
            imgAyudaCRM.MouseLeftButtonUp += (s, a) =>
            {
                // This guard shares `_imprimiendoCiclo` with the sales-cycle print button. Here
                // the flag is cleared by a 1000 ms timer and not by a server response, so for that
                // second both buttons ignore clicks.
                if (!_imprimiendoCiclo)
                {
                    _imprimiendoCiclo = true;
                    AbrirGUIA("CRM.pdf");
                    Tools.Timer(1000, (Ss, aa) => _imprimiendoCiclo = false);
                }
            };


            imgImprimirSeguros.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgImprimirSeguros.MouseLeftButtonUp += (s, a) =>
            {
                if (!_imprimiendoSeguros)
                {
                    // The flag is set before the request and cleared only inside the response
                    // callback. Further clicks on this image are ignored until the server answers.
                    _imprimiendoSeguros = true;

                    // This request sends no parameters. The response opens the report viewer.
                    var ajax = new AjaxRequest
                    {
                        Uri = "Vehiculos/ImprimirSeguros",
                        AjaxResponse = (ss, aa) =>
                        {
                            Tools.AbrirVisualizadorReporte();
                            _imprimiendoSeguros = false;
                        }
                    };
                    ajax.Request();
                }
            };

            imgImprimirPlacas.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgImprimirPlacas.MouseLeftButtonUp += (s, a) =>
            {
                if (!_imprimiendoPlacas)
                {
                    _imprimiendoPlacas = true;

                    // This works like the insurance report but uses its own flag, so the two
                    // reports can be pending at the same time.
                    var ajax = new AjaxRequest
                    {
                        Uri = "Vehiculos/ImprimirPlacas",
                        AjaxResponse = (ss, aa) =>
                        {
                            Tools.AbrirVisualizadorReporte();
                            _imprimiendoPlacas = false;
                        }
                    };
                    ajax.Request();
                }
            };

            imgImprimirServicios.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgImprimirServicios.MouseLeftButtonUp += (s, a) =>
            {
                if (!_imprimiendoServicios)
                {
                    _imprimiendoServicios = true;

                    // This is the same guarded request pattern, with its own flag for the services
                    // report.
                    var ajax = new AjaxRequest
                    {
                        Uri = "Vehiculos/ImprimirServicios",
                        AjaxResponse = (ss, aa) =>
                        {
                            Tools.AbrirVisualizadorReporte();
                            _imprimiendoServicios = false;
                        }
                    };
                    ajax.Request();
                }
            };

            imgImprimirTarjetaCirculacion.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgImprimirTarjetaCirculacion.MouseLeftButtonUp += (s, a) =>
            {
                if (!_imprimiendoTarjetaCirculacion)
                {
                    _imprimiendoTarjetaCirculacion = true;

                    // This is the same guarded request pattern, with its own flag for the
                    // circulation-card report.
                    var ajax = new AjaxRequest
                    {
                        Uri = "Vehiculos/ImprimirTarjetaCirculacion",
                        AjaxResponse = (ss, aa) =>
                        {
                            Tools.AbrirVisualizadorReporte();
                            _imprimiendoTarjetaCirculacion = false;
                        }
                    };
                    ajax.Request();
                }
            };

            imgImprimirLicencias.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgImprimirLicencias.MouseLeftButtonUp += (s, a) =>
            {
                if (!_imprimiendoLicencias)
                {
                    _imprimiendoLicencias = true;

                    // This is the same guarded request pattern, with its own flag for the licences
                    // report.
                    var ajax = new AjaxRequest
                    {
                        Uri = "Vehiculos/ImprimirLicencias",
                        AjaxResponse = (ss, aa) =>
                        {
                            Tools.AbrirVisualizadorReporte();
                            _imprimiendoLicencias = false;
                        }
                    };
                    ajax.Request();
                }
            };

            imgImprimirCicloVenta.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgCerrarRecordatorio.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgCerrarRecordatorio.MouseLeftButtonUp += (s, a) =>
            {
                // Closing the reminder only hides its border. Its contents stay as they are.
                bdrTareas.Visibility = Visibility.Collapsed;
            };

            imgImprimirCicloVenta.MouseLeftButtonUp += (s, a) =>
            {
                // While the CRM help guide's one-second guard is active, this button does nothing,
                // because the two share the same flag.
                if (!_imprimiendoCiclo)
                {
                    _imprimiendoCiclo = true;

                    // The request sends whatever opportunity id `_idOportunidadCicloVenta` holds
                    // at the moment of the click.
                    var ajax = new AjaxRequest
                    {
                        Uri = "CRM/ImprimirCicloVentaOportunidad",
                        Params = new Dictionary<string, object> { { "idOportunidad", _idOportunidadCicloVenta } },
                        AjaxResponse = (ss, aa) =>
                        {
                            Tools.AbrirVisualizadorReporte();
                            _imprimiendoCiclo = false;
                        }
                    };
                    ajax.Request();
                }
            };

            bdrExcel.MouseLeftButtonDown += (s, a) => a.Handled = true;
            bdrExcel.MouseLeftButtonUp += (s, a) =>
            {
                if (!_exportandoExcel)
                {
                    // The flag blocks repeat clicks while ExportarMonitorVentasExcel runs. This
                    // handler never clears it.
                    _exportandoExcel = true;
                    ExportarMonitorVentasExcel();
                }
            };

            // Ciclo de venta
            ctrlFechaGraficaDesde.Fecha = DateTime.Today;
            // Both ends of the chart range start at today, so the first chart covers a single day.
            ctrlFechaGraficaHasta.Fecha = DateTime.Today;

            tabCrm.SelectionChanged += new SelectionChangedEventHandler(tabCrm_SelectionChanged);

            //Cierra la ayuda y link global
            lblCerrarAyuda.MouseLeftButtonDown += (s, a) => a.Handled = true;
            lblCerrarAyuda.MouseLeftButtonUp += (s, a) => bdrAyuda.Visibility = Visibility.Collapsed;


            imgVerPresentacion.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgVerPresentacion.MouseLeftButtonUp += imgVerPresentacion_MouseLeftButtonUp;
            imgCerrarPresentacion.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgCerrarPresentacion.MouseLeftButtonUp += (s, a) =>
            {
                // The content is cleared as well as the border hidden, which removes the
                // presentation element from the scroll viewer instead of leaving it there hidden.
                scrollVideo.Content = null;
                bdrVideo.Visibility = Visibility.Collapsed;
            };

            imgCerrarPresentacionEjecutiva.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgCerrarPresentacionEjecutiva.MouseLeftButtonUp += (s, a) =>
            {
                scrollVideoEjecutivo.Content = null;
                bdrPresentacionEjecutiva.Visibility = Visibility.Collapsed;
            };

            //Embudo y Guardar estatus
            AsignarNavegacionEmbudo();

            // One search-service instance serves both filter boxes. The user filter passes an
            // extra `true` that the stage filter does not.
            var sbg = new Servicios.ServiciosBusquedaGenerica();
            txtFiltroEtapa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(EtapaVentaPrimerNivel), txtFiltroEtapa);
            txtFiltroUsuario.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario, true);

            //Abrir pestaña
            lblAbrirPestaña.Hipervinculo_onClick += (s, a) =>
            {
                // Switches to the first CRM tab before activating the opportunities effect, so the
                // effect runs on the visible tab.
                tabCrm.SelectedIndex = 0;
                ActivarEfectoOportunidades();
            };

            lblAbrirOportunidades.Hipervinculo_onClick += (s, a) =>
            {
                if (!_abriendoConfig)
                {
                    // `_abriendoConfig` prevents a second popup from opening. The popup's Closed
                    // event clears it, so another can open only after this one is closed.
                    _abriendoConfig = true;

                    // The popup receives company, branch, 0, user and this page, taken from
                    // `_datosConexion`.
                    var config = new CRM.PopupOportunidades(_datosConexion.idEmpresa, _datosConexion.idSucursal, 0, _datosConexion.idUsuario, this);
                    config.Closed += (ss, aa) => _abriendoConfig = false;
                    config.Show();
                }
            };


            graficaTopVendidos.MouseLeftButtonDown += (s, a) => a.Handled = true;

            imgExportarLlamadas.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgExportarReuniones.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgExporatOprtunidades.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgExportarTareas.MouseLeftButtonDown += (s, a) => a.Handled = true;

            imgExportarLlamadas.MouseLeftButtonUp += (s, a) => grdLlamadas.Exportar("Llamadas");
            imgExportarReuniones.MouseLeftButtonUp += (s, a) => gridReuniones.Exportar("Reuniones");
            imgExporatOprtunidades.MouseLeftButtonUp += (s, a) => gridOportunidades.Exportar("Oportunidades");
            imgExportarTareas.MouseLeftButtonUp += (s, a) => grdTareas.Exportar("Tareas");

            // Both name checks run on every switch before any index check. Index 1 hides the demo
            // image and remembers that it did. Index 4 loads work orders and returns without
            // restoring the image. Any other index except 2 restores the image. Example: with the
            // image visible, choosing tab 1 hides it and sets `_ocultoImgDemo`. Tab 4 then leaves
            // it hidden. Tab 0 shows it again and clears the flag.
            tabPanelGlobal.SelectionChanged += (s, a) =>
            {
                if ((tabPanelGlobal.SelectedItem as TabItem).Name == "tbVehiculos")
                {
                    ActivarBusquedaServiciosVehiculos();
                }

                if ((tabPanelGlobal.SelectedItem as TabItem).Name == "tbCrm")
                {
                    ActivarListenersCRM();
                }

                if (tabPanelGlobal.SelectedIndex == 2)
                {
                    return; // nunca se oculta la imagen de demo cuando se muestra mantenimientos por seguridad
                }

                if (tabPanelGlobal.SelectedIndex == 1)
                {
                    // The image is hidden, and the flag set, only when it is visible at that
                    // moment. A tab change therefore never shows an image that was already hidden
                    // for another reason.
                    if (grdImagenDemoInterior.Visibility == Visibility.Visible)
                    {
                        _ocultoImgDemo = true;
                        grdImagenDemoInterior.Visibility = Visibility.Collapsed;
                        brdVigenciaDias.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    if (tabPanelGlobal.SelectedIndex == 4)
                    {
                        CargarOrdenesDeTrabajo();
                        return;
                    }

                    if (_ocultoImgDemo)
                    {
                        grdImagenDemoInterior.Visibility = Visibility.Visible;
                        brdVigenciaDias.Visibility = Visibility.Visible;

                        _ocultoImgDemo = false;
                    }
                }
            };

            graficaTopVendidos.MouseLeftButtonUp += (s, a) =>
            {
            };

            btnGenerarGrafica.Boton_Click += new EventHandler(btnGenerarGrafica_Boton_Click);

            CargarTiposGraficas();

            // Each of the four chart combos maps its text through ObtenerTipoGrafica onto the
            // first series of its own chart, then records the selection.
            cboTipoGrafica1.ElementoSeleccionado += (s, a) =>
            {
                graficaTopVendidos.Series[0].RenderAs = ObtenerTipoGrafica(cboTipoGrafica1.Text);
                RegistrarGraficaSeleccionada();
            };

            cboTipoGrafica2.ElementoSeleccionado += (s, a) =>
            {
                graficaCategoria.Series[0].RenderAs = ObtenerTipoGrafica(cboTipoGrafica2.Text);
                RegistrarGraficaSeleccionada();
            };

            cboTipoGrafica3.ElementoSeleccionado += (s, a) =>
            {
                graficaSucursales.Series[0].RenderAs = ObtenerTipoGrafica(cboTipoGrafica3.Text);
                RegistrarGraficaSeleccionada();
            };

            cboTipoGrafica4.ElementoSeleccionado += (s, a) =>
            {
                graficaVendedores.Series[0].RenderAs = ObtenerTipoGrafica(cboTipoGrafica4.Text);
                RegistrarGraficaSeleccionada();
            };

            cboTipoGrafica.ElementoSeleccionado += (s, a) =>
            {
                // Unlike the four combos above, this one parses the combo text directly as a
                // RenderAs name and does not record the selection.
                RenderAs renderizado = RenderAs.StackedArea;
                Enum.TryParse(cboTipoGrafica.Text, out renderizado);

                graficaVentas.Series[0].RenderAs = renderizado;
            };


            imgConfigOportunidad.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgConfigOportunidad.MouseLeftButtonUp += imgConfigOportunidad_MouseLeftButtonUp;


            grdLlamadas.HipervinculoCeldaClic += new EventHandler(grdLlamadas_HipervinculoCeldaClic);
            grdTareas.HipervinculoCeldaClic += new EventHandler(grdTareas_HipervinculoCeldaClic);
            gridReuniones.HipervinculoCeldaClic += new EventHandler(gridReuniones_HipervinculoCeldaClic);
            gridOportunidades.HipervinculoCeldaClic += new EventHandler(gridOportunidades_HipervinculoCeldaClic);

            acordion.SelectionChanged += new SelectionChangedEventHandler(acordion_SelectionChanged);
            grdLlamadas.AntesDibujarCelda += new EventHandler(grdLlamadas_AntesDibujarCelda);


            // Clearing the text on close means the next error never shows leftovers from the
            // previous one.
            btnAceptarError.Boton_Click += (s, a) =>
            {
                bdrError.Visibility = Visibility.Collapsed;
                txtError.Text = "";
            };

            // These two calls run before the async startup chain below is started.
            ObtenerValorConfiguracionGlobal();

            InicializaFrases();

            grdCompPendientes.ImagenCeldaClic += new EventHandler(grdCompPendientes_ImagenCeldaClic);
            grdPedidos.ImagenCeldaClic += new EventHandler(grdPedidos_ImagenCeldaClic);

            imgMundo.Visibility = Visibility.Collapsed;

            txtBuscador.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtBuscador_CajaTexto_KeyDown);

            grdPedidos.HipervinculoCeldaClic += new EventHandler(grdPedidos_HipervinculoCeldaClic);

            grdAlertaMantVehiculos.ImagenCeldaClic += new EventHandler(grdAlertaMantVehiculos_ImagenCeldaClic);
            grdServiciosVehiculos.ImagenCeldaClic += new EventHandler(grdServiciosVehiculos_ImagenCeldaClic);
            grdSegurosVehiculos.ImagenCeldaClic += new EventHandler(grdSegurosVehiculos_ImagenCeldaClic);
            grdAlertaPlacaVehiculos.ImagenCeldaClic += new EventHandler(grdAlertaPlacaVehiculos_ImagenCeldaClic);
            grdAlertaTarjetaCirculacion.ImagenCeldaClic += new EventHandler(grdAlertaTarjetaCirculacion_ImagenCeldaClic);

            chkFiltroTodosEstados.Click += new EventHandler(chkFiltroTodosEstados_Click);

            btnImprimirProximosServicios.MouseLeftButtonDown += (s, a) => a.Handled = true;
            btnImprimirProximosServicios.MouseLeftButtonUp += new MouseButtonEventHandler(btnImprimirProximosServicios_MouseLeftButtonUp);

            // F1 opens the help for any key press that reaches the page's KeyDown event.
            KeyDown += (s, a) =>
            {
                if (a.Key.Equals(Key.F1))
                {
                    MostrarAyuda();
                }
            };

            linkGuardarEstatus.Hipervinculo_onClick += new EventHandler(linkGuardarEstatus_Hipervinculo_onClick);

            imgConfigurarPedidosVigentes.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgConfigurarPedidosVigentes.MouseLeftButtonUp += new MouseButtonEventHandler(imgConfigurarPedidosVigentes_MouseLeftButtonUp);

            // On release, the code looks for a Menu ancestor of the clicked element. If there is
            // none, the open menus are hidden, so a click anywhere outside the menu closes it. An
            // exception from the lookup is swallowed so that it cannot break the click.
            Layout_Principal.MouseLeftButtonDown += (s, a) => a.Handled = true;
            Layout_Principal.MouseLeftButtonUp += (s, a) =>
            {
                try
                {
                    object clicMenu = AdministradorPersistencia.ObtenerPadre(typeof(Menu), a.OriginalSource, "");
                    if (clicMenu == null)
                    {
                        mnuMenuSistema.hideMenus();
                    }
                }
                catch
                {
                }
            };

            CargarImagenEmpresaDemo(false);

            // The info text is shown and the shortcuts stay disabled until the user data has
            // loaded and the callback re-enables them.
            txtInfo.Visibility = Visibility.Visible;
            lstAccesosDirectos.IsEnabled = false;

            // Company and branch combos load alongside the startup chain.
            // `EmpresasSucursalesComboCargadas` becomes true only when this load finishes.
            ObtenerEmpresasSucursalesCombo((oes, oea) =>
            {
                EmpresasSucursalesComboCargadas = true;
            });

            ObtenerConfiguracionReportes((a_, b_) =>
            {
            });

            // Each step starts only inside the previous step's callback, so `_esDemo` and
            // `_permisosUsuario` are already set when the later steps read them.
            EsEmpresaDemo((s, a) =>
            {
                ObtenerPermisoUsuario((_s, _a) =>
                {
                    // The backup system skips the panel configuration but still loads user data.
                    if (!_permisosUsuario.EsSistemaDeRespaldo)
                    {
                        ObtenerConfiguracionPanel((asa, ssa) =>
                            {
                            });
                    }

                    CargarDatosUsuario((__s, __a) =>
                        {
                            lstAccesosDirectos.IsEnabled = true;
                            txtInfo.Text = "";
                            // If the key is not valid, the Empresas screen opens, the shortcuts
                            // are disabled again, and the menu, server check and session log never
                            // start.
                            if (_esClaveValida)
                            {
                                IniciarMenu();
                                iniciaVerificarServidor();

                                if (_esDemo)
                                {
                                    verificaMostrarHA();
                                };

                                if (!_permisosUsuario.EsSistemaDeRespaldo)
                                {
                                    // The session log is written only when the system is not the
                                    // backup system.
                                    GrabarBitacoraInicioSesion();
                                }
                            }
                            else
                            {
                                AbrirPantalla("Empresas");
                                lstAccesosDirectos.IsEnabled = false;
                            }
                        });
                });
            });

            ObtenerValorSplitter();

            // Accesos directos
            object altoDisponible = HtmlPage.Window.Eval("screen.availHeight");

            // The shortcuts row is capped at the browser's available screen height minus 220. For
            // example, an available height of 1040 gives a maximum of 820.
            double max = Convert.ToDouble(altoDisponible.ToString()) - 220;
            rowAccesosDirectos.MaxHeight = max;

            // The handlers are attached once, one second after load, so selection changes made
            // before then are not handled. `_clickAcceso` is set on press and cleared after each
            // selection change.
            Tools.TimerUnaSolaVez(1000, (ss, aa) =>
            {
                lstAccesosDirectos.MouseLeftButtonDown += (s, a) => _clickAcceso = true;

                lstAccesosDirectos.SelectionChanged += (s, a) => 
                {
                    MenuSistema select = lstAccesosDirectos.SelectedItem as MenuSistema;

                    // An empty selection, or an item that is not a MenuSistema, opens nothing, but
                    // `_clickAcceso` is still reset.
                    if (select != null)
                    {
                        ObtenerEsMantenimiento(select.nombreTab);

                        // The screen opens using the item's tab name and link id, the selected
                        // database name and the current company.
                        PrepararPantalla(select.nombreTab, select.idLink, _bdSeleccionada.nombre, _datosConexion.idEmpresa);
                    }

                    _clickAcceso = false;
                };
            });

            sptPrincipal.MouseLeftButtonDown += (s, a) => a.Handled = true;
            sptPrincipal.MouseLeftButtonUp += new MouseButtonEventHandler(sptPrincipal_MouseLeftButtonUp);

            sptHorizontal.MouseLeftButtonDown += (s, a) => a.Handled = true;
            sptHorizontal.MouseLeftButtonUp += new MouseButtonEventHandler(sptHorizontal_MouseLeftButtonUp);

            btnExportar.MouseLeftButtonDown += (s, a) => a.Handled = true;
            btnExportar.MouseLeftButtonUp += new MouseButtonEventHandler(btnExportar_MouseLeftButtonUp);


            PaginaBase pb = new PaginaBase();
            // The handler subscribes to this newly created PaginaBase instance, so only events
            // raised by that instance reach Principal_CerroPantalla.
            pb.CerroPantalla += Principal_CerroPantalla;
        }
    }
}
