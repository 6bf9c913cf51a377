/*
 * Builds the screen that issues checks or transfers, depending on `tipo`. The constructor stores
 * the check id, the principal and the type, then wires each control's events so that user actions
 * drive the rest of the form. Pending vouchers live in `_lfacturas`. Header clicks re-sort that
 * list, and `AsignarPaginadorGrid` cuts it into pages in `_Listafacturas` for `gridComprobantes`
 * and `ctrlPaginador`. The liquidate popup edits a single row of the grid's source. The policy
 * capture control `ctrlCaptura` recomputes the captured total on each edit event. When it asks for
 * check data, it receives the folio, payee, amount and a destination account chosen from the
 * selected bank data. Adding vouchers, applying and viewing info all refuse to run until the check
 * has a nonzero id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using SuperADMINISTRADOR.UI.Catalagos.DispersionesGeneradas;
using SuperADMINISTRADOR.UI.Consultas.Controles;
using SuperADMINISTRADOR.UI.Contabilidad;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Clases;
using SuperADMINISTRADOR.UI.Extensiones;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Tesoreria.ControlesEspeciales;
using System.Windows.Controls.DataVisualization.Charting;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using VelleLio.Silverlight.Controls.MonthPicker;
using System.Windows.Browser;
using C1.Silverlight;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class EmitirComprobantesCheques : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Atributos
        private bool cargandoForma = true;
        int _totalPorPagina = 50;
        /// <summary>
        /// Working list of voucher detail rows behind the grid. The sort handler replaces it with a
        /// reordered copy, and paging always starts from it.
        /// </summary>
        ListaChequeDetalle _lfacturas = new ListaChequeDetalle();
        /// <summary>
        /// Pages built from `_lfacturas` by `AsignarPaginadorGrid`. It is reassigned after each
        /// sort with the value that call returns.
        /// </summary>
        List<ListaChequeDetalle> _Listafacturas = new List<ListaChequeDetalle>();
        string _claveProveedorReposicion = "";
        /// <summary>
        /// First space-separated token of the selected currency's `Extra` text. It is also written
        /// into the current check's currency type key.
        /// </summary>
        string _tipoMoneda = "";
        string _fechaEmisionOriginal = string.Empty;
        /// <summary>
        /// Advances returned by the advances popup. Their amounts are summed into
        /// `ImporteAnticipoAplicar`.
        /// </summary>
        ListaProgramacionChequeDetalle AnticiposSel = new ListaProgramacionChequeDetalle();

        /// <summary>
        /// Address opened by the multi-page print button. Both that button and the cancel button
        /// empty it, so an old address is never reopened.
        /// </summary>
        string _urlChequeVariasPaginas = "";
        #endregion Atributos

        #region Constructores
        /// <summary>
        /// Cargar la forma de EmitirComprobantesCheques y asignar sus eventos
        /// </summary>
        /// <param name="principal">Home.Principal.xaml</param>
        /// <param name="idCheque">Id del Cheque</param>
        /// <param name="tipo">Tipo 1 - Chequera , 2- Transferencia</param>
        public EmitirComprobantesCheques(Home.Principal principal, int idCheque = 0, int tipo = 1)
        {
            // Must run first: the named XAML controls used below are null until
            // `InitializeComponent` has built them.
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(EmitirComprobantesCheques_Loaded);

            this.InicializarAP();

            // Both check ids start from the parameter. The add-vouchers button treats a value
            // above 0 as a saved check, so the default 0 means a new one.
            _idChequeActual = idCheque;
            _idCheque = idCheque;
            _idCuentaContableChequera = 0;
            _principal = principal;
            // `_tipo` 1 means checkbook; any other value is treated as transfer. It drives the
            // labels, the module names and whether the bank data combo is visible further down.
            _tipo = tipo;

            // Tells the grid which entity and list types its rows use, so it can build and cast
            // its source.
            gridComprobantes.TipoEntidadCaptura = typeof(ChequeDetalle);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaChequeDetalle);
            gridComprobantes.AntesDibujarCelda += new EventHandler(gridComprobantes_AntesDibujarCelda);
            gridComprobantes.CeldaCheckClic += new EventHandler(gridComprobantes_CeldaCheckClic);

            // Sort handler. The sender carries the clicked column number. Columns 1, 2, 4, 5, 9
            // and 10 sort by company key, branch key, supplier invoice number, emission date,
            // amount and balance. Any other column keeps the current order. `_ordenado` picks
            // descending when true and ascending when false, and it flips after every call
            // whatever the column. Example: starting false, a click on column 9 sorts ascending; a
            // following click on column 10 sorts descending.
            gridComprobantes.AntesDeOrdenar += delegate(object s, EventArgs a)
            {
                int columna = Convert.ToInt32(s);
                ListaChequeDetalle _listafacturasOrdenada = new ListaChequeDetalle();
                List<ChequeDetalle> listaGridOrdenada = new List<ChequeDetalle>();
                switch (columna)
                {
                    case 1:
                        if (_ordenado)
                            listaGridOrdenada = _lfacturas.OrderByDescending(f => f.Empresa.Clave).ToList();
                        else
                            listaGridOrdenada = _lfacturas.OrderBy(f => f.Empresa.Clave).ToList();
                        break;
                    case 2:
                        if (_ordenado)
                            listaGridOrdenada = _lfacturas.OrderByDescending(f => f.Sucursal.Clave).ToList();
                        else
                            listaGridOrdenada = _lfacturas.OrderBy(f => f.Sucursal.Clave).ToList();
                        break;
                    
                    case 4:
                        if (_ordenado)
                            listaGridOrdenada = _lfacturas.OrderByDescending(f => f.FacturaProveedorNumero).ToList();
                        else
                            listaGridOrdenada = _lfacturas.OrderBy(f => f.FacturaProveedorNumero).ToList();
                        break;
                    case 5:
                        if (_ordenado)
                            listaGridOrdenada = _lfacturas.OrderByDescending(f => Convert.ToInt32(f.FechaEmision.ToString("yyyyMMdd"))).ToList();
                        else
                            listaGridOrdenada = _lfacturas.OrderBy(f => Convert.ToInt32(f.FechaEmision.ToString("yyyyMMdd"))).ToList();
                        break;
                    case 9:
                        if (_ordenado)
                            listaGridOrdenada = _lfacturas.OrderByDescending(f => f.Importe).ToList();
                        else
                            listaGridOrdenada = _lfacturas.OrderBy(f => f.Importe).ToList();
                        break;
                    case 10:
                        if (_ordenado)
                            listaGridOrdenada = _lfacturas.OrderByDescending(f => f.Saldo).ToList();
                        else
                            listaGridOrdenada = _lfacturas.OrderBy(f => f.Saldo).ToList();
                        break;
                    // Unlisted columns still pass through the toggle below, so the next listed
                    // column click uses the flipped direction.
                    default:
                        listaGridOrdenada = _lfacturas.ToList();
                        break;
                }
                _ordenado = !_ordenado;
                // The sorted rows are copied into a new `ListaChequeDetalle`, so `_lfacturas`
                // keeps its list type rather than a plain `List`.
                foreach (ChequeDetalle d in listaGridOrdenada)
                    _listafacturasOrdenada.Add(d);

                _lfacturas = _listafacturasOrdenada;


                // Re-pages from the new order. The returned page list must be kept, because the
                // paginator buttons read `_Listafacturas`.
                _Listafacturas = AsignarPaginadorGrid(_Listafacturas, _lfacturas, gridComprobantes, ctrlPaginador);
            };

            cboChequera.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                // Marks the series selection as made by the user before
                // `ElementoSeleccionadoSerie` runs.
                _manual = true;
                ElementoSeleccionadoSerie();
            };

            lblVerAnticipos.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                // Advances belong to a supplier. Without `_idProveedor` the popup is not opened,
                // and focus goes back to the supplier box.
                if (_idProveedor == 0)
                {
                    CajaAlerta.Mostrar("Debe Seleccionar un proveedor", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguna, delegate(object aa, EventArgs ee)
                    {
                        txtProveedor.Foco(1);
                    });
                    return;
                }

                // The popup is scoped to the selected company, branch and supplier.
                PopupAnticiposProveedores win = new PopupAnticiposProveedores(cboEmpresa.SelectedId, cboSucursal.SelectedId, _idProveedor);
                win.CerroPopup += delegate(object ss, EventArgs aa)
                {
                    // The popup hands back its selection as JSON in the sender, which is
                    // deserialised here. A null result leaves the previous amount and label
                    // untouched.
                    AnticiposSel = (ListaProgramacionChequeDetalle)JsonManager.ConvertJsonToObject(typeof(ListaProgramacionChequeDetalle), ss.ToString());
                    if (AnticiposSel != null)
                    {
                        // Sums the chosen advances: amounts 100 and 250.5 give 350.5. The format
                        // "#,##0.00####" always shows two decimals and up to four more, so this
                        // displays 350.50.
                        ComprobanteActual.ImporteAnticipoAplicar = AnticiposSel.Sum(p => p.Importe);
                        lblAnticiposSel.Text = string.Format("No. de  anticipos Seleccionados: {0}      Total Importe: {1}", AnticiposSel.Count, ComprobanteActual.ImporteAnticipoAplicar.ToString("#,##0.00####"));
                    }
                };
                win.Show();
            };

            #region Eventos Control de Poliza
            ctrlCaptura.InicioEdicion += delegate(object s, EventArgs a)
            {
                // Editing without a supplier shows an alert. The alert's callback then ends the
                // grid edit with false. Because there is no return, the total is still recomputed
                // right away.
                if (string.IsNullOrEmpty(txtProveedor.Text))
                {
                    CajaAlerta.Mostrar("No se ha seleccionador un Proveedor.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguna, delegate(object aa, EventArgs ss)
                    {
                        txtProveedor.Foco(1);
                        ctrlCaptura.grdMovimientos.TerminarEdicion(false);
                    });
                }
                // Each edit event of the capture control (start, cell end, row end, delete,
                // cancel) recomputes the total, so it never lags behind the rows.
                SumarTotalCapturado();
            };

            ctrlCaptura.FinEdicionCelda += delegate(object s, EventArgs a)
            {
                SumarTotalCapturado();
            };

            ctrlCaptura.DespuesEliminarRegistro += delegate(object s, EventArgs a)
            {
                SumarTotalCapturado();
            };

            ctrlCaptura.NombreCuentaSeleccionada += delegate(object s, EventArgs a)
            {
                // The capture control sends the chosen account's name as the sender, and it is
                // shown as text.
                lblNombreCuentaSeleccionada.Text = s.ToString();
            };

            ctrlCaptura.CanceloEdicion += delegate(object s, EventArgs a)
            {
                SumarTotalCapturado();
            };

            // Set after `_principal` was assigned above; moving this earlier would hand the
            // control a null principal.
            ctrlCaptura.EsPolizaCheque = true;
            ctrlCaptura.Principal = _principal;

            // Generales de la Cabecera (Eventos)

            ctrlCaptura.ObtenerDatosChequera += delegate(object s, EventArgs a)
            {
                // Runs when the capture control needs the check data. The sender is the
                // checkbook's accounting account, whose bank is used below to choose the
                // destination account.
                CuentaContable _cuenta = (CuentaContable)s;

                // Folio and payee are taken from the current check. A missing payee becomes an
                // empty string.
                ctrlCaptura.NumeroCheque = ComprobanteActual.Folio;

                ctrlCaptura.NombreCheque = !string.IsNullOrEmpty(ComprobanteActual.Beneficiario) ? ComprobanteActual.Beneficiario : "";
               

                // An empty amount box is set to "0" so the decimal conversion below does not fail
                // on empty text.
                if(txtAbonar.Text == "")
                {
                    txtAbonar.Text = "0";
                }

                // Thousands separators are removed before converting: "1,250.00" becomes 1250.00.
                ctrlCaptura.ImporteCheque = Convert.ToDecimal(txtAbonar.Text.Replace(",", ""));

                // RFC is empty when the check has no supplier.
                string _rfc = ComprobanteActual.Proveedor != null ? ComprobanteActual.Proveedor.Rfc : "";
               

               DatoBancario Bancario = null;
               // The combo's `SelectedId` is a 1-based position in `_datosBancarios`, and 0 means
               // nothing is chosen. For example, id 3 reads element 2.
               if (cboDatosBancarios.SelectedId > 0)
                {
                    Bancario = _datosBancarios[cboDatosBancarios.SelectedId - 1];
                }

                     string cta = "";
                     if (Bancario != null)
                     {

                         // Account choice when bank data is chosen and the checkbook has a bank.
                         // If the bank data's SAT bank id matches that bank, `Cuenta` is used;
                         // otherwise `CLABE` is used. The placeholder "Sin Cuenta" becomes an
                         // empty string. A SAT bank id of 0 never matches, so `CLABE` is used.
                         Banco dato_cfdi = null;
                         if (_cuenta.Banco != null)
                         {
                              dato_cfdi = _cuenta.Banco;
                             Banco dato_bancario = null;


                           
                             if(Bancario.BancoSATId > 0)
                             {
                             dato_bancario = new Banco        
                                  {
                                      Id = Bancario.BancoSATId,
                                    };
                             }
                             
                                 if (dato_bancario != null && dato_cfdi.Id == dato_bancario.Id)
                                 {
                                     cta = Bancario.Cuenta != "Sin Cuenta" ? Bancario.Cuenta : "";
                                 }
                                 else
                                 {
                                     cta = Bancario.CLABE != "Sin Cuenta" ? Bancario.CLABE : "";
                                 }
                         }
                         else
                         {
                             // With no checkbook bank, `Cuenta` is preferred. If it is the
                             // placeholder, `CLABE` is returned as-is, even if that is the
                             // placeholder too.
                             cta = Bancario.Cuenta != "Sin Cuenta" ? Bancario.Cuenta : Bancario.CLABE;
                         }




                     }

                 

                // `FechaEmision` must hold a value here, because reading `.Value` of an empty
                // nullable throws. `BancoDestino` is 0 when no bank data is selected.
                ctrlCaptura.DatosChequeTransferencia = new CtrlCapturaPolizaChequeTransferencia
                {
                    TipoChequera = _tipo,
                    Folio = ComprobanteActual.Folio,
                    Fecha = ComprobanteActual.FechaEmision.Value,
                    Beneficiario = !string.IsNullOrEmpty(ComprobanteActual.Beneficiario) ? ComprobanteActual.Beneficiario : "",
                    RFC = _rfc,
                    TipoCambio = ComprobanteActual.TipoCambio,
                  
                    Importe =  Convert.ToDecimal(txtAbonar.Text.Replace(",", "")),
                    CuentaDestino = cta,
                    BancoDestino = Bancario !=null ?  Bancario.BancoSATId : 0
                
                };

            };

            // The capture control shares this page's busy indicator.
            ctrlCaptura.Busy = this.busy_emitir_comprobantes_cheques;

            ctrlCaptura.TerminoEdicionRenglon += delegate(object s, EventArgs a)
            {
                SumarTotalCapturado();
            };



            // Request to rebuild the account level structure. It shows busy, refreshes the company
            // and branch combos, then rebuilds for the selected company. Only after that does it
            // clear busy and focus the requesting `ctrlNivel`, which arrives as the sender.
            ctrlCaptura.SolicitudReinicioEstructura += delegate(object s, EventArgs a)
            {
                if (this.busy_emitir_comprobantes_cheques != null)
                    this.busy_emitir_comprobantes_cheques.IsBusy = true;

                _principal.ObtenerEmpresasSucursalesCombo(delegate(object cs, EventArgs ca)
                {
                    ctrlCaptura.ReiniciarEstructuraCtrlNivel(cboEmpresa.SelectedId, 0, delegate(object ss, EventArgs aa)
                    {
                        if (this.busy_emitir_comprobantes_cheques != null)
                            this.busy_emitir_comprobantes_cheques.IsBusy = false;

                        ((ctrlNivel)s).Foco(100);

                    });

                    
                });
                

            };

            // The capture grid starts with an empty detail list.
            ctrlCaptura.FuenteDatos = new ListaCapturaPolizaDetalle();
           
            #endregion Eventos Control de Poliza
            //-------------------------------------------------------------------------------


            //Generales del Pie de Pagina (Datos)

            this.txtConceptoGeneral.ControlSiguiente = ctrlCaptura;
            // Moving forward from the general concept copies its text into the policy concept
            // before editing starts, so the policy carries it even if no row is edited.
            this.txtConceptoGeneral.OnControlAdelante += delegate(object s, EventArgs a)
            {
                this.ctrlCaptura.PolizaActual.Concepto = this.txtConceptoGeneral.Text;
                this.ctrlCaptura.IniciarEdicion(1);
            };

            //-------------------------------------------------------------------------------

            this.btnPolizas.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                // The press is marked handled so it does not bubble to parent elements. The action
                // itself runs on release.
                a.Handled = true;
            });

            this.btnPolizas.MouseLeftButtonUp += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                // Opens the policy capture screen only for a saved policy with an id above 0. It
                // passes that id and 0 as arguments.
                if(this.ComprobanteActual.Poliza != null && this.ComprobanteActual.Poliza.Id > 0)
                {
              object[] _args = new object[] { this.ComprobanteActual.Poliza.Id, 0 };
              Principal.AbrirPantalla("Captura de Póliza", args: _args);
                }
            });

            this.btnTomarPolizas.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            });

            this.btnTomarPolizas.MouseLeftButtonUp += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                // With two or more rows in the policy source, asks before replacing them. With
                // zero or one, it opens directly.
                if (this.ctrlCaptura.FuenteDatos.Count > 1)
                {
                    CajaAlerta.Mostrar("Ya tiene registros capturados en la póliza y se perderán. ¿Desea continuar?",
                        enumTipoAlerta.Pregunta,
                        enumTipoSecuenciaBotones.SiNo,
                        delegate(object ss, EventArgs aa)
                        {
                            if (enumTipoBotonAlerta.Si == (enumTipoBotonAlerta)ss)
                            {
                                AbrirTomarPoliza();

                            }
                        });
                }
                else
                    AbrirTomarPoliza();
            });

            this.btnRepetirRenglones.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            });
            this.btnRepetirRenglones.MouseLeftButtonUp += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                CajaAlerta.Mostrar("Se va a modificar el concepto de cada renglon por el concepto de la póliza. ¿Desea continuar?",
                    enumTipoAlerta.Pregunta,
                    enumTipoSecuenciaBotones.SiNo,
                    delegate(object ss, EventArgs aa)
                    {
                       
                        if (enumTipoBotonAlerta.Si == (enumTipoBotonAlerta)ss)
                        {
                            // Overwrites every row's concept with the general concept, then
                            // assigns the same list object back to the control's source.
                            ListaCapturaPolizaDetalle _fd = ctrlCaptura.FuenteDatos;

                            foreach (CapturaPolizaDetalle detalle in _fd)
                            {
                                detalle.Concepto = this.txtConceptoGeneral.Text;
                            }
                            ctrlCaptura.FuenteDatos = _fd;
                        }
                    });
            });

            this.btnEditar.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            });
            this.btnEditar.MouseLeftButtonUp += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {

                // The header editor receives the current check, the monthly consecutive and the
                // type. When it reports a change, the check is searched again by company, branch,
                // payment type, checkbook and folio, and the result is loaded into the form.
                EmitirComprobantesChequesEditarEncabezados frmEd = new EmitirComprobantesChequesEditarEncabezados(this.ComprobanteActual,_consecutivoMensual,_tipo);

                frmEd.CambioEncabezados += new EventHandler(delegate(object ss, EventArgs aa)
                {
                    Cheque ch = (Cheque)ss;
                    
                 
                  BuscarChequePorFolio(ch.Empresa.Id,ch.Sucursal.Id,ch.TipoPago.Id,ch.Chequera.Id,ch.Folio, delegate(object sss, EventArgs aaa)
                    {
                        AsignarResultadoBusqueda((Cheque)sss, null);
                    });
                });

                frmEd.Show();

            });

            // Hidden at construction even though its handlers are wired above.
            btnEditar.Visibility = Visibility.Collapsed;

            this.btnVistaPrevia.MouseLeftButtonUp += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                // Preview needs a supplier with a nonzero id. If nothing has been credited yet
                // (`Abonado` not above 0), it asks first: Yes previews, No sends focus to the
                // supplier.
                if (ComprobanteActual.Proveedor != null && ComprobanteActual.Proveedor.Id!=0)
                {
                    if (ComprobanteActual.Abonado > 0)
                    {
                        ImprimirCheque(true);
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe seleccionar comprobantes a pagar. ¿Esta seguro de continuar?",
                            enumTipoAlerta.Advertencia,
                            enumTipoSecuenciaBotones.SiNo,
                            delegate(object aa, EventArgs ss)
                            {
                                if (enumTipoBotonAlerta.Si.Equals((enumTipoBotonAlerta)aa))
                                {
                                    ImprimirCheque(true);
                                }
                                else
                                    txtProveedor.Foco(1);
                            });
                    }
                }
                else
                    CajaAlerta.Mostrar("Debe de indicar el Proveedor.",
                        enumTipoAlerta.Advertencia,
                        enumTipoSecuenciaBotones.Ninguna,
                        delegate(object aa, EventArgs ss)
                        {
                            txtProveedor.Foco(0);
                        });


            });

            this.btnAplicarAjustes.MouseLeftButtonUp += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                if (ComprobanteActual.Id != 0)
                {
                    // Application needs a saved check, judged by a nonzero id. It passes true for
                    // both flags and an empty completion callback.
                    AplicacionCheque(true, delegate(object gs, EventArgs ga) { }, true);
                }
                else
                    CajaAlerta.Mostrar("Debe Guardar el cheque antes de intentar Aplicarlo.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguna, delegate(object ss, EventArgs ee) { });
            });

            this.btnInfo.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            });

            this.btnInfo.MouseLeftButtonUp += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                if (ComprobanteActual.Id != 0)
                {
                    // Shows audit data for the saved check. A missing creating or modifying user
                    // is sent as id 0.
                    PopupInformacionCheque win = new PopupInformacionCheque(this.ComprobanteActual.Empresa.Id, this.ComprobanteActual.Sucursal.Id, (this.ComprobanteActual.UsuarioElabora != null) ? this.ComprobanteActual.UsuarioElabora.Id : 0, (this.ComprobanteActual.UsuarioModifico != null) ? this.ComprobanteActual.UsuarioModifico.Id : 0, this.ComprobanteActual.NumeroAplicaciones, this.ComprobanteActual.UsuarioElaboraFecha, this.ComprobanteActual.UsuarioModificoFecha);
                    win.Show();
                }
                else
                    CajaAlerta.Mostrar("Debe Guardar el cheque antes de ver esta Información.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguna, delegate(object ss, EventArgs ee) { });
            });


            // Opens a generic catalog editor for check types. Clave is a unique whole number of
            // length 2, and Nombre is unique text of length 20. CXP and its concept are required
            // lookups mapped to the nested `Cxp.Id` and `ConceptoCXP.Id`.
            this.cboTipo.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                //Buscar un Tipo de Cheques
                ctrlCatalogoGenerico CatLinea = new ctrlCatalogoGenerico(cboTipo);
                CatLinea.Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuClientesDeudores.png", UriKind.RelativeOrAbsolute)) };
                CatLinea.Titulo = "Tipos de Cheques (Altas, Bajas, Cambios, Consulta y/o Impresión)";
                CatLinea.CampoOrdenar = "Clave";
                CatLinea.Width = 800;
                CatLinea.EtiquetaClave = "Tipos de Cheque";
                CatLinea.EtiquetaTotales = "Tipos de Cheques";
                CatLinea.TituloReporte = "Tipos de Cheques";
                CatLinea.TipoEntidad = typeof(TipoCheque);
                CatLinea.TipoEntidadLista = typeof(ListaTipoCheque);
                CatLinea.Columnas = new ListaColumnaGrid()
            {
                new ColumnaGrid
                {
                    Unico = true,
                    TipoEditor = enumTipoEditor.Texto,
                    Encabezado = "Clave",
                    EsObligatorio = false,
                    Longitud = 2,
                    TipoDato = enumTipoDato.Entero,
                    PropiedadMapeo = "Clave",
                },
                new ColumnaGrid
                {
                    Unico = true,
                    TipoEditor = enumTipoEditor.Texto,
                    Encabezado = "Nombre",
                    EsObligatorio = false,
                    Longitud = 20,
                    TipoDato = enumTipoDato.Cadena,
                    Width = 340,
                    PropiedadMapeo = "Nombre",
                },
                new ColumnaGrid
                {
                    TipoEditor = enumTipoEditor.BuscadorGenerico,
                    Encabezado = "CXP",
                    EsObligatorio = true,
                    Longitud = 20,
                    Entidad = "CuentaDeCuentaPorPagar",
                    TipoDato = enumTipoDato.Cadena,
                    Width = 70,
                    PropiedadMapeo = "Cxp.Id",
                },
                new ColumnaGrid
                {
                    TipoEditor = enumTipoEditor.BuscadorGenerico,
                    Encabezado = "Concepto CXP",
                    EsObligatorio = true,
                    Longitud = 20,
                    Entidad = "ConceptoCargoAbonoCuentaPorPagar",
                    TipoDato = enumTipoDato.Cadena,
                    Width = 70,
                    PropiedadMapeo = "ConceptoCXP.Id",
                },
                new ColumnaGrid
                {
                    TipoEditor = enumTipoEditor.Texto,
                    Encabezado = "Codigo Contable",
                    Longitud = 300,
                    TipoDato = enumTipoDato.Cadena,
                    Width = 100,
                    PropiedadMapeo = "CodigoContable",
                },
                new ColumnaGrid
                {
                    TipoEditor = enumTipoEditor.Texto,
                    Encabezado = "Centro Costo",
                    Longitud = 300,
                    TipoDato = enumTipoDato.Cadena,
                    Width = 100,
                    PropiedadMapeo = "CentroCosto",
                }
            };
                CatLinea.Show();

            };

            this.btnAgregar.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            });
            this.btnAgregar.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
            {
                // Pending vouchers can be added only after the check is saved. Once they load,
                // busy is cleared and the grid is enabled for editing.
                if (_idChequeActual > 0)
                {
                    busy_emitir_comprobantes_cheques.IsBusy = true;

                    // The supplier id is read once, before the asynchronous load starts.
                    int idProv = _idProveedor;

                    ObtenerComprobantesPendientes(idProv, delegate(object ss, EventArgs aa)
                     {
                         busy_emitir_comprobantes_cheques.IsBusy = false;

                         gridComprobantes.IsEnabled = true;
                         gridComprobantes.Habilitar = true;
                     }, false);
                }
                else
                {
                    CajaAlerta.Mostrar("Primero debe de grabar el cheque.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguna);
                }
            };

            this.txtFechaEmision.LostFocus += delegate(object s, RoutedEventArgs a)
            {


                // On leaving the date box with a date set, the principal validates it for the
                // selected company. If the callback reports false, the box is reverted.
                if (this.txtFechaEmision.Fecha != null)
                {


                    _principal.ValidarFechaMinimaProcesoContabilidad(this.txtFechaEmision.Fecha.Value, this.cboEmpresa.SelectedId, delegate(object vfs, EventArgs vfa)
                    {
                        bool _validacion = (bool)vfs;
                        if (!_validacion)
                        {
                            // Today is the fallback when there is no previous value to restore.
                            DateTime _fechaAnterior = DateTime.Now;

                            if (this.txtFechaEmision.ValorAnterior != null)
                            {
                                string _fechaAnteriorPoliza = (this.txtFechaEmision.ValorAnterior).ToString();
                                // The previous value is read as text by fixed positions:
                                // characters 0–1 are the day, 3–4 the month and 6–9 the year. This
                                // expects a "dd/MM/yyyy" layout.
                                _fechaAnterior = new DateTime(Convert.ToInt32(_fechaAnteriorPoliza.Substring(6, 4)), Convert.ToInt32(_fechaAnteriorPoliza.Substring(3, 2)), Convert.ToInt32(_fechaAnteriorPoliza.Substring(0, 2)));
                            }

                            this.txtFechaEmision.Fecha = _fechaAnterior;
                        }

                    }, true);


                }
            };

            //Foco Control Separación de Encabezado y Pie

            this.txtFechaEmision.ControlSiguiente = txtProveedor;



            this.etqImprimirCheques.Text = tipo == 1 ? "Imprimir Varios Cheques" : "Imprimir Varias Transferencias";
            this.etqImprimirCheques.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {

                // Checks company, branch, payment type and checkbook in that order. Each later
                // check runs only while no message is set, so only the first missing one is
                // reported and focused.
                string _mensaje = "";
                // Declared `dynamic` because the candidate controls differ in type; only `Foco` is
                // called on them.
                dynamic _ctrlFoco = null;
                if (cboEmpresa.SelectedId == 0)
                {
                    _mensaje = "Debe seleccionar la Empresa";
                    _ctrlFoco = cboEmpresa;
                }


                if (string.IsNullOrEmpty(_mensaje) && cboSucursal.SelectedId == 0)
                {
                    _mensaje = "Debe seleccionar la Sucursal";
                    _ctrlFoco = cboSucursal;
                }


                if (string.IsNullOrEmpty(_mensaje) && cboTipoPago.SelectedId == 0)
                {
                    _mensaje = "Debe seleccionar el Tipo Pago";
                    _ctrlFoco = cboTipoPago;
                }


                if (string.IsNullOrEmpty(_mensaje) && cboChequera.SelectedId == 0)
                {
                    _mensaje = "Debe seleccionar la Chequera";
                    _ctrlFoco = cboChequera;
                }


                if (!string.IsNullOrEmpty(_mensaje))
                {

                    CajaAlerta.Mostrar(_mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguna, delegate(object ss, EventArgs aa){
                    
                        _ctrlFoco.Foco(1);
                    
                    });
                }
                else
                {
                    // The multi-print popup is scoped by the four selected ids and the check or
                    // transfer type.
                    PopupImpresionCheques win = new PopupImpresionCheques(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipoPago.SelectedId, cboChequera.SelectedId, tipo);

                    win.Show();
                }
            };

            this.cboMoneda.ElementoSeleccionado += delegate(object s, EventArgs a)
            {

                // Takes the selected currency's `Extra` text and keeps the part before the first
                // space: "A B" gives "A". The current check must already have a currency with a
                // type object, or the assignment below fails.
                string _idRevaluacionMonedaContabilidadOriginal = ((ConsultaGenerica)cboMoneda.SelectedItem).Extra;
                string[] _arr = _idRevaluacionMonedaContabilidadOriginal.Split(' ');
                _tipoMoneda = ((object)_arr[0]).ToString();
                ComprobanteActual.Moneda.TipoMoneda.Clave = _tipoMoneda;
            };

            //************************************************************************************************
            //Encabezado y logica del Comprobante del Cheque (Lado Izquierdo de la Forma)
            //************************************************************************************************

            //TIPO PROVEEDOR
            txtProveedor.LostFocus += new RoutedEventHandler(txtProveedor_LostFocus);
            // The supplier box reacts both to losing focus and to keys typed in it.
            txtProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtProveedor_CajaTexto_KeyDown);

          
            //TIPO DE POLIZA PREDETERMINADA
            cboPoliza.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                // Opens the policy type catalog bound to `cboPoliza`, passing true as its option.
                ServiciosCapturaPoliza.AbrirCatalogoPolizasGenerar(cboPoliza, true);
            };
            cboPoliza.ElementoSeleccionado += new EventHandler(cboPoliza_ElementoSeleccionado);

            ////TIPO EMPRESA

            cboEmpresa.ItemsSource = this._principal.ListaEmpresasCombo;
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);

            ////TIPO SUCURSAL
            this.cboSucursal.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                // The branch also becomes the policy branch. The checkbook combo is cleared so no
                // checkbook from the old branch stays selected.
                this.cboSucursalPoliza.SelectedId = cboSucursal.SelectedId;
                cboChequera.ItemsSource = null;
                cboChequera.Text = "";
                this.VerificarComparteCatalogos(delegate(object ss, EventArgs sa)
                {

                    // With no check type chosen, the first payment type is picked if any exist and
                    // the checkbooks are reloaded. If there are none, focus goes to payment type.
                    // With a check type chosen, checkbooks are reloaded for the current payment
                    // type. `cboTipoPago.ItemsSource` must not be null here.
                    if (this.cboTipo.SelectedId == 0)
                    {
                        if (cboTipoPago.ItemsSource.Cast<object>().Count() > 0)
                        {
                            cboTipoPago.SeleccionarPrimerItem();

                            cboChequeraRecargar(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipoPago.SelectedId, delegate(object sss, EventArgs ssa)
                            {
                                cboChequera.Foco(100);
                            });

                        }
                        else
                            cboTipoPago.Foco(100);
                    }
                    else
                    {
                        cboChequeraRecargar(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipoPago.SelectedId, delegate(object sss, EventArgs ssa)
                            {
                                cboChequera.Foco(100);
                            });
                    }
                });
            };

            // Labels switch between check and transfer wording according to `_tipo`.
            fieldIdentificacion.Etiqueta = "Identificación de " + (_tipo == 1 ? "Emisión de Comprobantes de Cheques" : "Transferencias");
            txtAbonar.Etiqueta = "Importe " + (_tipo == 1 ? "Cheque" : "Transferencia");
            this.linkChequera.Text = _tipo == 1 ? "Chequera" : "Folios";

            #region Eventos Encabezado Comprobante de Cheque
            this.linkEmpresa.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                Principal.AbrirPantalla("Empresas");
            };

            this.linkSucursal.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                Principal.AbrirPantalla("Sucursales");
            };

            this.linkTipoPago.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                Principal.AbrirPantalla("Tipos de Pagos");
            };

            this.linkChequera.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                // Transfers open the folios module instead of the checkbook module.
                string _modulo = _tipo == 1 ? "Chequera" : "Folios para Transferencias";
                Principal.AbrirPantalla(_modulo);
            };

            this.cboMoneda.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                Principal.AbrirPantalla("Monedas");
            };

            txtAbonar.LostFocus += new RoutedEventHandler(txtAbonar_LostFocus);

            this.cboOrigenDestino.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(OrigenDestino), cboOrigenDestino);
            };
            #endregion Eventos Encabezado Comprobante de Cheque
            //************************************************************************************************

            cboTipoPago.ElementoSeleccionado += new EventHandler(cboTipoPago_ElementoSeleccionado);

            lblDatosDiot.Hipervinculo_onClick += new EventHandler(lblDatosDiot_Hipervinculo_onClick);

            linkReposicion.Hipervinculo_onClick += new EventHandler(linkReposicion_Hipervinculo_onClick);

            etqPagoGasto.Hipervinculo_onClick += new EventHandler(etqPagoGasto_Hipervinculo_onClick);


            #region emitir cheques - modificacion
            this.cboConceptoTesoreria.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                Principal.AbrirPantalla("Conceptos CargosAbonos Tesorería");
            };
            // Fresh combo holder and an empty bank data list. The transfer account lookup indexes
            // into this list.
            _combosCheque = new CombosCheques();
            _datosBancarios = new ListaDatoBancario();

            #endregion

            // Starts with an empty list of choices.
            cboDatosBancarios.ItemsSource = new ListaConsultaGenerica();

            cboDatosBancarios.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                // Stores the chosen text and its 1-based id on the check. The same id later
                // indexes `_datosBancarios`.
                ComprobanteActual.DatosBancarios = cboDatosBancarios.Text;
                ComprobanteActual.DatosBancariosClave = cboDatosBancarios.SelectedId;
            };

            #region Evento Abrir Ventana de Liquidar Comprobante
            //GRID COMPROBANTES
            gridComprobantes.HipervinculoCeldaClic += delegate(object s, EventArgs a)
            {
                // The sender is an array holding a 1-based row number and a column number. Row 1
                // maps to index 0 of the grid source.
                int index = (int)((object[])s)[0] - 1;
                int colindex = (int)((object[])s)[1];

                gridComprobantes.SeleccionarRenglon(index);
                _intCdSeleccionado = index;
                _cdSeleccionado = ((ListaChequeDetalle)gridComprobantes.FuenteDatos)[index];

                // Creates the liquidation record on first use, so the fields below can be set.
                if (_cdSeleccionado.AbonoLiquida == null)
                    _cdSeleccionado.AbonoLiquida = new ChequeDetalleAbonoLiquida();

                // Prefills the amount to settle as balance minus what is already credited: Saldo
                // 1000 and Abono 400 give 600.
                _cdSeleccionado.AbonoLiquida.ImporteAbono = _cdSeleccionado.Saldo - _cdSeleccionado.Abono;
                popupTxtComprobante.Text = _cdSeleccionado.SerieFolio;
                cboConceptoCXP.SelectedId = cboConceptoCXP.SelectedId;
                popupFechaFactura.Fecha = _cdSeleccionado.FechaEmision;
                popupTxtImporte.Text = _cdSeleccionado.AbonoLiquida.ImporteAbono.ToString("#,##0.00");
                this.popupLiquidar.Visibility = System.Windows.Visibility.Visible;

            };


            //Popup Liquidar
            this.btnPopupAceptar.Boton_Click += delegate(object s, EventArgs a)
            {
                // A concept is required before a liquidation can be accepted.
                if (this.cboConceptoCXP.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe Indicar un Concepto.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguna, delegate(object ss, EventArgs aa)
                    {
                        cboConceptoCXP.Foco(100);
                    });
                }
                else
                {
                    // The concept id and liquidation object are written into the grid's source at
                    // the saved index. An observation is built such as "Liquida con 600.00,
                    // Concepto: <clave> <nombre>".
                    _cdSeleccionado.AbonoLiquida.IdConceptoCXP = this.cboConceptoCXP.SelectedId;

                    ((ListaChequeDetalle)gridComprobantes.FuenteDatos)[_intCdSeleccionado].AbonoLiquida = _cdSeleccionado.AbonoLiquida;

                    ConsultaGenerica _concepto = (ConsultaGenerica)cboConceptoCXP.SelectedItem;

                    ((ListaChequeDetalle)gridComprobantes.FuenteDatos)[_intCdSeleccionado].Observacion = string.Format("Liquida con {0}, Concepto: {1} {2}", _cdSeleccionado.AbonoLiquida.ImporteAbono.ToString("#,##0.00"), _concepto.Clave, _concepto.Nombre);


                    this.popupLiquidar.Visibility = System.Windows.Visibility.Collapsed;
                }
            };

            this.btnPopupCancelar.Boton_Click += delegate(object s, EventArgs a)
            {
                // Cancel only hides the popup. The liquidation object created when the popup
                // opened stays on the row with its prefilled amount.
                this.popupLiquidar.Visibility = System.Windows.Visibility.Collapsed;
            };
            #endregion Evento Abrir Ventana de Liquidar Comprobante




            #region PESTAÑAS
            // Opens on the second tab, since the index is zero-based.
            tcCheques.SelectedIndex = 1;
            #endregion PESTAÑAS

            #region paneles laterales
            linkReposicionBack.Visibility = Visibility.Collapsed;

            linkGastosBack.Visibility = Visibility.Collapsed;

            gridMensaje.Visibility = Visibility.Collapsed;

            btnPolizas.Visibility = Visibility.Collapsed;

            // Bank data is shown only for transfers (any `tipo` other than 1).
            cboDatosBancarios.Visibility = tipo == 1 ? Visibility.Collapsed : Visibility.Visible;
            #endregion paneles laterales



            linkSucursalesAplicaBack.Visibility = Visibility.Collapsed;

            lnkSucursalesAplica.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {

                AbrirSucursalesAplica();
            };

            _saving = false;

            cboTipo.ElementoSeleccionado += new EventHandler(cboTipo_ElementoSeleccionado);

            #region Boton Imprimir Cheques en Mas de Una Hoja (E.I.)


            btnImprimirChequeVariasPaginas.Boton_Click += delegate(object s, EventArgs a)
            {
                MostrarAlertaHojas(false);


                // Reads the browser's available screen size through JavaScript. The print window
                // is then opened at the top-left corner with that width and height.
                decimal _anchoPantalla = Decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                decimal _alturaPantalla = Decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                HtmlPage.Window.Eval("window.open(\"" + _urlChequeVariasPaginas + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + _alturaPantalla + ",width=" + _anchoPantalla + ",toolbar=0,status=no,fullscreen=0,location=0\")");

                // The address is cleared once the window opens.
                _urlChequeVariasPaginas = "";

            };

            btnCancelarChequeVariasPaginas.Boton_Click += delegate(object s, EventArgs a)
            {
                _urlChequeVariasPaginas = "";

                MostrarAlertaHojas(false);

            };

            progressGuardar.Visibility = Visibility.Collapsed;
            pbb.Visibility = Visibility.Collapsed;
            #endregion Boton Imprimir Cheques en Mas de Una Hoja (E.I.)

            // Each paginator button reads `_Listafacturas` and `_lfacturas` when clicked, not when
            // wired, so paging always follows the latest sort.
            ctrlPaginador.btnPrimero_Click +=new EventHandler(delegate { Paginador_btnPrimero_Click(_Listafacturas, _lfacturas, gridComprobantes, ctrlPaginador); });
            ctrlPaginador.btnAnterior_Click += new EventHandler(delegate { Paginador_btnAnterior_Click(_Listafacturas, _lfacturas, gridComprobantes, ctrlPaginador); });
            ctrlPaginador.btnSiguiente_Click += new EventHandler(delegate { Paginador_btnSiguiente_Click(_Listafacturas, _lfacturas, gridComprobantes, ctrlPaginador); });
            ctrlPaginador.btnUltimo_Click += new EventHandler(delegate { Paginador_btnUltimo_Click(_Listafacturas, _lfacturas, gridComprobantes, ctrlPaginador); });
        }
        #endregion Constructores
    }
}
