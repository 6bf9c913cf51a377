/*
 * A page that lists pronto pago bonuses for invoices and, depending on the constructor's tipo,
 * either authorizes the selected ones or generates credit notes for them. The constructor shows
 * the busy indicator. The Loaded handler wires every event once. When the parent page's
 * RequestManager raises FormComplete, the busy indicator is cleared and the company and branch are
 * preset, after which a search fills the grid. Authorization sends all selected rows in one
 * request. Generation groups the selected rows by client name, sends one request per client in
 * sequence from each response, and collects results in the shared listaPDF and listaErrores lists
 * before offering the PDFs for download.
 */
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class AutorizacionNotasCreditoAutomaticasProntoPago : PaginaBase
    {
        /// <summary>
        /// Mode flag: 1 takes the authorization path, and any other value takes the generation path
        /// in AutorizarNotasCredito. Only 2 also shows the emission date and time fields and
        /// relabels the page. The value is also sent as "tipo" when searching.
        /// </summary>
        private int _tipo = 0;
        /// <summary>
        /// Server messages of successful generations, each in the form "id|filename". ObtenerRutas
        /// parses them, and they are cleared once the download popup is shown.
        /// </summary>
        private IList<string> listaPDF = new List<string>();
        /// <summary>
        /// Failure messages gathered across all per-client generation requests, shown together in
        /// one MessageBox when the last client finishes, then cleared.
        /// </summary>
        private IList<string> listaErrores = new List<string>();
        /// <summary>
        /// Guards the Loaded handler so handlers are attached only once even if Loaded fires again.
        /// </summary>
        private bool _cargo = false;
        /// <summary>
        /// Looked up on each access by asking AdministradorPersistencia for the enclosing
        /// PaginaBase of this control.
        /// </summary>
        private PaginaBase Pbase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        /// <summary>
        /// Enclosing Principal page, found the same way; supplies user permissions and the default
        /// company and branch from its connection data.
        /// </summary>
        private Principal Principal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }

        /// <summary>
        /// Defaults to 1, the authorization mode. The busy indicator stays on until
        /// RequestManager_FormComplete clears it.
        /// </summary>
        public AutorizacionNotasCreditoAutomaticasProntoPago(int tipo = 1)
        {
            InitializeComponent();
            busy_nc_pago.IsBusy = true;
            _tipo = tipo;
            this.Loaded += AutorizacionNotasCreditoAutomaticasProntoPago_Loaded;
        }

        private void AutorizacionNotasCreditoAutomaticasProntoPago_Loaded(object sender, RoutedEventArgs e)
        {
            // Without this guard, a second Loaded would attach every handler again, so each click
            // would run its action twice.
            if (_cargo)
                return;
            _cargo = true;
            (Pbase as PaginaBase).RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);

            Pbase.Titulo = _tipo == 1 ? "Consultar y Autorizar" : "Consultar y Generar";
            Pbase.OcultarImprimir();
            Pbase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Rechazar, false);
            // The configuration button is shown only when the user's permissions allow it, and it
            // opens PopupConfiguracionNCProntoPago.
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, Principal.PermisosUsuario.VerConfiguracion);
            if (_tipo == 1)
                Pbase.AyudaPagina = "Ayuda02-11-3Ventas-AutorizacionNC-PP.htm";
            else
                Pbase.AyudaPagina = "Ayuda02-11-4Ventas-GeneracionNC-PP.htm";
                
            // The grid works with BonificacionProntoPagoCliente rows; later casts of
            // ObtenerListaDatos rely on this type and the list type set below.
            gridComprobantes.TipoEntidadCaptura = typeof(BonificacionProntoPagoCliente);
            // In both modes this one button drives the action; AutorizarNotasCredito picks
            // authorization or generation from _tipo.
            btnAutorizar.Boton_Click += new EventHandler((s, a) => AutorizarNotasCredito());
            if (_tipo == 1)
            {
                
                // Uso Cfdi and Tipo Relacion are only used when generating, so authorization mode
                // hides them.
                cboUsoCfdi.Visibility = cboTipoRelacion.Visibility = System.Windows.Visibility.Collapsed;
            }

            chkNinguno.Click += new EventHandler((s, a) =>
            {
                chkNinguno.IsChecked = true;
                chkTodos.IsChecked = false;
                SeleccionarDeseleccionar(false);
                Totalizar();
            });
            chkTodos.Click += new EventHandler((s, a) =>
            {
                chkNinguno.IsChecked = false;
                chkTodos.IsChecked = true;
                SeleccionarDeseleccionar(true);
                Totalizar();
            });
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaBonificacionProntoPagoCliente);
            gridComprobantes.CeldaCheckClic += new EventHandler(gridComprobantes_CeldaCheckClic);
            gridComprobantes.ImagenCeldaClic += new EventHandler(gridComprobantes_ImagenCeldaClic);

            Pbase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler((s, a) =>
            {
                PopupConfiguracionNCProntoPago ventana = new PopupConfiguracionNCProntoPago();
                ventana.Show();
            });

            // Choosing a company reloads the branch combo filtered to that company, then empties
            // the grid so rows from the previous company are not acted on.
            cboEmpresas.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                RecargarSucursal(cboEmpresas.SelectedId, new EventHandler((_s, _a) =>
                {
                    gridComprobantes.FuenteDatos = new ListaBonificacionProntoPagoCliente();
                    cboSucursales.Foco();
                }));
            });
            // Emission date and time default to now and are sent as text with each generation
            // request; they are only made visible in mode 2.
            txtFechaEmision.Fecha = DateTime.Today;
            txtHoraEmision.Hora = DateTime.Now;
            if (_tipo == 2)
            {
                txtFechaEmision.Visibility = txtHoraEmision.Visibility = linkFecha.Visibility = linkHora.Visibility = System.Windows.Visibility.Visible;
                lblTipo.Text = "GENERAR";
                btnAutorizar.Texto = "Generar Notas de Crédito";
                fs.Etiqueta = "Facturas con Notas de Crédito Autorizadas por PRONTO PAGO";
            }
        }

        private void gridComprobantes_ImagenCeldaClic(object sender, EventArgs e)
        {
            /// Se obtiene el índice del renglón donde se realizó la acción.
            object[] datos = (object[])sender;
            // The first element of the sender array is a 1-based row number, so subtracting 1
            // gives the index into the grid's list, for example row 3 gives index 2.
            int renglon = Convert.ToInt32(datos[0]) - 1;

            // Desmarcar factura para nota de crédito
            CajaAlerta.Mostrar("¿Esta seguro de Eliminar el registro? No se podrá recuperar.",
                enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNoCancelar, (s, a) =>
                {
                    // Only the Si button removes the row; No and Cancelar leave it untouched.
                    if (s.Equals(enumTipoBotonAlerta.Si))
                        DesmarcarFacturaParaNotaCreditoBonificacion(renglon);
                });
        }

        private void gridComprobantes_CeldaCheckClic(object sender, EventArgs e)
        {
            // Ticking a single row changes the selected total, so it is recomputed on every check
            // click.
            Totalizar();
        }

        private void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            BuscarNotas();

        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The busy indicator set in the constructor is cleared here, once the parent form
            // reports completion.
            busy_nc_pago.IsBusy = false;
                cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
                // The branch can only be selected after the branch combo has been reloaded for the
                // company, so SelectedId is set inside the reload callback and focus then moves to
                // the search button.
                RecargarSucursal(cboEmpresas.SelectedId, new EventHandler((_s, _a) =>
                {
                    cboSucursales.SelectedId = Principal._datosConexion.idSucursal;
                    btnBuscar.Foco();
                }));
        }

        private void Totalizar()
        {
            // Sums ImporteBonificar over the selected rows only. For example, selected amounts
            // 1234.5 and 100 show "1,334.50". With no grid data, the label keeps its previous
            // text.
            IList<BonificacionProntoPagoCliente> lista = (IList<BonificacionProntoPagoCliente>)gridComprobantes.ObtenerListaDatos();
            if (lista != null)
            {
                lista = lista.Where(P => P.Seleccionado == true).ToList();
                lblTotal.Text = lista.Sum(P => P.ImporteBonificar).ToString("#,##0.00");
            }
        }

        private void SeleccionarDeseleccionar(bool seleccionar)
        {
            // Sets Seleccionado on every row. The list is then assigned back to FuenteDatos so the
            // grid redraws the changed checkboxes.
            ListaBonificacionProntoPagoCliente lista = (ListaBonificacionProntoPagoCliente)gridComprobantes.ObtenerListaDatos();
            if (lista != null)
            {
                foreach (var item in lista)
                    item.Seleccionado = seleccionar;
            }
            gridComprobantes.FuenteDatos = lista;
        }


       

        private void AutorizarNotasCredito()
        {
            // Authorization: the selected rows are serialized to JSON and sent with company and
            // branch in one request. The response body is not inspected; the list is simply
            // reloaded so authorized rows refresh.
            if (_tipo == 1)
            {
               IList<BonificacionProntoPagoCliente> lista = (IList<BonificacionProntoPagoCliente>)gridComprobantes.ObtenerListaDatos();
                if (lista != null)
                {
                    lista = lista.Where(P => P.Seleccionado == true).ToList();
                    if (lista != null)
                    {
                        // An empty selection shows a validation alert and returns focus to the
                        // grid instead of sending a request.
                        if (lista.Count > 0)
                        {
                            busy_nc_pago.IsBusy = true;
                            string facturas = JsonManager.ConvertObjectToJSON(lista);
                            new AjaxRequest()
                            {
                                Uri = "CuentasPorCobrar/AutorizarNotasDeCreditoFacturasProntoPago",
                                Params = new Dictionary<string, object>(){
                                                                               {"facturas", facturas},
                                                                               {"idEmpresa", cboEmpresas.SelectedId},
                                                                               {"idSucursal", cboSucursales.SelectedId}
                                                                          },
                                AjaxResponse = (s, a) =>
                                {
                                    busy_nc_pago.IsBusy = false;
                                    BuscarNotas();
                                }
                            }.Request();
                        }
                        else
                            CajaAlerta.Mostrar("Por lo menos debe de seleccionar una Factura para autorizar.",
                                enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar,
                                (s, a) =>
                                {
                                    gridComprobantes.Foco();
                                });
                    }
                    else { 
                        CajaAlerta.Mostrar("Por lo menos debe de seleccionar una Factura para autorizar.", 
                        enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar, 
                        (s, a) =>
                        {
                            gridComprobantes.Foco();
                        }); 
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Por lo menos debe de seleccionar una Factura para autorizar.",
                    enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>
                    {
                        gridComprobantes.Foco();
                    }); 
                }
            }
            else
            {
                // Generation starts with the full grid list. Its count, including unselected rows,
                // becomes the denominator of the progress percentage.
                IList<BonificacionProntoPagoCliente> lista = (IList<BonificacionProntoPagoCliente>)gridComprobantes.ObtenerListaDatos();
                int contadorOriginal = lista.Count;
                GenerarNotaCredito(lista, contadorOriginal);
            }
        }

        /// <summary>
        /// Joins each row's Uuid followed by a comma, so two rows give "A,B," with a trailing
        /// comma. An empty list gives an empty string.
        /// </summary>
        private string ObtenerUUIDSRelacionados(IList<BonificacionProntoPagoCliente> _list)
        {
            string lista = "";
            foreach (var item in _list)
            {
                lista = lista + item.Uuid + ",";
            }
            return lista;
        }

        /// <summary>
        /// Handles one client per call and calls itself again from the server response with the
        /// rows still pending. Requests therefore run one at a time until none remain, with
        /// generadas carrying the running count of invoices sent.
        /// </summary>
        private void GenerarNotaCredito(IList<BonificacionProntoPagoCliente> lista = null, int contadorOriginal = 0, int generadas=0)
        {
            // The button stays disabled for the whole chain. It is re-enabled on each validation
            // exit and after the final timer.
            btnAutorizar.IsEnabled = false;
            if (lista != null)
            {
                // Uso Cfdi and Tipo Relacion must be chosen (non-zero id). These checks repeat on
                // every recursive call, using the combos' values at that moment.
                if (cboUsoCfdi.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar el Uso Cfdi.",
                        enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                        (S, a) =>
                        {
                            cboUsoCfdi.Foco(50);
                        });
                    btnAutorizar.IsEnabled = true;
                    return;
                }
                if (cboTipoRelacion.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar el Tipo de Relacion SAT.",
                        enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                        (S, a) =>
                        {
                            cboTipoRelacion.Foco(50);
                        });
                    btnAutorizar.IsEnabled = true;
                    return;
                }

                // Only selected rows are processed; on later calls the list is already filtered,
                // so this keeps it unchanged.
                lista = lista.Where(P => P.Seleccionado == true).ToList();
                if (lista.Count > 0)
                {
                    // Sorting by client name makes each client's invoices contiguous. The loop
                    // then takes the leading run and stops at the first name change. For example,
                    // selected clients B, A, A sort to A, A, B: this call sends both A invoices
                    // and leaves B for the next call.
                    var lista2 = lista.OrderBy(P => P.ClienteNombre).ToList();

                    string series = "";
                    string folios = "";
                    string importes = "";

                    if (lista2.Count > 0)
                    {
                        List<BonificacionProntoPagoCliente> agenerar = new List<BonificacionProntoPagoCliente>();
                        for (int i = 0; i < lista2.Count; i++)
                        {
                            if (i == 0)
                            {
                                /// Primero
                                series += string.Format("{0}|", lista2[i].Serie);
                                folios += string.Format("{0}|", lista2[i].Folio);
                                importes += string.Format("{0}|", lista2[i].ImporteBonificar);
                                agenerar.Add(lista2[i]);
                            }
                            else
                            {
                                if (lista2[i].ClienteNombre != lista2[i - 1].ClienteNombre)
                                    break;
                                else
                                {
                                    series += string.Format("{0}|", lista2[i].Serie);
                                    folios += string.Format("{0}|", lista2[i].Folio);
                                    importes += string.Format("{0}|", lista2[i].ImporteBonificar);
                                    agenerar.Add(lista2[i]);
                                }
                            }
                        }
                        // Removes the trailing pipe that each appended value leaves.
                        if (!string.IsNullOrEmpty(series))
                        {
                            series = series.Substring(0, series.Length - 1);
                            folios = folios.Substring(0, folios.Length - 1);
                            importes = importes.Substring(0, importes.Length - 1);
                        }

                        string UUIDS_Relacionados = ObtenerUUIDSRelacionados(agenerar);
                        // Removes the rows sent in this call from the pending list that is passed
                        // to the next call.
                        lista = lista.Except(agenerar).ToList();
                        generadas = generadas + agenerar.Count;
                        // Integer arithmetic before conversion. For example, 3 invoices sent out
                        // of 10 grid rows gives 300/10 = 30, shown as "30%".
                        decimal porcentaje = (generadas * 100) / contadorOriginal;
                        
                        imgProceso.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/Timbre.PNG", UriKind.Relative));
                        bdrProceso.Visibility = System.Windows.Visibility.Visible;
                        txtTituloProceso.Text = "Generando las Notas de Crédito " + Convert.ToInt32(porcentaje).ToString() + "%";

                        new AjaxRequest()
                        {
                            Uri = "Ventas/GenerarNotaCreditoAutomaticaProntoPago",
                            Params = new Dictionary<string, object>(){
                                                                                    {"idEmpresa", cboEmpresas.SelectedId},
                                                                                    {"idSucursal", cboSucursales.SelectedId},
                                                                                    {"series", series},
                                                                                    {"folios", folios},
                                                                                    {"importes", importes},
                                                                                    {"strFechaEmision", txtFechaEmision.Text},
                                                                                    {"strHoraEmision", txtHoraEmision.Text},
                                                                                    {"iIdUsoCfdi", cboUsoCfdi.SelectedId},
                                                                                    {"iIdTipoRelacionSat", cboTipoRelacion.SelectedId},
                                                                                    {"uuidsRelacionados",  UUIDS_Relacionados}
                                                                                    },
                            AjaxResponse = (s, a) =>
                            {
                                // On success the server message holds "id|filename" for the
                                // generated document. On failure the message is recorded with the
                                // first grouped row's client name, and processing continues with
                                // the next client.
                                var RespuestaServer = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                if (RespuestaServer.success == true)
                                    listaPDF.Add(RespuestaServer.message); //recibe el id y el nombre del archivo
                                else
                                   listaErrores.Add(string.Format("No se generó la bonificación para el Cliente {0} la causa es: {1}\n", agenerar[0].ClienteNombre, RespuestaServer.message));
                                // The next client is sent only after this response arrives, which
                                // keeps requests sequential and the shared lists consistent.
                                if (lista.Count > 0)
                                    GenerarNotaCredito(lista, contadorOriginal, generadas);
                                else
                                {
                                    if (listaErrores.Count > 0)
                                    {
                                        // Each stored error already ends in a newline and another
                                        // is added here, so messages are separated by a blank
                                        // line.
                                        string erroresFinales = "";
                                        foreach (var item in listaErrores)
                                        {
                                            erroresFinales = string.Concat(erroresFinales, item, "\n");
                                        }

                                        MessageBox.Show(erroresFinales);
                                    }
                                    listaErrores.Clear();
                                    imgProceso.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/FinAsistente.PNG", UriKind.Relative));
                                    txtTituloProceso.Text = "Proceso Terminado";
                                    int delayMS2 = 1000;
                                    // After a 1000 ms pause showing "Proceso Terminado", the
                                    // progress panel is hidden, the button re-enabled and the grid
                                    // emptied. The download popup then opens with the collected
                                    // files.
                                    Tools.TimerUnaSolaVez(delayMS2, delegate(object ss, EventArgs aa)
                                    {
                                        bdrProceso.Visibility = Visibility.Collapsed;
                                        btnAutorizar.IsEnabled = true;
                                        /// Finalizar
                                        gridComprobantes.FuenteDatos = new ListaBonificacionProntoPagoCliente();
                                        // ObtenerRutas builds a new list before listaPDF is
                                        // cleared right after Show, so the popup still receives
                                        // every file.
                                        PopupDescargarNotasCredito ventana = new PopupDescargarNotasCredito(ObtenerRutas());
                                        ventana.Closed += delegate (object sss, EventArgs aaa)
                                        {
                                            listaPDF.Clear();
                                        };
                                        ventana.Show();
                                        listaPDF.Clear();

                                    });  //fin de Timer
                                }
                            }
                        }.Request();
                    }
                }
                else
                {
                    btnAutorizar.IsEnabled = true;
                    CajaAlerta.Mostrar("Por lo menos debe de seleccionar una Factura para generar la Nota de Crédito.",
                            enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar,
                           (s, a) =>
                            {
                                gridComprobantes.Foco();
                            }); 
                }
            }
            else
            {
                btnAutorizar.IsEnabled = true;
                CajaAlerta.Mostrar("Por lo menos debe de seleccionar una Factura para generar la Nota de Crédito.", enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { gridComprobantes.Foco(); });
            }
        }

        /// <summary>
        /// Each entry is split on '|': the first part is parsed as the long Id and the second
        /// becomes the file name, so "15|NC_15.pdf" gives Id 15 and name "NC_15.pdf".
        /// </summary>
        private ListaArchivoPDF ObtenerRutas()
        {
            ListaArchivoPDF rutas = new ListaArchivoPDF();
            foreach (string dato in listaPDF)
            {
                rutas.Add(new ArchivoPDF() { NombreArchivo = dato.Split('|')[1], Id = long.Parse(dato.Split('|')[0]) });
            }
            return rutas;
        }

        private void DesmarcarFacturaParaNotaCreditoBonificacion(int renglon)
        {
            busy_nc_pago.IsBusy = true;
            // The row is read from the current grid list by the zero-based index computed in the
            // click handler. Its Serie and Folio identify the invoice to the server.
            IList<BonificacionProntoPagoCliente> lista = (IList<BonificacionProntoPagoCliente>)gridComprobantes.ObtenerListaDatos();

            string serie = lista[renglon].Serie;
            Int64 folio = lista[renglon].Folio;

            /// Envía al servidor para obtener los datos
            new AjaxRequest()
            {
                Uri = "Ventas/DesmarcarFacturaParaNotaCreditoBonificacion",
                Params = new Dictionary<string, object>(){                   
                                                            {"serie", serie},
                                                            {"folio", folio}
                                                        },
                AjaxResponse = (s, a) =>
                {
                    busy_nc_pago.IsBusy = false;
                    // After unmarking, the list is reloaded from the server rather than removing
                    // the row locally.
                    BuscarNotas();
                }
            }.Request();
        }

        private void BuscarNotas()
        {
            busy_nc_pago.IsBusy = true;
            /// Envía al servidor para obtener los datos
            new AjaxRequest()
            {
                // Requests the rows for the chosen company, branch and mode; the same endpoint
                // serves both the authorization and generation lists through "tipo".
                Uri = "CuentasPorCobrar/ObtenerBonificacionesProntoPagoNoAutorizadas",
                Params = new Dictionary<string, object>(){

                                                            {"empresa", cboEmpresas.SelectedId},
                                                            {"sucursal", cboSucursales.SelectedId},
                                                            {"tipo", _tipo}
                                                        },
                AjaxResponse = (s, a) =>
                {
                    busy_nc_pago.IsBusy = false;
                    // An empty response shows an alert and leaves the grid with its previous
                    // contents; otherwise the grid and the record count label are replaced.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ListaBonificacionProntoPagoCliente listaFacturas = (ListaBonificacionProntoPagoCliente)JsonManager.ConvertJsonToObject(typeof(ListaBonificacionProntoPagoCliente), a.Result);
                        gridComprobantes.FuenteDatos = listaFacturas;
                        lblRegistrosN.Text = string.Format("Registros: {0}", listaFacturas.Count);
                    }
                    else
                        CajaAlerta.Mostrar("No se encontró la configuración, verifique.", enumTipoAlerta.Validacion);
                }
            }.Request();
        }

        
        
        
        private void RecargarSucursal(int idEmpresa, EventHandler cb)
        {
            // Reloads the branch combo with a filter expression on the company id. For example,
            // company 4 gives "entidad.Empresa.Id = 4", and cb runs when the reload completes.
            cboSucursales.Recargar("entidad.Empresa.Id = " + idEmpresa, cb);
        }
    }
}
