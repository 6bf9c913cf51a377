/*
 * Handles the end of a cell edit in the movement detail grid (gridDetalleMID), one block per
 * column. The sender is an object array: element 0 is the editing control and element 1 is the
 * column index as text. Edits are written straight into the row returned by
 * ObtenerItemSeleccionado, and the accounting branch is written into the MovimientoInventario held
 * by ctrlAP.Entidad. Several columns open popups; while one is pending, the code usually raises
 * gridDetalleMID.CancelarEdicion, and the popup's close callback copies its result into the row,
 * lowers the flag, and then moves focus or ends the row edit. The concept key decides which popups
 * open, whether stock is checked and whether the amount is booked as a charge or a credit.
 */
using VelleLio.Silverlight.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Produccion;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Compras;
namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturaMovimientosdeInventario : PaginaBase
    {
        /// <summary>
        /// Compares element 1 as a string, so only exact texts such as "0", "3" or "11" match. The
        /// blocks are separate ifs, but each tests a different index, so at most one runs per call.
        /// Columns with no block here leave the row untouched.
        /// </summary>
        private void TerminaEdicionCelda(object sender)
        {
            #region Mantenimiento del detalle del Movimiento

            #region Cuenta de Inventario
            // Column 0 stores the chosen inventory account in the row. The combo item is read
            // through Tools.ObtenerValorPropiedad by property name, so any item type that exposes
            // Id and Clave can be used.
            if (((object[])sender)[1].ToString() == "0")
            {
                var ctrl = (UIElement)((object[])sender)[0];
                // The check uses GetType().Equals, which is an exact type match: a control of a
                // type derived from ComboText would not enter this block.
                if (ctrl.GetType().Equals(typeof(ComboText)))
                {
                    var ctr = (ComboText)ctrl;
                    // A null item and a bare System.Object item both count as no selection, and
                    // the row keeps whatever account it already had.
                    if (ctr.SelectedItem != null && ctr.SelectedItem.GetType().ToString() != "System.Object")
                    {
                        // The account object is created once per row and then reused. On the
                        // creation path Id and Clave are set by the constructor call and then
                        // assigned again below; on later edits only the two assignments run on the
                        // same instance.
                        if (ObtenerItemSeleccionado().CuentaInventario == null)
                        {
                            ObtenerItemSeleccionado().CuentaInventario = new CuentaInventario(int.Parse(Tools.ObtenerValorPropiedad("Id", ctr.SelectedItem, false).ToString()));
                            ObtenerItemSeleccionado().CuentaInventario.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", ctr.SelectedItem, false).ToString());
                        }
                        ObtenerItemSeleccionado().CuentaInventario.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", ctr.SelectedItem, false).ToString());
                        ObtenerItemSeleccionado().CuentaInventario.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", ctr.SelectedItem, false).ToString());
                    }
                }
            }
            #endregion
            #region Articulo
            // Column 1 hands the work to BuscarArticuloCapturado. The call is skipped while
            // _buscandoArticulo is true, so re-entering this handler does not start a second
            // lookup.
            if (((object[])sender)[1].ToString() == "1" && !_buscandoArticulo)
            {
                BuscarArticuloCapturado();
            }
            #endregion
            #region Concepto de Entrada Salida
            if (((object[])sender)[1].ToString() == "3")
            {
                var ctrl = (UIElement)((object[])sender)[0];
                if (ctrl.GetType().Equals(typeof(ComboText)))
                {
                    var ctr = (ComboText)ctrl;
                    if (ctr.SelectedItem != null && ctr.SelectedItem.GetType().ToString() != "System.Object")
                    {
                        // As with the account, the concept object is created only when the row has
                        // none; its Clave is refreshed on every edit of column 3.
                        if (ObtenerItemSeleccionado().ConceptoEntradaSalida == null)
                        {
                            ObtenerItemSeleccionado().ConceptoEntradaSalida = new ConceptoEntradaSalida(int.Parse(Tools.ObtenerValorPropiedad("Id", ctr.SelectedItem, false).ToString()));
                        }
                        ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", ctr.SelectedItem, false).ToString());
                        // mostrarPopUp decides whether the origin/destination popup may open. With
                        // a null or empty _conceptosParaOrigenesyDestinos every concept qualifies;
                        // otherwise the concept key, as text, must equal one of the
                        // comma-separated entries. For example, the list "101,105" with key 105
                        // shows the popup, while key 110 does not.
                        var mostrarPopUp = true;
                        if (!string.IsNullOrEmpty(_conceptosParaOrigenesyDestinos))
                        {
                            var conceptosOrigenDestino = _conceptosParaOrigenesyDestinos.Split(',');
                            mostrarPopUp = false;
                            string ConceptoEntradaSalida = ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave.ToString();
                            foreach (var s in conceptosOrigenDestino)
                            {
                                if (s == ConceptoEntradaSalida)
                                {
                                    mostrarPopUp = true;
                                    break;
                                }
                            }
                        }
                        if (mostrarPopUp)
                        {
                            // Collects the row's current origin, alternate origin and activity,
                            // with their notes, so the popup opens preloaded. Each value defaults
                            // to 0 or an empty string when the row has no such object.
                            var idOP = 0;
                            var nombreOP = string.Empty;
                            var idODA = 0;
                            var nombreODA = string.Empty;
                            if (ObtenerItemSeleccionado().OrigenDestino != null)
                            {
                                idOP = ObtenerItemSeleccionado().OrigenDestino.Id;
                                nombreOP = ObtenerItemSeleccionado().ObservacionOrigenDestino;
                            }
                            if (ObtenerItemSeleccionado().OrigenDestinoAlterno != null)
                            {
                                idODA = ObtenerItemSeleccionado().OrigenDestinoAlterno.Id;
                                nombreODA = ObtenerItemSeleccionado().ObservacionOrigenDestinoAlterno;
                            }
                            var idAc = 0;
                            if (ObtenerItemSeleccionado().Actividad != null)
                            {
                                idAc = ObtenerItemSeleccionado().Actividad.Id;
                            }
                            // The accounting branch comes from the movement header, not from the
                            // row, and is 0 when the header has none.
                            var idSucursalC = ((ctrlAP.Entidad as MovimientoInventario).SucursalContable != null) ? (ctrlAP.Entidad as MovimientoInventario).SucursalContable.Id : 0;
                            // Keys up to 100, including 0 and negative values, form the first
                            // range. Its popup opens only when _manejaOrigenesEnEntradas or
                            // _manejaOrigenesyDestinosEnEntradas is set.
                            if (ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave <= 100)
                            {
                                if (_manejaOrigenesEnEntradas || _manejaOrigenesyDestinosEnEntradas)
                                {
                                    // This call passes _manejaOrigenesyDestinosEnEntradas and
                                    // _manejaDosOrigenesEnCaptura. The 101–200 branch below passes
                                    // _manejaOrigenesyDestinosEnSalidas and false in those two
                                    // positions; every other argument is the same.
                                    var pccOD = new PopupCapturadeOrigenDestino(cboEmpresa.SelectedId, cboSucursal.SelectedId, idOP, nombreOP, idODA, nombreODA, ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave, _manejaOrigenesyDestinosEnEntradas, idSucursalC, _manejaDosDestinosEnCaptura, _manejaActividadesEnCapturadeMovtos, idAc, _manejaDosOrigenesEnCaptura, _tiposCCparaODPrincipal, _tiposCCparaODAlterno, _tiposCCparaODenCaptura, _ocultarControlesEnCapturadeDestinos);
                                    pccOD.CerroVentana += (l, m) =>
                                    {
                                        // A null result changes nothing. The text "-1" sends focus
                                        // back to the concept combo in column 3 so another concept
                                        // can be chosen, and nothing is written to the row.
                                        if (l != null)
                                        {
                                            if (l.ToString() == "-1")
                                            {
                                                ((ComboText)gridDetalleMID.ObtenerControlColumna(3)).Foco(0);
                                            }
                                            else
                                            {
                                                // The result is a positional list: [0] origin id,
                                                // [1] its note, [2] alternate id, [3] alternate
                                                // note, [4]..[6] pieces for the reference, and the
                                                // last two entries are the accounting branch id and
                                                // the activity id. The optional entries at the front
                                                // are guarded by Count checks.
                                                var ocsODAGA = new List<object>();
                                                ocsODAGA = (List<object>)l;
                                                if (ocsODAGA.Count > 0)
                                                {
                                                    ObtenerItemSeleccionado().OrigenDestino = new OrigenDestino() { Id = int.Parse(ocsODAGA[0].ToString()) };
                                                    if (ocsODAGA.Count > 1)
                                                    {
                                                        ObtenerItemSeleccionado().ObservacionOrigenDestino = ocsODAGA[1].ToString();
                                                    }
                                                    // The alternate data and the reference are read only
                                                    // when _manejaOrigenesyDestinosEnSalidas or
                                                    // _manejaDosDestinosEnCaptura is set, even though
                                                    // this handler belongs to the first key range.
                                                    if (_manejaOrigenesyDestinosEnSalidas || _manejaDosDestinosEnCaptura)
                                                    {
                                                        if (ocsODAGA.Count > 2)
                                                        {
                                                            ObtenerItemSeleccionado().OrigenDestinoAlterno = new OrigenDestino() { Id = int.Parse(ocsODAGA[2].ToString()) };
                                                        }
                                                        if (ocsODAGA.Count > 3)
                                                        {
                                                            ObtenerItemSeleccionado().ObservacionOrigenDestinoAlterno = ocsODAGA[3].ToString();
                                                        }
                                                        if (ocsODAGA.Count > 4)
                                                        {
                                                            // Joins, in order, the pieces selected by the three
                                                            // _colocarEnReferencia flags and cuts the result to
                                                            // 40 characters. For example, pieces of 25 and 20
                                                            // characters give 45, and the first 40 are kept. The
                                                            // text is also put into column 7 so the visible cell
                                                            // matches the row.
                                                            var ref1 = "";
                                                            if (_colocarEnReferenciaDestinoPrincipal) { ref1 += ocsODAGA[4].ToString(); }
                                                            if (_colocarEnReferenciaDestinoAlterno) { ref1 += ocsODAGA[5].ToString(); }
                                                            if (_colocarEnReferenciaActividad) { ref1 += ocsODAGA[6].ToString(); }
                                                            if (ref1.Length > 40)
                                                                ref1 = ref1.Substring(0, 40);
                                                            ObtenerItemSeleccionado().Referencia = ref1;
                                                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(7)).Text = ObtenerItemSeleccionado().Referencia;
                                                        }
                                                    }
                                                }
                                                // The last two entries are unboxed with (int), so
                                                // they must arrive as boxed ints. For a 9-entry
                                                // list, index 7 holds the branch and index 8 the
                                                // activity. A positive branch sets the header's
                                                // SucursalContable; zero or below clears it.
                                                if ((int)ocsODAGA[ocsODAGA.Count - 2] > 0)
                                                    (ctrlAP.Entidad as MovimientoInventario).SucursalContable = new SucursalDTO() { Id = (int)ocsODAGA[ocsODAGA.Count - 2] };
                                                else
                                                    (ctrlAP.Entidad as MovimientoInventario).SucursalContable = null;
                                                // A positive activity id replaces the row's
                                                // Actividad with a new object that carries only that
                                                // id; zero or below removes it.
                                                if ((int)ocsODAGA[ocsODAGA.Count - 1] > 0)
                                                {
                                                    ObtenerItemSeleccionado().Actividad = new ActividadesPorMovimiento() { Id = (int)ocsODAGA[ocsODAGA.Count - 1] };
                                                }
                                                else
                                                {
                                                    ObtenerItemSeleccionado().Actividad = null;
                                                }
                                                // Lowers the flag and moves focus to the reference
                                                // cell in column 7 only after a real result has been
                                                // applied.
                                                gridDetalleMID.CancelarEdicion = false;
                                                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(7)).Foco(100);
                                            }
                                        }
                                    };
                                    // The row is changed only when CerroVentana fires; the rest of
                                    // this method does not wait for the popup.
                                    pccOD.Show();
                                }
                            }
                            // Keys 101 to 200 open the same popup under the exit flags. Its close
                            // handler matches the one above line for line, so a change to the
                            // result layout has to be made in both.
                            if (ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave > 100 && ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave < 201)
                            {
                                if (_manejaDestinosEnSalidas || _manejaOrigenesyDestinosEnSalidas)
                                {
                                    var pccOD = new PopupCapturadeOrigenDestino(cboEmpresa.SelectedId, cboSucursal.SelectedId, idOP, nombreOP, idODA, nombreODA, ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave, _manejaOrigenesyDestinosEnSalidas, idSucursalC, _manejaDosDestinosEnCaptura, _manejaActividadesEnCapturadeMovtos, idAc, false, _tiposCCparaODPrincipal, _tiposCCparaODAlterno, _tiposCCparaODenCaptura, _ocultarControlesEnCapturadeDestinos);
                                    pccOD.CerroVentana += (l, m) =>
                                    {
                                        if (l != null)
                                        {
                                            if (l.ToString() == "-1")
                                            {
                                                ((ComboText)gridDetalleMID.ObtenerControlColumna(3)).Foco(0);
                                            }
                                            else
                                            {
                                                var ocsODAGA = new List<object>();
                                                ocsODAGA = (List<object>)l;
                                                if (ocsODAGA.Count > 0)
                                                {
                                                    ObtenerItemSeleccionado().OrigenDestino = new OrigenDestino() { Id = int.Parse(ocsODAGA[0].ToString()) };
                                                    if (ocsODAGA.Count > 1)
                                                    {
                                                        ObtenerItemSeleccionado().ObservacionOrigenDestino = ocsODAGA[1].ToString();
                                                    }
                                                    if (_manejaOrigenesyDestinosEnSalidas || _manejaDosDestinosEnCaptura)
                                                    {
                                                        if (ocsODAGA.Count > 2)
                                                        {
                                                            ObtenerItemSeleccionado().OrigenDestinoAlterno = new OrigenDestino() { Id = int.Parse(ocsODAGA[2].ToString()) };
                                                        }
                                                        if (ocsODAGA.Count > 3)
                                                        {
                                                            ObtenerItemSeleccionado().ObservacionOrigenDestinoAlterno = ocsODAGA[3].ToString();
                                                        }
                                                        if (ocsODAGA.Count > 4)
                                                        {
                                                            var ref1 = "";
                                                            if (_colocarEnReferenciaDestinoPrincipal) { ref1 += ocsODAGA[4].ToString(); }
                                                            if (_colocarEnReferenciaDestinoAlterno) { ref1 += ocsODAGA[5].ToString(); }
                                                            if (_colocarEnReferenciaActividad) { ref1 += ocsODAGA[6].ToString(); }
                                                            if (ref1.Length > 40)
                                                                ref1 = ref1.Substring(0, 40);
                                                            ObtenerItemSeleccionado().Referencia = ref1;
                                                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(7)).Text = ObtenerItemSeleccionado().Referencia;
                                                        }
                                                    }
                                                }
                                                if ((int)ocsODAGA[ocsODAGA.Count - 2] > 0)
                                                    (ctrlAP.Entidad as MovimientoInventario).SucursalContable = new SucursalDTO() { Id = (int)ocsODAGA[ocsODAGA.Count - 2] };
                                                else
                                                    (ctrlAP.Entidad as MovimientoInventario).SucursalContable = null;
                                                if ((int)ocsODAGA[ocsODAGA.Count - 1] > 0)
                                                {
                                                    ObtenerItemSeleccionado().Actividad = new ActividadesPorMovimiento() { Id = (int)ocsODAGA[ocsODAGA.Count - 1] };
                                                }
                                                else
                                                {
                                                    ObtenerItemSeleccionado().Actividad = null;
                                                }
                                                gridDetalleMID.CancelarEdicion = false;
                                                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(7)).Foco(100);
                                            }
                                        }
                                    };
                                    pccOD.Show();
                                }
                            }
                        }
                        // This runs independently of mostrarPopUp and of the origin/destination
                        // popup, so for keys 101–200 both popups can be opened by the same edit.
                        // It needs the row's CuentaInventario and ArticuloServicio to be set
                        // already, because their Ids are passed in.
                        if (ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave > 100 && ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave < 201 && _solicitarProveedorEnCaptura)
                        {
                            var ppckp = new Produccion.PopupSeelccionarEntradaparaSalidaporProveedor(cboEmpresa.SelectedId, cboSucursal.SelectedId, ObtenerItemSeleccionado().CuentaInventario.Id, ObtenerItemSeleccionado().ArticuloServicio.Id);
                            ppckp.CerroVentana += (l, m) =>
                            {
                                if (l != null)
                                {
                                    // Only the first returned record's Proveedor is copied, and an
                                    // empty list leaves the supplier unchanged. The flag is
                                    // lowered only for a non-null result, but focus goes to column
                                    // 7 in both cases.
                                    var oc = new ListaKardexProveedor();
                                    oc = (ListaKardexProveedor)l;
                                    if (oc.Count > 0)
                                    {
                                        ObtenerItemSeleccionado().Proveedor = oc[0].Proveedor != null ? oc[0].Proveedor : null;
                                    }
                                    gridDetalleMID.CancelarEdicion = false;
                                }
                                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(7)).Foco(100);
                            };
                            ppckp.Show();
                        }
                    }
                }
            }
            #endregion
            #region Referencia
            // Column 7 (reference): empty text, including null, is normalized to string.Empty in
            // both the row and the cell.
            if (((object[])sender)[1].ToString() == "7")
            {
                var ctrl = (UIElement)((object[])sender)[0];
                if (ctrl.GetType().Equals(typeof(CajaTexto)))
                {
                    var ctr = (CajaTexto)ctrl;
                    if (string.IsNullOrEmpty(ctr.Text))
                    {
                        ObtenerItemSeleccionado().Referencia = string.Empty;
                        ctr.Text = string.Empty;
                    }
                    // When conversions are handled, editing the reference disables the grid
                    // editors and activates the conversion panel for _articuloConversion with
                    // zeroed values.
                    if (_manejaConversiones)
                    {
                        HabilitarEditores(false);
                        panelConversiones.ActivarConversiones(_articuloConversion, 0, 0, 0, 0);
                    }
                }
            }
            #endregion
            #region Cantidad
            // Column 8 (quantity). The first part runs only for a non-empty text other than the
            // exact strings "0" and "0.0"; the amount calculation further down runs for any text.
            if (((object[])sender)[1].ToString() == "8")
            {
                var ctrl = (UIElement)((object[])sender)[0];
                if (ctrl.GetType().Equals(typeof(CajaTexto)))
                {
                    var ctr = (CajaTexto)ctrl;
                    if (!string.IsNullOrEmpty(ctr.Text) && ctr.Text != "0" && ctr.Text != "0.0" && !string.IsNullOrEmpty(ctr.Text))
                    {
                        var cantidad = decimal.Parse(ctr.Text);
                        var articuloServicioDTO = ObtenerItemSeleccionado().ArticuloServicio;
                        var _conceptoEntradaSalida = ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave;
                        // The cost-center and account flags are re-read from the article's
                        // purchase settings on every quantity edit. The panel's two mandatory
                        // flags are reset to false before the cost-center path decides them again.
                        _manejaCentrodeCosto = articuloServicioDTO.ManejaCentroCostoCompra;
                        _manejaCuentaContable = articuloServicioDTO.ManejaCuentaContableCompra;
                        panelCentroCosto.CuentaContableObligatoria = false;
                        panelCentroCosto.CentrodeCostosObligatorio = false;
                        panelCentroCosto.AjusteTamaño(false, _manejaCentrodeCosto);
                        // When the article needs a cost center and the global selector returns 0,
                        // the edit is held and the panel is shown with only its cost-center
                        // controls, marked mandatory, and focus goes to its selector.
                        if (_manejaCentrodeCosto)
                        {
                            if (ctrlNivelCentroCostoGlobal.ObtenerIdSeleccionado(true) == 0)
                            {
                                gridDetalleMID.CancelarEdicion = true;
                                panelCentroCosto.lblTitulo.Text = "Captura Centros de Costo";
                                panelCentroCosto.etqCuenta.Visibility = Visibility.Collapsed;
                                panelCentroCosto.ctrlNivelCuentactr.Visibility = Visibility.Collapsed;
                                panelCentroCosto.etqCentro.Visibility = _manejaCentrodeCosto ? Visibility.Visible : Visibility.Collapsed;
                                panelCentroCosto.controlNivelCentroCostoctr.Visibility = _manejaCentrodeCosto ? Visibility.Visible : Visibility.Collapsed;
                                panelCentroCosto.esUltimoNivel = false;
                                panelCentroCosto.CentrodeCostosObligatorio = true;
                                // If the row already has a cost center, the panel loads it as a
                                // final level, and the callback copies the panel's print line back
                                // into the row's CentroCosto.
                                if (ObtenerItemSeleccionado().IdCentroCosto != 0)
                                {
                                    panelCentroCosto.esUltimoNivel = true;
                                    panelCentroCosto.controlNivelCentroCostoctr.AsignarNivelEdicion(ObtenerItemSeleccionado().IdCentroCosto, 0, false, (ta, pr) =>
                                    {
                                        ObtenerItemSeleccionado().CentroCosto = panelCentroCosto.controlNivelCentroCostoctr.ObtenerLineaImpresion();
                                    },false);
                                }
                                else
                                {
                                    panelCentroCosto.esUltimoNivel = false;

                                }
                                panelCentroCosto.Visibility = Visibility.Visible;
                                panelCentroCosto.controlNivelCentroCostoctr.Foco(150);
                            }
                            else
                            {
                                // With a global cost center selected, its level object is fetched
                                // through a callback. Only a node with NumeroHijos 0 is copied
                                // into the row, as print line and id. A node with children shows
                                // an alert that returns focus to the global selector, and the row
                                // keeps its previous cost center.
                                if (ctrlNivelCentroCostoGlobal.ObtenerIdSeleccionado(true) != 0)
                                {
                                    var idCentroCosto = ctrlNivelCentroCostoGlobal.ObtenerIdSeleccionado(true);
                                    ctrlNivelCentroCostoGlobal.ObtenerObjetoNivelPorId(idCentroCosto, (o, er0) =>
                                    {
                                        if (o != null)
                                        {
                                            var oCentroCosto = (CentroCosto)o;
                                            if (oCentroCosto.NumeroHijos == 0)
                                            {
                                                ObtenerItemSeleccionado().CentroCosto = ctrlNivelCentroCostoGlobal.ObtenerLineaImpresion();
                                                ObtenerItemSeleccionado().IdCentroCosto = ctrlNivelCentroCostoGlobal.ObtenerIdSeleccionado(true);
                                            }
                                            else
                                            {
                                                CajaAlerta.Mostrar("Debe seleccionar el Centro de Costos a ultimo Nivel", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ControlConTexto, (a1, ss) =>
                                                {
                                                    ctrlNivelCentroCostoGlobal.Foco(1);
                                                });
                                            }
                                        }
                                    }
                                        );
                                }
                            }
                        }
                        else if (articuloServicioDTO.ManejoLotes && cantidad > 0)
                        {
                            // Lots are handled only when the article has no cost-center
                            // requirement, uses lots and has a positive quantity. Keys 101–200
                            // open lot selection; the area comes from column 0's text parsed as
                            // int, the article from column 1's text, and the chosen lots go to
                            // ppc_CerrarListaLotes.
                            if (_conceptoEntradaSalida > 100 && _conceptoEntradaSalida <= 200)
                            {
                                var popupLotes = new PopupCapturaSalidaLotes(cboEmpresa.SelectedId, cboSucursal.SelectedId, int.Parse(((ComboText)gridDetalleMID.ObtenerControlColumna(0)).Text), ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Text, enumTipoSaldo.ConSaldo, false, cantidad, false, "", "", null);

                                popupLotes.CerrarListaLotes += new EventHandler(ppc_CerrarListaLotes);
                                popupLotes.Show();
                            }
                            else
                            {
                                #region Mantenimiento de Lotes
                                // All other keys open lot maintenance with column 0's SelectedId,
                                // the row's current lot list and the quantity; the closing is
                                // handled by mtto_CerroVentana.
                                var mensaje = new PopupMantenimientodeLotes(cboEmpresa.SelectedId, cboSucursal.SelectedId, ((ComboText)gridDetalleMID.ObtenerControlColumna(0)).SelectedId, ObtenerItemSeleccionado().ArticuloServicio.Id, ObtenerItemSeleccionado().ListaLotesdeInventario, cantidad, "");
                                mensaje.CerroVentana += new EventHandler(mtto_CerroVentana);
                                mensaje.Show();
                                #endregion
                            }

                        }
                        // For keys 101–200, stock is checked unless the article allows exits
                        // without stock or has ClaseArticulo.Clave 2. A failed ValidaExistencia
                        // raises the flag, and nothing here lowers it again.
                        if ((_conceptoEntradaSalida > 100 && _conceptoEntradaSalida <= 200) && (articuloServicioDTO.SalidasSinExistencia == false) && (articuloServicioDTO.ClaseArticulo.Clave != 2) && !(ValidaExistencia(cantidad, _existeciaDisponible)))
                        {
                            gridDetalleMID.CancelarEdicion = true;
                        }
                    }
                    // Reads the unit price from column 9, with empty text counting as 0. A zero
                    // price, or an empty quantity, skips recalculation and leaves the previous
                    // amounts in place.
                    var pu = ((CajaTexto)gridDetalleMID.ObtenerControlColumna(9)).Text;
                    var precioUnitario = 0.00M;
                    if (!string.IsNullOrEmpty(pu))
                    {
                        precioUnitario = decimal.Parse(pu);
                    }
                    if (precioUnitario != 0 && !string.IsNullOrEmpty(ctr.Text))
                    {
                        // Keys 101–200 put the amount in ImporteAbono and zero ImporteCargo; keys
                        // 1–100 and 201–300 do the reverse. For example, quantity 3 and price 2.50
                        // with key 150 give Importe 7.50, ImporteAbono 7.50 and ImporteCargo 0.
                        // Keys outside 1–300 keep the old amounts, but the column 10 label is
                        // still refreshed.
                        var conceptoImporte = ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave;
                        if (conceptoImporte > 100 && conceptoImporte <= 200)
                        {
                            ObtenerItemSeleccionado().ImporteCargo = 0;
                            ObtenerItemSeleccionado().Importe = decimal.Parse(ctr.Text) * precioUnitario;
                            ObtenerItemSeleccionado().ImporteAbono = decimal.Parse(ctr.Text) * precioUnitario;
                        }
                        else
                            if (conceptoImporte > 0 && conceptoImporte <= 100 || conceptoImporte > 200 && conceptoImporte <= 300)
                            {
                                ObtenerItemSeleccionado().ImporteAbono = 0;
                                ObtenerItemSeleccionado().Importe = decimal.Parse(ctr.Text) * precioUnitario;
                                ObtenerItemSeleccionado().ImporteCargo = decimal.Parse(ctr.Text) * precioUnitario;
                            }
                        ((Etiqueta)gridDetalleMID.ObtenerControlColumna(10)).Text = ObtenerItemSeleccionado().Importe.ToString("###,##0.00");
                    }
                }
            }
            #endregion
            #region PU
            // Column 9 (unit price) is the same calculation with the roles swapped: the price is
            // this cell's text and the quantity comes from column 8. An empty or zero quantity
            // skips the update. The label format ###,##0.00 shows 7.5 as 7.50 and adds group
            // separators for larger values.
            if (((object[])sender)[1].ToString() == "9")
            {
                var ctrl = (UIElement)((object[])sender)[0];
                if (ctrl.GetType().Equals(typeof(CajaTexto)))
                {
                    var ctr = (CajaTexto)ctrl;
                    var cant = ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Text;
                    var cantidad = 0.00M;
                    if (!string.IsNullOrEmpty(cant))
                    {
                        cantidad = decimal.Parse(cant);
                    }
                    if (cantidad != 0 && !string.IsNullOrEmpty(ctr.Text))
                    {
                        var _conceptoEntradaSalida = ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave;
                        if (_conceptoEntradaSalida > 100 && _conceptoEntradaSalida <= 200)
                        {
                            ObtenerItemSeleccionado().ImporteCargo = 0;
                            ObtenerItemSeleccionado().Importe = decimal.Parse(ctr.Text) * cantidad;
                            ObtenerItemSeleccionado().ImporteAbono = decimal.Parse(ctr.Text) * cantidad;
                        }
                        else
                            if (_conceptoEntradaSalida > 0 && _conceptoEntradaSalida <= 100 || _conceptoEntradaSalida > 200 && _conceptoEntradaSalida <= 300)
                            {
                                ObtenerItemSeleccionado().ImporteAbono = 0;
                                ObtenerItemSeleccionado().Importe = decimal.Parse(ctr.Text) * cantidad;
                                ObtenerItemSeleccionado().ImporteCargo = decimal.Parse(ctr.Text) * cantidad;
                            }
                        ((Etiqueta)gridDetalleMID.ObtenerControlColumna(10)).Text = ObtenerItemSeleccionado().Importe.ToString("###,##0.00");
                    }
                }
            }
            #endregion
            #region Costo Unitario
            // Column 11 always recomputes the amount from columns 8 and 9, then handles series and
            // customs data. An empty cell is set to "0", and the row's CantidadDos to 0.
            if (((object[])sender)[1].ToString() == "11")
            {
                var ctrl = (UIElement)((object[])sender)[0];
                if (ctrl.GetType().Equals(typeof(CajaTexto)))
                {
                    var ctr = (CajaTexto)ctrl;
                    if (string.IsNullOrEmpty(ctr.Text))
                    {
                        ObtenerItemSeleccionado().CantidadDos = 0;
                        ctr.Text = "0";
                    }
                    // A missing quantity shows an alert whose callback refocuses column 8 and
                    // lowers the flag. The method still carries on, so the amounts below are
                    // computed with quantity 0.
                    if (((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Text == "0" || ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Text == "")
                    {
                        gridDetalleMID.CancelarEdicion = true;
                        CajaAlerta.Mostrar("Debe de Capturar una cantidad", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.ControlConTexto, (Ass, see) =>
                        {
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Foco(100);
                            gridDetalleMID.CancelarEdicion = false;
                        });
                    }
                    // Both values are parsed with "0" in place of empty text, so empty cells count
                    // as zero.
                    decimal _dCantidad = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Text) ? "0" : ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Text);
                    decimal _costo = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridDetalleMID.ObtenerControlColumna(9)).Text) ? "0" : ((CajaTexto)gridDetalleMID.ObtenerControlColumna(9)).Text);
                    ObtenerItemSeleccionado().Importe = _dCantidad * _costo;
                    // Here only keys up to 100 and exactly 201 are charges; every other key,
                    // including 202–300, is booked as a credit. This differs from the ranges used
                    // by columns 8 and 9.
                    if (ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave <= 100 || ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave == 201)
                    {
                        ObtenerItemSeleccionado().ImporteCargo = _dCantidad * _costo;
                        ObtenerItemSeleccionado().ImporteAbono = 0;
                    }
                    else
                    {
                        ObtenerItemSeleccionado().ImporteAbono = _dCantidad * _costo;
                        ObtenerItemSeleccionado().ImporteCargo = 0;
                    }
                    ((Etiqueta)gridDetalleMID.ObtenerControlColumna(10)).Text = (_dCantidad * _costo).ToString("###,##0.00");
                    // The series/folio reference is refreshed before the series and customs popups
                    // below.
                    CambiarSerieFolioaReferencia();
                    #region Validaciones de Serie y pedimento
                    var concepto = ObtenerItemSeleccionado().ConceptoEntradaSalida.Clave;
                    // Keys 1–100 and 201–300 capture series and/or customs data whenever either
                    // flag is set. The edit is held until the popup returns, and a null result
                    // leaves it held.
                    if (concepto > 0 && concepto <= 100 || concepto > 200 && concepto <= 300)
                    {
                        if (_manejaInfoAduanera || _manejaSerie)
                        {
                            decimal cantidadPartida = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Text) ? "0" : ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Text);
                            gridDetalleMID.CancelarEdicion = true;
                            var lcdsp = new ListaCompraDetalleSeriePedimento();
                            // The row's identified-article list is created empty when missing.
                            // Each existing entry becomes a popup row, and its customs fields are
                            // copied only when that entry has customs information.
                            if (ObtenerItemSeleccionado().ListaArticulosIdentificados == null) { ObtenerItemSeleccionado().ListaArticulosIdentificados = new ListaArticuloIdentificado(); }
                            if (ObtenerItemSeleccionado().ListaArticulosIdentificados.Count > 0)
                            {
                                foreach (var articulo in ObtenerItemSeleccionado().ListaArticulosIdentificados)
                                {
                                    var compraDetSerieParaPopUp = new CompraDetalleSeriePedimento();
                                    if (articulo.IdInformacionAduanera != null)
                                    {
                                        compraDetSerieParaPopUp.FechaPedimento = articulo.IdInformacionAduanera.FechaPedimento;
                                        compraDetSerieParaPopUp.Aduana = articulo.IdInformacionAduanera.Aduana;
                                        compraDetSerieParaPopUp.AgenciaAduanal = articulo.IdInformacionAduanera.AgenciaAduanal;
                                        compraDetSerieParaPopUp.Id = articulo.IdInformacionAduanera.Id;
                                        compraDetSerieParaPopUp.NumeroPedimento = articulo.IdInformacionAduanera.NumeroPedimento;
                                    }
                                    compraDetSerieParaPopUp.Serie = articulo.Serie;
                                    lcdsp.Add(compraDetSerieParaPopUp);
                                }
                            }
                            // The popup receives the prepared rows, both flags and the row
                            // quantity, so it can start from what was captured earlier.
                            var ppcsp = new PopupCapturaSeriesPedimento(lcdsp, _manejaSerie, _manejaInfoAduanera, cantidadPartida,false, cboEmpresa.SelectedId, cboSucursal.SelectedId);
                            ppcsp.CerroVentana += (l, m) =>
                            {
                                if (l != null)
                                {
                                    // Rebuilds the row's identified-article list completely from
                                    // the popup rows. Customs information is created only when the
                                    // article's ManejoInfoAduanera is true, and
                                    // FechaPedimento.Value requires that each returned row carries
                                    // a date. The method then lowers the flag and ends the row
                                    // edit.
                                    var lcdsp2 = (ListaCompraDetalleSeriePedimento)l;
                                    var lcdsp3 = new ListaArticuloIdentificado();
                                    foreach (CompraDetalleSeriePedimento compdet in lcdsp2)
                                    {
                                        var articuloNuevo = new ArticuloIdentificado();
                                        if (ObtenerItemSeleccionado().ArticuloServicio.ManejoInfoAduanera)
                                        {
                                            articuloNuevo.IdInformacionAduanera = new InformacionAduanera();
                                            articuloNuevo.IdInformacionAduanera.FechaPedimento = compdet.FechaPedimento.Value;
                                            articuloNuevo.IdInformacionAduanera.Aduana = compdet.Aduana;
                                            articuloNuevo.IdInformacionAduanera.AgenciaAduanal = compdet.AgenciaAduanal;
                                            articuloNuevo.IdInformacionAduanera.Id = compdet.Id;
                                            articuloNuevo.IdInformacionAduanera.NumeroPedimento = compdet.NumeroPedimento;
                                        }
                                        articuloNuevo.Serie = compdet.Serie;
                                        lcdsp3.Add(articuloNuevo);
                                    }
                                    ObtenerItemSeleccionado().ListaArticulosIdentificados = lcdsp3;
                                    gridDetalleMID.CancelarEdicion = false;
                                    gridDetalleMID.FinalizarEdicionRenglon(true);
                                }
                            };
                            ppcsp.Show();
                        }
                    }
                    else if (concepto > 100 && concepto <= 200)
                    {
                        // Keys 101–200 first check stock for the row quantity, using the same
                        // exemptions as the quantity column. An invalid result holds the edit and
                        // skips both popups.
                        decimal cantidadPartida = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Text) ? "0" : ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Text);
                        var articuloServicioDTO = ObtenerItemSeleccionado().ArticuloServicio;
                        var existenciaValida = true;
                        if (articuloServicioDTO != null)
                        {
                            if (!articuloServicioDTO.SalidasSinExistencia && articuloServicioDTO.ClaseArticulo.Clave != 2)
                            {
                                if (!ValidaExistencia(cantidadPartida, _existeciaDisponible))
                                {
                                    gridDetalleMID.CancelarEdicion = true;
                                    existenciaValida = false;
                                }
                                else { existenciaValida = true; }
                            }
                            bool _presentarPantallaPedimentos = true;
                            if (existenciaValida)
                            {
                                // For articles with series, the series-selection popup opens with
                                // the row's current identified articles, the quantity and the
                                // connected user id.
                                if (_manejaSerie)
                                {
                                    gridDetalleMID.CancelarEdicion = true;
                                    var idarticulo = ObtenerItemSeleccionado().ArticuloServicio.Id;
                                    var idempresa = cboEmpresa.SelectedId;
                                    var idsucursal = cboSucursal.SelectedId;
                                    var idarea = ((ComboText)gridDetalleMID.ObtenerControlColumna(0)).SelectedId;
                                    var ppcss = new PopupCapturaSeriesSalida(idempresa, idsucursal, idarea, idarticulo, ObtenerItemSeleccionado().ListaArticulosIdentificados, cantidadPartida, PaginaPrincipal.DatosConexion.idUsuario,false);
                                    ppcss.CerroVentana += delegate(Object ls, EventArgs m)
                                    {
                                        if (ls != null)
                                        {
                                            // A non-empty selection replaces the row's identified
                                            // articles; an empty one sends focus back to column
                                            // 11, and the edit stays held.
                                            var la = (ListaArticuloIdentificado)ls;
                                            if (la.Count > 0)
                                            {
                                                ObtenerItemSeleccionado().ListaArticulosIdentificados = la;
                                                // With per-pedimento stock control and customs
                                                // handling both on, a pedimento popup is chained
                                                // after the series choice, using _dCantidad. The
                                                // return inside this callback only ends the
                                                // callback.
                                                if (_utilizaControlExistenciasPorPedimento)
                                                {
                                                    if (_manejaInfoAduanera)
                                                    {
                                                        gridDetalleMID.CancelarEdicion = true;
                                                        var idempresaPedimento = cboEmpresa.SelectedId;
                                                        var idsucursalPedimento = cboSucursal.SelectedId;
                                                        var idareaPedimento = ((ComboText)gridDetalleMID.ObtenerControlColumna(0)).SelectedId;
                                                        var lia = new ListaInformacionAduanera();
                                                        lia = ObtenerItemSeleccionado().ListaInformacionAduanera;
                                                        // This popup receives the article's Clave, not its
                                                        // Id, and the row's current customs list to
                                                        // preselect.
                                                        var ppckp = new popupCapturaSalidaPedimentos(idempresaPedimento, idsucursalPedimento, idareaPedimento, ObtenerItemSeleccionado().ArticuloServicio.Clave, Produccion.enumTipoSaldo.ConSaldo, false, _dCantidad, true, lia, false);
                                                        ppckp.CerrarListaInformacionAduanal += (lsa, ma) =>
                                                        {
                                                            if (lsa != null)
                                                            {
                                                                var lsb = (ListaInformacionAduanera)lsa;
                                                                if (lsb.Count > 0)
                                                                {
                                                                    ObtenerItemSeleccionado().ListaInformacionAduanera = lsb;
                                                                    gridDetalleMID.CancelarEdicion = false;
                                                                    gridDetalleMID.FinalizarEdicionRenglon(true);
                                                                    _presentarPantallaPedimentos = false;
                                                                }
                                                                else
                                                                {
                                                                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(11)).Foco(0);
                                                                }
                                                            }
                                                        };
                                                        ppckp.Show();
                                                        return;
                                                    }
                                                    // Without customs handling, stock is checked again.
                                                    // An article that allows exits without stock ends
                                                    // the row edit at once; a checked article only has
                                                    // the flag set or lowered and the row is not
                                                    // finalized here.
                                                    if (!articuloServicioDTO.SalidasSinExistencia)
                                                    {
                                                        if (articuloServicioDTO.ClaseArticulo.Clave != 2)
                                                        {
                                                            if (!ValidaExistencia(cantidadPartida, _existeciaDisponible))
                                                            {
                                                                gridDetalleMID.CancelarEdicion = true;
                                                            }
                                                            else { gridDetalleMID.CancelarEdicion = false; }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        gridDetalleMID.CancelarEdicion = false;
                                                        gridDetalleMID.FinalizarEdicionRenglon(true);
                                                    }
                                                }
                                                else
                                                {
                                                    // Without per-pedimento control, the row edit ends
                                                    // right after a non-empty series choice.
                                                    gridDetalleMID.CancelarEdicion = false;
                                                    gridDetalleMID.FinalizarEdicionRenglon(true);
                                                }
                                            }
                                            else
                                            {
                                                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(11)).Foco(0);
                                            }
                                        }
                                    };
                                    ppcss.Show();
                                    // Returning here keeps the pedimento block below from also
                                    // opening, so that block runs only for articles without
                                    // series.
                                    return;
                                }

                                // Articles without series under per-pedimento stock control go
                                // straight to pedimento selection when customs handling is on. The
                                // popup's non-empty result is stored and the row edit ends; an
                                // empty result refocuses column 11.
                                if (_presentarPantallaPedimentos && _utilizaControlExistenciasPorPedimento)
                                {
                                    if (_manejaInfoAduanera)
                                    {
                                        gridDetalleMID.CancelarEdicion = true;
                                        var idarticulo = ObtenerItemSeleccionado().ArticuloServicio.Id;
                                        var idempresa = cboEmpresa.SelectedId;
                                        var idsucursal = cboSucursal.SelectedId;
                                        var idarea = ((ComboText)gridDetalleMID.ObtenerControlColumna(0)).SelectedId;
                                        var lia = new ListaInformacionAduanera();
                                        lia = ObtenerItemSeleccionado().ListaInformacionAduanera;
                                        var ppckp = new popupCapturaSalidaPedimentos(idempresa, idsucursal, idarea, ObtenerItemSeleccionado().ArticuloServicio.Clave, Produccion.enumTipoSaldo.ConSaldo, false, _dCantidad, true, lia,false);
                                        ppckp.CerrarListaInformacionAduanal += (lsa, ma) =>
                                        {
                                            if (lsa != null)
                                            {
                                                var lsb = (ListaInformacionAduanera)lsa;
                                                if (lsb.Count > 0)
                                                {
                                                    ObtenerItemSeleccionado().ListaInformacionAduanera = lsb;
                                                    gridDetalleMID.CancelarEdicion = false;
                                                    gridDetalleMID.FinalizarEdicionRenglon(true);
                                                }
                                                else
                                                {
                                                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(11)).Foco(0);
                                                }
                                            }
                                        };
                                        ppckp.Show();
                                        return;
                                    }

                                    // Without customs handling, this path only sets or lowers the
                                    // flag from the stock check and does not end the row edit.
                                    if (!articuloServicioDTO.SalidasSinExistencia && articuloServicioDTO.ClaseArticulo.Clave != 2)
                                    {
                                        if (!ValidaExistencia(cantidadPartida, _existeciaDisponible))
                                        {
                                            gridDetalleMID.CancelarEdicion = true;
                                        }
                                        else { gridDetalleMID.CancelarEdicion = false; }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion
            #endregion
        }
    }
}
