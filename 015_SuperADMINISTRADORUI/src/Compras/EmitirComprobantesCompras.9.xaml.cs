/*
 * Event handlers for the purchase-voucher emission page. A toolbar menu handler picks its action
 * from the clicked item's caption, and hyperlink handlers open popups. Popups report back through
 * CerroVentana or a similar event, which passes the result in the sender argument. The page then
 * writes that result into ComprobanteActual, the combos or the text boxes. Other handlers filter
 * the provider list, fill vehicle fields from a combo item's Extra string, and show or hide
 * vehicle and fuel fields based on a movement-type code. The handlers share ComprobanteActual, the
 * current combo selections and fields such as _tipoMovimientoTipo and _abriendoExistencias.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System;
using System.Linq;
using System.ServiceModel;
using VelleLio.Silverlight.Base.Core;
using SuperADMINISTRADOR.UI.Compras;
using SuperADMINISTRADOR.UI.Compras.Operativo;
using SuperADMINISTRADOR.UI.CONTABILIDAD;
using SuperADMINISTRADOR.UI.CONTABILIDAD.POLIZAS;
using SuperADMINISTRADOR.UI.CorreoSaliente;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ImpresionComprobantes;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.EditorHTML;
using VelleLio.Silverlight.Controls.MenuEncendido;
using VelleLio.Silverlight.Expreso.Core;
using VelleLio.Silverlight.Tno;
using VelleLio.Silverlight.Tno.Core;
using VelleLio.Silverlight.Tno.dsOperativoTransporteTableAdapters;
using SuperADMINISTRADOR.UI.ProcesoCompras;

namespace SuperADMINISTRADOR.UI.Compras {
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// Toolbar menu dispatcher. The sender must be a VelleLio.ToolBar.MenuItem, so any other
        /// sender makes the cast throw. That exception, like any other thrown synchronously inside
        /// the try, is shown as an alert instead of propagating.
        /// </summary>
        private void MenuComprasClick(object sender, EventArgs e) {
            try {
                VelleLio.ToolBar.MenuItem menu = (VelleLio.ToolBar.MenuItem)sender;
                // Items that have child items only open their submenu, so only leaf items run an
                // action.
                if (menu.MenuItems.Count.Equals(0)) {
                    // Actions are chosen by the visible caption, so a caption in the menu
                    // definition must match a case label exactly. Otherwise the click falls
                    // through to default and does nothing.
                    switch (menu.Text) {
                        case "Imprimir Varios Folios":
                            // The four selections are checked in order: Empresa, Sucursal,
                            // Comprobante, Serie. Only the first one still at 0 is reported, and
                            // its alert callback puts focus back on that combo.
                            if (cboEmpresa.SelectedId != 0) {
                                if (cboSucursal.SelectedId != 0) {
                                    if (cboComprobante.SelectedId != 0) {
                                        if (cboSerie.SelectedId != 0) {
                                            // The checks above test the combos, while the popup
                                            // takes its ids and serie from ComprobanteActual.
                                            PopupImpresionComprobantesDeCompras popImpresion = new PopupImpresionComprobantesDeCompras(
                                                ComprobanteActual.Empresa.Id,
                                                ComprobanteActual.Sucursal.Id,
                                                ComprobanteActual.TipoComprobanteCompra.Id,
                                                ComprobanteActual.Serie);
                                            popImpresion.Show();
                                        } else {
                                            CajaAlerta.Mostrar("Debe seleccionar una Serie.",
                                                               enumTipoAlerta.Informacion,
                                                               enumTipoSecuenciaBotones.Aceptar, o => cboSerie.Foco(0),
                                                               "", "_Aceptar", "_Si", "_No", "_Cancelar");
                                        }
                                    } else {
                                        CajaAlerta.Mostrar("Debe seleccionar un Comprobante.",
                                                           enumTipoAlerta.Informacion,
                                                           enumTipoSecuenciaBotones.Aceptar, o => cboComprobante.Foco(0),
                                                           "", "_Aceptar", "_Si", "_No", "_Cancelar");
                                    }
                                } else {
                                    CajaAlerta.Mostrar("Debe seleccionar una Sucursal.",
                                                       enumTipoAlerta.Informacion,
                                                       enumTipoSecuenciaBotones.Aceptar, o => cboSucursal.Foco(0),
                                                       "", "_Aceptar", "_Si", "_No", "_Cancelar");
                                }
                            } else {
                                CajaAlerta.Mostrar("Debe seleccionar una Empresa.",
                                                   enumTipoAlerta.Informacion,
                                                   enumTipoSecuenciaBotones.Aceptar, o => cboEmpresa.Foco(0),
                                                   "", "_Aceptar", "_Si", "_No", "_Cancelar");
                            }
                            break;
                        case "Relación entre Comprobantes":
                            // When EsCombinacionValida returns false this case does nothing
                            // further here.
                            if (EsCombinacionValida()) {
                                // An Id of 0 or less is a comprobante that is not yet stored, so
                                // there is nothing to relate it to.
                                if (ComprobanteActual.Id > 0) {
                                    var popRelacionesComprobantes =
                                        new PopupRelacionesComprobantes(cboEmpresa.SelectedId, cboSucursal.SelectedId,
                                                                        cboComprobante.SelectedId, cboSerie.Text,
                                                                        long.Parse(txtFolio.Text), ComprobanteActual.Id);
                                    // This handler runs later, after the try block has finished,
                                    // so the outer catch does not cover exceptions thrown inside
                                    // it. A null sender means the popup closed without a choice.
                                    popRelacionesComprobantes.CerroVentana += (s, a) => {
                                                                                  if (s != null) {
                                                                                      CompraRelacionada
                                                                                          compraRelacionada =
                                                                                              (CompraRelacionada) s;
                                                                                      // The page switches to the related purchase by
                                                                                      // setting comprobante, empresa and sucursal first.
                                                                                      // It then reloads the series for that combination.
                                                                                      cboComprobante.SelectedId =
                                                                                          compraRelacionada
                                                                                              .IdDocumentoCompra;
                                                                                      // The busy indicator is cleared before the combo
                                                                                      // changes below take effect.
                                                                                      busy_emitir_comprobantes_compras.IsBusy = false;
                                                                                      cboEmpresa.SelectedId = compraRelacionada.IdEmpresa;
                                                                                      cboSucursal.SelectedId =
                                                                                          compraRelacionada
                                                                                              .IdSucursal;
                                                                                      // The serie and folio are set inside the callback
                                                                                      // because the serie combo can only select a Clave
                                                                                      // after CargarSeries has loaded the list for the new
                                                                                      // empresa, sucursal and document.
                                                                                      CargarSeries(
                                                                                          delegate {
                                                                                              cboSerie
                                                                                                  .SelectByProperty(
                                                                                                      "Clave",
                                                                                                      compraRelacionada
                                                                                                          .Serie, true);
                                                                                              txtFolio.Text =
                                                                                                  compraRelacionada
                                                                                                      .Folio.ToString();
                                                                                          }, compraRelacionada.IdEmpresa,
                                                                                          compraRelacionada.IdSucursal,
                                                                                          compraRelacionada.IdDocumentoCompra);
                                                                                  }
                                                                              };
                                    popRelacionesComprobantes.Show();
                                } else {
                                    CajaAlerta.Mostrar("No existe ninguna relación con otros comprobantes.",
                                                       enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                                }
                            }
                            break;
                        case "Ver XML":
                            // Both checks use return instead of break, which leaves the whole
                            // handler. The file dialog opens only when folio and proveedor text
                            // are both filled.
                            if (string.IsNullOrEmpty(txtFolio.Text)) {
                                CajaAlerta.Mostrar("Debe seleccionar un Folio",
                                                   enumTipoAlerta.Informacion,
                                                   enumTipoSecuenciaBotones.Aceptar, o => txtFolio.Foco(1));
                                return;
                            }
                            if (string.IsNullOrEmpty(txtProveedor.Text)) {
                                CajaAlerta.Mostrar("Debe seleccionar un Proveedor",
                                                   enumTipoAlerta.Informacion,
                                                   enumTipoSecuenciaBotones.Aceptar, o => txtProveedor.Foco(1));
                                return;
                            } fileUploader.AbrirDialogoArchivo();
                            break;
                        case "Imprimir Etiquetas":
                            // No validation here; the popup receives ComprobanteActual in whatever
                            // state it is in, saved or not.
                            PopupImpresionEtiquetasCompra popup = new PopupImpresionEtiquetasCompra(ComprobanteActual);
                            popup.Show();
                            break;
                        case "Comprobantes Copiados":

                            // Same flow as lblCopiados_Hipervinculo_onClick, but inside this
                            // method's try/catch. The popup gets the ids of comprobantes already
                            // copied, taken from ComprobanteActual.IdsComprobantesCopiados.
                            PopupCopiarComprobantes p = new PopupCopiarComprobantes(
                                "", Principal._datosConexion.idUsuario, cboSucursal.SelectedId, _idProveedor, 
                                cboEmpresa.SelectedId, _copiarCompVariosProv, true,
                                ComprobanteActual.IdsComprobantesCopiados);
                            p.CerroVentana += delegate(object s, EventArgs a) {
                                // The sender is an object array: element 0 is a bool that is true
                                // when the user accepted, and element 1 is the ListaCompra to
                                // merge.
                                if ((bool) ((object[]) s)[0]) {
                                    // Grid editing ends before the copied lines are grouped in.
                                    // The toolbar is marked as modified so the merged lines count
                                    // as unsaved changes.
                                    gridDetalle.TerminarEdicion(false);
                                    ListaCompra listaCompra = (ListaCompra) ((object[]) s)[1];
                                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                    AgruparComprobantes(listaCompra);
                                }
                            };
                            p.Show();
                            break;

                        case "Existencias":
                            // Stock can only be consulted for a stored comprobante (Id greater
                            // than 0); otherwise the user is told to save first.
                            if (ComprobanteActual.Id > 0) {
                                PopupExistenciasComprobante p1 = new PopupExistenciasComprobante(
                                    ComprobanteActual.Id, "Compra" , cboEmpresa.SelectedId);
                                p1.Show();
                            } else {
                                CajaAlerta.Mostrar("Primero debe de guardar el Comprobante.", enumTipoAlerta.Alerta,
                                                   enumTipoSecuenciaBotones.Aceptar);
                            }
                            break;
                        case "Crédito del Proveedor":
                            ObtenerSaldosProveedor();
                            break;

                        case "Enviar":
                            EnviarCompraPorCorreo(false, "");
                            break;
                        case "Relacionar a un anticipo":
                            // Any type code other than 30 or 15 is rejected, and the handler
                            // returns.
                            if (ObtenerTipoDeTipoComprobanteSeleccionado() != 30 &&
                                ObtenerTipoDeTipoComprobanteSeleccionado() != 15) {
                                CajaAlerta.Mostrar("Solo se puede relacionar anticipo a una factura.",
                                                   enumTipoAlerta.Alerta,
                                                   enumTipoSecuenciaBotones.Aceptar);
                                return;
                            }
                            // Null and Id 0 are checked separately so that Proveedor.Id is only
                            // read on a non-null provider.
                            if (ComprobanteActual.Proveedor == null) {
                                CajaAlerta.Mostrar("Debe de indicar un Proveedor.", enumTipoAlerta.Alerta,
                                                   enumTipoSecuenciaBotones.Aceptar);
                                return;
                            }
                            if (ComprobanteActual.Proveedor.Id == 0) {
                                CajaAlerta.Mostrar("Debe de indicar un Proveedor.", enumTipoAlerta.Alerta,
                                                   enumTipoSecuenciaBotones.Aceptar);
                                return;
                            }
                            // The popup gets the voucher total, provider, empresa, voucher id and
                            // the voucher itself; the last argument is null.
                            PopupRelacionarAnticipos popAnticipo
                                = new PopupRelacionarAnticipos(ComprobanteActual.Total, ComprobanteActual.Proveedor.Id,
                                                               cboEmpresa.SelectedId, ComprobanteActual.Id,
                                                               ComprobanteActual, null);
                            // A non-null result replaces AnticiposConSaldoCXP with the returned
                            // list. Closing with a null sender keeps whatever list was there
                            // before.
                            popAnticipo.CerroVentana += (s, a) => {
                                                            if (s != null) {
                                                                ComprobanteActual.AnticiposConSaldoCXP = new ListaAnticiposConSaldoCXP();
                                                                ComprobanteActual.AnticiposConSaldoCXP =
                                                                    (ListaAnticiposConSaldoCXP)s;
                                                            }
                                                        };
                            popAnticipo.Show();
                            break;
                        default:
                            break;
                    }
                }
            } catch (Exception ex) {
                // Every synchronous failure in the dispatcher ends here as a single alert showing
                // the exception message.
                CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Alerta,
                                   enumTipoSecuenciaBotones.Aceptar);
            }
        }

        /// <summary>
        /// Hyperlink version of the "Comprobantes Copiados" menu action, with the same popup
        /// arguments and result handling. This one has no try/catch, so exceptions here are not
        /// turned into alerts.
        /// </summary>
        private void lblCopiados_Hipervinculo_onClick(object sender, EventArgs e) {
            PopupCopiarComprobantes p = new PopupCopiarComprobantes(
                "", Principal._datosConexion.idUsuario, cboSucursal.SelectedId, _idProveedor, 
                cboEmpresa.SelectedId, _copiarCompVariosProv, true,
                ComprobanteActual.IdsComprobantesCopiados);

            p.CerroVentana += delegate(object s, EventArgs a) {
                // Element 0 of the sender array tells whether the user accepted; element 1 holds
                // the ListaCompra.
                if ((bool) ((object[]) s)[0]) {
                    gridDetalle.TerminarEdicion(false);
                    ListaCompra listaCompra = (ListaCompra) ((object[]) s)[1];
                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                    AgruparComprobantes(listaCompra);
                }
            };
            p.Show();
        }
        
        private void txtProveedor_CajaTexto_TextChanged(object sender, EventArgs e) {
            // The search text comes from the sender's ToString().
            string textoBusqueda = sender.ToString();

            if (textoBusqueda.Length > -1) {
                // On each text change the provider list is made visible if collapsed, then
                // filtered with the current text.
                if (this.listaProveedores.Visibility == Visibility.Collapsed) {
                    this.listaProveedores.Visibility = Visibility.Visible;
                }
                FiltrarProveedores(textoBusqueda);
            } else {
                this.listaProveedores.Visibility = Visibility.Collapsed;
            }
        }

        private void txtFechaCancelacion_LostFocus(object sender, RoutedEventArgs e) {
            // A non-empty cancellation date later than the current moment is clamped to
            // DateTime.Now. Empty text is left alone.
            if (!string.IsNullOrEmpty(txtFechaCancelacion.Text)) {
                if (txtFechaCancelacion.Fecha > DateTime.Now) {
                    txtFechaCancelacion.Fecha = DateTime.Now;
                }
            }
        }

        private void cboVehiculo_ElementoSeleccionado(object sender, EventArgs e) {
            // A null selection is ignored, so clearing the combo does not touch the chofer or
            // odometer fields.
            if (cboVehiculo.SelectedItem != null){
                AsignarExtrasVehiculos();
            }
        }

        /// <summary>
        /// Reads the selected vehicle's Extra string, split on single spaces: token 0 is a chofer
        /// id, token 1 an odometer reading, token 2 a fuel capacity. The string needs at least
        /// three tokens, or the index throws. For example, "12 45000 300" selects chofer 12 and
        /// shows 45000 in all three odometer boxes. It also stores 45000 in _odometroOriginal and
        /// 300 in _capacidadCombustible.
        /// </summary>
        private void AsignarExtrasVehiculos() {
            if (cboVehiculo.SelectedId > 0){
                var datosExtras = ((ConsultaGenerica)cboVehiculo.SelectedItem).Extra;
                if (datosExtras != null){
                    // Split(' ') keeps empty tokens, so a leading space makes token 0 empty. That
                    // empty token takes the branch that sets the chofer to 0.
                    string[] hojaExcelSplit = datosExtras.Split(' ');
                    if(!string.IsNullOrEmpty(hojaExcelSplit[0].ToString())){
                        this.cboChofer.SelectedId = int.Parse(hojaExcelSplit[0].ToString());//Chofer
                    }else{
                        this.cboChofer.SelectedId = 0;
                    }
                    // The raw decimal is kept in _odometroOriginal, while the text boxes get it
                    // formatted with digit grouping and no decimal places.
                    _odometroOriginal = decimal.Parse(hojaExcelSplit[1].ToString());
                    txtMarcadorAnt.Text = decimal.Parse(hojaExcelSplit[1].ToString()).ToString("#,##0");//Odometro
                    txtMarcador.Text = decimal.Parse(hojaExcelSplit[1].ToString()).ToString("#,##0");//Odometro
                    txtMarcadorAct.Text = decimal.Parse(hojaExcelSplit[1].ToString()).ToString("#,##0");//Odometro
                    // An empty third token leaves the previous _capacidadCombustible unchanged.
                    if (!string.IsNullOrEmpty(hojaExcelSplit[2].ToString())){
                        _capacidadCombustible = decimal.Parse(hojaExcelSplit[2].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Runs when focus moves forward from the movement-type combo. The third space-separated
        /// token of the item's Extra string is the movement-type code. With fewer than three tokens
        /// or an empty third token, neither _tipoMovimientoTipo nor the field visibility changes.
        /// </summary>
        private void cboTipoMov_OnControlAdelante(object sender, EventArgs e) {
            if (cboTipoMov.SelectedId > 0){
                var datosExtras = ((ConsultaGenerica) cboTipoMov.SelectedItem).Extra;
                string[] hojaExcelSplit = datosExtras.Split(' ');
                if (hojaExcelSplit.Count() > 2){
                    if (!string.IsNullOrEmpty(hojaExcelSplit[2].ToString())){
                        _tipoMovimientoTipo = int.Parse(hojaExcelSplit[2].ToString());
                        // seleccionarTipoMovCompra parses the same Extra string again and applies
                        // the visibility rules for the code just stored.
                        seleccionarTipoMovCompra();
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides the vehicle, odometer, hour-meter, fuel and date fields for the selected
        /// movement-type code. Codes 3 and 8 show the full set, code 1 shows the vehicle fields
        /// without fuel litres, and any other code hides them. In every branch the previous
        /// odometer box stays visible and read-only.
        /// </summary>
        private void seleccionarTipoMovCompra() {
            if (cboTipoMov.SelectedId > 0){
                var datosExtras = ((ConsultaGenerica) cboTipoMov.SelectedItem).Extra;
                string[] hojaExcelSplit = datosExtras.Split(' ');
                if (hojaExcelSplit.Count() > 2){
                    if (!string.IsNullOrEmpty(hojaExcelSplit[2].ToString())){
                        _tipoMovimientoTipo = int.Parse(hojaExcelSplit[2].ToString());
                        if (_tipoMovimientoTipo == 3 || 
                                _tipoMovimientoTipo == 8){/*Ped. Combustible o al Almacen*/
                            this.txtHorometroAnt.Visibility = Visibility.Visible;
                            // Both Habilitar and IsEnabled are set to false, so the previous
                            // readings are display-only.
                            this.txtHorometroAnt.Habilitar = false;
                            this.txtHorometroAnt.IsEnabled = false;
                            this.txtHorometroAct.Visibility = Visibility.Visible;
                            this.txtMarcadorAnt.Visibility = Visibility.Visible;
                            this.txtMarcadorAnt.Habilitar = false;
                            this.txtMarcadorAnt.IsEnabled = false;
                            this.txtMarcador.Visibility = Visibility.Visible;
                            this.cboChofer.Visibility = Visibility.Visible;
                            this.cboVehiculo.Visibility = Visibility.Visible;
                            this.txtLitrosAproxActual.Visibility = Visibility.Visible;
                            this.txtFechaSalidaVeh.Visibility = Visibility.Visible;
                            this.txtFechaEstimadaEntrega.Visibility = Visibility.Visible;
                        }
                        // Code 1 leaves the two hour-meter boxes exactly as a previous selection
                        // left them, because this branch does not touch them.
                        if (_tipoMovimientoTipo == 1){/*Requisición*/
                            this.cboVehiculo.Visibility = Visibility.Visible;
                            this.cboChofer.Visibility = Visibility.Visible;
                            this.txtMarcadorAnt.Visibility = Visibility.Visible;
                            this.txtMarcadorAnt.Habilitar = false;
                            this.txtMarcadorAnt.IsEnabled = false;
                            this.txtMarcador.Visibility = Visibility.Visible;
                            this.txtLitrosAproxActual.Visibility = Visibility.Collapsed;
                            this.txtFechaSalidaVeh.Visibility = Visibility.Visible;
                            this.txtFechaEstimadaEntrega.Visibility = Visibility.Visible;
                        }
                        // Codes outside 3, 8 and 1 hide every vehicle field except the previous
                        // odometer. This branch touches txtHorometroAct but not txtHorometroAnt.
                        if (_tipoMovimientoTipo != 3 && _tipoMovimientoTipo != 8
                            && _tipoMovimientoTipo != 1){
                            this.txtMarcadorAnt.Visibility = Visibility.Visible;
                            this.txtMarcadorAnt.Habilitar = false;
                            this.txtMarcadorAnt.IsEnabled = false;
                            this.txtMarcador.Visibility = Visibility.Collapsed;
                            this.txtHorometroAct.Visibility = Visibility.Collapsed;
                            this.cboChofer.Visibility = Visibility.Collapsed;
                            this.cboVehiculo.Visibility = Visibility.Collapsed;
                            this.txtLitrosAproxActual.Visibility = Visibility.Collapsed;
                            this.txtFechaSalidaVeh.Visibility = Visibility.Collapsed;
                            this.txtFechaEstimadaEntrega.Visibility = Visibility.Collapsed;
                        }
                        // The vehicle-service combo follows its own rule, so it is visible for
                        // codes 3, 8, 1 and 2. For example, code 2 takes the hiding branch above
                        // but still shows cboServicioVehiculo.
                        if (_tipoMovimientoTipo == 3 || _tipoMovimientoTipo == 8 || _tipoMovimientoTipo == 1 || _tipoMovimientoTipo == 2){
                            this.cboServicioVehiculo.Visibility = Visibility.Visible;
                        }else{
                            this.cboServicioVehiculo.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
        }

        private void txtFechaEmisionProv_OnControlAdelante(object sender, EventArgs e) {
        }

        /// <summary>
        /// Blocks repeated clicks from opening a second stock popup. The flag is reset when the
        /// popup closes, or right away when the voucher is unsaved and only an alert is shown.
        /// </summary>
        bool _abriendoExistencias=false;
        private void lblExistencias_Hipervinculo_onClick(object sender, EventArgs e) {
            if (_abriendoExistencias) {
                return;
            }
            _abriendoExistencias = true;
            if (ComprobanteActual.Id > 0){
                var popExistencia = new PopupExistenciasComprobante(ComprobanteActual.Id, "Compra" ,cboEmpresa.SelectedId);
                popExistencia.Closed += (s, a) => {
                    _abriendoExistencias = false;
                };
                popExistencia.Show();

            }else{
                CajaAlerta.Mostrar("Primero debe de guardar el Comprobante.", 
                    enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar);
                _abriendoExistencias = false;
            }
        }

        private void lblFacProveedor_Hipervinculo_onClick(object sender, EventArgs e) {
            // Only when _noActualizarConPolizaRelacionada is true: a voucher with a positive id in
            // either idCapturaPoliza field cannot have its provider invoice changed.
            if (_noActualizarConPolizaRelacionada) {
                if ((ComprobanteActual.idCapturaPoliza > 0 && ComprobanteActual.idCapturaPoliza != null)
                    || (ComprobanteActual.idCapturaPoliza2 > 0 && ComprobanteActual.idCapturaPoliza2 != null)) {
                    CajaAlerta.Mostrar("No se puede actualizar tiene poliza relacionada", enumTipoAlerta.Alerta,
                       enumTipoSecuenciaBotones.Aceptar, o => txtFolio.Foco(1));
                    return;
                }
            }

            // Only a loaded voucher (Id not 0) can be edited. The popup's non-null result is
            // written back as text into txtFacturaProveedor.
            if (ComprobanteActual.Id != 0) {
                PopupFacturaProveedor popFacturaProveedor = new PopupFacturaProveedor(ComprobanteActual);
                popFacturaProveedor.CerroVentana += (s, a) => {
                   if (s != null){
                        txtFacturaProveedor.Text = s.ToString();
                   }
                };
                popFacturaProveedor.Show();
                return;
            }
            CajaAlerta.Mostrar("No ha seleccionado ningun comprobante a editar.",
                enumTipoAlerta.Informacion,
                enumTipoSecuenciaBotones.Aceptar, o => txtFolio.Foco(100), "", "_Aceptar", "_Si", "_No", "_Cancelar");
        }

        private void txtFacturaProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e) {
            // These keys are handled only in quick-capture mode; otherwise the box behaves
            // normally.
            if (_usarCapturaRapida) {
                if (e.Key.Equals(Key.Escape)) {
                    // CancelarNavegacion is set on the box before focus is moved, for both Escape
                    // and Enter/Tab.
                    txtFacturaProveedor.CancelarNavegacion = true;
                    txtProveedor.Foco(1);
                }
                if (e.Key.Equals(Key.Enter) || e.Key.Equals(Key.Tab)) {
                    txtFacturaProveedor.CancelarNavegacion = true;
                    // Enter or Tab jumps straight into the detail grid. If a row is already being
                    // edited, focus goes to the editor's first column; otherwise editing starts
                    // with argument 1.
                    if (gridDetalle.EsEdicion) {
                        gridDetalle.EnviarFocoPrimercolumnaEditor();
                    } else {
                        gridDetalle.IniciarEdicion(1);
                    }
                }
            }
        }

        private void lblEstatusComp_Hipervinculo_onClick(object sender, EventArgs e) {
            PopupComentarioTablero popComentarioTablero = new PopupComentarioTablero(
                ComprobanteActual.ComentarioTablero, 0);
                // On close the returned text replaces the voucher's board comment, and the toolbar
                // is marked as modified so the change counts as unsaved.
                popComentarioTablero.CerrarComentarioTablero += (s, a) => {
                ComprobanteActual.ComentarioTablero = s.ToString();
                Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                                                };
            popComentarioTablero.Show();
        }

        /// <summary>
        /// Index 1 of Otros holds the second "other" value. With two or more entries, index 1 is
        /// overwritten in place.
        /// </summary>
        private void txtOtro2_LostFocus(object sender, RoutedEventArgs e) {
            if(ComprobanteActual.Otros.Count() > 1){
                ComprobanteActual.Otros[1].Valor = txtOtro2.Text;
            }else{
                if (ComprobanteActual.Otros.Count() == 0){
                    // With an empty list, the txtOtro1 value is added first so that the txtOtro2
                    // value lands at index 1. For example, an empty list becomes [txtOtro1 text,
                    // txtOtro2 text].
                    CompraOtro otro1 = new CompraOtro(){
                        Valor = txtOtro1.Text
                    }; ComprobanteActual.Otros.Add(otro1);
                    CompraOtro otro2 = new CompraOtro(){
                        Valor = txtOtro2.Text
                    };ComprobanteActual.Otros.Add(otro2);
                } else if (ComprobanteActual.Otros.Count() == 1){
                    // With exactly one entry, the new value is appended and becomes index 1.
                    CompraOtro otro2 = new CompraOtro(){
                        Valor = txtOtro2.Text
                    };ComprobanteActual.Otros.Add(otro2);
                }
            }
        }
    }
}
