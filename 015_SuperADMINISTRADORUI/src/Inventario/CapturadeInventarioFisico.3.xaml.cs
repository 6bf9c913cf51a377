/*
 * Handles the save, cancel and delete flows of the physical-inventory capture page, plus the
 * authorization popup and some focus-driven lookups, as one part of the CapturadeInventarioFisico
 * partial class. InicializarAP wires the persistence controller ctrlAP, the detail grid and the
 * header controls to the handlers here. Before ctrlAP saves, ctrlAP_AntesGrabarEntidad checks the
 * record's Id, cancel date and applied-date field to decide whether to save, cancel or refuse and
 * revert. Deletion runs from VerificarEliminarMovimiento to EliminarMovimiento to
 * ProcesodeEliminarMovimiento, which posts to the server and, on failure, reopens the
 * authorization popup and retries. Shared fields such as _saving, _eliminando, _esLostFocus,
 * idUsuarioAutorizaElimina and the two stored passwords carry state between these steps and their
 * callbacks.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Ventas;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturadeInventarioFisico : PaginaBase
    {
        #region Eventos AP

        /// <summary>
        /// Runs before ctrlAP saves, through the subscription made in InicializarAP. A new record
        /// (Id 0) skips every later block, because each of them needs Id != 0. An existing record
        /// goes through three separate checks in turn: save when it is neither cancelled nor
        /// applied, cancel when a cancel date has been typed, and refuse when it is already
        /// cancelled.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            MovimientosInventarioFisico movimientoinventario = (MovimientosInventarioFisico)ctrlAP.Entidad;

            // A new capture always starts unapplied, and it is saved only when the grid holds at
            // least one row.
            if (movimientoinventario.Id == 0)
            {
                ListaMovimientosInventarioFisicoDetalle detallesave = new ListaMovimientosInventarioFisicoDetalle();
                movimientoinventario.Aplicado = false;
                movimientoinventario.FechaAplicado = null;
                movimientoinventario.HoraAplicado = null;
                // The grid's row list replaces the empty list created above, and only its Count is
                // used.
                detallesave = gridDetalleMID.ObtenerListaDatos();

                if (detallesave.Count > 0)
                {
                    // int.Parse throws if txtNumero is not a whole number. The folio is stored in
                    // _folioAGrabar before the save call.
                    _folioAGrabar = int.Parse(txtNumero.Text);
                    GuardarMovimientodeInventarioFisico();
                }
                else
                {
                    string mensaje = "No se puede Grabar Movimientos de Inventario Físico, sin registros en el detalle";
                    // The alert callback reverts the edit. The toolbar leaves edit mode, ctrlAP
                    // undoes the entity, the cancel and applied date/time fields are refreshed,
                    // and focus returns to the number box.
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate
                    {
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        ctrlAP.LanzarEventoDeshacer(ctrlAP.Entidad);
                        PonerFechayHoradeCancelacion();
                        PonerFechayHoradeAplicado();
                        EsAplicadoCanceladoAutomatico();
                        txtNumero.Foco();
                    });
                }
            }
            if (movimientoinventario.Id != 0)
            {
                // A record may be saved only while the entity has no FechaCancelado and the
                // applied-date field is blank, and only if it has detail rows.
                if (movimientoinventario.FechaCancelado == null && string.IsNullOrEmpty(dfFechaAplicado.Text))
                {
                    if (movimientoinventario.MovimientosInventarioFisicoDetalle.Count > 0)
                    {
                        // With this restriction on, only a capture dated today can be modified.
                        // Both dates are formatted as yyyyMMdd, so the time of day is ignored, and
                        // a capture from the previous day gives a different string and is
                        // rejected. dfFecha.Fecha.Value throws if no date is set.
                        if (_noPuedeModificarCapturasdeFechasAnteriores)
                        {
                            string fechaSistema = dfFecha.Fecha.Value.ToString("yyyyMMdd");
                            string fechaactual = DateTime.Now.ToString("yyyyMMdd");
                            if (fechaSistema != fechaactual)
                            {
                                string mensaje = "No esta autorizado para Modificar capturas con fecha distinta a la actual, Solo un usuario Supervisor de Inventarios podrá modificarla.";
                                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate
                                {
                                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                    ctrlAP.LanzarEventoDeshacer(ctrlAP.Entidad);
                                    PonerFechayHoradeCancelacion();
                                    PonerFechayHoradeAplicado();
                                    EsAplicadoCanceladoAutomatico();
                                    txtNumero.Foco();
                                });
                            }
                            else
                            {
                                GuardarMovimientodeInventarioFisico();
                            }
                        }
                        else
                        {
                            GuardarMovimientodeInventarioFisico();
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("El Documento no tiene registros.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar);
                    }
                }
            }
            // Cancellation applies when the entity is not yet cancelled but the cancel-date field
            // has been filled in. The return ends the handler whether or not there were rows.
            if (movimientoinventario.Id != 0)
            {
                if (movimientoinventario.FechaCancelado == null && !string.IsNullOrEmpty(dfFechaCancelado.Text))
                {
                    if (movimientoinventario.MovimientosInventarioFisicoDetalle.Count >= 1)
                    {
                        CancelarMovimientodeInventario();
                    }
                    else
                    {
                        CajaAlerta.Mostrar("El Documento no tiene registros.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar);
                    }
                    return;
                }
            }
            // A record that is already cancelled cannot be edited. The alert reverts the edit and
            // refreshes the cancel date/time fields.
            if (movimientoinventario.Id != 0)
            {
                if (movimientoinventario.FechaCancelado != null && !string.IsNullOrEmpty(dfFechaCancelado.Text))
                {
                    CajaAlerta.Mostrar("No se puede modificar Movimientos de Inventario Físico que estan Cancelados.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate
                    {
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        ctrlAP.LanzarEventoDeshacer(ctrlAP.Entidad);
                        PonerFechayHoradeCancelacion();
                        txtNumero.Foco();
                    });
                }
            }
        }

        /// <summary>
        /// Sets _esDesdeCuentaInventario before BuscarNumeroFecha runs, so that call happens with
        /// the flag on.
        /// </summary>
        private void cboCuentaInventario_ElementoSeleccionado(object sender, EventArgs e)
        {
            _esDesdeCuentaInventario = true;
            BuscarNumeroFecha();
        }
        #endregion

        /// <summary>
        /// The configuration popup receives the currently selected company and branch ids.
        /// </summary>
        private void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            var capturaActual = ((MovimientosInventarioFisico)ctrlAP.Entidad);
            PopUpInventariosConfiguracion popinfo = new PopUpInventariosConfiguracion(cboEmpresa.SelectedId, cboSucursal.SelectedId);
            popinfo.Show();
        }

        /// <summary>
        /// Opens the authorization popup for the current entity, passing the stored elaborator and
        /// authorizer passwords and the connected user's id. enviarFocoUsuarioElabora is passed
        /// straight through to the popup. The callback runs only after an authorization that the
        /// popup reports as successful.
        /// </summary>
        private void AbrirVetanaAutorizacion(bool enviarFocoUsuarioElabora, EventHandler callback = null)
        {
            MovimientosInventarioFisico movinvActual = new MovimientosInventarioFisico();
            movinvActual = (MovimientosInventarioFisico)ctrlAP.Entidad;
            // The elaborating user is taken from the first detail row, so this index throws when
            // the detail list is empty.
            var ElaboraUs = movinvActual.MovimientosInventarioFisicoDetalle[0].Usuario;
            var popAutorizacion = new PopupComprobanteAutorizacion(ctrlAP.Entidad, enviarFocoUsuarioElabora, _contrasenaUsuarioElabora, _contrasenaUsuarioAutoriza, false, "", Principal._datosConexion.idUsuario, false);
            // The popup's sender is an object array: [0] is the new data context, [1] the
            // elaborator password, [2] the authorizer password, and [3] a bool that gates the
            // callback. movinvActual is the entity reference taken when the popup opened, and its
            // UsuarioElimina is read when the popup closes.
            popAutorizacion.CerrarAutorizacion += (s, a) =>
            {
                int idUsuarioAutoriza = movinvActual.UsuarioElimina != null ? movinvActual.UsuarioElimina.Id : 0;
                int idUsuarioElabora = ElaboraUs != null ? ElaboraUs.Id : 0;
                // The toolbar enters edit mode only when the authorizing user differs from the
                // first row's user. A missing user on either side counts as id 0, so both missing
                // means no change to the toolbar.
                if (idUsuarioAutoriza != idUsuarioElabora)
                {
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                }
                LayoutRoot_Fuente.DataContext = ((object[])s)[0];
                // Stored in the field so that ProcesodeEliminarMovimiento and its retries use this
                // id.
                idUsuarioAutorizaElimina = idUsuarioAutoriza;
                _contrasenaUsuarioElabora = ((object[])s)[1].ToString();
                _contrasenaUsuarioAutoriza = ((object[])s)[2].ToString();
                if ((bool)((object[])s)[3])
                {
                    callback?.Invoke(this, new EventArgs());
                }
            };
            popAutorizacion.Show();
        }

        /// <summary>
        /// Only saved records (Id &gt; 0) can be deleted. _eliminando blocks a second confirmation
        /// while one is open, and each callback clears it on either answer. The authorizer id and
        /// password are captured before the dialog, so later changes to the fields don't affect
        /// this request.
        /// </summary>
        private void VerificarEliminarMovimiento()
        {
            MovimientosInventarioFisico movimientoInventario = new MovimientosInventarioFisico();
            movimientoInventario = (MovimientosInventarioFisico)ctrlAP.Entidad;
            if (movimientoInventario != null)
            {
                if (movimientoInventario.Id > 0)
                {
                    if (_eliminando) return;
                    _eliminando = true;
                    int idUsuarioAutorizaE = movimientoInventario.UsuarioElimina != null ? movimientoInventario.UsuarioElimina.Id : 0;
                    string contrasenaAutorizaElimina = _contrasenaUsuarioAutoriza;
                    if (movimientoInventario.FechaCancelado == null)
                    {
                        string mensaje = "¿Esta seguro de eliminar el registro?";
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.SiNo, delegate (object s, EventArgs a)
                        {
                            if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                            {
                                EliminarMovimiento(idUsuarioAutorizaE, contrasenaAutorizaElimina);
                            }
                            else
                            {
                                txtNumero.Foco();
                            }
                            _eliminando = false;
                        });
                    }
                    else
                    {
                        string mensaje = "¿Esta seguro de eliminar el registro?";
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.SiNo, delegate (object s, EventArgs a)
                        {
                            if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                            {
                                EliminarMovimiento(idUsuarioAutorizaE, contrasenaAutorizaElimina);
                            }
                            else
                            {
                                txtNumero.Foco();
                            }
                            _eliminando = false;
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Works only while no save or delete is in progress (_saving false). A saved record that
        /// isn't cancelled gets a second confirmation, with a longer warning when it is already
        /// applied. Otherwise the user is told it is cancelled or unsaved, and the toolbar leaves
        /// edit mode.
        /// </summary>
        private void EliminarMovimiento(int idUsuarioAutoriza, string usuarioContrasena)
        {
            if (_contrasenaUsuarioAutoriza != "")
            {
                MD5.GetMd5String(_contrasenaUsuarioAutoriza);
            }
            if (!_saving)
            {
                if (((MovimientosInventarioFisico)ctrlAP.Entidad).Id != 0)
                {
                    if (((MovimientosInventarioFisico)ctrlAP.Entidad).FechaCancelado == null)
                    {
                        string mensaje = "Se eliminará la captura de Inventario Físico.";
                        if (((MovimientosInventarioFisico)ctrlAP.Entidad).Aplicado)
                        {
                            mensaje += "y los Movimientos de Inventario correspondientes,se recomienda imprimirlo antes de proceder y despues de eliminarlo, deberá verificar el Kardex de los productos incluidos y determinar si es necesaria una Regeneración de Kardex.";
                        }

                        // The chosen button is compared by its string name, and only "Aceptar"
                        // starts the deletion. The authorizer id sent is the
                        // idUsuarioAutorizaElimina field, not the idUsuarioAutoriza parameter.
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.AceptarSiNoCancelar, delegate (object s, EventArgs a)
                        {
                            if (s.ToString() == "Aceptar")
                            {
                                ProcesodeEliminarMovimiento(idUsuarioAutorizaElimina, usuarioContrasena);
                            }
                        });
                        return;
                    }
                }
                // Reached when the record is unsaved (Id 0) or already cancelled, since the
                // not-cancelled saved case returned above.
                if (((MovimientosInventarioFisico)ctrlAP.Entidad).FechaCancelado != null)
                {
                    string mensaje = "El movimiento actual esta CANCELADO y no se puede eliminar.";
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate
                    {
                        txtNumero.Foco();
                    });
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    _saving = false;
                }
                else
                {
                    string mensaje = "El movimiento actual no se a guardado, no se puede eliminar.";
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate
                    {
                        txtNumero.Foco();
                    });
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    _saving = false;
                }
            }
        }
        /// <summary>
        /// Sets _saving and the busy indicator, then posts the cancel request with the record id,
        /// the current date (yyyy-MM-dd) and time (HH:mm:ss), the delete flag set to true, and the
        /// authorizer id and password. The reply is parsed as a ServerResult.
        /// </summary>
        private void ProcesodeEliminarMovimiento(int idUsuarioAutoriza, string usuarioContrasena)
        {
            _saving = true;
            busy_CapturadeInventarioFisico.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Inventarios/CancelMovimientosInventarioFisicoSL",
                Params = new Dictionary<string, object>{
                                                        { "IdMovimientosInventarioFisico", ((MovimientosInventarioFisico)ctrlAP.Entidad).Id},
                                                        { "fechaCancelado", DateTime.Now.ToString("yyyy-MM-dd")},
                                                        { "horaCancelado", DateTime.Now.ToString("HH:mm:ss")},
                                                        { "EliminarMovimiento", true},
                                                        { "iUsuarioAutoriza", idUsuarioAutoriza},
                                                        { "strContrasenaUsuarioAutoriza",usuarioContrasena }},
                AjaxResponse = delegate (object ss, UploadStringCompletedEventArgs aa)
                {
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                    var movimiento = new MovimientosInventarioFisico();
                    busy_CapturadeInventarioFisico.IsBusy = false;
                    // On failure the server's message is shown, then authorization is reopened
                    // without focusing the elaborator. After a successful authorization, the
                    // stored authorizer password is MD5-hashed (an empty one stays empty) and this
                    // method calls itself again, so it keeps retrying for as long as the server
                    // refuses and the user keeps authorizing.
                    if (!result.success)
                    {
                        _saving = false;
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate (object syu, EventArgs ayu)
                        {
                            AbrirVetanaAutorizacion(false, delegate (object sss, EventArgs aaa)
                            {
                                var contrasena = "";
                                if (_contrasenaUsuarioAutoriza != "")
                                {
                                    contrasena = MD5.GetMd5String(_contrasenaUsuarioAutoriza);
                                }
                                busy_CapturadeInventarioFisico.IsBusy = true;
                                ProcesodeEliminarMovimiento(idUsuarioAutorizaElimina, contrasena);
                            });
                        });
                    }
                    else
                    {
                        // On success the alert callback reloads the entity by ID 0, rebinds the
                        // page to it, clears _saving and takes the toolbar out of edit mode.
                        busy_CapturadeInventarioFisico.IsBusy = false;
                        CajaAlerta.Mostrar("Captura de Inventario Físico Eliminado correctamente.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate (object sss, EventArgs aaa)
                        {
                            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.PorID, 0, "", busy_CapturadeInventarioFisico, delegate (object u, EventArgs o)
                            {
                                LayoutRoot_Fuente.DataContext = (MovimientosInventarioFisico)ctrlAP.Entidad;
                                _saving = false;
                                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                            });
                        });
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Must run before the page is used, because it binds ctrlAP to the entity and list types,
        /// the busy indicator and the key control. It also subscribes every handler for ctrlAP, the
        /// grid, the date box, the number box and the combos.
        /// </summary>
        private void InicializarAP()//Inicializar administrador de persistencia
        {
            ctrlAP.Busy = busy_CapturadeInventarioFisico;
            ctrlAP.TipoEntidad = typeof(MovimientosInventarioFisico);
            ctrlAP.TipoEntidadLista = typeof(ListaMovimientosInventarioFisico);

            ctrlAP.ControlFoco = "txtNumero";
            // The record key is Folio, typed in txtNumero and scoped by the sub-keys below. The
            // sub-key string uses the format control-or-property,flag with entries separated by
            // "|".
            ctrlAP.PropiedadClave = "Folio";
            ctrlAP.AntesGrabarEntidad += ctrlAP_AntesGrabarEntidad;
            ctrlAP.SubClaves = "cboEmpresa,false|cboSucursal,true|cboCuentaInventario,false|Anio,false";//multiempresa
            ctrlAP.ControlClave = "txtNumero";
            ctrlAP.ResultadoClaveSiguiente += (s, a) => { txtNumero.Foco(); };
            
            ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;

            // The grid edits detail entities and returns them as
            // ListaMovimientosInventarioFisicoDetalle, which is the list ctrlAP_AntesGrabarEntidad
            // counts for new records.
            gridDetalleMID.TipoEntidadCaptura = typeof(MovimientosInventarioFisicoDetalle);
            gridDetalleMID.TipoEntidadCapturaLista = typeof(ListaMovimientosInventarioFisicoDetalle);

            gridDetalleMID.ControlAnterior = txtNumero;
            gridDetalleMID.EditorKeyDown += gridDetalleMID_EditorKeyDown;
            gridDetalleMID.DespuesEliminarRegistro += gridDetalleMID_DespuesEliminarRegistro;
            gridDetalleMID.FinEdicionCelda += gridDetalleMID_FinEdicionCelda;
            gridDetalleMID.InicioEdicion += gridDetalleMID_InicioEdicion;
            gridDetalleMID.GotFocus += gridDetalleMID_GotFocus;
            gridDetalleMID.FinEdicionRenglon += gridDetalleMID_FinEdicionRenglon;
            dfFecha.OnControlAdelante += dfFecha_OnControlAdelante;
            txtNumero.OnControlAdelante += txtNumero_OnControlAdelante;
            txtNumero.LostFocus += txtNumero_LostFocus;
            cboEmpresa.ElementoSeleccionado += cboEmpresa_ElementoSeleccionado;

            cboCuentaInventario.ElementoSeleccionado += cboCuentaInventario_ElementoSeleccionado;
            cboSucursal.ElementoSeleccionado += cboSucursal_ElementoSeleccionado;
        }

        /// <summary>
        /// Changing the branch runs VerificarComparteCatalogos.
        /// </summary>
        private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            VerificarComparteCatalogos();
        }

        /// <summary>
        /// The search by number runs only when the grid gets focus after txtNumero has lost it, and
        /// the flag is then cleared so later grid focus does not search again. If focus goes
        /// elsewhere first, the flag stays set until the grid is focused.
        /// </summary>
        private void gridDetalleMID_GotFocus(object sender, RoutedEventArgs e)
        {
            if (_esLostFocus)
            {
                buscarMovimientoPorNumero();
                _esLostFocus = false;
            }
        }

        /// <summary>
        /// Arms the one-time search that gridDetalleMID_GotFocus performs.
        /// </summary>
        private void txtNumero_LostFocus(object sender, RoutedEventArgs e)
        {
            _esLostFocus = true;
        }
    }
}
