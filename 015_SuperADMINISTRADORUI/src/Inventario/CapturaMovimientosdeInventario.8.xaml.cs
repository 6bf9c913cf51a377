/*
 * Partial page code for capturing inventory movements: it saves, cancels, recovers and deletes a
 * MovimientoInventario held in ctrlAP.Entidad by sending AJAX requests to the Inventarios
 * endpoints. Each server reply arrives as a ServerResult whose message holds the entity's JSON,
 * which is turned back into a MovimientoInventario and rebound to LayoutRoot_Fuente. The _saving
 * flag guards against starting a second save, cancel or delete while one is running, and it is
 * released in the response handlers. Deletion first goes through an authorization popup that
 * stores the authorizing user's id and passwords in fields that EliminarMovimiento later reads. An
 * unsaved capture kept in isolated storage can be restored on request and is deleted after a
 * successful save.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.ToolBar;
using VelleLio.Silverlight.Controls.MonthPicker;
using SuperADMINISTRADOR.UI.Compras;
using SuperADMINISTRADOR.UI.Clases;
using SuperADMINISTRADOR.UI.Core;
using System.Net.NetworkInformation;
using SuperADMINISTRADOR.UI.Home;
using Divelements.SandGrid;
using System.Windows.Controls.Data;
using System.Net.Sockets;
using SuperADMINISTRADOR.UI.Pagos;
using SuperADMINISTRADOR.UI.Almacen;
using SuperADMINISTRADOR.UI.Tesoreria;


namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturaMovimientosdeInventario : PaginaBase
    {
        /// <summary>
        /// Procedimiento que Realiza el Guardado e inclusion de los Datos en la Entidad del Movimiento de Inventario
        /// </summary>
        private void GuardarMovimientodeInventario()
        {

            // The toolbar, detail grid and observations box are locked before the date check, so
            // the user cannot edit while the save is being decided.
            PaginaBase.ObtenerBarraBotones().IsEnabled = false;
            gridDetalleMID.IsEnabled = false;
            txtObservaciones.EsSoloLectura = true;



            // When a save is already running, nothing is sent; the method only re-enables the grid
            // at its end.
            if (!_saving)
            {
                // The callback's sender is a bool that says whether the movement date is allowed
                // for the selected company; the rest of the save runs inside this callback.
                Principal.ValidarFechaMinimaProcesoxEmpresa(((MovimientoInventario)ctrlAP.Entidad).Fecha, cboEmpresa.SelectedId, delegate(object vfs, EventArgs vfa)
                {
                    if ((bool)vfs == false)// Si es falso entonces quiere decir que no se podra acceder a la ventana
                    {
                        // Rejected date: the page is found by walking up from txtNumero and its
                        // toolbar is returned to edit mode; _saving is still false, so the user
                        // can fix the date and save again.
                        PaginaBase paginaActual = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtNumero, "");
                        VelleLio.Silverlight.Controls.BarraBotones barra = paginaActual.ObtenerBarraBotones();
                        barra.ModificarBarra(true);
                        return;
                    }

                    // Set only after the date passes, so a rejected date never leaves the page
                    // marked as saving.
                    _saving = true;

                    #region Crear Nuevo MovimientodeInventario
                    // && binds tighter than ||, so new records (Id 0) are always sent, while
                    // existing ones are sent only when _modificaRegistros is set; for example Id
                    // 15 with _modificaRegistros false takes the else branch and sends nothing.
                    if (((MovimientoInventario)ctrlAP.Entidad).Id == 0 || ((MovimientoInventario)ctrlAP.Entidad).Id != 0 && _modificaRegistros)
                    {
                        // Reset at once, so saving the same existing record again needs the flag
                        // to be set again.
                        _modificaRegistros = false;
                        string sDetalle = obtenerCadenaDetalle();
                        string sHora = "";
                        if (txtHora.Hora != null)
                            sHora = txtHora.Text;

                        // The busy indicator is cleared in both the success and the failure paths
                        // of the response handler.
                        busy_movimientoInventario.IsBusy = true;

                        AjaxRequest rqModGuard = new AjaxRequest();
                        rqModGuard.Uri = "Inventarios/SaveMovimientoInventarioSL";
                        // Dates travel as yyyy-MM-dd, double quotes in the observations are
                        // swapped for the _comilla_ token (the success path swaps them back), and
                        // a missing accounting branch is sent as id 0.
                        rqModGuard.Params = new Dictionary<string, object>()
                        {
                            { "id", ((MovimientoInventario)ctrlAP.Entidad).Id },
                            { "idEmpresa", cboEmpresa.SelectedId },
                            { "idSucursal", cboSucursal.SelectedId },
                            { "idTipoPoliza", cboTipoPoliza.SelectedId },
                            { "polizaNumero", int.Parse(txtNumero.Text) },
                            { "fecha", dfFecha.Fecha.Value.ToString("yyyy-MM-dd") },
                            { "hora", sHora },
                            { "observaciones", txtObservaciones.Text.Replace("\"", "_comilla_") },
                            { "detalleMovimientoInventario", sDetalle },
                            //Grabar Movimiento de Inventario por el Modulo
                            { "TipoMovimientoManual", true },
                            { "idSucursalContable", ((MovimientoInventario)ctrlAP.Entidad).SucursalContable != null ? ((MovimientoInventario)ctrlAP.Entidad).SucursalContable.Id : 0 },
                            { "idMoneda", cboMoneda.SelectedId },
                            { "tipodeCambio", txtTipoCambio.Text }
                        };

                        // On success the server's message holds the saved movement's JSON; on
                        // failure it holds the error text.
                        rqModGuard.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            MovimientoInventario movInvResult = new MovimientoInventario();
                            ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (res.success == true)
                            {
                                // The escaping turns each backslash into two and rewrites dates
                                // such as /Date(1234)/ as \/Date(1234)\/, the form the JSON reader
                                // takes as a DateTime.
                                movInvResult = (MovimientoInventario)JsonManager.ConvertJsonToObject(typeof(MovimientoInventario), res.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/"));
                                movInvResult.Observaciones = movInvResult.Observaciones.Replace("_comilla_", "\"");
                                // The saved movement replaces the edited one, so the screen shows
                                // the Id and Clave assigned by the server.
                                ctrlAP.Entidad = movInvResult;
                                //Guardar regreso id para nueva modificacion
                                if (((MovimientoInventario)ctrlAP.Entidad).Id != 0)
                                {
                                    // IdAnterior keeps the id of the record just saved, so later
                                    // edits and navigation refer to it.
                                    ctrlAP.IdAnterior = ((MovimientoInventario)ctrlAP.Entidad).Id;
                                }

                                LayoutRoot_Fuente.DataContext = (MovimientoInventario)ctrlAP.Entidad;
                                PonerlaHoraMovimiento();
                                MonedaTipodeCambioOcultarVisualizar(true);

                                PaginaBase paginaActual = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtNumero, "");

                                //Poner Fecha y Hora de Cancelacion
                                PonerFechayHoradeCancelacion();

                                VelleLio.Silverlight.Controls.BarraBotones barra = paginaActual.ObtenerBarraBotones();
                                lblEditar.Habilitar = false;
                                barra.ModificarBarra(false);
                                ctrlAP.OcultarNuevo();

                                // These flags mark pending key, date/time and policy-type changes;
                                // clearing them stops the leave handlers from treating the saved
                                // record as still being edited.
                                _clave = false;//regresa a falso
                                _esFecha = false;//Variable que nos dira si el leave sucedio por un cambio en la fecha o en la hora
                                _seleccionoTipoPoliza = false;

                                // The saved capture no longer needs recovery, so the file read by
                                // CargarUltimaCapturaNoGrabada is deleted.
                                IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);
                                busy_movimientoInventario.IsBusy = false;

                                //Avisa si el movimiento se Cancelo
                                MostrarOcultarTextoCancelado((MovimientoInventario)ctrlAP.Entidad);

                                // Example: with _folioAGrabar 120 and a server Clave of 121, the
                                // user is told folio 121 was used because 120 was taken, and
                                // _folioAGrabar goes back to 0; when they match, _folioAGrabar is
                                // not cleared here.
                                if (!_esSoloModificacion && _folioAGrabar != 0)
                                {
                                    if (_folioAGrabar != ((MovimientoInventario)ctrlAP.Entidad).Clave)
                                    {
                                        String msj = "El Folio con el que se grabó el Movimiento es [ " + ((MovimientoInventario)ctrlAP.Entidad).Clave.ToString() + " ] \nDebido a que el Folio anterior [" + _folioAGrabar.ToString() + "] ya fue utilizado";
                                        CajaAlerta.Mostrar(msj, enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.sinSeleccion, null);
                                        _folioAGrabar = 0;
                                        
                                    }
                                    _esSoloModificacion = false;
                                }

                                if (((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle == null || ((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle.Count == 0)
                                {
                                    ((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle = new ListaMovimientoInventarioDetalle();
                                    ((MovimientoInventario)LayoutRoot_Fuente.DataContext).MovimientosDetalle = (ListaMovimientoInventarioDetalle)gridDetalleMID.ObtenerListaDatos();
                                    // Rows without a user get the current user's id and their
                                    // index as Orden, for example the third row gets Orden 2; rows
                                    // that already have a user keep their Orden.
                                    for (int i = 0; i < ((MovimientoInventario)LayoutRoot_Fuente.DataContext).MovimientosDetalle.Count; i++)
                                    {
                                        if (((MovimientoInventario)LayoutRoot_Fuente.DataContext).MovimientosDetalle[i].Usuario == null)
                                        {
                                            ((MovimientoInventario)LayoutRoot_Fuente.DataContext).MovimientosDetalle[i].Usuario = new UsuarioDTO();
                                            ((MovimientoInventario)LayoutRoot_Fuente.DataContext).MovimientosDetalle[i].Usuario.Id = Principal.DatosConexion.idUsuario;
                                            ((MovimientoInventario)LayoutRoot_Fuente.DataContext).MovimientosDetalle[i].Orden = i;
                                        }
                                    }
                                }

                                // Only after the entity, flags and detail are in place is the page
                                // unlocked and the totals and record count refreshed.
                                _saving = false;
                                _esSoloModificacion = false;

                                gridDetalleMID.IsEnabled = true;
                                PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                                ctrlAP.TotalRegistros();
                                CalcularTotales(true);
                                QuienCapturoMovimiento();//Busca quien elaboro el movimiento
                            }
                            else
                            {
                                // Failed save: the page is unlocked and the server's message is
                                // shown as an error, but the edited entity stays on screen so the
                                // user can retry.
                                busy_movimientoInventario.IsBusy = false;
                                _saving = false;
                                _esSoloModificacion = false;
                                gridDetalleMID.IsEnabled = true;
                                PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                                CajaAlerta.Mostrar(res.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.sinSeleccion, null);
                            }
                        };

                        rqModGuard.Request();
                    }
                    #endregion
                    else
                    {
                        // An existing record with no pending changes is not sent; the page is just
                        // unlocked and the toolbar left out of edit mode.
                        VelleLio.Silverlight.Controls.BarraBotones barra = PaginaBase.ObtenerBarraBotones();
                        gridDetalleMID.IsEnabled = true;
                        barra.ModificarBarra(false);
                        _saving = false;
                        busy_movimientoInventario.IsBusy = false;
                    }
                }, true);
                
            }



            // Runs once the validation call has returned, whatever branch its callback takes.
            gridDetalleMID.IsEnabled = true;
        }

        private void CancelarMovimientodeInventario()
        {
            // While another save or cancel is running, the request is ignored without a message.
            if (!_saving)
            {
                // Only saved movements (Id not 0) that have no cancel date can be cancelled; both
                // an unsaved movement and a cancelled one get the cancelled message below.
                if (((MovimientoInventario)ctrlAP.Entidad).Id != 0 && ((MovimientoInventario)ctrlAP.Entidad).FechaCancelado == null)
                {
                    //Cancelar
                    if(!(esHoraValida(this.txtHoraCancelacion.Text)))
                        this.txtHoraCancelacion.Text = this.txtHoraCancelacion.Text;
                    // _saving is cleared again at the end of the success path of the response.
                    _saving = true;
                    AjaxRequest rqModGuard = new AjaxRequest();
                    rqModGuard.Uri = "Inventarios/CancelMovimientoInventarioSL";
                    // The cancel date goes as yyyy-MM-dd and the cancel time as the raw text of
                    // txtHoraCancelacion.
                    rqModGuard.Params = new Dictionary<string, object>()
                    {
                        { "IdMovimientoInventario", ((MovimientoInventario)ctrlAP.Entidad).Id },
                        { "fechaCancelado", this.dfFechaCancelado.Fecha.Value.ToString("yyyy-MM-dd") },
                        { "horaCancelado", this.txtHoraCancelacion.Text }
                    };




                    rqModGuard.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        MovimientoInventario movInvResult = new MovimientoInventario();
                        ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (res.success == true)
                        {
                            // Same escaping as the save response, so /Date(...)/ values parse as
                            // DateTime.
                            MovimientoInventario movInvCancelado = (MovimientoInventario)JsonManager.ConvertJsonToObject(typeof(MovimientoInventario), res.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/"));
                            if (movInvResult != null)
                            {
                                // The cancelled movement replaces the shown one, and the cancel
                                // date, time and banner are refreshed from it.
                                ctrlAP.Entidad = movInvCancelado;
                                LayoutRoot_Fuente.DataContext = (MovimientoInventario)ctrlAP.Entidad;
                                PonerlaHoraMovimiento();
                                PonerFechayHoradeCancelacion();
                                MostrarOcultarTextoCancelado((MovimientoInventario)ctrlAP.Entidad);
                                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                _saving = false;
                            }
                        }
                        else
                        {
                            // The server's rejection is shown as an informative alert; the
                            // movement on screen is left as it was.
                            CajaAlerta.Mostrar(res.message, enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.sinSeleccion, null);
                        }
                    };

                    rqModGuard.Request();
                    //Fin de cancelacion
                }
                else
                {
                    CajaAlerta.Mostrar("No se puede modificar Movimientos de Inventario que estan Cancelados", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.sinSeleccion, delegate(object se, EventArgs ar)
                    {
                        txtNumero.Foco(0);
                    });
                    // The toolbar leaves edit mode, so the cancelled movement cannot be edited
                    // further.
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                }
            }
        }
        /// <summary>
        /// Verifica si la hora persona (hora:min) es valida hora valida:02:32 , 15:18 , 00:20 hora invalida: 30:18 o 3:18
        /// </summary>
        /// <param name="hora">Es de tipo string que recibe una hora, para poder verificar su validez</param>
        /// <returns>Devuelve true si la hora es valida y false si esta no lo es</returns>
        public static bool esHoraValida(string hora)
        {
            // The pattern takes two-digit hours 00 to 23 and minutes 00 to 59: 09:30 matches,
            // 24:00 and 3:18 do not; it has no anchors, so any matching substring counts, and
            // 123:45 passes on its 23:45.
            System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(@"([0-1][0-9]|2[0-3]):[0-5][0-9]");
            System.Text.RegularExpressions.Match match = regEx.Match(hora);
            return match.Success;
        }

        /// <summary>
        /// Muestra u oculta el aviso de movimiento cancelado
        /// </summary>
        private void MostrarOcultarTextoCancelado(MovimientoInventario mi)
        {
            // A cancel date starts the banner animation and no cancel date stops it; callers run
            // this after every change to the shown entity.
            if (mi.FechaCancelado != null)
            {
                txtCancelado.IniciarAnimacion();
                
            }
            else
                txtCancelado.FinalizarAnimacion();
            
        }

        /// <summary>
        /// Carga la ultima captura no grabada
        /// </summary>
        private void CargarUltimaCapturaNoGrabada()
        {
            // The same file that a successful save deletes; when the read returns an empty string,
            // no prompt is shown.
            String ultimaCaptura = IsolatedStorage.LeerArchivo(_nombreArchivoUltimaCaptura);
            MovimientoInventario ultimaCapturaMI = new MovimientoInventario();

            if (ultimaCaptura != "")
            {
                CajaAlerta.Mostrar("Hay una captura previa sin guardar, desea recuperarla?", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.dosBotones, delegate(object a, EventArgs jj)
                {
                    // The answer's text is compared in upper case, so any answer other than SI
                    // deletes the stored capture.
                    if (a.ToString().ToUpper() == "SI")
                    {
                        // The file is read again here rather than reusing ultimaCaptura.
                        ultimaCapturaMI = (MovimientoInventario)JsonManager.ConvertJsonToObject(typeof(MovimientoInventario), IsolatedStorage.LeerArchivo(_nombreArchivoUltimaCaptura));

                        ctrlAP.MostrarNuevo();
                        ctrlAP.Entidad = (MovimientoInventario)new MovimientoInventario();
                        // The recovered capture replaces the blank entity made for the new-record
                        // mode just opened.
                        ctrlAP.Entidad = ultimaCapturaMI;
                        LayoutRoot_Fuente.DataContext = (MovimientoInventario)ctrlAP.Entidad;
                        ((MovimientoInventario)ctrlAP.Entidad).FechaCancelado = null;
                        AsignarDatosaGridDetalle();

                        // The toolbar goes into edit mode because the recovered capture has not
                        // been saved yet.
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                        CalcularTotales(false);
                        
                        //Poner Fecha y Hora de Cancelacion
                        PonerFechayHoradeCancelacion();

                        //Avisa si el movimiento se Cancelo
                        MostrarOcultarTextoCancelado((MovimientoInventario)ctrlAP.Entidad);
                        //Bloqueo en caso de que se utilice la captura de la ultima guardada
                        MonedaTipodeCambioOcultarVisualizar(false);
                    }
                    else
                    {
                        IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);
                    }
                });
            }
        }

        /// <summary>
        /// Asigna el detalle de la entidad de movimiento al ctrlgrid detalle
        /// </summary>
        private void AsignarDatosaGridDetalle()
        {
            // The grid is bound to the entity's own detail list, so grid edits change the entity's
            // rows directly.
            ListaMovimientoInventarioDetalle lstmi = ((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle;
            gridDetalleMID.FuenteDatos = lstmi;
            CambiarSerieFolioaReferencia();
        }


        private void AbrirVetanaAutorizacion(bool enviarFocoUsuarioElabora, EventHandler callback = null)
        {
            MovimientoInventario movinvActual = new MovimientoInventario();


            movinvActual = (MovimientoInventario)ctrlAP.Entidad;

            // The first detail row's user is taken as the user who drafted the movement, for the
            // comparison made when the popup closes.
            UsuarioDTO ElaboraUs = ((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle[0].Usuario;

            // The passwords already entered are passed in so the popup can reuse them, together
            // with the current user's id.
            Ventas.PopupComprobanteAutorizacion popAutorizacion = new Ventas.PopupComprobanteAutorizacion((MovimientoInventario)ctrlAP.Entidad, enviarFocoUsuarioElabora, _contrasenaUsuarioElabora, _contrasenaUsuarioAutoriza, false, "", Principal._datosConexion.idUsuario, false);
            popAutorizacion.CerrarAutorizacion += delegate(object s, EventArgs a)
            {
                // Missing users count as id 0; for example a deleting user 7 against a drafting
                // user 3 puts the toolbar back into edit mode.
                int idUsuarioQuienElimina = movinvActual.UsuarioElimina != null ? movinvActual.UsuarioElimina.Id : 0;
                int idUsuarioOriginal = ElaboraUs != null ? ElaboraUs.Id : 0;

                if (idUsuarioQuienElimina != idUsuarioOriginal)
                {
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                }
                // The popup's sender is an array: [0] the entity, [1] the drafting user's
                // password, [2] the authorizing user's password, [3] whether deletion was
                // authorized.
                LayoutRoot_Fuente.DataContext = ((object[])s)[0]; //Entidad
                // EliminarMovimiento reads this field when it confirms the deletion.
                idUsuarioAutorizaElimina = idUsuarioQuienElimina;
                _contrasenaUsuarioElabora = ((object[])s)[1].ToString();
                _contrasenaUsuarioAutoriza = ((object[])s)[2].ToString();

                //Indica si se autorizo la eliminacion para que abra la caja de pregunta de eliminacion
                if ((bool)((object[])s)[3] && callback != null)
                {
                    // The callback runs only when deletion was authorized, which lets the caller
                    // go on to the delete prompt.
                    callback(this, new EventArgs());
                }
            };
            popAutorizacion.Show();


        }

        /// <summary>
        /// Verifica si se puede eliminar un movimiento antes de borrarlo.
        /// </summary>
        private void VerificarEliminarMovimiento()
        {
            MovimientoInventario movInvActual = new MovimientoInventario();
            movInvActual = (MovimientoInventario)ctrlAP.Entidad;
            // Unsaved movements (Id 0 or lower) or no entity at all end here without any message.
            if (movInvActual != null && movInvActual.Id > 0)
            {
                // The authorizing user's id and password are captured now, so the prompt acts on
                // the values present when it opened; both branches below show the same prompt and
                // act the same.
                int idUsuarioAutoriza = movInvActual.UsuarioElimina != null ? movInvActual.UsuarioElimina.Id : 0;
                string usuarioContrasena = _contrasenaUsuarioAutoriza;
                if (movInvActual.FechaCancelado == null)
                {
                    CajaAlerta.Mostrar("¿Esta seguro de eliminar el registro?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.dosBotones, delegate(object s, EventArgs a)
                    {
                        // Any button other than Aceptar just returns focus to the number box.
                        if (((VelleLio.Silverlight.Controls.enumTipoBotonAlerta)s).Equals(VelleLio.Silverlight.Controls.enumTipoBotonAlerta.Aceptar))
                            EliminarMovimiento(idUsuarioAutoriza, usuarioContrasena);
                        else
                            txtNumero.Foco(0);
                    });
                }
                else
                {
                    CajaAlerta.Mostrar("¿Esta seguro de eliminar el registro?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.dosBotones, delegate(object s, EventArgs a)
                    {
                        if (((VelleLio.Silverlight.Controls.enumTipoBotonAlerta)s).Equals(VelleLio.Silverlight.Controls.enumTipoBotonAlerta.Aceptar))
                            EliminarMovimiento(idUsuarioAutoriza, usuarioContrasena);
                        else
                            txtNumero.Foco(0);
                    });
                }
            }
        }
        /// <summary>
        /// Proceso para eliminar el movimiento
        /// </summary>
        /// <param name="idUsuarioAutoriza">El id del usuario que eliminara el movimiento</param>
        /// <param name="usuarioContrasena">La contraseña del usuario que eliminara el movimiento</param>
        private void EliminarMovimiento(int idUsuarioAutoriza, string usuarioContrasena)
        {
            //Validacion de Movimiento esta Cancelado
            if (((MovimientoInventario)ctrlAP.Entidad).FechaCancelado == null)
            {

                // Its result is not kept.
                if (_contrasenaUsuarioAutoriza != "")
                {
                    MD5.GetMd5String(_contrasenaUsuarioAutoriza);
                }

                // While a save is running, the deletion request is ignored.
                if (!_saving)
                {
                    if (((MovimientoInventario)ctrlAP.Entidad).Id != 0)
                    {
                        // The three-button prompt warns about the Kardex; only the Aceptar answer
                        // runs the deletion.
                        CajaAlerta.Mostrar("Se eliminará el Movimiento de Inventario actual,se recomienda imprimirlo antes de proceder y despues de eliminarlo, deberá verificar el Kardex de los productos incluidos y determinar si es necesaria una Regeneración de Kardex", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.tresBotones
                        , delegate(object s, EventArgs a)
                        {
                            if (s.ToString() == "Aceptar")
                            {
                                // It passes idUsuarioAutorizaElimina, the id stored when the
                                // authorization popup closed, together with the captured password.
                                ProcesodeEliminarMovimiento(idUsuarioAutorizaElimina, usuarioContrasena);

                            }
                        });
                    }
                    else
                    {
                        // An unsaved movement cannot be deleted; the toolbar leaves edit mode and
                        // _saving is cleared.
                        CajaAlerta.Mostrar("El movimiento actual no se a guardado, no se puede eliminar", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.sinSeleccion, delegate(object se, EventArgs ar) { txtNumero.Foco(0); });
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        _saving = false;
                    }
                }
            }
            else
            {
                // A cancelled movement cannot be deleted; the page returns to view mode in the
                // same way as for an unsaved one.
                CajaAlerta.Mostrar("El movimiento actual esta CANCELADO, no se puede eliminar", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.sinSeleccion, delegate(object se, EventArgs ar) { txtNumero.Foco(0); });
                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                _saving = false;
            }
        }


    }
}
