/*
 * Builds the bank-reconciliation statement screen, where ConciliacionBancaria rows are shown in
 * three paged grids: Anteriores, Nosotros and Ellos. Each grid has its own pair of list fields and
 * its own paginator. The constructor wires every event on the screen: grid edit and delete hooks,
 * the totals fields, company and branch selection, import and restore actions, links to related
 * screens and the verifier report. Deleting a row that has already been saved removes it from its
 * section's list and then saves that list again. The Loaded handler sets up the host page while
 * _cargo is false; otherwise it calls perdioFocoCuentaContable.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Events;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using SuperADMINISTRADOR.UI.Tesoreria.Reportes;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class EstadosCuentaConciliar : PaginaBase
    {
        private bool _cargando = true;
        private ListaClienteDTO _listaClientesNavegar = new ListaClienteDTO();
        CuentaTesoreriaNivel _cuentaServer = new CuentaTesoreriaNivel();
        private Int32 _totalPorPagina = 150;
        public EstadosCuentaConciliar()
        {
            // Must run first: every following line uses named controls that come from the XAML,
            // and they are null until this call creates them.
            InitializeComponent();

            // With automatic loading off, the level selector gets its data from RecargarNivel,
            // which the branch-selection handler below calls.
            controlNivel.AutoCargar = false;
            
            controlNivel.ControlSiguiente = grdEllos;

            this.Loaded += EstadoCuenta_Loaded;

            // Only the Anteriores grid gets a row-click handler, and it is a method named after a
            // different grid; Nosotros and Ellos have no RenglonClic subscription.
            grdAnteriores.RenglonClic += grdAcumulados_RenglonClic;
            // These types tell the grid what to create for new rows and lists, and the delete
            // lambdas below rely on them when they cast the sender to ConciliacionBancaria.
            grdAnteriores.TipoEntidadCaptura = typeof(ConciliacionBancaria);
            grdAnteriores.TipoEntidadCapturaLista = typeof(ListaConciliacionBancaria);
            grdAnteriores.FinEdicionRenglon += grdAnteriores_FinEdicionRenglon;
            grdAnteriores.InicioEdicion += grdAnteriores_InicioEdicion;
            grdAnteriores.AntesDibujarCelda += grdAnteriores_AntesDibujarCelda;
            grdAnteriores.DespuesEliminarRegistro += grdAnteriores_DespuesEliminarRegistro;
            // The sender is the row being deleted. Only rows with Id > 0 go through
            // EliminarConciliacion, so a row with Id 0 or below is never sent to it. When deletion
            // finishes, the callback removes the row it receives from _lAnteriores and then calls
            // GuardarCambiosListaRelacionar with this section's list, paginator and grid.
            grdAnteriores.AntesEliminarRegistro += (s, a) => { ConciliacionBancaria selc = (ConciliacionBancaria)s;
                if (selc.Id > 0)
                {
                    this.EliminarConciliacion(grdAnteriores, (se, aaa) => { ConciliacionBancaria concil = (ConciliacionBancaria)se; _lAnteriores.Remove(concil); this.GuardarCambiosListaRelacionar(_listaAnteriores, ctrlPaginadorAnteriores, grdAnteriores); });
                }
                                                              };
            grdAnteriores.FinEdicionCelda += grdAnteriores_FinEdicionCelda;


            grdNosotros.TipoEntidadCaptura = typeof(ConciliacionBancaria);
            grdNosotros.TipoEntidadCapturaLista = typeof(ListaConciliacionBancaria);
            grdNosotros.AntesDibujarCelda += grdNosotros_AntesDibujarCelda;
            grdNosotros.FinEdicionRenglon += grdNosotros_FinEdicionRenglon;
            grdNosotros.DespuesEliminarRegistro += grdNosotros_DespuesEliminarRegistro;
            // Follows the same delete rule as the Anteriores grid, but works on _lNosotros and the
            // Nosotros paginator.
            grdNosotros.AntesEliminarRegistro += (s, a) => { ConciliacionBancaria selc = (ConciliacionBancaria)s;
                if (selc.Id > 0)
                {
                    this.EliminarConciliacion(grdNosotros, (se, aaa) => { ConciliacionBancaria concil = (ConciliacionBancaria)se; _lNosotros.Remove(concil); this.GuardarCambiosListaRelacionar(_listaNosotros, ctrlPaginadorNosotros, grdNosotros); });
                }
                                                     };
            grdNosotros.InicioEdicion += grdNosotros_InicioEdicion;
            grdNosotros.FinEdicionCelda += grdNosotros_FinEdicionCelda;

            grdEllos.TipoEntidadCaptura = typeof(ConciliacionBancaria);
            grdEllos.TipoEntidadCapturaLista = typeof(ListaConciliacionBancaria);
            grdEllos.AntesDibujarCelda += grdEllos_AntesDibujarCelda;
            grdEllos.FinEdicionRenglon += grdEllos_FinEdicionRenglon;
            grdEllos.DespuesEliminarRegistro += grdEllos_DespuesEliminarRegistro;
            // Follows the same delete rule again, for _lEllos and the Ellos paginator.
            grdEllos.AntesEliminarRegistro += (s, a) => { ConciliacionBancaria selc = (ConciliacionBancaria)s;
                if (selc.Id > 0)
                {
                    this.EliminarConciliacion(grdEllos, (se, aaa) => { ConciliacionBancaria concil = (ConciliacionBancaria)se; _lEllos.Remove(concil); this.GuardarCambiosListaRelacionar(_listaEllos, ctrlPaginadorEllos, grdEllos); });
                }
                                                    };
            grdEllos.InicioEdicion += grdEllos_InicioEdicion;
            grdEllos.FinEdicionCelda += grdEllos_FinEdicionCelda;

            controlNivel.KeyDownNivel += controlNivel_KeyDownNivel;
            // Gives the level control the page's LayoutRoot_Fuente element.
            controlNivel.LayoutRoot = LayoutRoot_Fuente;
            controlNivel.PerdioFocoUltimoNivel += controlNivel_PerdioFocoUltimoNivel;

            // Only the abono totals and, further down, the saldo-anterior totals get an
            // OnControlAdelante handler; the cargo totals react only to LostFocus.
            lblTotalAbonos.LostFocus += lblTotalAbonos_LostFocus;
            lblTotalAbonos.OnControlAdelante += lblTotalAbonos_OnControlAdelante;
            lblTotalCargos.LostFocus += lblTotalCargos_LostFocus;
            lblTotalCargosEllos.LostFocus += lblTotalCargosEllos_LostFocus;
            lblTotalAbonosEllos.LostFocus += lblTotalAbonosEllos_LostFocus;
            lblTotalAbonosEllos.OnControlAdelante += lblTotalAbonosEllos_OnControlAdelante;

            // Marking the press as handled stops it from bubbling to parent elements; the button's
            // action runs on MouseLeftButtonUp. btnEnviar gets only this press handler here.
            btnEnviar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnExportar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnExportar.MouseLeftButtonUp += btnExportar_MouseLeftButtonUp;
            btnImportar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnImportar.MouseLeftButtonUp += btnImportar_MouseLeftButtonUp;
            btnImportarCSV.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnImportarCSV.MouseLeftButtonUp += btnImportarCSV_MouseLeftButtonUp;

            tcEstadoCuenta.SelectionChanged += tcEstadoCuenta_SelectionChanged;


            // Like btnEnviar, btnEnviarTodos gets only the press handler in this constructor.
            btnEnviarTodos.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            // Opens the matching catalog screen by its name through Principal.
            cboEmpresas.Hipervinculo_onClick += (s, a) =>
                {
                    Principal.AbrirPantalla("Empresas");
                };
            cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;
            cboSucursales.Hipervinculo_onClick += (s, a) =>
                {
                    Principal.AbrirPantalla("Sucursales");
                };
            cboSucursales.ElementoSeleccionado += (s, a) =>
                {
                    // Reloads the level selector for the selected company and branch. Its callback
                    // passes 100 to controlNivel.Foco.
                    this.RecargarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, (ss, aa) => { this.controlNivel.Foco(100); });
                };
            linkImportarISCII.Hipervinculo_onClick += linkImportarISCII_Hipervinculo_onClick;
            LinkImportarConta.Hipervinculo_onClick += LinkImportarConta_Hipervinculo_onClick;
            LinkCuentaTesoreria.Hipervinculo_onClick += LinkCuentaTesoreria_Hipervinculo_onClick;
            LinkImportarMovimientos.Hipervinculo_onClick += LinkImportarMovimientos_Hipervinculo_onClick;
            etqEliminarMov.Hipervinculo_onClick += etqEliminarMov_Hipervinculo_onClick;
            etqDesconciliar.Hipervinculo_onClick += etqDesconciliar_Hipervinculo_onClick;
            btnGuardar.Boton_Click += btnGuardar_Boton_Click;

            btnLocalizarNosotros.MouseLeftButtonUp += btnLocalizarNosotros_MouseLeftButtonUp;

            lblTotalSaldoAnterior.OnControlAdelante += lblTotalSaldoAnterior_OnControlAdelante;
            lblTotalSaldoAnteriorEllos.OnControlAdelante += lblTotalSaldoAnteriorEllos_OnControlAdelante;

            btnImportarArcihvoBanco.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnImportarArcihvoBanco.MouseLeftButtonUp += (s, a) =>
                {
                    // The constructor casts both period dates to DateTime, so both must be set
                    // before clicking; a null date makes the cast throw InvalidOperationException.
                    EstadosCuentaConciliarImportarArchivoBanco importarArchivo = new EstadosCuentaConciliarImportarArchivoBanco(cboEmpresas.SelectedId, cboSucursales.SelectedId, controlNivel.ObtenerIdSeleccionado(true),(DateTime)indicacionesConsolidacion.FechaInicio,(DateTime)indicacionesConsolidacion.FechaFin);
                    importarArchivo.Click_Importar += (ims, ima) =>
                        {
                            // The import event's sender is the imported list, and it replaces
                            // _lEllos entirely before GuardarMovimientos runs. The Ellos paginator
                            // lambdas read _lEllos each time they run, so paging then uses the new
                            // list.
                            _lEllos = (ListaConciliacionBancaria)ims;
                            this.GuardarMovimientos();
                        };
                    importarArchivo.Show();
                 };

            // Each paginator lambda passes both list fields of its section, plus its grid and its
            // paginator. The lambdas read these fields each time they run, so they see whatever
            // instances the fields hold at that moment.
            ctrlPaginadorAnteriores.btnPrimero_Click += (s, a) => { Paginador_btnPrimero_Click(_listaAnteriores, _lAnteriores, grdAnteriores, ctrlPaginadorAnteriores); };
            ctrlPaginadorAnteriores.btnAnterior_Click += (s, a) => { Paginador_btnAnterior_Click(_listaAnteriores, _lAnteriores, grdAnteriores, ctrlPaginadorAnteriores); };
            ctrlPaginadorAnteriores.btnSiguiente_Click += (s, a) => { Paginador_btnSiguiente_Click(_listaAnteriores, _lAnteriores, grdAnteriores, ctrlPaginadorAnteriores); };
            ctrlPaginadorAnteriores.btnUltimo_Click += (s, a) => { Paginador_btnUltimo_Click(_listaAnteriores, _lAnteriores, grdAnteriores, ctrlPaginadorAnteriores); };

            ctrlPaginadorNosotros.btnPrimero_Click += (s, a) => { Paginador_btnPrimero_Click(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros); };
            ctrlPaginadorNosotros.btnAnterior_Click += (s, a) => { Paginador_btnAnterior_Click(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros); };
            ctrlPaginadorNosotros.btnSiguiente_Click += (s, a) => { Paginador_btnSiguiente_Click(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros); };
            ctrlPaginadorNosotros.btnUltimo_Click += (s, a) => { Paginador_btnUltimo_Click(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros); };

            ctrlPaginadorEllos.btnPrimero_Click += (s, a) => { Paginador_btnPrimero_Click(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos); };
            ctrlPaginadorEllos.btnAnterior_Click += (s, a) => { Paginador_btnAnterior_Click(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos); };
            ctrlPaginadorEllos.btnSiguiente_Click += (s, a) => { Paginador_btnSiguiente_Click(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos); };
            ctrlPaginadorEllos.btnUltimo_Click += (s, a) => { Paginador_btnUltimo_Click(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos); };

            // All three lists are created here. Every handler above reads them only when it runs,
            // so creating them after the subscriptions is fine.
            _lAnteriores = new ListaConciliacionBancaria();
            _lNosotros = new ListaConciliacionBancaria();
            _lEllos = new ListaConciliacionBancaria();

            btnRecuperar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnRecuperar.MouseLeftButtonUp += (ss, aa) => { 
                // Asks for confirmation first, because the restore replaces the existing records
                // with the contents of the chosen file.
                CajaAlerta.Mostrar("Se Borrarán los registos y se sustituiran por los contenidos en el archivo que proporcione. ¿desea continuar?",
                    enumTipoAlerta.Excluyente, enumTipoSecuenciaBotones.SiNo,
                    (bs, ba) =>
                    {
                        // Only the Aceptar button goes on; any other answer leaves everything as
                        // it is.
                        if ((enumTipoBotonAlerta)bs == enumTipoBotonAlerta.Aceptar)
                        {
                            OpenFileDialog opf = new OpenFileDialog();
                            opf.Multiselect = false;
                            opf.Filter = "Archivo Comprimido ZIP(*.zip)|*.zip";
                            // ShowDialog returns a nullable bool, and it is false when the user
                            // cancels, so nothing is uploaded then.
                            if (opf.ShowDialog().Value)
                            {
                                var wc = new WebClient();
                                // Once the upload stream is open, PushData copies the selected
                                // file into it. Closing the stream finishes the WebClient write
                                // request, and ProcesoImportar runs after that.
                                wc.OpenWriteCompleted += (s, a) =>
                                {
                                    PushData(opf.File.OpenRead(), a.Result);
                                    a.Result.Close();
                                    this.ProcesoImportar();
                                };
                                // The upload goes to the server's Config/FileUploadMethod
                                // endpoint, with the chosen file's name in the query string.
                                var uri = new UriBuilder(Tools.ServerUri() + "Config/FileUploadMethod");
                                uri.Query = "sessionId=file&Filename=" + opf.File.Name;
                                wc.OpenWriteAsync(uri.Uri);
                            }
                        }
                    });            
        
            };
            // These four buttons each open a related screen by its name through Principal.
            btnIndicacionesConciliaciones.MouseLeftButtonDown += (s,a)=> { a.Handled = true; };
            btnIndicacionesConciliaciones.MouseLeftButtonUp += (s, a) =>
            {
                Principal.AbrirPantalla("Indicaciones de Conciliaciones");
            };
            btnConciliacionAutomatica.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnConciliacionAutomatica.MouseLeftButtonUp += (s, a) =>
            {
                Principal.AbrirPantalla("Conciliación automática");
            };
            btnConciliacionManual.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnConciliacionManual.MouseLeftButtonUp += (s, a) =>
            {
                Principal.AbrirPantalla("Conciliación Manual");
            };
            btnResumen.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnResumen.MouseLeftButtonUp += (s, a) =>
            {
                Principal.AbrirPantalla("Resumen de conciliación");
            };
            lnkImprimirVerificador.Hipervinculo_onClick += (s, a) =>
            {
                // Builds the report filter from the selected company, branch, level and serie. The
                // tab index is added as c.tipo only when it is above 0. For example, on the Ellos
                // tab (index 2) the filter ends with "and c.tipo = 2", the title reads ELLOS and
                // Tipo is 3. On the Anteriores tab (index 0) there is no tipo filter and Tipo is
                // 1.
                string filtroControles = "";
                filtroControles += " where e.id = " + cboEmpresas.SelectedId + " ";
                filtroControles += " and s.id = " + cboSucursales.SelectedId + " ";
                filtroControles += " and ctn.idNivel = " + indicacionesConsolidacion.Ct.Id + " ";
                filtroControles += " and c.idSerie = " + indicacionesConsolidacion.Serie.Id + " ";
                if (tcEstadoCuenta.SelectedIndex > 0)
                {
                    filtroControles += " and c.tipo = " + tcEstadoCuenta.SelectedIndex + " ";
                }
                // FechaInicio.Value and FechaFin.Value throw when a date is null, so both period
                // dates must be set before printing.
                rptVerificadorEstadoCuentaConciliacionUI parametrosReporte = new rptVerificadorEstadoCuentaConciliacionUI()
                {
                    Titulo = "ESTADO DE CUENTA " + (tcEstadoCuenta.SelectedIndex == 0 ? "ANTERIORES" : tcEstadoCuenta.SelectedIndex == 1 ? "NOSOTROS" : "ELLOS"),
                    FechaInicio = indicacionesConsolidacion.FechaInicio.Value,
                    FechaFin = indicacionesConsolidacion.FechaFin.Value,
                    Contenido = 1, OrdenadoPrimeroPor = 2, SaltoEmpresa = false, SaltoSucursal = false,
                    HQL = filtroControles,				
                    RangoFecha = string.Format(" Del {0} al {1}",indicacionesConsolidacion.FechaInicio.Value.ToString("dd/MM/yyyy"),indicacionesConsolidacion.FechaFin.Value.ToString("dd/MM/yyyy")),
					CuentaNivel1 = "", CuentaNivel2 = "", CuentaNivel3 = "", CuentaNivel4 = "", CuentaNivel5 = "",
                    Tipo = tcEstadoCuenta.SelectedIndex + 1
                };
                // The service call saves the report parameters. The busy indicator is switched on
                // right after the request starts, and the callback switches it off again.
                ServiciosConciliaciones.GuardarParamVerifConciliacionBancaria(parametrosReporte, (ss, aa) => { busy_estado_cuenta.IsBusy = false; });
                busy_estado_cuenta.IsBusy = true;
            };
        }

        /// <summary>
        /// Runs when the page is loaded. The host-page setup below adds event subscriptions, so the
        /// _cargo check decides whether that setup runs at all.
        /// </summary>
        private void EstadoCuenta_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                // Sets the checkbox only when _consolidado is true; otherwise the checkbox keeps
                // its value from the XAML.
                if (_consolidado)
                {
                    this.chkConsolidado.IsChecked = _consolidado;
                }
                // Selects index 1, which the report title mapping treats as the Nosotros tab.
                tcEstadoCuenta.SelectedIndex = 1;
                // The host page is needed for the help file, the title, the print hook and the
                // toolbar, so all of this is skipped when PaginaBase is null.
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda07-16-2Tesoreria-EdoCtaConciliacion.htm";
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.Titulo = "Consulta y/o Impresión";
                    PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                    // Hides the host toolbar's editing and refresh buttons. On this screen, saving
                    // goes through the page's own btnGuardar, and deleting goes through the grids.
                    BarraBotones barra = PaginaBase.ObtenerBarraBotones();
                    barra.MostrarBoton(enumTipoBoton.Agregar, false);
                    barra.MostrarBoton(enumTipoBoton.Editar, false);
                    barra.MostrarBoton(enumTipoBoton.Eliminar, false);
                    barra.MostrarBoton(enumTipoBoton.Guardar, false);
                    barra.MostrarBoton(enumTipoBoton.Cancelar, false);
                    barra.MostrarBoton(enumTipoBoton.NuevoRenglon, false);
                    barra.MostrarBoton(enumTipoBoton.EliminarRenglon, false);
                    barra.MostrarBoton(enumTipoBoton.Refrescar, false);
                    barra.Navegacion += new EventHandler(barra_Navegacion);
                }
            }
            else
            {
                // When _cargo is already set, the host page is not set up again; only
                // perdioFocoCuentaContable is called.
                perdioFocoCuentaContable();
            }
        }
    }
}
