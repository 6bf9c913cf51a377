/*
 * Handles the apply-adjustments workflow for a physical-inventory audit page. It posts the current
 * audit to the server and rebinds the screen to the entity returned. It locks or unlocks editing
 * according to the audit's cancelled, applied and automatic flags, recomputes grid totals, and
 * autosaves an in-progress capture to isolated storage so it can be offered back on load. All
 * methods share `ctrlAP.Entidad` as the current audit, `gridDetalleMID` as the editable detail
 * rows, and the flags `_aplicandoAjustes`, `_modificaRegistros` and `_noPuedeAplicarAjustes`.
 * After any change to the entity, the grid must be rebound before totals are calculated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;


namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class AuditoriasEspecialesParaCertificacion : PaginaBase
    {

        #region Propiedades Aplicar Ajustes


        /// <summary>
        /// Runs the guards in order (no grid rows, already applied, never saved, unsaved toolbar
        /// changes, no detail rows on the entity) and stops at the first that fails with an alert.
        /// Only then does it ask for confirmation and send the apply request.
        /// </summary>
        private void AplicarAjustesMovimientodeInventarioFisicoAuditoria()
        {
            ListaMovimientosInventarioFisicoDetalleAuditoria listaMovimientosInventarioFisicoDetalle = new ListaMovimientosInventarioFisicoDetalleAuditoria();
            listaMovimientosInventarioFisicoDetalle = (ListaMovimientosInventarioFisicoDetalleAuditoria)gridDetalleMID.ObtenerListaDatos();
            if (listaMovimientosInventarioFisicoDetalle.Count == 0)
            {
                CajaAlerta.Mostrar("Au no se ha capturado ningun registro, No hay registros para Aplicar Ajustes.",
                                   enumTipoAlerta.Alerta,
                                   enumTipoSecuenciaBotones.Aceptar);
                return;
            }
            // When the audit is already applied, EsAplicadoCanceladoAutomatico is also called so
            // the grid, observations and apply button end up locked, not just warned about.
            if (((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Aplicado)
            {
                CajaAlerta.Mostrar("Esta auditoria ya Esta APLICADA, no se puede Aplicar Ajustes de nuevo.",
                                   enumTipoAlerta.Alerta,
                                   enumTipoSecuenciaBotones.Aceptar);
                EsAplicadoCanceladoAutomatico();
                return;
            }
            if (PaginaBase.EsNuevoRegistro)
            {
                CajaAlerta.Mostrar("Au no se ha guardado esta captura, primero debe guardarla y despues Aplicar Ajustes.",
                                   enumTipoAlerta.Alerta,
                                   enumTipoSecuenciaBotones.Aceptar);
                return;
            }
            // EsModoGuardar reports pending edits; refusing here means the server only ever
            // applies detail rows that were already saved.
            if (PaginaBase.ObtenerBarraBotones().EsModoGuardar())
            {
                CajaAlerta.Mostrar("Hay cambios pendientes por guardar, primero debe guardar los cambios y despues Aplicar Ajustes.",
                                   enumTipoAlerta.Alerta,
                                   enumTipoSecuenciaBotones.Aceptar);
                return;
            }


            var diasHoraAuditoria = DateTime.Now - ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Fecha;
            var minutosHoraAuditoria = DateTime.Now - ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Hora;
            // Checks the entity's own detail collection, which is separate from the grid list
            // checked at the start of the method.
            if (((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).MovimientosInventarioFisicoDetalle.Count == 0)
            {
                CajaAlerta.Mostrar("No hay registros capturados en esta Captura, no se puede Aplicar Ajustes.",
                                   enumTipoAlerta.Alerta,
                                   enumTipoSecuenciaBotones.Aceptar);
                return;
            }
            // _aplicandoAjustes is set when the user accepts and cleared only after the response
            // handler or the else branch runs, so a second click while a request is pending shows
            // no new dialog.
            if (!_aplicandoAjustes)
            {
                string texto = "Se aplicaran los ajustes necesarios para que la existencia en el sistema quede igual" + "\n"
                             + " al conteo del Inventario Físico, en el proceso se generarán entradas y salidas en base a las diferencias registradas.";
                CajaAlerta.Mostrar(texto, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar_Cancelar, delegate(object send, EventArgs resp)
                {
                    // The alert callback passes the pressed button as the sender, cast back to the
                    // button-sequence enum.
                    if ((enumTipoSecuenciaBotones)send == enumTipoSecuenciaBotones.Aceptar)
                    {
                        _aplicandoAjustes = true;
                        // Id and Aplicado are checked again inside the callback because the entity
                        // could have changed while the dialog was open.
                        if (((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Id != 0 && !((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Aplicado)
                        {
                            _modificaRegistros = false;
                            busy_AuditoriasEspecialesParaCertificacion.IsBusy = true;

                            AjaxRequest rq = new AjaxRequest();
                            rq.Uri = "Inventarios/AplicarAjustesMovimientosInventarioFisicoAuditoriaSL";
                            // The entry and exit concept ids are sent as the fixed values 9 and 21
                            // alongside the audit id.
                            rq.Params = new Dictionary<string, object>
                            { 
                                { "id", ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Id }, 
                                { "idConceptoESEntradas", 9 },
                                { "idConceptoESSalidas", 21 }
                            };
                            // Replaces the current entity with the one deserialized from the
                            // server reply, then rebinds the layout. The entity must be set first,
                            // because AsignarDatosaGridDetalle, CalcularTotales and
                            // EsAplicadoCanceladoAutomatico all read ctrlAP.Entidad or the grid
                            // built from it.
                            rq.AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                            {
                                var entidadGuardada = new MovimientosInventarioFisicoAuditoria();
                                var sl_fn = (MovimientosInventarioFisicoAuditoria)JsonManager.ConvertJsonToObject(typeof(MovimientosInventarioFisicoAuditoria), a.Result);
                                ctrlAP.Entidad = sl_fn;
                                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                var paginaBase = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtNumero, "");
                                AsignarDatosaGridDetalle();
                                CalcularTotales();
                                PonerFechayHoradeAplicado();
                                EsAplicadoCanceladoAutomatico();
                                // Resets the toolbar out of edit mode and hides the new-record
                                // action, since an applied audit is no longer edited from this
                                // page.
                                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                ctrlAP.OcultarNuevo();
                                busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
                                MostrarOcultarTextoCancelado((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad);
                                MostrarOcultarTextoAplicado((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad);
                                MostrarOcultarTextoAplicacionGlobal((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad);
                                // Clearing the flag last allows a later apply attempt only after
                                // the screen has fully refreshed.
                                _aplicandoAjustes = false;
                            };
                            rq.Request();
                        }
                        else
                        {
                            // Reached when the entity has no id or is already applied. The
                            // toolbar, flag and busy indicator are reset without any server call.
                            var barra = PaginaBase.ObtenerBarraBotones();
                            barra.ModificarBarra(false);
                            _aplicandoAjustes = false;
                            busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Clears the observations text and the toolbar's ModificaRegistro flag so the cleared
        /// field is not counted as a pending change.
        /// </summary>
        private void LimpiarCombosConceptos()
        {
            txtObservaciones.Text = string.Empty;
            PaginaBase.ObtenerBarraBotones().ModificaRegistro = false;
        }

        /// <summary>
        /// Binds the current entity's detail collection to the grid. The grid should be rebound
        /// this way whenever ctrlAP.Entidad is replaced.
        /// </summary>
        private void AsignarDatosaGridDetalle()
        {
            var item = (MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad;
            ListaMovimientosInventarioFisicoDetalleAuditoria entidad = item.MovimientosInventarioFisicoDetalle;
            gridDetalleMID.FuenteDatos = entidad;
        }

        /// <summary>
        /// Shows the no-records animation, binds an empty detail list, reinitialises the grid, and
        /// stops the animation through a one-shot 3000 ms timer.
        /// </summary>
        private void NohayRegistrosoFechaErronea()
        {
            txtNohayRegistros.IniciarAnimacion();
            var entidad = new ListaMovimientosInventarioFisicoDetalleAuditoria();
            gridDetalleMID.FuenteDatos = entidad;
            gridDetalleMID.IniciarGrid(true, false, null);
            Tools.TimerUnaSolaVez(3000, delegate(object ss, EventArgs aa)
            {
                txtNohayRegistros.FinalizarAnimacion();
            });
        }

        /// <summary>
        /// Locks editing when the audit has a cancellation date, is applied, or is
        /// EsAutomaticoGlobal. Only the applied case also shows the applied date, starts its
        /// animation and calls NoPuedeAplicarAjustes(true).
        /// </summary>
        private void EsAplicadoCanceladoAutomatico()
        {
            if (((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).FechaCancelado.HasValue || ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Aplicado || ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).EsAutomaticoGlobal)
            {
                gridDetalleMID.EsEdicion = false;
                gridDetalleMID.Habilitar = false;
                _modificaRegistros = false;
                btnAplicarAjustes.IsEnabled = false;
                txtObservaciones.IsEnabled = false;
                if (((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Aplicado)
                {
                    PonerFechayHoradeAplicado();
                    txtAplicada.IniciarAnimacion();
                    NoPuedeAplicarAjustes(true);
                }
                return;
            }
            // Otherwise editing is enabled. The apply button is turned on only when the grid has
            // rows and _noPuedeAplicarAjustes is false; in the other branches it keeps whatever
            // state it had.
            var listaMovimientosInventarioFisicoDetalle = new ListaMovimientosInventarioFisicoDetalleAuditoria();
            listaMovimientosInventarioFisicoDetalle = gridDetalleMID.ObtenerListaDatos();
            // A null list from the grid is treated the same as an empty one: grid and observations
            // are enabled, but _modificaRegistros and the apply button are left untouched.
            if (listaMovimientosInventarioFisicoDetalle != null)
            {
                if (listaMovimientosInventarioFisicoDetalle.Count > 0)
                {
                    gridDetalleMID.EsEdicion = true;
                    gridDetalleMID.Habilitar = true;
                    _modificaRegistros = true;
                    NoPuedeAplicarAjustes(_noPuedeAplicarAjustes);
                    if (!_noPuedeAplicarAjustes)
                    {
                        btnAplicarAjustes.IsEnabled = true;
                    }
                    txtObservaciones.IsEnabled = true;
                    txtNoEditableAutomatico.FinalizarAnimacion();
                }
                else
                {
                    gridDetalleMID.EsEdicion = true;
                    gridDetalleMID.Habilitar = true;
                    txtObservaciones.IsEnabled = true;
                    txtNoEditableAutomatico.FinalizarAnimacion();
                    NoPuedeAplicarAjustes(_noPuedeAplicarAjustes);
                }
            }
            else
            {
                gridDetalleMID.EsEdicion = true;
                gridDetalleMID.Habilitar = true;
                txtObservaciones.IsEnabled = true;
                txtNoEditableAutomatico.FinalizarAnimacion();
                NoPuedeAplicarAjustes(_noPuedeAplicarAjustes);
            }
        }

        /// <summary>
        /// Clears the on-screen totals, then, if the grid has rows, sums ExistenciaSistema,
        /// ConteoFisico, PendienteporSurtir and Diferencia across them and shows the row count.
        /// </summary>
        private void CalcularTotales()
        {
            LimpiarTotalesPantalla();
            if (gridDetalleMID.FuenteDatos != null)
            {
                if (((ListaMovimientosInventarioFisicoDetalleAuditoria)gridDetalleMID.ObtenerListaDatos()).Count > 0)
                {

                    decimal existenciaSistemaTotal = 0.00M;
                    decimal conteoFisicoTotal = 0.00M;
                    decimal diferenciaTotal = 0.00M;
                    decimal pendientePorSurtir = 0.00M;
                    int numeroRegistros = 0;
                    existenciaSistemaTotal = ((ListaMovimientosInventarioFisicoDetalleAuditoria)gridDetalleMID.ObtenerListaDatos()).Sum(p => p.ExistenciaSistema);
                    conteoFisicoTotal = ((ListaMovimientosInventarioFisicoDetalleAuditoria)gridDetalleMID.ObtenerListaDatos()).Sum(p => p.ConteoFisico);
                    pendientePorSurtir = ((ListaMovimientosInventarioFisicoDetalleAuditoria)gridDetalleMID.ObtenerListaDatos()).Sum(p => p.PendienteporSurtir);
                    diferenciaTotal = ((ListaMovimientosInventarioFisicoDetalleAuditoria)gridDetalleMID.ObtenerListaDatos()).Sum(p => p.Diferencia);
                    numeroRegistros = ((ListaMovimientosInventarioFisicoDetalleAuditoria)gridDetalleMID.ObtenerListaDatos()).Count;
                    // With "###,###" a count of 1234 shows as 1,234; amounts use "###,##0.00", so
                    // 1234.5 shows as 1,234.50 and 0 as 0.00. Group and decimal separators follow
                    // the current culture.
                    txtNumRegistros.Text = numeroRegistros.ToString("###,###");
                    txtConteoFisico.Text = conteoFisicoTotal.ToString("###,##0.00");
                    txtExistenciaSistema.Text = existenciaSistemaTotal.ToString("###,##0.00");
                    txtPendientePorSurtir.Text = pendientePorSurtir.ToString("###,##0.00");
                    txtDiferencia.Text = diferenciaTotal.ToString("###,##0.00");
                }
                // Renumbers Orden as 0, 1, 2… in the grid's current order, so three rows get 0, 1
                // and 2 regardless of their previous values.
                int contador = 0;
                foreach (MovimientosInventarioFisicoDetalleAuditoria detalle in ((ListaMovimientosInventarioFisicoDetalleAuditoria)gridDetalleMID.ObtenerListaDatos()))
                {
                    detalle.Orden = contador;
                    contador++;
                }
            }
            // While the toolbar is in save mode and the grid has rows, the bound entity, with the
            // grid list attached, is written as JSON to _nombreArchivoUltimaCaptura. That is the
            // file CargarUltimaCapturaNoGrabada offers to recover.
            if (PaginaBase.ObtenerBarraBotones().EsModoGuardar())
            {
                if (gridDetalleMID.FuenteDatos != null)
                {
                    var listaMovimientosInventarioFisicoDetalle = new ListaMovimientosInventarioFisicoDetalleAuditoria();
                    listaMovimientosInventarioFisicoDetalle = (ListaMovimientosInventarioFisicoDetalleAuditoria)gridDetalleMID.ObtenerListaDatos();
                    if (listaMovimientosInventarioFisicoDetalle.Count > 0)
                    {
                        // Uses LayoutRoot_Fuente.DataContext rather than ctrlAP.Entidad; the other
                        // methods always assign the two together.
                        var item = ((MovimientosInventarioFisicoAuditoria)LayoutRoot_Fuente.DataContext);
                        item.MovimientosInventarioFisicoDetalle = listaMovimientosInventarioFisicoDetalle;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(item), _nombreArchivoUltimaCaptura);
                    }
                }
            }
        }

        /// <summary>
        /// Appends the UTF-8 bytes of the value at the stream's current position. GetBytes does not
        /// include the byte-order mark even though the encoder is built with it enabled.
        /// </summary>
        private static void AddText(System.IO.FileStream fs, string value)
        {
            byte[] info = new System.Text.UTF8Encoding(true).GetBytes(value);
            fs.Write(info, 0, info.Length);
        }
        /// <summary>
        /// If the autosave file holds any text, asks whether to recover it. Yes loads it as the
        /// current audit; No deletes the file, so the question is not asked again.
        /// </summary>
        private void CargarUltimaCapturaNoGrabada()
        {
            string ultimaCaptura;
            {
                {
                    ultimaCaptura = IsolatedStorage.LeerArchivo(_nombreArchivoUltimaCaptura);
                    var ultimaCapturaAIF = new MovimientosInventarioFisicoAuditoria();
                    if (ultimaCaptura != "")
                    {
                        var advertencia = "Hay una captura previa sin guardar, desea recuperarla?";
                        CajaAlerta.Mostrar(advertencia, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Si_No, delegate(object aa, EventArgs jj)
                        {
                            // The pressed button is identified by comparing the sender's text,
                            // upper-cased, with "SI".
                            if (aa.ToString().ToUpper() == "SI")
                            {
                                // The file is read again here rather than reusing ultimaCaptura,
                                // so the content loaded is whatever is stored at the moment the
                                // user answers.
                                ultimaCapturaAIF = (MovimientosInventarioFisicoAuditoria)JsonManager.ConvertJsonToObject(typeof(MovimientosInventarioFisicoAuditoria),
                                                   IsolatedStorage.LeerArchivo(_nombreArchivoUltimaCaptura));
                                // Applied state is cleared on the recovered copy so the guards in
                                // AplicarAjustesMovimientodeInventarioFisicoAuditoria treat it as
                                // not yet applied.
                                ultimaCapturaAIF.Aplicado = false;
                                ultimaCapturaAIF.FechaAplicado = null;
                                ultimaCapturaAIF.HoraAplicado = null;
                                ctrlAP.Entidad = ultimaCapturaAIF;
                                LayoutRoot_Fuente.DataContext = ultimaCapturaAIF;
                                AsignarDatosaGridDetalle();
                                // ModificarBarra(true) puts the toolbar in edit mode, marking the
                                // recovered data as unsaved. This keeps apply blocked until it is
                                // saved and lets CalcularTotales keep autosaving it.
                                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                                PonerFechayHoradeAplicado();
                                MostrarOcultarTextoCancelado(ultimaCapturaAIF);
                                MostrarOcultarTextoAplicado(ultimaCapturaAIF);
                                EsAplicadoCanceladoAutomatico();
                            }
                            else
                            {
                                IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);
                            }

                        }); // CajaAlerta.Mostrar(
                    }

                }
            }
        }
        /// <summary>
        /// Resets _esLostFocus when a new record is being prepared.
        /// </summary>
        private void EsNuevoPredefinir()
        {
            _esLostFocus = false;
        }

        /// <summary>
        /// Enables or disables the grid's editors. Columns 0 and 5 always follow the argument;
        /// column 4 is changed only when neither _ocultarColumnasExiCostoDiferencia nor
        /// _noPuedeAplicarAjustes is set.
        /// </summary>
        private void HabilitarEditores(bool habilitar)
        {
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Habilitar = habilitar;
            if (!_ocultarColumnasExiCostoDiferencia && !_noPuedeAplicarAjustes)
            {
                ((Etiqueta)gridDetalleMID.ObtenerControlColumna(4)).Habilitar = habilitar;
            }
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Habilitar = habilitar;
        } 
        #endregion
    }
}
