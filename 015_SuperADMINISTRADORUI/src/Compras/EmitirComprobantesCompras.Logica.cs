/*
 * Drives part of the purchase voucher screen. It checks credit notes through a popup before
 * continuing, turns the affected purchases into a bracketed text array, and loads voucher types
 * and series from the server, falling back step by step when a list is empty. It also limits which
 * voucher types may be copied and sends the save click either to an odometer panel or to
 * despuesdedarguardar. The asynchronous steps hand control on by invoking a callback when they
 * finish, so callers chain them. Some branches return without invoking it, which stops the chain.
 * The steps share ComprobanteActual, the combo boxes and setting fields such as
 * _tipodetipoComprobante.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Text;
using SuperADMINISTRADOR.UI.Servicios;
using System.Linq;
using System.Windows.Automation.Provider;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// Only when _tipodetipoComprobante is 50 and no cancellation date is entered does this
        /// stop and ask for the affected purchases. Every other case invokes the callback at once.
        /// </summary>
        private void ValidarNotaCredito(System.EventHandler callback) {
            if (_tipodetipoComprobante == 50) {
                if (!txtFechaCancelacion.Fecha.HasValue)
                {
                    // The busy indicator is cleared so the popup can be used. It is set again only
                    // if the user confirms.
                    busy_emitir_comprobantes_compras.IsBusy = false;

                    var form = new PopupComprasNotaCredito(ComprobanteActual);
                    form.CerroVentana += delegate(object s, EventArgs a) {
                        // The popup reports through its sender an object array: element 0 is the
                        // confirm flag and element 1 is a Compra holding the affected account,
                        // type, series, folio and list.
                        var respuesta = (bool)((object[])s)[0];
                        if (respuesta) {
                            var afectado = (Core.Compra)((object[])s)[1];
                            ComprobanteActual.CuentaCXPAfecta = afectado.CuentaCXPAfecta;
                            ComprobanteActual.TipoComprobanteAfecta = afectado.TipoComprobanteAfecta;
                            ComprobanteActual.AfectaSerie = afectado.AfectaSerie;
                            ComprobanteActual.AfectaFolio = afectado.AfectaFolio;
                            ComprobanteActual.CompraAfecta = afectado.CompraAfecta;
                            foreach (var ca in ComprobanteActual.CompraAfecta) {
                                if (ca.Serie != null) {
                                    ca.Serie = ca.Serie;
                                }
                            }
                            // Only the confirm path resumes the callback. On rejection the
                            // callback is never invoked, so the calling sequence ends and row 1 of
                            // the detail grid is selected.
                            busy_emitir_comprobantes_compras.IsBusy = true;
                            callback(true, null);
                        } else {
                            gridDetalle.SeleccionarRenglon(1);
                        }
                    };
                    form.Show();
                    // Returning here keeps the final callback from running while the popup is
                    // still open. The popup's close handler invokes it instead.
                    return;
                }
            }
            callback(true, null);
        }

        /// <summary>
        /// Builds a nested array text from CompraAfecta, quoting every value in single quotes. One
        /// item with Serie "A", Folio 5, Importe 10 and FacturaProveedor "X" yields
        /// "['A','5','10','X'],". After trimming the trailing comma the result is
        /// "[['A','5','10','X']]". An empty list returns "[]".
        /// </summary>
        private string ObtenerComprobantesAfecta() {
            var awc = new StringBuilder();
            var valor = string.Empty;
            // A null list is replaced with an empty one on ComprobanteActual itself, so the
            // voucher is changed as a side effect.
            if (ComprobanteActual.CompraAfecta == null) {
                ComprobanteActual.CompraAfecta = new ListaCompraAfecta();
            }
            foreach (var item in ComprobanteActual.CompraAfecta)
            {
                awc.Append(string.Format("['{0}','{1}','{2}','{3}'],", item.Serie, item.Folio, item.Importe, item.FacturaProveedor));
            }
            if (!string.IsNullOrEmpty(awc.ToString())) {
                // Removes the single trailing comma left by the last appended item.
                valor = awc.ToString().Substring(0, awc.ToString().Length - 1);
            }
            return string.Format("[{0}]", valor);
        }

        /// <summary>
        /// Prints the current voucher on screen, passing false to the shared print routine.
        /// </summary>
        private void Pbase_btnImprimir_onClick(object sender, EventArgs e) {
            ImprimirComprobanteEnPantalla(false);
        }

        private void cboVendedor_OnControlAdelante(object sender, EventArgs e) {
        }

        private void cboSerie_CambioSelccion(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// A zero company, branch or voucher id means the current selection of the matching combo
        /// is used. The server first returns the series allowed for the user's profile. A reply of
        /// the literal text "false" switches to a filtered reload of the series combo. An empty
        /// list switches to a second request.
        /// </summary>
        private void CargarSeries(EventHandler callback, int idEmpresa = 0, int idSucursal = 0, int idComprobante = 0)
        {
            var request = new AjaxRequest();
            request.Uri = "Compras/CargarSeriesPorPerfil";
            request.Params = new Dictionary<string, object>();
            request.Params["idUsuario"] = Principal._datosConexion.idUsuario;
            request.Params["idEmpresa"] = idEmpresa == 0 ? cboEmpresa.SelectedId : idEmpresa;
            request.Params["idSucursal"] = idSucursal == 0 ? cboSucursal.SelectedId : idSucursal;
            request.Params["idComprobante"] = idComprobante == 0 ? cboComprobante.SelectedId : idComprobante;
            request.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a) {
                if (a.Result == "false")
                {
                    // This filter text is what Recargar receives. It applies the same
                    // zero-means-combo rule as the request parameters.
                    var cadena = string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", idEmpresa == 0 ? cboEmpresa.SelectedId : idEmpresa, idSucursal == 0 ? cboSucursal.SelectedId : idSucursal, idComprobante == 0 ? cboComprobante.SelectedId : idComprobante);
                    cboSerie.Recargar(cadena, delegate(object ss, EventArgs aa) {
                        IList<object> series = cboSerie.ItemsSource.Cast<object>().ToList();
                        if (series.Count > 0)
                        {
                            // The first series found is selected, and ElementoSeleccionadoSerie
                            // receives the callback to continue the chain.
                            cboSerie.SelectedId = ((ConsultaGenerica)series[0]).Id;
                            ElementoSeleccionadoSerie(callback);
                        }
                        else {
                            // In this branch the callback is not invoked when no series exist, so
                            // the caller's sequence stops after shared series are requested.
                            ObtenerSeriesCompartidas();
                        }
                        // The buyer combo is set to the logged-in user whether or not series were
                        // found.
                        cboComprador.SelectedId = Principal._datosConexion.idUsuario;
                    }, null, "TiposAsignadosPorSerieCompra,SolicitarDepartamentoDetalle");
                }
                else {
                    var items = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    if (items.Count == 0)
                    {
                        //Posibilidad de realizar un salto al Compras para que busquen la serie
                        AjaxRequest request2 = new AjaxRequest();
                        request2.Uri = "Compras/ObtenerSeriesDesdeFiltroDocumentoSL";
                        request2.Params = new Dictionary<string, object>();
                        // Unlike the first request, zero ids here fall back to the ids stored on
                        // ComprobanteActual, not to the combos.
                        request2.Params["iempresa"] = idEmpresa == 0 ? ComprobanteActual.Empresa.Id : idEmpresa;
                        request2.Params["isucursal"] = idSucursal == 0 ? ComprobanteActual.Sucursal.Id : idSucursal;
                        request2.Params["idocumento"] = idComprobante == 0 ? ComprobanteActual.TipoComprobanteCompra.Id : idComprobante;
                        request2.AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa) {
                            var items2 = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), aa.Result);
                            if (items2.Count == 0)
                            {
                                string mensaje1 = "Abrir catálogo de Series para dar de Alta";
                                string mensaje = "Cancelar";
                                // The alert offers to open the series catalogue screen. Declining
                                // puts focus back on the voucher combo.
                                CajaAlerta.Mostrar("No se encontro ninguna Serie dada de alta o no tiene permiso a las series de la Empresa, Sucursal y Tipo Comprobante indicados.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.AceptarCancelar, delegate(object sss, EventArgs aaa) {
                                    if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.AceptarOk))
                                    {
                                        Principal.AbrirPantalla("Series y Folios de Comprobantes de COMPRAS");
                                    }
                                    else {
                                        cboComprobante.Foco(0);
                                    }
                                }, "", "_Aceptar", mensaje1, mensaje);                                
                            }
                            // These lines run right after the alert is shown, without waiting for
                            // the user's answer. The series combo gets the list even if it is
                            // empty, and any callback runs immediately.
                            cboSerie.ItemsSource = items2;
                            cboSerie.Foco(0);
                            if (callback != null)
                            {
                                callback(this, new EventArgs());
                            }
                        };
                        request2.Request();
                    }
                    else
                    {
                        // When the profile list has entries, the same list also feeds the copy
                        // series combo. Both combo texts are cleared so no earlier value stays
                        // visible.
                        cboComprador.SelectedId = Principal._datosConexion.idUsuario;
                        cboSerie.ItemsSource = items;
                        cboSerie.Text = "";
                        cboSerieCopia.ItemsSource = items;
                        cboSerieCopia.Text = "";

                        if (items.Count > 0)
                        {
                            cboSerie.SelectedId = items[0].Id;
                            ElementoSeleccionadoSerie(callback);
                        }
                        else
                        {
                            ObtenerSeriesCompartidas();
                            if (callback != null)
                            {
                                callback(this, new EventArgs());
                            }
                        }
                    }
                }
            };
            request.Request();
        }

        /// <summary>
        /// A tipo of 1 fills the main voucher combo; any other value fills the copy voucher combo.
        /// The callback runs only when at least one voucher type comes back. An empty list shows an
        /// alert and ends the sequence.
        /// </summary>
        private void CargarTiposComprobantes(int idEmpresa, int idSucursal, EventHandler callback, int tipo = 1) {
            if (Principal != null)
            {
                var iduser = Principal.BdSeleccionada.nombre + cboSucursal.SelectedId + Principal._datosConexion.idUsuario.ToString();
            }
            // The article key mask is requested at the same time as the voucher types, with no
            // ordering between the two replies. It is saved to isolated storage under the database
            // name, branch id and user id plus "_mascara".
            ServiciosArticulo.ObtenerMascaraCapturaClave(delegate(object mascara, EventArgs aa) {
                _mascaraArticulo = mascara.ToString();
                IsolatedStorage.GrabarArchivo(_mascaraArticulo, Principal.BdSeleccionada.nombre + cboSucursal.SelectedId + Principal._datosConexion.idUsuario.ToString() + "_mascara");
            });
            var request = new AjaxRequest();
            request.Uri = "Compras/CargarTiposComprobantesPorPerfil";
            request.Params = new Dictionary<string, object>();
            // A missing Principal sends user id 0 in this request.
            request.Params["idUsuario"] = Principal == null ? 0 : Principal._datosConexion.idUsuario;
            request.Params["idEmpresa"] = idEmpresa;
            request.Params["idSucursal"] = idSucursal;
            request.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a) {
                var items = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                if (tipo == 1)
                {
                    cboComprobante.ItemsSource = items;
                    }
                else {
                    cboComprobanteCopia.ItemsSource = items;
                }
                if (items.Count == 0)
                {
                    busy_emitir_comprobantes_compras.IsBusy = false;
                    string mensaje1 = "Abrir catálogo de Series para dar de Alta";
                    string mensaje = "Cancelar";
                    CajaAlerta.Mostrar("No se encontro ningúna Serie dada de alta para la Empresa y la Sucursal indicada.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.AceptarCancelar, delegate(object ss, EventArgs aa) {
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.AceptarOk))
                        {
                            Principal.AbrirPantalla("Series y Folios de Comprobantes de COMPRAS");
                        }
                        else {
                            // On decline, focus returns to whichever voucher combo this call was
                            // filling.
                            if (tipo == 1)
                            {
                                cboComprobante.Foco(0);
                            }
                            else {
                                cboComprobanteCopia.Foco(0);
                            }
                        }
                    }, "", "_Aceptar", mensaje1, mensaje);

                }
                else {
                    callback(this, new EventArgs()); //When ready, raise an event.
                }
            };
            request.Request();
        }

        private void cboComprobanteCopia_ElementoSeleccionado(object sender, EventArgs e) {
            // The check waits 250 ms on a one-shot timer before reading the copy combo's text.
            Tools.TimerUnaSolaVez(250, delegate(object sss, EventArgs aaa) {
                // When this flag is true, copying is allowed. An empty or null _comprobantesCopiar
                // allows every type. Otherwise the combo text must equal one comma-separated entry
                // exactly. For example, with "FAC,REM" and text "REM" copying is allowed, but with
                // "FAC, REM" the second entry is " REM" and no longer matches.
                var noEsta = true;
                if (!string.IsNullOrEmpty(_comprobantesCopiar)) {
                    noEsta = false;
                    string[] comprobantesCopiar = _comprobantesCopiar.Split(',');
                    for (int i = 0; i < comprobantesCopiar.Length; i++) {
                        if (cboComprobanteCopia.Text == comprobantesCopiar[i].ToString()) {
                            noEsta = true; //Si se puede mostrar
                        }
                    }
                }
                if (noEsta)
                {
                    // The copy series list is filtered by company, copy branch and copy voucher
                    // type. If exactly one series comes back it is selected and focus jumps to the
                    // folio. Otherwise focus stays on the series combo.
                    cboSerieCopia.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", cboEmpresa.SelectedId, cboSucursalCopia.SelectedId, cboComprobanteCopia.SelectedId), delegate(object s, EventArgs a) {
                        if (((ListaConsultaGenerica)cboSerieCopia.ItemsSource).Count == 1)
                        {
                            cboSerieCopia.SeleccionarPrimerItem();
                            cboSerieCopia.SelectedId = ((ListaConsultaGenerica)cboSerieCopia.ItemsSource)[0].Id;
                            txtFolioCopia.Foco(1);
                        }
                        else {
                            cboSerieCopia.Foco(0);
                        }
                    });
                    // Collects the matching type name followed by a comma. It is checked against
                    // the types that must be copied from the same branch.
                    var TCsCopiadosMalSucursal = "";
                    if (_DiversosComprasMismaSucursalComprobanteCopiado)
                    {
                        string[] _copiadosMismaSucursal = _DiversosComprasTCcopiadosMismaSucursal.Split(',');
                        for (int i = 0; i < _copiadosMismaSucursal.Length; i++)
                        {
                            if (cboComprobanteCopia.Text == _copiadosMismaSucursal[i].ToString())
                            {
                                TCsCopiadosMalSucursal = TCsCopiadosMalSucursal + cboComprobanteCopia.Text + ",";
                            }
                        }
                        // The block applies only when _tipodetipoComprobante is 30, the two
                        // branches differ by displayed text and the type matched. The trailing
                        // comma is removed before the name goes into the message.
                        if (_tipodetipoComprobante == 30 && cboSucursal.Text != cboSucursalCopia.Text && !string.IsNullOrEmpty(TCsCopiadosMalSucursal))
                        {
                            TCsCopiadosMalSucursal = TCsCopiadosMalSucursal.Substring(0, (TCsCopiadosMalSucursal.Length - 1));
                            string mensaje = "No se puede copiar Comprobantes de los Tipos (" + TCsCopiadosMalSucursal + "), por que no pertenece a la misma sucursal.";
                            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancel, delegate(object aa, EventArgs ss) {
                                // The copy voucher type and series are cleared whichever button
                                // closes the alert, so the disallowed selection cannot remain.
                                cboComprobanteCopia.SelectedId = 0;
                                cboSerieCopia.SelectedId = 0;
                                cboSerieCopia.Text = "";
                                cboSerieCopia.ItemsSource = new ListaConsultaGenerica();
                                cboComprobanteCopia.Foco(1);
                            }, "", "_Aceptar", "_Si", "_No");
                        }
                    }
                }
                else {
                    // The rejection message lists the allowed types as stored. Closing the alert
                    // clears the copy type and series selections.
                    string mensaje = "Solo puede copiar Comprobantes de los Tipos (" + _comprobantesCopiar + ")";
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancel, delegate(object aa, EventArgs ss) {
                        cboComprobanteCopia.SelectedId = 0;
                        cboSerieCopia.SelectedId = 0;
                        cboSerieCopia.Text = "";
                        cboSerieCopia.ItemsSource = new ListaConsultaGenerica();
                    }, "", "_Aceptar", "_Si", "_No");
                }
            });
        }
       
        private void cboEmpresa_CambioSelccion(object sender, SelectionChangedEventArgs e) {

        }

        /// <summary>
        /// Saving normally goes straight to despuesdedarguardar with true as its first argument.
        /// noUsarCosto is true only when the _noUsarCosto setting is on and the voucher type is 10.
        /// </summary>
        private void clic_grabar_comprobante(object sender, EventArgs e)
        {
            bool idEsCero = true;

            bool noUsarCosto = false;
            if (_noUsarCosto && _tipodetipoComprobante == 10) //Se usara un parametro para si o no usar costo, por lo pronto solo funciona con el tipo de comprobante 10
            {
                noUsarCosto = true;
            }
            // When the odometer-on-cancel setting is on, the odometer panel is shown instead of
            // saving. This needs a cancellation date, a saved voucher with a nonzero Id and an
            // attached vehicle. The voucher type must also be 35, 12, 36, 13 or 2.
            if (_pideOdometroAlCancelar)
            {
                if (ComprobanteActual.FechaCancelacion.HasValue)
                {
                    if (ComprobanteActual.Id != 0)
                    {
                        if (ComprobanteActual.Vehiculo != null)
                        {
                            if (_tipoComprobanteActual == 35 || _tipoComprobanteActual == 12 || _tipoComprobanteActual == 36 || _tipoComprobanteActual == 13)
                            {
                                // The "##0" format rounds the reading to a whole number before
                                // parsing. For example, 1234.6 becomes "1235" and then 1235.
                                panelCambioOdometroVehiculo.txtOdometro.Text = int.Parse(ComprobanteActual.MarcadorVehiculo.ToString("##0")).ToString();
                                panelCambioOdometroVehiculo.idcompra = ComprobanteActual.Id;
                                panelCambioOdometroVehiculo.idVehiculo = ComprobanteActual.Vehiculo.Id;
                                panelCambioOdometroVehiculo.Visibility = Visibility.Visible;
                                // Returning here defers the save. The panel is left visible with
                                // the purchase and vehicle ids it needs.
                                return;
                            }

                            // Type 2 fills and shows the panel exactly as the other four types do.
                            if (_tipoComprobanteActual == 2)
                            {
                                panelCambioOdometroVehiculo.txtOdometro.Text = int.Parse(ComprobanteActual.MarcadorVehiculo.ToString("##0")).ToString();
                                panelCambioOdometroVehiculo.idcompra = ComprobanteActual.Id;
                                panelCambioOdometroVehiculo.idVehiculo = ComprobanteActual.Vehiculo.Id;
                                panelCambioOdometroVehiculo.Visibility = Visibility.Visible;
                                return;
                            }
                        }
                    }
                }
            }
            // Reached by every path that does not show the odometer panel.
            despuesdedarguardar(idEsCero, noUsarCosto);
        }
    }
}
