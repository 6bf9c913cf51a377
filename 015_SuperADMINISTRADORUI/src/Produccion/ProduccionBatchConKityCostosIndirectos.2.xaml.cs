#region Importaciones
//Sistema
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Ink;
using System.Windows.Media.Animation;

//Base
using VelleLio.Silverlight.Base;

//Controles
using VelleLio.Silverlight.Controls;

//Interfaz Usuario
using SuperADMINISTRADOR.UI.Core;
#endregion

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class ProduccionBatchConKityCostosIndirectos : PaginaBase
    {
        #region Metodos

        /// <summary>
        /// Sends the new generating-document and production-order series and folio for the loaded
        /// production to the server once the user confirms, then rebinds the page to the entity the
        /// server returns. It runs only when the loaded entity has a nonzero Id; with Id 0 nothing
        /// happens. The parameters array supplies, at positions 4 through 7, the texts shown in the
        /// four reference text boxes after a successful edit.
        /// </summary>
        private void AplicarEdiciondeEncabezado(string serieGenera, string folioGenera, string serieOrdenProduccion, string folioOrdenProduccion, Object[] parameters)
        {
            // Id 0 marks an entity that has not been saved, so there is no stored header on the
            // server to edit.
            if (((ProduccionUnitaria)(ctrlAP.Entidad)).Id != 0) {
                // The callback receives the pressed button as its sender, and only "Si" continues.
                // "No" and cancel leave the page and the entity untouched.
                CajaAlerta.Mostrar("Confirmar que desea hacer el cambio de Referencia de la Produccion Actual", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNoCancelar, new EventHandler((aa, ss) => {
                if ((aa.ToString()) == "Si") {
                    // The busy indicator stays on until the response handler clears it, on both
                    // the success and the failure branch.
                    busy_ProduccionUnitaria.IsBusy = true;
                    AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Produccion/EditarEncabezadoProduccionUnitaria";
            // The Id is read at the moment of sending, inside the confirmation callback, not when
            // the method was called.
            ajax.Params = new Dictionary<string, object> { { "idProduccionUnitaria", ((ProduccionUnitaria)(ctrlAP.Entidad)).Id },
        { "serieComprobanteGenera", serieGenera },
        { "folioComprobanteGenera", folioGenera }, { "serieOrdenProduccion", serieOrdenProduccion },
        { "folioOrdenProduccion", folioOrdenProduccion } };
            ajax.AjaxResponse = (s, a) => {
                // A response counts as success only when it is non-empty, is not the fixed failure
                // text and does not begin with "Error". Anything else goes to the message path
                // below.
                if (!string.IsNullOrEmpty(a.Result) && a.Result != "El encabezado no pudo ser Editado" && a.Result.Substring(0, 5) != "Error") {
                    // On success the server answer is the updated ProduccionUnitaria serialized as
                    // JSON.
                    ProduccionUnitaria entidad = (ProduccionUnitaria)JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), a.Result);
                    // Observaciones arrives with the placeholder "_comilla_" where double quotes
                    // belong, and each one is turned back into a quote character here. A null
                    // value is skipped.
                    if (entidad.Observaciones != null) {
                        entidad.Observaciones = entidad.Observaciones.Replace("_comilla_", "\"");
                    }
                    // These values come from the parameters array, not from the method's string
                    // arguments. The caller must fill elements 4 through 7 in the same order as
                    // the four boxes: generating series, generating folio, order series, order
                    // folio.
                    this.txtSerieComprobanteGenera.Text = parameters.GetValue(4).ToString();
                    this.txtFolioComprobanteGenera.Text = parameters.GetValue(5).ToString();
                    this.txtSerieOrdendeCompra.Text = parameters.GetValue(6).ToString();
                    this.txtFolioOrdendeCompra.Text = parameters.GetValue(7).ToString();

                    // Replacing the entity and then the DataContext makes the bindings in
                    // LayoutRoot_Fuente show the server's copy. The legend refresh that follows
                    // reads this new entity, so the order matters.
                    ctrlAP.Entidad = entidad;

                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    PonerQuitarLeyendaAplicado();
                    // Passing true collapses the cancel, apply and unapply buttons after a
                    // successful edit.
                    OcultarBotonesPorCancelacion(true);
                    ctrlAP.OcultarNuevo();
                    // The shared button bar is switched out of modify mode and busy is cleared.
                    // The early return keeps the failure path below from also running.
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    busy_ProduccionUnitaria.IsBusy = false;

                    return;
                }
                // On failure the buttons are shown again, and the server text with every "Error"
                // occurrence removed is shown as an informational alert.
                OcultarBotonesPorCancelacion(false);
                CajaAlerta.Mostrar(a.Result.Replace("Error", ""), enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguna);
                PonerQuitarLeyendaAplicado();
                ctrlAP.OcultarNuevo();
                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                busy_ProduccionUnitaria.IsBusy = false;
            };
            // The request is asynchronous, so this method returns before either response branch
            // runs.
            ajax.Request();
                    }
                }));
            }
            
        }

        #endregion


        #region Eventos
        /// <summary>
        /// Receives the cancellation reasons typed in the popup as the sender string. A null sender
        /// means no reasons came back, and cancellation does not start.
        /// </summary>
        private void cuadro_CerroVentana(object sender, EventArgs e) {
            if (sender != null) {
                ((ProduccionUnitaria)(ctrlAP.Entidad)).RazonesCancelacion = (String)sender;
                ProcesodeCancelacion();
            }
        }

        /// <summary>
        /// Each click creates a new popup and subscribes cuadro_CerroVentana to it. The
        /// cancellation flow continues only from that popup's CerroVentana event.
        /// </summary>
        private void btnCancelarProduccion_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            PopupCapturaRazonesdeCancelacionProduccion popup = new PopupCapturaRazonesdeCancelacionProduccion();
            popup.CerroVentana += new EventHandler(cuadro_CerroVentana);
            popup.Show();
        }

        /// <summary>
        /// Asks for confirmation, then sends CancelarProduccionUnitaria with the entity Id and the
        /// stored reasons. An applied (Terminada) production needs a second confirmation that warns
        /// about reversing inventory; an unapplied one is sent right after the first. Both branches
        /// send the same request and handle the response the same way.
        /// </summary>
        private void ProcesodeCancelacion() {
            CajaAlerta.Mostrar("Se procederá a Cancelar la Produccion Actual, asegurese muy bien que sea esta la producción a la que desea cancelar.\n\nDesea Continuar ?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar, new EventHandler((se, ar) => {
                if ((se.ToString()) == "Aceptar") {
                    // Terminada true marks an applied production, and only those get the extra
                    // inventory warning.
                    if (((ProduccionUnitaria)(ctrlAP.Entidad)).Terminada) {
                        CajaAlerta.Mostrar("Esta Produccion esta APLICADA, Si se Cancela afectara a Inventarios Regresando la Materia Prima utilizada y quitando el producto termiando del Inventario.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar, new EventHandler((see, aar) => {
                            // Declining this second alert leaves RazonesCancelacion as it was,
                            // unlike declining the first alert.
                            if ((see.ToString()) == "Aceptar") {
                                busy_ProduccionUnitaria.IsBusy = true;
                                AjaxRequest ajax = new AjaxRequest();
                        ajax.Uri = "Produccion/CancelarProduccionUnitaria";
                        ajax.Params = new Dictionary<string, object> { { "idProduccionUnitaria", ((ProduccionUnitaria)(ctrlAP.Entidad)).Id },
                                                                        { "razonesCancelacion", ((ProduccionUnitaria)(ctrlAP.Entidad)).RazonesCancelacion } };
                        // On success the server returns the cancelled production as JSON, which
                        // replaces the page entity. On failure the server text is shown and the
                        // buttons are made visible again.
                        ajax.AjaxResponse = (s, a) => {
                            if (!string.IsNullOrEmpty(a.Result) && a.Result != "Esta Produccion no se pudo cancelar" && a.Result.Substring(0, 5) != "Error") {
                                ProduccionUnitaria entidad = (ProduccionUnitaria)JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), a.Result);
                                if (entidad.Observaciones != null) {
                                    entidad.Observaciones = entidad.Observaciones.Replace("_comilla_", "\"");
                                }

                                ctrlAP.Entidad = entidad;

                                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                PonerQuitarLeyendaAplicado();
                                OcultarBotonesPorCancelacion(true);
                                ctrlAP.OcultarNuevo();
                                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                busy_ProduccionUnitaria.IsBusy = false;

                                return;
                            }
                            OcultarBotonesPorCancelacion(false);
                            CajaAlerta.Mostrar(a.Result.Replace("Error", ""), enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguna);
                            PonerQuitarLeyendaAplicado();
                            ctrlAP.OcultarNuevo();
                            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                            busy_ProduccionUnitaria.IsBusy = false;
                        };
                        ajax.Request();
                            }
                        }));
                        // This return ends the outer callback so the unapplied-path request below
                        // is not also sent for an applied production.
                        return;
                    }

                    // Reached only for productions not marked Terminada, with no second
                    // confirmation.
                    busy_ProduccionUnitaria.IsBusy = true;
                    AjaxRequest ajax1 = new AjaxRequest();
            ajax1.Uri = "Produccion/CancelarProduccionUnitaria";
            ajax1.Params = new Dictionary<string, object> { { "idProduccionUnitaria", ((ProduccionUnitaria)(ctrlAP.Entidad)).Id },
                                                            { "razonesCancelacion", ((ProduccionUnitaria)(ctrlAP.Entidad)).RazonesCancelacion } };
            ajax1.AjaxResponse = (s, a) => {
                // Same success test, quote restoration and entity rebinding as the applied branch
                // above.
                if (!string.IsNullOrEmpty(a.Result) && a.Result != "Esta Produccion no se pudo cancelar" && a.Result.Substring(0, 5) != "Error") {
                    ProduccionUnitaria entidad = (ProduccionUnitaria)JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), a.Result);
                    if (entidad.Observaciones != null) {
                        entidad.Observaciones = entidad.Observaciones.Replace("_comilla_", "\"");
                    }

                    ctrlAP.Entidad = entidad;

                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    PonerQuitarLeyendaAplicado();
                    OcultarBotonesPorCancelacion(true);
                    ctrlAP.OcultarNuevo();
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    busy_ProduccionUnitaria.IsBusy = false;

                    return;
                }
                OcultarBotonesPorCancelacion(false);
                CajaAlerta.Mostrar(a.Result.Replace("Error", ""), enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguna);
                PonerQuitarLeyendaAplicado();
                ctrlAP.OcultarNuevo();
                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                busy_ProduccionUnitaria.IsBusy = false;
            };
            ajax1.Request();
                }
                else {
                    ((ProduccionUnitaria)(ctrlAP.Entidad)).RazonesCancelacion = "";
                }
            }));
        }

        /// <summary>
        /// Shows or collapses the action buttons together. True collapses cancel, apply and
        /// unapply; false makes all three visible.
        /// </summary>
        private void OcultarBotonesPorCancelacion(bool ocultar) {
            if (ocultar) {
                btnCancelarProduccion.Visibility = System.Windows.Visibility.Collapsed;
                btnAplicarProduccionUnitaria.Visibility = System.Windows.Visibility.Collapsed;
                btnCancelarProduccion.Visibility = System.Windows.Visibility.Collapsed;
                btnDesAplicarProduccionUnitaria.Visibility = System.Windows.Visibility.Collapsed;
            }
            else {
                btnCancelarProduccion.Visibility = System.Windows.Visibility.Visible;
                btnAplicarProduccionUnitaria.Visibility = System.Windows.Visibility.Visible;
                btnCancelarProduccion.Visibility = System.Windows.Visibility.Visible;
                btnDesAplicarProduccionUnitaria.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// When Tab is pressed in the production-order folio box, asks the server for the article
        /// and balance of the typed series and folio in the selected company and branch. It then
        /// reports in alerts whether the reference can be linked. The page entity is not changed
        /// here.
        /// </summary>
        private void txtFolioOrdendeCompra_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Tab triggers the lookup; other keys pass through without a request.
            if (e.Key == Key.Tab) {
                busy_ProduccionUnitaria.IsBusy = true;
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Produccion/ObtenerArticuloySaldoPorSerieFolio";

                ajax.Params = new Dictionary<string, object> {
                    { "idEmpresa", cboEmpresa.SelectedId },
                    { "idSucursal", cboSucursal.SelectedId },
                    { "serie", txtSerieOrdendeCompra.Valor },
                    { "folio", txtFolioOrdendeCompra.Valor }
                };
                ajax.AjaxResponse = (s, a) => {
                    // StartsWith is used here, so short answers such as "NO" reach the next check
                    // instead of being tested by position.
                    if (!string.IsNullOrEmpty(a.Result) && a.Result != "La Entrada de Inventario no pudo ser Editada" && !a.Result.StartsWith("Error")) {
                        // The literal answer "NO" means the reference was not found, and the flow
                        // stops after the alert.
                        if (a.Result == "NO") {
                            CajaAlerta.Mostrar("La Referencia a la que se hará Referencia el registro actual NO EXISTE.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguna);
                            busy_ProduccionUnitaria.IsBusy = false;
                            return;
                        }

                        ArticuloSaldosDTO articulo = (ArticuloSaldosDTO)JsonManager.ConvertJsonToObject(typeof(ArticuloSaldosDTO), a.Result);
                        // Builds suffix text listing the production count. It is appended only
                        // when between accepts articulo.Producciones against the bounds 1 and
                        // 1000000000000000; otherwise it is empty.
                        var producciones = (between(1m, articulo.Producciones, 1000000000000000m)) ? ", Producciones " + articulo.Producciones : "";
                      
                        // When EstatusProduccion is true and the entity is unsaved (Id 0), the
                        // flow stops with an already-linked warning. With a saved entity it falls
                        // through to the balance alerts.
                        if (articulo.EstatusProduccion) {
                            if (((ProduccionUnitaria)(ctrlAP.Entidad)).Id == 0) {
                                CajaAlerta.Mostrar("La Referencia a la que esta a punto de ligar el registro \n ya fue realizada \n anteriormente..!!! ", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguna);
                                busy_ProduccionUnitaria.IsBusy = false;
                                return;
                            }

                            
                        }
                        else {
                            // When EstatusProduccion is false, only a saved entity (Id greater
                            // than 0) is blocked; an unsaved one continues.
                            if (((ProduccionUnitaria)(ctrlAP.Entidad)).Id > 0) {
                                CajaAlerta.Mostrar("La Referencia a la que esta a punto de ligar el registro YA FUE UTILIZADA ANTERIORMENTE..!!! ", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguna);
                                busy_ProduccionUnitaria.IsBusy = false;
                                return;
                            }
                        }

                        // Example: Unidades 3 and Producciones 0 shows balance 3 with no suffix.
                        // Unidades 1 and Producciones 2 shows balance 1, plus the suffix when
                        // between accepts 2.
                        if ((articulo.Unidades > 1) || (articulo.Producciones > 1)) {
                            CajaAlerta.Mostrar("La Referencia a la que esta a punto de ligar el registro \n tiene una Existencia de \n SALDO = " + string.Format("{0:N}", articulo.Unidades) + producciones , enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguna);
                        }

                        // Covers exactly one unit with no productions. Other combinations, such as
                        // Unidades 0 with Producciones 0, produce no balance alert at all.
                        if ((articulo.Unidades == 1) && (articulo.Producciones == 0)) {
                            CajaAlerta.Mostrar("La Referencia a la que esta a punto de ligar el registro \n tiene una Existencia de \n SALDO = " + string.Format("{0:N}", articulo.Unidades) + " ", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguna);
                        }
                       
                        
                        // Every result path clears the busy flag before it returns.
                        busy_ProduccionUnitaria.IsBusy = false;
                        return;
                    }

                    CajaAlerta.Mostrar(a.Result.Replace("Error", ""), enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguna);
                    busy_ProduccionUnitaria.IsBusy = false;
                };
                ajax.Request();
            }
        }

        /// <summary>
        /// When an area, section or zone is chosen, copies an inventory account from the selected
        /// item's Extra text into matching component rows of the grid. Rows whose article key is
        /// "1010007" take it for selections 1 to 3, and rows with "3050017" take it for selections
        /// 4 and 5. Other rows and selections are left alone, and SelectedId 0 does nothing.
        /// </summary>
        private void cboAreaSeccionZona_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboAreaSeccionZona.SelectedId != 0) {
                // ObtenerListaDatos returns the grid's rows, and the loop changes those row
                // objects directly.
                ListaProduccionUnitariaArticulosComponentes componentes = (ListaProduccionUnitariaArticulosComponentes)gridComponentes.ObtenerListaDatos();
                foreach (ProduccionUnitariaArticulosComponentes comp in componentes) {
                    if (comp.Articulo.Clave == "1010007") {
                        if ((cboAreaSeccionZona.SelectedId == 1) || (cboAreaSeccionZona.SelectedId == 2) || (cboAreaSeccionZona.SelectedId == 3)) {
                            // An empty or null Extra leaves the row's account unchanged.
                            if (!string.IsNullOrEmpty(((global::VelleLio.Silverlight.Controls.Core.ConsultaGenerica)(cboAreaSeccionZona.SelectedItem)).Extra)) {
                                // Extra is split on single spaces; the first token becomes Id and
                                // the second becomes Clave. For example, Extra "12 3401" gives Id
                                // 12 and Clave 3401. int.Parse throws if either token is not
                                // numeric.
                                var cta = ((global::VelleLio.Silverlight.Controls.Core.ConsultaGenerica)(cboAreaSeccionZona.SelectedItem)).Extra.Split(new char[] { ' ' });

                                // Nombre is set to an empty string; only Id and Clave carry data.
                                comp.CuentaInventario = new CuentaInventarioDTO {
                                    Id = int.Parse(cta.GetValue(0).ToString()),
                                    Clave = int.Parse(cta.GetValue(1).ToString()),
                                    Nombre = ""
                                };

                                // Starting, ending and finishing the edit makes the grid show the
                                // new account, and focus then moves to the progress-state combo.
                                // This runs once for every matching row.
                                gridComponentes.IniciarEdicion(1);
                                gridComponentes.FinalizarEdicionRenglon(true);
                                gridComponentes.TerminarEdicion();
                                cboEstadodeAvance.Foco(10);
                            }
                        }
                    }

                    // This key is checked independently of the first one, with the same Extra
                    // parsing.
                    if (comp.Articulo.Clave == "3050017") {
                        if ((cboAreaSeccionZona.SelectedId == 4) || (cboAreaSeccionZona.SelectedId == 5)) {
                            if (!string.IsNullOrEmpty(((global::VelleLio.Silverlight.Controls.Core.ConsultaGenerica)(cboAreaSeccionZona.SelectedItem)).Extra)) {
                                var cta = ((global::VelleLio.Silverlight.Controls.Core.ConsultaGenerica)(cboAreaSeccionZona.SelectedItem)).Extra.Split(new char[] { ' ' });

                                comp.CuentaInventario = new CuentaInventarioDTO {
                                    Id = int.Parse(cta.GetValue(0).ToString()),
                                    Clave = int.Parse(cta.GetValue(1).ToString()),
                                    Nombre = ""
                                };

                                gridComponentes.IniciarEdicion(1);
                                gridComponentes.FinalizarEdicionRenglon(true);
                                gridComponentes.TerminarEdicion();
                                cboEstadodeAvance.Foco(10);
                            } 
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Asks for confirmation and then checks three conditions: the production is applied, there
        /// are no unsaved changes, and it has component details. If all hold, it calls
        /// DesAplicarProduccionUnitaria and rebinds the page to the returned entity.
        /// </summary>
        private void btnDesAplicarProduccionUnitaria_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            CajaAlerta.Mostrar("Se procederá a Deshacer la aplicación de la Produccion Actual, asegurese muy bien que sea esta la producción a la que desea cancelarle la Aplicación.\n\nDesea Continuar ?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar, new EventHandler((se, ar) => {
                if ((se.ToString()) == "Aceptar") {
                    // Only applied (Terminada) productions can be unapplied. The save flag on the
                    // button bar is reset before leaving.
                    if (!((ProduccionUnitaria)(ctrlAP.Entidad)).Terminada) {
                        CajaAlerta.Mostrar("Esta Produccion NO esta APLICADA, Solo se pueden Cancelar la Aplicación a las Producciones ya Aplicadas.", enumTipoAlerta.Error);
                        PaginaBase.ObtenerBarraBotones().EsGuardar = false;
                        return;
                    }
                    // Pending edits on the button bar stop the request before anything is sent.
                    if (ObtenerBarraBotones().EsModoGuardar()) {
                        CajaAlerta.Mostrar("Hay cambios pendientes por guardar, Esta producción no esta aplicada.", enumTipoAlerta.Error);
                        return;
                    }
                    // An empty ComponentesDetalle list also stops the request.
                    if (((ProduccionUnitaria)(ctrlAP.Entidad)).ComponentesDetalle.Count == 0) {
                        CajaAlerta.Mostrar("No hay registros Materiales o Insumos en esta Captura, no se puede Aplicar la producción.", enumTipoAlerta.Error);
                        return;
                    }

                    busy_ProduccionUnitaria.IsBusy = true;
                    AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Produccion/DesAplicarProduccionUnitaria";
            ajax.Params = new Dictionary<string, object> { { "idProduccionUnitaria", ((ProduccionUnitaria)(ctrlAP.Entidad)).Id } };
            // On success the returned JSON replaces the entity. On failure the server text is
            // shown with "Error" removed.
            ajax.AjaxResponse = (s, a) => {
                if (!string.IsNullOrEmpty(a.Result) && a.Result != "A esta Produccion no se le pudo cancelar la aplicación" && a.Result.Substring(0, 5) != "Error") {
                    ProduccionUnitaria entidad = (ProduccionUnitaria)JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), a.Result);
                    if (entidad.Observaciones != null) {
                        entidad.Observaciones = entidad.Observaciones.Replace("_comilla_", "\"");
                    }

                    ctrlAP.Entidad = entidad;

                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    PonerQuitarLeyendaAplicado();
                    // Unlike cancellation, success only collapses the unapply button and leaves
                    // the other buttons as they were.
                    btnDesAplicarProduccionUnitaria.Visibility = System.Windows.Visibility.Collapsed;
                    ctrlAP.OcultarNuevo();
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    busy_ProduccionUnitaria.IsBusy = false;

                    return;
                }
                // The failure path here does not change the visibility of any button.
                CajaAlerta.Mostrar(a.Result.Replace("Error", ""), enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguna);
                PonerQuitarLeyendaAplicado();
                ctrlAP.OcultarNuevo();
                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                busy_ProduccionUnitaria.IsBusy = false;
            };
            ajax.Request();
                }
            }));
        }

        /// <summary>
        /// Stores in fechaSalio the date held by cfFechaDesde when focus leaves the control.
        /// </summary>
        private void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {
            fechaSalio = cfFechaDesde.Fecha.Value;
        }

        /// <summary>
        /// Stores in fechaEntro the date held by cfFechaDesde when the control receives focus.
        /// </summary>
        private void cfFechaDesde_GotFocus(object sender, RoutedEventArgs e)
        {
            fechaEntro = cfFechaDesde.Fecha.Value;
        }
        #endregion
    }
}
