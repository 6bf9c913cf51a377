/*
 * Runs the page's physical-inventory follow-up actions: applying adjustments, annulling an applied
 * adjustment, and recalculating count differences. Each action checks its preconditions, asks for
 * Yes/No confirmation through CajaAlerta, sets a busy indicator and a flag, sends an AjaxRequest
 * to an Inventarios endpoint, and rebuilds the page from the result. Every action reads and writes
 * the shared ctrlAP.Entidad, cast to MovimientosInventarioFisico. After a response, each action
 * rebinds the detail grid, recomputes totals, refreshes the applied/cancelled stamps, resets the
 * button bar and hides the New option. The MostrarOcultar helpers then sync the status banners and
 * the annul button with the entity's Aplicado and EsAutomaticoGlobal flags.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.FacturarCobrar;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.PagarAdministrar;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturadeInventarioFisico : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region CODIGO NO AUTOGENERADO

        /// <summary>
        /// Muestra, oculta el txtAplicado, dependiendo si esta aplicado.
        /// </summary>
        private void MostrarOcultarTextoAplicado(MovimientosInventarioFisico mi)
        {
            // The single Aplicado flag drives both the banner animation and the annul button, so
            // the two can never disagree.
            if (mi.Aplicado)
            {
                this.txtAplicada.IniciarAnimacion();
                // The annul button appears only when the capture is applied and _otrasOpciones is
                // true; every other combination leaves it collapsed.
                if (_otrasOpciones)  // El administrador Puede Anular Aplicaciones.
                    this.btnAnularAplicacion.Visibility = Visibility.Visible;
                else
                    this.btnAnularAplicacion.Visibility = Visibility.Collapsed;

            }
            else
            {
                // An unapplied capture stops the banner and always collapses the annul button,
                // whatever _otrasOpciones holds.
                this.txtAplicada.FinalizarAnimacion();
                this.btnAnularAplicacion.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Controls the banner for captures applied automatically in a global run; it depends only
        /// on EsAutomaticoGlobal, not on Aplicado.
        /// </summary>
        private void MostrarOcultarTextoAplicacionGlobal(MovimientosInventarioFisico mi)
        {
            if (mi.EsAutomaticoGlobal)
                this.txtNoEditableAutomatico.IniciarAnimacion();
            else
                this.txtNoEditableAutomatico.FinalizarAnimacion();
        }

        /// <summary>
        /// Annulling first asks Principal.ValidarFechaMinimaProcesoxEmpresa whether FechaAplicado
        /// is acceptable for the selected company, and all further work runs inside that callback.
        /// FechaAplicado must hold a value here, because .Value is read before any check.
        /// </summary>
        private void AnulaciondeAplicardeInventarioFisico()
        {
            Principal.ValidarFechaMinimaProcesoxEmpresa(((MovimientosInventarioFisico)ctrlAP.Entidad).FechaAplicado.Value, cboEmpresa.SelectedId, (fechaMinimaValida, args) =>
            {
                // The validation result arrives as an object and is unboxed to bool; false stops
                // the flow with a message and returns focus to the annul button.
                if (!(bool)fechaMinimaValida)
                {
                    CajaAlerta.Mostrar("La Aplicación de esta captura no se puede ANULAR debido a que la fecha de Aplicacion es anterior a la Fecha Minima de Proceso.");
                    btnAnularAplicacion.Foco(100);
                    return;
                }

                // Aplicado is checked only after the date validation returns, so a capture that is
                // not applied still goes through the date check first.
                if (!((MovimientosInventarioFisico)ctrlAP.Entidad).Aplicado)
                {
                    CajaAlerta.Mostrar("Esta Captura NO Esta APLICADA, no se puede ANULAR la Aplicación de Ajustes.");
                    btnAnularAplicacion.Foco(100);
                    return;
                }
                else
                {
                    // The confirmation dialog opens only while _anulandoAplicacionAjustes is
                    // false; otherwise the call ends silently.
                    if (!_anulandoAplicacionAjustes)
                    {
                        CajaAlerta.Mostrar("Se ANULARA la aplicarán de los ajustes, eliminando los registros de Inventarios generados en la Aplicación y quitar las marca de aplicado a la captura.",
                                            VelleLio.Silverlight.Controls.enumTipoAlerta.Pregunta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SiNo, (send, resp) =>
                                            {
                                                // Only a Yes answer continues; No closes the dialog
                                                // without changing any flag or control.
                                                if ((VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones)send == VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Si)
                                                {
                                                    // The annul path reuses the _aplicandoAjustes flag,
                                                    // and clears it again in both the response handler
                                                    // and the else branch.
                                                    _aplicandoAjustes = true;

                                                    // Id != 0 means the capture is saved on the server.
                                                    // It must also still be applied, because its state
                                                    // may have changed while the dialog was open.
                                                    if (((MovimientosInventarioFisico)ctrlAP.Entidad).Id != 0 && ((MovimientosInventarioFisico)ctrlAP.Entidad).Aplicado == true)
                                                    {
                                                        // The request sends the plain key fields, so a zero
                                                        // key is filled from the loaded navigation object.
                                                        // Example: EmpresaClave 0 with Empresa.Clave 5
                                                        // becomes 5. A key that is already nonzero, or a
                                                        // missing or zero nested key, is left unchanged.
                                                        if (((MovimientosInventarioFisico)this.ctrlAP.Entidad).EmpresaClave == 0 && ((MovimientosInventarioFisico)this.ctrlAP.Entidad).Empresa != null && ((MovimientosInventarioFisico)this.ctrlAP.Entidad).Empresa.Clave > 0)
                                                            ((MovimientosInventarioFisico)this.ctrlAP.Entidad).EmpresaClave = ((MovimientosInventarioFisico)this.ctrlAP.Entidad).Empresa.Clave;
                                                        if (((MovimientosInventarioFisico)this.ctrlAP.Entidad).SucursalClave == 0 && ((MovimientosInventarioFisico)this.ctrlAP.Entidad).Sucursal != null && ((MovimientosInventarioFisico)this.ctrlAP.Entidad).Sucursal.Clave > 0)
                                                            ((MovimientosInventarioFisico)this.ctrlAP.Entidad).SucursalClave = ((MovimientosInventarioFisico)this.ctrlAP.Entidad).Sucursal.Clave;
                                                        if (((MovimientosInventarioFisico)this.ctrlAP.Entidad).CuentaInventarioClave == 0 && ((MovimientosInventarioFisico)this.ctrlAP.Entidad).CuentaInventario != null && ((MovimientosInventarioFisico)this.ctrlAP.Entidad).CuentaInventario.Clave > 0)
                                                            ((MovimientosInventarioFisico)this.ctrlAP.Entidad).CuentaInventarioClave = ((MovimientosInventarioFisico)this.ctrlAP.Entidad).CuentaInventario.Clave;

                                                        // _modificaRegistros is cleared before the request
                                                        // so the server round trip is not counted as a user
                                                        // edit.
                                                        this._modificaRegistros = false;
                                                        this.busy_CapturadeInventarioFisico.IsBusy = true;
                                                        // Identifies the adjustment documents to remove by
                                                        // company, branch, application date, fixed series
                                                        // "AIF", the capture's Folio and its inventory
                                                        // account. The date is sent as an eight-digit
                                                        // year-month-day string, and esGlobal is always
                                                        // false from this screen.
                                                        AjaxRequest AQ = new AjaxRequest
                                                        {
                                                            Uri = "Inventarios/AnularAplicaciondeInventarioFisico",
                                                            Params = new Dictionary<string, object>
							                                {
								                                { "empresa", ((MovimientosInventarioFisico)this.ctrlAP.Entidad).EmpresaClave },
                                                                { "sucursal", ((MovimientosInventarioFisico)this.ctrlAP.Entidad).SucursalClave },
                                                                { "fecha", ((MovimientosInventarioFisico)this.ctrlAP.Entidad).FechaAplicado.Value.ToString("yyyyMMdd") },
							                                    { "serie", "AIF" },
							                                    { "folio", ((MovimientosInventarioFisico)this.ctrlAP.Entidad).Folio },
                                                                { "esGlobal", false },
                                                                { "cuentaInv", ((MovimientosInventarioFisico)this.ctrlAP.Entidad).CuentaInventarioClave }
							                                },
                                                            AjaxResponse = (s, a) =>
                                                            {
                                                                // The response is treated as plain text, not as a
                                                                // serialized entity as in the other two actions.
                                                                var res = a.Result.ToString();

                                                                // Errors are detected only by the substring "Ocurrio
                                                                // un Error". The message is shown, but the refresh
                                                                // below still runs either way.
                                                                if (res.IndexOf("Ocurrio un Error") > -1)
                                                                    CajaAlerta.Mostrar(res);

                                                                // Instead of using the response, the capture is
                                                                // looked up again by number, so the steps below work
                                                                // from whatever buscarMovimientoPorNumero leaves in
                                                                // ctrlAP.Entidad.
                                                                buscarMovimientoPorNumero();

                                                                // The grid is rebound before CalcularTotales so that
                                                                // totals come from the refreshed detail list.
                                                                this.AsignarDatosaGridDetalle();

                                                                this.CalcularTotales();

                                                                this.PonerFechayHoradeCancelacion();
                                                                this.PonerFechayHoradeAplicado();
                                                                this.EsAplicadoCanceladoAutomatico();

                                                                // Deshabilitar control de Cancelados.
                                                                this.dfFechaCancelado.IsEnabled = false;
                                                                // The button bar returns to its non-editing state,
                                                                // and the New option stays hidden for this capture.
                                                                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                                                this.ctrlAP.OcultarNuevo();
                                                                this.busy_CapturadeInventarioFisico.IsBusy = false;
                                                                MostrarOcultarTextoCancelado((MovimientosInventarioFisico)this.ctrlAP.Entidad);

                                                                // Modificar Texto Aplicado, "Modificacion de Aplicacion de Ajustes de Inventario Fisico"
                                                                MostrarOcultarTextoAplicado((MovimientosInventarioFisico)this.ctrlAP.Entidad);

                                                                // Refreshes the global-application banner on the
                                                                // same entity used by the two calls above.
                                                                MostrarOcultarTextoAplicacionGlobal((MovimientosInventarioFisico)this.ctrlAP.Entidad);

                                                                // Inicializar Variable de Aplicar Ajustes.
                                                                this._aplicandoAjustes = false;

                                                                // When the resulting entity is no longer applied,
                                                                // its Observaciones text is shown to the user as a
                                                                // message.
                                                                if (!((MovimientosInventarioFisico)this.ctrlAP.Entidad).Aplicado)
                                                                    CajaAlerta.Mostrar(((MovimientosInventarioFisico)this.ctrlAP.Entidad).Observaciones);
                                                            }
                                                        };
                                                        AQ.Request();
                                                    }
                                                    else
                                                    {
                                                        // A Yes answer on an unsaved or already unapplied
                                                        // capture sends no request; it only resets the bar,
                                                        // the flag and the busy indicator.
                                                        var barra = PaginaBase.ObtenerBarraBotones();
                                                        barra.ModificarBarra(false);
                                                        this._aplicandoAjustes = false;
                                                        this.busy_CapturadeInventarioFisico.IsBusy = false;
                                                    }
                                                }
                                            });
                    }
                }
            }, true);
        }

        /// <summary>
        /// Aplica los Ajustes de Conteos para que el saldo quede igual.
        /// </summary>
        private void AplicarAjustesMovimientodeInventarioFisico()
        {
            var mi = new ListaMovimientosInventarioFisicoDetalle();
            mi = this.gridDetalleMID.ObtenerListaDatos();

            // The guards run in a fixed order and each one stops at its first failure: grid empty,
            // already applied, never saved, unsaved changes, cancelled, entity detail empty,
            // concepts missing.
            if (mi.Count == 0)
            {
                CajaAlerta.Mostrar("Aón no se ha capturado ningún registro, No hay registros para Aplicar Ajustes.");
                return;
            }

            if (((MovimientosInventarioFisico)this.ctrlAP.Entidad).Aplicado)
            {
                CajaAlerta.Mostrar("Esta Captura Esta APLICADA, no se puede Aplicar Ajustes de nuevo.");
                // Refreshes the applied/cancelled locking so the page matches the applied state
                // the user tried to change.
                this.EsAplicadoCanceladoAutomatico();
                return;
            }

            // Applying needs a server Id, so a record that has never been saved is rejected before
            // the pending-changes check.
            if (this.PaginaBase.EsNuevoRegistro)
            {
                CajaAlerta.Mostrar("Au no se ha guardado esta captura, primero debe guardarla y despues Aplicar Ajustes.");
                return;
            }

            var barra = this.PaginaBase.ObtenerBarraBotones();
            // EsModoGuardar reports pending edits. The server works from stored data, so unsaved
            // grid changes would be left out of the adjustment.
            if (barra.EsModoGuardar())
            {
                CajaAlerta.Mostrar("Hay cambios pendientes por guardar, primero debe guardar los cambios y despues Aplicar Ajustes.");
                return;
            }

            // Any FechaCancelado value, whatever its date, marks the capture as cancelled and
            // blocks applying.
            if (((MovimientosInventarioFisico)this.ctrlAP.Entidad).FechaCancelado != null)
            {
                CajaAlerta.Mostrar("Esta Captura Esta CANCELADA, no se puede Aplicar Ajustes.");
                return;
            }

            // This checks the entity's own detail collection, separately from the grid list
            // checked above.
            if (((MovimientosInventarioFisico)this.ctrlAP.Entidad).MovimientosInventarioFisicoDetalle.Count == 0)
            {
                CajaAlerta.Mostrar("No hay registros capturados en esta Captura, no se puede Aplicar Ajustes.");
                return;
            }

            // Both concepts are required, because differences can produce both entries and exits.
            // After the alert is accepted, focus moves to the entries combo.
            if (this.cboConceptoESEntradas.SelectedId == 0 || this.cboConceptoESSalidas.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe seleccionar los conceptos para Entrada/Salida por Ajuste.", onAceptar: (es, se) =>
                {
                    this.cboConceptoESEntradas.Foco(0);
                });
                return;
            }

            // While _aplicandoAjustes is true, a repeat click opens no second confirmation and
            // sends no duplicate request.
            if (!_aplicandoAjustes)
            {
                CajaAlerta.Mostrar("Se aplicarán los ajustes necesarios para que la existencia en el sistema quede igual\n al conteo del Inventario Físico, en el proceso se generarán entradas y salidas en base a las diferencias registradas.",
                                   VelleLio.Silverlight.Controls.enumTipoAlerta.Pregunta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SiNo, (send, resp) =>
                {
                    if ((VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones)send == VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Si)
                    {
                        _aplicandoAjustes = true;

                        // Id and Aplicado are checked again after confirmation, since the dialog
                        // is asynchronous.
                        if (((MovimientosInventarioFisico)this.ctrlAP.Entidad).Id != 0 && ((MovimientosInventarioFisico)this.ctrlAP.Entidad).Aplicado == false)
                        {
                            this._modificaRegistros = false;
                            this.busy_CapturadeInventarioFisico.IsBusy = true;
                            // The server receives only the capture id and the two concept ids, and
                            // works out the entries and exits itself.
                            AjaxRequest AQ = new AjaxRequest
                            {
                                Uri = "Inventarios/AplicarAjustesMovimientosInventarioFisicoSL",
                                Params = new Dictionary<string, object>
									{
										{ "id", ((MovimientosInventarioFisico)this.ctrlAP.Entidad).Id },
                                        { "idConceptoESEntradas", this.cboConceptoESEntradas.SelectedId },
                                        { "idConceptoESSalidas", this.cboConceptoESSalidas.SelectedId }
									},
                                AjaxResponse = (s, a) =>
                                {
                                    var ml = new SuperADMINISTRADOR.UI.Core.MovimientosInventarioFisico();

                                    // The response is deserialized into a new
                                    // MovimientosInventarioFisico, which replaces the current
                                    // entity.
                                    ml = (SuperADMINISTRADOR.UI.Core.MovimientosInventarioFisico)JsonManager.ConvertJsonToObject
                                        (typeof(SuperADMINISTRADOR.UI.Core.MovimientosInventarioFisico), a.Result);

                                    this.ctrlAP.Entidad = ml;
                                    // DataContext is reassigned because the bindings still point
                                    // at the old object after Entidad is replaced.
                                    this.LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;

                                    this.AsignarDatosaGridDetalle();

                                    this.CalcularTotales();

                                    this.PonerFechayHoradeCancelacion();
                                    this.PonerFechayHoradeAplicado();
                                    this.EsAplicadoCanceladoAutomatico();

                                    // Deshabilitar control de Cancelados.
                                    this.dfFechaCancelado.IsEnabled = false;
                                    // The bar goes back to view mode and New stays hidden, as in
                                    // the annul response.
                                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                    this.ctrlAP.OcultarNuevo();
                                    this.busy_CapturadeInventarioFisico.IsBusy = false;
                                    MostrarOcultarTextoCancelado((MovimientosInventarioFisico)this.ctrlAP.Entidad);

                                    //Mostrar, Ocultar, el Texto "Aplicada", Solo habilitar boton de Anular Aplicacion al Administrador.
                                    MostrarOcultarTextoAplicado((MovimientosInventarioFisico)this.ctrlAP.Entidad);
                                    // After the entity is replaced, each banner and the annul
                                    // button are re-evaluated against the new Aplicado and
                                    // EsAutomaticoGlobal values.
                                    MostrarOcultarTextoAplicacionGlobal((MovimientosInventarioFisico)this.ctrlAP.Entidad);

                                    // Inicializar Variable de Aplicar Ajustes.
                                    this._aplicandoAjustes = false;

                                    // If the server returns the capture still unapplied, its
                                    // Observaciones text is shown as the message.
                                    if (!((MovimientosInventarioFisico)this.ctrlAP.Entidad).Aplicado)
                                        CajaAlerta.Mostrar(((MovimientosInventarioFisico)this.ctrlAP.Entidad).Observaciones);
                                }
                            };
                            AQ.Request();
                        }
                        else
                        {
                            // A Yes answer on an unsaved or already applied capture only resets
                            // the bar, the flag and the busy state.
                            var barraBotones = PaginaBase.ObtenerBarraBotones();
                            barraBotones.ModificarBarra(false);
                            this._aplicandoAjustes = false;
                            this.busy_CapturadeInventarioFisico.IsBusy = false;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Asks the server to fetch current stock for each product again and recompute the
        /// differences against the counted quantities. Pending edits must be saved first, for the
        /// same reason as when applying.
        /// </summary>
        private void CalcularDiferenciasEnMovimientodeInventarioFisico()
        {
            var barra = this.PaginaBase.ObtenerBarraBotones();
            if (barra.EsModoGuardar())
            {
                CajaAlerta.Mostrar("Hay cambios pendientes por guardar, primero debe guardar los cambios y despues Recalcular diferencias.");
                return;
            }

            // _recalculandoDiferencias blocks a second confirmation or request while one is in
            // progress.
            if (!_recalculandoDiferencias)
            {
                CajaAlerta.Mostrar("Se obtendrá de nuevo la existencia actualizada de cada producto y se calculará la diferencias, si ya había impreso/autorizado el reporte de las diferencias, debera imprimirlo de nuevo.",
                                   VelleLio.Silverlight.Controls.enumTipoAlerta.Pregunta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SiNo, (send, resp) =>
                {
                    if ((VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones)send == VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Si)
                    {
                        _recalculandoDiferencias = true;

                        // Only saved, unapplied captures are recalculated, since an applied
                        // capture already has its adjustments posted.
                        if (((MovimientosInventarioFisico)this.ctrlAP.Entidad).Id != 0 && ((MovimientosInventarioFisico)this.ctrlAP.Entidad).Aplicado == false)
                        {
                            this._modificaRegistros = false;
                            this.busy_CapturadeInventarioFisico.IsBusy = true;
                            AjaxRequest AQ = new AjaxRequest
                            {
                                Uri = "Inventarios/CalcularDiferenciasEnMovimientodeInventarioFisico",
                                Params = new Dictionary<string, object>
									{
										{ "id", ((MovimientosInventarioFisico)this.ctrlAP.Entidad).Id }
									},
                                AjaxResponse = (s, a) =>
                                {
                                    var ml = new SuperADMINISTRADOR.UI.Core.MovimientosInventarioFisico();

                                    // As when applying, the returned JSON becomes the new entity,
                                    // and DataContext is rebound on the next lines.
                                    ml = (SuperADMINISTRADOR.UI.Core.MovimientosInventarioFisico)JsonManager.ConvertJsonToObject
                                        (typeof(SuperADMINISTRADOR.UI.Core.MovimientosInventarioFisico), a.Result);

                                    this.ctrlAP.Entidad = ml;
                                    this.LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;

                                    // Grid, totals and stamps are refreshed from the recalculated
                                    // entity, in the same order as in the apply response.
                                    this.AsignarDatosaGridDetalle();

                                    this.CalcularTotales();

                                    this.PonerFechayHoradeCancelacion();
                                    this.PonerFechayHoradeAplicado();
                                    this.EsAplicadoCanceladoAutomatico();

                                    (PaginaBase.ObtenerBarraBotones()).ModificarBarra(false);
                                    this.ctrlAP.OcultarNuevo();
                                    this.busy_CapturadeInventarioFisico.IsBusy = false;
                                    MostrarOcultarTextoCancelado((MovimientosInventarioFisico)this.ctrlAP.Entidad);

                                    //Mostrar, Ocultar, el Texto "Aplicada", Solo habilitar boton de Anular Aplicacion al Administrador.
                                    MostrarOcultarTextoAplicado((MovimientosInventarioFisico)this.ctrlAP.Entidad);

                                    // The flag is cleared only in this handler or in the else
                                    // branch, so a response that never arrives leaves further
                                    // recalculations blocked.
                                    this._recalculandoDiferencias = false;
                                    // Records the local time of the last successful recalculation.
                                    this._ultimoRecalculoDiferencias = DateTime.Now;
                                }
                            };
                            AQ.Request();
                        }
                        else
                        {
                            PaginaBase.ObtenerBarraBotones();
                            // No request is sent on this path; only the flag and the busy
                            // indicator are reset.
                            this._recalculandoDiferencias = false;
                            this.busy_CapturadeInventarioFisico.IsBusy = false;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Clears the observations and both concept selections. ModificaRegistro is then reset so
        /// these programmatic changes do not leave the bar marked as modified.
        /// </summary>
        private void LimpiarCombosConceptos()
        {
            this.txtObservaciones.Text = string.Empty;
            this.cboConceptoESEntradas.SelectedId = 0;
            this.cboConceptoESSalidas.SelectedId = 0;
            PaginaBase.ObtenerBarraBotones().ModificaRegistro = false;
        }

        /// <summary>
        /// Binds the grid directly to the entity's detail list, so each caller must run this after
        /// any change to ctrlAP.Entidad.
        /// </summary>
        private void AsignarDatosaGridDetalle()
        {
            ListaMovimientosInventarioFisicoDetalle Valor = ((MovimientosInventarioFisico)this.ctrlAP.Entidad).MovimientosInventarioFisicoDetalle;
            this.gridDetalleMID.FuenteDatos = Valor;
        }
        #endregion
    }
}
