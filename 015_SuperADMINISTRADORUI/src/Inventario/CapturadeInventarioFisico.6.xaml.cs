/*
 * Handles the end of a cell edit in the physical-inventory capture grid gridDetalleMID, choosing
 * what to do from the column index carried in the sender array. In the key column, two chained
 * AjaxRequest calls run. The first finds the article by key, alerts when it has Baja set or
 * belongs to another inventory account, and rejects a key already used in another row; otherwise
 * it stores the article and sends the second, which fetches cost, system stock and pending
 * quantity, fills the row and moves focus. The cost, count and pending columns write back to the
 * selected row and recompute Diferencia from the cell texts. They may also open lot, series and
 * customs popups that hold the edit open through CancelarEdicion until they close, while page
 * fields such as _buscando, _manejaConversiones, _articuloConversion and _cantidadConvertida carry
 * state between edits and callbacks.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Compras;
using Lite.Controller;
using Divelements.SandGrid;
using VelleLio.Silverlight.Controls.Correcto.Details;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Correcto;
using Lite.Library;
using SuperADMINISTRADOR.UI.Ventas;
using Lite.ExcelLibrary;


namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturadeInventarioFisico : PaginaBase
    {
        #region EVENTOS GRIDDETALLE

        /// <summary>
        /// Termina edicion celda.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void TerminaEdicionCelda(object sender)
        {
            // sender must be an object array whose element 0 is the edited control and element 1
            // is the column index. Each region below compares element 1's text with a different
            // column number, so at most one region acts per call. _claveArticuloRepetido receives
            // the key of a duplicate row for the message shown by the key column's lookup.
            var _claveArticuloRepetido = "";

            #region Celda Codigo

            // Column 0 holds the article key. The columns are disabled first and are re-enabled
            // only where a lookup ends: on the invalid-key, empty-reply and duplicate alerts, when
            // the Baja or account alert is accepted, or in a successful existence reply.
            if (((object[])sender)[1].ToString() == "0")
            {
                HabilitadesHabilitaColumnasGrid(false);
                // A key of "0" or an empty key skips the lookup and goes straight to the
                // invalid-key alert at the end of this region.
                if (((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text != "0" && ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text != "")
                {
                    // _buscando blocks a second lookup while one is pending. A repeated edit end
                    // returns here with the columns already disabled by the call above, and
                    // re-enabling is left to the pending response.
                    if (_buscando) return;
                    _buscando = true;
                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text = ServiciosArticulo.ArmarClaveFromMascara(((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text, _mascaraCapturaClave);
                    // The busy indicator stays on until one of the response branches below clears
                    // it.
                    busy_CapturadeInventarioFisico.IsBusy = true;
                    // First request: looks the article up by key for the selected company and
                    // branch. idCliente 0 and esTraspaso false are fixed, and esParaVehiculo is
                    // sent as the lowercase text of the checkbox state.
                    var paramsBuscar = new AjaxRequest
                    {
                        Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                        Params =
                            new Dictionary<string, object>
                                {
                                    {
                                        "clave",
                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text
                                    },
                                    {"empresa", cboEmpresa.SelectedId},
                                    {"sucursal", cboSucursal.SelectedId},
                                    {"idCliente", 0},
                                    {"esTraspaso", false},
                                    {"esParaVehiculo", chkEsParaVehiculo.IsChecked.ToString().ToLower()}
                                }
                    };

                    // Response handler of the key lookup. It clears _buscando first so a new
                    // lookup can start once any reply arrives, then branches on whether the reply
                    // text is empty.
                    paramsBuscar.AjaxResponse = (s, a) =>
                    {
                        _buscando = false;
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            // The reply is JSON deserialized into ArticuloDTO; a null object skips
                            // the whole block below.
                            var _articulo = (ArticuloDTO)JsonManager.ConvertJsonToObject(typeof(ArticuloDTO), a.Result);
                            if (_articulo != null)
                            {
                                // An article whose InformacionGenerica.Baja is set gets a danger
                                // alert, and the key cell is disabled until Aceptar. Aceptar
                                // re-enables the columns, zeroes the row's ConteoFisico and column
                                // 5, and refocuses the key cell. No return follows, so the account
                                // and duplicate checks below still run for this article.
                                if (_articulo.InformacionGenerica.Baja != null){
                                    busy_CapturadeInventarioFisico.IsBusy = false;
                                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).IsEnabled = false;
                                    var _mensaje2 = "El Artículo/Servicio [" + _articulo.Clave + "]  esta dado de BAJA y no puede ser utilizado en esta captura.";
                                    var _tipoAlerta2 = enumTipoAlerta.Peligro;
                                    var _tipoSecuencia2 = enumTipoSecuenciaBotones.Aceptar;
                                    EventHandler aceptarY2 = (sw, ar) =>
                                    {
                                        HabilitadesHabilitaColumnasGrid(true);
                                        // Only the count is reset here; the row keeps its key,
                                        // name and ArticuloServicio.
                                        ObtenerItemSeleccionado().ConteoFisico = 0;
                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Text = "0";
                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).IsEnabled = true;
                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Foco(100);
                                    };
                                    CajaAlerta.Mostrar(_mensaje2, _tipoAlerta2, _tipoSecuencia2, aceptarY2);
                                }

                                // When _validarCuentaAsignada is on, an article whose
                                // CuentaSAInventario differs from the account chosen in
                                // cboCuentaInventario gets an alert. Its Aceptar also clears the
                                // row's ArticuloServicio and the key and name cells, unlike the
                                // Baja alert, which keeps them.
                                if(_articulo.CuentaSAInventario.Id != cboCuentaInventario.SelectedId && _validarCuentaAsignada)
                                {
                                    busy_CapturadeInventarioFisico.IsBusy = false;
                                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).IsEnabled = false;
                                    var _mensaje2 = "El Artículo/Servicio [" + _articulo.Clave + "]  esta asignado a la Cuenta de Inventario " + _articulo.CuentaSAInventario.Clave + "-" + _articulo.CuentaSAInventario.Nombre + " y no puede ser capturada en otra cuenta.";
                                    var _tipoAlerta2 = enumTipoAlerta.Peligro;
                                    var _tipoSecuencia2 = enumTipoSecuenciaBotones.Aceptar;
                                    EventHandler aceptarY2 = (sw, ar) =>
                                    {
                                        HabilitadesHabilitaColumnasGrid(true);
                                        ObtenerItemSeleccionado().ConteoFisico = 0;
                                        ObtenerItemSeleccionado().ArticuloServicio = null;
                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text = "";
                                        ((Etiqueta)gridDetalleMID.ObtenerControlColumna(1)).Text = "";
                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Text = "0";
                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).IsEnabled = true;
                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Foco(100);
                                    };
                                    CajaAlerta.Mostrar(_mensaje2, _tipoAlerta2, _tipoSecuencia2, aceptarY2);
                                }

                                // _noExiste turns true when another row already holds this
                                // article. _renglonRepetido then holds that row's one-based
                                // position for the message.
                                var _noExiste = false;
                                int _renglonRepetido = -1;
                                // While the grid is in edit mode, the count column's capture
                                // format follows the article. Articles without decimals get
                                // "15.0"; others get "15." plus NumeroDecimalesUno, or "5" when
                                // that value prints as empty. For example, NumeroDecimalesUno 3
                                // gives "15.3".
                                if (gridDetalleMID.EsEdicion)
                                {

                                    if (_articulo.NoManejaDecimales)
                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).FormatoCaptura = "15.0";
                                    else
                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).FormatoCaptura = "15." + (string.IsNullOrEmpty(_articulo.NumeroDecimalesUno.ToString()) ? "5" : _articulo.NumeroDecimalesUno.ToString());
                                }
                                var _listaDatos = (ListaMovimientosInventarioFisicoDetalle)gridDetalleMID.ObtenerListaDatos();
                                foreach (var _movimientosFisico in _listaDatos)
                                {
                                    // A row matches when its article Id equals the found one and
                                    // its Orden is not IndiceSeleccionado - 1. With
                                    // IndiceSeleccionado 3, an entry with Orden 2 is never
                                    // reported. Only the first match is kept because of the break.
                                    if (_movimientosFisico.ArticuloServicio.Id == _articulo.Id && _movimientosFisico.Orden != gridDetalleMID.IndiceSeleccionado - 1)
                                    {
                                        _noExiste = true;
                                        // IndexOf is zero-based, so the third entry in the list is
                                        // reported as row 3.
                                        _renglonRepetido = _listaDatos.IndexOf(_movimientosFisico) + 1;
                                        _claveArticuloRepetido = _movimientosFisico.ArticuloServicio.Clave;
                                        break;
                                    }
                                }

                                // With chkEsParaAplicacionGlobal checked, repeated articles are
                                // accepted and the duplicate alert never shows.
                                if (chkEsParaAplicacionGlobal.IsChecked)
                                    _noExiste = false;

                                if (!_noExiste)
                                {
                                    // Accepting the article stores it on the selected row and in
                                    // _articuloConversion, and sets _manejaConversiones from
                                    // ActivarConversiones. The existence callback later reads that
                                    // flag to decide whether to open panelConversiones.
                                    ObtenerItemSeleccionado().ArticuloServicio = _articulo;
                                    _articuloConversion = _articulo;
                                    if (_articulo.ActivarConversiones)
                                    {
                                        _articuloConversion = _articulo;
                                        _manejaConversiones = true;
                                    }
                                    else
                                        _manejaConversiones = false;

                                    ((Etiqueta)gridDetalleMID.ObtenerControlColumna(1)).Text = _articulo.Nombre;
                                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text = _articulo.Clave;
                                    ((Etiqueta)gridDetalleMID.ObtenerControlColumna(2)).Text = _articulo.UnidadMedidaUno.Abreviacion;
                                    // The row's unit comes from UnidadMedidaUno, shown in column 2
                                    // and stored as NombreUnidad.
                                    ObtenerItemSeleccionado().NombreUnidad = _articulo.UnidadMedidaUno.Abreviacion;
                                    // Every accepted row gets the same ConceptoEntradaSalida, with
                                    // Id 20 and Clave 201.
                                    ObtenerItemSeleccionado().ConceptoEntradaSalida = new ConceptoEntradaSalida
                                    {
                                        Id = 20,
                                        Clave = 201
                                    };

                                    // The ids are read from the combos when the second request is
                                    // built, so later combo changes do not affect it.
                                    int _idEmpresa = cboEmpresa.SelectedId;
                                    int _idSucursal = cboSucursal.SelectedId;
                                    int _idCuentaInventario = cboCuentaInventario.SelectedId;
                                    string _fechaCaptura = "";
                                    // With _existenciasFechaCaptura on, the date sent is one day
                                    // after dfFecha's date, formatted yyyyMMdd; otherwise an empty
                                    // string is sent. dfFecha must hold a date here, since .Value
                                    // on an empty nullable throws.
                                    if (_existenciasFechaCaptura)
                                        _fechaCaptura = dfFecha.Fecha.Value.AddDays(1).ToString("yyyyMMdd");
                                    // Second request, chained inside the first reply: it fetches
                                    // final cost, system stock and pending quantity for the
                                    // article in the chosen company, branch and account.
                                    var _paramsObtenerExistenciaYCosto = new AjaxRequest
                                    {
                                        Uri = "Inventarios/ObtenerExistenciayCostoFinal",
                                        Params =
                                            new Dictionary<string, object>
                                                {
                                                    {"idEmpresa", _idEmpresa},
                                                    {"idSucursal", _idSucursal},
                                                    {"idCuentaInventario", _idCuentaInventario},
                                                    {"idArticulo", _articulo.Id},
                                                    {"consultarCantidadProceso", false},
                                                    {"fechaCaptura",_fechaCaptura }
                                                }
                                    };

                                    // On an error reply or an empty list nothing in this handler
                                    // runs. In those cases the busy indicator stays on and the
                                    // columns stay disabled.
                                    _paramsObtenerExistenciaYCosto.AjaxResponse += (ss, aa) =>
                                    {
                                        if(aa.Error == null)
                                        {

                                            // The reply is a list of strings read by position: [0]
                                            // final cost, [1] system stock, [2] pending quantity.
                                            // Each is parsed with decimal.Parse, which follows the
                                            // current culture.
                                            var _lista1 = (List<string>)JsonManager.ConvertJsonToObject(typeof(List<string>), aa.Result);
                                            if (_lista1.Count > 0)
                                            {
                                                busy_CapturadeInventarioFisico.IsBusy = false;
                                                HabilitadesHabilitaColumnasGrid(true);
                                                HabilitarEditores(true);
                                                var _costoFinal = decimal.Parse(_lista1[0]);
                                                // System stock goes into the page field
                                                // _existeciaSistema as well as into column 3 and the
                                                // row.
                                                _existeciaSistema = decimal.Parse(_lista1[1]);
                                                var _pendienteporSurtir = decimal.Parse(_lista1[2]);
                                                // _proveedor is true when IndexOf finds
                                                // cboSucursal.Text in
                                                // _sucursalesParaCapturaCantidadPendientedeSurtir.
                                                var _proveedor = _sucursalesParaCapturaCantidadPendientedeSurtir.IndexOf(cboSucursal.Text) == -1 ? false : true;
                                                // Column 6 and PendienteporSurtir are filled only
                                                // when _capturaCantidadPendientedeSurtir is on and
                                                // the branch was found above. Otherwise the pending
                                                // value from the server is not used.
                                                if (_capturaCantidadPendientedeSurtir)
                                                {

                                                    if (_proveedor)
                                                    {
                                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(6)).Text = _pendienteporSurtir.ToString();
                                                        ObtenerItemSeleccionado().PendienteporSurtir = _pendienteporSurtir;
                                                    }
                                                }

                                                // Column 4 is an editable CajaTexto when the stock,
                                                // cost and difference columns are shown, and an
                                                // Etiqueta when _ocultarColumnasExiCostoDiferencia
                                                // is on, so the cast must follow that flag.
                                                if (!_ocultarColumnasExiCostoDiferencia)
                                                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(4)).Text = _costoFinal.ToString();
                                                else
                                                    ((Etiqueta)gridDetalleMID.ObtenerControlColumna(4)).Text = _costoFinal.ToString();

                                                ((Etiqueta)gridDetalleMID.ObtenerControlColumna(3)).Text = _existeciaSistema.ToString();
                                                // The row keeps these values too. The count section
                                                // later reads cost and stock back from the cells,
                                                // not from these properties.
                                                ObtenerItemSeleccionado().Costo = _costoFinal;
                                                ObtenerItemSeleccionado().ExistenciaSistema = _existeciaSistema;
                                                var r = gridDetalleMID.IndiceSeleccionado;
                                                // With _noPuedeAplicarAjustes set, an article with
                                                // conversions disables the editors and opens
                                                // panelConversiones with zero quantities. Any other
                                                // article gets the cost cell disabled, when shown,
                                                // and focus on the count cell.
                                                if (_noPuedeAplicarAjustes)
                                                {
                                                    if (_manejaConversiones)
                                                    {
                                                        HabilitarEditores(false);
                                                        // The return stops the focus rules below; the
                                                        // conversion panel takes over the row.
                                                        panelConversiones.ActivarConversiones(_articuloConversion, 0, 0, 0, 0);
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        HabilitarEditores(true);
                                                        if (!_ocultarColumnasExiCostoDiferencia)
                                                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(4)).Habilitar = false;
                                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Foco(1);
                                                        return;
                                                    }
                                                }

                                                // Without that flag, focus goes to the count cell
                                                // when _noMostrarCostosEnCaptura is on or column 4
                                                // is a label, and to the cost cell otherwise.
                                                HabilitarEditores(true);
                                                if (_noMostrarCostosEnCaptura)
                                                {
                                                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Foco(1);
                                                    return;
                                                }

                                                if (!_ocultarColumnasExiCostoDiferencia)
                                                {
                                                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(4)).Foco(1);
                                                    return;
                                                }
                                                else
                                                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Foco(1);

                                            }

                                        }
                                       

                                    };

                                    // The second request is sent and the first handler returns
                                    // right after, so the row is completed later inside the
                                    // callback above.
                                    _paramsObtenerExistenciaYCosto.Request();
                                }
                                else
                                {
                                    // Duplicate branch: the row keeps its typed key, and Aceptar
                                    // only refocuses the key cell so the user can change it.
                                    busy_CapturadeInventarioFisico.IsBusy = false;
                                    HabilitadesHabilitaColumnasGrid(true);
                                    var _mensaje = "La Clave del Artículo/Servicio [" + _claveArticuloRepetido + "] ya se encuentra registrada en esta captura(Renglón : " + _renglonRepetido + " ), si desea modificarlo, vaya al renglon correspondiente, en caso contrario por favor modifique el código capturado.";
                                    var _tipoAlerta = enumTipoAlerta.Peligro;
                                    var _tipoSecuencia = enumTipoSecuenciaBotones.Aceptar;
                                    EventHandler aceptarY = (sw, ar) =>
                                    {
                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Foco(100);
                                    };
                                    CajaAlerta.Mostrar(_mensaje, _tipoAlerta, _tipoSecuencia, aceptarY);
                                }
                                return;
                            }


                        }
                        else
                        {
                            // An empty reply means no article matched the key.
                            _buscando = false;
                            busy_CapturadeInventarioFisico.IsBusy = false;
                            HabilitadesHabilitaColumnasGrid(true);
                            var _mensaje = "La Clave del Artículo/Servicio no existe o no es válida..";
                            var _tipoAlerta = enumTipoAlerta.Peligro;
                            var _tipoSecuencia = enumTipoSecuenciaBotones.Aceptar;
                            EventHandler aceptarY = (sw, ar) =>
                            {
                                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Foco(100);
                            };
                            CajaAlerta.Mostrar(_mensaje, _tipoAlerta, _tipoSecuencia, aceptarY);
                        }
                    };
                    paramsBuscar.Request();
                }
                else
                {
                    // Reached when the key is empty or "0". _buscando is cleared even though no
                    // request was sent, and Aceptar also zeroes the row's ConteoFisico.
                    _buscando = false;
                    busy_CapturadeInventarioFisico.IsBusy = false;
                    HabilitadesHabilitaColumnasGrid(true);
                    var _mensaje = "La Clave capturada del Artículo/Servicio no es válida.";
                    var _tipoAlerta = enumTipoAlerta.Peligro;
                    var _tipoSecuencia = enumTipoSecuenciaBotones.Aceptar;
                    EventHandler aceptarY = (sw, ar) =>
                    {
                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Foco(100);
                        ObtenerItemSeleccionado().ConteoFisico = 0;
                    };
                    CajaAlerta.Mostrar(_mensaje, _tipoAlerta, _tipoSecuencia, aceptarY);
                }
            }
            #endregion

            #region Celda Costo

            // Column 4, the cost. The control must be exactly a CajaTexto: GetType().Equals
            // rejects an Etiqueta and any subclass, so nothing happens when the column is shown as
            // a label.
            if (((object[])sender)[1].ToString() == "4")
            {
                var _celdaCaptura14 = (UIElement)((object[])sender)[0];
                if (((object)_celdaCaptura14).GetType().Equals(typeof(CajaTexto)))
                {
                    var _subtotal = (CajaTexto)_celdaCaptura14;
                    if (!string.IsNullOrEmpty(_subtotal.Text))
                    {
                        // decimal.Parse throws on non-numeric text; an empty cell leaves the
                        // stored cost unchanged.
                        decimal _costo = decimal.Parse(_subtotal.Text);
                        ObtenerItemSeleccionado().Costo = _costo;
                        var _articulo = ObtenerItemSeleccionado().ArticuloServicio;
                    }
                    // For articles with conversions, finishing the cost reopens panelConversiones
                    // with zero quantities and disables the editors, as the existence callback
                    // does.
                    if (_manejaConversiones)
                    {

                        HabilitarEditores(false);
                        panelConversiones.ActivarConversiones(_articuloConversion, 0, 0, 0, 0);
                    }

                }
            }


            #endregion

            #region Celda Conteo Fisico

            // Column 5, the physical count. _cantidad stays 0 when the cell is empty and is later
            // the quantity passed to the lot popup and checked by the series test.
            if (((object[])sender)[1].ToString() == "5")
            {
                decimal _cantidad = 0;
                var _celdaCaptura = (UIElement)((object[])sender)[0];
                if (((object)_celdaCaptura).GetType().Equals(typeof(CajaTexto)))
                {
                    var _txtCantidad = (CajaTexto)_celdaCaptura;
                    decimal _cantidadCapturada = 0;
                    if (!string.IsNullOrEmpty(_txtCantidad.Text))
                    {
                        _cantidadCapturada = decimal.Parse(_txtCantidad.Text);
                        _cantidad = _cantidadCapturada;
                    }

                    // The assignment stores the test result in _capturoConversion before branching
                    // on it. A mismatch is a nonzero _cantidadConvertida that differs from the
                    // typed count. A conversion result of 12 with 10 typed triggers the warning,
                    // while 12 typed, or no conversion (0), goes on.
                    if (_capturoConversion = _cantidadConvertida != 0 && _cantidadConvertida != _cantidadCapturada)
                    {
                        // CancelarEdicion keeps the row in edit until Aceptar. Aceptar writes the
                        // converted amount back into the cell, resets _cantidadConvertida and
                        // _capturoConversion so the next check passes, and refocuses the count.
                        gridDetalleMID.CancelarEdicion = true;
                        var _mensaje = "La Cantidad de conteo fisico capturada no corresponde a la cantidad obtenida por conversion, si desea cambiar esta cantidad favor de regresar y modificar la conversion.";
                        var _tipoAlerta = enumTipoAlerta.Advertencia;
                        var _tipoSecuencia = enumTipoSecuenciaBotones.Aceptar;
                        EventHandler aceptarY = (se, ar) =>
                        {
                            _txtCantidad.Text = _cantidadConvertida.ToString();
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Text = _cantidadConvertida.ToString();
                            _cantidadConvertida = 0;
                            _capturoConversion = false;
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Foco();
                            gridDetalleMID.CancelarEdicion = false;
                        };
                        CajaAlerta.Mostrar(_mensaje, _tipoAlerta, _tipoSecuencia, aceptarY);
                    }
                    else
                    {
                        // Stock is read from the column 3 label text, and pending from column 6
                        // only when _capturaCantidadPendientedeSurtir is on. Either stays 0 when
                        // its text is empty.
                        decimal _existenciaSistema = 0;
                        decimal _pendienteporSurtir = 0;
                        var _txtExistenciaSistema = ((Etiqueta)gridDetalleMID.ObtenerControlColumna(3)).Text;
                        if (!string.IsNullOrEmpty(_txtExistenciaSistema))
                            _existenciaSistema = decimal.Parse(_txtExistenciaSistema);
                        if (_capturaCantidadPendientedeSurtir)
                        {
                            var _txtPendienteporSurtir = ((CajaTexto)gridDetalleMID.ObtenerControlColumna(6)).Text;
                            if (!string.IsNullOrEmpty(_txtPendienteporSurtir))
                                _pendienteporSurtir = decimal.Parse(_txtPendienteporSurtir);
                        }


                        // Cost is read from column 4 as a CajaTexto or an Etiqueta, matching how
                        // the existence callback filled it.
                        decimal _costo = 0;
                        var _txtCosto = "";
                        if (!_ocultarColumnasExiCostoDiferencia)
                            _txtCosto = ((CajaTexto)gridDetalleMID.ObtenerControlColumna(4)).Text;
                        else
                            _txtCosto = ((Etiqueta)gridDetalleMID.ObtenerControlColumna(4)).Text;

                        if (!string.IsNullOrEmpty(_txtCosto))
                        {
                            _costo = decimal.Parse(_txtCosto);
                        }
                        // An empty count is written back as "0" so the parse in the difference
                        // formula has text.
                        if (string.IsNullOrEmpty(_txtCantidad.Text))
                            _txtCantidad.Text = "0";

                        if (!string.IsNullOrEmpty(_txtCantidad.Text))
                        {
                            ObtenerItemSeleccionado().Costo = _costo;
                            ObtenerItemSeleccionado().ExistenciaSistema = _existenciaSistema;
                            // Diferencia = stock - (count - pending). With stock 10, count 7 and
                            // pending 2 it is 10 - 5 = 5. With pending off, stock 10 and count 12
                            // give -2. Column 7 shows the result.
                            ObtenerItemSeleccionado().Diferencia = (_existenciaSistema) - (decimal.Parse(_txtCantidad.Text) - _pendienteporSurtir);
                        }

                        ((Etiqueta)gridDetalleMID.ObtenerControlColumna(7)).Text = ObtenerItemSeleccionado().Diferencia.ToString();
                        var esParaAjustes = _cantidad;
                        var _articulo = ObtenerItemSeleccionado().ArticuloServicio;
                        var _sucursal = ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave;
                        // Articles with lots open PopupMantenimientodeLotes when the count is
                        // above 0 and _abrioVentanaLotes is false. The popup gets the row's
                        // ListaLotesdeInventario and the count. The edit stays cancelled, and
                        // mtto_CerroVentana handles the close.
                        if (_articulo.ManejoLotes && esParaAjustes > 0)
                        {
                            if (!_abrioVentanaLotes)
                            {
                                gridDetalleMID.CancelarEdicion = true;
                                var _ventanaMtto = new PopupMantenimientodeLotes(cboEmpresa.SelectedId,
                                                                                 cboSucursal.SelectedId,
                                                                                 cboCuentaInventario.SelectedId,
                                                                                 ObtenerItemSeleccionado().
                                                                                     ArticuloServicio.Id,
                                                                                 ObtenerItemSeleccionado().
                                                                                     ListaLotesdeInventario,
                                                                                 esParaAjustes, "");
                                _ventanaMtto.CerroVentana += mtto_CerroVentana;
                                _ventanaMtto.Show();
                            }
                        }


                        // _manejaInfoAduanera is reset from the article on every count edit, so a
                        // previous article's setting does not carry over.
                        _manejaInfoAduanera = false;
                        if (_articulo.ManejoInfoAduanera)
                            _manejaInfoAduanera = true;

                        // Series capture opens only when Diferencia is below zero, meaning the
                        // count exceeds stock after pending, and the count is above 0. The
                        // absolute difference is passed as _despeje: stock 3 and count 5 give -2,
                        // so 2 is passed.
                        if (_articulo.ManejoSerie)
                        {
                            _manejaSerie = true;
                            if (ObtenerItemSeleccionado().Diferencia < 0 && esParaAjustes > 0)
                            {
                                gridDetalleMID.CancelarEdicion = true;
                                var _despeje = Math.Abs(ObtenerItemSeleccionado().Diferencia);
                                var _listaSeriePedimento = new ListaCompraDetalleSeriePedimento();

                                // A null list is replaced by an empty one before the count check
                                // and the copy below read it.
                                if (ObtenerItemSeleccionado().ListaArticulosIdentificados == null)
                                    ObtenerItemSeleccionado().ListaArticulosIdentificados = new ListaArticuloIdentificado();

                                // Series already identified on the row are copied into
                                // CompraDetalleSeriePedimento entries to prefill the popup.
                                // Customs fields are copied only from entries that have
                                // IdInformacionAduanera.
                                if (ObtenerItemSeleccionado().ListaArticulosIdentificados.Count > 0)
                                {
                                    foreach (var _item in ObtenerItemSeleccionado().ListaArticulosIdentificados)
                                    {
                                        var _dato = new CompraDetalleSeriePedimento();

                                        if (_item.IdInformacionAduanera != null)
                                        {
                                            _dato.FechaPedimento = _item.IdInformacionAduanera.FechaPedimento;
                                            _dato.Aduana = _item.IdInformacionAduanera.Aduana;
                                            _dato.AgenciaAduanal = _item.IdInformacionAduanera.AgenciaAduanal;
                                            _dato.Id = _item.IdInformacionAduanera.Id;
                                            _dato.NumeroPedimento = _item.IdInformacionAduanera.NumeroPedimento;
                                        }

                                        _dato.Serie = _item.Serie;
                                        _listaSeriePedimento.Add(_dato);

                                    }
                                }

                                // The popup receives the prefilled list, the series and customs
                                // flags, the quantity in _despeje, false, and the company and
                                // branch ids.
                                var _ventanaMtto = new PopupCapturaSeriesPedimento(_listaSeriePedimento,
                                                                                   _manejaSerie, _manejaInfoAduanera,_despeje,false,cboEmpresa.SelectedId,cboSucursal.SelectedId);
                                // The close handler does nothing when the popup returns null,
                                // leaving the edit cancelled. Otherwise it rebuilds
                                // ListaArticulosIdentificados from the returned list, replacing
                                // the old list entirely.
                                _ventanaMtto.CerroVentana += (l, m) =>
                                                                 {
                                                                     if (l != null)
                                                                     {
                                                                         var _listaArticulosIdentificados =
                                                                             new ListaArticuloIdentificado();

                                                                         foreach (
                                                                             var _item in
                                                                                 (ListaCompraDetalleSeriePedimento
                                                                                     )l)
                                                                         {
                                                                             var _item2 = new ArticuloIdentificado();

                                                                             // Customs data is copied only when the row's article
                                                                             // uses it. FechaPedimento.Value then needs every
                                                                             // returned entry to carry a date, or the conversion
                                                                             // throws.
                                                                             if (ObtenerItemSeleccionado().
                                                                                     ArticuloServicio.
                                                                                     ManejoInfoAduanera)
                                                                             {
                                                                                 _item2.
                                                                                     IdInformacionAduanera =
                                                                                     new
                                                                                         InformacionAduanera();


                                                                                 _item2.
                                                                                     IdInformacionAduanera.
                                                                                     FechaPedimento =
                                                                                     new DateTime?(_item.
                                                                                                       FechaPedimento.
                                                                                                       Value);
                                                                                 _item2.
                                                                                     IdInformacionAduanera.
                                                                                     Aduana = _item.Aduana;
                                                                                 _item2.
                                                                                     IdInformacionAduanera.
                                                                                     AgenciaAduanal =
                                                                                     _item.AgenciaAduanal;
                                                                                 _item2.
                                                                                     IdInformacionAduanera.Id =
                                                                                     _item.Id;
                                                                                 _item2.
                                                                                     IdInformacionAduanera.
                                                                                     NumeroPedimento =
                                                                                     _item.NumeroPedimento;
                                                                             }
                                                                             _item2.Serie = _item.Serie;

                                                                             _listaArticulosIdentificados.Add(_item2);
                                                                         }

                                                                         ObtenerItemSeleccionado().
                                                                             ListaArticulosIdentificados =
                                                                             _listaArticulosIdentificados;
                                                                         // CancelarEdicion is lifted before
                                                                         // FinalizarEdicionRenglon(true), so the row edit
                                                                         // held open during the popup can complete.
                                                                         gridDetalleMID.CancelarEdicion = false;
                                                                         gridDetalleMID.FinalizarEdicionRenglon(true);
                                                                     }
                                                                 };
                                _ventanaMtto.Show();
                            }
                        }



                    }
                }
            }
            #endregion

            #region Celda cantidad pendiente por surtir

            // Column 6, the pending-to-deliver quantity, handled with the count in column 5 as the
            // other operand.
            if (((object[])sender)[1].ToString() == "6")
            {
                decimal _cantidad = 0;
                var _celdaCaptura = (UIElement)((object[])sender)[0];
                if (((object)_celdaCaptura).GetType().Equals(typeof(CajaTexto)))
                {
                    var _txtCantidad = (CajaTexto)_celdaCaptura;
                    decimal _cantidadCapturada = 0;
                    if (!string.IsNullOrEmpty(_txtCantidad.Text))
                    {
                        _cantidadCapturada = decimal.Parse(_txtCantidad.Text);
                        _cantidad = _cantidadCapturada;
                    }
                    

                    decimal _cantidadConvertida2 = 0;
                    if (_capturoConversion = _cantidadConvertida2 != 0 && _cantidadConvertida2 != _cantidadCapturada)
                    {
                        gridDetalleMID.CancelarEdicion = true;
                        var _mensaje = "La Cantidad de Pendiente por Surtir capturada no corresponde a la cantidad obtenida por conversion, si desea cambiar esta cantidad favor de regresar y modificar la conversion.";
                        var _tipoAlerta = enumTipoAlerta.Advertencia;
                        var _tipoSecuencia = enumTipoSecuenciaBotones.Aceptar;
                        EventHandler aceptarY = (se, ar) =>
                        {
                            _txtCantidad.Text = _cantidadConvertida.ToString();
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(6)).Text = _cantidadConvertida.ToString();
                            _cantidadConvertida = 0;
                            _capturoConversion = false;
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(6)).Foco();
                            gridDetalleMID.CancelarEdicion = false;
                        };
                        CajaAlerta.Mostrar(_mensaje, _tipoAlerta, _tipoSecuencia, aceptarY);
                    }
                    else
                    {
                        // This section reads the count from column 5 into
                        // _cantidadPendienteXSurtir, while _txtCantidad holds the edited pending
                        // cell. Stock comes from the column 3 label as in the count section.
                        decimal _existenciaSistema = 0;
                        decimal _cantidadPendienteXSurtir = 0;
                        var _txtExistenciaSistema = ((Etiqueta)gridDetalleMID.ObtenerControlColumna(3)).Text;
                        if (!string.IsNullOrEmpty(_txtExistenciaSistema))
                            _existenciaSistema = decimal.Parse(_txtExistenciaSistema);
                        var _txtCantidadPendienteXSurtir = ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Text;
                        if (!string.IsNullOrEmpty(_txtCantidadPendienteXSurtir))
                            _cantidadPendienteXSurtir = decimal.Parse(_txtCantidadPendienteXSurtir);



                        decimal _costo = 0;
                        var _txtCosto = ((CajaTexto)gridDetalleMID.ObtenerControlColumna(4)).Text;
                        if (!string.IsNullOrEmpty(_txtCosto))
                        {
                            _costo = decimal.Parse(_txtCosto);
                        }
                        // An empty pending cell is written back as "0" so the parses below have
                        // text.
                        if (string.IsNullOrEmpty(_txtCantidad.Text))
                            _txtCantidad.Text = "0";

                        if (!string.IsNullOrEmpty(_txtCantidad.Text))
                        {
                            ObtenerItemSeleccionado().Costo = _costo;
                            ObtenerItemSeleccionado().ExistenciaSistema = _existenciaSistema;
                            // With those operands the formula is stock - (count - pending), the
                            // same as the count section: stock 10, count 7 and pending 2 give 5,
                            // shown in column 7.
                            ObtenerItemSeleccionado().Diferencia = (_existenciaSistema) - (_cantidadPendienteXSurtir - decimal.Parse(_txtCantidad.Text));
                        }

                        ((Etiqueta)gridDetalleMID.ObtenerControlColumna(7)).Text = ObtenerItemSeleccionado().Diferencia.ToString();
                        // Lots and series handling runs here only when
                        // _capturaCantidadPendientedeSurtir is off. esParaAjustes is count minus
                        // pending, for example 7 - 2 = 5.
                        if (!_capturaCantidadPendientedeSurtir)
                        {
                            var esParaAjustes = _cantidadPendienteXSurtir - decimal.Parse(_txtCantidad.Text);
                            var _articulo = ObtenerItemSeleccionado().ArticuloServicio;
                            var _sucursal = ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave;
                            // Unlike the count section, the lot popup opens here without requiring
                            // a positive quantity, and it gets esParaAjustes instead of the raw
                            // count.
                            if (_articulo.ManejoLotes)
                            {
                                if (!_abrioVentanaLotes)
                                {
                                    gridDetalleMID.CancelarEdicion = true;
                                    var _ventanaMtto = new PopupMantenimientodeLotes(cboEmpresa.SelectedId,
                                                                                     cboSucursal.SelectedId,
                                                                                     cboCuentaInventario.SelectedId,
                                                                                     ObtenerItemSeleccionado().
                                                                                         ArticuloServicio.Id,
                                                                                     ObtenerItemSeleccionado().
                                                                                         ListaLotesdeInventario,
                                                                                     esParaAjustes, "");
                                    _ventanaMtto.CerroVentana += mtto_CerroVentana;
                                    _ventanaMtto.Show();
                                }
                            }

                            _manejaInfoAduanera = false;
                            if (_articulo.ManejoInfoAduanera)
                                _manejaInfoAduanera = true;

                            if (_articulo.ManejoSerie)
                            {
                                _manejaSerie = true;
                                // Series capture follows the same rule as in the count section,
                                // with esParaAjustes as the quantity test and the absolute
                                // Diferencia as _despeje.
                                if (ObtenerItemSeleccionado().Diferencia < 0 && esParaAjustes > 0)
                                {
                                    gridDetalleMID.CancelarEdicion = true;
                                    var _despeje = Math.Abs(ObtenerItemSeleccionado().Diferencia);
                                    var _listaSeriePedimento = new ListaCompraDetalleSeriePedimento();

                                    if (ObtenerItemSeleccionado().ListaArticulosIdentificados == null)
                                        ObtenerItemSeleccionado().ListaArticulosIdentificados = new ListaArticuloIdentificado();

                                    if (ObtenerItemSeleccionado().ListaArticulosIdentificados.Count > 0)
                                    {
                                        foreach (var _item in ObtenerItemSeleccionado().ListaArticulosIdentificados)
                                        {
                                            var _dato = new CompraDetalleSeriePedimento();

                                            if (_item.IdInformacionAduanera != null)
                                            {
                                                _dato.FechaPedimento = _item.IdInformacionAduanera.FechaPedimento;
                                                _dato.Aduana = _item.IdInformacionAduanera.Aduana;
                                                _dato.AgenciaAduanal = _item.IdInformacionAduanera.AgenciaAduanal;
                                                _dato.Id = _item.IdInformacionAduanera.Id;
                                                _dato.NumeroPedimento = _item.IdInformacionAduanera.NumeroPedimento;
                                            }

                                            _dato.Serie = _item.Serie;
                                            _listaSeriePedimento.Add(_dato);

                                        }
                                    }

                                    var _ventanaMtto = new PopupCapturaSeriesPedimento(_listaSeriePedimento,
                                                                                       _manejaSerie, _manejaInfoAduanera, _despeje, false, cboEmpresa.SelectedId, cboSucursal.SelectedId);
                                    // The close handler mirrors the count section's: a null result
                                    // leaves the edit cancelled, while a returned list replaces
                                    // ListaArticulosIdentificados and the row edit is finished.
                                    _ventanaMtto.CerroVentana += (l, m) =>
                                    {
                                        if (l != null)
                                        {
                                            var _listaArticulosIdentificados =
                                                new ListaArticuloIdentificado();

                                            foreach (
                                                var _item in
                                                    (ListaCompraDetalleSeriePedimento
                                                        )l)
                                            {
                                                var _item2 = new ArticuloIdentificado();

                                                if (ObtenerItemSeleccionado().
                                                        ArticuloServicio.
                                                        ManejoInfoAduanera)
                                                {
                                                    _item2.
                                                        IdInformacionAduanera =
                                                        new
                                                            InformacionAduanera();


                                                    _item2.
                                                        IdInformacionAduanera.
                                                        FechaPedimento =
                                                        new DateTime?(_item.
                                                                          FechaPedimento.
                                                                          Value);
                                                    _item2.
                                                        IdInformacionAduanera.
                                                        Aduana = _item.Aduana;
                                                    _item2.
                                                        IdInformacionAduanera.
                                                        AgenciaAduanal =
                                                        _item.AgenciaAduanal;
                                                    _item2.
                                                        IdInformacionAduanera.Id =
                                                        _item.Id;
                                                    _item2.
                                                        IdInformacionAduanera.
                                                        NumeroPedimento =
                                                        _item.NumeroPedimento;
                                                }
                                                _item2.Serie = _item.Serie;

                                                _listaArticulosIdentificados.Add(_item2);
                                            }

                                            ObtenerItemSeleccionado().
                                                ListaArticulosIdentificados =
                                                _listaArticulosIdentificados;
                                            gridDetalleMID.CancelarEdicion = false;
                                            gridDetalleMID.FinalizarEdicionRenglon(true);
                                        }
                                    };
                                    _ventanaMtto.Show();
                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }

        #endregion
    }
}
