/*
 * Handles supplier lookup, pending payable documents, cheque printing and folio handling for a
 * cheque-issuing page. A supplier key is sent to the server only when it parses to a positive
 * number; otherwise a generic search dialog opens. Either path copies the supplier into
 * ComprobanteActual and may load pending documents and bank data. Printing first validates the
 * policy total, then posts the cheque (plus a Base64 policy for previews) and opens the returned
 * PDF or TXT paths in browser windows. Selecting a series proposes the next folio and the server
 * date. Leaving the folio field loads an existing cheque. The _imprimiendo flag and the busy
 * indicator are shared across these asynchronous calls.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.MonthPicker;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Servicios.Tesoreria;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using SuperADMINISTRADOR.UI.Catalagos.Script;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class EmitirComprobantesCheques : PaginaBase
    {
        #region Proveedores

        /// <summary>
        /// Does nothing while _buscandoPorFolio is set. The key comes from the argument when it is
        /// non-empty, otherwise from txtProveedor. A key such as "abc" or "0" leaves the parsed
        /// value at 0, so the search dialog opens instead of the server request.
        /// </summary>
        private void BuscarProveedor(string claveProveedor = "", EventHandler callback = null)
        {
            if (!_buscandoPorFolio)
            {
                string clave = string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor;

                int ClaveLong = 0;
                // TryParse leaves ClaveLong at 0 on failure, so partial input like "12a" also goes
                // to the search dialog.
                int.TryParse(clave, out ClaveLong);

                if (ClaveLong > 0)
                {
                    AjaxRequest peticion = new AjaxRequest();
                    peticion.Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL";

                    // The raw text is sent, not the parsed number, so a key typed as "007" reaches
                    // the server as "007".
                    peticion.Params = new Dictionary<string, object>{
                    {"claveProveedor", string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor },
                    {"empresa", cboEmpresa.SelectedId },
                    {"sucursal", cboSucursal.SelectedId }
                };

                    peticion.AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                    {
                        // An empty response body is treated as no supplier for that key in the
                        // selected company and branch.
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            Proveedor p = (Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result);

                            ctrlCaptura.Proveedor = p;

                            txtProveedor.Text = p.Clave.ToString();
                            lblNombreProveedor.Text = p.Nombre;

                            // The supplier's own payment concept wins; without one, the concept
                            // combo falls back to its first entry.
                            if (p.ConceptoPago != null)
                                cboConceptoTesoreria.SelectedId = p.ConceptoPago.Id;
                            else
                                cboConceptoTesoreria.SelectedId = (int)cboConceptoTesoreria.ObtenerPrimerId();

                            txtBeneficiario.Text = p.Nombre;
                            _idProveedor = p.Id;
                            ComprobanteActual.Proveedor.Id = p.Id;
                            ComprobanteActual.Proveedor.Clave = p.Clave;
                            ComprobanteActual.Proveedor.Rfc = p.Rfc;
                            ComprobanteActual.Proveedor.Nombre = p.Nombre;
                            ComprobanteActual.Proveedor.CodigoContable = p.CodigoContable;

                            ComprobanteActual.Proveedor.Id = p.Id;

                            // Pending documents are loaded only for an unsaved voucher (Id 0), so
                            // reopening a saved cheque keeps its existing detail.
                            if (ComprobanteActual.Id == 0)
                                ObtenerComprobantesPendientes(p.Id, null, true);

                            // The callback receives the supplier's RFC as its sender, not the
                            // page.
                            if (callback != null)
                                callback(p.Rfc, new EventArgs());

                            ObtenerDatosBancariosProveedor(p.Id);
                        }
                        else
                        {
                            lblNombreProveedor.Text = string.Empty;

                            // When the supplier does not exist, the alert's close handler clears
                            // both the text and its remembered previous value, then refocuses the
                            // field.
                            CajaAlerta.Mostrar("No existe el Proveedor indicado.", enumTipoAlerta.SoloAceptar, enumTipoSecuenciaBotones.Defecto, (EventHandler)delegate(object ss, EventArgs aa)
                            {
                                txtProveedor.ValorAnterior = string.Empty;
                                txtProveedor.Text = string.Empty;
                                txtProveedor.Foco(0);
                            });
                        }
                    };

                    peticion.Request();
                }
                else
                    ObtenerBusquedaProveedor();
            }
        }

        #endregion

        #region Comprobantes

        /// <summary>
        /// Fetches pending payable documents for a supplier and pages them into gridComprobantes.
        /// The whole call is skipped when _noBuscarComprobantesCXP is set. Company is sent as 0
        /// when the consolidated box is checked, branch is always 0 here, and the cheque type is
        /// sent only when a type is selected and _filtrarDetalleporTipoCheque is true.
        /// </summary>
        private void ObtenerComprobantesPendientes(int idProv = 0, EventHandler callback = null, bool limpiarPoliza = true)
        {
            if (!_noBuscarComprobantesCXP)
            {
                busy_emitir_comprobantes_cheques.IsBusy = true;

                int idProveedor = idProv;
                int idEmpresa = chkConsolidado.IsChecked ? 0 : cboEmpresa.SelectedId;
                int idSucursal = 0;
                // Example: type 3 selected but the filter flag false gives 0, so documents of
                // every cheque type come back.
                int idTipoCheque = cboTipo.SelectedId > 0 && _filtrarDetalleporTipoCheque ? cboTipo.SelectedId : 0;

                Servicios.ServiciosCheque.ObtenerComprobantesPendientes(idProveedor, idEmpresa, idSucursal, idTipoCheque, (EventHandler)delegate(object s, EventArgs a)
                {
                    busy_emitir_comprobantes_cheques.IsBusy = false;

                    // The service hands the list back as the sender; it is kept in _lfacturas and
                    // rebuilt into the paged list bound to the grid.
                    _lfacturas = (ListaChequeDetalle)s;
                    _Listafacturas = AsignarPaginadorGrid(_Listafacturas, _lfacturas, gridComprobantes, ctrlPaginador);

                    // With limpiarPoliza the policy capture gets a fresh header from the company,
                    // branch and emission date, marked Capturada, and its detail list is emptied.
                    if (limpiarPoliza)
                    {
                        if (ctrlCaptura.PolizaActual == null)
                            ctrlCaptura.PolizaActual = new CapturaPoliza();

                        // The emission date must be filled in; casting a null Fecha to DateTime
                        // throws InvalidOperationException.
                        ctrlCaptura.PolizaActual = new CapturaPoliza
                        {
                            Empresa = new EmpresaDTO { Id = cboEmpresa.SelectedId },
                            Sucursal = new SucursalDTO { Id = cboSucursal.SelectedId },
                            Fecha = (DateTime)txtFechaEmision.Fecha,
                            Estado = enumEstadoPoliza.Capturada,
                        };
                        ctrlCaptura.FuenteDatos = new ListaCapturaPolizaDetalle();
                    }

                    // Credit data and advances with balance are refreshed only after the document
                    // list has been assigned.
                    AsignarDatosAbono();
                    ObtenerAnticiposConSaldo();

                    chkAbonoCuenta.Foco(1);

                    if (callback != null)
                        callback(null, new EventArgs());
                });
            }
        }
        #endregion

        #region Imprimir

        /// <summary>
        /// The toolbar print button always requests the final print, never a preview.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            ImprimirCheque(false);
        }

        /// <summary>
        /// The checks run inside ValidarTotalPoliza's callback. A final print requires a saved
        /// cheque (Id not 0). A preview instead requires a currency and a treasury concept to be
        /// chosen. Each failed check shows an alert and focuses the offending control.
        /// </summary>
        private void ImprimirCheque(bool vistaPrevia = false)
        {
            // In the nested ifs the first else pairs with the Id check and the second with the
            // vistaPrevia check.
            ValidarTotalPoliza((EventHandler)delegate(object vs, EventArgs va)
            {
                if (!vistaPrevia)
                    if (ComprobanteActual.Id == 0)
                        CajaAlerta.Mostrar("Debe guardar el Cheque para poder imprimirlo", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Defecto, (S, A) =>
                        {
                            txtProveedor.Foco(1);
                        });
                    else
                        Impresion(vistaPrevia);
                else
                    if (cboMoneda.SelectedId == 0)
                        CajaAlerta.Mostrar("Debe seleccionar la moneda para poder imprimirlo", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Defecto, (S, A) =>
                        {
                            cboMoneda.Foco(1);
                        });
                    else if (cboConceptoTesoreria.SelectedId == 0)
                        CajaAlerta.Mostrar("Debe seleccionar el concepto para poder imprimirlo", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Defecto, (S, A) =>
                        {
                            cboConceptoTesoreria.Foco(1);
                        });
                    else
                    {
                        Impresion(vistaPrevia);
                    }
             }, true);
        }

        /// <summary>
        /// The _imprimiendo flag blocks a second print request while one is in progress.
        /// </summary>
        private void Impresion(bool vistaPrevia = false)
        {
            if (!_imprimiendo)
            {
                CapturaPoliza cp = new CapturaPoliza();

                // An unsaved preview lacks display names, so they are copied from the combos. The
                // policy type key is the first space-separated token of the payment type's Extra;
                // for example, "AB xyz" gives "AB".
                if (vistaPrevia)
                {
                    ComprobanteActual.Empresa.Nombre = ((ConsultaGenerica)cboEmpresa.SelectedItem).Nombre;
                    ComprobanteActual.TipoPago.Nombre = ((ConsultaGenerica)cboTipoPago.SelectedItem).Nombre;
                    if (ComprobanteActual.TipoPago.TipoPoliza == null)
                        ComprobanteActual.TipoPago.TipoPoliza = new TipoPoliza();
                    ComprobanteActual.TipoPago.TipoPoliza.Clave = ((ConsultaGenerica)cboTipoPago.SelectedItem).Extra.Split(' ')[0].ToString();

                    cp.Empresa = ComprobanteActual.Empresa;
                    cp.Sucursal = ComprobanteActual.Sucursal;
                    // When _idTipoPoliza is 0 the policy type Id falls back to 2.
                    cp.TipoPoliza = new TipoPoliza { Id = _idTipoPoliza == 0 ? 2 : _idTipoPoliza };
                    cp.Clave = ComprobanteActual.NumeroPoliza;
                    cp.Fecha = (DateTime)ComprobanteActual.FechaEmision;
                    cp.Mes = ((DateTime)ComprobanteActual.FechaEmision).Month;
                    cp.CapturaPolizaDetalle = ctrlCaptura.FuenteDatos;
                    ComprobanteActual.Poliza = cp;
                    // The concept is folio, supplier key and short emission date joined by spaces.
                    // Because cp is the same object already stored in ComprobanteActual.Poliza, it
                    // carries this concept too.
                    cp.Concepto = ComprobanteActual.Folio.ToString() + " " + ComprobanteActual.Proveedor.Clave + " " + ComprobanteActual.FechaEmision.Value.ToShortDateString();
                }

                ConsultaGenerica c = (ConsultaGenerica)cboChequera.SelectedItem;

                // The chequebook's Extra is split on spaces and must have at least three parts. A
                // non-empty third part opens the format chooser instead of printing directly.
                if (!string.IsNullOrEmpty(c.Extra.Split(' ')[2]))
                {
                    busy_emitir_comprobantes_cheques.IsBusy = false;
                    EmitirComprobantesChequesFormatoImpresion frm = new EmitirComprobantesChequesFormatoImpresion(cboChequera.SelectedId);
                    // The chosen format arrives as the sender's string and is passed on as the
                    // second print format.
                    frm.SeleccionoFormato += (EventHandler)delegate(object ss, EventArgs aa)
                    {
                        _imprimiendo = true;
                        MetodoImprimir(cp, vistaPrevia, ss.ToString());
                    };
                    frm.Show();
                    // The flag is cleared right after showing the chooser and set again only when
                    // a format is picked.
                    _imprimiendo = false;
                    return;
                }

                MetodoImprimir(cp, vistaPrevia);
            }
        }

        /// <summary>
        /// Sends the cheque as JSON together with its Id and options. The policy is serialized only
        /// for previews and then Base64-encoded; a final print sends an empty string.
        /// </summary>
        void MetodoImprimir(CapturaPoliza cp, bool vistaPrevia, string segundoFormatoImpresion = "")
        {
            _imprimiendo = true;
            busy_emitir_comprobantes_cheques.IsBusy = true;

            string strCp = vistaPrevia ? JsonManager.ConvertObjectToJSON(cp) : "";
            if(!string.IsNullOrEmpty(strCp))
                strCp = Security.Base64Encode(strCp);

            AjaxRequest get = new AjaxRequest();
            get.Uri = "Tesoreria/ImprimirCheque";
            get.Params = new Dictionary<string, object>{
                { "idCheque" ,ComprobanteActual.Id},
                { "cheque" , JsonManager.ConvertObjectToJSON(ComprobanteActual)},
                { "vistaPrevia" , vistaPrevia },
                { "poliza" , strCp},
                { "segundoFormatoImpresion", segundoFormatoImpresion },
                { "validarNumeroHojas", _alertarVariasHojas }
            };
            get.AjaxResponse += new System.Net.UploadStringCompletedEventHandler(delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                busy_emitir_comprobantes_cheques.IsBusy = false;
                _imprimiendo = false;
                // On success the message holds two relative paths separated by '|': index 0 is the
                // PDF and index 1 the TXT, each prefixed with the server URI.
                ServerResult ger = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                if (ger.success)
                {
                    string urlPdf = Tools.ServerUri() + ger.message.Split('|')[0];
                    // The browser's available screen size is read through JavaScript so the PDF
                    // window opens at full size.
                    decimal iAnchoPantalla = decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth").ToString());
                    decimal iAlturaPantalla = decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight").ToString());

                    // The TXT file opens only for a final print, only when its path is non-empty
                    // and _noTxt is false.
                    if (!string.IsNullOrEmpty(ger.message.Split('|')[1]) && !_noTxt)
                    {
                        string urlTxt = Tools.ServerUri() + ger.message.Split('|')[1];

                        if (!vistaPrevia)
                            ///Abrir TXT
                            System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + urlTxt + "\")");
                    }

                    // When _tipo is 1 and the server reports more than one record, the PDF URL is
                    // kept and the sheets alert is shown instead of opening the PDF.
                    if (_tipo == 1 && ger.numeroRegistros > 1)
                    {
                        _urlChequeVariasPaginas = urlPdf;

                        MostrarAlertaHojas();
                    }
                    else
                        ///Abrir PDF
                        System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + urlPdf + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + iAlturaPantalla + ",width=" + iAnchoPantalla + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                }
                else
                    CajaAlerta.Mostrar(ger.message, enumTipoAlerta.SoloAceptar, enumTipoSecuenciaBotones.Defecto, null);

            });

            get.Request(null, RequestManager);
        }

        #endregion

        #region AlertaHojas
        /// <summary>
        /// Shows or hides the alert border and grid together; calling with no argument shows them.
        /// </summary>
        private void MostrarAlertaHojas(bool mostrar = true)
        {
            bdrAlerta.Visibility = gridAlerta.Visibility = mostrar ? Visibility.Visible : Visibility.Collapsed;
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Builds four space-separated parts. These are the emission date as yyyyMMdd, then a
        /// policy type key plus the policy number, then the folio, then the supplier key plus the
        /// date as dd-MM-yyyy. The key comes from the chequebook's policy type, or from the payment
        /// type's when the chequebook's is empty.
        /// </summary>
        private String ObtenerNombreArchivoPoliza()
        {
            string nombreArchivo = string.Format("{0} {1} {2} {3}"
                             , txtFechaEmision.Fecha.Value.ToString("yyyyMMdd")
                             , (string.IsNullOrEmpty(ComprobanteActual.Chequera.TipoPoliza.Clave) ? ComprobanteActual.TipoPago.TipoPoliza.Clave : ComprobanteActual.Chequera.TipoPoliza.Clave) + " " + ComprobanteActual.NumeroPoliza
                             , ComprobanteActual.Folio
                             , ComprobanteActual.Proveedor.Clave + " " + txtFechaEmision.Fecha.Value.ToString("dd-MM-yyyy")
                            );

            return nombreArchivo;
        }

        private void ObtenerBusquedaProveedor()
        {
            int idEmpresa = 0;
            int idSucursal = 0;
            // The catalog overrides are used unless both are 0; if only one is non-zero, both
            // override values are still used.
            if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
            {
                idEmpresa = cboEmpresa.SelectedId;
                idSucursal = cboSucursal.SelectedId;
            }
            else
            {
                idEmpresa = _idEmpresaObtieneCatalogo;
                idSucursal = _idSucursalObtieneCatalogo;
            }

            AdministradorPersistencia ApProveedor = new AdministradorPersistencia();
            ApProveedor.TipoEntidad = typeof(Proveedor);
            ApProveedor.TipoEntidadLista = typeof(ListaProveedor);
            ApProveedor.PropiedadClave = "Clave";

            // Unlike the direct lookup, picking from the dialog does not set the concept,
            // _idProveedor or the supplier key on the voucher. The beneficiary is overwritten only
            // for an unsaved voucher.
            ApProveedor.ResultadoBusqueda += delegate(object s, EventArgs a)
            {
                Proveedor p = (Proveedor)ApProveedor.Entidad;

                txtProveedor.Text = p.Clave.ToString();
                lblNombreProveedor.Text = p.Nombre;

                ComprobanteActual.Proveedor.Id = p.Id;
                ComprobanteActual.Proveedor.Nombre = p.Nombre;

                if (ComprobanteActual.Id == 0)
                    txtBeneficiario.Text = p.Nombre;

                ComprobanteActual.Proveedor.CodigoContable = p.CodigoContable;
                ComprobanteActual.Proveedor.Rfc = p.Rfc;

                if (ComprobanteActual.Id == 0)
                    ObtenerComprobantesPendientes(p.Id, null, true);

                chkAbonoCuenta.Foco(1);


                ctrlCaptura.Proveedor = p;
                ObtenerDatosBancariosProveedor(p.Id);

            };

            string qry2 = "";

            // Extra condition appended to the generic search, restricting suppliers to the chosen
            // company and branch.
            qry2 = string.Format(" and (Proveedor.idEmpresa = {0} and Proveedor.idSucursal = {1})"
                                        , idEmpresa
                                        , idSucursal);

            string qry = qry2;
            // The text currently typed in the supplier box is passed as the dialog's initial
            // filter.
            string filtros = txtProveedor.Valor;

            ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(ApProveedor, "Cuenta Por Pagar - Proveedores", "", null, qry, null, filtros, null, null);
            
        }


        #endregion

        #region DatosBancarios
        /// <summary>
        /// Bank data is loaded into cboDatosBancarios only when _tipo is 2. For any other value the
        /// callback is never invoked, so callers must not depend on it then.
        /// </summary>
        private void ObtenerDatosBancariosProveedor(int id, EventHandler callback = null)
        {
            if (_tipo == 2)
            {
                ServiciosCheque.ObtenerDatosBancariosProveedorCombo(id, cboDatosBancarios, (EventHandler)delegate(object s, EventArgs a)
                {
                    _datosBancarios = (ListaDatoBancario)s;

                    if (callback != null)
                        callback(null, new EventArgs());
                });
            }
        }
        #endregion

        #region Folios

        /// <summary>
        /// Runs only for a valid company, branch, payment type and chequebook combination. It
        /// resets the current folio and cancels chequebook combo navigation. It then chains the
        /// series lookup, the record count, and finally hides the busy indicator and focuses the
        /// folio.
        /// </summary>
        private void ElementoSeleccionadoSerie()
        {
            if (EsCombinacionValida())
            {

                _folioActual = 0;
                cboChequera.CancelarNavegacion = true;
                busy_emitir_comprobantes_cheques.IsBusy = true;

                BuscarInformacionSerie(true, (EventHandler)delegate(object s, EventArgs a)
                {
                    ObtenerTotalRegistros((EventHandler)delegate(object ss, EventArgs aa)
                    {

                        busy_emitir_comprobantes_cheques.IsBusy = false;
                        txtFolio.Foco(10);

                    });

                });
            }
        }

        /// <summary>
        /// The count is shown as the raw response text in the page's shared total box, for example
        /// "Registros: 57".
        /// </summary>
        private void ObtenerTotalRegistros(EventHandler callback = null)
        {
            AjaxRequest get = new AjaxRequest();
            get.Uri = "Tesoreria/ObtenerNumeroComprobantes";
            get.Params = new Dictionary<string, object>
                            { 
                                { "idEmpresa", cboEmpresa.SelectedId }, 
                                { "idSucursal", cboSucursal.SelectedId }, 
                                { "idTipoPago",  cboTipoPago.SelectedId }, 
                                { "idChequera",  cboChequera.SelectedId }
                             };

            get.AjaxResponse += new System.Net.UploadStringCompletedEventHandler(delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                PaginaBase.CajaTotalRegistros.Text = string.Format("Registros: {0}", a.Result);
                if (callback != null)
                    callback(null, new EventArgs());

            });
            get.Request();
        }

        /// <summary>
        /// With asignar false only the callback runs. Otherwise the response's first '|'-separated
        /// field is the last folio and the proposed one is that plus 1; for example, "41|..." gives
        /// 42. The server date and time then fill the emission fields.
        /// </summary>
        private void BuscarInformacionSerie(bool asignar, EventHandler callback = null)
        {
            if (asignar)
            {
                busy_emitir_comprobantes_cheques.IsBusy = true;

                int IdEmpresa = cboEmpresa.SelectedId;
                int IdSucursal = cboSucursal.SelectedId;
                int IdTipoPago = cboTipoPago.SelectedId;
                int IdChequera = cboChequera.SelectedId;

                BuscarFolioPorChequera(IdEmpresa, IdSucursal, IdTipoPago, IdChequera, (EventHandler)delegate(object s, EventArgs a)
                {
                    if (!string.IsNullOrEmpty(s.ToString()))
                    {
                        string[] valores = s.ToString().Split('|');

                        txtFolio.Text = (long.Parse(valores[0]) + 1).ToString();
                        txtFolio.ValorAnterior = "";

                        ObtenerFechaServidor((EventHandler)delegate(object ss, EventArgs aa)
                        {
                            DateTime fecha = (DateTime)ss;
                            txtFechaEmision.Text = fecha.ToString("dd/MM/yyyy");

                            txtHoraEmision.Hora = fecha;

                            // The folio's previous value is cleared immediately and again 150 ms
                            // later.
                            Tools.TimerUnaSolaVez(150, (EventHandler)delegate(object se, EventArgs ar)
                            {
                                txtFolio.ValorAnterior = "";
                            });

                            if (callback != null)
                                callback(this, new EventArgs());
                        });
                    }
                    else
                        if (callback != null)
                        callback(this, new EventArgs());
                });
            }
            else
            {
                if (callback != null)
                    callback(this, new EventArgs());
            }
        }

        /// <summary>
        /// On leaving the folio field, a chequebook must be selected. The lookup runs only when the
        /// text differs from _folioActual and the combination is valid. long.Parse throws on
        /// non-numeric folio text. The cheque found is passed to AsignarResultadoBusqueda.
        /// </summary>
        private void PerderFocoFolio()
        {
            if (cboChequera.SelectedId != 0)
            {
                if (!string.IsNullOrEmpty(txtFolio.Text))
                {
                    if (_folioActual.ToString() != txtFolio.Text)
                    {
                        if (EsCombinacionValida())
                        {
                            int IdEmpresa = cboEmpresa.SelectedId;
                            int IdSucursal = cboSucursal.SelectedId;
                            int IdTipoPago = cboTipoPago.SelectedId;
                            int IdChequera = cboChequera.SelectedId;
                            long Folio = long.Parse(txtFolio.Text);

                            BuscarChequePorFolio(IdEmpresa, IdSucursal, IdTipoPago, IdChequera, Folio, (EventHandler)delegate(object s, EventArgs a)
                            {
                                Cheque C = (Cheque)s;

                                AsignarResultadoBusqueda(C);
                            });
                        }
                    }
                }
            }
            else
                CajaAlerta.Mostrar("Debe seleccionar una Chequera", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Defecto, (EventHandler)delegate(object ss, EventArgs aa)
                {
                    // Without a chequebook the typed folio is discarded and focus returns to the
                    // chequebook combo.
                    txtFolio.Text = "";
                    cboChequera.Foco(1);
                });
        }
        #endregion
    }
}
