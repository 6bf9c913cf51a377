/*
 * Code-behind for an inventory-movement capture page, covering cancellation and deletion,
 * reloading the last movement, the user's permission flags, item and origin/destination lookups,
 * exchange rates, popups and importing detail lines from an uploaded file. Nearly every operation
 * sends an AjaxRequest to a server route. Its response callback then updates the page's shared
 * state: ctrlAP.Entidad, LayoutRoot_Fuente.DataContext, gridDetalleMID, the busy indicator and
 * flags such as _saving. Deletion, import and reload finish by calling
 * NuevaFormadeObtenerelUltimoRegistro or the grid and total refresh helpers, so the displayed
 * movement stays in step with the server. The popup-opening handlers use _seAbrioPopUpMonedas and
 * _seAbrioPopUpCentroCostos so only one copy of each popup is open at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.UC;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls.Reportes;
using System.IO.IsolatedStorage;
using VelleLio.Silverlight.Controls.CajaAlerta;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalogos.Almacen;
using VelleLio.Silverlight.Controls.CajaCatalogo;
using SuperADMINISTRADOR.UI.Catalogos.Almacen.Info;
using SuperADMINISTRADOR.UI.Catalogos.Generales;
using VelleLio.Silverlight.Controls.CajaCalendario;
using VelleLio.Silverlight.Controls.CajaMenu;
using VelleLio.Silverlight.Controls.CajaOpcion;
using SuperADMINISTRADOR.UI.Catalogos.Articulos.Info;
using SuperADMINISTRADOR.UI.Catalogos.CuentasN;
using SuperADMINISTRADOR.UI.Catalogos.Generales.Info;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturaMovimientosdeInventario : PaginaBase
    {
        #region Base

        #region _Salvar Funciones
        /// <summary>
        /// Sends the cancel request for the current movement with EliminarMovimiento set to true,
        /// so it is removed rather than only marked as cancelled. On failure it can ask for
        /// authorization and call itself again, so the credentials passed in may come from an
        /// earlier failed attempt.
        /// </summary>
        private void ProcesodeEliminarMovimiento(int idUsuarioAutoriza, string usuarioContrasena)
        {
            // Marks the page as busy saving; only the failure path below resets it, because the
            // success path reloads the page state.
            _saving = true;

            string fechaCancelado = string.Empty;
            string horaCancelado = string.Empty;

            // With no cancellation date picked, the movement's own Fecha and Hora are used. The
            // date is sent as yyyy-MM-dd and the time as HH:mm:ss, both from the picker or both
            // from the entity.
            if (!dfFechaCancelado.Fecha.HasValue)
            {
                fechaCancelado = ((MovimientoInventario)ctrlAP.Entidad).Fecha.ToString("yyyy-MM-dd");
                horaCancelado = ((MovimientoInventario)ctrlAP.Entidad).Hora.ToString("HH:mm:ss");
            }
            else
            {
                fechaCancelado = dfFechaCancelado.Fecha.Value.ToString("yyyy-MM-dd");
                horaCancelado = dfFechaCancelado.Fecha.Value.ToString("HH:mm:ss");
            }

            new AjaxRequest
            {
                Uri = "Inventarios/CancelMovimientoInventarioSL",
                Params = new Dictionary<string, object> 
                { 
                    { "IdMovimientoInventario",((MovimientoInventario)ctrlAP.Entidad).Id },
                    { "fechaCancelado" , fechaCancelado },
                    { "horaCancelado" , horaCancelado },
                    {"EliminarMovimiento",true},
                    { "iUsuarioAutoriza" , idUsuarioAutoriza},
                    { "strContrasenaUsuarioAutoriza", usuarioContrasena },
                },
                AjaxResponse = (ss, aa) =>
                {
                    MovimientoInventario mivm = new MovimientoInventario();
                    // The reply is a ServerResult; success decides between the error and retry
                    // path and the confirmation path.
                    ServerResult rslt = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                    if (rslt.success == false)
                    {
                        _saving = false;
                        CajaAlerta.Mostrar(rslt.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, s =>
                        {
                            // The retry is offered only when the message does not contain "No se
                            // pueden eliminar movimientos". For that refusal the user only
                            // acknowledges the alert.
                            if (!rslt.message.Contains("No se pueden eliminar movimientos"))
                            {
                                // The authorization window fills _contrasenaUsuarioAutoriza and
                                // idUsuarioAutorizaElimina; the retry reads those fields, not this
                                // call's parameters.
                                AbrirVetanaAutorizacion(false, (sss, aaa) =>
                                {
                                    string contrasena = "";
                                    // A blank password is sent as an empty string rather than
                                    // hashed, so the server receives an MD5 digest only when
                                    // something was typed.
                                    if (_contrasenaUsuarioAutoriza != "")
                                    {
                                        contrasena = MD5.GetMd5String(_contrasenaUsuarioAutoriza);
                                    }
                                    ProcesodeEliminarMovimiento(idUsuarioAutorizaElimina, contrasena);
                                });
                            }
                        });
                    }
                    else
                    {
                        // After a successful deletion the page shows the latest remaining movement
                        // instead of a blank form.
                        CajaAlerta.Mostrar("Movimiento de Inventario Eliminado correctamente", 
                            enumTipoAlerta.Exito, 
                            enumTipoSecuenciaBotones.Aceptar, 
                            sss => { NuevaFormadeObtenerelUltimoRegistro(null); }
                        );
                    }
                }
            }.Request(null, null);
        }
        /// <summary>
        /// Loads the latest movement for the selected company, branch, policy type and date and
        /// makes it the page's entity. The callback receives true or false as its sender depending
        /// on whether a movement was found. dfFecha must have a value, because Fecha.Value is read
        /// without a check.
        /// </summary>
        private void NuevaFormadeObtenerelUltimoRegistro(EventHandler callback)
        {
            busy_movimientoInventario.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Inventarios/ObtenerUltimoMovimiento",
                Params = new Dictionary<string, object> 
                { 
                    { "idEmpresa", cboEmpresa.SelectedId },
                    { "idSucursal", cboSucursal.SelectedId },
                    { "idTipoPoliza", cboTipoPoliza.SelectedId },
                    { "fechaMovto", dfFecha.Fecha.Value.ToString("yyyy/MM/dd") }   
                },
                AjaxResponse = (s, a) =>
                {
                    // An empty response means no movement matches the filters, so the page starts
                    // a new record instead.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        MovimientoInventario Mov = (MovimientoInventario)JsonManager.ConvertJsonToObject(typeof(MovimientoInventario), a.Result);
                        if (Mov != null)
                        {
                            // Entity and DataContext are set together so bindings and later reads
                            // of ctrlAP.Entidad see the same object. The button bar is then set to
                            // non-editing mode with ModificarBarra(false).
                            ctrlAP.Entidad = Mov;
                            LayoutRoot_Fuente.DataContext = (MovimientoInventario)ctrlAP.Entidad;
                            _saving = false;
                            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                            ExtenderDescripcion();
                            gridDetalleMID.FuenteDatos = Mov.MovimientosDetalle;
                            CambiarSerieFolioaReferencia();
                            busy_movimientoInventario.IsBusy = false;
                            // Raises the search-result handler as if a search had returned this
                            // movement, so the same post-load logic runs.
                            ctrlAP_ResultadoBusqueda(this, new EventArgs());
                            if (callback != null)
                                callback(true, null);
                        }
                    }
                    else
                    {
                        busy_movimientoInventario.IsBusy = false;
                        InicarNuevoRegistro(true);
                        if (callback != null)
                            callback(false, null);
                    }
                }
            }.Request(null, null);
        }
        /// <summary>
        /// Reads the user's option permissions as one pipe-separated string and stores selected
        /// positions in fields. The callback runs only after those fields are set. Callers that
        /// depend on them must wait for it.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>{ 
					    { "idUsuario" , PaginaPrincipal.DatosConexion.idUsuario }					
				},
                AjaxResponse = (s, a) =>
                {
                    // Position 0 must parse as a bool. Positions 10, 96 and 99 are trimmed into
                    // the allowed-concepts, cost-centre-type and allowed-accounts fields, so the
                    // response needs at least 100 segments.
                    string[] result = a.Result.Split('|');
                    _otrasOpciones = bool.Parse(result[0]);
                    if (result[10] != null)
                    {
                        _conceptosPermitidos = result[10].ToString().Trim();
                    }
                    else
                    {
                        _conceptosPermitidos = string.Empty;
                    }
                    if (result[96] != null)
                    {
                        _tiposCCparaODenCaptura = result[96].ToString().Trim();
                    }
                    else
                    {
                        _tiposCCparaODenCaptura = string.Empty;
                    }
                    if (result[99]!=null)
                    {
                        _cuentasPermitidasPerfil = result[99].ToString().Trim();
                    }
                    else 
                    {
                        _cuentasPermitidasPerfil = string.Empty;
                    }
                    callback(null, new EventArgs());
                }
            }.Request(null, null);
        }

        #endregion

        #region _Funciones de Grid Detalle Articulo / Servicio

        /// <summary>
        /// Looks up an article or service by code within the selected company and branch. It sends
        /// customer 0 and esTraspaso false. A match is stored in _cambioArticulo and assigned to
        /// the selected grid row.
        /// </summary>
        private void ObtenerArcticulo(string clave)
        {
            new AjaxRequest
            {
                Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                Params = new Dictionary<string, object> { 
                            { "clave", (clave) },
                            { "empresa", cboEmpresa.SelectedId },
                            { "sucursal", cboSucursal.SelectedId },
                            {"idCliente",0},
                            {"esTraspaso",false}
                        },
                AjaxResponse = (s, a) =>
                {
                    // An empty result means the code was not found. The busy indicator is cleared,
                    // and after the alert focus returns to txtCodigoaCambiar so the user can
                    // correct it.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ArticuloDTO art = (ArticuloDTO)JsonManager.ConvertJsonToObject(typeof(ArticuloDTO), a.Result);
                        if (art != null)
                        {
                            _cambioArticulo = art;


                            ObtenerItemSeleccionado().ArticuloServicio = art;
                        }
                    }
                    else
                    {
                        busy_movimientoInventario.IsBusy = false;
                        CajaAlerta.Mostrar("La Clave del Artículo/Servicio no existe o no es válida..", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar, ar => { txtCodigoaCambiar.Foco(); });
                    }
                }
            }.Request(null, null);
        }

        /// <summary>
        /// Looks up an origin/destination by code. The alterno flag picks which of the selected
        /// row's two slots receives it. For the alternate slot the code is also copied into
        /// OrigenDestinoAlternoClave.
        /// </summary>
        private void ObtenerOrigenesyDestinos(string clave, bool alterno = false)
        {
            new AjaxRequest
            {
                Uri = "Inventarios/ObtenerOrigenesyDestinosPorClave",
                Params = new Dictionary<string, object> { 
                            { "oyd", (clave) }
                            
                        },
                AjaxResponse = (s, a) =>
                {
                    // On an empty result it behaves like the article lookup: busy is cleared, an
                    // alert is shown and focus goes back to the code box.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        OrigenDestino art = (OrigenDestino)JsonManager.ConvertJsonToObject(typeof(OrigenDestino), a.Result);
                        if (art != null)
                        {
                            if (!alterno)
                            {
                                _destinoCambio = art;
                                ObtenerItemSeleccionado().OrigenDestino= art;
                            }
                            else
                            {
                                _destinoAlternoCambio = art;
                                ObtenerItemSeleccionado().OrigenDestinoAlterno = art;
                                ObtenerItemSeleccionado().OrigenDestinoAlternoClave = art.Clave;
                            }
                            
                            
                        }
                    }
                    else
                    {
                        busy_movimientoInventario.IsBusy = false;
                        CajaAlerta.Mostrar("La Clave del Origen/Destino no existe o no es válida..", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar, ar => { txtCodigoaCambiar.Foco(); });
                    }
                }
            }.Request(null, null);
        }

        #endregion

        #region _Funciones de Monedas y TiposdeCambio

        /// <summary>
        /// Runs the exchange-rate lookup only when a capture date exists, passing the date as
        /// yyyyMMdd along with the selected currency id.
        /// </summary>
        private void cboMoneda_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (dfFecha.Fecha != null)
            {
                ObtenerTipoCambio(dfFecha.Fecha.Value.ToString("yyyyMMdd"), cboMoneda.SelectedId);
            }
        }
        /// <summary>
        /// Checks the selected currency's type first and fetches a rate only when the server
        /// answers 2. Otherwise the rate box is locked at "0.00". A blank date or a currency id of
        /// zero or less skips the request entirely.
        /// </summary>
        private void ObtenerTipoCambio(string fecha, int claveMoneda)
        {
            if (!string.IsNullOrEmpty(fecha) && claveMoneda > 0)
            {
                // The type query uses the Id of the combo's selected item, while the rate lookup
                // below uses the claveMoneda argument.
                var mnd = (ConsultaGenerica)this.cboMoneda.SelectedItem;
                new AjaxRequest
                {
                    Uri = "Configuracion/ObtenerTipoMoneda",
                    Params = new Dictionary<string, object> { 
					    { "idMoneda" , mnd.Id }					
				},
                    AjaxResponse = (ss, aa) =>
                    {
                        int u = int.Parse(aa.Result.ToString());
                        if (u.Equals(2))
                        {
                            // Sets CancelarNavegacion on the currency combo before the rate is
                            // fetched.
                            cboMoneda.CancelarNavegacion = true;
                            int monedaID = claveMoneda;
                            string fechaTC = fecha;
                            ServiciosTipoCambio.ObtenerTipoCambio(monedaID, fechaTC, (s, a) =>
                            {
                                if (s != null)
                                {
                                    TipoCambio tc = (TipoCambio)s;
                                    // The buying rate is shown with six decimals, for example 17.5
                                    // becomes "17.500000". A rate of exactly zero enables the box
                                    // and focuses it so the user can type the rate.
                                    txtTipoCambio.Text = tc.Compra.ToString("0.000000");
                                    if (tc.Compra.Equals(0))
                                    {
                                        txtTipoCambio.IsEnabled = true;
                                        txtTipoCambio.Foco();
                                    }
                                }
                                else
                                {
                                    // With no rate returned, the box falls back to "0.00" and is
                                    // opened for manual entry.
                                    txtTipoCambio.Text = "0.00";
                                    txtTipoCambio.IsEnabled = true;
                                    txtTipoCambio.Foco();
                                }
                            });
                        }
                        else
                        {
                            txtTipoCambio.IsEnabled = false;
                            txtTipoCambio.Text = "0.00";
                        }
                    }
                }.Request(null, null);
            }
        }

       

        /// <summary>
        /// Turns editing on or off for grid columns 0, 1, 3, 7, 8, 9 and 11. Each cast has to match
        /// the control type in that column: ComboText for 0 and 3, CajaTexto for the rest.
        /// </summary>
        private void HabilitarEditores(bool habilitar)
        {
            ((ComboText)(gridDetalleMID.ObtenerControlColumna(0))).Habilitar = habilitar;
            ((CajaTexto)(gridDetalleMID.ObtenerControlColumna(1))).Habilitar = habilitar;
            ((ComboText)(gridDetalleMID.ObtenerControlColumna(3))).Habilitar = habilitar;

            ((CajaTexto)(gridDetalleMID.ObtenerControlColumna(7))).Habilitar = habilitar;
            ((CajaTexto)(gridDetalleMID.ObtenerControlColumna(8))).Habilitar = habilitar;
            ((CajaTexto)(gridDetalleMID.ObtenerControlColumna(9))).Habilitar = habilitar;
            ((CajaTexto)(gridDetalleMID.ObtenerControlColumna(11))).Habilitar = habilitar;
        }

        #endregion

        #region _Funciones de Flujo de Ventana Principal

        /// <summary>
        /// Clears the flag when the currency popup closes, so the link can open it again.
        /// </summary>
        void montcam_CerroVentana(object sender, EventArgs e)
        {
            _seAbrioPopUpMonedas = false;
        }

        /// <summary>
        /// Hides the change controls and the zero-cost correction panel while the user types
        /// observations.
        /// </summary>
        private void txtObservaciones_GotFocus(object sender, RoutedEventArgs e)
        {
            OcultarActivarControlesCambiar(System.Windows.Visibility.Collapsed);
            stackPanelCorrigeCostoCero.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Opens the currencies and exchange-rates popup only for a movement already saved, meaning
        /// its Id is not 0. For an unsaved one it shows a notice instead.
        /// </summary>
        private void lblMonedasyTiposdeCambio_Hipervinculo_onClick(object sender, EventArgs e)
        {
            var entidadM = (MovimientoInventario)ctrlAP.Entidad;
            if (entidadM.Id != 0)
            {
                if (!_seAbrioPopUpMonedas)
                {
                    // The flag is set before Show so repeated clicks cannot open a second popup.
                    // montcam_CerroVentana clears it again.
                    _seAbrioPopUpMonedas = true;
                    PopupMonedasTiposDeCambioEnInventarios pop = new PopupMonedasTiposDeCambioEnInventarios(entidadM);
                    pop.CerroVentana += new EventHandler(montcam_CerroVentana);
                    pop.Show();
                }
            }
            else
            {
                if (!_seAbrioPopUpMonedas)
                {
                    _seAbrioPopUpMonedas = true;
                    // The same flag also guards this notice, and it is cleared only when the user
                    // accepts it, so the alert cannot stack either.
                    CajaAlerta.Mostrar("Solo aplica a Movimientos de inventario guaradados previamente",
                        enumTipoAlerta.Exito,
                        enumTipoSecuenciaBotones.Aceptar
                        ,
                        sss =>
                        {
                            _seAbrioPopUpMonedas = false;
                        });
                }
            }
        }
        #endregion

        #region _Popup TiposDeCambios

        /// <summary>
        /// F2 fills the rate box with the BANXICO exchange rate for the capture date's year, month
        /// and day. dfFecha must have a value.
        /// </summary>
        private void txtTipoCambio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                ServiciosTiposCambio.ObtenerTipoCambioBANXICO(
                    (ss, aa) =>
                    {
                        txtTipoCambio.Text = ss.ToString();
                    }, (int)dfFecha.Fecha.Value.Year, (int)dfFecha.Fecha.Value.Month, (int)dfFecha.Fecha.Value.Day);
            }
        }

        #endregion

        #region _Funciones Corregir Centros de Costos
        /// <summary>
        /// Opens the popup for registering movements not yet generated, scoped to the selected
        /// company and branch. The flag blocks a second popup until corregirCC_CerroVentana runs.
        /// </summary>
        private void lblGenerarMovimientosdeInventario_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (!_seAbrioPopUpCentroCostos)
            {
                _seAbrioPopUpCentroCostos = true;
                PopupRegistrarMovimientosdeInventarioNoGenerados popUp = new PopupRegistrarMovimientosdeInventarioNoGenerados(cboEmpresa.SelectedId, cboSucursal.SelectedId);
                popUp.CerroVentana += new EventHandler(corregirCC_CerroVentana);
                popUp.Show();
            }
        }
        #endregion

        #region _SubirCatalogoArticulosyServicios

        /// <summary>
        /// Handles the end of a file upload by asking the server to turn the uploaded file into
        /// detail lines for the current company, branch, number and capture date (yyyyMMdd). The
        /// page's existing detail lines are then replaced with the returned ones.
        /// </summary>
        private void ctrlFile_TerminoSubirArchivos(object sender, EventArgs e)
        {
            // Marks that the records were modified by the import.
            _modificaRegistros = true;

            busy_movimientoInventario.IsBusy = true;
            new AjaxRequest
            {
                // The file is identified by joining the directory and file name with "|" into a
                // single strObject parameter.
                Uri = "Inventarios/ImportacionDetallesdeInventariodesdeDispositivos",
                Params = new Dictionary<string, object>
                {
                    {"strObject",_directorio + "|" + _archivoCatalogoNombre},
                    { "idEmpresa", cboEmpresa.SelectedId},
                    { "idSucursal",cboSucursal.SelectedId},
                    {"numero",txtNumero.Text},
                    {"fechaCaptura", dfFecha.Fecha.Value.ToString("yyyyMMdd")}
                },
                AjaxResponse = (s, a) =>
                {
                    // The handler unsubscribes itself once the response arrives, so a later upload
                    // raises it again only if it is re-attached elsewhere.
                    ctrlFile.TerminoSubirArchivos -= new EventHandler(ctrlFile_TerminoSubirArchivos);
                    // The entity is taken back from the DataContext so edits made through bindings
                    // are kept before the details are replaced.
                    ctrlAP.Entidad = LayoutRoot_Fuente.DataContext;
                    ListaMovimientoInventarioDetalle AntesdeCobinarDetalles = new ListaMovimientoInventarioDetalle();
                    AntesdeCobinarDetalles = (ListaMovimientoInventarioDetalle)JsonManager.ConvertJsonToObject(typeof(ListaMovimientoInventarioDetalle), a.Result);
                    ListaMovimientoInventarioDetalle DetallesEncontrados = new ListaMovimientoInventarioDetalle();
                    List<string> archivosNoEncontradosEnBD = new List<string>();
                    foreach (MovimientoInventarioDetalle detalle in AntesdeCobinarDetalles)
                    {
                        // Lines whose article Id is 0 were not matched in the database. Their
                        // codes are collected for the warning, and only matched lines are kept,
                        // each stamped with the current user.
                        if (detalle.ArticuloServicio.Id != 0)
                        {
                            detalle.Usuario = new UsuarioDTO { Id = Principal.DatosConexion.idUsuario };
                            DetallesEncontrados.Add(detalle);
                        }
                        else
                        {
                            archivosNoEncontradosEnBD.Add(detalle.ArticuloServicio.Clave);
                        }
                    }
                    ((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle = DetallesEncontrados;
                    // The following calls redraw the grid, recompute totals, set the cancellation
                    // date and time, update the cancelled caption and switch the button bar to
                    // editing mode with ModificarBarra(true).
                    AsignarDatosaGridDetalle();
                    CalcularTotales(false);
                    PonerFechayHoradeCancelacion();
                    MostrarOcultarTextoCancelado((MovimientoInventario)ctrlAP.Entidad);
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    busy_movimientoInventario.IsBusy = false;

                    // Unmatched codes are reported in one alert as a comma-separated list, for
                    // example codes A1 and B2 appear as "[A1,B2]". With none, no alert is shown.
                    if (archivosNoEncontradosEnBD.Count > 0)
                    {
                        var archivosNoEncontrados = string.Join(",", archivosNoEncontradosEnBD);

                        CajaAlerta.Mostrar(
                         " Codigos no encontrados en la Base de datos:  [" + archivosNoEncontrados + "] ",
                         enumTipoAlerta.Exito,
                         enumTipoSecuenciaBotones.Aceptar
                     );
                    }
                    

                }
            }.Request(null, null);
        }

        #endregion

        #endregion
    }
}
