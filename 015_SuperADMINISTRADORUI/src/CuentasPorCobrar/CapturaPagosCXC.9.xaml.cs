/*
 * Generates the electronic payment receipt for a recorded payment movement, looks up a seller, and
 * loads the payment configuration that shapes this capture page. ObtenerPagosParaAplicar fetches
 * the payment for _idMovimiento. If any of its detail lines is PPD, it passes the payment to
 * GenerarRecibosGlobal, which keeps only the PPD lines through FiltarPago and posts the result
 * either for stamping or for a PDF preview. Both requests share busy_captura_pagos, the
 * Si/No/VistaPrevia buttons and btnGuardar, and re-enable them when a request settles.
 * CargarConfiguracionPagosParcialidades fills _config, and GenerarRecibosGlobal later reads its
 * company, branch, voucher type and series from it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Net;
using System.Windows.Browser;
using System.Linq;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls; 

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
	public partial class CapturaPagosCXC : PaginaBase
    {

        #region PRINCIPAL

        private void ObtenerPagosParaAplicar(bool esVistaPrevia = false)
        {
            busy_captura_pagos.IsBusy = true;
            // The filter text begins with "and", so it extends an existing condition, and it
            // narrows the query to the single movement _idMovimiento.
            string filtros = "" + " and (mov.id = " + _idMovimiento + ") ";
            // Start and end dates are both the emission date in yyyyMMdd form, so the search
            // covers that one day for the selected company and branch.
            AjaxRequest enviar = new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerPagosParcialidadesAutomatico",
                Params = new Dictionary<string, object>
                        {
                        {"idempresa",cboEmpresas.SelectedId}, 
                        {"idSucursal",cboSucursales.SelectedId}, 
                        {"fechaInicio",txtFechaEmision.Fecha.Value.ToString("yyyyMMdd")}, 
                        {"fechaFin",txtFechaEmision.Fecha.Value.ToString("yyyyMMdd")},
                        {"filtros", filtros}
                        },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The button bar is shown again as soon as any response arrives, before the
                    // result is checked.
                    Pbase.ObtenerBarraBotones().Visibility = Visibility.Visible;
                    // A response is treated as failed when the text "ERROR|" appears anywhere in
                    // it; otherwise it is parsed as a JSON list of payments.
                    if (a.Result.IndexOf("ERROR|") == -1)
                    {
                        ListaFacturaPagoParcialGlobal listaPago = (ListaFacturaPagoParcialGlobal)JsonManager.ConvertJsonToObject(typeof(ListaFacturaPagoParcialGlobal), a.Result);
                            // Only the first payment of the list is used; an empty list resets the
                            // screen and frees the buttons without generating anything.
                            FacturaPagoParcialGlobal pago = listaPago.FirstOrDefault();
                            if (pago == null)
                            {
                                ReiniciarPantalla();
                                btnSi.IsEnabled = btnNo.IsEnabled = btnVistaPrevia.IsEnabled = true;
                                busy_captura_pagos.IsBusy = false;
                                return;
                            }

                         // Despite its name, PPDCount counts the non-PPD lines. For example, with
                         // three lines all non-PPD, 3 == 3 and the info alert is shown; with two
                         // of three non-PPD, 2 != 3 and generation goes ahead. An empty Detail
                         // gives 0 == 0 and also takes the alert path.
                         int PPDCount = pago.Detalle.Where(P => P.EsPPD == false).Count();
                            if (PPDCount == pago.Detalle.Count)
                            {
                                btnSi.IsEnabled = btnNo.IsEnabled = btnVistaPrevia.IsEnabled = true;
                                // The busy indicator stays on until the user accepts this alert,
                                // and the screen is then reset.
                                CajaAlerta.Mostrar("El pago no contiene CFDI con método de pago PPD, no se generará el Recibo Electrónico de Pago.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
                                {
                                    ReiniciarPantalla();
                                    busy_captura_pagos.IsBusy = false;
                                });
                            }
                            else
                                GenerarRecibosGlobal(pago, esVistaPrevia);
                    }
                    else
                    {
                        // The busy flag is cleared before asking, so the page is usable while the
                        // retry question is open.
                        busy_captura_pagos.IsBusy = false;
                        CajaAlerta.Mostrar("Ocurrio un error al buscar: \n ¿desea intentarlo de nuevo?", enumTipoAlerta.Error, enumTipoSecuenciaBotones.SiNo, delegate(object ss, EventArgs aa)
                        {
                            // Si repeats the same lookup with the same preview flag; the buttons
                            // are only re-enabled on the No path.
                            if (ss.Equals(enumTipoBotonAlerta.Si))
                            {
                                ObtenerPagosParaAplicar(esVistaPrevia);
                            }
                            else
                            {
                                btnSi.IsEnabled = btnNo.IsEnabled = btnVistaPrevia.IsEnabled = true;
                                ReiniciarPantalla();
                            }
                        });
                    }
                }
            };
            enviar.Request();
        }

        //Este metodo quita del objeto que nos vienen registros que no sean PPD
        private FacturaPagoParcialGlobal FiltarPago(FacturaPagoParcialGlobal pago)
        {
            //instanciamos la clase de la interface a nombre de la lista
            ListaFacturaPagoParcialGlobalDetalle lista = new ListaFacturaPagoParcialGlobalDetalle();

            //hacemos el recorrido de la lista para guardar solo los registros necesarios
            foreach (FacturaPagoParcialGlobalDetalle item in pago.Detalle)
            {
                // Only lines flagged EsPPD are kept. The passed object's Detail is replaced in
                // place, so the caller's instance is changed too.
                if (item.EsPPD)
                    lista.Add(item);
            }

            //la lista se le asingna a la lista original
            pago.Detalle = lista;
            return pago;
        }

        /// <summary>
        /// Posts the filtered payment to the server for stamping or preview. On success it either
        /// emails the stamped receipt or opens the preview PDF in a new browser window.
        /// </summary>
        private void GenerarRecibosGlobal(FacturaPagoParcialGlobal pago, bool esVistaPrevia = false)
        {
            // A null payment re-enables the controls, shows btnGuardar, warns the user and resets
            // the screen without calling the server.
            if (pago == null)
            {
                btnSi.IsEnabled = btnNo.IsEnabled = btnVistaPrevia.IsEnabled = true;
                busy_captura_pagos.IsBusy = false;
                btnGuardar.Visibility = Visibility.Visible;
                CajaAlerta.Mostrar("No se pudo generar el Recibo Electrónico de Pago.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.Aceptar);
                ReiniciarPantalla();
                return;
            }

            // Filtering happens before serialization, so the posted jsonFactura contains only the
            // PPD lines.
            pago = FiltarPago(pago);
            // btnGuardar stays hidden while the request runs. It is shown again on failure, after
            // a preview, or after printing in mErrorTimbrado.
            btnGuardar.Visibility = Visibility.Collapsed;
            // A zero IdEmpresaRep in _config falls back to the company selected on screen. A
            // missing emission date falls back to today for both date bounds.
            AjaxRequest enviar = new AjaxRequest
            {
                Uri = "CuentasPorCobrar/GenerarFacturasParcialidadGlobal",
                Params = new Dictionary<string, object>
                {
                    {"idempresa", _config.IdEmpresaRep == 0 ? cboEmpresas.SelectedId : _config.IdEmpresaRep},
                    {"idSucursal", _config.IdSucursalRep == 0 ? 0 : _config.IdSucursalRep},
                    {"fechaInicio", txtFechaEmision.Fecha.HasValue ? txtFechaEmision.Fecha.Value.ToString("yyyyMMdd") : DateTime.Today.ToString("yyyyMMdd")},
                    {"fechaFin", txtFechaEmision.Fecha.HasValue ? txtFechaEmision.Fecha.Value.ToString("yyyyMMdd") : DateTime.Today.ToString("yyyyMMdd")},
                    {"idTipocomp", _config.IdTipoComprobanteRep == 0 ? 0 : _config.IdTipoComprobanteRep},
                    {"serie", string.IsNullOrEmpty(_config.SerieRep) ? "" : _config.SerieRep},
                    {"jsonFactura", JsonManager.ConvertObjectToJSON(pago).Replace("&", "_amp_").Replace("+","_mas_") }, //Reemplazmos los simbolos por texto para que no se corrompa en el JSON
                    {"esVistaPrevia", esVistaPrevia},
                    {"uuidsRelacionados", uuidsRelacionados },
                    { "idMovimientoPago", _idMovimiento}
                },
                AjaxResponse = (s, a) =>
                {
                    
                    // The busy indicator is cleared on every response, before the result is
                    // parsed.
                    busy_captura_pagos.IsBusy = false;
                    // The related UUIDs are cleared after a real generation but kept after a
                    // preview, so a following real run still sends them.
                    if (!esVistaPrevia)
                        uuidsRelacionados = "";

                    // On success, message carries the stamped receipt id for a real run or a
                    // server-relative file path for a preview.
                    ServerResult resut = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (!resut.success)
                    {
                        btnSi.IsEnabled = btnNo.IsEnabled = btnVistaPrevia.IsEnabled = true;
                        btnGuardar.Visibility = Visibility.Visible;
                        // Without an XmlError name, a plain error alert is shown; with one, a
                        // two-button alert offers the stamping error XML.
                        if (string.IsNullOrEmpty(resut.XmlError))
                            CajaAlerta.Mostrar(resut.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                        else
                        {
                            string btn2 = " Aceptar ";
                            string btn3 = " Ver XML ";
                            EventHandler mXmlError = delegate(object _xmle, EventArgs _xmla)
                                {
                                    // When the alert returns No, the XML named by XmlError is
                                    // opened from the server's ErroresTimbrado folder in a new
                                    // browser window.
                                    if (_xmle.Equals(enumTipoBotonAlerta.No))
                                    {
                                        HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + "ErroresTimbrado/" + resut.XmlError + "')");
                                    }
                            };
                            CajaAlerta.Mostrar(resut.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.SiNo, mXmlError, "", "_Aceptar", btn2, btn3);
                        }
                        // The screen is reset right after the alert is shown, without waiting for
                        // the user's answer.
                        ReiniciarPantalla();
                        return;
                    }

                    btnSi.IsEnabled = btnNo.IsEnabled = btnVistaPrevia.IsEnabled = true;
                    if (esVistaPrevia == false)
                    {
                        imgEnviandoCorreo.Visibility = Visibility.Visible;
                        // message must parse as a long id here; a non-numeric message would throw
                        // a FormatException inside the response handler.
                        long idComprobanteCobroTimbrado = long.Parse(resut.message);
                        int cliente = pago.IdCliente;


                        // The handler is passed to EnviarCFDIPorCorreo. When invoked, it hides the
                        // mail indicator, shows the printing overlay and prints the stamped CFDI.
                        // It then shows btnGuardar and hides the overlay once printing completes.
                        EventHandler mErrorTimbrado = delegate
                       {
                           imgEnviandoCorreo.Visibility = Visibility.Collapsed;
                           ReiniciarPantalla();
                           gridImprimiendo.Visibility = bdrRecibo.Visibility = Visibility.Visible;
                           // This parses the same message again, so it holds the same value as
                           // idComprobanteCobroTimbrado.
                           long idComprobanteTimbrado = long.Parse(resut.message);
                           Servicios.ServiciosVenta.ImprimirCFDIEmitido(idComprobanteTimbrado, delegate
                           {
                               btnGuardar.Visibility = Visibility.Visible;
                               gridImprimiendo.Visibility = bdrRecibo.Visibility = Visibility.Collapsed;
                               ReiniciarPantalla();
                           });
                       };

                        Servicios.ServiciosVenta.EnviarCFDIPorCorreo(idComprobanteCobroTimbrado, cliente, false, mErrorTimbrado, true);
                    }
                    else
                    {
                        btnGuardar.Visibility = Visibility.Visible;
                        // The preview path comes without an extension; ".pdf" is appended when the
                        // window is opened.
                        string ruta = Tools.ServerUri() + resut.message;

                        //Se carga en el browser el PDF de la Factura
                        decimal width = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                        decimal height = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                        // The window is sized to the available screen area, and its name includes
                        // DateTime.Now.Ticks so each preview opens a new window instead of reusing
                        // an earlier one.
                        HtmlPage.Window.Eval("window.open(\"" + ruta + ".pdf\",\"VistaPrevia_" + DateTime.Now.Ticks + "\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + height + ",width=" + width + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                    }
                }
            };
            enviar.Request();
        }
        #endregion

        #region Estado De Cuenta
        //Si presiona el boton de buscar redireccionamos a este metodo
        private void BuscarVendedor(object s, System.EventArgs a)
        {
            // The screen's company and branch are used only when both catalog ids are zero.
            // Otherwise both catalog ids are used, even if one is zero, e.g. company 5 with branch
            // 0 searches branch 0.
            string filtro = "";
            //obtenemos los filtros que se aplicaran a la busqueda
            if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
            {
                filtro = string.Format("obj.EsVendedor = 1 and obj.Empresa.Id={0} and obj.Sucursal.Id={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId);
            }
            else
            {
                filtro = string.Format("obj.EsVendedor = 1 and obj.Empresa.Id={0} and obj.Sucursal.Id={1}", _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo);
            }
            //creamos una instancia de los servicio de busqueda generica
            Servicios.ServiciosBusquedaGenerica Srv = new Servicios.ServiciosBusquedaGenerica();

            //llamamos a filtrar busqueda para obtener los datos devueltos
            Srv.FiltrarBusqueda(Key.F2, typeof(Usuario), null, false, delegate(object ss, EventArgs aa)
            {
                //si no trae informacion no hace nada
                if (ss != null)
                {
                    // Same steps as VendedorSeleccionado: store the seller id, clear the payment
                    // data, then load that seller's pending vouchers.
                    _idVendedor = ((Usuario)ss).Id;
                    LimpiarDatosAbono(true);
                    ObtenerComprobantesPendientesVendedor();
                }
            }, "Clave", 0, filtro, false, "", "",null,"");
        }

        /// <summary>
        /// Selection handler for the seller search; a null selection is ignored and leaves the
        /// current seller unchanged.
        /// </summary>
        private void VendedorSeleccionado(object ss, System.EventArgs aa)
        {
            if (ss != null)
            {
                _idVendedor = ((Usuario)ss).Id;
                LimpiarDatosAbono(true);
                ObtenerComprobantesPendientesVendedor();
            }
        }
        #endregion
        #region calculo de empresa y sucursa segun y nivel cobrador
        /// <summary>
        /// Loads the payment configuration into _config and adapts the page to it: field order,
        /// visibility of the credit note and currency controls, page size and editing mode of the
        /// voucher grid.
        /// </summary>
        private void CargarConfiguracionPagosParcialidades(bool FocoCliente = false)
        {
            busy_captura_pagos.IsBusy = true;
            // The focus flag is copied into a local so the response lambda can decide later
            // whether to focus the client filter.
            bool mandarFoco = FocoCliente;
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerConfiguracionPagosParcialidades",
                Params = new Dictionary<string, object>
                        {
                         
                        },
                AjaxResponse = (s, a) =>
                {
                    // An empty response leaves _config unchanged and the busy indicator on.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        _config = (ConfiguracionPago)JsonManager.ConvertJsonToObject(typeof(ConfiguracionPago), a.Result);

                        // The next control in the keyboard chain after controlNivel depends on
                        // whether currency selection is enabled.
                        if (_config.HabilitarMoneda)
                        {
                            controlNivel.ControlSiguiente = cboMoneda;
                        }
                        else
                        {
                            controlNivel.ControlSiguiente = txtTipoCambio;
                        }


                        lblModificarNotaCredito.Visibility = _config.NoModificarNotasCredito ? Visibility.Collapsed : Visibility.Visible;
                        btnGenerarNotaCredito.Visibility = _config.NoModificarNotasCredito ? Visibility.Collapsed : Visibility.Visible;
                        cboMoneda.IsEnabled = _config.HabilitarMoneda;
                        txtComisionDolares.Visibility = _config.HabilitarMoneda ? Visibility.Visible : Visibility.Collapsed;

                        // The page size changes only for a positive Registros; otherwise the
                        // paginator keeps its current limit.
                        if (_config.Registros > 0)
                        {
                            paginadorFacturas.Limite = _config.Registros;
                            paginadorFacturas.NumeroRegistrosPorPagina = _config.Registros;
                        }

                        // With HabilitarImporte the grid becomes an editor. Column 0 is collapsed
                        // to zero width and set to double-click, and column 11 becomes a
                        // right-aligned currency text box of up to 15 characters, so amounts are
                        // typed per row instead of picked with chkTodos.
                        if (_config.HabilitarImporte)
                        {
                            // Moving forward from the exchange rate field starts editing the grid
                            // at column index 1.
                            txtTipoCambio.OnControlAdelante += new EventHandler(delegate(object _SS, EventArgs _AA) {
                                gridComprobantes.IniciarEdicion(1);
                            });
                            chkTodos.Visibility = Visibility.Collapsed;
                            gridComprobantes.EsEditor = true;
                            gridComprobantes.Columnas[0].Width = 0;
                            gridComprobantes.Columnas[0].TipoColumna = VelleLio.Silverlight.Controls.Core.enumTipoColumna.EsDobleClick;

                            gridComprobantes.Columnas[11].TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto;
                            gridComprobantes.Columnas[11].TipoDato = enumTipoDato.EsMoneda;
                            gridComprobantes.Columnas[11].Alineacion = TextAlignment.Right;
                            gridComprobantes.Columnas[11].Longitud = 15;

                            gridComprobantes.ProponerUltimoRenglon = false;
                            gridComprobantes.AgregaRenglonAutomatico = false;
                            gridComprobantes.FinEdicionCelda += new EventHandler(gridComprobantes_FinEdicionCelda);
                            // At the end of a row edit, AsignarDatosAbono is deferred through a
                            // one-shot timer instead of running inside the grid event.
                            gridComprobantes.FinEdicionRenglon += new EventHandler(delegate(object _aa, EventArgs ss) { Tools.TimerUnaSolaVez(10, new EventHandler(delegate(object x, EventArgs y) {
                                AsignarDatosAbono();
                            })); });
                            // The grid is initialized after its columns and editing options are
                            // set.
                            gridComprobantes.IniciarGrid();
                            gridComprobantes.InicioEdicion += new EventHandler(delegate(object _s, EventArgs _a)
                            {
                                Tools.TimerUnaSolaVez(60, new EventHandler(delegate(object at, EventArgs gg)
                                {
                                }));
                            });
                        }
                        else
                        {
                            gridComprobantes.EsEditor = false;
                        }
                        // With clients loaded, the filter works as a catalog combo. With
                        // NoCargarClientes, it becomes a right-aligned text box typed as currency.
                        if (!_config.NoCargarClientes)//filtro de cliente combo normal
                            txtFiltroCliente.CargarCatalogo(null);
                        else//filtro cliente caja de texto
                        {
                            txtFiltroCliente.TipoDato = enumTipoDato.EsMoneda;
                            txtFiltroCliente.TextAligment = TextAlignment.Right;
                        }

                        busy_captura_pagos.IsBusy = false;
                        // Focus moves to the client filter only when the caller asked for it,
                        // after the busy indicator is cleared.
                        if (mandarFoco)
                            txtFiltroCliente.Foco(1);
                    }
                }
            }.Request();
        }
        #endregion
    }
}
