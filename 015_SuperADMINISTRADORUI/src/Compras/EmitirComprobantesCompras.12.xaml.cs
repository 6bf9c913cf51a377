/*
 * Helpers for the purchase voucher page. They drop lines that have nothing pending, reset ids so
 * the voucher can be saved again as new, and print it through a server request that returns a PDF
 * path opened in a browser window. They also mark the voucher as printed or supplied, load series
 * and the company logo, and apply extra charges to the purchase. Charges are applied in steps: the
 * popup returns an OtroCargoCompra, AplicarOtroCargo (with AplicaComoCargo) leaves its amount in
 * _importeOtroCargo, and that amount is then stored as a CargoExtraCompra on ComprobanteActual.
 * The prorating methods later spread the summed charge amounts over the selected lines' Costo in
 * proportion to each line's Subtotal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Silverlight.Base;
using System.Windows.Controls;
using System.Windows;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using System.Windows.Interactivity;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Controls.DataVisualization.Charting;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using Microsoft.Windows.Controls;
using Microsoft.Windows.Controls.Primitives;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using System.Windows.Interactivity;
using VelleLio.Silverlight.Controls.Enums;
using VelleLio.Silverlight.Controls.Configuracion;
using System.Linq.Expressions;
using System.Windows.Threading;
using VelleLio.Silverlight.Controls.Core.Desarrollo;
using System.ServiceModel;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        #region Eliminar detalles surtidos
        /// <summary>
        /// Elimina de la lista de detalles de la compra, aquellos que ya esten surtidos
        /// </summary>
        private void EliminarDetallesSurtidos(Compra com)
        {
            // Builds a new list instead of removing items from com.Detalle while enumerating it. A
            // line is kept only when CantidadPendiente is greater than zero, so lines with zero or
            // negative pending quantity are dropped. For example, pending quantities 3, 0 and 2
            // leave two lines.
            ListaCompraDetalle detalles = new ListaCompraDetalle();
            foreach (CompraDetalle detalle in com.Detalle)
            {
                if (detalle.CantidadPendiente > 0)
                    detalles.Add(detalle);
            }
            // Replaces the whole detail list on the purchase. When no line qualifies, the result
            // is an empty list, not null.
            com.Detalle = detalles;
        }
        #endregion

        /// <summary>
        /// Sirve para asignar el valor de 0 a todos los detalles de la compra, para poder agregarlos como nuevos
        /// </summary>
        private void ResetearIds()
        {
            // Payments may be null and are skipped in that case. Detalle, each line's Impuestos
            // and CargosExtras are enumerated without a null check, so they must not be null when
            // this runs.
            if (ComprobanteActual.Pagos != null)
            {
                foreach (CompraPago pago in ComprobanteActual.Pagos)
                {
                    // An Id of 0 marks the payment as a new record, as the summary describes.
                    pago.Id = 0;
                    // When _permanecerFechaComprobanteFuentePagos is false, every payment's due
                    // date is moved to today. When it is true, the copied due dates are kept.
                    if (!_permanecerFechaComprobanteFuentePagos)
                        pago.Vencimiento = DateTime.Today.ToLocalTime();
                }
            }

            // Each detail line and each of its taxes gets Id 0, so the whole line tree is sent as
            // new rows.
            foreach (CompraDetalle det in ComprobanteActual.Detalle)
            {
                det.Id = 0;
                foreach (CompraImpuesto cimp in det.Impuestos)
                {
                    cimp.Id = 0;
                }
            }
            // Extra charges also lose their ids so they are inserted again together with the
            // voucher.
            foreach (CargoExtraCompra cargoExtraCompra in ComprobanteActual.CargosExtras)
            {
                cargoExtraCompra.Id = 0;
            }
        }

        /// <summary>
        /// A real print needs a saved voucher (non-zero Id). A preview is allowed on an unsaved
        /// one, because ImprimirComprobante then sends the voucher's content itself.
        /// </summary>
        private void ImprimirComprobanteEnPantalla(bool vistaPrevia)
        {
            if (!ComprobanteActual.Id.Equals(0) || vistaPrevia)
                BuscarConfiguracionTiquetera(vistaPrevia);
            else
                CajaAlerta.Mostrar("Primero debe guardar el Comprobante.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null);
        }

        /// <summary>
        /// Realiza el proceso de impresion del comprobante
        /// </summary>
        private void BuscarConfiguracionTiquetera(bool vistaPrevia, EventHandler callback = null)
        {
            // Forwards to ImprimirComprobante with its defaults: open the PDF, no email, no
            // payment notice, first format.
            ImprimirComprobante(vistaPrevia, callback);
        }

        /// <summary>
        /// Realiza la peticion al servidor para marcar como impreso el comprobante
        /// </summary>
        /// <param name="callback">Un callback para realizar alguna accion luego del suceso exitoso de la impresion</param>
        private void MarcarComprobanteComoImpreso(bool esImpreso, EventHandler callback = null)
        {
            // The response body is not inspected. Any reply toggles the txtImpreso animation
            // according to esImpreso and then calls the callback with this page as sender.
            new AjaxRequest()
            {
                Uri = "Compras/MarcarComprobanteComoImpreso",
                Params = new Dictionary<string, object>
                    {
                        {"idComprobante", ComprobanteActual.Id},
                        {"esImpreso", esImpreso}
                    },
                AjaxResponse = (s, a) =>
                {
                    if (esImpreso) this.txtImpreso.IniciarAnimacion();
                    else this.txtImpreso.FinalizarAnimacion();

                    if (callback != null)
                        callback(this, new EventArgs());
                }
            }.Request();
        }

        private void MarcarComprobanteComoSurtido(string motivo = "", EventHandler callback = null)
        {
            // Nothing is sent unless the user picks Sí. Both No and Cancelar just return focus to
            // txtFolio.
            CajaAlerta.Mostrar("¿Desea cambiar estado del Comprobante a surtido?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNoCancelar,
                (ss, aa) =>
                {
                    if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                    {
                        new AjaxRequest()
                        {
                            // The voucher is identified only by its Id, so this is meaningful only
                            // for a voucher that has been saved.
                            Uri = "Compras/MarcarComprobanteComoSurtido",
                            Params = new Dictionary<string, object>
                                {
                                    {"idComprobante", ComprobanteActual.Id},
                                    {"motivo", motivo}
                                },
                            AjaxResponse = (s, a) =>
                            {
                                // The animation is stopped, the text changed and the animation
                                // started again, so the new status is what gets highlighted. The
                                // button is hidden so the same voucher cannot be marked twice from
                                // this screen.
                                this.txtEstatusOrdenCompra.FinalizarAnimacion();
                                this.txtEstatusOrdenCompra.Text = "Estado:Surtida";
                                this.txtEstatusOrdenCompra.IniciarAnimacion();
                                this.btnMarcarSurtida.Visibility = System.Windows.Visibility.Collapsed;

                                if (callback != null)
                                    callback(this, new EventArgs());
                            }
                        }.Request();
                    }
                    else
                        this.txtFolio.Foco();
                }
            );
        }

        /// <summary>
        /// Hace la peticion al servidor para imprimir comprobante
        /// </summary>
        /// <param name="callback">String enviado con el nombre del archivo impreso</param>
        private void ImprimirComprobante(bool vistaPrevia, EventHandler callback = null, bool imprimir = true,
                                         bool esEnviarCorreo = false, bool esAvisoPago = false,
                                         string fechaAviso = "", bool imprimirSegundoFormato = false)
        {
            // compraCadena stays empty for a normal print, where the server works from idCompra.
            // In preview mode the current in-memory voucher is serialized, so the server sees
            // unsaved edits even when Id is 0.
            string compra = "";
            if (vistaPrevia)
            {
                // Sets Persona to 1 on the consignee before serializing. This changes
                // ComprobanteActual itself, not just the JSON text.
                if (ComprobanteActual.ConsignadoA != null)
                    ComprobanteActual.ConsignadoA.Persona = 1;
                compra = JsonManager.ConvertObjectToJSON(ComprobanteActual);
                // Every ampersand in the JSON text is replaced with the token _Ampersam before the
                // text is sent as a parameter.
                compra = compra.Replace("&", "_Ampersam");
            }

            // The busy indicator is cleared as the first step of the response handler, on both the
            // success and the error paths.
            this.busy_emitir_comprobantes_compras.IsBusy = true;

            // imprimirComoInventario is sent as the lowercased text of a nullable bool: "true",
            // "false", or an empty string when the check box is indeterminate. noManejaCosto is
            // true when either the second format is requested or _noUsarCosto is set.
            new AjaxRequest()
            {
                Uri = "Compras/ImprimirCompra",
                Params = new Dictionary<string, object>
                    {
                        {"idCompra", ComprobanteActual.Id},
                        {"esEnviarCorreo", esEnviarCorreo},
                        {"compraCadena", compra},
                        {"cargosExtrasSubtotales", _cargosExtrasSubtotales},
                        {"imprimirComoInventario", chkImpresionInv.IsChecked.ToString().ToLower()},
                        {"noManejaCosto", imprimirSegundoFormato || _noUsarCosto},
                        {"idEmpresa", ComprobanteActual.Empresa.Id},
                        {"idSucursal", ComprobanteActual.Sucursal.Id},
                        {"idtipoComp", ComprobanteActual.TipoComprobanteCompra.Id},
                        {"serieComp", ComprobanteActual.Serie},
                        {"folioComp", ComprobanteActual.Folio},
                        {"esAvisoPago", esAvisoPago}, 
                        {"fechaAviso", fechaAviso},
                        {"esVistaPrevia", vistaPrevia}
                    },
                AjaxResponse = (s, a) =>
                {
                    this.busy_emitir_comprobantes_compras.IsBusy = false;
                    // Every backslash in the raw response text is turned into a forward slash
                    // before deserializing, including backslashes that are JSON escapes. A
                    // returned path therefore comes back with forward slashes.
                    ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result.Replace("\\", "/"));
                    if (res.success)
                    {
                        // res.message is a path relative to the server root. The ".pdf" extension
                        // is appended both here and in the value passed to the callback.
                        string rutaArchivo = Tools.ServerUri() + res.message;
                        // The browser's available screen size is read through JavaScript and
                        // parsed as decimal. It is used to size the popup to the full available
                        // screen.
                        decimal width = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                        decimal height = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                        // The printed highlight starts whenever the server succeeds, even when
                        // imprimir is false. The voucher is only marked as printed on the server
                        // when the PDF window is actually opened.
                        this.txtImpreso.IniciarAnimacion();
                        if (imprimir == true)
                        {
                            // The window is opened with the fixed name ImpresionComprobante, so
                            // later prints load into the same named browser window instead of
                            // opening new ones.
                            HtmlPage.Window.Eval("window.open(\"" + rutaArchivo + ".pdf\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + height + ",width=" + width + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                            // Se marca el comprobante como impreso
                            MarcarComprobanteComoImpreso(true);
                        }

                        // The callback's sender is the PDF file name, not the page. On failure the
                        // sender is an empty string, so callers can tell the two cases apart by
                        // the sender.
                        if (callback != null)
                            callback(res.message + ".pdf", new EventArgs());
                    }
                    else
                    {
                        CajaAlerta.Mostrar(res.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null);
                        if (callback != null)
                            callback("", new EventArgs());
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Obtiene la ruta del logotipo de la empresa
        /// </summary>
        private void ObtenerUrlLogo(EventHandler callback)
        {
            // The callback is invoked without a null check and receives the logo URL from
            // res.message as its sender, so it must always be supplied.
            new AjaxRequest()
            {
                Uri = "Configuracion/ObtenerUrlLogotipoSL",
                Params = new Dictionary<string, object>
                    {
                        {"idEmpresa", ComprobanteActual.Empresa.Id}
                    },
                AjaxResponse = (s, a) =>
                {
                    ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    callback(res.message, new EventArgs());
                }
            }.Request();
        }

        private void ObtenerSeriesCompartidas()
        {
            new AjaxRequest()
            {
                // Requests the series available for the current company, branch and purchase
                // document type.
                Uri = "Compras/ObtenerSeriesDesdeFiltroDocumentoSL",
                Params = new Dictionary<string, object>
                    {
                        {"iempresa", ComprobanteActual.Empresa.Id},
                        {"isucursal", ComprobanteActual.Sucursal.Id},
                        {"idocumento", ComprobanteActual.TipoComprobanteCompra.Id}
                    },
                AjaxResponse = (ss, aa) =>
                {
                    // The returned list replaces the series combo's items, and focus moves there
                    // so a series can be picked at once.
                    ListaConsultaGenerica listaComprobantesCompras = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), aa.Result);
                    cboSerie.ItemsSource = listaComprobantesCompras;
                    cboSerie.Foco();
                }
            }.Request();
        }

        /// <summary>
        /// Manda a abrir ventana para seleccionar otro cargos dependiendo del proveedor
        /// </summary>
        private void ObtenerConfiguracionCargoExtra()
        {
            // Only an exact total of 0 is rejected here. After the alert is closed, editing
            // restarts on the first grid row so the user can enter lines.
            if (ComprobanteActual.Total == 0)
            {
                CajaAlerta.Mostrar("El total del Comprobante debe ser mayor a 0.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                    delegate(object s, EventArgs a)
                    {
                        this.gridDetalle.IniciarEdicion(0);
                    }
                    );
                return;
            }

            ConsultaGenerica moneda = (ConsultaGenerica)cboMoneda.SelectedItem;
            // The currency's Extra text is split on spaces, and the second token is passed to the
            // popup. Extra must therefore contain at least two space-separated parts, or datos[1]
            // throws.
            string[] datos = moneda.Extra.Split(' ');
            // The exchange rate defaults to 0 when the text box is empty or only whitespace.
            // Non-numeric text makes decimal.Parse throw.
            decimal tipoCambio = 0;
            if (!string.IsNullOrEmpty(txtTipoCambio.Text.Trim()))
                tipoCambio = decimal.Parse(txtTipoCambio.Text);

            PopupComprobanteGenerarOtroCargo vent =
                new PopupComprobanteGenerarOtroCargo(ComprobanteActual.Empresa.Id,
                    ComprobanteActual.Sucursal.Id,
                    this.ComprobanteActual, _tasaIvaSerie, _utilizaCargosPorImporte,
                    datos[1].ToString(), tipoCambio, this.cboMoneda.SelectedId, _generaCarteraCargoExtra,
                    _provCargoExtraObligatorio);
            // When the popup closes, the sender is the chosen charge. It is applied to the
            // purchase and the button bar is flagged as modified so the change can be saved.
            vent.CerrarCargos += (s, a) =>
                            {
                                OtroCargoCompra cargo = (OtroCargoCompra)s;
                                AplicarOtroCargo(cargo);
                                Pbase.ObtenerBarraBotones().ModificarBarra(true);
                            };
            vent.Show();
        }

        /// <summary>
        /// Aplica el catalogo que es como cargo extra de compra
        /// </summary>
        /// <param name="cargo"></param>
        private void AplicaComoCargo(OtroCargoCompra cargo, decimal tasa, decimal totUnidades = 0)
        {
            // Percentage mode takes tasa percent of either the total or the subtotal, depending on
            // TomarTotal. For example, a total of 1000 with a rate of 16 and TomarTotal set gives
            // 160.
            if (cargo.PorPorcentaje)
            {
                if (cargo.TomarTotal)
                {
                    _importeOtroCargo = ComprobanteActual.Total * (tasa / 100);
                }
                else
                {
                    _importeOtroCargo = ComprobanteActual.TotalSubtotal * (tasa / 100);
                }
            }
            else if (cargo.PorUnidad)
            {
                // Unit mode uses totUnidades when the caller passes a non-zero value. Otherwise it
                // sums Cantidad1 over grid lines that have a real article and whose unit name is
                // exactly "KG" (case-sensitive).
                ListaCompraDetalle ld = (ListaCompraDetalle)gridDetalle.FuenteDatos;
                decimal unidadesArtKg = 0;
                if (totUnidades != 0)
                {
                    unidadesArtKg = totUnidades;
                }
                else
                {
                    foreach (CompraDetalle d in ld)
                    {
                        if (d.Articulo.Id != 0 && d.UnidadMedida1Nombre == "KG")
                        {
                            unidadesArtKg += d.Cantidad1;
                        }
                    }
                }

                //obtenemos el cargo extra entre las unidades que vienen
                _importeOtroCargo = ((unidadesArtKg / (cargo.IdunidadMedida.Unidades == 0 ? 1 : cargo.IdunidadMedida.Unidades)) * cargo.ImporteCargo);
                // The unit count is divided by the charge unit's Unidades, with 0 treated as 1,
                // and then multiplied by ImporteCargo. For example, 500 kg with Unidades 50 and
                // ImporteCargo 12 gives 10 * 12 = 120. The name gets this breakdown appended on
                // every call.
                cargo.Nombre = cargo.Nombre + ": " + (unidadesArtKg / (cargo.IdunidadMedida.Unidades == 0 ? 1 : cargo.IdunidadMedida.Unidades)) + " * " + cargo.ImporteCargo + " =";
            }
            else
            {
                // In any other mode the charge's own ImporteCargo is used as the amount unchanged.
                _importeOtroCargo = cargo.ImporteCargo;
            }
        }

        /// <summary>
        /// Aplica el catalogo que es como cargo extra de compra
        /// </summary>
        /// <param name="cargo"></param>
        private void AplicarOtroCargo(OtroCargoCompra cargo, bool act = false)
        {
            // Nothing is added when cargo.Id is 0 or negative; only the grid refresh at the end
            // runs. The act flag recomputes the amount without adding a new charge row.
            bool piezaPorDistribuir = false;
            bool metroPorDistribuir = false;
            int contadorProrrateo = 0;
            decimal unidades = 0;
            List<int> listaPosicionarPiezas = new List<int>();
            ListaCompraDetalle ld;
            ld = (ListaCompraDetalle)gridDetalle.FuenteDatos;
            if (cargo.Id > 0)
            {
                // When charges are not entered by amount, the lines are scanned first to collect
                // the unit total and the positions of piece or meter lines.
                if (!_utilizaCargosPorImporte)
                {
                    for (int i = 0; i < ld.Count; i++)
                    {
                        if (ld[i].Articulo.Id != 0)
                        {
                            // With DatoConversionArticulo, only lines whose own unit or any of the
                            // four conversions has Tipo.Clave 95 add units. The line's own unit
                            // adds Cantidad1 directly. Otherwise ObtenerCantidadesEnbaseUnidad
                            // receives the running total and returns the updated total.
                            if (cargo.DatoConversionArticulo)
                            {
                                if ((ld[i].Articulo.Conversion1 != null && ld[i].Articulo.Conversion1.Tipo.Clave == 95) ||
                                    (ld[i].Articulo.Conversion2 != null && ld[i].Articulo.Conversion2.Tipo.Clave == 95) ||
                                    (ld[i].Articulo.Conversion3 != null && ld[i].Articulo.Conversion3.Tipo.Clave == 95) ||
                                    (ld[i].Articulo.Conversion4 != null && ld[i].Articulo.Conversion4.Tipo.Clave == 95) ||
                                    ld[i].UnidadMedida1.Tipo.Clave == 95)
                                {
                                    if (ld[i].UnidadMedida1.Tipo.Clave == 95)
                                    {
                                        unidades += ld[i].Cantidad1;
                                    }
                                    else
                                    {
                                        unidades = ObtenerCantidadesEnbaseUnidad(unidades, ld, i);
                                    }
                                }
                            }
                            else
                            {
                                // Without DatoConversionArticulo, units are classified by name,
                                // ignoring case. Piece and meter names (METRO, MT, MTR, MET) queue
                                // the line index for per-line distribution. Other lines add
                                // Cantidad1 only when the article is not prorrateable.
                                if ((ld[i].UnidadMedida1Nombre.ToUpper() == "PIEZAS") || (ld[i].UnidadMedida1Nombre.ToUpper() == "PIEZA"))
                                {
                                    piezaPorDistribuir = true;
                                    listaPosicionarPiezas.Add(i);
                                    contadorProrrateo++;
                                }
                                else if ((ld[i].UnidadMedida1Nombre.ToUpper() == "METRO") ||
                                   (ld[i].UnidadMedida1Nombre.ToUpper() == "MT") ||
                                    (ld[i].UnidadMedida1Nombre.ToUpper() == "MTR") ||
                                    (ld[i].UnidadMedida1Nombre.ToUpper() == "MET"))
                                {
                                    metroPorDistribuir = true;
                                    listaPosicionarPiezas.Add(i);
                                    contadorProrrateo++;
                                }
                                else if (!ld[i].Articulo.EsProrrateable)
                                {
                                    unidades += ld[i].Cantidad1;
                                }
                            }
                        }
                    }

                    // If any piece or meter line exists and the charge is per unit,
                    // PopupCargosPieza handles the distribution. This method then refreshes the
                    // grid and returns without storing the charge itself.
                    if ((metroPorDistribuir || piezaPorDistribuir))
                    {
                        //obtenemos el cargo extra entre las piezas que vienen
                        PopupCargosPieza p;
                        if (cargo.PorUnidad)
                        {
                            if (cargo.Id > 0)
                            {
                                p = new PopupCargosPieza(listaPosicionarPiezas, ld, cargo, unidades);
                                p.CerrarCargoPieza += (s, a) =>
                                    {
                                        OtroCargoCompra cargoPasar = null;
                                        AplicarOtroCargo(cargoPasar, null, a);
                                    };
                                p.Show();
                            }
                            this.gridDetalle.IniciarGrid(false, true, null, false);
                            return;
                        }
                    }
                    // For every other case the amount is left in _importeOtroCargo.
                    // AplicaComoCargo handles catalog charges. Otherwise the amount is the fixed
                    // ImporteCargo or, in percentage mode, for example a subtotal of 2000 at 5
                    // percent gives 100.
                    decimal rate = cargo.Tasa;
                    _idCargo = cargo.Id;
                    if (cargo.AplicaComoCargo)
                    {
                        AplicaComoCargo(cargo, rate, unidades);
                    }
                    else if (!cargo.AplicaComoCargo)
                    {
                        _importeOtroCargo = cargo.ImporteCargo;
                        if (cargo.PorPorcentaje)
                        {
                            _importeOtroCargo = (cargo.TomarTotal ? ComprobanteActual.Total : ComprobanteActual.TotalSubtotal) * (rate / 100);
                        }
                    }

                    // The charge list is created on first use, so the first charge works on a
                    // voucher that has none yet.
                    if (ComprobanteActual.CargosExtras == null)
                        ComprobanteActual.CargosExtras = new ListaCargoExtraCompra();

                    // With act set, the amount is recalculated but no new CargoExtraCompra is
                    // added, which keeps an existing charge from being duplicated.
                    if(!act){
                    ComprobanteActual.CargosExtras.Add(new CargoExtraCompra()
                        {
                            CargoCompra = cargo,
                            Importe = _importeOtroCargo,
                            SubtotalGrabado = cargo.SubtotalGrabado,
                            SubtotalExento = cargo.SubtotalExento,
                            SubtotalTasa0 = cargo.SubtotalTasa0,
                            Factura = cargo.Factura,
                            IsrRetenido = cargo.IsrRetenido,
                            IvaRetenido = cargo.IvaRetenido,
                            IvaGrabado = cargo.IvaGrabado,
                            Proveedor = cargo.Proveedor,
                            Iva = cargo.Iva,
                            Total = cargo.Total,
                            Tasa = cargo.Tasa,
                            NoGeneraCartera = cargo.NoGeneraCartera,
                            NoAfectaCosto = cargo.NoAfectaCosto,
                            Cxp = cargo.Cxp,
                            Moneda = cargo.Moneda,
                            Subtotal = cargo.Subtotal,
                            TipoCambio = cargo.TipoCambio,
                            FechaFactura = cargo.FechaFactura,
                            FechaFacturaVence = cargo.FechaFacturaVence,
                            CargoExtraCompraCategoria = cargo.CargoExtraCompraCategoria,
                            IdOtroCargo = cargo.IdOtroCargo
                        });
                   }
                    MostrarGridOtrosCargos();

                    // Line costs are recalculated with this charge only when the charge affects
                    // cost. A charge with NoAfectaCosto is still stored and shown.
                    if (!cargo.NoAfectaCosto)
                    {
                        OtroCargoCompra o = cargo;
                        CalcularCostos(null, o);
                    }
                }
                else
                {
                    // In amount mode the charge's own importe, IVA and total are copied as entered
                    // and no unit or percentage math is done. Costs are recalculated afterwards
                    // without passing the charge.
                    cargo.Nombre = cargo.Nombre + ":  ";
                    _importeOtroCargo = cargo.ImporteCargo;
                    decimal iva = cargo.Iva;
                    decimal total = cargo.Total;
                    if (ComprobanteActual.CargosExtras == null)
                        ComprobanteActual.CargosExtras = new ListaCargoExtraCompra();
                    if (!act)
                    {

                        ComprobanteActual.CargosExtras.Add(new CargoExtraCompra()
                        {
                            CargoCompra = cargo,
                            Importe = _importeOtroCargo,
                            Iva = iva,
                            Total = total,
                            NoGeneraCartera = cargo.NoGeneraCartera,
                            NoAfectaCosto = cargo.NoAfectaCosto,
                            Cxp = cargo.Cxp,
                            Moneda = cargo.Moneda,
                            Subtotal = cargo.Subtotal,
                            TipoCambio = cargo.TipoCambio,
                            SubtotalGrabado = cargo.SubtotalGrabado,
                            SubtotalExento = cargo.SubtotalExento,
                            SubtotalTasa0 = cargo.SubtotalTasa0,
                            Factura = cargo.Factura,
                            IsrRetenido = cargo.IsrRetenido,
                            IvaRetenido = cargo.IvaRetenido,
                            IvaGrabado = cargo.IvaGrabado,
                            Proveedor = cargo.Proveedor,
                            Tasa = cargo.Tasa,
                            FechaFactura = cargo.FechaFactura,
                            CargoExtraCompraCategoria = cargo.CargoExtraCompraCategoria,
                            IdOtroCargo = cargo.IdOtroCargo,
                            UUID = cargo.UUID
                        });
                    }
                    MostrarGridOtrosCargos();
                    CalcularCostos(null, null);
                }
            }

            // The grid is redrawn on every path that reaches the end, including when the charge Id
            // is not positive.
            this.gridDetalle.IniciarGrid(false, true, null, false);
        }

        /// <summary>
        /// Hace el calculo del prorrameo del cargo extra que tengan configurado para que se considere en al compra.
        /// </summary>
        /// <param name="detalles"></param>
        private void CalcularCostosPorRenglonSeleccionadoArt(ListaCompraDetalle detalles)
        {
            

            // Uses the SeleccionadoParaCargo flags already on the lines, not the grid selection.
            // Each flagged line's share is its Subtotal over the flagged non-prorrateable
            // subtotal, divided by Cantidad1 to get a per-unit value.
            foreach (CompraDetalle detalle in detalles)
            {
                if (detalle.SeleccionadoParaCargo)
                {
                    detalle.SeleccionadoParaCargo = true;
                    decimal precio = 0;
                    if (detalle.PrecioBaseDesc != 0)
                        precio = detalle.PrecioBaseDesc;
                    else
                        precio = detalle.PrecioBase;

                    // Example: flagged subtotals of 300 and 700 with prorratable charges of 100.
                    // The line of 300 with Cantidad1 10 gets 300/1000/10 = 0.03, times 100 = 3
                    // added to Costo. A Cantidad1 of 0 throws DivideByZeroException.
                    decimal porCtoProrratear = ObtenerPorcentajeProrratearCostoSeleccionadosArt(detalle.Subtotal) / detalle.Cantidad1;
                    decimal impProrratear = ObtenerImporteProrratearPorPorcentajeSelecciondo(porCtoProrratear);
                    // Formatting with six decimals and parsing back rounds the added amount to six
                    // decimal places before adding it to Costo.
                    detalle.Costo += decimal.Parse(impProrratear.ToString("0.000000"));
                }
            }
        }

        /// <summary>
        /// Hace el calculo del prorrameo del cargo extra que tengan configurado para que se considere en al compra
        /// </summary>
        /// <param name="detalles"></param>
        private void CalcularCostosPorRenglonSeleccionado(ListaCompraDetalle detalles)
        {
            // Grid positions are counted from 1, matching cont. Every line's flag is cleared first
            // and set again only for selected rows, so the flags always reflect the current grid
            // selection.
            int cont = 1;
            foreach (CompraDetalle detalle in detalles)
            {
                detalle.SeleccionadoParaCargo = false;
                if (gridDetalle.PosicionesSeleccionadas.Contains(cont))
                {
                    detalle.SeleccionadoParaCargo = true;
                    decimal precio = 0;
                    if (detalle.PrecioBaseDesc != 0)
                        precio = detalle.PrecioBaseDesc;
                    else
                        precio = detalle.PrecioBase;
                    // Same share calculation as the Art variant, but the base is taken from the
                    // grid's selected positions instead of the flags.
                    decimal porCtoProrratear = ObtenerPorcentajeProrratearCostoSeleccionados(detalle.Subtotal) / detalle.Cantidad1;
                    decimal impProrratear = ObtenerImporteProrratearPorPorcentajeSelecciondo(porCtoProrratear);
                    detalle.Costo += decimal.Parse(impProrratear.ToString("0.000000"));
                }
                cont++;
            }
        }

        /// <summary>
        /// Obtiene el importe del cargo extra que se distribuira en cada renglon
        /// </summary>
        /// <param name="porcentaje"></param>
        /// <returns></returns>
        private decimal ObtenerImporteProrratearPorPorcentajeSelecciondo(decimal porcentaje)
        {
            decimal importe = 0;
            // The per-unit share is multiplied by the total of all charges marked for prorating
            // over selected articles.
            importe = porcentaje * ObtenerImporteProrratearSeleccionado();
            return importe;
        }

        /// <summary>
        /// Suma los importe de los cargos extra
        /// </summary>
        /// <returns></returns>
        private decimal ObtenerImporteProrratearSeleccionado()
        {
            decimal importe = 0;
            // CargosExtras is enumerated without a null check. A charge counts only when it
            // applies as a catalog charge, is set to prorate over selected articles, and its Tipo
            // is null or has Clave 1.
            foreach (CargoExtraCompra c in ComprobanteActual.CargosExtras)
            {
                if (c.CargoCompra.AplicaComoCargo && c.CargoCompra.SeleccionarArticulosProrratear)
                {
                    if (c.CargoCompra.Tipo == null)
                        importe += c.Importe;
                    else if (c.CargoCompra.Tipo.Clave == 1)
                        importe += c.Importe;
                }
            }

            return importe;
        }

        /// <summary>
        /// Obtiene el porcentaje para prorrateo
        /// </summary>
        /// <param name="importe"></param>
        /// <returns></returns>
        private decimal ObtenerPorcentajeProrratearCostoSeleccionados(decimal importe)
        {
            decimal porc = 0;
            decimal base_ = ObtenerSubTotalProrrateableCostoSeleccionados();
            // A zero or negative base leaves the percentage at 0, so no cost is added and no
            // division by zero happens.
            if (base_ > 0)
                porc = importe / base_;
            return porc;
        }

        /// <summary>
        /// Obtiene el porcentaje para prorrateo cuando es articulo
        /// </summary>
        /// <param name="importe"></param>
        /// <returns></returns>
        private decimal ObtenerPorcentajeProrratearCostoSeleccionadosArt(decimal importe)
        {
            decimal porc = 0;
            decimal base_ = ObtenerSubTotalProrrateableCostoSeleccionadosArt();
            // Same guard as the non-Art version: when no flagged non-prorrateable line has a
            // positive subtotal, nothing is prorated.
            if (base_ > 0)
                porc = importe / base_;
            return porc;
        }

        /// <summary>
        /// Obtiene los subtotales para realizar el prorrateo cuando es por articulo
        /// </summary>
        /// <returns></returns>
        private decimal ObtenerSubTotalProrrateableCostoSeleccionadosArt()
        {
            decimal subtotal = 0;
            int cont = 1;
            foreach (CompraDetalle det in ComprobanteActual.Detalle)
            {
                // Only lines that are flagged and whose article is not prorrateable add their
                // Subtotal to the base.
                if (!det.Articulo.EsProrrateable && det.SeleccionadoParaCargo)
                    subtotal += det.Subtotal;
                cont++;
            }
            return subtotal;
        }

        /// <summary>
        /// Obtiene los subtotales para realizar el prorrateo
        /// </summary>
        /// <returns></returns>
        private decimal ObtenerSubTotalProrrateableCostoSeleccionados()
        {
            decimal subtotal = 0;
            int cont = 1;
            foreach (CompraDetalle det in ComprobanteActual.Detalle)
            {
                // Positions are counted over ComprobanteActual.Detalle, while
                // CalcularCostosPorRenglonSeleccionado counts over the list it receives. The
                // shares add up correctly only when both are in the same order.
                if (!det.Articulo.EsProrrateable && gridDetalle.PosicionesSeleccionadas.Contains(cont))
                    subtotal += det.Subtotal;
                cont++;
            }
            return subtotal;
        }
    }
}
