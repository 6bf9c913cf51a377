/*
 * Cancels, deletes and recovers post-production movements on the capture page, and also loads user
 * permissions, looks up articles and opens the shift catalog. Each server call is an AjaxRequest
 * whose response lambda parses the reply, either as a ServerResult or as raw text, and then
 * updates ctrlAP.Entidad, the LayoutRoot_Fuente binding, the cancellation labels and the button
 * bar. Cancel and delete both post to Produccion/CancelPostProduccionSL. Delete adds
 * EliminarProduccion=true and the authorizing-user fields, and sends an empty date and time. The
 * shared _saving flag is set before a request goes out, and while it is true
 * CancelarMovimientodeProduccion and EliminarMovimiento do nothing. Deleting passes through
 * VerificarEliminarMovimiento, then EliminarMovimiento, then ProcesodeEliminarMovimiento, with a
 * confirmation dialog at each of the first two steps.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Text.RegularExpressions;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Controls.DataVisualization.Charting;
using Visifire.Charts;

using C1.Silverlight;
using C1.Silverlight.Extended;
using System.Windows.Media.Imaging;

using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.ProduccionServicioReference;
using SuperADMINISTRADOR.UI.ProduccionPTReference;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class CapturadePostProduccion : PaginaBase
    {

        #region metodos

        #region "Catalogos de Turno"
        /// <summary>
        /// Sends a cancellation of the current movement to the server, using the date and time
        /// chosen in cfFechaCancelada, and on success rebinds the page to the cancelled entity that
        /// the server returns.
        /// </summary>
        private void CancelarMovimientodeProduccion()
        {
            // While a cancel or delete request is pending, _saving is true and a repeated call
            // returns without doing anything.
            if (!_saving)
            {
                // Only a saved movement (Id other than 0) that has no FechaCancelada yet can be
                // cancelled. A new capture or an already cancelled one gets the warning in the
                // else branch instead.
                if (((PostProduccion)ctrlAP.Entidad).Id != 0 && ((PostProduccion)ctrlAP.Entidad).FechaCancelada == null)
                {
                    // The flag is set before the request is sent, so a double click cannot post
                    // two cancellations.
                    _saving = true;

                    new AjaxRequest
                    {
                        // This is the same endpoint that ProcesodeEliminarMovimiento uses. Leaving
                        // out EliminarProduccion here is what marks the call as a cancellation
                        // rather than a deletion.
                        Uri = "Produccion/CancelPostProduccionSL",
                        Params = new Dictionary<string, object>
                        {
                            { "IdPostProduccion", ((PostProduccion)ctrlAP.Entidad).Id },
                            { "fechaCancelado",cfFechaCancelada.Fecha.Value.ToString("yyyy-MM-dd") },
                            { "horaCancelado",cfFechaCancelada.Fecha.Value.ToString("HH:mm:ss") }
                        },
                        AjaxResponse = (s, a) =>
                        {
                            PostProduccion lmi = new PostProduccion();
                            // The server replies with a ServerResult. On success its message field
                            // carries the updated PostProduccion serialized as JSON.
                            ServerResult lsrCancelarMovimientodeProduccion = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (lsrCancelarMovimientodeProduccion.success)
                            {
                                // The Replace chain first doubles every backslash and then escapes
                                // the slashes around Date tokens. For example, /Date(123)/ becomes
                                // \/Date(123)\/ before the text is deserialized into a
                                // PostProduccion.
                                PostProduccion lmiEntidad = (PostProduccion)JsonManager.ConvertJsonToObject(typeof(PostProduccion), lsrCancelarMovimientodeProduccion.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/"));

                                if (lmi != null)
                                {
                                    // The entity is replaced before the DataContext is reset, so
                                    // that the bindings and the three display helpers below all
                                    // read the cancelled record.
                                    ctrlAP.Entidad = lmiEntidad;
                                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                    PonerlaHoraMovimiento();
                                    PonerFechayHoradeCancelacion();
                                    MostrarOcultarTextoCancelado((PostProduccion)ctrlAP.Entidad);
                                    // Passing false to ModificarBarra switches the button bar out
                                    // of edit mode after the cancellation.
                                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                    _saving = false;
                                }
                            }
                            else
                            {
                                // When the server refuses, its message is shown as is.
                                CajaAlerta.Mostrar(lsrCancelarMovimientodeProduccion.message, enumTipoAlerta.Info, enumTipoSecuenciaBotones.Aceptar);
                            }
                        }
                    }.Request();
                }
                else
                {
                    // Covers both an unsaved movement (Id 0) and one that already has a
                    // FechaCancelada.
                    String lmi = "No se puede modificar Movimientos de Produccion que estan Cancelados";
                    enumTipoAlerta letipoAlerta = enumTipoAlerta.Info;
                    enumTipoSecuenciaBotones letipoBoton = enumTipoSecuenciaBotones.Aceptar;
                    EventHandler leEvetHandle = (se, ar) =>
                    {
                        // When the alert closes, focus returns to the folio box.
                        txtFolio.Foco();
                    };
                    CajaAlerta.Mostrar(lmi, letipoAlerta, letipoBoton, leEvetHandle);
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                }
            }
        }

        /// <summary>
        /// Returns true when the regex finds two-digit hours 00-23, a colon and minutes 00-59. For
        /// example, 23:59 passes, while 24:00 and 7:30 fail because neither contains a two-digit
        /// hour in range.
        /// </summary>
        public static bool esHoraValida(string hora)
        {
            Regex reg = new Regex("([0-1][0-9]|2[0-3]):[0-5][0-9]");
            Match mat = reg.Match(hora);
            return mat.Success;
        }
        #endregion
        /// <summary>
        /// Metodos a utilizar normalmente 
        /// </summary>
        void MostrarOcultarTextoCancelado(PostProduccion mi)
        {
            // A cancelled movement shows its cancellation timestamp and starts the txtCancelado
            // animation. Otherwise the label is cleared and collapsed, and the animation is
            // stopped.
            if (mi.FechaCancelada != null)
            {
                // The hh specifier is the 12-hour clock, so 14:05 is shown as 02:05.
                lblFechaHoraCancelada.Text = mi.FechaCancelada.Value.ToString("dd/MM/yyyy hh:mm");
                lblFechaHoraCancelada.Visibility = Visibility.Visible;
                txtCancelado.IniciarAnimacion();
            }
            else
            {
                txtCancelado.FinalizarAnimacion();
                lblFechaHoraCancelada.Text = "";
                lblFechaHoraCancelada.Visibility = Visibility.Collapsed;
            }

        }

        /// <summary>
        /// Checks isolated storage for a capture left unsaved and offers to restore it. An empty
        /// file content means there is nothing to recover.
        /// </summary>
        private void CargarUltimaCapturaNoGrabada()
        {
            String lmiIso = IsolatedStorage.LeerArchivo(_nombreArchivoUltimaCaptura);

            PostProduccion ultimaCapturaMI = new PostProduccion();
            if (lmiIso != "")
            {
                String lmi = "Hay una captura previa sin guardar, desea recuperarla?";

                enumTipoAlerta letipoAlerta = enumTipoAlerta.Info;
                enumTipoSecuenciaBotones letipoBoton = enumTipoSecuenciaBotones.SiNo;

                // The alert passes the pressed button as the sender. Its text compared
                // case-insensitively with SI decides between restoring the capture and discarding
                // it.
                EventHandler leEvetHandle = (aa, jj) =>
                {
                    if (aa.ToString().ToUpper() == "SI")
                    {
                        // The file is read again inside the handler rather than reusing lmiIso. On
                        // SI the file is left in place, and only the No path deletes it.
                        ultimaCapturaMI = (PostProduccion)JsonManager.ConvertJsonToObject(typeof(PostProduccion), IsolatedStorage.LeerArchivo(_nombreArchivoUltimaCaptura));
                        // MostrarNuevo puts the control in new-capture mode before the recovered
                        // entity is assigned.
                        ctrlAP.MostrarNuevo();

                        ctrlAP.Entidad = new PostProduccion();
                        ctrlAP.Entidad = ultimaCapturaMI;


                        // FechaCancelada is cleared after binding and before
                        // PonerFechayHoradeCancelacion and MostrarOcultarTextoCancelado run. As a
                        // result, the restored capture is always shown as not cancelled.
                        LayoutRoot_Fuente.DataContext = (PostProduccion)ctrlAP.Entidad;
                        ((PostProduccion)ctrlAP.Entidad).FechaCancelada = null;

                        // Loads the detail grids for the restored entity before the totals are
                        // recalculated.
                        AsignarDatosaGridDetalle();

                        // Passing true to ModificarBarra leaves the bar in edit mode, so the
                        // recovered capture can still be saved.
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                        CalcularTotales(false);
                        PonerFechayHoradeCancelacion();
                        MostrarOcultarTextoCancelado((PostProduccion)ctrlAP.Entidad);
                        return;
                    }

                    // Any answer other than SI deletes the stored capture, so the prompt will not
                    // appear again.
                    IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);
                };

                CajaAlerta.Mostrar(lmi, letipoAlerta, letipoBoton, leEvetHandle);
            }
        }

        /// <summary>
        /// Empty lists are assigned to both grids first, which clears rows from a previous
        /// movement. The finished-product and component detail loaders are then called.
        /// </summary>
        private void AsignarDatosaGridDetalle()
        {
            ListaPostProduccionDetalle ListaPostProduccionDetalleAux = new ListaPostProduccionDetalle();
            ListaPostProduccionComponentesDetalle ListaPostProduccionComponentesDetalleAux = new ListaPostProduccionComponentesDetalle();

            gridProduccion.FuenteDatos = ListaPostProduccionDetalleAux;
            GridMateriasPrimas.FuenteDatos = ListaPostProduccionComponentesDetalleAux;

            ObtenerDetalledeProductoTerminado();
            ObtenerDetalledeComponentes();
        }

        private void AbrirVetanaAutorizacion(bool enviarFocoUsuarioElabora, EventHandler callback = null)
        {
        }


        /// <summary>
        /// First confirmation step for deleting a saved movement. Nothing happens when
        /// ctrlAP.Entidad is null or its Id is 0 or less.
        /// </summary>
        private void VerificarEliminarMovimiento()
        {
            PostProduccion mii = new PostProduccion();
            mii = (PostProduccion)ctrlAP.Entidad;

            if (mii != null)
            {
                if (mii.Id > 0)
                {

                    // The authorizing user is taken from UsuarioCancela when it is set, and is 0
                    // otherwise. The password is captured now from _contrasenaUsuarioAutoriza and
                    // passed along to EliminarMovimiento.
                    int idUsuarioAutoriza = mii.UsuarioCancela != null ? mii.UsuarioCancela.Id : 0;
                    string usuarioContrasena = _contrasenaUsuarioAutoriza;
                    // Both branches show the same question and the same handler, so cancelled and
                    // uncancelled movements are treated alike here.
                    if (mii.FechaCancelada == null)
                    {
                        String lmi = "¿Esta seguro de eliminar el registro?";

                        enumTipoAlerta letipoAlerta = enumTipoAlerta.Interrogacion;
                        enumTipoSecuenciaBotones letipoBoton = enumTipoSecuenciaBotones.SiNo;

                        EventHandler leEvetHandle = (s, a) =>
                        {
                            // The sender is cast to enumTipoBotonAlerta, and only Aceptar
                            // continues to EliminarMovimiento. Any other button sends focus back
                            // to the folio box.
                            if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Aceptar))
                            {
                                EliminarMovimiento(idUsuarioAutoriza, usuarioContrasena);
                            }
                            else
                            {
                                txtFolio.Foco();
                            }
                        };

                        CajaAlerta.Mostrar(lmi, letipoAlerta, letipoBoton, leEvetHandle);
                    }
                    else
                    {

                        String lmi = "¿Esta seguro de eliminar el registro?";

                        enumTipoAlerta letipoAlerta = enumTipoAlerta.Interrogacion;
                        enumTipoSecuenciaBotones letipoBoton = enumTipoSecuenciaBotones.SiNo;

                        EventHandler leEvetHandle = (s, a) =>
                        {
                            if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Aceptar))
                            {
                                EliminarMovimiento(idUsuarioAutoriza, usuarioContrasena);
                            }
                            else
                            {
                                txtFolio.Foco();
                            }
                        };

                        CajaAlerta.Mostrar(lmi, letipoAlerta, letipoBoton, leEvetHandle);
                    }
                }
            }



        }

        /// <summary>
        /// Second step of deleting. It refuses applied productions and unsaved movements. For a
        /// saved, unapplied one it asks for a final Aceptar before ProcesodeEliminarMovimiento
        /// sends the request.
        /// </summary>
        private void EliminarMovimiento(int idUsuarioAutoriza, string usuarioContrasena)
        {

            if (_contrasenaUsuarioAutoriza != "")
            {
                VelleLio.Silverlight.Base.MD5.GetMd5String(_contrasenaUsuarioAutoriza);
            }

            // The _saving guard here matches the one in CancelarMovimientodeProduccion, so no
            // delete starts while a cancel or delete is pending.
            if (!_saving)
            {
                // A production with Aplicada set cannot be deleted from this page. Only a message
                // is shown.
                if (((PostProduccion)ctrlAP.Entidad).Aplicada)
                {
                    String lmi = "No se puede eliminar una Producción APLICADA!!";

                    enumTipoAlerta letipoAlerta = enumTipoAlerta.Interrogacion;
                    enumTipoSecuenciaBotones letipoBoton = enumTipoSecuenciaBotones.Aceptar;

                    EventHandler leEvetHandle = (s, a) =>
                    {
                        txtFolio.Foco();
                    };

                    CajaAlerta.Mostrar(lmi, letipoAlerta, letipoBoton, leEvetHandle);

                }
                else
                {
                    if (((PostProduccion)ctrlAP.Entidad).Id != 0)
                    {
                        String lmi = "Se eliminará la Produccion actual";

                        enumTipoAlerta letipoAlerta = enumTipoAlerta.Interrogacion;
                        enumTipoSecuenciaBotones letipoBoton = enumTipoSecuenciaBotones.AceptarCancelar;

                        EventHandler leEvetHandle = (s, a) =>
                        {
                            // The second dialog uses the AceptarCancelar sequence and checks the
                            // sender's text for Aceptar. Cancelar closes it without changes.
                            if (s.ToString() == "Aceptar")
                            {
                                ProcesodeEliminarMovimiento(idUsuarioAutorizaElimina, usuarioContrasena);
                            }
                        };

                        CajaAlerta.Mostrar(lmi, letipoAlerta, letipoBoton, leEvetHandle);

                    }
                    else
                    {
                        // Id 0 means the movement was never saved, so there is no server record to
                        // delete.
                        String lmi = "El movimiento actual no se a guardado, no se puede eliminar";

                        enumTipoAlerta letipoAlerta = enumTipoAlerta.Info;
                        enumTipoSecuenciaBotones letipoBoton = enumTipoSecuenciaBotones.Aceptar;
                        EventHandler leEvetHandle = (se, ar) =>
                        {
                            txtFolio.Foco();
                        };
                        CajaAlerta.Mostrar(lmi, letipoAlerta, letipoBoton, leEvetHandle);
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        _saving = false;
                    }
                }
            }

        }

        /// <summary>
        /// Sends the delete request. It reuses the cancel endpoint with empty date and time
        /// strings, EliminarProduccion set to true, and the authorizing user id and password.
        /// </summary>
        private void ProcesodeEliminarMovimiento(int idUsuarioAutoriza, string usuarioContrasena)
        {

            // The flag is set here, unconditionally, because the caller has already checked it.
            _saving = true;
            string lsFechaCancelacion = String.Empty;
            string lsHoraCancelacion = String.Empty;

            new AjaxRequest
            {
                Uri = "Produccion/CancelPostProduccionSL",
                Params = new Dictionary<string, object>
                        {
                            { "IdPostProduccion", ((PostProduccion)ctrlAP.Entidad).Id },
                            { "fechaCancelado",lsFechaCancelacion },
                            { "horaCancelado",lsHoraCancelacion },
                            { "EliminarProduccion",true},
                            { "idUsuarioAutoriza",idUsuarioAutoriza},
                            { "strContrasenaUsuarioAutoriza",usuarioContrasena},
                        },
                AjaxResponse = (s, a) =>
                {
                    ServerResult lsrCancelarMovimientodeProduccion;
                    PostProduccion lmi = new PostProduccion();

                    lsrCancelarMovimientodeProduccion = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    // On failure the flag is released at once and the server message is shown as
                    // an error, so the user can try again.
                    if (lsrCancelarMovimientodeProduccion.success == false)
                    {
                        _saving = false;
                        String lsMensaje = lsrCancelarMovimientodeProduccion.message;

                        enumTipoAlerta letipoAlerta = enumTipoAlerta.Error;
                        enumTipoSecuenciaBotones letipoBoton = enumTipoSecuenciaBotones.Aceptar;

                        EventHandler leEvetHandle = (syu, ayu) =>
                        {
                            txtFolio.Foco();
                        };

                        CajaAlerta.Mostrar(lsMensaje, letipoAlerta, letipoBoton, leEvetHandle);

                        return;
                    }
                    else //Se realizó correctamente
                    {
                        String lmiMensaje = "Movimiento de Produccion Eliminado correctamente";

                        enumTipoAlerta letipoAlerta = enumTipoAlerta.Info;
                        enumTipoSecuenciaBotones letipoBoton = enumTipoSecuenciaBotones.Aceptar;

                        EventHandler leEvetHandle = (sss, aaa) =>
                        {
                            // After the success message is closed, the control fetches the entity
                            // with id 0. When that returns, the page is rebound and the flag is
                            // released, and the bar is taken out of edit mode inside the same
                            // callback, so neither happens before the reload completes.
                            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.PorId, 0, "", busy_CapturadePostProduccion, (u, o) =>
                            {

                                LayoutRoot_Fuente.DataContext = (PostProduccion)ctrlAP.Entidad;
                                _saving = false; PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                            });
                        };
                        CajaAlerta.Mostrar(lmiMensaje, letipoAlerta, letipoBoton, leEvetHandle);
                    }
                }
            }.Request();
        }
        /// <summary>
        /// Loads the current user's option permissions and then runs the callback. Callers that
        /// depend on the permission flags must do their work inside that callback.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>
                {   
                    { "idUsuario", PaginaPrincipal.DatosConexion.idUsuario}
                },
                AjaxResponse = (s, a) =>
                {
					// The reply is plain text split on '|'. Field 0 is the general flag, 30 is
					// apply, 28 is cancel and 29 is delete for unapplied productions, and 10 holds
					// the allowed concepts.
					String[] datos = a.Result.Split('|');
                    // Boolean.Parse accepts only True or False in any letter case, and throws on
                    // anything else. A reply with fewer than 31 fields throws on the indexing.
                    _otrasOpciones = Boolean.Parse(datos[0]);
                    _puedeAplicarProducciones = Boolean.Parse(datos[30]);
                    _puedeCancelarProduccionesNoAplicadas = Boolean.Parse(datos[28]);
                    _puedeEliminarProduccionesNoAplicadas = Boolean.Parse(datos[29]);
					if (datos[0] != null)
                    {
                        _conceptosPermitidos = datos[10].ToString().Trim();
                    }
                    else {
                        _conceptosPermitidos = string.Empty;
                    }

                    // The callback runs only after every permission field has been assigned.
                    callback.Invoke(null, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// Looks up an article by code for the selected company and branch. The lookup runs as a
        /// sale (client 0, not a transfer).
        /// </summary>
        private void ObtenerArcticulo(string clave)
        {
            new AjaxRequest
            {
                Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                Params = new Dictionary<string, object>
                {   
                    { "clave", clave },
                    { "empresa", cboEmpresa.SelectedId },
                    { "sucursal", cboSucursal.SelectedId },
                    { "idCliente", 0 },
                    { "esTraspaso", false }
                },
                AjaxResponse = (s, a) =>
                {
                    // A non-empty reply is deserialized into an ArticuloDTO. It is stored both in
                    // _cambioArticulo and on the item that ObtenerItemSeleccionado returns.
                    if (!String.IsNullOrEmpty(a.Result))
                    {
                        ArticuloDTO articulo;
                        articulo = (ArticuloDTO)JsonManager.ConvertJsonToObject(typeof(ArticuloDTO), a.Result);
                        if (articulo != null)
                        {
                            _cambioArticulo = articulo;
                            ObtenerItemSeleccionado().ArticuloServicio = articulo;
                        }
                    }
                    else
                    {
                        // Only this empty-reply path turns off the busy indicator before warning
                        // that the code does not exist.
                        busy_CapturadePostProduccion.IsBusy = false;
                        CajaAlerta.Mostrar(String.Format("La Clave del Artículo/Servicio no existe o no es válida.."), enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ar, sw) =>
                        {
                            return;
                        });
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Turns the editors of production grid columns 0, 1, 3, 7, 8 and 10 on or off together.
        /// Columns 0 and 3 must hold ComboText editors and the others CajaTexto editors, or the
        /// casts throw.
        /// </summary>
        private void HabilitarEditores(bool habilitar)
        {
            ((ComboText)gridProduccion.ObtenerControlColumna(0)).Habilitar = habilitar;
            ((CajaTexto)gridProduccion.ObtenerControlColumna(1)).Habilitar = habilitar;
            ((ComboText)gridProduccion.ObtenerControlColumna(3)).Habilitar = habilitar;
            ((CajaTexto)gridProduccion.ObtenerControlColumna(7)).Habilitar = habilitar;
            ((CajaTexto)gridProduccion.ObtenerControlColumna(8)).Habilitar = habilitar;
            ((CajaTexto)gridProduccion.ObtenerControlColumna(10)).Habilitar = habilitar;
        }

        private void lblSucursal_Hipervinculo_onClick(object sender, EventArgs e)
        {
        }


        #endregion
        /// <summary>
        /// fin de los metodos normales
        /// </summary>

        private void LlenarComboTurnos() { }

        #region eventos
        #endregion

        /// <summary>
        /// Opens the generic catalog dialog for production shifts, tied to cboTurno. Its grid
        /// columns map onto ProduccionTurno properties, and the rows come as ListaProduccionTurno.
        /// </summary>
        private void PresentarCatalogodeTurnos()
        {
            ctrlCatalogoGenerico catalogoTurno = new ctrlCatalogoGenerico(cboTurno)
            {
                Icono = new Image()
                {
                    Source = new BitmapImage(new Uri(@"../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.RelativeOrAbsolute))
                },
                Titulo = "Turnos de Producción (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 574,
                EtiquetaClave = "Clave Turno",
                EtiquetaTotales = "Turnos",
                TituloReporte = "Turnos de Producción",
                TipoEntidad = typeof(ProduccionTurno),
                TipoEntidadLista = typeof(ListaProduccionTurno)

            };
            // Columns appear in the order they are added. Each PropiedadMapeo must match a
            // property name on ProduccionTurno.
            ListaColumnaGrid lcg = new ListaColumnaGrid();
            // Clave is a required numeric key up to 3 characters long. Unico makes it unique
            // across the catalog.
            lcg.Add(new ColumnaGrid() { Unico = true, TipoEditor = enumTipoEditor.AlineadoDerecha, Encabezado = "Clave", EsObligatorio = true, TextoObligatorio = "Debe de indicar la clave.", Longitud = 3, Alineacion = TextAlignment.Right, TipoDato = enumTipoDato.Numerico, PropiedadMapeo = "Clave", TextoAyuda = "Indique la Clave del Turno,(Numérico 1 dígitos)" });
            // Nombre is required, unique and limited to 20 characters by Longitud.
            lcg.Add(new ColumnaGrid() { Unico = true, TipoEditor = enumTipoEditor.AlineadoDerecha, Encabezado = "Nombre", EsObligatorio = true, TextoObligatorio = "Debe de indicar el nombre.", Longitud = 20, TipoDato = enumTipoDato.Texto, Width = 120, PropiedadMapeo = "Nombre", TextoAyuda = "Nombre del Turno, (Alfanúmerico 30 caracteres)" });
            // Both start and end times use the Hora data type with 8 characters, enough for
            // hh:mm:ss such as 07:00:00.
            lcg.Add(new ColumnaGrid() { Unico = false, TipoEditor = enumTipoEditor.AlineadoDerecha, Encabezado = "Inicia", EsObligatorio = true, TextoObligatorio = "Debe de indicar la hora de inicio del Turno.", Longitud = 8, Alineacion = TextAlignment.Left, TipoDato = enumTipoDato.Hora, Width = 70, PropiedadMapeo = "HoraInicia", TextoAyuda = "hora inicial, (07:00:00)" });
            lcg.Add(new ColumnaGrid() { Unico = false, TipoEditor = enumTipoEditor.AlineadoDerecha, Encabezado = "Termina", EsObligatorio = true, TextoObligatorio = "Debe de indicar la hora de terminación del Turno.", Longitud = 8, Alineacion = TextAlignment.Left, TipoDato = enumTipoDato.Hora, Width = 70, PropiedadMapeo = "HoraTermina", TextoAyuda = "hora inicial, (06:59:59)" });
            // Observaciones is the only optional column, limited to 200 characters.
            lcg.Add(new ColumnaGrid() { Unico = false, TipoEditor = enumTipoEditor.AlineadoDerecha, Encabezado = "Observaciones", EsObligatorio = false, TextoObligatorio = "De de indicar las observaciones.", Longitud = 200, TipoDato = enumTipoDato.Texto, Width = 180, PropiedadMapeo = "Observaciones", TextoAyuda = "Observaciones al Turno, (Alfanúmerico 200 caracteres)" });

            // Columns must be assigned before Show so that the dialog builds its grid with them.
            catalogoTurno.Columnas = lcg;
            catalogoTurno.Show();
        }
    }
}
