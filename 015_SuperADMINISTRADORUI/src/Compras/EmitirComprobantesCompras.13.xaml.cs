/*
 * These members of the purchase-voucher page run the asynchronous steps around saving, cancelling
 * and mailing a purchase document. Most steps take an EventHandler and work in continuation style:
 * when their condition does not apply they call it at once, and otherwise they open a popup or
 * alert, or send an AjaxRequest, and call it from the close or response handler. Callers chain
 * steps by nesting these callbacks. When the user backs out of a popup, several steps clear
 * guardandoCompra and busy_emitir_comprobantes_compras.IsBusy instead of calling back, which ends
 * the chain. Shared state lives in ComprobanteActual and the page controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Linq;
using System.Windows.Browser;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using Microsoft.CSharp;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// Last step before GrabarComprobante. The sen argument is either null or a boxed DateTime.
        /// Null skips the date check and saves directly.
        /// </summary>
        private void validacionGrabar(bool esVistaPrevia, Object sen, bool Procesar)
        {
            if (sen == null)
            {
                GrabarComprobante(esVistaPrevia, Procesar);
                return;
            }


            // A non-DateTime sender throws InvalidCastException here. Example: an emission at
            // 09:00 against 10:00 in sen on the same day triggers the question below, and 10:00 or
            // later saves silently.
            DateTime fechaValidar = (DateTime)sen;
            if (ComprobanteActual.FechaEmision < fechaValidar)
            {
                // Answering Si saves anyway. Any other answer returns focus to the emission date
                // field, and nothing is saved.
                CajaAlerta.Mostrar("La fecha y hora indicada es menor al de el último Comprobante emitido.\r¿Desea continuar?", enumTipoAlerta.Question, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                {
                    if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                        GrabarComprobante(esVistaPrevia, Procesar);
                    else
                        txtFechaEmision.Foco();
                }, "");
            }
            else
                GrabarComprobante(esVistaPrevia, Procesar);
        }

        /// <summary>
        /// Only a voucher with a cancellation date gets the options popup. Otherwise the callback
        /// receives a default CancelarComprobante with EsCancelarCeros false, so the sender passed
        /// on is a CancelarComprobante in both branches.
        /// </summary>
        private void CrearOpcionCancelacion(EventHandler callback)
        {
            if (ComprobanteActual.FechaCancelacion.HasValue)
            {
                var popupCancelar = new Ventas.PopupComprobanteOpcionesCancelar(ComprobanteActual, true, false, false, false, false, "C");
                popupCancelar.CerrarOpcionCancelar += (s, a) =>
                {
                    // A null sender means the popup was closed without confirming. The busy
                    // indicator is cleared and the callback is not called, so the cancellation
                    // flow stops.
                    if (s != null)
                    {
                        ComprobanteActual.ObservacionesCancelacion = ((CancelarComprobante)s).Observaciones;
                        callback(s, new EventArgs());
                    }
                    else
                        busy_emitir_comprobantes_compras.IsBusy = false;
                };
                popupCancelar.Show();
            }
            else
                callback(new CancelarComprobante() { EsCancelarCeros = false }, new EventArgs());
        }

        /// <summary>
        /// Walks ComprobanteActual.Pagos recursively from posPago, one request at a time, because
        /// the next call starts only inside the previous response. Example with two payments and
        /// posPago 0: request for index 0, then index 1, then 2 equals Count and the callback
        /// fires. With an empty list and posPago 0, the callback fires immediately.
        /// </summary>
        private void AsignarNumeroPagos(int posPago, EventHandler callback)
        {
            if (posPago.Equals(ComprobanteActual.Pagos.Count))
            {
                callback(this, new EventArgs());
                return;
            }

            var ajax= new AjaxRequest
            {
                Uri = "Ventas/ObtenerNumeroPagos",
                Params = new Dictionary<string, object>
                {
                    { "idCondicion", ComprobanteActual.Pagos[posPago].Condicion.Id },
                },
                AjaxResponse = (s, a) =>
                {
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // Creates the Tipo object when absent so the Id assignment below has a target.
                    if (ComprobanteActual.Pagos[posPago].Condicion.Tipo == null)
                        ComprobanteActual.Pagos[posPago].Condicion.Tipo = new TipoCondicionPago();
                    // The server message must contain at least one '|'. The second field becomes
                    // the condition type Id, so "x|3" gives 3.
                    ComprobanteActual.Pagos[posPago].Condicion.Tipo.Id = int.Parse(result.message.Split('|')[1]);
                    AsignarNumeroPagos(posPago + 1, callback);
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// The password is hashed before the flag check, and a null or empty password is sent
        /// unchanged. With _solicitarContrasenaGrabar off, no authorization is requested and the
        /// callback runs at once.
        /// </summary>
        private void SolitarAutorizacionGuardar(bool esVistaPrevia, EventHandler callback)
        {
            string contrasena = _contrasenaUsuarioAutoriza;
            if (!string.IsNullOrEmpty(_contrasenaUsuarioAutoriza))
            {
                contrasena = MD5.GetMd5String(_contrasenaUsuarioAutoriza);
            }

            if (!_solicitarContrasenaGrabar)
            {
                callback(this, new EventArgs());
                return;
            }

            // With an authorizing user already chosen, the server checks the hashed password. With
            // no user, the authorization prompt opens directly.
            if (ComprobanteActual.UsuarioAutoriza != null)
            {
                var request = new AjaxRequest
                {
                    Uri = "Compras/SolitarAutorizacionGuardar",
                    Params = new Dictionary<string, object>
                        {
                            {"idEmp", ComprobanteActual.Empresa.Id},
                            {"idSuc", ComprobanteActual.Sucursal.Id},
                            {"idUsuario", ComprobanteActual.UsuarioAutoriza.Id},
                            { "contrasenaAutoriza", contrasena},
                        },
                    AjaxResponse = (s, a) =>
                    {
                        // Only the exact response text "true" continues. Any other reply asks for
                        // authorization again and passes the focus message along.
                        if (a.Result == "true")
                            callback(this, new EventArgs());
                        else
                            SolitarAutorizacionGuardarMensaje(esVistaPrevia, "Manda foco");
                    }
                };
                request.Request();
            }
            else
            {
                SolitarAutorizacionGuardarMensaje(esVistaPrevia);
            }
        }

        /// <summary>
        /// Shows the alert and then opens the authorization window for GuardarComprobante. Once
        /// that window reports back, the whole save validation restarts through
        /// ValidarFechaComprobante(esVistaPrevia, true) rather than resuming at the step that
        /// asked.
        /// </summary>
        private void SolitarAutorizacionGuardarMensaje(bool esVistaPrevia, string mensajeFoco = "")
        {
            CajaAlerta.Mostrar("Se requiere de autorizacion para grabar el Comprobante.", enumTipoAlerta.Question, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
            {
                AbrirVetanaAutorizacion(false, (sr, ag) =>
                {
                    ValidarFechaComprobante(esVistaPrevia, true);
                }, mensajeFoco, (int)enumTipoAutorizacion.GuardarComprobante);
            });
        }


        private void EnviarCorreoElectronicoAutomaticoPresupuestos(string mensaje)
        {

            EventHandler callbackr = null;
            string cuentas = "";
            if (cboCuentaCompra.SelectedId > 0 && ((ConsultaGenerica)cboCuentaCompra.SelectedItem).Extra!=null)
            {
                if (((ConsultaGenerica)cboCuentaCompra.SelectedItem).Extra.Split(' ')[1] != "")
                {
                    cuentas = ((object)((ConsultaGenerica)cboCuentaCompra.SelectedItem).Extra.Split(' ')[1]).ToString();
                }
            }
            if (!string.IsNullOrEmpty(cuentas))
            {
                if (callbackr == null)
                    callbackr = (ss, aa) =>
                    {
                        // The sender is the two-element array built by
                        // ObtenerConfiguracionEnvioCorreoAutomatico. The first flag enables
                        // sending, and the second decides whether to ask the user before sending.
                        var cuentaEnvio= bool.Parse(((object[])ss)[0].ToString());
                            var siempreRecordar= bool.Parse(((object[])ss)[1].ToString());

                            if (cuentaEnvio)
                            {
                                if (siempreRecordar)
                                {
                                    // Sends only on Si. Any other answer drops the message.
                                    CajaAlerta.Mostrar("Desea enviar la Relacion de Tipos de articulos Sin Presupuestos Suficiente por Correo Electrónico a las siguientes direcciones?\n  " + cuentas, enumTipoAlerta.Question, enumTipoSecuenciaBotones.SiNo, (se, ar) =>
                                    {
                                        if (((enumTipoBotonAlerta)se).Equals(enumTipoBotonAlerta.Si))
                                        {
                                            mandarCorreoPresupuesto(mensaje, cuentas);

                                        }
                                    }, "");
                                }
                                else
                                {
                                    mandarCorreoPresupuesto(mensaje, cuentas);
                                }
                            }
                    };                
                ObtenerConfiguracionEnvioCorreoAutomatico(callbackr);
            }
        }

        /// <summary>
        /// Posts the budget message to the audit-mail endpoint with the given recipients. The
        /// subject is the series text and folio text followed by the current local time. The
        /// response handler is empty, so the page does not react to the result.
        /// </summary>
        public void mandarCorreoPresupuesto(string mensaje, string correosParaEnviar)
        {
            var request = new AjaxRequest
            {
                Uri = "Configuracion/EnviarCorreoAuditoria",
                Params = new Dictionary<string, object>
                {
                    { "esEstadoCuenta", "false"  },
                    { "para", correosParaEnviar  },
                    { "asunto", " ARTICULOS QUE NO TIENEN PRESUPUESTO SUFICIENTE EN LA ORDEN DE COMPRA :" + this.cboSerie.Text+ this.txtFolio.Text + "  " +DateTime.Now.ToString()  },
                    { "cuerpo", mensaje},
                    { "archivos", ""},
                    { "idEmpresa",cboEmpresa.SelectedId},
                    { "idSucursal",cboSucursal.SelectedId},
                    { "nombreRemitente", "COMPRAS"},
                    { "tipo", true},
                    { "idCorreoSaliente", 1},
                },
                AjaxResponse = (s, a) =>
                {
                }
            };
            request.Request();
        }

        /// <summary>
        /// First fetches the supplier's mail accounts, then the automatic-send configuration. It
        /// uses the same two-flag rule as the budget mail, but sends the voucher itself by its Id
        /// as a purchase.
        /// </summary>
        private void EnviarCorreoElectronicoAutomatico()
        {
                EventHandler callbackr = null;
                ObtenerCuentasCorreoProveedor(_idProveedor,(s,a) =>
                {
             // The accounts arrive as the sender of the ObtenerCuentasCorreoProveedor callback. An
             // empty string stops here without reading the configuration.
             string cuentas=   s.ToString();
            if (!string.IsNullOrEmpty(cuentas))
            {
                if (callbackr == null)
                    callbackr = (ss, aa) =>
                    {
                        var cuentaEnvio= bool.Parse(((object[])ss)[0].ToString());
                            var siempreRecordar= bool.Parse(((object[])ss)[1].ToString());

                            if (cuentaEnvio)
                            {
                                if (siempreRecordar)
                                {
                                    CajaAlerta.Mostrar("Desea enviar el Comprobante por Correo Electrónico a las siguientes direcciones?\n  " + cuentas, enumTipoAlerta.Question, enumTipoSecuenciaBotones.SiNo, (se, ar) =>
                                    {
                                        if (((enumTipoBotonAlerta)se).Equals(enumTipoBotonAlerta.Si))
                                        {
                                            // The popup is only used for its sending method here.
                                            // Show is not called, so no window appears.
                                            new Ventas.PopupComprobanteEnvioCorreo(cuentas, ComprobanteActual.Id, (int)enumTipoComprobante.Compra).EnviarCorreoComprobantes(null, true);
                                        }
                                    }, "");
                                }
                                else
                                {
                                    new Ventas.PopupComprobanteEnvioCorreo(cuentas, ComprobanteActual.Id, (int)enumTipoComprobante.Compra).EnviarCorreoComprobantes(null, true);
                                }
                            }
                    };                
                ObtenerConfiguracionEnvioCorreoAutomatico(callbackr);
            }
                });
        }

        /// <summary>
        /// Reads the purchase mail configuration for the voucher's company and branch.
        /// </summary>
        private void ObtenerConfiguracionEnvioCorreoAutomatico(EventHandler callback)
        {
            var request = new AjaxRequest
            {
                Uri = "Ventas/ObtenerConfiguracionEnvioCorreoSL",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", ComprobanteActual.Empresa.Id  },
                    { "idSucursal", ComprobanteActual.Sucursal.Id  },
                    { "tipo", (int)enumTipoConfiguracionCorreo.Compras  }
               },
                AjaxResponse = (s, a) =>
                {
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // The message must have the form "flag|flag". For example, "True|False" gives
                    // {true, false}, meaning send without asking. bool.Parse accepts either letter
                    // case and throws on any other text.
                    var grupos = result.message.Split('|');
                    callback(new object[] { bool.Parse(grupos[0]), bool.Parse(grupos[1]) }, new EventArgs());
                }
            };
            request.Request();
        }
        /// <summary>
        /// Compares the selected company's Nombre with a fixed name using case-sensitive ordinal
        /// Equals. A company combo with no selected item throws here.
        /// </summary>
        private bool EsSOLTEDEX()
        {
            if (((ConsultaGenerica)cboEmpresa.SelectedItem).Nombre.Equals("DISTRIBUIDORA EJEMPLO NORTE"))
                return true;
            return false;
        }
        /// <summary>
        /// Same exact-name test as the previous method, against a different fixed company name.
        /// </summary>
        private bool EsIXVITEC()
        {
            if (((ConsultaGenerica)cboEmpresa.SelectedItem).Nombre.Equals("IXVITEC, S.A. DE C.V."))
                return true;
            return false;
        }
        /// <summary>
        /// Builds the prorating totals. Extra charges go into TotalCargos when AplicaComoCargo is
        /// true, and into TotalDescuentos otherwise. Each detail subtotal is rounded to two
        /// decimals by formatting and reparsing. Lines whose article has EsProrrateable false
        /// accumulate in SubTotalProrrateable, and the rest go into CantidadProrratear.
        /// </summary>
        private CargoDescuento ObtenerCargosDescuentosFueraFactura()
        {
            CargoDescuento cargoDescuentoActual = new CargoDescuento();
            foreach (var item in ComprobanteActual.CargosExtras)
            {
                if (item.CargoCompra.AplicaComoCargo)
                    cargoDescuentoActual.TotalCargos = cargoDescuentoActual.TotalCargos + item.Importe; //Cargo

                if (!item.CargoCompra.AplicaComoCargo)
                    cargoDescuentoActual.TotalDescuentos = cargoDescuentoActual.TotalDescuentos + item.Importe; //Descuento
            }

            foreach (var item in ComprobanteActual.Detalle)
            {
                if (!item.Articulo.EsProrrateable)
                    cargoDescuentoActual.SubTotalProrrateable +=  decimal.Parse(item.Subtotal.ToString("0.00"));
                else
                    cargoDescuentoActual.CantidadProrratear += decimal.Parse(item.Subtotal.ToString("0.00"));
            }
            // Net charges are added only to the prorated amount. Example: a charge of 10 and a
            // discount of 4, a non-prorrateable line of 100.004 (100.00) and a prorrateable line
            // of 50. CantidadProrratear is 50 + 10 - 4 = 56, and SubTotalDespuesProrrateo is 56 +
            // 100 = 156.
            cargoDescuentoActual.CantidadProrratear = cargoDescuentoActual.CantidadProrratear + cargoDescuentoActual.TotalCargos - cargoDescuentoActual.TotalDescuentos;
            cargoDescuentoActual.SubTotalDespuesProrrateo = cargoDescuentoActual.CantidadProrratear + cargoDescuentoActual.SubTotalProrrateable;
            return cargoDescuentoActual;
        }

        private void VerificarPrioridadesSolicitudCompra(EventHandler callback)
        {
            // Priorities are asked only for voucher type 1 with _solicitarPrioridades set and an
            // empty cancellation date. In every other case the chain continues with a null sender.
            if (_tipoComprobanteActual != 1 || !_solicitarPrioridades || !string.IsNullOrEmpty(txtFechaCancelacion.Text))
                callback(null, new EventArgs());
            else
            {
                var lista = (ListaCompraDetalle)gridDetalle.ObtenerListaDatos();
                var popupPrioridad = new PopupPrioridadesSolicitudCompra(lista);
                popupPrioridad.CerroVentana += (s, a) =>
                {
                    // The popup returns {accepted flag, edited detail list}. On acceptance the
                    // edited list replaces the voucher detail and is rebound to the grid before
                    // the chain continues.
                    bool Acepto = (bool)((object[])s)[0];
                    if (Acepto)
                    {
                        ComprobanteActual.Detalle = (ListaCompraDetalle)((object[])s)[1];                        
                        gridDetalle.FuenteDatos = ComprobanteActual.Detalle;
                        callback(null, new EventArgs());                        
                    }
                    else
                    {
                        guardandoCompra = false;
                        busy_emitir_comprobantes_compras.IsBusy = false;
                    }
                };
                popupPrioridad.Show();
            }
        }

        /// <summary>
        /// Before calling the server, checks the fuel-load control for this voucher, identified by
        /// company, branch, series, folio and emission date as yyyyMMdd. FechaEmision must have a
        /// value.
        /// </summary>
        private void CancelarCompra(bool esCancelarCero, string strDetalle)
        {
            string contrasenausuarioAut = "";
            if (_contrasenaUsuarioAutoriza != "")
                contrasenausuarioAut = MD5.GetMd5String(_contrasenaUsuarioAutoriza);
            ValidaryEliminarControldeCargadeCombustible(ComprobanteActual.Empresa.Id, ComprobanteActual.Sucursal.Id,
                ComprobanteActual.Serie, ComprobanteActual.Folio, ComprobanteActual.FechaEmision.Value.ToString("yyyyMMdd"), ComprobanteActual.Id, (ss, aa) =>
                {
                    busy_emitir_comprobantes_compras.IsBusy = true;
                    // The fuel check's sender text is read as a boolean. False means consumption
                    // movements exist, so the purchase is not cancelled.
                    var cancelar = Convert.ToBoolean(ss.ToString());
                    if (!cancelar)
                    {
                        CajaAlerta.Mostrar("No se puede CANCELAR esta Entrada por Compra, tiene movimientos de consumo en Cargas y Consumos de Combustible.", enumTipoAlerta.Wrong);
                        return;
                    }
                    var request = new AjaxRequest
                    {
                        Uri = "Compras/CancelarCompra",
                        Params = new Dictionary<string, object>
                    {
                        { "idCompra", ComprobanteActual.Id },
                        { "fechaCancelacion", txtFechaCancelacion.Text },
                        { "esCancelarCero", esCancelarCero },
                        { "idUsuarioAutoriza", (ComprobanteActual.UsuarioAutoriza != null) ? ComprobanteActual.UsuarioAutoriza.Id : 0 },
                        { "UsuarioAutorizaContrasena", contrasenausuarioAut},
                        { "idEmpresa", ComprobanteActual.Empresa.Id },
                        { "idSucursal", ComprobanteActual.Sucursal.Id},
                        { "compraOriginal", EncryptionHelper.Base64Encode(compraOriginal)},
                        { "strObservacionesCancelacion", ComprobanteActual.ObservacionesCancelacion},
                        { "idProveedor",  (ComprobanteActual.Proveedor != null) ? ComprobanteActual.Proveedor.Id : 0},
                        { "facturaProveedor",  ComprobanteActual.FacturaProveedor},
                    },
                        AjaxResponse = (s, a) =>
                        {
                            busy_emitir_comprobantes_compras.IsBusy = false;
                            var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (result.success == true)
                            {
                                // A positive paid amount still counts as a successful
                                // cancellation, and the alert only informs the user.
                                if (result.ImportePagado > 0)
                                {
                                    CajaAlerta.Mostrar("Se encontró un pago capturado en Contabilidad, el documento se canceló correctamente", enumTipoAlerta.Wrong);
                                }

                                // On success the button bar is disabled, the cancelled marks and
                                // reason are shown, and the voucher is flagged inactive. Focus
                                // then goes to the destination branch for document kind 1, or to
                                // the supplier otherwise.
                                Pbase.ObtenerBarraBotones().ModificarBarra(false);
                                txtCancelado.IniciarAnimacion();
                                this.txtMensajeCancelado.Visibility = System.Windows.Visibility.Visible;
                                txtMotivoCancelacion.Text = ComprobanteActual.ObservacionesCancelacion;
                                this.txtMotivoCancelacion.Visibility = System.Windows.Visibility.Visible;
                                ComprobanteActual.Estado = false;
                                if (_tipodetipoComprobante == 1)
                                    cboSucursalDestino.Foco(1);
                                else
                                    txtProveedor.Foco();
                            }
                            else if (result.NumError > 0)
                            {
                                // Only these four error codes offer a way forward. Other positive
                                // codes show nothing further, and a failure without a code shows
                                // the server message.
                                switch (result.NumError)
                                {
                                    case (int)Compra.enumErroresCancelarCompra.VENTA_RELACIONADA_CON_INVENTARIO:
                                    case (int)Compra.enumErroresCancelarCompra.EXISTE_ARTICULO_SELECCIONADO_EN_VENTA_ACTIVO:
                                    case (int)Compra.enumErroresCancelarCompra.EXISTE_ARTICULO_SELECCIONADO_EN_NOTAS_CONSIGNACION_VENTAS:
                                    case (int)Compra.enumErroresCancelarCompra.EXISTE_ARTICULO_SELECCIONADO_EN_REMISION_CONSIGNACION_VENTAS:
                                        var mensaje = result.message;                                        
                                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Information, enumTipoSecuenciaBotones.AceptarCancelar, (sdr, ags) =>
                                       {
                                           var solicitarContrasena = false;
                                           // A password is demanded only for the active-sale
                                           // error. After authorization, AntesGrabarEntidad runs
                                           // the process again.
                                           if (result.NumError.Equals((int)Compra.enumErroresCancelarCompra.EXISTE_ARTICULO_SELECCIONADO_EN_VENTA_ACTIVO))
                                               solicitarContrasena = true;

                                           AbrirVetanaAutorizacion(solicitarContrasena, (sr, ag) =>
                                            {
                                                AntesGrabarEntidad();
                                            }, "", (int)enumTipoAutorizacion.GuardarComprobante);
                                       });
                                        break;
                                }
                            }
                            else
                                CajaAlerta.Mostrar(result.message, enumTipoAlerta.Wrong);
                        }
                    };
                    request.Request();
                });
        }

        /// <summary>
        /// Asked only on a real save, not a preview, with the platform-submission flag on and no
        /// cancellation date. The popup starts at FechaLimiteEnvioPlataforma, or today when that is
        /// null.
        /// </summary>
        private void SolicitaFechaPlataforma(bool esVistaPrevia, EventHandler cb)
        {
            if (!esVistaPrevia && _esParaEnvioPlataforma && string.IsNullOrEmpty(txtFechaCancelacion.Text))
            {
                var popupFechaPlataforma = new PopupSolicitarFechaPlataforma(ComprobanteActual.FechaLimiteEnvioPlataforma != null ? (DateTime)ComprobanteActual.FechaLimiteEnvioPlataforma : DateTime.Today);
                popupFechaPlataforma.CerroVentana += (s, a) =>
                {
                    // On acceptance the chosen value travels on as the sender, and in the skip
                    // branch the sender is null. Declining clears the save flags and ends the
                    // chain.
                    var Acepto = (bool)((object[])s)[0];
                    if (Acepto)
                        cb(((object[])s)[1], new EventArgs());
                    else
                    {
                        guardandoCompra = false;
                        busy_emitir_comprobantes_compras.IsBusy = false;
                    }
                };
                popupFechaPlataforma.Show();
            }
            else
                cb(null, new EventArgs());
        }

        /// <summary>
        /// Fiscal data is requested only on a real save with the flag on, no cancellation date, and
        /// a document kind of Factura or RemisionFactura. Every other case continues immediately.
        /// </summary>
        private void SolicitaDatosFacturacion(bool esVistaPrevia, EventHandler cb)
        {
            if (!esVistaPrevia && _solicitaDatosFactura33 && string.IsNullOrEmpty(txtFechaCancelacion.Text))
            {
                switch (ObtenerTipoDeTipoComprobanteSeleccionado())
                {
                    case (int)enumDocumentoFiscal.Factura:
                    case (int)enumDocumentoFiscal.RemisionFactura:
                        // The popup is preloaded with the current values, using 0 for a missing
                        // payment form or CFDI use.
                        var popupDatosFiscales = new PopupDatosFiscales(ComprobanteActual.MetodoPagoSAT, ComprobanteActual.FormaPagoSAT == null ? 0 : ComprobanteActual.FormaPagoSAT.Id, 
                            ComprobanteActual.UsoCFDI == null ? 0 : ComprobanteActual.UsoCFDI.Id);
                        popupDatosFiscales.CerroVentana += (s, a) =>
                        {
                            if (s != null) 
                            {
                                // The result array is {payment method, payment form Id, CFDI use
                                // Id}. The form and use are replaced by new objects that carry
                                // only their Id.
                                ComprobanteActual.MetodoPagoSAT = (int)((object[])s)[0];
                                ComprobanteActual.FormaPagoSAT = new c_FormaPago { Id =  (int)((object[])s)[1]};
                                ComprobanteActual.UsoCFDI = new c_UsoCFDI { Id = (int)((object[])s)[2] };

                                cb(null, new EventArgs());
                            }else
                            {
                                busy_emitir_comprobantes_compras.IsBusy = false;
                                guardandoCompra = false;
                            }
                        };
                        popupDatosFiscales.Show();
                        break;
                    default:
                        cb(null, new EventArgs());
                        break;
                }
            }
            else
                cb(null, new EventArgs());
        }
    }
}
