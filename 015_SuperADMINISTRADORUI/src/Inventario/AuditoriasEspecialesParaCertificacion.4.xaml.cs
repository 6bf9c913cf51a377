/*
 * Handles the end of a cell edit in a detail grid where each row pairs an article with its system
 * stock, cost, a counted quantity, a quantity pending to supply and the resulting difference. The
 * column index in the sender array picks the branch. A key typed in column 0 is normalized with
 * the capture mask and looked up on the server. A second request then brings cost, stock and
 * pending quantity into the read-only columns and onto the selected row's item. Count and pending
 * edits recompute the difference and may open lot or serial/customs popups before the row edit is
 * finished, with fields such as _buscando, _seHizoCaptura and _cantidadConvertida carrying state
 * between steps.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using System.Windows.Controls.Data;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Compras;
using System.Windows.Interactivity;
using SuperADMINISTRADOR.UI.Core.Reportes;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class AuditoriasEspecialesParaCertificacion : PaginaBase
    {
        /// <summary>
        /// sender is an object array: element 0 is the edited control and element 1 the column
        /// index, compared as text. Each region below tests a different index, so at most one acts
        /// per call, and any other column falls through with no effect. Results are written both to
        /// the grid's visible controls, read back later through ObtenerControlColumna, and to the
        /// item returned by ObtenerItemSeleccionado.
        /// </summary>
        private void TerminaEdicionCelda(object sender)
        {
            // Declared outside the response handler so the duplicate scan inside it can fill it
            // for the alert message; it stays empty when no duplicate is found.
            string claveArticuloRepetido = "";
            #region Celda Clave Articulo
            // Column 0 holds the article key. Grid columns are disabled while the key is
            // validated, and the branch that ends the lookup re-enables them.
            if (((object[])sender)[1].ToString() == "0")
            {
                HabilitadesHabilitaColumnasGrid(false);
                // Both empty text and the literal "0" count as no key and go to the invalid-key
                // alert at the end of this region, without any request being sent.
                if (((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text != "0" && ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text != "")
                {
                    // _buscando blocks a second lookup while one is still waiting for its reply,
                    // and the reply handler clears it. Returning here leaves the columns disabled
                    // above, and the pending reply re-enables them.
                    if (this._buscando)
                    {
                        return;
                    }
                    // The typed key is rewritten through _mascaraCapturaClave before it is sent,
                    // so the server receives and the cell shows the normalized form.
                    this._buscando = true;
                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text = ServiciosArticulo.ArmarClaveFromMascara(((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text, _mascaraCapturaClave);
                    // The busy indicator stays on across both requests and is turned off in the
                    // branches below that finish the lookup.
                    this.busy_AuditoriasEspecialesParaCertificacion.IsBusy = true;
                    AjaxRequest request = new AjaxRequest();
                    // Looks the key up within the selected company and branch, sending idCliente
                    // as 0 and esTraspaso as false.
                    request.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL";
                    request.Params = new Dictionary<string, object>()
                    {
                        { "clave", ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text },
                        { "empresa", cboEmpresa.SelectedId },
                        { "sucursal", cboSucursal.SelectedId },
                        { "idCliente", 0 },
                        { "esTraspaso", false }
                    };
                    // Runs when the server replies. An empty result means no article matched the
                    // key. Otherwise the result is deserialized into an ArticuloDTO and checked
                    // for retirement, duplication and stock.
                    request.AjaxResponse = (s, a) =>
                        {
                            // Cleared at the start of the reply so the next key can be searched
                            // whatever path this handler then takes.
                            this._buscando = false;
                            if (!string.IsNullOrEmpty(a.Result))
                            {
                                ArticuloDTO articuloBuscado = (ArticuloDTO)JsonManager.ConvertJsonToObject(typeof(ArticuloDTO), a.Result);
                                if (articuloBuscado != null)
                                {
                                    // A non-null Baja marks the article as retired. The key cell
                                    // is locked and an alert is shown, and its accept handler
                                    // re-enables the columns, zeroes the count on the item and in
                                    // column 5, unlocks the key and refocuses it. Execution does
                                    // not return after queuing the alert, so the steps below still
                                    // run for this article.
                                    if (articuloBuscado.InformacionGenerica.Baja != null)
                                    {
                                        this.busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).IsEnabled = false;
                                        string mensaje = ("El Artículo/Servicio [" + articuloBuscado.Clave) + "]  esta dado de BAJA y no puede ser utilizado en esta captura.";
                                        var tmensaje = enumTipoAlerta.Alerta;
                                        var tbotones = enumTipoSecuenciaBotones.Aceptar;
                                        var evento = new EventHandler((sender2, e) =>
                                        {
                                            this.HabilitadesHabilitaColumnasGrid(true);
                                            ObtenerItemSeleccionado().ConteoFisico = 0;
                                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Text = "0";
                                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).IsEnabled = true;
                                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Foco(100);
                                        });
                                        CajaAlerta.Mostrar(mensaje, tmensaje, tbotones, evento, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                                    }
                                    // repetido and renglonRepetido record whether the article
                                    // already sits on another row and which one, for the alert in
                                    // the else branch further down.
                                    bool repetido = false;
                                    int renglonRepetido = -1;
                                    // While the grid is editing, the count column's capture format
                                    // follows the article's decimals: "15.0" when it takes none,
                                    // otherwise "15." plus NumeroDecimalesUno, giving "15.3" when
                                    // that value is 3, with "5" used if the value prints as empty.
                                    if (gridDetalleMID.EsEdicion)
                                    {
                                        if (articuloBuscado.NoManejaDecimales)
                                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).FormatoCaptura = "15.0";
                                        else
                                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).FormatoCaptura = "15." + (!string.IsNullOrEmpty(articuloBuscado.NumeroDecimalesUno.ToString()) ? articuloBuscado.NumeroDecimalesUno.ToString() : "5");
                                    }
                                    // Scans every row for the same article Id and keeps only the
                                    // first match. The row whose Orden equals IndiceSeleccionado
                                    // minus one is skipped as the row being edited, so retyping a
                                    // row's own key is not reported as a duplicate.
                                    ListaMovimientosInventarioFisicoDetalleAuditoria listaDetalle = (ListaMovimientosInventarioFisicoDetalleAuditoria)this.gridDetalleMID.ObtenerListaDatos();
                                    foreach (MovimientosInventarioFisicoDetalleAuditoria detalleInventarioFisico in listaDetalle)
                                    {
                                        if (detalleInventarioFisico.ArticuloServicio.Id == articuloBuscado.Id
                                            && detalleInventarioFisico.Orden != gridDetalleMID.IndiceSeleccionado - 1)
                                        {
                                            repetido = true;
                                            // The reported row number is the list position plus
                                            // one, so a match at position 2 is shown as row 3.
                                            renglonRepetido = listaDetalle.IndexOf(detalleInventarioFisico) + 1;
                                            claveArticuloRepetido = detalleInventarioFisico.ArticuloServicio.Clave;
                                            break;
                                        }
                                    }
                                    // Only an article not found on another row is written to the
                                    // edited row. A duplicate leaves the item's ArticuloServicio
                                    // unchanged and only shows the alert.
                                    if (!repetido)
                                    {
                                        ObtenerItemSeleccionado().ArticuloServicio = articuloBuscado;
                                        // _articuloConversion always receives the found article,
                                        // and _manejaConversiones follows ActivarConversiones. The
                                        // stock reply and the cost region read both to decide
                                        // whether to open the conversion panel.
                                        _articuloConversion = articuloBuscado;
                                        if (articuloBuscado.ActivarConversiones)
                                        {
                                            _articuloConversion = articuloBuscado;
                                            _manejaConversiones = true;
                                        }
                                        else
                                        {
                                            _manejaConversiones = false;
                                        }
                                        ((Etiqueta)gridDetalleMID.ObtenerControlColumna(1)).Text = articuloBuscado.Nombre;
                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text = articuloBuscado.Clave;
                                        ((Etiqueta)gridDetalleMID.ObtenerControlColumna(2)).Text = articuloBuscado.UnidadMedidaUno.Abreviacion;
                                        ObtenerItemSeleccionado().NombreUnidad = articuloBuscado.UnidadMedidaUno.Abreviacion;
                                        // Each row filled from a lookup gets the fixed concept Id
                                        // 20 and Clave 201. The pending region assigns the same
                                        // pair again.
                                        ObtenerItemSeleccionado().ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id=20, Clave= 201 };
                                        // Stock and cost are requested only while _seHizoCaptura
                                        // is false. Otherwise the else branch just unlocks the
                                        // grid and moves focus to the count.
                                        if (!_seHizoCaptura)
                                        {
                                            int idEmpresa = cboEmpresa.SelectedId;
                                            int idSucursal = cboSucursal.SelectedId;
                                            int idCuentaInventario = cboCuentaInventario.SelectedId;
                                            string fechaCaptura = "";
                                            // With _existenciasFechaCaptura set, stock is
                                            // requested as of the day after the selected date,
                                            // written as yyyyMMdd. Otherwise an empty string is
                                            // sent.
                                            if (_existenciasFechaCaptura)
                                            {
                                                fechaCaptura = dfFecha.Fecha.Value.AddDays(1).ToString("yyyyMMdd");
                                            }
                                            AjaxRequest requestExistenciaCosto = new AjaxRequest();
                                            requestExistenciaCosto.Uri = "Inventarios/ObtenerExistenciayCostoFinal";
                                            requestExistenciaCosto.Params = new Dictionary<string, object>()
                                            {
                                                { "idEmpresa", idEmpresa },
                                                { "idSucursal", idSucursal },
                                                { "idCuentaInventario", idCuentaInventario },
                                                { "idArticulo", articuloBuscado.Id },
                                                { "consultarCantidadProceso", false },
                                                { "fechaCaptura", fechaCaptura }
                                            };
                                            // The reply is a list of strings read by position:
                                            // cost, then system stock, then pending quantity. Only
                                            // non-emptiness is checked, but indexes 1 and 2 are
                                            // also read, so a non-empty reply must hold at least
                                            // three entries. Each one must parse as a decimal.
                                            requestExistenciaCosto.AjaxResponse += (s2, a2) =>
                                            {
                                                if (a2.Error == null)
                                                {
                                                    IList<string> listFiltrada = (List<string>)JsonManager.ConvertJsonToObject(typeof(List<string>), a2.Result);
                                                    if (listFiltrada.Count > 0)
                                                    {
                                                        this.busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
                                                        this.HabilitadesHabilitaColumnasGrid(true);
                                                        this.HabilitarEditores(true);
                                                        decimal costo = decimal.Parse(listFiltrada[0]);
                                                        bool permiteCapturarCantidad = false;
                                                        _existeciaSistema = decimal.Parse(listFiltrada[1]);
                                                        decimal pendienteSurtir = decimal.Parse(listFiltrada[2]);
                                                        // The pending quantity is prefilled into column 6
                                                        // and the item only when
                                                        // _capturaCantidadPendientedeSurtir is set and the
                                                        // branch's display text is found in
                                                        // _sucursalesParaCapturaCantidadPendientedeSurtir.
                                                        permiteCapturarCantidad = _sucursalesParaCapturaCantidadPendientedeSurtir.IndexOf(cboSucursal.Text) == -1 ? false : true;
                                                        if (_capturaCantidadPendientedeSurtir)
                                                        {
                                                            if (permiteCapturarCantidad)
                                                            {
                                                                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(6)).Text = pendienteSurtir.ToString();
                                                                ObtenerItemSeleccionado().PendienteporSurtir = pendienteSurtir;
                                                            }
                                                        }
                                                        // Column 4 receives the cost whether or not
                                                        // _ocultarColumnasExiCostoDiferencia is set, and
                                                        // column 3 then receives the system stock.
                                                        if (!_ocultarColumnasExiCostoDiferencia)
                                                        {
                                                            ((Etiqueta)gridDetalleMID.ObtenerControlColumna(4)).Text = costo.ToString();
                                                        }
                                                        else
                                                        {
                                                            ((Etiqueta)gridDetalleMID.ObtenerControlColumna(4)).Text = costo.ToString();
                                                        }
                                                        ((Etiqueta)gridDetalleMID.ObtenerControlColumna(3)).Text = _existeciaSistema.ToString();
                                                        // The item also keeps cost and stock. The count and
                                                        // pending regions below rebuild them from the column
                                                        // labels rather than from these values.
                                                        ObtenerItemSeleccionado().Costo = costo;
                                                        ObtenerItemSeleccionado().ExistenciaSistema = _existeciaSistema;
                                                        int indice = gridDetalleMID.IndiceSeleccionado;

                                                        // With _noPuedeAplicarAjustes set, an article with
                                                        // conversions disables the editors and opens the
                                                        // conversion panel with zeroed quantities. Any other
                                                        // article enables the editors, locks the cost cell
                                                        // when it is shown, and focuses the count in column
                                                        // 5. Without the flag, editors are enabled and focus
                                                        // goes to column 5.
                                                        if (_noPuedeAplicarAjustes)
                                                        {
                                                            if (_manejaConversiones)
                                                            {
                                                                HabilitarEditores(false);
                                                                panelConversiones.ActivarConversiones(_articuloConversion, 0, 0, 0, 0);
                                                            }
                                                            else
                                                            {
                                                                HabilitarEditores(true);
                                                                if (!_ocultarColumnasExiCostoDiferencia)
                                                                {
                                                                    ((Etiqueta)gridDetalleMID.ObtenerControlColumna(4)).Habilitar = false;
                                                                }
                                                                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Foco(1);
                                                            }

                                                        }
                                                        else
                                                        {
                                                            HabilitarEditores(true);
                                                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Foco(1);
                                                        }

                                                    }
                                                }
                                            };
                                            requestExistenciaCosto.Request(null);
                                        }
                                        else
                                        {
                                            // A capture already made skips the stock request: the
                                            // busy indicator is cleared, the grid unlocked and
                                            // focus moved straight to the count.
                                            this.busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
                                            this.HabilitadesHabilitaColumnasGrid(true);
                                            this.HabilitarEditores(true);
                                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Foco(1);
                                        }
                                    }
                                    else
                                    {
                                        // Duplicate article: the row keeps its previous data, and
                                        // the alert names the key and the other row number.
                                        // Accepting returns focus to the key cell.
                                        this.busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
                                        this.HabilitadesHabilitaColumnasGrid(true);
                                        //mostrarAlerta de que ya existe el articulo en otro renglon
                                        string mensaje = "La Clave del Artículo/Servicio [" + claveArticuloRepetido + "] ya se encuentra registrada en esta captura(Renglón : " + renglonRepetido.ToString() + " ), si desea modificarlo, vaya al renglon correspondiente, en caso contrario por favor modifique el código capturado.";
                                        var tmensaje = enumTipoAlerta.Alerta;
                                        var tbotones = enumTipoSecuenciaBotones.Aceptar;
                                        var evento = new EventHandler((sender2, e) =>
                                        {
                                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Foco(100);
                                        });
                                        CajaAlerta.Mostrar(mensaje, tmensaje, tbotones, evento, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                                    }
                                }
                            }
                            else
                            {
                                // Empty reply: the key matched no article. The grid is unlocked,
                                // and accepting the alert returns focus to the key.
                                this._buscando = false;
                                this.busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
                                this.HabilitadesHabilitaColumnasGrid(true);
                                string mensaje = "La Clave del Artículo/Servicio no existe o no es válida..";
                                var tmensaje = enumTipoAlerta.Alerta;
                                var tbotones = enumTipoSecuenciaBotones.Aceptar;
                                var evento = new EventHandler((sender2, e) =>
                                {
                                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Foco(100);
                                });
                                CajaAlerta.Mostrar(mensaje, tmensaje, tbotones, evento, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                            }


                        };
                    request.Request(null);
                }
                else
                {
                    // Empty or "0" key: no request is made. Accepting the alert refocuses the key
                    // and zeroes the item's count.
                    this._buscando = false;
                    this.busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
                    this.HabilitadesHabilitaColumnasGrid(true);
                    //mostrarAlerta de LA CLAVE CAPTURADA NO ES VALIDA
                    string mensaje = "La Clave capturada del Artículo/Servicio no es válida.";
                    var tmensaje = enumTipoAlerta.Alerta;
                    var tbotones = enumTipoSecuenciaBotones.Aceptar;
                    var evento = new EventHandler((sender2, e) =>
                    {
                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Foco(100);
                        ObtenerItemSeleccionado().ConteoFisico = 0;
                    });
                    CajaAlerta.Mostrar(mensaje, tmensaje, tbotones, evento, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                }
            }
            #endregion
            #region Celda Costo Art
            // Column 4 holds the cost. Only a CajaTexto editor is handled here.
            if (((object[])sender)[1].ToString() == "4")
            {
                UIElement control = ((UIElement)((object[])sender)[0]);
                // GetType is compared for equality, so the control's runtime type must be exactly
                // CajaTexto; a subclass would not match.
                if (((UIElement)control).GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaTexto)))
                {
                    CajaTexto txt = (CajaTexto)control;
                    // Empty text keeps the previous cost on the item. Non-empty text must parse as
                    // a decimal, or decimal.Parse throws.
                    if (!string.IsNullOrEmpty(txt.Text))
                    {
                        decimal value = decimal.Parse(txt.Text);
                        ObtenerItemSeleccionado().Costo = value;
                        ArticuloDTO articulo2 = ObtenerItemSeleccionado().ArticuloServicio;
                    }
                    // For an article with conversions, finishing a cost edit disables the editors
                    // and reopens the conversion panel with zeroed quantities.
                    if (_manejaConversiones)
                    {
                        HabilitarEditores(false);
                        panelConversiones.ActivarConversiones(_articuloConversion, 0, 0, 0, 0);
                    }
                }
            }
            #endregion
            #region Celda Conteo Fisico
            // Column 5 holds the physical count. The difference is rebuilt from the stock, pending
            // and cost shown in the row, and then lot or serial capture may be requested.
            if (((object[])sender)[1].ToString() == "5")
            {
                decimal conteo = 0;
                UIElement control = ((UIElement)((object[])sender)[0]);
                if (((UIElement)control).GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaTexto)))
                {
                    CajaTexto txtConteo = (CajaTexto)control;
                    // Empty text counts as 0 here and is written back as "0" further down.
                    decimal cant = 0;
                    if (!string.IsNullOrEmpty(txtConteo.Text))
                    {
                        cant = decimal.Parse(txtConteo.Text);
                        conteo = cant;
                    }
                    // The assignment also stores the test's result in _capturoConversion. When
                    // _cantidadConvertida is nonzero and the typed count differs, the edit is
                    // cancelled. Accepting the error alert writes the converted quantity back into
                    // column 5, resets the conversion state, refocuses the cell and clears the
                    // cancel flag. A _cantidadConvertida of 0 lets any count pass.
                    if (_capturoConversion = _cantidadConvertida != 0 && _cantidadConvertida != cant)
                    {
                        gridDetalleMID.CancelarEdicion = true;
                        string mensaje = "La Cantidad de conteo fisico capturada no corresponde a la cantidad obtenida por conversion, si desea cambiar esta cantidad favor de regresar y modificar la conversion.";
                        var tmensaje = enumTipoAlerta.Error;
                        var tbotones = enumTipoSecuenciaBotones.Aceptar;
                        var evento = new EventHandler((sender2, e) =>
                        {
                            txtConteo.Text = _cantidadConvertida.ToString();
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Text = _cantidadConvertida.ToString();
                            _cantidadConvertida = 0;
                            _capturoConversion = false;
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Foco(0);
                            gridDetalleMID.CancelarEdicion = false;
                        });
                        CajaAlerta.Mostrar(mensaje, tmensaje, tbotones, evento, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                    }
                    else
                    {
                        // Stock from column 3, pending from column 6 and cost from column 4 are
                        // read back as text, with an empty value counting as 0. Pending is read
                        // only when _capturaCantidadPendientedeSurtir is set.
                        decimal exi = 0;
                        decimal pendiente = 0;
                        string valorexi = ((Etiqueta)gridDetalleMID.ObtenerControlColumna(3)).Text;
                        if (!string.IsNullOrEmpty(valorexi))
                        {
                            exi = decimal.Parse(valorexi);
                        }
                        if (_capturaCantidadPendientedeSurtir)
                        {
                            string valorpendiente = ((CajaTexto)gridDetalleMID.ObtenerControlColumna(6)).Text;
                            if (!string.IsNullOrEmpty(valorpendiente))
                            {
                                pendiente = decimal.Parse(valorpendiente);
                            }
                        }
                        decimal costo = 0;
                        string valorcosto = "";
                        valorcosto = ((Etiqueta)gridDetalleMID.ObtenerControlColumna(4)).Text;
                        if (!string.IsNullOrEmpty(valorcosto))
                        {
                            costo = decimal.Parse(valorcosto);
                        }
                        if (string.IsNullOrEmpty(txtConteo.Text))
                        {
                            txtConteo.Text = "0";
                        }
                        if (!string.IsNullOrEmpty(txtConteo.Text))
                        {
                            ObtenerItemSeleccionado().Costo = costo;
                            ObtenerItemSeleccionado().ExistenciaSistema = exi;
                            // The difference is stock minus the count net of pending. With stock
                            // 10, count 12 and pending 3 it is 10 - (12 - 3) = 1. With stock 5,
                            // count 8 and no pending it is -3. The result is then shown in column
                            // 7.
                            ObtenerItemSeleccionado().Diferencia = exi - (decimal.Parse(txtConteo.Text) - pendiente);
                        }

                        ((Etiqueta)gridDetalleMID.ObtenerControlColumna(7)).Text = ObtenerItemSeleccionado().Diferencia.ToString();

                        decimal cantidadConteo = conteo;
                        ArticuloDTO articuloConteo = ObtenerItemSeleccionado().ArticuloServicio;
                        int claveConcepto = ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave;
                        // For a lot-tracked article with a positive count, the edit is cancelled
                        // and the lot popup opens with that count, unless _abrioVentanaLotes is
                        // already set. mtto_CerroVentana handles its closing.
                        if (articuloConteo.ManejoLotes && cantidadConteo > 0 && !_abrioVentanaLotes)
                        {
                            gridDetalleMID.CancelarEdicion = true;
                            PopupMantenimientodeLotes popupLotes = new PopupMantenimientodeLotes(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboCuentaInventario.SelectedId, ObtenerItemSeleccionado().ArticuloServicio.Id, ObtenerItemSeleccionado().ListaLotesdeInventario, cantidadConteo, "");
                            popupLotes.CerroVentana += new EventHandler(mtto_CerroVentana);
                            popupLotes.Show();
                        }
                        // Reset on every count edit and set only for articles carrying customs
                        // data. The serial popup below receives it to decide whether to ask for
                        // customs fields.
                        _manejaInfoAduanera = false;
                        if (articuloConteo.ManejoInfoAduanera)
                        {
                            _manejaInfoAduanera = true;
                        }
                        // _manejaSerie is set for serial-tracked articles and is not cleared
                        // anywhere in this method.
                        if (articuloConteo.ManejoSerie)
                        {
                            _manejaSerie = true;
                            // Serials are requested only when the difference is negative, meaning
                            // the count exceeds stock net of pending, and the count is positive.
                            // The popup receives the absolute difference as the number of entries,
                            // so -3 asks for 3.
                            if (ObtenerItemSeleccionado().Diferencia < 0 && cantidadConteo > 0)
                            {
                                gridDetalleMID.CancelarEdicion = true;
                                decimal diferenciaSeries = Math.Abs(ObtenerItemSeleccionado().Diferencia);
                                // The row's existing identified articles are copied into the
                                // popup's list form, with customs fields only where
                                // IdInformacionAduanera is set, so earlier entries reappear for
                                // editing. A null list on the item is first replaced by an empty
                                // one.
                                ListaCompraDetalleSeriePedimento listaSeries = new ListaCompraDetalleSeriePedimento();
                                if (ObtenerItemSeleccionado().ListaArticulosIdentificados == null)
                                {
                                    ObtenerItemSeleccionado().ListaArticulosIdentificados = new ListaArticuloIdentificado();
                                }
                                if (ObtenerItemSeleccionado().ListaArticulosIdentificados.Count > 0)
                                {
                                    foreach (ArticuloIdentificado identificado in ObtenerItemSeleccionado().ListaArticulosIdentificados)
                                    {
                                        CompraDetalleSeriePedimento detalleSerie = new CompraDetalleSeriePedimento();
                                        if (identificado.IdInformacionAduanera != null)
                                        {
                                            detalleSerie.FechaPedimento = identificado.IdInformacionAduanera.FechaPedimento;
                                            detalleSerie.Aduana = identificado.IdInformacionAduanera.Aduana;
                                            detalleSerie.AgenciaAduanal = identificado.IdInformacionAduanera.AgenciaAduanal;
                                            detalleSerie.Id = identificado.IdInformacionAduanera.Id;
                                            detalleSerie.NumeroPedimento = identificado.IdInformacionAduanera.NumeroPedimento;
                                        }
                                        detalleSerie.Serie = identificado.Serie;
                                        listaSeries.Add(detalleSerie);
                                    }
                                }
                                PopupCapturaSeriesPedimento popupSeries = new PopupCapturaSeriesPedimento(listaSeries, _manejaSerie, _manejaInfoAduanera, diferenciaSeries, false, cboEmpresa.SelectedId, cboSucursal.SelectedId);
                                // On close, a non-null sender is the edited list. It replaces the
                                // row's identified articles, the cancel flag is cleared and the
                                // row edit is finished. A null sender leaves CancelarEdicion set
                                // and the row edit open.
                                popupSeries.CerroVentana += (sender2, e) =>
                                {
                                    if (sender2 != null)
                                    {
                                        ListaArticuloIdentificado listaIdentificados = new ListaArticuloIdentificado();
                                        foreach (CompraDetalleSeriePedimento capturado in (ListaCompraDetalleSeriePedimento)sender2)
                                        {
                                            ArticuloIdentificado nuevoIdentificado = new ArticuloIdentificado();
                                            // Customs fields are copied only when the article
                                            // carries customs data, and FechaPedimento.Value then
                                            // needs a date on every returned entry.
                                            if (ObtenerItemSeleccionado().ArticuloServicio.ManejoInfoAduanera)
                                            {
                                                nuevoIdentificado.IdInformacionAduanera = new InformacionAduanera();
                                                nuevoIdentificado.IdInformacionAduanera.FechaPedimento = capturado.FechaPedimento.Value;
                                                nuevoIdentificado.IdInformacionAduanera.Aduana = capturado.Aduana;
                                                nuevoIdentificado.IdInformacionAduanera.AgenciaAduanal = capturado.AgenciaAduanal;
                                                nuevoIdentificado.IdInformacionAduanera.Id = capturado.Id;
                                                nuevoIdentificado.IdInformacionAduanera.NumeroPedimento = capturado.NumeroPedimento;
                                            }
                                            nuevoIdentificado.Serie = capturado.Serie;
                                            listaIdentificados.Add(nuevoIdentificado);
                                        }
                                        ObtenerItemSeleccionado().ListaArticulosIdentificados = listaIdentificados;
                                        gridDetalleMID.CancelarEdicion = false;
                                        gridDetalleMID.FinalizarEdicionRenglon(true);
                                    }
                                };
                                popupSeries.Show();
                            }
                        }
                    }
                }
            }
            #endregion
            #region Celda cantidad Pendiente por surtir
            // Column 6 holds the quantity pending to supply. Here the edited cell is the pending
            // value, and the count is read from column 5.
            if (((object[])sender)[1].ToString() == "6")
            {
                decimal pendiente = 0;
                UIElement control = ((UIElement)((object[])sender)[0]);
                if (((UIElement)control).GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaTexto)))
                {
                    CajaTexto txtRenglonConteo = (CajaTexto)control;
                    decimal cant = 0;
                    if (!string.IsNullOrEmpty(txtRenglonConteo.Text))
                    {
                        cant = decimal.Parse(txtRenglonConteo.Text);
                        pendiente = cant;
                    }
                    decimal capturaCantidad = 0;
                    if (_capturoConversion = capturaCantidad != 0 && capturaCantidad != cant)
                    {
                        gridDetalleMID.CancelarEdicion = true;
                        string mensaje = "La Cantidad de Pendiente por Surtir capturada no corresponde a la cantidad obtenida por conversion, si desea cambiar esta cantidad favor de regresar y modificar la conversion.";
                        var tmensaje = enumTipoAlerta.Error;
                        var tbotones = enumTipoSecuenciaBotones.Aceptar;
                        var evento = new EventHandler((sender2, e) =>
                        {
                            txtRenglonConteo.Text = _cantidadConvertida.ToString();
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(6)).Text = _cantidadConvertida.ToString();
                            _cantidadConvertida = 0;
                            _capturoConversion = false;
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(6)).Foco(0);
                            gridDetalleMID.CancelarEdicion = false;

                        });
                        CajaAlerta.Mostrar(mensaje, tmensaje, tbotones, evento, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                    }
                    else
                    {
                        // Stock from column 3, count from column 5 and cost from column 4 are read
                        // back as text, with empty values counting as 0.
                        decimal exi = 0;
                        decimal cantidad = 0;
                        string valorexi = "";
                        valorexi = ((Etiqueta)gridDetalleMID.ObtenerControlColumna(3)).Text;
                        if (!string.IsNullOrEmpty(valorexi))
                        {
                            exi = decimal.Parse(valorexi);

                        }
                        string valorcantidad = ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Text;
                        if (!string.IsNullOrEmpty(valorcantidad))
                        {
                            cantidad = decimal.Parse(valorcantidad);

                        }
                        decimal costo = 0;
                        string valorcosto = "";
                        valorcosto = ((Etiqueta)gridDetalleMID.ObtenerControlColumna(4)).Text;
                        if (!string.IsNullOrEmpty(valorcosto))
                        {
                            costo = decimal.Parse(valorcosto);

                        }
                        // An empty pending cell is written back as "0" so the parses below always
                        // receive a number.
                        if (string.IsNullOrEmpty(txtRenglonConteo.Text))
                        {
                            txtRenglonConteo.Text = "0";
                        }
                        //Se actualiza la propiedad del costo y de la existnecia detalladas en la memoria del grid
                        if (!string.IsNullOrEmpty(txtRenglonConteo.Text))
                        {
                            ObtenerItemSeleccionado().Costo = costo;
                            ObtenerItemSeleccionado().ExistenciaSistema = exi;
                            // Same formula as the count region: stock 10, count 12 and pending 3
                            // give 10 - (12 - 3) = 1, which is then shown in column 7.
                            ObtenerItemSeleccionado().Diferencia = exi - (cantidad - decimal.Parse(txtRenglonConteo.Text));
                        }

                        ((Etiqueta)gridDetalleMID.ObtenerControlColumna(7)).Text = ObtenerItemSeleccionado().Diferencia.ToString();

                        // The concept is reset to Id 20 and Clave 201 on each pending edit,
                        // matching the pair set when the article was found.
                        ObtenerItemSeleccionado().ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = 20, Clave = 201 };

                        // Lots and serials are handled here only when pending capture is off. Then
                        // the net quantity, count minus pending, drives both popups: count 8 with
                        // pending 2 gives 6.
                        if (!_capturaCantidadPendientedeSurtir)
                        {
                            decimal CantDiferencia = cantidad - decimal.Parse(txtRenglonConteo.Text);

                            ArticuloDTO articulo2 = ObtenerItemSeleccionado().ArticuloServicio;
                            int conceptoE_SClave = ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave;
                            // Unlike the count region, the lot popup here opens without requiring
                            // a positive quantity. It is still skipped once _abrioVentanaLotes is
                            // set, and mtto_CerroVentana handles its closing.
                            if (articulo2.ManejoLotes && !_abrioVentanaLotes)
                            {
                                gridDetalleMID.CancelarEdicion = true;
                                PopupMantenimientodeLotes mtto = new PopupMantenimientodeLotes(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboCuentaInventario.SelectedId, ObtenerItemSeleccionado().ArticuloServicio.Id, ObtenerItemSeleccionado().ListaLotesdeInventario, CantDiferencia, "");
                                mtto.CerroVentana += new EventHandler(mtto_CerroVentana);
                                mtto.Show();
                            }
                            _manejaInfoAduanera = false;
                            if (articulo2.ManejoInfoAduanera)
                            {
                                _manejaInfoAduanera = true;
                            }
                            // Serial-tracked articles set _manejaSerie and, under the same
                            // conditions as in the count region, ask for serials and customs data.
                            if (articulo2.ManejoSerie)
                            {
                                _manejaSerie = true;
                                // The popup opens only for a negative difference with a positive
                                // net quantity. It asks for the absolute difference, so a
                                // difference of -2 requests 2 entries, prefilled from the row's
                                // existing identified articles.
                                if (ObtenerItemSeleccionado().Diferencia < 0 && CantDiferencia > 0)
                                {
                                    gridDetalleMID.CancelarEdicion = true;
                                    decimal diferencia = Math.Abs(ObtenerItemSeleccionado().Diferencia);
                                    ListaCompraDetalleSeriePedimento listaCompraDetalleSeriePedimento = new ListaCompraDetalleSeriePedimento();
                                    if (ObtenerItemSeleccionado().ListaArticulosIdentificados == null)
                                    {
                                        ObtenerItemSeleccionado().ListaArticulosIdentificados = new ListaArticuloIdentificado();
                                    }
                                    if (ObtenerItemSeleccionado().ListaArticulosIdentificados.Count > 0)
                                    {
                                        foreach (ArticuloIdentificado item in ObtenerItemSeleccionado().ListaArticulosIdentificados)
                                        {
                                            CompraDetalleSeriePedimento compraDetalleSerie = new CompraDetalleSeriePedimento();
                                            if (item.IdInformacionAduanera != null)
                                            {
                                                compraDetalleSerie.FechaPedimento = item.IdInformacionAduanera.FechaPedimento;
                                                compraDetalleSerie.Aduana = item.IdInformacionAduanera.Aduana;
                                                compraDetalleSerie.AgenciaAduanal = item.IdInformacionAduanera.AgenciaAduanal;
                                                compraDetalleSerie.Id = item.IdInformacionAduanera.Id;
                                                compraDetalleSerie.NumeroPedimento = item.IdInformacionAduanera.NumeroPedimento;

                                            }
                                            compraDetalleSerie.Serie = item.Serie;
                                            listaCompraDetalleSeriePedimento.Add(compraDetalleSerie);
                                        }


                                    }
                                    PopupCapturaSeriesPedimento popupAgregarSeriesoPedimentos = new PopupCapturaSeriesPedimento(listaCompraDetalleSeriePedimento, _manejaSerie, _manejaInfoAduanera, diferencia, false, cboEmpresa.SelectedId, cboSucursal.SelectedId);
                                    // Closing with a list rebuilds the row's identified articles,
                                    // copying customs fields only for articles with customs data,
                                    // then clears the cancel flag and finishes the row edit.
                                    // Closing with null leaves the edit cancelled.
                                    popupAgregarSeriesoPedimentos.CerroVentana += (sender2, e) =>
                                    {
                                        if (sender2 != null)
                                        {
                                            ListaArticuloIdentificado listaArticulosIdentificados = new ListaArticuloIdentificado();
                                            foreach (CompraDetalleSeriePedimento item in (ListaCompraDetalleSeriePedimento)sender2)
                                            {
                                                ArticuloIdentificado articuloIdentificado = new ArticuloIdentificado();

                                                if (ObtenerItemSeleccionado().ArticuloServicio.ManejoInfoAduanera)
                                                {
                                                    articuloIdentificado.IdInformacionAduanera = new InformacionAduanera();
                                                    articuloIdentificado.IdInformacionAduanera.FechaPedimento = item.FechaPedimento.Value;
                                                    articuloIdentificado.IdInformacionAduanera.Aduana = item.Aduana;
                                                    articuloIdentificado.IdInformacionAduanera.AgenciaAduanal = item.AgenciaAduanal;
                                                    articuloIdentificado.IdInformacionAduanera.Id = item.Id;
                                                    articuloIdentificado.IdInformacionAduanera.NumeroPedimento = item.NumeroPedimento;
                                                }
                                                articuloIdentificado.Serie = item.Serie;
                                                listaArticulosIdentificados.Add(articuloIdentificado);
                                            }
                                            ObtenerItemSeleccionado().ListaArticulosIdentificados = listaArticulosIdentificados;
                                            gridDetalleMID.CancelarEdicion = false;
                                            gridDetalleMID.FinalizarEdicionRenglon(true);
                                        }

                                    };
                                    popupAgregarSeriesoPedimentos.Show();
                                }
                            }
                        }
                    }
                    // Runs after either branch above. With no capture made, CancelarEdicion is
                    // cleared and the row edit is finished at once, even if a popup above had just
                    // set the cancel flag.
                    if (!_seHizoCaptura)
                    {
                        gridDetalleMID.CancelarEdicion = false;
                        gridDetalleMID.FinalizarEdicionRenglon(true);
                    }
                }
            }
            #endregion
            #region Celda Causa de Diferencia
            // Column 8 holds the cause of difference. It is processed only once _seHizoCaptura is
            // set, and only from an editor whose runtime type is exactly ComboText.
            if (((object[])sender)[1].ToString() == "8" && _seHizoCaptura)
            {
                UIElement control = ((UIElement)((object[])sender)[0]);
                if (((UIElement)control).GetType().Equals(typeof(VelleLio.Silverlight.Controls.ComboText)))
                {
                    VelleLio.Silverlight.Controls.ComboText cboCausaDiferencia = (VelleLio.Silverlight.Controls.ComboText)control;
                    // A selection whose runtime type is plain System.Object is treated as no
                    // choice and leaves the row's cause untouched.
                    if (cboCausaDiferencia.SelectedItem != null && cboCausaDiferencia.SelectedItem.GetType().ToString() != "System.Object")
                    {
                        // A missing cause object is created first. Id, Clave and Nombre are then
                        // read from the selected item by property name and copied onto it. Id and
                        // Clave must print as integers, or int.Parse throws.
                        if (ObtenerItemSeleccionado().CausadeDiferencia == null)
                        {
                            ObtenerItemSeleccionado().CausadeDiferencia = new CausadeDiferencia() { Id = int.Parse(Tools.ObtenerValorPropiedad("Id", cboCausaDiferencia.SelectedItem, false).ToString()) };
                            ObtenerItemSeleccionado().CausadeDiferencia.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", cboCausaDiferencia.SelectedItem, false).ToString());
                        }
                        ObtenerItemSeleccionado().CausadeDiferencia.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", cboCausaDiferencia.SelectedItem, false).ToString());
                        ObtenerItemSeleccionado().CausadeDiferencia.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", cboCausaDiferencia.SelectedItem, false).ToString());
                        ObtenerItemSeleccionado().CausadeDiferencia.Nombre = Tools.ObtenerValorPropiedad("Nombre", cboCausaDiferencia.SelectedItem, false).ToString();
                    }
                }
            }
            #endregion
        }
    }
}
