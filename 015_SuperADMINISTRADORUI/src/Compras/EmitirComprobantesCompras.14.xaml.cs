/*
 * Validates, fills in default payments for and deletes the purchase voucher on this page, working
 * on the shared ComprobanteActual and the detail grid. ValidarPantalla checks header fields,
 * reconciles the payment total against the voucher total and checks the cancellation date.
 * AsignarPagosDefault and condicionPagoAut fill an empty payment list with one payment for the
 * full total, taking the payment terms from the server through ObtenerCondicionPago. The contact
 * popup, the server request and the confirmation alerts are asynchronous, so the next step runs
 * only from their callbacks. VerificarEliminarComprobante decides from the cancellation date and
 * the status whether to refuse deletion or ask for confirmation.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// Returns true when any detail row's text does not match its article. A row fails when its
        /// description differs from the article name and the article allows neither an additional
        /// description nor purchase conversions. It also fails when another row has the same
        /// article name under a different Id, or the same Id under a different name. A null or
        /// empty grid returns false.
        /// </summary>
        private bool ValidarDescripcionRepetida()
        {
            ListaCompraDetalle conceptos = (ListaCompraDetalle)gridDetalle.ObtenerListaDatos();

            if (conceptos != null && conceptos.Count > 0)
            {
                foreach (CompraDetalle vd in conceptos)
                {
                    // The first failing row ends the loop, so later rows are not examined.
                    if (vd.Articulo.Nombre != vd.Descripcion && !vd.Articulo.ManejoDescripcionAdicionalCompras && !vd.Articulo.ActivarConversionesCompras)
                    {
                        return true;
                    }

                    // Both counts compare against every row, including the current one; the
                    // current row never matches itself because each condition needs the Id or the
                    // name to differ.
                    int countDescripcion = conceptos.Where(P => P.Articulo.Nombre == vd.Articulo.Nombre && vd.Articulo.Id != P.Articulo.Id).Count();
                    int countArticulo = conceptos.Where(P => P.Articulo.Nombre != vd.Articulo.Nombre && vd.Articulo.Id == P.Articulo.Id).Count();

                    if (countDescripcion > 0 || countArticulo > 0)
                        return true;
                }
            }

            return false;
        }

        private void GrabarComprobante(bool esVistaPrevia = false, bool procesar = false)
        {
            // guardandoCompra stops a second save from starting while one is in progress.
            if (guardandoCompra)
                return;

            busy_emitir_comprobantes_compras.IsBusy = true;
            
            bool cancelarCeros = false;
            string strDetalle = string.Empty;
            string contrasenaElabora = string.Empty;
            string contrasenaAutoriza = string.Empty;

            // Makes sure a default payment exists before the save continues; the callback runs
            // after any server lookup of the payment terms completes.
            AsignarPagosDefault((s, a) =>
                {
                });
        }

        /// <summary>
        /// Rewrites double quotes in each detail row, in place on the given Compra. Descriptions
        /// have the "_comilla_" token turned back into a quote, while the article's name and short
        /// name have quotes turned into the token. The two directions differ by field, so a name
        /// and a description holding the same text leave this method in different forms.
        /// </summary>
        private void RemplazarCaracteres(Compra c)
        {
            //Evitar que caracter 'comilla doble' sea reemplazado de forma incorrecta
            if (c.Detalle != null)
            {
                foreach (CompraDetalle cd in c.Detalle)
                {
                    cd.Descripcion = cd.Descripcion.Replace("_comilla_", "\"");
                    if (cd.Articulo.Nombre != null)
                        cd.Articulo.Nombre = cd.Articulo.Nombre.Replace("\"", "_comilla_");
                    
                    if (!string.IsNullOrEmpty(cd.Articulo.NombreCorto))
                        cd.Articulo.NombreCorto = cd.Articulo.NombreCorto.Replace("\"", "_comilla_");
                }
            }
        }

        /// <summary>
        /// Continues to cb, either at once or after the user picks order contacts. The popup opens
        /// only when contact capture is enabled, the selected document type is a purchase order,
        /// there is no cancellation date and the supplier's RFC is not the general-public RFC.
        /// </summary>
        private void SolicitarContactoOrdenCompraA(EventHandler cb)
        {
            if (_atencionAOrdenCompra)
            {
                if (ObtenerTipoDeTipoComprobanteSeleccionado() == (int)enumTipoDocumentoCompras.ORDEN_COMPRA)
                {
                    if (string.IsNullOrEmpty(txtFechaCancelacion.Text))
                    {
                        // A null RFC is compared as an empty string, so a supplier without an RFC
                        // still gets the popup.
                        if ((ComprobanteActual.Proveedor.Rfc ?? "") != RFC_PUBLICO_GENERAL)
                        {
                            SuperADMINISTRADOR.UI.CuentasPorPagar.PopupContactoOrdenCompra popupContactoOrdenCompra = new SuperADMINISTRADOR.UI.CuentasPorPagar.PopupContactoOrdenCompra(null, true, ComprobanteActual.Proveedor == null ? 0 : ComprobanteActual.Proveedor.Id, ComprobanteActual.Proveedor == null ? 0 : ComprobanteActual.Proveedor.Id);
                            popupContactoOrdenCompra.CerroVentana += (s, a) =>
                            {
                                // If the popup is cancelled, cb is never called and only the busy
                                // indicator is cleared, which halts the caller's flow.
                                if (!popupContactoOrdenCompra.EsCancelar)
                                {
                                    // The popup passes the chosen contacts as its sender; they are
                                    // stored as JSON text on the voucher.
                                    ComprobanteActual.ContactosOrdenCompra = s != null ? (string)JsonManager.ConvertObjectToJSON(s) : null;
                                    cb(null, new EventArgs());
                                }
                                else
                                {
                                    busy_emitir_comprobantes_compras.IsBusy = false;
                                }
                            };
                            popupContactoOrdenCompra.Show();
                            // Returns so that cb is not also called below; the popup's close
                            // handler calls it instead.
                            return;
                        }
                    }
                }
            }
            cb(null, new EventArgs());
        }

        /// <summary>
        /// Sends the automatic email when asked to, and also sends the purchase by email whenever
        /// _tipoComprobanteActual is 1, whatever enviarCorreo is.
        /// </summary>
        private void EjecutarConfiguracionesDespuesGrabar(bool enviarCorreo = true)
        {
            if (enviarCorreo)
            {
                //Enviar a correo
                EnviarCorreoElectronicoAutomatico();
            }
            if (_tipoComprobanteActual == 1)
            {
                EnviarCompraPorCorreo(false, "");
            }
        }

        /// <summary>
        /// Returns false after showing an alert at the first problem found. The alert's callback
        /// only moves focus or opens a window once the user closes it. Some payment branches return
        /// true early, which skips the detail-row and cancellation checks further down.
        /// </summary>
        private bool ValidarPantalla()
        {
            // Copies the grid rows into the voucher first so that later steps use the current
            // detail.
            ComprobanteActual.Detalle = (ListaCompraDetalle)gridDetalle.FuenteDatos;

            if (string.IsNullOrEmpty(txtHoraEmision.Text) && txtHoraEmision.Visibility.Equals(Visibility.Visible))
            {
                CajaAlerta.Mostrar("Debe de indicar la hora de emisión.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.OK, (s, a) => { txtHoraEmision.Foco(); });
                return false;
            }

            // Provider and payment checks apply only to non-return documents and only when a
            // single supplier per purchase is used.
            if (_tipodetipoComprobante != (int)enumTipoDocumentoCompras.DEVOLUCIÓN_EN_COMPRA && _tipodetipoComprobante != (int)enumTipoDocumentoCompras.DEVOLUCIÓN_ABONO_EN_COMPRA && !_capturarVariosProveedoresPorCompra)
            {
                if (string.IsNullOrEmpty(txtProveedor.Text))
                {
                    CajaAlerta.Mostrar(txtProveedor.TextoObligatorio, enumTipoAlerta.Info, enumTipoSecuenciaBotones.OK, (s, a) => { txtProveedor.Foco(); });
                    return false;
                }

                decimal totalPagos = ComprobanteActual.Pagos.Sum(p => p.Importe);

                // Example: total 1000 with one payment of 800 sets that payment to 1000 and
                // accepts. With two payments summing 800, a supplier with a nonzero Id gets an
                // alert and the payment window.
                if (totalPagos < ComprobanteActual.Total)
                {
                    if (ComprobanteActual.Pagos.Count == 1)
                    {
                        ComprobanteActual.Pagos[0].Importe = ComprobanteActual.Total;
                        return true;
                    }

                    if (ComprobanteActual.Proveedor != null)
                    {
                        if (ComprobanteActual.Proveedor.Id != 0)
                        {
                            CajaAlerta.Mostrar("El total de importe en las Formas de Pago es menor al total del Comprobante.\r Formas de Pago: " + totalPagos.ToString("#,##0.00") + " Comprobante:" + ComprobanteActual.Total.ToString("#,##0.00"), enumTipoAlerta.Info, enumTipoSecuenciaBotones.OK, (s, a) =>
                                {
                                    AbrirVentanaPagos();
                                });
                        }
                        else
                        {
                            // A supplier with Id 0, or no supplier at all, accepts the shortfall
                            // without an alert.
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                    return false;
                }

                // Overpayment works the same way: a single payment is cut down to the total, while
                // several payments trigger an alert.
                if (totalPagos > ComprobanteActual.Total)
                {
                    if (ComprobanteActual.Pagos.Count == 1)
                    {
                        ComprobanteActual.Pagos[0].Importe = ComprobanteActual.Total;
                        return true;
                    }
                    CajaAlerta.Mostrar("El total de importe en las Formas de Pago es mayor al total del Comprobante\r Formas de Pago: " + totalPagos.ToString("#,##0.00") + " Comprobante:" + ComprobanteActual.Total.ToString("#,##0.00"), enumTipoAlerta.Info, enumTipoSecuenciaBotones.OK, (s, a) =>
                        {
                            AbrirVentanaPagos();
                        });
                    return false;
                }
            }

            // Counts the bound rows directly from the grid source; with none, the alert starts
            // editing row 0.
            int fil = gridDetalle.FuenteDatos.Cast<object>().ToList().Count;

            if (fil.Equals(0))
            {
                CajaAlerta.Mostrar("Debe de indicar el detalle del Comprobante.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.OK, (s, a) => { gridDetalle.IniciarEdicion(0); });
                return false;
            }

            if (ComprobanteActual.TipoComprobanteCompra != null)
            {
                // Purchase orders and type 15 documents in the status named "Parcial" cannot be
                // given a cancellation date.
                if (_tipodetipoComprobante == (int)enumTipoDocumentoCompras.ORDEN_COMPRA || _tipodetipoComprobante == 15)
                {
                    if (ComprobanteActual.FechaCancelacion != null)
                    {
                        if (ComprobanteActual.EstatusCompras != null && ComprobanteActual.EstatusCompras.Nombre == "Parcial")
                        {
                            CajaAlerta.Mostrar("No se puede Cancelar un comprobante con estado SURTIDO PARCIAL.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.OK, (s, a) => { txtFechaCancelacion.Foco(); });
                            return false;
                        }
                    }
                }
            }

            if (ComprobanteActual.FechaCancelacion != null)
            {
                DateTime FechaCancelacion = Convert.ToDateTime((DateTime)ComprobanteActual.FechaCancelacion);

                // Formatting each date as yyyy-MM-dd and parsing it back drops the time. A
                // cancellation at 08:00 on the emission day therefore passes even when emission
                // was at 17:00.
                if (Convert.ToDateTime(FechaCancelacion.ToString("yyyy-MM-dd")) < Convert.ToDateTime(Convert.ToDateTime(ComprobanteActual.FechaEmision).ToString("yyyy-MM-dd")))
                {
                    CajaAlerta.Mostrar("La fecha de cancelación debe ser mayor o igual a la fecha de emisión del Comprobante.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.OK, (s, a) => { txtFechaCancelacion.Foco(); });
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Asks the server for the details of the payment condition _condicionPago and passes the
        /// result to callback as its sender. The reply message is split on '|': index 1 becomes
        /// Tipo.Id and index 2 becomes NumeroDias, so "x|3|30" gives type 3 and 30 days. With fewer
        /// than three parts or a non-numeric part, the handler throws instead of calling back.
        /// </summary>
        private void ObtenerCondicionPago(EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerNumeroPagos",
                Params = new Dictionary<string, object>() { { "idCondicion", _condicionPago } },
                AjaxResponse = (s, a) =>
                {
                    ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    FormaPago formaPago = new FormaPago();
                    formaPago.NumeroDias = int.Parse(resultado.message.Split('|')[2]);

                    if (formaPago.Tipo == null)
                        formaPago.Tipo = new TipoCondicionPago();

                    formaPago.Tipo.Id = int.Parse(resultado.message.Split('|')[1]);
                    callback(formaPago, a);
                }
            }.Request(null, null);
        }

        /// <summary>
        /// Creates the payment list when it is null. An empty list goes to condicionPagoAut; a list
        /// that already has payments calls the callback at once, leaving them untouched.
        /// </summary>
        private void AsignarPagosDefault(EventHandler callback = null)
        {
            if (ComprobanteActual.Pagos != null)
            {
                if (ComprobanteActual.Pagos.Count.Equals(0))
                {
                    condicionPagoAut(callback);
                    return;
                }

                if (callback != null)
                    callback(this, new EventArgs());
            }
            else
            {
                ComprobanteActual.Pagos = new ListaCompraPago();
                condicionPagoAut(callback);
            }
        }

        /// <summary>
        /// Adds one payment for the whole total only when the total is not negative, the existing
        /// payments sum to zero and both a condition and a method are configured. Otherwise it
        /// calls back at once.
        /// </summary>
        private void condicionPagoAut(EventHandler callback)
        {
            if (ComprobanteActual.Total >= 0 && ComprobanteActual.Pagos.Sum(p => p.Importe) == 0 && _condicionPago > 0 && _metodoPago > 0)
            {
                ObtenerCondicionPago((s, a) =>
                {
                    FormaPago formaPago = (FormaPago)s;
                    CompraPago pago = new CompraPago();
                    pago.Condicion = new FormaPago() { Id = _condicionPago, Clave = formaPago.Clave };
                    pago.Metodo = new MetodoPago() { Id = _metodoPago };
                    pago.Importe = ComprobanteActual.Total;
                    // Type keys 1 and 2 fall due on the emission date; any other key falls due on
                    // the emission date plus NumeroDias, for example 30 days after emission.
                    pago.Vencimiento = formaPago.Tipo.Clave == 1 || formaPago.Tipo.Clave == 2 ? ComprobanteActual.FechaEmision : Convert.ToDateTime(ComprobanteActual.FechaEmision).AddDays(formaPago.NumeroDias);
                    ComprobanteActual.Pagos.Add(pago);

                    if (callback != null)
                        callback(this, new EventArgs());
                });
                // Returns so that the callback runs only once, from inside the server response.
                return;
            }

            if (callback != null)
                callback(this, new EventArgs());
        }

        /// <summary>
        /// Acts only on a voucher that has been saved (Id &gt; 0). A cancelled voucher is refused.
        /// With no status, deletion first asks for confirmation and then checks fuel-consumption
        /// movements. Otherwise, status 3 or type 7 may be deleted after confirmation and anything
        /// else is refused.
        /// </summary>
        private void VerificarEliminarComprobante()
        {
            if (ComprobanteActual != null && ComprobanteActual.Id > 0)
            {
                // Takes the authorizer's Id (0 if there is none) and password before any prompt,
                // so the callbacks below use these values.
                int idUsuarioAutoriza = ComprobanteActual.UsuarioAutoriza != null ? ComprobanteActual.UsuarioAutoriza.Id : 0;
                string usuarioContrasena = _contrasenaUsuarioAutoriza;

                if (!ComprobanteActual.FechaCancelacion.HasValue)
                {
                    if (ComprobanteActual.EstatusCompras == null)
                    {
                        CajaAlerta.Mostrar("¿Esta seguro de eliminar el registro?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.Si_No, (s, a) =>
                        {
                            if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                            {
                                // The fuel check receives the company, branch, series, folio,
                                // emission date as yyyyMMdd and Id. Its callback's sender converts
                                // to true when deletion may go ahead.
                                ValidaryEliminarControldeCargadeCombustible(ComprobanteActual.Empresa.Id, ComprobanteActual.Sucursal.Id, ComprobanteActual.Serie, ComprobanteActual.Folio, ComprobanteActual.FechaEmision.Value.ToString("yyyyMMdd"), ComprobanteActual.Id, (ss, aa) =>
                                {
                                    if (Convert.ToBoolean(ss.ToString()))
                                    {
                                        EliminarComprobante(idUsuarioAutoriza, usuarioContrasena);
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar("No se puede ELIMINAR esta Entrada por Compra, tiene movimientos de consumo en Cargas y Consumos de Combustible.", enumTipoAlerta.Problema, enumTipoSecuenciaBotones.OK);
                                    }
                                });
                            }
                            else
                            {
                                // Declining the confirmation deletes nothing and returns focus to
                                // the supplier field.
                                txtProveedor.Foco(0);
                            }
                        });
                        return;
                    }

                    // Deletion is refused unless the status Id is 3 or the document type Id is 7.
                    if (ComprobanteActual.EstatusCompras.Id != 3 && ComprobanteActual.TipoComprobanteCompra.Id != 7)
                    {
                        CajaAlerta.Mostrar("No se puede eliminar, esta orden fue afectada por una Entrada por Compra.", enumTipoAlerta.Problema, enumTipoSecuenciaBotones.OK);
                        return;
                    }

                    CajaAlerta.Mostrar("¿Esta seguro de eliminar el registro?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.Si_No, (s, a) =>
                    {
                        if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                        {
                            EliminarComprobante(idUsuarioAutoriza, usuarioContrasena);
                        }
                        else
                        {
                            txtProveedor.Foco(0);
                        }
                    });
                    return;
                }

                CajaAlerta.Mostrar("No se puede eliminar un Comprobante que esta Cancelado.", enumTipoAlerta.Problema, enumTipoSecuenciaBotones.OK);
            }
        }
    }
}
