/*
 * Saves a treasury cheque voucher through a chain of server requests, each started from the
 * previous one's success callback. An advance-currency check runs first. The voucher and its
 * accounting entry are then filled from the form controls, serialized and posted. Payables
 * balances are applied next, the accounting entry is optionally generated, and the saved cheque is
 * reloaded into the form. The _saving and _aplicando flags stop a second chain or application from
 * starting while one is pending, and MP moves a progress panel through the stages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI;
using SuperADMINISTRADOR.UI.ReportesCatalogo;
using System.Windows.Resources;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Tesoreria;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    /// <summary>
    /// Forma Emitir Comprobantes de Cheques
    /// </summary>
    public partial class EmitirComprobantesCheques : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// The save runs only once ValidarAnticipo calls back, so cancelling its currency question
        /// saves nothing. automatica goes to the server save and decides whether GrabarPolizaCheque
        /// asks the server to generate the entry. generaAnticipo is passed on to AplicacionCheque.
        /// </summary>
        private void guardarCheque(bool automatica, bool generaAnticipo = false)
        {
            ValidarAnticipo((va, vs) => 
            {
                ComprobanteActual.TipoChequera = _tipo;
                busy_emitir_comprobantes_cheques.IsBusy = true;
                // Read before the Poliza region can attach a new CapturaPoliza, so this holds the
                // id of an entry that already existed, or 0 when there was none; the server
                // receives it separately from the serialized entry.
                int idPoliza = 0;
                if (ComprobanteActual.Poliza != null)
                    idPoliza = ComprobanteActual.Poliza.Id;

                ComprobanteActual.Estado = true;
                // With nothing set to pay, the amount already paid becomes the amount to pay and
                // nothing remains available: Abonar 0 and Abonado 500 give Abonar 500 and
                // Disponible 0.
                if (ComprobanteActual.Abonar == 0)
                {
                    ComprobanteActual.Abonar = ComprobanteActual.Abonado;
                    ComprobanteActual.Disponible = 0;
                }
                ComprobanteActual.PendienteAdjuntarXML = chkPendienteAdjuntarXML.IsChecked;
                ComprobanteActual.DatosBancarios = cboDatosBancarios.Text;
                ComprobanteActual.DatosBancariosClave = cboDatosBancarios.SelectedId;
                // An empty branch list is sent as null rather than as an empty collection.
                if (ComprobanteActual.SucursalesAplica != null)
                {
                    if (ComprobanteActual.SucursalesAplica.Count == 0)
                        ComprobanteActual.SucursalesAplica = null;
                }
                #region Poliza
                // An entry is built only when the capture control has detail rows; with no rows,
                // an existing entry keeps its header but its details are set to null.
                if (ctrlCaptura.FuenteDatos.Count() > 0)
                {
                    if (ComprobanteActual.Poliza == null)
                    {
                        //Le asignamos la Empresa y Sucursal de la Nueva Poliza
                        ComprobanteActual.Poliza = new CapturaPoliza();
                    }
                    ComprobanteActual.Poliza.Empresa = ComprobanteActual.Empresa;
                    ComprobanteActual.Poliza.InformacionGenerica.CodigoPersona.Id = Principal._datosConexion.idUsuario;
                    ComprobanteActual.Poliza.Sucursal = new SucursalDTO() { Id = cboSucursalPoliza.SelectedId };
                    // The chequera's Extra text is split on spaces and its second token, when
                    // present, becomes the entry type id, so "A 12" gives 12; a token that is not
                    // numeric makes Convert.ToInt32 throw.
                    if (!string.IsNullOrEmpty(((ConsultaGenerica)cboChequera.SelectedItem).Extra))
                    {
                        string[] dat = ((ConsultaGenerica)cboChequera.SelectedItem).Extra.Split(' ');
                        if (dat.Length > 1 && !string.IsNullOrEmpty(dat[1]))
                            _idTipoPoliza = Convert.ToInt32(dat[1]);
                    }

                    // A type already on the entry wins over the chequera's value; either way the
                    // type is replaced by a new TipoPoliza that carries only the id.
                    if (ComprobanteActual.Poliza.TipoPoliza != null)
                        _idTipoPoliza = ComprobanteActual.Poliza.TipoPoliza.Id;

                    ComprobanteActual.Poliza.TipoPoliza = new TipoPoliza() { Id = _idTipoPoliza };
                    ComprobanteActual.Poliza.Clave = ComprobanteActual.NumeroPoliza;
                    // FechaEmision must have a value here, since both the date and the month are
                    // read through .Value.
                    ComprobanteActual.Poliza.Fecha = ComprobanteActual.FechaEmision.Value;
                    ComprobanteActual.Poliza.Mes = ComprobanteActual.FechaEmision.Value.Month;
                    ComprobanteActual.Poliza.CapturaPolizaDetalle = ctrlCaptura.FuenteDatos;
                    ComprobanteActual.Poliza.AbonoEnCuenta = ComprobanteActual.AbonoEnCuenta;
                    // The beneficiary falls back to the supplier name, and the concept falls back
                    // to folio, supplier key and emission date in dd/MM/yyyy, separated by spaces.
                    ComprobanteActual.Poliza.Beneficiario = string.IsNullOrEmpty(ComprobanteActual.Beneficiario) ?
                                                            ComprobanteActual.Proveedor.Nombre : ComprobanteActual.Beneficiario;
                    string conceptoPoliza = !string.IsNullOrEmpty(ComprobanteActual.ConceptoGeneral) ? ComprobanteActual.ConceptoGeneral :
                                                string.Format("{0} {1} {2}", ComprobanteActual.Folio, ComprobanteActual.Proveedor.Clave, 
                                                                ComprobanteActual.FechaEmision.Value.ToString("dd/MM/yyyy"));
                    ComprobanteActual.Poliza.Concepto = conceptoPoliza;
                    // Detail rows are renumbered 1, 2, 3… in their current list order, so three
                    // rows get Orden 1, 2 and 3 whatever they held before.
                    int orden = 1;
                    foreach (CapturaPolizaDetalle polizaDetalle in ComprobanteActual.Poliza.CapturaPolizaDetalle)
                    {
                        polizaDetalle.Orden = orden;
                        orden++;
                    }
                }
                else if (ComprobanteActual.Poliza != null)
                    ComprobanteActual.Poliza.CapturaPolizaDetalle = null;

                #endregion Poliza

                //Serializar el Comprobante
                string strJson = Security.Base64Encode(JsonManager.ConvertObjectToJSON(ComprobanteActual).Replace("&", "_ampersam_").Replace("+", "_signomas_")
                                                       .Replace("</", "_menosDiagonal") //Incio de tags de cierre de XML van primero
                                                       .Replace("<", "_menorque_").Replace(">", "_mayorque_")
                                                       );

                // Both payloads are JSON with &, +, <, > swapped for placeholder words and then
                // Base64-encoded; "</" is replaced before "<" because otherwise no "</" would be
                // left to match. The entry payload is an empty string when there is no entry.
                string poliza = ComprobanteActual.Poliza == null ? "" :
                                Security.Base64Encode(JsonManager.ConvertObjectToJSON(ComprobanteActual.Poliza).Replace("&", "_ampersam_").Replace("+", "_signomas_")
                                                       .Replace("</", "_menosDiagonal") //Incio de tags de cierre de XML van primero
                                                       .Replace("<", "_menorque_").Replace(">", "_mayorque_")
                                                       );

                // While a chain is running a new save does nothing; _saving is reset on failure
                // responses and when the final reload answers.
                if (!_saving)
                {
                    _saving = true;
                    MP("Iniciando Guardado...", 0);
                    // The order matters: application and entry generation send
                    // ComprobanteActual.Id, which Save sets from the server reply.
                    Save(strJson, poliza, cboPoliza.SelectedId, automatica, idPoliza, (s, a) =>
                    {
                        MP("Aplicando Saldos de Tesorería...", 35);
                        AplicacionCheque(generaAnticipo, (gs, ga) =>
                        {
                            MP("Generando Póliza en Contabilidad...", 75);
                            GrabarPolizaCheque(cboPoliza.SelectedId, automatica, (gps, gpa) =>
                            {
                                MP("Cargando el Comprobante...", 90);
                                BuscarChequePorId(ComprobanteActual.Id, (fs, sa) =>
                                {
                                    MP("Proceso Finalizado...", 100);
                                });
                            });
                        });
                    });
                }
            });
        }
        /// <summary>
        /// On success the server message is parsed as the cheque id with Convert.ToInt64 and the
        /// callback fires. An unsuccessful result clears the busy indicator and _saving and shows
        /// the message. A transport error only clears _saving, and the chain stops without an
        /// alert.
        /// </summary>
        private void Save(string strJson, string poliza, int idPolizaGenerar, bool automatica, int idPoliza, EventHandler callback, int intentos = 1)
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/GuardarCheque",
                Params = new Dictionary<string, object> { 
                    { "strJson", strJson },
                    { "poliza", poliza },
                    { "idcboPoliza" , idPolizaGenerar },
                    { "automatica" , automatica },
                    { "idPoliza" , idPoliza }
                },
                AjaxResponse = (s, a) =>
                {
                    _grabando = false;
                    if (a.Error == null)
                    {
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (result.success)
                        {
                            ComprobanteActual.Id = Convert.ToInt64(result.message);
                            callback(null, new EventArgs());
                        }
                        else
                        {
                            busy_emitir_comprobantes_cheques.IsBusy = false;
                            _saving = false;
                            MP("Error...", 100);
                            CajaAlerta.Mostrar(result.message, enumTipoAlerta.Warning);
                        }
                    }
                    else
                    {
                        _saving = false;
                    }
                }
            }.Request();
        }

        /// <summary>
        /// The application request is sent only when _polizaEjercicioGuardar is set or manual is
        /// true; otherwise the callback fires at once and the chain continues. While a request is
        /// pending (_aplicando), another call does nothing and does not call back.
        /// </summary>
        public void AplicacionCheque(bool aplicaAnticipo = false, EventHandler callback = null, bool manual = false)
        {
            if (_polizaEjercicioGuardar || manual)
            {
                if (!_aplicando)
                {
                    _aplicando = true;
                    ComprobanteActual.Estado = true;
                    // Unlike Save, the cheque JSON here gets the same character replacements but
                    // no Base64. fechaAplicado is an empty string when no date is chosen. When
                    // AnticiposSel is null, an empty ListaProgramacionChequeDetalle is serialized
                    // for strJsonAnt.
                    new AjaxRequest
                    {
                        Uri = "Tesoreria/AplicarMovimientosCXPTesoreria",
                        Params = new Dictionary<string, object> { 
                        { "idCheque", ComprobanteActual.Id },
                        { "fechaAplicado", !ctrlFechaAplicado.Fecha.HasValue ? "" : ctrlFechaAplicado.Fecha.Value.ToString("dd/MM/yyyy") },
                        { "cheque", JsonManager.ConvertObjectToJSON(ComprobanteActual)
                                                    .Replace("&", "_ampersam_")
                                                    .Replace("+", "_signomas_")
                                                    .Replace("</", "_menosDiagonal") //Incio de tags de cierre de XML van primero
                                                    .Replace("<", "_menorque_").Replace(">", "_mayorque_")
                         },
                        {"cuentaCXP",_cuentaCXP },
                        {"conceptoCXP",_conceptoCXP },
                        {"strJsonAnt", AnticiposSel == null ? Security.Base64Encode(JsonManager.ConvertObjectToJSON(new ListaProgramacionChequeDetalle()))
                                                : Security.Base64Encode(JsonManager.ConvertObjectToJSON(AnticiposSel))},
                        {"aplicaAnticipo",aplicaAnticipo}
                    },
                        AjaxResponse = (s, a) =>
                        {
                            _aplicando = false;
                            if (a.Error == null)
                            {
                                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                // On success the chain continues before the busy indicator is
                                // cleared. On failure, the server's settled-invoices message is
                                // shown as is and any other message is replaced by a generic retry
                                // notice.
                                if (result.success)
                                {
                                    callback(null, new EventArgs());
                                    busy_emitir_comprobantes_cheques.IsBusy = false;
                                }
                                else
                                {
                                    MP("Error...", 100);
                                    busy_emitir_comprobantes_cheques.IsBusy = false;
                                    _saving = false;
                                    if (result.message == "Existen Facturas Saldadas, porfavor revisar los pagos que se aplicaran y quitar las que ya se han aplicado.")
                                    {
                                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Warning);
                                    }
                                    else
                                        CajaAlerta.Mostrar("No se guardó el pago, intente de nuevo.", enumTipoAlerta.Warning);
                                }
                            }
                            else
                            {
                                MP("", 100);
                                _saving = false;
                            }
                        }
                    }.Request();
                }
            }
            else
            {
                callback(null, new EventArgs());
            }
        }

        /// <summary>
        /// Only automatic saves ask the server for the entry; otherwise the chain continues at
        /// once. The result's success flag is not read: a non-empty message is shown as a yes/no
        /// question and the chain resumes from that dialog's callback, while an empty message
        /// continues directly.
        /// </summary>
        private void GrabarPolizaCheque(int idPolizaGenerar, bool automatica, EventHandler callback)
        {
                if (automatica)
                {
                    new AjaxRequest
                    {
                        Uri = "Tesoreria/GrabarPolizaCheque",
                        Params = new Dictionary<string, object> { 
                            { "idCheque", ComprobanteActual.Id },
                            { "idPolizaGenerar" , idPolizaGenerar }
                        },
                        AjaxResponse = (s, a) =>
                        {
                            if (a.Error == null)
                            {
                                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                if (!string.IsNullOrEmpty(result.message))
                                {
                                    busy_emitir_comprobantes_cheques.IsBusy = false;
                                    _saving = false;
                                    CajaAlerta.Mostrar(result.message, enumTipoAlerta.QuestionWarning, enumTipoSecuenciaBotones.SiNo, (rs, ra) =>
                                    {                                        
                                        callback(null, new EventArgs());
                                    });
                                }
                                else
                                {
                                    callback(null, new EventArgs());
                                }
                            }
                            else
                            {
                                // A transport error clears _saving and ends the chain without
                                // calling back.
                                _saving = false;
                            }
                        }
                    }.Request();
                    busy_emitir_comprobantes_cheques.IsBusy = true;
                }
                else
                    callback(null, new EventArgs());
        }
        #region Recargar
        /// <summary>
        /// Restores the form from the stored cheque in a fixed sequence, since each list depends on
        /// earlier selections: company, branch lists and supplier catalog, then catalog sharing,
        /// payment type, special options, the chequera list for company, branch and payment type,
        /// the capture structure and the chequera's account. Only then is the chequera selected and
        /// the cheque passed with the caller's callback to AsignarResultadoBusqueda.
        /// </summary>
        private void BuscarChequePorId(long idCheque, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/BuscarChequeId",
                Params = new Dictionary<string, object> { 
                    { "idCheque", idCheque } },
                AjaxResponse = (s, a) =>
                {
                    // Reaching the reload response ends the save chain, so _saving is cleared here
                    // before the result is even checked.
                    _saving = false;
                    if (a.Error == null)
                    {
                        Cheque _cheque = (Cheque)JsonManager.ConvertJsonToObject(typeof(Cheque), a.Result);                        
                        cboEmpresa.SelectedId = _cheque.Empresa.Id;
                        cboSucursal.ItemsSource = _principal.ObtenerSucursalesCombo(_cheque.Empresa.Id, null, false, true);
                        cboSucursal.SelectedId = _cheque.Sucursal.Id;

                        cboSucursalPoliza.ItemsSource = _principal.ObtenerSucursalesCombo(_cheque.Empresa.Id, null, false, true);
                        // The entry's branch is preferred for the entry branch combo; without an
                        // entry the cheque's own branch is used.
                        cboSucursalPoliza.SelectedId = _cheque.Poliza != null ? _cheque.Poliza.Sucursal.Id : _cheque.Sucursal.Id;
                        txtProveedor.IdEmpresa = cboEmpresa.SelectedId;
                        txtProveedor.IdSucursal = cboSucursal.SelectedId;
                        txtProveedor.CargarCatalogo();
                        VerificarComparteCatalogos((vs, va) =>
                        {
                            cboTipoPago.SelectedId = _cheque.TipoPago.Id;
                            BuscarOpcionesEspeciales((os, oa) =>
                            {
                                cboChequeraRecargar(_cheque.Empresa.Id, _cheque.Sucursal.Id, _cheque.TipoPago.Id, (chs, cha) =>
                                {
                                    ctrlCaptura.ReiniciarEstructuraCtrlNivel(_cheque.Empresa.Id, _cheque.Sucursal.Id, (es, ea) =>
                                    {
                                        BuscarCuentaContableChequera(_cheque.Empresa.Id, _cheque.Chequera.Id, (cs, ca) =>
                                        {
                                            busy_emitir_comprobantes_cheques.IsBusy = false;
                                            cboChequera.SelectedId = _cheque.Chequera.Id;
                                            AsignarResultadoBusqueda(_cheque, callback);
                                        });
                                    });
                                });
                            });
                        });
                    }
                }
            }.Request();
            // These ids are cleared as soon as the request is issued, not when the response
            // arrives.
            _idCheque = 0;
            _idCheque2 = 0;
            busy_emitir_comprobantes_cheques.IsBusy = true;
        }
        #endregion Recargar
        #region Metodos        
        /// <summary>
        /// Each call clears the busy indicator and shows the progress panel with the given text and
        /// value. Only a value of exactly 100 starts a one-shot 500 ms timer that hides and resets
        /// the panel, so "Error..." messages posted at 100 also disappear after half a second.
        /// </summary>
        private void MP(string texto, double porcentaje)
        {
            busy_emitir_comprobantes_cheques.IsBusy = false;
            progressGuardar.Visibility = System.Windows.Visibility.Visible;
            pbb.Visibility = System.Windows.Visibility.Visible;
            progressGuardar.MensajeProgreso = texto;
            progressGuardar.ValorProgreso = porcentaje;
            if (porcentaje == 100)
            {
                int _tiempoActualizacion = 500;//en milisegundos
                Tools.TimerUnaSolaVez(_tiempoActualizacion, (ts, ta) =>
                {
                    progressGuardar.Visibility = System.Windows.Visibility.Collapsed;
                    pbb.Visibility = System.Windows.Visibility.Collapsed;
                    progressGuardar.MensajeProgreso = "";
                    progressGuardar.ValorProgreso = 0;
                });
            }
        }

        #endregion Metodos

        #region Eventos
        /// <summary>
        /// Pending vouchers reload, with the selection reset, only when a type is chosen, filtering
        /// by cheque type is enabled, the voucher is unsaved (Id 0) and a supplier is set.
        /// </summary>
        private void cboTipo_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboTipo.SelectedId != 0) // Si es diferente de vacio
                if (_filtrarDetalleporTipoCheque)
                    if (ComprobanteActual.Id == 0) //Para no afectar guardados anteriores
                    {
                        int _idProveedor = 0;
                        if (ComprobanteActual.Proveedor != null)
                        {
                            _idProveedor = ComprobanteActual.Proveedor.Id;
                            ObtenerComprobantesPendientes(_idProveedor,idChequeSel: null,resetearSeleccion: true);
                        }
                    }
        }       
        /// <summary>
        /// The form currency defaults to id 1 named "Pesos" when none is selected. The first detail
        /// line in another currency decides the second option offered. ImporteAnticipo starts as
        /// Abonar and is converted only when generating an advance is checked, the currencies
        /// differ and the Opcional1 button is chosen.
        /// </summary>
        private void ValidarAnticipo(EventHandler callback = null)
        {
            bool _aplicar = false;
            string _monedaAplica = "";
            int _tm = 1;
            string _m = "Pesos";
            if (cboMoneda.SelectedId > 0)
            {
                var MonedaDTO = (ConsultaGenerica)cboMoneda.SelectedItem;
                _tm = MonedaDTO.Id;
                _m = MonedaDTO.Nombre;
            }
            foreach (ChequeDetalle detalle in ComprobanteActual.Detalle)
            {
                if (detalle.Moneda != null)
                {
                    if (detalle.Moneda.Id != _tm)
                    {
                        _aplicar = true;
                        _monedaAplica = detalle.Moneda.Nombre;
                        break;
                    }
                }
            }
            ComprobanteActual.ImporteAnticipo = ComprobanteActual.Abonar;
            if (chkGenerarAnticipo.IsChecked)
            {
                if (_aplicar)
                {
                    string _m1 = _m, _m2 = _monedaAplica;
                    CajaAlerta.Mostrar("Generar Anticipo en " + _m + " o " + _monedaAplica + "?", enumTipoAlerta.Question, enumTipoSecuenciaBotones.OpcionalesCancelar, (sa, a) =>
                    {
                        enumTipoBotonAlerta _boton = (enumTipoBotonAlerta)sa;
                        // Cancelling skips the callback, so guardarCheque does not save.
                        if (_boton != enumTipoBotonAlerta.Cancelar)
                        {
                            if (_boton == enumTipoBotonAlerta.Opcional1)
                            {
                                // Form currency id 1 divides by TipoCambio and any other id
                                // multiplies: Abonar 2000 with TipoCambio 20 gives 100 under id 1,
                                // and 40000 otherwise.
                                if (_tm == 1)
                                {
                                    ComprobanteActual.ImporteAnticipo = ComprobanteActual.ImporteAnticipo / ComprobanteActual.TipoCambio;
                                }
                                else
                                {
                                    ComprobanteActual.ImporteAnticipo = ComprobanteActual.ImporteAnticipo * ComprobanteActual.TipoCambio;
                                }
                            }
                            if (callback != null)
                            {
                                callback(null, new EventArgs());
                            }
                        }
                    }, "", "_Aceptar", _m1, _m2, "_Cancelar", 270);
                    // Returning here leaves the callback to the dialog; falling through would save
                    // before the user answers.
                    return;
                }
            }
            // When no question is needed, the callback runs at once with ImporteAnticipo equal to
            // Abonar.
            if (callback != null)
                callback(null, new EventArgs());
        }
        #endregion Eventos
    }
}
