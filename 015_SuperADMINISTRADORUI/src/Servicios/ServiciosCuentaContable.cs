/*
 * Static client-side helpers for the chart of accounts. Each method sends an AjaxRequest to a
 * server route, turns the reply into a typed value and hands it to an optional EventHandler as the
 * sender argument, with a new EventArgs as the second argument. The replies arrive asynchronously,
 * so callers must do their follow-up work inside the callback, not after the call returns. Several
 * routes wrap their payload in a ServerResult, whose message holds Base64 JSON, Base64 delimited
 * text, a number or plain text. DibujarNiveles builds one search box per account level and chains
 * the boxes for keyboard navigation, and EliminarCatalogo can ask for confirmation before the
 * server deletion.
 */
using System;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Servicios
{
    /// <summary>
    /// Has only static methods and no fields, so no state is kept between calls.
    /// </summary>
    public class ServiciosCuentaContable
    {
        #region Niveles

        /// <summary>
        /// Asks the server how many account levels exist, then adds one CajaTexto per level to
        /// SPNiveles, named txt_Nivel_1 up to txt_Nivel_N. _controlAnterior must be non-null
        /// whenever at least one level comes back, because the first box is linked to it without a
        /// null check. _callBack receives the level count as sender, and only on a successful
        /// reply.
        /// </summary>
        public static void DibujarNiveles(StackPanel SPNiveles, ControlBase _controlAnterior = null, ControlBase _controlSiguiente = null, double Width = 592d, double WidthEtiqueta = 184d, string PropiedadFiltroReporte = "Clave", EventHandler _callBack = null)
        {
            // Request() returns at once, and the handler below runs later. So the boxes appear
            // after DibujarNiveles has already returned.
            new AjaxRequest
            {
                Uri = "Control/ObtenerMaximoNivelesCuentasContables",
                AjaxResponse = (s, a) =>
                {
                    // On a transport error, or when success is false, nothing is drawn and
                    // _callBack is never invoked.
                    if (a.Error == null)
                    {
                        var server = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (server.success)
                        {
                            // The message carries the level count as text. A count of zero or less
                            // draws no boxes, but _callBack still gets that count.
                            var numeroNiveles = Convert.ToInt32(server.message);

                            // A single search helper is shared by every box created in this call.
                            ServiciosBusquedaGenerica _sbg = new ServiciosBusquedaGenerica();

                            for (int index = 0; index < numeroNiveles; index++)
                            {
                                // For index 1 this gives the name txt_Nivel_2 and the label Nivel
                                // 2, so names and labels are 1-based.
                                CajaTexto _caja = new CajaTexto
                                {
                                    HorizontalAlignment = HorizontalAlignment.Left,
                                    Name = "txt_Nivel_" + (index + 1).ToString(),
                                    PropiedadFiltroReporte = PropiedadFiltroReporte,
                                    TextoAyuda = "Indique de uno en uno y/o rangos separados por comas. Ejemplo: 1,3,6-9. Deje en nada para incluir TODOS. Teclee F2 para Buscar.",
                                    TipoDato = enumTipoDato.TextoSinEspacios,
                                    VerticalAlignment = VerticalAlignment.Top,
                                    Width = Width,
                                    WidthEtiqueta = WidthEtiqueta,
                                    Etiqueta = "Nivel " + (index + 1).ToString(),
                                    Margin = new Thickness(0, 1, 0, 0)
                                };

                                // The handler reads the level from the box's own Name rather than
                                // capturing index. A for-loop variable is shared across
                                // iterations, so a captured index would hold numeroNiveles in
                                // every handler. _caja is declared inside the loop body, so each
                                // handler gets its own box.
                                _caja.CajaTexto_KeyDown += (ss, aa) =>
                                {
                                // For example, txt_Nivel_3 becomes 3. Changing the naming pattern
                                // above would break this parse.
                                var _name = Convert.ToInt32(_caja.Name.Replace("txt_Nivel_", ""));
                                    // The search is limited to CuentaContable rows whose
                                    // NumeroNivel matches the box, for example the filter text
                                    // NumeroNivel = 3.
                                    _sbg.FiltrarBusqueda(aa.Key, typeof(CuentaContable), _caja, true, filterCaptura: "LineaImpresion", nivel: _name, mostrarMensajeNoExite: false, textoFiltro: "NumeroNivel = " + _name);
                                };

                                // On the first pass this links the caller's control forward to
                                // Nivel 1. On later passes it links the previous level box to this
                                // one.
                                _controlAnterior.ControlSiguiente = _caja;
                                _caja.ControlAnterior = _controlAnterior;
                                // Only the last box points on to _controlSiguiente. The backward
                                // link is set only when that control exists.
                                if (index == numeroNiveles - 1)
                                {
                                    _caja.ControlSiguiente = _controlSiguiente;

                                    if (_controlSiguiente != null)
                                        _controlSiguiente.ControlAnterior = _caja;
                                }
                                // Reassigning the parameter builds the chain caller, Nivel 1, and
                                // so on up to Nivel N, then _controlSiguiente. It changes only the
                                // local copy and not the caller's variable.
                                _controlAnterior = _caja;
                                SPNiveles.Children.Add(_caja);
                            }

                            // The sender is the level count as an int, so handlers must cast it
                            // back.
                            if (_callBack != null)
                                _callBack(numeroNiveles, new EventArgs());
                        }
                    }
                }
            }.Request();
        }               
        #endregion Niveles

        #region Cuenta Contable

        /// <summary>
        /// The route returns a plain CuentaContable JSON with no ServerResult wrapper. The callback
        /// always runs, and gets null on a transport error.
        /// </summary>
        public static void ObtenerCuentaContablePorId(int idCuentaContable, EventHandler _callback = null)
        {
            var parametros = new Dictionary<string, object> { { "id", idCuentaContable } };
            new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerCuentaContable",
                Params = parametros,
                AjaxResponse = (s, a) =>
                {
                    CuentaContable _cuentaServer = null;
                    if (a.Error == null)
                    {
                        _cuentaServer = (CuentaContable)JsonManager.ConvertJsonToObject(typeof(CuentaContable), a.Result);
                    }

                    if (_callback != null)
                        _callback(_cuentaServer, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// Same pattern as ObtenerCuentaContablePorId, but it yields the lighter
        /// CuentaContableCombo shape from its own route.
        /// </summary>
        public static void ObtenerCuentaContableComboPorId(int idCuentaContable, EventHandler _callback = null)
        {
            var parametros = new Dictionary<string, object> { { "id", idCuentaContable } };
            new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerCuentaContableCombo",
                Params = parametros,
                AjaxResponse = (s, a) =>
                {
                    CuentaContableCombo _cuentaServer = null;
                    if (a.Error == null)
                    {
                        _cuentaServer = (CuentaContableCombo)JsonManager.ConvertJsonToObject(typeof(CuentaContableCombo), a.Result);
                    }

                    if (_callback != null)
                        _callback(_cuentaServer, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// Looks up an account by its print line within a company. On success the message is Base64
        /// JSON of the account. On failure the message is the error text, which is shown to the
        /// user. On a transport error the callback is never invoked.
        /// </summary>
        public static void ObtenerCuentaContableComboPorLineaImpresion(int idEmpresa, string lineaImpresion, EventHandler _callback = null)
        {
            var parametros = new Dictionary<string, object> { { "idEmpresa", idEmpresa }, { "lineaImpresion", lineaImpresion} };
            new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerCuentaContableComboPorLineaImpresion",
                Params = parametros,
                AjaxResponse = (s, a) =>
                {
                    CuentaContableCombo _cuentaServer = null;
                    if (a.Error == null)
                    {
                        var server = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (server.success)
                        {
                            // The payload is decoded from Base64 first, then parsed as JSON.
                            _cuentaServer = (CuentaContableCombo)JsonManager.ConvertJsonToObject(typeof(CuentaContableCombo), Security.Base64Decode(server.message));
                            if (_callback != null)
                                _callback(_cuentaServer, new EventArgs());
                        }
                        else
                        {
                            // The callback runs, with null, only from the alert's own callback, so
                            // the caller resumes after the alert has responded.
                            CajaAlerta.Mostrar(server.message, enumTipoAlerta.Error, callback: (ss, aa) =>
                            {

                                if (_callback != null)
                                    _callback(_cuentaServer, new EventArgs());
                            });
                        }
                    }                    
                }
            }.Request();
        }

        /// <summary>
        /// Uses a cache first: when a Principal is given and it has a non-empty list for the
        /// company, that list goes to the callback synchronously, before this method returns. An
        /// empty list or no Principal falls back to the server query, where the callback runs
        /// later.
        /// </summary>
        public static void ObtenerCuentasContablesCombo(int idEmpresa, EventHandler _callback = null, Principal principal = null)
        {
            if (principal != null)
            {
                ListaCuentaContableCombo cuentas = principal.ObtenerCuentasContablesPorEmpresa(idEmpresa);

                if (cuentas.Count > 0)
                {
                    if (_callback != null)
                        _callback(cuentas, new EventArgs());
                }
                else
                {
                    ObtenerCuentasContablesComboConsulta(idEmpresa, _callback);
                }
            }
            else
            {
                ObtenerCuentasContablesComboConsulta(idEmpresa, _callback);
            }
        }

        /// <summary>
        /// Fetches all combo accounts of a company as compact text rather than JSON. The callback
        /// always runs, even on error, and gets a list that may be empty.
        /// </summary>
        public static void ObtenerCuentasContablesComboConsulta(int idEmpresa, EventHandler _callback = null)
        {
            var parametros = new Dictionary<string, object> {{ "idEmpresa", idEmpresa }};
            new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerCuentasContablesCombo",
                Params = parametros,
                AjaxResponse = (s, a) =>
                {
                    // The list is created before the error check, so the callback never receives
                    // null.
                    ListaCuentaContableCombo cuentasContables = new ListaCuentaContableCombo();
                    if (a.Error == null)
                    {
                        var serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        
                        // An empty message skips parsing, and the callback still gets the empty
                        // list.
                        if (serverResult.message.Length > 0)
                        {
                            var resultado = Security.Base64Decode(serverResult.message);
                            // The decoded text holds one record per account, separated by '|',
                            // with fields separated by '¬'. For example, text with two
                            // '|'-separated records yields two accounts.
                            var partes = resultado.Split('|');
                            foreach (var parte in partes)
                            {
                                // Each record must have at least 13 fields in the fixed order used
                                // below. Numeric fields must parse as integers and field 9 must be
                                // a Convert.ToBoolean string such as True or False, or the
                                // conversion throws.
                                var campos = parte.Split('¬');
                                cuentasContables.Add
                                    (
                                        new CuentaContableCombo 
                                        { 
                                            Id = Convert.ToInt32(campos[0]), 
                                            Clave = Convert.ToInt32(campos[1]), 
                                            Nombre = campos[2],
                                            LineaImpresion = campos[3],
                                            NumeroNivel = Convert.ToInt32(campos[4]),
                                            IdEmpresa = Convert.ToInt32(campos[5]),
                                            IdPadre = Convert.ToInt32(campos[6]),
                                            IdNivel = Convert.ToInt32(campos[7]),
                                            NumeroHijos = Convert.ToInt32(campos[8]),
                                            EsDeudora = Convert.ToBoolean(campos[9]),
                                            IdBanco = Convert.ToInt32(campos[10]),
                                            IdMoneda = Convert.ToInt32(campos[11]),
                                            CuentaOrigen = campos[12]
                                        });
                            }
                        }
                    }
                    if (_callback != null)
                        _callback(cuentasContables, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// The reply is read as a plain JSON ListaCuentaContable and passed as sender.
        /// </summary>
        public static void ObtenerCuentasContablesMayor(int idEmpresa, EventHandler _callback = null)
        {
            var parametros = new Dictionary<string, object> { { "idEmpresa", idEmpresa } };
            new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerCuentasContablesMayor",
                Params = parametros,
                AjaxResponse = (s, a) =>
                {
                    var _cuentasContables = (ListaCuentaContable)JsonManager.ConvertJsonToObject(typeof(ListaCuentaContable), a.Result);

                    if (_callback != null)
                        _callback(_cuentasContables, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// Looks up a ledger account by its key within a company. The account arrives as Base64
        /// JSON inside a ServerResult. Any failure, transport or server, yields null without an
        /// alert, and the callback always runs.
        /// </summary>
        public static void ObtenerCuentaContableMayorPorClave(int idEmpresa, int clave, EventHandler _callback = null)
        {
            var parametros = new Dictionary<string, object> { { "idEmpresa", idEmpresa }, { "clave", clave } };
            new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerCuentaContableMayorPorClave",
                Params = parametros,
                AjaxResponse = (s, a) =>
                {
                    CuentaContable _cuentaServer = null;
                    if (a.Error == null)
                    {
                        var server = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (server.success)
                        {
                            _cuentaServer = (CuentaContable)JsonManager.ConvertJsonToObject(typeof(CuentaContable), Security.Base64Decode(server.message));
                        }
                    }

                    if (_callback != null)
                        _callback(_cuentaServer, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// The account is serialized to JSON, Base64-encoded and sent as the single parameter obj.
        /// On success the callback receives the account as the server returns it after saving. On
        /// failure the server message is shown in an alert and the callback gets null.
        /// </summary>
        public static void GuardarActualizarCuentaContable(CuentaContable cuenta, EventHandler _callback = null)
        {
            // Base64 keeps the JSON intact as one form value, whatever characters the account's
            // text fields contain.
            var parametros = new Dictionary<string, object> { { "obj", Security.Base64Encode(JsonManager.ConvertObjectToJSON(cuenta))}};
            new AjaxRequest
            {
                Uri = "Contabilidad/GuardarActualizarCuentaContable",
                Params = parametros,
                AjaxResponse = (s, a) =>
                {
                    CuentaContable _cuentaServer = null;
                    if (a.Error == null)
                    {
                        var server = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (server.success)
                        {
                            _cuentaServer = (CuentaContable)JsonManager.ConvertJsonToObject(typeof(CuentaContable), Security.Base64Decode(server.message));
                        }
                        else
                        {
                            CajaAlerta.Mostrar(server.message, enumTipoAlerta.Exito);
                        }
                    }

                    if (_callback != null)
                        _callback(_cuentaServer, new EventArgs());
                }
            }.Request();
        }

        #endregion Cuenta Contable     

        #region Saldo Mensual
    
        /// <summary>
        /// Requests the monthly balance for one account, company, branch and year. The year goes
        /// under the key Anio. The reply is plain JSON, and the result is null on a transport
        /// error.
        /// </summary>
        public static void ObtenerSaldoMensualCuentaContable(int idEmpresa, int idSucursal, int anio, int idCuentaContable, EventHandler _callback = null)
        {
            var parametros = new Dictionary<string, object> { { "idEmpresa", idEmpresa }, { "idSucursal", idSucursal }, { "Anio", anio } ,{ "idCuentaContable", idCuentaContable}};
            new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerSaldoMensualCuentaContable",
                Params = parametros,
                AjaxResponse = (s, a) =>
                {
                    SaldoMensualCapturaPoliza _cuenta = null;
                    if (a.Error == null)
                    {
                        _cuenta = (SaldoMensualCapturaPoliza)JsonManager.ConvertJsonToObject(typeof(SaldoMensualCapturaPoliza), a.Result);
                    }

                    if (_callback != null)
                        _callback(_cuenta, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// Asks for the next free key under the given parent account. The callback receives an int.
        /// </summary>
        public static void BuscarClaveSiguiente(int idEmpresa, int idPadre, EventHandler _callback=null)
        {
            var parametros = new Dictionary<string, object> {{"idEmpresa",idEmpresa},{"idPadre",idPadre}};
            new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerClaveSiguienteCuentaContable",
                Params = parametros,
                AjaxResponse = (s,a)=>
                {
                    var _server = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // Convert.ToInt32 turns a null message into 0, and throws on text that is not
                    // an integer.
                    var _dato = Convert.ToInt32(_server.message);
                    if (_callback != null)
                        _callback(_dato, new EventArgs());
                }

            }.Request();
        }
        
        /// <summary>
        /// Sends the company, parent and key, and passes the message text back unchanged as a
        /// string. Its meaning is whatever the server puts there.
        /// </summary>
        public static void BuscarNombreCuentaPorClave(int idEmpresa, int idPadre, int clave, EventHandler _callback = null)
        {
            var parametros = new Dictionary<string, object> {{"idEmpresa",idEmpresa},{"idPadre",idPadre},{"clave",clave}};
            new AjaxRequest
            {
                Uri = "Contabilidad/BuscarNombreCuentaPorClave",
                Params = parametros,
                AjaxResponse = (s,a)=>
                {
                    var _server = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    string _dato = _server.message;
                    if (_callback != null)
                        _callback(_dato, new EventArgs());
                }

            }.Request();
        }

        /// <summary>
        /// Same as BuscarNombreCuentaPorClave, but it searches by name text instead of by key.
        /// </summary>
        public static void BuscarNombreCuentaPorNombre(int idEmpresa, int idPadre, string nombre, EventHandler _callback = null)
        {
            var parametros = new Dictionary<string, object> {{"idEmpresa",idEmpresa},{"idPadre",idPadre},{"nombre",nombre}};
            new AjaxRequest
            {
                Uri = "Contabilidad/BuscarNombreCuentaPorNombre",
                Params = parametros,
                AjaxResponse = (s,a)=>
                {
                    var _server = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    string _dato = _server.message;
                    if (_callback != null)
                        _callback(_dato, new EventArgs());
                }

            }.Request();
        }
        #endregion saldo Mensual

        #region Eliminar Catalogo

        /// <summary>
        /// Deletes a company's whole chart of accounts. With preguntar true, a confirmation alert
        /// is shown first and only the affirmative button goes on to the server. With preguntar
        /// false, the deletion is sent at once.
        /// </summary>
        public static void EliminarCatalogo(int idEmpresa, EventHandler _callback = null, bool preguntar=true)
        {
            if (preguntar)
            {
                CajaAlerta.Mostrar("¿Esta seguro de Eliminar el Catálogo de Cuentas Contable?", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Afirmacion, (s, ee) =>
                {
                    // The alert passes the pressed button as sender. Any other button closes the
                    // alert without a request and without calling _callback.
                    if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Afirmativo)
                    {                        
                        EliminarCatalogoServidor(idEmpresa, _callback);
                    }

                });
            }
            else
            {
                EliminarCatalogoServidor(idEmpresa, _callback);
            } 
        }

        /// <summary>
        /// On success _callback receives true. On failure the server message is shown as an error
        /// and _callback is not invoked, so callers hear back only when the deletion worked.
        /// </summary>
        private static void EliminarCatalogoServidor(int idEmpresa, EventHandler _callback = null)
        {
            var parametros = new Dictionary<string, object> {{"idEmpresa",idEmpresa}};
            new AjaxRequest
            {
                Uri = "Contabilidad/EliminarCatalogoCuentas",
                Params = parametros,
                AjaxResponse = (s, a) =>
                {
                    var _respuesta = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (_respuesta.success)
                    {
                        if (_callback != null)
                            _callback(_respuesta.success, new EventArgs());
                    }
                    else
                    {
                        CajaAlerta.Mostrar(_respuesta.message, enumTipoAlerta.Error);
                    }
                },
            }.Request();
        }

        #endregion Eliminar Catalogo

        #region
        /// <summary>
        /// Sends the previous code for an account and ignores the reply. There is no callback, so a
        /// caller cannot tell whether it was stored.
        /// </summary>
        public static void AgregarCodigoAnterior(int idCuenta, string codigoAnterior)
        {
            var parametros = new Dictionary<string, object> {{"idCuenta", idCuenta},{"codigoAnterior", codigoAnterior}};
            new AjaxRequest
            {
                Uri = "Contabilidad/AgregarCodigoAnterior",
                Params = parametros,
                AjaxResponse = (s, a) =>
                {
                }
            }.Request();
        }

        #endregion Agregar Codigo anterior

        #region Clases Centro de Costos

        /// <summary>
        /// Removes a cost-centre class from an account. The callback receives the server's message
        /// text whether or not the removal succeeded.
        /// </summary>
        public static void EliminarClaseCentroCosto(int idCuentaContable, int idClaseCentroCosto, EventHandler _callback = null)
        {
            var parametros = new Dictionary<string, object> { { "idCuentaContable", idCuentaContable}, { "idClaseCentroCosto", idClaseCentroCosto } };
            new AjaxRequest
            {
                Uri = "Contabilidad/EliminarClaseCentroCosto",
                Params = parametros,
                AjaxResponse = (s, a) =>
                {
                    var _respuesta = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);


                    if (_callback != null)
                        _callback(_respuesta.message, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// The callback receives the ServerResult success flag as a bool, meaning the account has
        /// cost centres.
        /// </summary>
        public static void TieneCentroCosto(int idCuentaContable, EventHandler _callback = null)
        {
            var parametros = new Dictionary<string, object> { { "idCuentaContable", idCuentaContable}};
            new AjaxRequest
            {
                Uri = "Contabilidad/TieneCentroCosto",
                Params = parametros,
                AjaxResponse = (s, a) =>
                {
                    var _respuesta = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    var encontrado = _respuesta.success;

                    if (_callback != null)
                        _callback(encontrado, new EventArgs());
                }
            }.Request();
        }
        #endregion Clase Centro de Costo
        
        #region Configurar Cuenta
        /// <summary>
        /// Sends no parameters. The callback receives the success flag as a bool for the current
        /// session's user-permission setting.
        /// </summary>
        public static void TienePermisosUsuarios(EventHandler _callback = null)
        {
            new AjaxRequest
            {
                Uri = "Contabilidad/TienePermisosUsuarios",
                AjaxResponse = (s, a) =>
                {
                    var _respuesta = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    var _tienePermisosUsuarios = _respuesta.success;

                    if (_callback != null)
                        _callback(_tienePermisosUsuarios, new EventArgs());
                }
            }.Request();
        }
        /// <summary>
        /// Passes the message of the reply back as a raw string, without parsing it.
        /// </summary>
        public static void PermisosUsuariosCuenta(int idCuentaContable, EventHandler _callback = null)
        {
            var parametros = new Dictionary<string, object> { { "idCuentaContable", idCuentaContable}};
            new AjaxRequest
            {
                Uri = "Contabilidad/PermisosUsuariosCuenta",
                Params = parametros,
                AjaxResponse = (s, a) =>
                {
                    var _respuesta = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    var _ids = _respuesta.message;

                    if (_callback != null)
                        _callback(_ids, new EventArgs());
                }
            }.Request();
        }
        /// <summary>
        /// Sends idsUsuarios exactly as given, so the caller must supply the format the server
        /// expects. The callback receives the success flag as a bool.
        /// </summary>
        public static void GuardarPermisosUsuariosCuenta(int idCuentaContable, string idsUsuarios, EventHandler _callback = null)
        {
            var parametros = new Dictionary<string, object> { { "idCuentaContable", idCuentaContable}, {"idsUsuarios", idsUsuarios} };
            new AjaxRequest
            {
                Uri = "Contabilidad/GuardarPermisosUsuariosCuenta",
                Params = parametros,
                AjaxResponse = (s, a) =>
                {
                    var _respuesta = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (_callback != null)
                        _callback(_respuesta.success, new EventArgs());
                }
            }.Request();
        }
        #endregion Configurar Cuenta
    }
}
