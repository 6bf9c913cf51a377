/*
 * Lets a user issue treasury vouchers in a batch, either from a chequebook (tipo 1) or from a
 * folio series (any other tipo), and then print them. The constructor wires the combo handlers and
 * starts FormComplete, a chain of asynchronous server calls that fills the combos and auto-selects
 * company, branch, payment type and chequebook when only one choice exists. Choosing a chequebook
 * fetches its last folio and the server date into txtFolio and the date and time boxes. A CSV is
 * uploaded and parsed by the server into grid rows numbered from txtFolio. GenerarComprobantes
 * then stamps the header selections and consecutive folios on each row, posts them, and prints by
 * folio.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class EmitirComprobantesChequesLotes : PaginaBase
    {
        #region Propiedades

        /// <summary>
        /// Mode switch read throughout: 1 gives "Chequera" wording and any other value gives
        /// "Folio" wording. It is also sent as the entidad.Tipo chequebook filter, as TipoChequera
        /// on every voucher, and to printing.
        /// </summary>
        private int _tipo = 0;

        /// <summary>
        /// Filled, together with the next field, from the "empresa|sucursal" reply of
        /// VerificarComparteCatalogos.
        /// </summary>
        private int _idEmpresaObtieneCatalogo = 0;
        private int _idSucursalObtieneCatalogo = 0;
        /// <summary>
        /// Reset to 0 at the start of every BuscarCuentaContableChequera response, so a failed
        /// lookup leaves 0 rather than the previous chequebook's account.
        /// </summary>
        private int _idCuentaContableChequera = 0;
        private long _idChequeActual = 0;
        /// <summary>
        /// Set to 0 each time ElementoSeleccionadoSerie runs for a valid combination.
        /// </summary>
        private long _folioActual = 0;

        private Principal _principal;
        /// <summary>
        /// Branches that have chequebooks, passed to ObtenerSucursalesCombo to build the branch
        /// combo. It starts as an empty list and is replaced when ObtenerCombos receives the
        /// server's list.
        /// </summary>
        private ListaSucursalDTO _sucursalesConChequera;
        private CombosCheques _combosCheque;

        /// <summary>
        /// Set only by the chequebook combo handler. When FormComplete auto-selects a single
        /// chequebook, it calls ElementoSeleccionadoSerie without setting this.
        /// </summary>
        private bool _manual = false;

        /// <summary>
        /// Asks AdministradorPersistencia.ObtenerPadre for an enclosing PaginaBase. The result can
        /// be null, which the Loaded handler checks before using it.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// tipo defaults to 1, which is chequebook mode. Handlers are attached before FormComplete
        /// runs, so the selections that chain makes can reach them.
        /// </summary>
        public EmitirComprobantesChequesLotes(Principal principal, int tipo = 1)
        {
            InitializeComponent();

            _tipo = tipo;
            _principal = principal;

            Loaded += EmitirPolizaGenerar_Loaded;

            cboEmpresa.ItemsSource = _principal.ListaEmpresasCombo;
            // Changing company clears the branch and chequebook and rebuilds the branch list for
            // that company. With exactly one branch, it selects that branch, checks catalog
            // sharing, then moves focus to payment type. Otherwise it clears the busy flag and
            // waits for a branch choice.
            cboEmpresa.ElementoSeleccionado += delegate (object s, EventArgs a)
            {
                cboSucursal.SelectedId = 0;
                busy_emitir_comprobantes_cheques.IsBusy = true;
                cboChequera.ItemsSource = null;
                cboChequera.Text = "";
                cboSucursal.ItemsSource = _principal.ObtenerSucursalesCombo(cboEmpresa.SelectedId, _sucursalesConChequera);
                if (((ListaConsultaGenerica)cboSucursal.ItemsSource).Count == 1)
                {
                    cboSucursal.SeleccionarPrimerItem();
                    // The Id is also copied from element 0 so that SelectedId matches the selected
                    // first item before VerificarComparteCatalogos reads it.
                    cboSucursal.SelectedId = ((ListaConsultaGenerica)cboSucursal.ItemsSource)[0].Id;
                    VerificarComparteCatalogos(delegate (object sv, EventArgs sa)
                    {
                        busy_emitir_comprobantes_cheques.IsBusy = false;
                        cboChequera.ItemsSource = null;
                        cboTipoPago.Foco(0);
                    });
                }
                else
                {
                    busy_emitir_comprobantes_cheques.IsBusy = false;
                    cboSucursal.Foco(0);
                }
            };

            _sucursalesConChequera = new ListaSucursalDTO();
            // A new branch invalidates the chequebook. After the catalog check, if the payment
            // type list (filled by ObtenerCombos) has items, the first one is selected and
            // chequebooks are reloaded for company, branch and that payment type.
            cboSucursal.ElementoSeleccionado += delegate (object s, EventArgs a)
            {
                cboChequera.ItemsSource = null;
                cboChequera.Text = "";
                VerificarComparteCatalogos(delegate (object ss, EventArgs sa)
                {
                    if (cboTipoPago.ItemsSource.Cast<object>().Count() > 0)
                    {
                        cboTipoPago.SeleccionarPrimerItem();
                        cboChequeraRecargar(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipoPago.SelectedId, delegate (object sss, EventArgs ssa)
                        {
                            cboChequera.Foco(100);
                        });
                    }
                    else
                    {
                        cboTipoPago.Foco(100);
                    }
                });
            };

            // Only a positive payment type Id reloads chequebooks. When the reload returns no
            // rows, the chequebook selection is cleared so Validar will stop on it.
            cboTipoPago.ElementoSeleccionado += delegate (object s, EventArgs a)
            {
                string extra = "";

                if (cboTipoPago.SelectedId > 0)
                {
                    extra = ((ConsultaGenerica)cboTipoPago.SelectedItem).Extra;
                    extra.Split(' ');

                    cboChequeraRecargar(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipoPago.SelectedId, delegate (object ss, EventArgs aa)
                    {
                        if (((ListaConsultaGenerica)cboChequera.ItemsSource).Count == 0)
                        {
                            cboChequera.SelectedId = 0;
                            cboChequera.Text = "";
                        }
                        cboChequera.Foco(100);
                    });
                }
            };

            // A user choice of chequebook loads its next folio and the server date through
            // ElementoSeleccionadoSerie.
            cboChequera.ElementoSeleccionado += delegate (object s, EventArgs a)
            {
                _manual = true;
                ElementoSeleccionadoSerie();
            };

            // Marking button-down as handled keeps it from bubbling to parent elements; the import
            // runs on button-up.
            btnImportar.MouseLeftButtonDown += delegate (object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };

            btnImportar.MouseLeftButtonUp += delegate (object s, MouseButtonEventArgs a)
            {
                // Silverlight only allows OpenFileDialog.ShowDialog from a user-initiated event,
                // which is why this runs inside the mouse handler. The filter restricts the dialog
                // to .csv files.
                OpenFileDialog openFileDiag = new OpenFileDialog();
                openFileDiag.Multiselect = false;
                openFileDiag.Filter = "Archivo separado por comas CSV(*.csv)|*.csv";
                // ShowDialog returns a nullable bool whose Value is true only when a file was
                // chosen.
                if(openFileDiag.ShowDialog().Value)
                {
                    Stream archivoSubir = openFileDiag.File.OpenRead();
                    string filename = openFileDiag.File.Name;

                    WebClient wc = new WebClient();
                    // Once the upload stream is open, the local file is copied into it and both
                    // streams are closed. Closing the WebClient write stream is what sends the
                    // upload. LeerArchivo then asks the server to parse the file.
                    wc.OpenWriteCompleted += delegate (object ss, OpenWriteCompletedEventArgs aa)
                    {
                        PushData(archivoSubir, aa.Result);
                        aa.Result.Close();
                        archivoSubir.Close();
                        LeerArchivo();
                    };
                    // The file name is passed in the query string of the upload address, which is
                    // built from the server root.
                    UriBuilder builder = new UriBuilder(Tools.ServerUri() + "Config/FileUploadMethod");
                    builder.Query = "sessionId=file&Filename=" + filename;
                    wc.OpenWriteAsync(builder.Uri);
                }
            };
            btnGenerar.MouseLeftButtonDown += delegate (object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };
            // Generation runs on button-up, after the handled button-down, in the same way as the
            // import button.
            btnGenerar.MouseLeftButtonUp += delegate (object s, MouseButtonEventArgs a)
            {
                GenerarComprobantes();
            };

            //GRID
            gridComprobantes.TipoEntidadCaptura = typeof(ComprobanteTesoreriaLote);
            // Tells the grid which entity and list types its rows are captured as.
            // ObtenerListaDatos later returns a ListaComprobanteTesoreriaLote.
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaComprobanteTesoreriaLote);

            // The policy combo's link opens the policy catalog for cboPoliza.
            cboPoliza.Hipervinculo_onClick += delegate (object s, EventArgs a)
            {
                ServiciosCapturaPoliza.AbrirCatalogoPolizasGenerar(cboPoliza, true);
            };

            lnkChequera.Text = _tipo == 1 ? "Chequera" : "Folio";
            // Starts the asynchronous loading chain. The lines below run before it finishes, so
            // the grid starts empty.
            FormComplete();

            gridComprobantes.FuenteDatos = new ListaComprobanteTesoreriaLote();
            // With an empty list, the totals show "0" records and "0.00" amount.
            Sumar();
            
        }

        /// <summary>
        /// Sets catalog mode off and the help page on the enclosing page, if there is one.
        /// </summary>
        void EmitirPolizaGenerar_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (PaginaBase != null)
            {
                PaginaBase.EsCatalogo = false;
                PaginaBase.AyudaPagina = "Ayuda07-26Tesoreria-EmisionTransferenciasLotes.htm";
            }
        }

        #endregion

        #region Privados

        /// <summary>
        /// Checks company, branch, payment type, chequebook, currency and concept in that order. At
        /// the first one with Id 0 it shows an information alert, returns focus to that combo when
        /// the alert closes, and does not call callback. The folio box and date are not checked
        /// here. When every check passes, it asks for confirmation.
        /// </summary>
        private void Validar(EventHandler callback)
        {
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar la Empresa", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.OC
                    , delegate (object s, EventArgs a)
                    {
                        cboEmpresa.Foco(100);
                    });
                return;
            }
            if (cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar la Sucursal", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.OC
                    , delegate (object s, EventArgs a)
                    {
                        cboSucursal.Foco(100);
                    });
                return;
            }
            if (cboTipoPago.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar el Tipo de Pago", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.OC
                    , delegate (object s, EventArgs a)
                    {
                        cboTipoPago.Foco(100);
                    });
                return;
            }
            if (cboChequera.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar " + (_tipo == 1 ? "la Chequera" : "el Folio"), enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.OC
                    , delegate (object s, EventArgs a)
                    {
                        cboChequera.Foco(100);
                    });
                return;
            }
            if (cboMoneda.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar la Moneda", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.OC
                    , delegate (object s, EventArgs a)
                    {
                        cboMoneda.Foco(100);
                    });
                return;
            }
            if (cboConcepto.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar el Concepto", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.OC
                    , delegate (object s, EventArgs a)
                    {
                        cboConcepto.Foco(100);
                    });
                return;
            }

            CajaAlerta.Mostrar("¿Esta seguro de continuar?", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiNo
                , delegate (object s, EventArgs a)
                {
                    // The alert passes the pressed button as sender. Only Si runs callback.
                    if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                    {
                        callback(null, new EventArgs());
                    }
                });
        }

        /// <summary>
        /// Runs the start-up chain in order: load combos, default company and branch from the
        /// connection data, check catalog sharing, load cheque settings, then auto-select. Each
        /// step runs inside the previous step's callback, so any step that never calls back ends
        /// the chain.
        /// </summary>
        private void FormComplete()
        {
            ObtenerCombos(delegate (object ccs, EventArgs cca)
            {
                // The connection's company and branch are the defaults. The branch list is built
                // with _sucursalesConChequera, which ObtenerCombos has just set.
                cboEmpresa.SelectedId = _principal.DatosConexion.idEmpresa;
                cboSucursal.ItemsSource = _principal.ObtenerSucursalesCombo(_principal.DatosConexion.idEmpresa, _sucursalesConChequera);
                cboSucursal.SelectedId = _principal.DatosConexion.idSucursal;
                VerificarComparteCatalogos(delegate (object sv, EventArgs sa)
                {
                    BuscarOpcionesEspeciales(delegate (object ss, EventArgs aa)
                    {
                        // Auto-selection happens only when there is exactly one payment type.
                        // Otherwise the busy flag is cleared and the user must choose.
                        if (((ListaConsultaGenerica)cboTipoPago.ItemsSource).Count == 1)
                        {
                            cboTipoPago.SelectedId = ((ListaConsultaGenerica)cboTipoPago.ItemsSource)[0].Id;
                            cboChequeraRecargar(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipoPago.SelectedId,
                                delegate (object sss, EventArgs aaaa)
                                {
                                    // A single chequebook is selected, its ledger account is
                                    // fetched, and then its folio and date are loaded. With zero
                                    // or several chequebooks, focus goes to the chequebook combo.
                                    if (((ListaConsultaGenerica)cboChequera.ItemsSource).Count == 1)
                                    {
                                        cboChequera.SelectedId = ((ListaConsultaGenerica)cboChequera.ItemsSource)[0].Id;
                                        BuscarCuentaContableChequera(cboEmpresa.SelectedId, cboChequera.SelectedId,
                                            delegate (object cs, EventArgs ca)
                                            {
                                                ElementoSeleccionadoSerie();
                                            });
                                    }
                                    else
                                    {
                                        busy_emitir_comprobantes_cheques.IsBusy = false;
                                        cboChequera.Foco(1);
                                    }
                                });
                        }
                        else
                        {
                            busy_emitir_comprobantes_cheques.IsBusy = false;
                            cboTipoPago.Foco(1);
                        }
                    });
                });
            });
        }

        /// <summary>
        /// After Validar confirms, the grid rows are completed with the header values and posted.
        /// The returned folios are then printed.
        /// </summary>
        private void GenerarComprobantes()
        {
            Validar(delegate (object vs, EventArgs va)
            {
                ListaComprobanteTesoreriaLote _list = gridComprobantes.ObtenerListaDatos();
                long Folio;
                // A non-numeric folio box leaves Folio at 0, so numbering starts at 0.
                long.TryParse(txtFolio.Text, out Folio);
                // Every row gets the same header values and a consecutive folio. For example, with
                // txtFolio 120 and three rows, the folios are 120, 121 and 122.
                foreach (ComprobanteTesoreriaLote com in _list)
                {
                    com.Empresa = new EmpresaDTO() { Id = cboEmpresa.SelectedId };
                    com.Sucursal = new SucursalDTO() { Id = cboSucursal.SelectedId };
                    com.TipoPago = new TipoPago() { Id = cboTipoPago.SelectedId };
                    com.Chequera = new ChequeraTesoreria() { Id = cboChequera.SelectedId };
                    com.Fecha = txtFechaEmision.Fecha.Value;
                    com.IdPolizaGenerar = cboPoliza.SelectedId;
                    com.TipoChequera = _tipo;
                    com.IdMoneda = cboMoneda.SelectedId;
                    com.IdConceptoTesoreria = cboConcepto.SelectedId;
                    com.Folio = Folio;
                    Folio++;
                }
                // The list is serialized to JSON, then Base64-encoded by Security.Base64Encode,
                // and sent as the single strObj parameter.
                string strObj = JsonManager.ConvertObjectToJSON(_list);
                strObj = Security.Base64Encode(strObj);

                AjaxRequest rqbien = new AjaxRequest
                {
                    Uri = "Tesoreria/GenerarComprobantesTesoreriaLote",
                    Params = new Dictionary<string, object>
                    {
                        { "strObj", strObj }
                    },
                    AjaxResponse = delegate (object ss, UploadStringCompletedEventArgs aa)
                    {
                        busy_emitir_comprobantes_cheques.IsBusy = false;
                        // The printing filter is built from the folios of the list that was sent,
                        // not from resultado. For example, folios 120, 121 and 122 give " c.Folio
                        // in (120,121,122)".
                        ListaComprobanteTesoreriaLote resultado = (ListaComprobanteTesoreriaLote)JsonManager.ConvertJsonToObject((typeof(ListaComprobanteTesoreriaLote)), aa.Result);
                        string filtro = " c.Folio in (" + string.Join(",",_list.Select(f => f.Folio).ToArray()) + ")";
                        // Printing uses the same company, branch, payment type, chequebook and
                        // tipo as the posted vouchers. Its callback clears the busy flag.
                        ServiciosCheque.ImprimirCheques(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipoPago.SelectedId, cboChequera.SelectedId
                            , filtro, _tipo, delegate (object iss, EventArgs iaa)
                            {
                                busy_emitir_comprobantes_cheques.IsBusy = false;
                            });
                        busy_emitir_comprobantes_cheques.IsBusy = true;
                    }
                };
                rqbien.Request();
                // Set after Request() and cleared in the response handler.
                busy_emitir_comprobantes_cheques.IsBusy = true;
            });
        }

        /// <summary>
        /// Requests the cheque configuration for the selected company and branch. The callback, if
        /// any, runs only after the reply is deserialized into ServerResult.
        /// </summary>
        private void BuscarOpcionesEspeciales(EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerConfiguracionesCheque",
                Params = new Dictionary<string, object>
                {
                    { "iEmpresa", cboEmpresa.SelectedId },
                    { "iSucursal", cboSucursal.SelectedId }
                },
                AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                {
                    busy_emitir_comprobantes_cheques.IsBusy = false;
                    ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject((typeof(ServerResult)), a.Result);
                    string[] result = r.message.Split('|');
                    if (callback != null)
                    {
                        callback(null, new EventArgs());
                    }
                }
            }.Request();
            busy_emitir_comprobantes_cheques.IsBusy = true;
        }

        /// <summary>
        /// Asks the server for chequebook data for company, branch, payment type (sent as
        /// documento) and chequebook. On success, callback receives r.message as its sender, and
        /// BuscarInformacionSerie parses that message. On failure, it shows the message as an
        /// error, focuses the chequebook, and does not call back.
        /// </summary>
        private void BuscarFolioPorChequera(int idEmp, int idSuc, int idComp, int idCheq, EventHandler callback = null)
        {
            AjaxRequest rq = new AjaxRequest
            {
                Uri = "Tesoreria/BuscarChequeraSL",
                Params = new Dictionary<string, object>
                {
                    { "empresa", idEmp },
                    { "sucursal", idSuc },
                    { "documento", idComp },
                    { "chequera", idCheq }
                },
                AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                {
                    // The ledger account lookup runs before the result is examined, so
                    // _idCuentaContableChequera follows the chosen chequebook even when the folio
                    // query fails. That lookup's response is also what clears the busy flag on the
                    // success path.
                    BuscarCuentaContableChequera(idEmp, idCheq, delegate (object cs, EventArgs ca)
                        {
                            ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject((typeof(ServerResult)), a.Result);
                            if (r.success)
                            {
                                if (callback != null)
                                {
                                    callback(r.message, new EventArgs());
                                }
                            }
                            else
                            {
                                busy_emitir_comprobantes_cheques.IsBusy = false;
                                CajaAlerta.Mostrar(r.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.OC, delegate (object ss, EventArgs aa)
                                {
                                    cboChequera.Foco(0);
                                });
                            }
                        });
                }
            };
            rq.Request();
        }

        /// <summary>
        /// Requires company, branch and payment type to be positive; the chequebook Id is not
        /// checked here. It sets CancelarNavegacion on the chequebook combo, loads the folio and
        /// date, then focuses the folio box.
        /// </summary>
        private void ElementoSeleccionadoSerie()
        {
            if (EsCombinacionValida())
            {
                _folioActual = 0;
                cboChequera.CancelarNavegacion = true;
                busy_emitir_comprobantes_cheques.IsBusy = true;
                BuscarInformacionSerie(true, delegate (object s, EventArgs a)
                {
                    busy_emitir_comprobantes_cheques.IsBusy = false;
                    txtFolio.Foco(100);
                });
            }
        }

        /// <summary>
        /// Asks for the chequebook's ledger account. On success, r.message must hold an integer,
        /// because Convert.ToInt32 throws otherwise. The callback runs whether or not the lookup
        /// succeeded, and receives r.message as sender.
        /// </summary>
        private void BuscarCuentaContableChequera(int idEmp, int idCheq, EventHandler callback = null)
        {
            AjaxRequest rq = new AjaxRequest
            {
                Uri = "Tesoreria/BuscarCuentaContableChequera",
                Params = new Dictionary<string, object>
                {
                    { "empresaId", idEmp },
                    { "chequeraId", idCheq }
                },
                AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                {
                    busy_emitir_comprobantes_cheques.IsBusy = false;
                    _idCuentaContableChequera = 0;
                    ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject((typeof(ServerResult)), a.Result);
                    if (r.success)
                    {
                        _idCuentaContableChequera = Convert.ToInt32(r.message);
                    }
                    if (callback != null)
                    {
                        callback(r.message, new EventArgs());
                    }
                }
            };
            rq.Request();
            busy_emitir_comprobantes_cheques.IsBusy = true;
        }

        /// <summary>
        /// Makes two requests in sequence. First it gets the branches that have chequebooks, then
        /// the combo payload, which fills currency, concept, policy and payment type. Each combo
        /// gets a new list, so repeated calls replace items instead of adding duplicates. The busy
        /// flag set at the end is cleared by the second response.
        /// </summary>
        private void ObtenerCombos(EventHandler callback)
        {
            ServiciosCheque.ObtenerSucursalesChequera(delegate (object ss, EventArgs aa)
            {
                _sucursalesConChequera = (ListaSucursalDTO)ss;
                AjaxRequest get = new AjaxRequest
                {
                    Uri = "Tesoreria/ObtenerCombosCheque",
                    Params = new Dictionary<string, object>(),
                    AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                    {
                        busy_emitir_comprobantes_cheques.IsBusy = false;
                        _combosCheque = (CombosCheques)JsonManager.ConvertJsonToObject((typeof(CombosCheques)), a.Result);

                        cboMoneda.ItemsSource = new ListaConsultaGenerica();
                        foreach (Moneda currency in _combosCheque.Monedas)
                        {
                            // For currencies, Extra holds the currency type key; the payment type
                            // combo below stores the policy type key there.
                            AgregarItemCombo(cboMoneda, currency.Id, currency.Clave, currency.Nombre, currency.TipoMoneda.Clave);
                        }

                        cboConcepto.ItemsSource = new ListaConsultaGenerica();
                        foreach (ConceptoIngresoEgresoTesoreria conceptoTesoreria in _combosCheque.Conceptos)
                        {
                            AgregarItemCombo(cboConcepto, conceptoTesoreria.Id, conceptoTesoreria.Clave, conceptoTesoreria.Nombre);
                        }

                        cboPoliza.ItemsSource = new ListaConsultaGenerica();
                        foreach (PolizaGenerar conceptoTesoreria in _combosCheque.Polizas)
                        {
                            AgregarItemCombo(cboPoliza, conceptoTesoreria.Id, conceptoTesoreria.Clave, conceptoTesoreria.Nombre);
                        }

                        cboTipoPago.ItemsSource = new ListaConsultaGenerica();
                        foreach (TipoPago tipoPago in _combosCheque.TiposPagos)
                        {
                            AgregarItemCombo(cboTipoPago, tipoPago.Id, tipoPago.Clave, tipoPago.Nombre, tipoPago.TipoPoliza.Clave);
                        }
                        callback(null, new EventArgs());
                    }
                };
                get.Request();
            });
            busy_emitir_comprobantes_cheques.IsBusy = true;
        }

        /// <summary>
        /// Verifica si una sucursal comparte los catálogos con alguna otra
        /// </summary>
        private void VerificarComparteCatalogos(EventHandler callback = null)
        {
            // With no branch selected (Id 0), no request is made and callback is never invoked, so
            // any chain waiting on it stops here.
            if (cboSucursal.SelectedId > 0)
            {
                AjaxRequest rq = new AjaxRequest
                {
                    Uri = "Configuracion/VerificarComparteCatalogos",
                    Params = new Dictionary<string, object>
                    {
                        { "idSucursal", cboSucursal.SelectedId }
                    },
                    AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                    {
                        // The reply is plain text, not ServerResult JSON. For example, "3|7" sets
                        // the company to 3 and the branch to 7. int.Parse throws if either part is
                        // not an integer.
                        string[] resultado = a.Result.Split('|');
                        _idEmpresaObtieneCatalogo = int.Parse(resultado[0]);
                        _idSucursalObtieneCatalogo = int.Parse(resultado[1]);
                        busy_emitir_comprobantes_cheques.IsBusy = false;
                        if (callback != null)
                        {
                            callback(null, new EventArgs());
                        }
                    }
                };
                rq.Request();
                busy_emitir_comprobantes_cheques.IsBusy = true;
            }
        }

        /// <summary>
        /// Reloads the chequebook combo with a filter string. For example, company 2, branch 5,
        /// payment type 1 and tipo 1 give "entidad.Empresa.Id=2 and entidad.Sucursal.Id=5 and
        /// entidad.TipoPago.Id=1 and entidad.Tipo=1 and ...". The final condition keeps only rows
        /// whose Baja is null. A fixed list of property paths is also passed as the last argument.
        /// </summary>
        private void cboChequeraRecargar(int idEmpresa, int idSucursal, int idTipoPago, EventHandler callback = null)
        {
            cboChequera.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoPago.Id={2} and entidad.Tipo={3} and entidad.InformacionGenerica.Baja is null"
                , idEmpresa, idSucursal, idTipoPago, _tipo), delegate (object s, EventArgs a)
                {
                    busy_emitir_comprobantes_cheques.IsBusy = false;
                    if (callback != null)
                    {
                        callback(null, new EventArgs());
                    }
                }, null, "CuentaTesoreriaNivel.Id,TipoPoliza.Id,FormatoImpresion2");
            busy_emitir_comprobantes_cheques.IsBusy = true;
        }

        /// <summary>
        /// Creates the combo's list if it is missing, then appends one item. Clave is stored both
        /// as text and as a number. ClaveNombre puts the key in front of the name: key 12 with name
        /// "Pesos" gives "12 Pesos", while key 0 gives just "Pesos".
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, int clave, string nombre, string extra = "")
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica()
            {
                Id = id,
                Clave = clave.ToString(),
                ClaveNumero = clave,
                Nombre = nombre,
                ClaveNombre = string.Format("{0}{1}", (clave == 0 ? "" : clave.ToString() + " "), nombre),
                Extra = extra
            });
        }

        /// <summary>
        /// Only company, branch and payment type have to be positive here.
        /// </summary>
        private bool EsCombinacionValida()
        {
            if (cboEmpresa.SelectedId > 0 && cboSucursal.SelectedId > 0 && cboTipoPago.SelectedId > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// With asignar false, this only runs callback. With asignar true, it reads the
        /// chequebook's reply, whose first pipe-separated part is a folio, and proposes the next
        /// one: "118|..." puts 119 in txtFolio. It then loads the server date and time into the
        /// emission boxes. An empty reply skips both steps but still calls back.
        /// </summary>
        private void BuscarInformacionSerie(bool asignar, EventHandler callback = null)
        {
            if (asignar)
            {
                busy_emitir_comprobantes_cheques.IsBusy = true;
                int iEmp = cboEmpresa.SelectedId;
                int iSuc = cboSucursal.SelectedId;
                int iTipoDoc = cboTipoPago.SelectedId;
                int iChequera = cboChequera.SelectedId;
                BuscarFolioPorChequera(iEmp, iSuc, iTipoDoc, iChequera, delegate (object s, EventArgs a)
                {
                    if (!string.IsNullOrEmpty(s.ToString()))
                    {
                        string[] resultado = s.ToString().Split('|');
                        txtFolio.Text = (long.Parse(resultado[0]) + 1).ToString();
                        // ValorAnterior is cleared here and again by a one-shot 150 ms timer after
                        // the date is set.
                        txtFolio.ValorAnterior = "";

                        ObtenerFechaServidor(delegate (object ss, EventArgs aa)
                        {
                            DateTime FechaServidor = (DateTime)ss;
                            txtFechaEmision.Fecha = FechaServidor;
                            txtHoraEmision.Hora = FechaServidor;
                            Tools.TimerUnaSolaVez(150, delegate (object se, EventArgs ar)
                            {
                                txtFolio.ValorAnterior = "";
                            });
                            if (callback != null)
                            {
                                callback(this, new EventArgs());
                            }
                        });
                    }
                    else
                    {
                        if (callback != null)
                        {
                            callback(this, new EventArgs());
                        }
                    }
                });
            }
            else
            {
                if (callback != null)
                {
                    callback(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Asks the server for the date for the selected company and branch, with tipo 2. The
        /// message holds six hyphen-separated integers: year, month, day, hour, minute, second. The
        /// resulting DateTime is handed to callback as its sender. This method does not touch the
        /// busy flag.
        /// </summary>
        private void ObtenerFechaServidor(EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Control/ObtenerFechaSL",
                Params = new Dictionary<string, object>
                {
                    { "tipo", 2 },
                    { "iEmpresa", cboEmpresa.SelectedId },
                    { "iSucursal", cboSucursal.SelectedId }
                },
                AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult rf = (ServerResult)JsonManager.ConvertJsonToObject((typeof(ServerResult)), a.Result);
                    string[] dt = rf.message.Split('-');
                    int anio = int.Parse(dt[0]);
                    int mes = int.Parse(dt[1]);
                    int dia = int.Parse(dt[2]);
                    int hora = int.Parse(dt[3]);
                    int minuto = int.Parse(dt[4]);
                    int segundo = int.Parse(dt[5]);
                    var FechaServidor = new DateTime(anio, mes, dia, hora, minuto, segundo);

                    if (callback != null)
                    {
                        callback(FechaServidor, new EventArgs());
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Copies input to output in 4096-byte chunks until Read returns 0. Only the bytes actually
        /// read are written, so a 10000-byte file is sent as 4096, 4096 and 1808 bytes.
        /// </summary>
        private void PushData(Stream input, Stream output)
        {
            byte[] data = new byte[4096];
            int read;
            while ((read = input.Read(data, 0, data.Length)) != 0)
            {
                output.Write(data, 0, read);
            }
        }

        /// <summary>
        /// Sends the header selections and the starting folio (0 if txtFolio is not numeric) so the
        /// server can parse the uploaded file into numbered rows. The reply replaces the grid's
        /// data and the totals are recomputed.
        /// </summary>
        private void LeerArchivo()
        {
            long Folio;
            long.TryParse(txtFolio.Text, out Folio);
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Tesoreria/LeerArchivoImportarTesoreria",
                Params = new Dictionary<string, object>
                {
                    {"idEmpresa",cboEmpresa.SelectedId },
                    {"idSucursal",cboSucursal.SelectedId },
                    {"idTipoPago",cboTipoPago.SelectedId },
                    {"idChequera",cboChequera.SelectedId },
                    {"folioInicial",Folio }
                }
            };
            request.AjaxResponse += delegate (object s, UploadStringCompletedEventArgs a)
            {
                ListaComprobanteTesoreriaLote lista = (ListaComprobanteTesoreriaLote)JsonManager.ConvertJsonToObject((typeof(ListaComprobanteTesoreriaLote)), a.Result);
                gridComprobantes.FuenteDatos = lista;
                Sumar();
            };
            request.Request();
        }
        /// <summary>
        /// Shows the row count and the sum of Importe. The "#,##0" and "#,##0.00" formats add group
        /// separators, so 1234 rows display as "1,234" in a culture that uses commas.
        /// </summary>
        private void Sumar()
        {
            ListaComprobanteTesoreriaLote _list = gridComprobantes.ObtenerListaDatos();
            lblTotalRegistros.Text = _list.Count.ToString("#,##0");
            lblTotalImporte.Text = _list.Select(f=>f.Importe).Sum().ToString("#,##0.00");
        }
        #endregion
    }
}
