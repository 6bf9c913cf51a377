/*
 * Lets the user search payments received in a date range and generate an electronic payment
 * complement for each grid row on the server, one request at a time. When the page's
 * RequestManager reports FormComplete, it sets default dates and company, then RecargarSeries
 * chains the loading of branch, receipt type and series combos. ObtenerPagosParaAplicar fills the
 * grid, and GenerarRecibosGlobal walks its rows by position, collecting generated ids in ids and
 * failure messages in _errores. After the last row it reloads the grid, emails queued receipts
 * through EnviarCorreos, shows a summary and prints the relation. The _cancelarProceso flag is
 * checked between requests to stop the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base.Validacion;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Sockets;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar.RecepcionPagos
{
    public partial class RecepcionDePagos : PaginaBase
    {
        #region Propiedades

        /// <summary>
        /// Bandera para controlar la carga del formulario para saber si mostrarlo por primera vez.
        /// </summary>
        private Boolean _cargo;

        /// <summary>
        /// Bandera para saber si se cancelara el proceso de generacion de factura recursiva en caso de cancelar proceso
        /// </summary>
        private Boolean _cancelarProceso;
        
        /// <summary>
        /// Bandera para indicar que aún se está abriendo la ventana de configuración.
        /// </summary>
        private Boolean _abriendo;

        #endregion

        #region Accesores

        /// <summary>
        /// Resolves the containing PaginaBase by walking up from this control with
        /// AdministradorPersistencia.ObtenerPadre on every access; the result is not cached.
        /// </summary>
        VelleLio.Silverlight.Controls.PaginaBase Pbase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); }
        }

        /// <summary>
        /// Resolved the same way as Pbase; supplies user permissions, the session's company and
        /// branch ids, and the ability to open other screens.
        /// </summary>
        SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, ""); }
        }

        /// <summary>
        /// Comma-terminated ids returned by successful generations, for example "15,16,";
        /// ImprimirRelacion drops the final comma and empties it after printing.
        /// </summary>
        private string ids = "";
        /// <summary>
        /// Messages from failed generations, each followed by two newlines; they are shown and
        /// cleared in the summary alert's callback.
        /// </summary>
        private StringBuilder _errores = new StringBuilder();
        /// <summary>
        /// Receipt and client pairs to email after a run; entries are added only while chkCorreo is
        /// checked, and the list is cleared when Generar is pressed.
        /// </summary>
        private IList<CorreoEnviar> _listaCorreos = new List<CorreoEnviar>();

        #endregion

        /// <summary>
        /// The busy indicator starts on and is turned off once series loading or a search finishes.
        /// </summary>
        public RecepcionDePagos()
        {
            InitializeComponent();
            this.busy_factura_tiques.IsBusy = true;
            // The Loaded handler is guarded by _cargo, so the events below are attached only once
            // even if Loaded is raised again.
            this.Loaded += new RoutedEventHandler(PopupGeneracionFacturasTiquets_Loaded);
        }

        private void PopupGeneracionFacturasTiquets_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                #region Eventos

                //Evento de cambio de seleccion de elementos
                this.chkSucursales.Click += (s, a) =>
                {
                    // Checking all branches disables the branch, receipt type and series combos;
                    // requests then send idSucursal 0 instead of the selected branch.
                    this.cboSucursal.IsEnabled = this.cboComprobante.IsEnabled = this.cboSerieFactura.IsEnabled = !this.chkSucursales.IsChecked;
                };

                this.btnCerrarErrores.Boton_Click += (s, a) =>
                {
                    this.bdrError.Visibility = System.Windows.Visibility.Collapsed;
                };

                btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
                gridDetallePago.HipervinculoCeldaClic += new EventHandler(gridDetallePago_HipervinculoCeldaClic);
                this.lblExportarExcel.Hipervinculo_onClick += (s, a) => { gridDetallePago.Exportar("ListaDePagos"); };

                //Eventos de boton de la pagina base
                this.Pbase.ObtenerBarraBotones().OcultarTodosLosBotones();
                // Every toolbar button is hidden, and Configuración is shown only if the user's
                // permissions allow it.
                this.Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, Principal.PermisosUsuario.VerConfiguracion);
                this.Pbase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(RecepcionDePagos_btnConfiguracion_onClick);

                // The page's print action opens the complement audit screen rather than printing
                // this page.
                this.Pbase.btnImprimir_onClick += new EventHandler(Pbase_btnImprimir_onClick);
                this.Pbase.AyudaPagina = "Ayuda03-23-1CuentasPorCobrar-EmisionRecepcionPagos.htm";

                // One ServiciosBusquedaGenerica serves the three filter boxes; each key press is
                // forwarded with the entity type to search (receipt types, charge/credit concepts
                // or clients), matched on "Clave".
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                this.txtFiltroTipoComprobante.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), this.txtFiltroTipoComprobante, true, null, "Clave", 0, "", false, "", "", null,"");
                });

                this.txtConcepto.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(ConceptoCargoAbonoCuentaPorCobrar), this.txtConcepto, true, null, "Clave", 0, "", false, "", "", null, "");
                });

                txtFiltroCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Cliente), this.txtFiltroCliente, true, null, "Clave", 0, "", false, "", "", null, "");
                });

                this.btnGenerar.Boton_Click += new EventHandler(btnGenerar_Boton_Click);
                // The page's RequestManager raises FormComplete, which sets defaults and runs the
                // first series load.
                this.Pbase.RequestManager.FormComplete += new System.EventHandler(RequestManager_FormComplete);
                this.btnBuscar.Boton_Click += (s, a) => { ObtenerPagosParaAplicar(); };

                this.Pbase.Titulo = "Emitir Recibo Electrónico de Pago";
                this.Pbase.MostrarRegistros = false;

                this.cboSucursal.ElementoSeleccionado += (s, a) =>
                {
                    // Selections raised before _cargo is set at the end of this setup are ignored.
                    if (_cargo)
                    {
                        // Reloads only the series for the current company, branch and receipt
                        // type, then picks the first one; unlike RecargarSeries it keeps the
                        // branch the user chose.
                        cboSerieFactura.Recargar(String.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}",
                    cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId), (ss, aa) =>
                    {
                        if (cboSerieFactura.NumeroRegistros > 0)
                        {
                            this.busy_factura_tiques.IsBusy = false;
                            cboSerieFactura.SelectedId = Convert.ToInt32(cboSerieFactura.ObtenerPrimerId());
                        }
                        else
                        {
                            this.busy_factura_tiques.IsBusy = false;
                            CajaAlerta.Mostrar("No se encontró ningúna Serie configurada para generar Complementos de Pago, verifique.",
                            enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null, "",
                            "_Aceptar", "_Si", "_No", "_Cancelar");
                        }
                    }, null, "0");
                    }
                };

                //Evento de seleccion de empresa
                this.cboEmpresa.ElementoSeleccionado += (s, a) =>
                {
                    // A company change runs the full RecargarSeries chain, because branches and
                    // series depend on the company, and then focuses the start date.
                    EventHandler cb = (ss, aa) => { txtFechaInicio.Foco(50); };
                    if (_cargo)
                    {
                        RecargarSeries(cb);
                    }
                };

                #endregion

                _cargo = true;
            }
        }
        
        /// <summary>
        /// sender is an object array holding the clicked row and column. Column 3 opens the
        /// payment's detail lines. Column 4 opens the related-UUID picker and stores the chosen
        /// UUIDs on that row, which are later sent with that row's generation request.
        /// </summary>
        void gridDetallePago_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            int renglon = Convert.ToInt32(((object[])sender)[0].ToString());
            int columna = Convert.ToInt32(((object[])sender)[1].ToString());
            gridDetallePago.SeleccionarRenglon(renglon, false, false, false, false, true);
            if (columna == 3)
            {
                PopupDetalleFacturaPP det = new PopupDetalleFacturaPP((((FacturaPagoParcialGlobal)gridDetallePago.ItemSeleccionado).Detalle));
                det.Show();
            }
            else if (columna == 4)
            {
                PopupUUIDRelacionado pp= new PopupUUIDRelacionado(cboEmpresa.SelectedId,0,true,0);
                pp.CerroVentana += (ds, aa) => {
                    // Only a non-null result is applied; its first element is the UUID text, and
                    // the grid is redrawn so the row shows it.
                    if(ds!=null)
                    {
                        string uuids = ((object[])ds)[0].ToString();
                        FacturaPagoParcialGlobal select = ((FacturaPagoParcialGlobal)gridDetallePago.ItemSeleccionado);
                        select.UuidRelacionados = uuids;
                        gridDetallePago.IniciarGrid(false, false);
                    }
                };
                pp.Show();
            }
  
        }

        /// <summary>
        /// Confirming sets _cancelarProceso and re-enables the controls at once. The request in
        /// flight still completes, and the next GenerarRecibosGlobal call sees the flag, skips the
        /// remaining rows, resets it and reloads the grid. Receipts already generated are kept.
        /// </summary>
        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            CajaAlerta.Mostrar("¿Está seguro de detener el proceso? los recibos generados ya no se pueden cancelar.",
           enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
           {
               if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
               {
                   this._cancelarProceso = true;
                   Activar(false);
                   this.txtProceso.Text = "";
               }
           }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
        }

        /// <summary>
        /// _abriendo blocks a second configuration popup until the first one raises Closed.
        /// </summary>
        private void RecepcionDePagos_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            if (_abriendo)
                return;

            _abriendo = true;

            PopupConfigRecepcionPagos popup = new PopupConfigRecepcionPagos();
            popup.Closed += (s, a) => { _abriendo = false; };
            popup.Show();
        }

        void Pbase_btnImprimir_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Auditoría de Complementos de Pagos");
        }

        /// <summary>
        /// Metodo para leer socket
        /// </summary>
        /// <param name="sessionId">id de la sesión</param>
        private void LeerSocket(string sessionId)
        {
            busy_factura_tiques.BusyContent = "Generando Complementos";

            SocketService socket = new SocketService();

            socket.IniciarLecturaSocket(sessionId, (sender, a) =>
            {
                if (!String.IsNullOrEmpty(sender.ToString()))
                {
                    try
                    {
                        busy_factura_tiques.BusyContent = sender.ToString();
                    }
                    catch
                    {
                        busy_factura_tiques.BusyContent = "";
                    }
                }
            });
        }

        /// <summary>
        /// Does nothing when no receipt was generated. Otherwise it sends the ids without the
        /// trailing comma ("15,16," becomes "15,16"), then clears ids and opens the report viewer
        /// when the server answers.
        /// </summary>
        private void ImprimirRelacion()
        {
            if (!String.IsNullOrEmpty(ids))
            {
                busy_factura_tiques.IsBusy = true;
                new AjaxRequest
                {
                    Uri = "Ventas/ImprimirRelacionParcialidades",
                    Params = new Dictionary<string, object>{
                    {"ids",ids.Substring(0,ids.Length-1)}
                     },
                    AjaxResponse = (s, a) =>
                    {
                        ids = "";
                        busy_factura_tiques.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                    }
                }.Request();
            }
        }

        /// <summary>
        /// The email queue from any earlier run is cleared before generation starts at row 0.
        /// </summary>
        private void btnGenerar_Boton_Click(object sender, EventArgs e)
        {
            _listaCorreos.Clear();
            GenerarRecibosGlobal();
        }

        /// <summary>
        /// Activar(true) marks a run in progress: the dates, Buscar and Generar are disabled and
        /// the busy overlay is shown; Activar(false) reverses this.
        /// </summary>
        private void Activar(Boolean activa)
        {
            if (activa)
            {
                this.txtFechaInicio.IsEnabled = this.txtFechaFin.IsEnabled = this.btnBuscar.IsEnabled = this.btnGenerar.IsEnabled = false;
                this.gridOcupado.Visibility = this.bdrOcupado.Visibility = Visibility.Visible;
            }
            else
            {
                this.txtFechaInicio.IsEnabled = this.txtFechaFin.IsEnabled = this.btnBuscar.IsEnabled = this.btnGenerar.IsEnabled = true;
                this.gridOcupado.Visibility = this.bdrOcupado.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Sends the queued emails one after another: each service callback moves to pos + 1, and
        /// after the last one it calls cb. With three entries the progress reads "Enviando e-mail 1
        /// de 3", then 2 and 3, and then cb runs. An empty queue calls cb at once.
        /// </summary>
        private void EnviarCorreos(int pos, EventHandler cb)
        {
            if (_listaCorreos.Count > 0)
            {
                txtProceso.Text = "Enviando e-mail " + (pos + 1) + " de " + _listaCorreos.Count.ToString();
                long idCdfi = _listaCorreos[pos].IdCFDI;
                Int32 idCliente = _listaCorreos[pos].IdCliente;
                EventHandler cb1 = (ss, aa) =>
                {
                    if (pos + 1 < _listaCorreos.Count)
                        EnviarCorreos(pos + 1, cb);
                    else
                        cb(null, new EventArgs());
                };
                ServiciosVenta.EnviarCFDIPorCorreo(idCdfi, idCliente, false, cb1, false);
            }
            else cb(null, new EventArgs());
        }

        /// <summary>
        /// pos indexes the grid rows, and each server response calls this method again with pos +
        /// 1, whether or not it succeeded, so one failing row does not stop the batch. With 3 rows,
        /// calls with pos 0, 1 and 2 send requests, and pos 3 satisfies pos + 1 &gt; 3 and finishes
        /// the run.
        /// </summary>
        private void GenerarRecibosGlobal(int pos = 0)
        {
            // The busy indicator is turned off at every step, because progress during the run is
            // shown by the overlay from Activar and by txtProceso.
            this.busy_factura_tiques.IsBusy = false;
            if (gridDetallePago.ObtenerTotalRegistros() > 0 && !this._cancelarProceso)
            {
                if (pos + 1 > gridDetallePago.ObtenerTotalRegistros())
                {
                    // The grid reload runs at the same time as the emailing; the summary alert
                    // waits only for the emails.
                    ObtenerPagosParaAplicar();
                    EventHandler cb = (sss, aaa) =>
                    {
                        CajaAlerta.Mostrar(_errores.Length == 0 ? "Se generaron los recibos correctamente." : "Algunos Complementos no se generaron, verifique.",
                           enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => 
                           {
                               this.Activar(false);
                               ImprimirRelacion();
                               if (_errores.Length > 0)
                               {
                                   bdrError.Visibility = System.Windows.Visibility.Visible;
                                   this.txtErrores.Text = _errores.ToString();
                                   _errores.Clear();
                               }
                           }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    };
                    EnviarCorreos(0, cb);
                    return;
                }
                else
                {
                    // The series and receipt type are checked before each row, so a run that is
                    // missing either shows an alert and stops before sending anything.
                    if (cboSerieFactura.SelectedId == 0)
                    {
                        CajaAlerta.Mostrar("Debe de indicar la Serie.",
                             enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { cboSerieFactura.Foco(50); }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    }
                    else if (cboComprobante.SelectedId == 0)
                    {
                        CajaAlerta.Mostrar("Debe de indicar el Tipo de Comprobante.",
                             enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { cboComprobante.Foco(50); },
                             "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    }

                    else
                    {
                        FacturaPagoParcialGlobal f = gridDetallePago.ObtenerListaDatos()[pos];
                        // Every detail line of the row is marked to receive the complement before
                        // the row is serialized.
                        foreach (FacturaPagoParcialGlobalDetalle itemD in f.Detalle) itemD.AplicarComplementoPago = true;
                        var json = JsonManager.ConvertObjectToJSON(f);
                        Activar(true);
                        this.txtProceso.Text = "Generando " + (pos + 1) + " de " + gridDetallePago.ObtenerTotalRegistros().ToString();
                        new AjaxRequest
                        {
                            Uri = "CuentasPorCobrar/GenerarFacturasParcialidadGlobal",
                            Params = new Dictionary<String, Object>{
                             {"idempresa", cboEmpresa.SelectedId},
                             {"idSucursal", chkSucursales.IsChecked ? 0 : cboSucursal.SelectedId},
                             {"fechaInicio", txtFechaInicio.Fecha.Value.ToString("yyyyMMdd")},
                             {"fechaFin", txtFechaFin.Fecha.Value.ToString("yyyyMMdd")},
                             {"idTipocomp", cboComprobante.SelectedId},
                             {"serie", cboSerieFactura.Text},
                             {"jsonFactura",json.Replace("&","_amp_").Replace("+","_mas_")},
                             {"esVistaPrevia", false}, 
                             {"uuidsRelacionados", ((FacturaPagoParcialGlobal)gridDetallePago.ObtenerListaDatos()[pos]).UuidRelacionados}
                             },
                            AjaxResponse = (s, a) =>
                            {
                                // On success the server's message is the generated receipt id,
                                // which is kept for printing and, if email is on, parsed as the
                                // CFDI id; on failure the message is error text.
                                var respuesta = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                if (!respuesta.success)
                                { 
                                    _errores.Append(respuesta.message + Environment.NewLine + Environment.NewLine);
                                }
                                else
                                {
                                    this.ids += respuesta.message + ",";
                                }
                                if (respuesta.success)
                                {
                                    if (chkCorreo.IsChecked)
                                    {
                                        _listaCorreos.Add(new CorreoEnviar { IdCFDI = long.Parse(respuesta.message), IdCliente = ((FacturaPagoParcialGlobal)gridDetallePago.ObtenerListaDatos()[pos]).IdCliente });
                                        GenerarRecibosGlobal(pos + 1);
                                    }
                                    else GenerarRecibosGlobal(pos + 1);
                                }
                                else
                                {
                                    GenerarRecibosGlobal(pos + 1);
                                }
                            }
                        }.Request();
                    }
                }
            }
            else
            {
                // An empty grid with no cancellation only shows an alert; after a cancellation the
                // flag is reset here so the next run can proceed, and the grid is reloaded.
                if (!this._cancelarProceso)
                {
                    CajaAlerta.Mostrar("No hay pagos para generar Complemento.",
                          enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                }
                else
                {
                    this._cancelarProceso = false;
                    ObtenerPagosParaAplicar();
                }
            }
        }

        private void txtFechaFin_OnControlAdelante(object sender, EventArgs e)
        {
            ObtenerPagosParaAplicar();
        }

        /// <summary>
        /// The toolbar is hidden and the page marked busy until the server answers; both are
        /// restored in the response whatever the result.
        /// </summary>
        private void ObtenerPagosParaAplicar()
        {
            Pbase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
            this.busy_factura_tiques.IsBusy = true;
            IList<Object> filtroscajas = new List<Object>();
            filtroscajas.Add(txtFiltroTipoComprobante);
            filtroscajas.Add(txtFiltroSerie);
            filtroscajas.Add(txtFiltroFolio);
            filtroscajas.Add(txtFiltroCliente);
            filtroscajas.Add(txtConcepto);

            ServiciosImpresionGenerica si = new ServiciosImpresionGenerica();

            String filtros = "";
            String alerta = "";
            // The five filter boxes are turned into one condition using alias "a". Each "where "
            // is removed and " and " is put in front, so a result of "where <condición>" is sent
            // as " and <condición>". An empty result sends no extra condition.
            si.ObtenerFiltros(out filtros, out alerta, "a", "", "", filtroscajas);
            if (!String.IsNullOrEmpty(filtros))
            {
                filtros = filtros.Replace("where ", "");
                filtros = " and " + filtros;
            }
            new AjaxRequest
              {
                  Uri = "CuentasPorCobrar/ObtenerPagosParcialidades",
                  Params = new Dictionary<string, object> 
                    { { "idempresa", cboEmpresa.SelectedId},
                   {"idSucursal", chkSucursales.IsChecked ? 0 : cboSucursal.SelectedId},
                   { "fechaInicio",  txtFechaInicio.Fecha == null ? "null" : txtFechaInicio.Fecha.Value.ToString("yyyyMMdd")},
                   { "fechaFin",  txtFechaFin.Fecha == null ? "null" : txtFechaFin.Fecha.Value.ToString("yyyyMMdd")},
                   { "filtros", filtros},
                  {"filtroCliente",txtFiltroCliente.Text}
                  },
                  AjaxResponse = (s, a) =>
                  {
                      Pbase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Visible;
                      busy_factura_tiques.IsBusy = false;
                      // The server reports failure as text containing "ERROR|"; the part after the
                      // first "|" is shown to the user.
                      if (a.Result.IndexOf("ERROR|") == -1)
                      {
                          var lista = (ListaFacturaPagoParcialGlobal)JsonManager.ConvertJsonToObject(typeof(ListaFacturaPagoParcialGlobal), a.Result);
                          if (tbPagos.SelectedIndex == 0)
                          {
                              gridDetallePago. FuenteDatos = lista;
                          }
                          else
                          {
                              gridDetallePago.FuenteDatos = lista;
                          }
                          // The row count and the sum of ImporteAbonado are shown with thousands
                          // separators, for example 1234.5 as "1,234.50".
                          this.lblRegs.Text = lista.Count.ToString("#,##0");
                          this.lblTotal.Text = lista.Sum(P => P.ImporteAbonado).ToString("#,##0.00");
                      }
                      else
                      {
                          String errores = "Ocurrio un error al buscar: " + a.Result.Split('|')[1];
                          CajaAlerta.Mostrar(errores,
                         enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                      }
                  }
              }.Request();
        }

        /// <summary>
        /// Both dates default to today and the company to the session's company; the busy indicator
        /// is turned off and the start date focused only once a series is found.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            txtFechaInicio.Fecha = txtFechaFin.Fecha = DateTime.Today;
            cboEmpresa.SelectedId = Principal._datosConexion.idEmpresa;
            RecargarSeries(((ss, aa) => 
            {
                this.busy_factura_tiques.IsBusy = false;
                txtFechaInicio.Foco(50);
            }));
        }

        /// <summary>
        /// Loads branches for the selected company, selects the session's branch and the first
        /// receipt type already in its combo, then loads series for that company, branch and type.
        /// If a series exists, the first one is selected and cb runs. If none exists, an alert is
        /// shown and cb is not called.
        /// </summary>
        private void RecargarSeries(EventHandler cb = null)
        {
            this.busy_factura_tiques.IsBusy = true;
            cboSucursal.Recargar("entidad.Empresa.Id =" + cboEmpresa.SelectedId, (ss, aa) =>
            {
                cboSucursal.SelectedId = Principal._datosConexion.idSucursal;
                cboComprobante.SelectedId = Convert.ToInt32(cboComprobante.ObtenerPrimerId());
                cboSerieFactura.Recargar(String.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}",
                    cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId), (s, a) =>
                    {
                        if (cboSerieFactura.NumeroRegistros > 0)
                        {
                            this.busy_factura_tiques.IsBusy = false;
                            cboSerieFactura.SelectedId = Convert.ToInt32(cboSerieFactura.ObtenerPrimerId());
                            if (cb != null)
                                cb(null, new EventArgs());
                        }
                        else
                        {
                            this.busy_factura_tiques.IsBusy = false;
                            CajaAlerta.Mostrar("No se encontró ningúna Serie configurada para generar Complementos de Pago, verifique.",
                            enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null, "",
                            "_Aceptar", "_Si", "_No", "_Cancelar");
                        }
                    }
                , null, "0");
            }
            , null, "0");
        }
    }
}
