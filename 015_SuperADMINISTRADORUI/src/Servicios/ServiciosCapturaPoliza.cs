/*
 * Client-side gateway from the Silverlight accounting screens to the server's Contabilidad routes.
 * Nearly every public method builds an AjaxRequest, sends its parameters (objects go as JSON, then
 * Base64) and hands the parsed reply to an EventHandler as its sender argument. Replies come in
 * two shapes: raw JSON of the target type, or a ServerResult whose message or Lista field carries
 * Base64 JSON, a number or a URL. Several save and lookup methods retry themselves recursively
 * with an intentos counter. A few helpers work only on the client: combo filling, order and
 * tramite validation, report windows and the last-typed date kept in isolated storage.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Browser;
using System.Text.RegularExpressions;
using System.Net;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Contabilidad.GenerarPoliza;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows;


namespace SuperADMINISTRADOR.UI.Servicios
{
    /// <summary>
    /// Every member is static and the class keeps no fields, so calls share only the server and the
    /// isolated-storage file used by the last-date methods. All requests are asynchronous: each
    /// method returns before its reply arrives, and results reach callers only through the
    /// callback.
    /// </summary>
    public static class ServiciosCapturaPoliza
    {
        /// <summary>
        /// Opens the generic F2 lookup over polizas of one type, state, company and branch, ordered
        /// by Clave. When the user picks a row, the poliza is reloaded by Id through
        /// BuscarPolizaId, and _callback receives that full CapturaPoliza rather than the lookup
        /// row.
        /// </summary>
        public static void MostrarBusquedaGenerica(int idTipoPoliza, enumEstadoPoliza estadoPoliza, int idEmpresa, int idSucursal, int inciaNumeracion, DateTime fecha, CajaTexto txtNumero, EventHandler _callback = null)
        {
            ServiciosBusquedaGenerica _serviciosBusquedaGenerica = new ServiciosBusquedaGenerica();
            // The where text is spliced together by string.Format. The fragment from
            // HQLFiltroFechaTipoPoliza either starts with 'and' or is empty, so it fits between
            // the state filters and the Order by. The enum is cast to int so the query compares
            // the stored number.
            string where = string.Format("TipoPoliza.Id={0} and obj.Estado={1} and obj.IdEmpresa={2} and obj.IdSucursal={3} {4} Order by obj.Clave asc ", idTipoPoliza, (int)estadoPoliza, idEmpresa, idSucursal, HQLFiltroFechaTipoPoliza(inciaNumeracion, fecha, estadoPoliza));
            // The delegate casts its sender to CapturaPolizaBusqueda, so the lookup must be built
            // over that type for the cast to hold.
            _serviciosBusquedaGenerica.FiltrarBusqueda(Key.F2, typeof(CapturaPolizaBusqueda), txtNumero, false, delegate(object ss, EventArgs aa)
            {
                // A null sender means nothing was selected, and in that case _callback is never
                // reached.
                if (ss != null)
                {
                    CapturaPolizaBusqueda cp = (CapturaPolizaBusqueda)ss;
                    CapturaPoliza capturaPolizaEncabezado = new CapturaPoliza()
                    {
                        Id = cp.Id,
                        Empresa = new EmpresaDTO { Id = cp.IdEmpresa },
                        Sucursal = new SucursalDTO { Id = cp.IdSucursal },
                        TipoPoliza = new TipoPoliza { Id = cp.TipoPoliza.Id },
                        Estado = (enumEstadoPoliza)cp.Estado,
                        Fecha = cp.Fecha
                    };
                    // Only cp.Id is needed for the reload. The callback fires later, when
                    // BuscarPolizaId's reply arrives, after this delegate has returned.
                    BuscarPolizaId(cp.Id, _callback);
                }
            }, "Clave", 0, where, true, "", "", null, "");
        }

        /// <summary>
        /// Looks up a poliza by example: _cp is sent as Base64 JSON together with a search-mode
        /// number that the server interprets. On success the decoded CapturaPoliza goes to
        /// _callback. A transport error or success=false ends with no callback at all.
        /// </summary>
        public static void BuscarPoliza(int _tipoBusqueda = 0, CapturaPoliza _cp = null, EventHandler _callback = null)
        {
            // The date is copied into separate year, month and day fields before serialization, so
            // the server receives them as plain integers alongside Fecha. These writes change the
            // caller's object. A null _cp skips this step and is serialized as is.
            if (_cp != null) {
                _cp.FechaAnio = _cp.Fecha.Year;
                _cp.FechaMes = _cp.Fecha.Month;
                _cp.FechaDia = _cp.Fecha.Day;
            }
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/BuscarPoliza",
                Params = new Dictionary<string, object> { 
                    { "objPoliza", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_cp)) }, 
                    { "tipoBusqueda", _tipoBusqueda } 
                },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        ServerResult _map = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (_map.success)
                        {
                            // On success, message holds the Base64 text of the poliza JSON, so it
                            // is decoded before parsing.
                            CapturaPoliza _capturaPoliza = (CapturaPoliza)JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), Security.Base64Decode(_map.message));

                            if (_callback != null)
                            {
                                _callback(_capturaPoliza, new EventArgs());
                            }
                        }
                    }
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Fetches one poliza by its database id. Unlike BuscarPoliza, the reply body is plain
        /// CapturaPoliza JSON, with no ServerResult wrapper and no Base64 step.
        /// </summary>
        public static void BuscarPolizaId(int id, EventHandler _callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/BuscarPolizaId",
                Params = new Dictionary<string, object> { { "id", id } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        // A transport error skips parsing, and the callback is then not called.
                        CapturaPoliza _capturaPoliza = (CapturaPoliza)JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), a.Result);
                        if (_callback != null)
                        {
                            _callback(_capturaPoliza, new EventArgs());
                        }
                    }
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Asks the server for the next free poliza number for a company, branch, type, date and
        /// state. The callback's sender is that number boxed as an int. intentos starts at 1 and
        /// retries happen while it is below 3, so at most three requests go out (1, 2, 3). After
        /// the third failure nothing is reported.
        /// </summary>
        public static void BuscarClaveSiguientePoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fechaPoliza, enumEstadoPoliza estadoPoliza, EventHandler callback = null, int intentos = 1)
        {
            // Only the fields the numbering depends on are filled; the rest keep the CapturaPoliza
            // defaults.
            CapturaPoliza objPoliza = new CapturaPoliza()
            {
                Empresa = new EmpresaDTO { Id = idEmpresa },
                Sucursal = new SucursalDTO { Id = idSucursal },
                TipoPoliza = new TipoPoliza { Id = idTipoPoliza },
                Fecha = fechaPoliza,
                Estado = estadoPoliza
            };

            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/BuscarClaveSiguientePoliza",
                Params = new Dictionary<string, object> 
                { 
                    { "objPoliza", Security.Base64Encode(JsonManager.ConvertObjectToJSON(objPoliza)) } 

                },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        ServerResult _map = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (_map.success)
                        {
                            // Convert.ToInt32 parses message; a non-numeric message throws inside
                            // the response handler.
                            if (callback != null) 
                                callback(Convert.ToInt32(_map.message), new EventArgs());
                        }
                        else
                        {
                            // A server refusal here and a transport error below are retried the
                            // same way, with identical arguments and the counter raised by one.
                            if (intentos < 3)
                                ServiciosCapturaPoliza.BuscarClaveSiguientePoliza(idEmpresa, idSucursal, idTipoPoliza, fechaPoliza, estadoPoliza, callback, intentos + 1);
                        }
                    }
                    else {
                        if (intentos < 3)
                            ServiciosCapturaPoliza.BuscarClaveSiguientePoliza(idEmpresa, idSucursal, idTipoPoliza, fechaPoliza, estadoPoliza, callback, intentos + 1);
                    }
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Saves a new poliza or updates an existing one, and passes the server's saved copy to
        /// callback. intentos starts at 0 and retries happen while it is below 3, so up to four
        /// requests go out (0, 1, 2, 3). After the fourth failure an alert shows either the
        /// server's message or a fixed text, and callback is not called.
        /// </summary>
        public static void GuardarActualizarCapturaPoliza(CapturaPoliza entity, EventHandler callback, int intentos = 0, bool actualizarBitacora = true)
        {
            // The flag is written onto the caller's entity, so it travels with every retry and
            // stays set after the call returns.
            entity.ActualizarBitacora = actualizarBitacora;

            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/GuardarActualizarCapturaPoliza",
                Params = new Dictionary<string, object> { { "strObj", Security.Base64Encode(JsonManager.ConvertObjectToJSON(entity)) } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        ServerResult _map = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (_map.success)
                        {
                            // The caller's entity is not updated from the reply. Callers take the
                            // saved version from the callback sender.
                            CapturaPoliza _capturaPolizaEncabezado = (CapturaPoliza)JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), Security.Base64Decode(_map.message));

                            if (callback != null)
                                callback(_capturaPolizaEncabezado, new EventArgs());
                        }
                        else
                        {
                            if (intentos < 3)
                                ServiciosCapturaPoliza.GuardarActualizarCapturaPoliza(entity, callback, intentos + 1, actualizarBitacora);
                            else
                            {
                                // Only the last attempt's server message reaches the user; earlier
                                // failures are silent.
                                CajaAlerta.Mostrar(_map.message, VelleLio.Silverlight.Controls.enumTipoAlerta.Excalamacion);
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (intentos < 3)
                            ServiciosCapturaPoliza.GuardarActualizarCapturaPoliza(entity, callback, intentos + 1, actualizarBitacora);
                        else
                        {
                            // A transport failure on the last attempt shows this fixed text,
                            // because there is no server message to display.
                            CajaAlerta.Mostrar("Ocurrio un error al Guardar la Póliza, favor de intentarlo de nuevo.", VelleLio.Silverlight.Controls.enumTipoAlerta.Excalamacion);
                            return;
                        }
                    }
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Saves one detail line, with the same four-attempt recursion as the header save (intentos
        /// 0 to 3). When the retries run out, no alert is shown and callback is never called, so
        /// the caller gets no signal.
        /// </summary>
        public static void GuardarActualizarCapturaPolizaDetalle(CapturaPolizaDetalle entity, EventHandler callback, int intentos = 0)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/GuardarActualizarCapturaPolizaDetalle",
                Params = new Dictionary<string, object> { { "strJson", Security.Base64Encode(JsonManager.ConvertObjectToJSON(entity)) } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        ServerResult _map1 = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (_map1.success)
                        {
                            // The detail comes back Base64-encoded inside message, like the header
                            // replies.
                            CapturaPolizaDetalle _capturaPoliza = (CapturaPolizaDetalle)JsonManager.ConvertJsonToObject(typeof(CapturaPolizaDetalle), Security.Base64Decode(_map1.message));
                            if (callback != null)
                                callback(_capturaPoliza, new EventArgs());
                        }
                        else
                        {
                            if (intentos < 3)
                                ServiciosCapturaPoliza.GuardarActualizarCapturaPolizaDetalle(entity, callback, intentos + 1);
                        }
                    }
                    else { 
                        if (intentos < 3)
                            ServiciosCapturaPoliza.GuardarActualizarCapturaPolizaDetalle(entity, callback, intentos + 1);
                    }
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Saves only the header. Response handling and the retry and alert rules mirror
        /// GuardarActualizarCapturaPoliza, except that ActualizarBitacora is left as the caller set
        /// it.
        /// </summary>
        public static void GuardarCapturaPolizaEncabezado(CapturaPoliza entity, EventHandler callback, int intentos = 0)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/GuardarCapturaPolizaEncabezado",
                Params = new Dictionary<string, object> { { "strObj", Security.Base64Encode(JsonManager.ConvertObjectToJSON(entity)) } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        ServerResult _map = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (_map.success)
                        {
                            CapturaPoliza _capturaPolizaEncabezado = (CapturaPoliza)JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), Security.Base64Decode(_map.message));

                            if (callback != null)
                                callback(_capturaPolizaEncabezado, new EventArgs());
                        }
                        else
                        {
                            if (intentos < 3)
                                ServiciosCapturaPoliza.GuardarCapturaPolizaEncabezado(entity, callback, intentos + 1);
                            else
                            {
                                CajaAlerta.Mostrar(_map.message, VelleLio.Silverlight.Controls.enumTipoAlerta.Excalamacion);
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (intentos < 3)
                            ServiciosCapturaPoliza.GuardarCapturaPolizaEncabezado(entity, callback, intentos + 1);
                        else
                        {
                            CajaAlerta.Mostrar("Ocurrio un error al Guardar la Póliza, favor de intentarlo de nuevo.", VelleLio.Silverlight.Controls.enumTipoAlerta.Excalamacion);
                            return;
                        }
                    }
                })
            };
            _request.Request();
        }

        #region Métodos Privados HQL
        /// <summary>
        /// Builds the optional date condition appended to the lookup query. It returns an 'and
        /// (...)' range for Abierta and Detallada, a year condition for PendienteVerificacion and
        /// Proceso, and an empty string for any other state.
        /// </summary>
        private static string HQLFiltroFechaTipoPoliza(int _iniciaNumeracion, DateTime _fecha, enumEstadoPoliza _estadoEvaluar)
        {
            DateTime? fechaInicio = null;
            DateTime? fechaFin = null;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (_estadoEvaluar == enumEstadoPoliza.Abierta || _estadoEvaluar == enumEstadoPoliza.Detallada) // Solo requeerimos a la busqueda por fechas cuando esta abierta o detallada, ya que el resto se muestran todas las registradas por año
            {
                // _iniciaNumeracion picks the range: 1 is the month containing _fecha, 2 is its
                // calendar year. Any other value leaves both dates null, so no condition is added
                // even for open polizas.
                switch (_iniciaNumeracion)
                {
                    case 1: // Por mes
                        fechaInicio = new DateTime(_fecha.Year, _fecha.Month,1);
                        // DaysInMonth sets the last day. For example, a _fecha in month 2 of a
                        // leap year gives day 1 to day 29, and month 4 of any year gives day 1 to
                        // day 30.
                        fechaFin = new DateTime(_fecha.Year, _fecha.Month, DateTime.DaysInMonth(_fecha.Year, _fecha.Month));
                        break;
                    case 2: // Por año
                        fechaInicio = new DateTime(_fecha.Year, 1, 1);
                        fechaFin = new DateTime(_fecha.Year, 12, 31);
                        break;
                }

                // Both ends are compared as yyyyMMdd text. SQL Server style 112 renders the stored
                // date the same way, without time, and fixed-width digit strings sort in date
                // order, so >= and <= bound the range inclusively.
                if (fechaInicio.HasValue && fechaFin.HasValue)
                    sb.Append(string.Format("and ( convert(varchar,obj.Fecha,112)>='{0}' and convert(varchar,obj.Fecha,112)<='{1}' ) ",fechaInicio.Value.ToString("yyyyMMdd"), fechaFin.Value.ToString("yyyyMMdd")));
            }
            else if (_estadoEvaluar == enumEstadoPoliza.PendienteVerificacion || _estadoEvaluar == enumEstadoPoliza.Proceso)
            {
                // No month range applies here: every poliza in _fecha's year passes.
                sb.Append(string.Format("and Year(obj.Fecha) = {0}) ", _fecha.Year));
            }
            return sb.ToString();
        }
        #endregion


        #region Impresiones
        /// <summary>
        /// Opens a server-relative URL in a browser window named ImpresionComprobante, sized to the
        /// screen's available area. Under standard window.open behaviour, a later call with the
        /// same name loads into that window if it is still open, instead of opening another.
        /// </summary>
        public static void ImprimirPolizaCheque(String URL)
        {
            // availWidth and availHeight are read through JavaScript eval and parsed as decimals,
            // only to be concatenated into the window feature string.
            decimal tamPantallaAncho = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
            decimal tamPantallaAlto = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
            String URLCompleta = Tools.ServerUri() + URL;
            HtmlPage.Window.Invoke("open", URLCompleta, "ImpresionComprobante", "left=0,top=0,resizable=1,scrollbars=1,height=" + tamPantallaAlto + ",width=" + tamPantallaAncho + ",toolbar=0,status=no,fullscreen=0,location=0");
        }

        /// <summary>
        /// Requests the poliza printout, sending the two booleans as 1 or 0. The callback runs
        /// first with the raw ServerResult. Then a non-empty message is treated as a relative URL
        /// and opened through ImprimirPolizaCheque, while an empty one opens the shared report
        /// viewer.
        /// </summary>
        public static void ImprimirCapturaPoliza(int id, bool NoImprimirCapturaSAT,
                                                 bool ImprimirDatosDIOT, EventHandler callback)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ImprimirCapturaPolizaLigero",
                Params = new Dictionary<string, object> { 
                    { "id", id },
                    { "noImprimirCapturaSAT", NoImprimirCapturaSAT ? 1 : 0 },
                    { "ImprimirDatosDIOT", ImprimirDatosDIOT ? 1 : 0 }
                },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        ServerResult _map = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (callback != null)
                            callback(_map, new EventArgs());

                        if (!String.IsNullOrEmpty(_map.message))
                            ImprimirPolizaCheque(_map.message);
                        else
                            Tools.AbrirVisualizadorReporte();
                    }
                })
            };
            _request.Request();
        }
        #endregion

        #region CapturasSAT
        /// <summary>
        /// Loads the SAT capture by id. An empty response body becomes a new CapturasSAT, so when
        /// the request succeeds the callback always receives a non-null object.
        /// </summary>
        public static void ObenterCapturaSAT(long idCapturaSAT, EventHandler _callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ObenterCapturaSAT",
                Params = new Dictionary<string, object> { { "idCapturaSAT", idCapturaSAT} },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        CapturasSAT _rst = null;
                        if (!String.IsNullOrEmpty(a.Result))
                        {
                            _rst = (CapturasSAT)JsonManager.ConvertJsonToObject(typeof(CapturasSAT), a.Result);
                        }
                        else {
                            _rst = new CapturasSAT();
                        }

                        if (_callback != null)
                            _callback(_rst, new EventArgs());
                    }
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Saves the SAT capture tied to one detail line. The detail id goes as its own parameter,
        /// outside the Base64 JSON.
        /// </summary>
        public static void GuardarActualizarCapturaSAT(CapturasSAT entidad, Int64 idCapturaPolizaDetalle, EventHandler _callback = null)
        {
            string json = Security.Base64Encode(JsonManager.ConvertObjectToJSON(entidad));
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/GuardarActualizarCapturaSAT",
                Params = new Dictionary<string, object> { 
                    { "strEntidad", json },
                    { "idCapturaPolizaDetalle", idCapturaPolizaDetalle }
                },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a) {
                    if (a.Error == null)
                    {
                        CapturasSAT _rst = (CapturasSAT)JsonManager.ConvertJsonToObject(typeof(CapturasSAT), a.Result);
                        if (_callback != null)
                            _callback(_rst, new EventArgs());
                    }
                })
            };
            _request.Request();
        }
        #endregion

        #region Polizas / Encabezados
        /// <summary>
        /// Sends the whole header to be changed, and gives the callback the server's CapturaPoliza
        /// parsed from plain JSON.
        /// </summary>
        public static void CambiarEncabezadosPoliza(CapturaPoliza entity, EventHandler callback = null)
        {

            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/CambiarEncabezadosPoliza",
                Params = new Dictionary<string, object>
                {
                    {
                        "strEntidad", Security.Base64Encode(JsonManager.ConvertObjectToJSON(entity))
                    }
                },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        CapturaPoliza _resp = (CapturaPoliza)JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), a.Result);
                        if (callback != null)
                            callback(_resp, new EventArgs());
                    }
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Changes only the date of one poliza, sent as three separate integers. On success the
        /// callback gets a null sender; on a transport error it is not called.
        /// </summary>
        public static void CambiarEncabezadosPolizaFecha(int idPoliza, int anio, int mes, int dia, EventHandler callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/CambiarEncabezadosPolizaFecha",
                Params = new Dictionary<string, object>
                {
                    { "idPoliza", idPoliza },
                    { "anio", anio },
                    { "mes", mes },
                    { "dia", dia }
                },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        if (callback != null)
                            callback(null, new EventArgs());
                    }
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Changes company, branch, type, number and date of one poliza in a single request.
        /// fechaPoliza is passed through as text, so its format is whatever the caller builds.
        /// Callback behaviour matches CambiarEncabezadosPolizaFecha.
        /// </summary>
        public static void CambiarEncabezadoPoliza(int idPoliza, int idEmpresa, int idSucursal, int idTipoPoliza, int numeroPoliza, string fechaPoliza,
                                                   EventHandler callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/CambiarEncabezadoPoliza",
                Params = new Dictionary<string, object>
                {
                    { "idPoliza", idPoliza },
                    { "idEmpresa", idEmpresa },
                    { "idSucursal", idSucursal },
                    { "idTipoPoliza", idTipoPoliza },
                    { "numeroPoliza", numeroPoliza },
                    { "fechaPoliza", fechaPoliza }
                },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        if (callback != null)
                            callback(null, new EventArgs());
                    }
                })
            };
            _request.Request();
        }
        #endregion

        #region Metodos para Validación de Cuentas Contables
        /// <summary>
        /// Fetches the detail lines within a date range and company whose accounts are not at the
        /// last level, as a ListaCapturaPolizaDetalleVerificador. Dates and company travel as the
        /// strings given.
        /// </summary>
        public static void ObtenerCapturaPolizaDetalleNoUltimoNivel(string fechaInicio, string fechaFin, string empresa, EventHandler _callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ObtenerCapturaPolizaDetalleNoUltimoNivel",
                Params = new Dictionary<string, object>{
                    { "fechaInicio", fechaInicio},
                    { "fechaFin", fechaFin},
                    { "empresa", empresa }
                },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a) {
                    if (a.Error == null)
                    {
                        ListaCapturaPolizaDetalleVerificador _lista = (ListaCapturaPolizaDetalleVerificador)JsonManager.ConvertJsonToObject(typeof(ListaCapturaPolizaDetalleVerificador), a.Result);

                        if (_callback != null)
                            _callback(_lista, new EventArgs());
                    }
                })
            };
            _request.Request();
        }
        /// <summary>
        /// Runs the check above and warns the user if any offending line exists. With an empty
        /// list, callback always runs. With findings, it runs only after the alert is accepted, and
        /// only if ejecutarCallback is true. callback is invoked without a null check, so it must
        /// be supplied whenever either path can reach it.
        /// </summary>
        public static void ValidaCuentasUltimoNivel(string fechaInicio, string fechaFin, string empresa, EventHandler callback, bool ejecutarCallback = false)
        {
            ObtenerCapturaPolizaDetalleNoUltimoNivel(fechaInicio, fechaFin, empresa, delegate(object s, EventArgs a)
            {
                ListaCapturaPolizaDetalleVerificador _list = (ListaCapturaPolizaDetalleVerificador)s;
                if (_list.Count > 0)
                {
                    String msg = "Existen Capturas de Pólizas con Cuentas Contables que no son de último nivel:\r\n";
                    // With more than five findings, the first six are listed, followed by an
                    // ellipsis line. For example, 8 findings show rows 0 to 5 and then '.....',
                    // while exactly 5 findings take the else branch and show all five. The bound
                    // of 6 cannot overrun because Count > 5 means at least six items.
                    if (_list.Count > 5)
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            // The placeholders are numbered out of argument order: {4} is the
                            // branch, so each line reads company, branch, poliza, date, account.
                            msg += String.Format("Empresa: {0}, Sucursal: {4}, Póliza: {1}, Fecha: {2}, Cuenta: {3}\r\n", _list[i].EmpresaClave, _list[i].Poliza, _list[i].Fecha, _list[i].Cuenta,_list[i].SucursalClave);
                        }
                        msg += ".....\r\n";
                    }
                    else
                    {
                        foreach (CapturaPolizaDetalleVerificador capturaPolizaDetalleVerificador in _list)
                        {
                            msg += String.Format("Empresa: {0}, Sucursal: {4}, Póliza: {1}, Fecha: {2}, Cuenta: {3}\r\n", capturaPolizaDetalleVerificador.EmpresaClave,
                                                    capturaPolizaDetalleVerificador.Poliza, capturaPolizaDetalleVerificador.Fecha, capturaPolizaDetalleVerificador.Cuenta,
                                                    capturaPolizaDetalleVerificador.SucursalClave);
                        }
                    }
                    
                    // Only the Aceptar button sequence is used; the other captions and 500 are
                    // passed to CajaAlerta as given.
                    CajaAlerta.Mostrar(msg, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => {
                        if (ejecutarCallback)
                            callback(_list, new EventArgs());
                    }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 500);

                }
                else {
                    callback(_list, new EventArgs());
                }
            });
        }
        #endregion

        #region Metodo Reprocesar Saldos
        /// <summary>
        /// Asks the server to recompute balances for one company and year. The callback fires with
        /// a null sender on every response, including transport errors, so it signals completion,
        /// not success.
        /// </summary>
        public static void ReprocesarSaldos(int idEmpresa, int anio, EventHandler callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ReprocesarSaldos",
                Params = new Dictionary<string, object>{
                    { "idEmpresa", idEmpresa },
                    { "anio" , anio }
                },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object ss, UploadStringCompletedEventArgs aa) {
                    if (callback != null)
                        callback(null, new EventArgs());
                })
            };
            _request.Request();
        }
        #endregion

        #region Metodos Para Verificar Polizas
        /// <summary>
        /// Sends the verifier parameters and a tipo code, then returns the polizas listed in
        /// ServerResult.Lista. A null or empty Lista yields an empty ListaCapturaPolizaBusqueda,
        /// never null.
        /// </summary>
        public static void ActualizarSaldosContabilidad(rptVerificadorPolizasUI rpt, int tipo, EventHandler callback = null)
        {
            string base64String = Security.Base64Encode(JsonManager.ConvertObjectToJSON(rpt));
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ActualizarSaldosContabilidad",
                Params = new Dictionary<string, object> { { "strObj", base64String }, { "tipo", tipo } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult _map = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    ListaCapturaPolizaBusqueda _list = new ListaCapturaPolizaBusqueda();

                    if (!String.IsNullOrEmpty(_map.Lista))
                    {
                        // Lista is Base64 JSON and is decoded before parsing, like message in the
                        // other wrapped replies.
                        _list = (ListaCapturaPolizaBusqueda)JsonManager.ConvertJsonToObject(typeof(ListaCapturaPolizaBusqueda), Security.Base64Decode(_map.Lista));
                    }
                  

                    if (callback != null)
                        callback(_list, new EventArgs());
                })
            };
            _request.Request();
        }
        #endregion

        #region Metodos Para Cartera CXP
        //========================================================
        //MĒTODOS PARA CARTERA CUENTAS POR PAGAR PROVEEDORES
        //========================================================
        public static void BuscarCarteraContabilidadCXPSaldos(int idEmpresa, int idSucursal, int idProveedor,int idCuenta, EventHandler callback, int intentos = 1)
        {
            // Loads payable balances for a company, branch, supplier and account. intentos starts
            // at 1, and an unsuccessful result retries until it reaches 3. At that point the
            // server message is shown, and callback gets an empty list once the alert closes. The
            // callback is therefore reached either on success or after three failed attempts.
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/BuscarCarteraContabilidadCXPSaldos",
                Params = new Dictionary<string, object> { 
                    {"idEmpresa", idEmpresa},
                    {"idSucursal", idSucursal},
                    {"idProveedor", idProveedor},
                    {"idCuenta", idCuenta}
                },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    ListaCarteraContabilidadCXPSaldo _list = new ListaCarteraContabilidadCXPSaldo();
                    if (serverResult.success)
                    {
                        // On success, message carries Base64 JSON of the balance list.
                        _list = (ListaCarteraContabilidadCXPSaldo)JsonManager.ConvertJsonToObject(typeof(ListaCarteraContabilidadCXPSaldo), Security.Base64Decode(serverResult.message));
                        callback(_list, new EventArgs());
                    }
                    else {
                        if (intentos == 3)
                        {
                            CajaAlerta.Mostrar(serverResult.message, callback: delegate(object ss, EventArgs aa)
                            {
                                // The list handed over here is still the empty one created before
                                // the success check.
                                callback(_list, new EventArgs());
                            });
                        }
                        else
                        {
                            ServiciosCapturaPoliza.BuscarCarteraContabilidadCXPSaldos(idEmpresa, idSucursal, idProveedor, idCuenta, callback, intentos + 1);
                        }
                    }
                })
            };
            _request.Request();
        }

        //========================================================
        //MĒTODO PARA GUARDAR Y ACTUALIZAR CARTERA CXP
        //========================================================
        public static void GuardarActualizarCarteraContabilidadCXP(CarteraContabilidadCXP factura, EventHandler callback)
        {
            // Saves a payable invoice record. The callback receives null as soon as any response
            // arrives, whatever the outcome, and it is called without a null check.
            string base64String = Security.Base64Encode(JsonManager.ConvertObjectToJSON(factura));
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/GuardarActualizarCarteraContabilidadCXP",
                Params = new Dictionary<string, object> { 
                    { "strObjeto", base64String }
                },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    callback(null, new EventArgs());
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Checks the order and procedure numbers against the request type chosen in
        /// cboTipoSolicitud. Types 1 and 2 (AF and FC in LlenarTipoSolicitud) require the order
        /// number; 3 and 4 (DE and CO) require the procedure number; any other id requires neither.
        /// Any non-empty field is then format-checked whatever the type. Only the first failure is
        /// reported, because each later check runs only while valido is still true.
        /// </summary>
        public static bool ValidarNumOrdenTramite(ComboText cboTipoSolicitud, CajaTexto txtNumeroOrden, CajaTexto txtNumeroTramite)
        {
            bool valido = true;
            string msg = "";
            // dynamic lets Foco be called on whichever CajaTexto failed. It stays null when
            // everything passes, and the alert that uses it is shown only when it has been set.
            dynamic _ctrl = null;

            switch (cboTipoSolicitud.SelectedId)
            {
                case 1:
                case 2:
                    if (String.IsNullOrEmpty(txtNumeroOrden.Text))
                    {
                        valido = false;
                        msg = "El Número de Orden es un dato requerido, favor de Revisar. Ejemplo: ABC1234567/18";
                        _ctrl = txtNumeroOrden;
                    }
                    break;
                case 3:
                case 4:
                    if (String.IsNullOrEmpty(txtNumeroTramite.Text))
                    {
                        valido = false;
                        msg = "El Número de Tramite es un dato requerido, favor de Revisar. Ejemplo: LN123456789012";
                        _ctrl = txtNumeroTramite;
                    }
                    break;
            }

            // This check runs even when the selected type requires only the procedure number, so a
            // filled but malformed order number still fails.
            if (!String.IsNullOrEmpty(txtNumeroOrden.Text))
            {
                if (valido)
                {
                    Regex rgxOrden;
                    // The pattern is unanchored, so IsMatch accepts the form anywhere in the text.
                    // 'ABC1234567/18' passes, and so does the same text with extra characters
                    // around it. 'abc1234567/18' fails because [A-Z] is case-sensitive.
                    rgxOrden = new Regex(@"[A-Z]{3}[0-9]{7}(/)[0-9]{2}");
                    if (!rgxOrden.IsMatch(txtNumeroOrden.Text))
                    {
                        valido = false;
                        msg = "El Número de Orden no es un formato correcto, favor de Revisar. Ejemplo: ABC1234567/18";
                        _ctrl = txtNumeroOrden;
                    }
                }
            }

            if (!String.IsNullOrEmpty(txtNumeroTramite.Text))
            {
                if (valido)
                {
                    Regex rgxTramite;
                    // Two capital letters and then twelve digits, also unanchored.
                    // 'LN123456789012' passes; 'LN12345678901', with eleven digits, fails.
                    rgxTramite = new Regex(@"[A-Z]{2}[0-9]{12}");
                    if (!rgxTramite.IsMatch(txtNumeroTramite.Text))
                    {
                        valido = false;
                        msg = "El Número de Tramite no es un formato correcto, favor de Revisar. Ejemplo: LN123456789012";
                        _ctrl = txtNumeroTramite;
                    }
                }
            }

            if (!valido)
            {
                // Focus returns to the offending box only after the user dismisses the alert; by
                // then the method has already returned false.
                CajaAlerta.Mostrar(msg, enumTipoAlerta.Advertencia, callback: delegate(object s, EventArgs a)
                {
                    _ctrl.Foco(100);
                });
            }

            return valido;
        }
        #endregion

        #region Controles Combos
        /// <summary>
        /// Fills the month combo with ids 1 to 12, matching DateTime month numbers, with clave
        /// falling back to the displayed name. Items are appended, so calling this twice on the
        /// same combo duplicates them.
        /// </summary>
        public static void LlenarMeses(ComboText cboMes)
        {
            AgregarItemCombo(cboMes, 1, "01 Enero");
            AgregarItemCombo(cboMes, 2, "02 Febrero");
            AgregarItemCombo(cboMes, 3, "03 Marzo");
            AgregarItemCombo(cboMes, 4, "04 Abril");
            AgregarItemCombo(cboMes, 5, "05 Mayo");
            AgregarItemCombo(cboMes, 6, "06 Junio");
            AgregarItemCombo(cboMes, 7, "07 Julio");
            AgregarItemCombo(cboMes, 8, "08 Agosto");
            AgregarItemCombo(cboMes, 9, "09 Septiembre");
            AgregarItemCombo(cboMes, 10, "10 Octubre");
            AgregarItemCombo(cboMes, 11, "11 Noviembre");
            AgregarItemCombo(cboMes, 12, "12 Diciembre");
        }

        public static void LlenarTipoSolicitud(ComboText cboTipoSolicitud)
        {
            // Ids 1 to 4 are the values ValidarNumOrdenTramite switches on; here clave is set to
            // the two-letter code.
            AgregarItemCombo(cboTipoSolicitud, 1, "AF Acto de Fiscalización", "AF");
            AgregarItemCombo(cboTipoSolicitud, 2, "FC Fiscalización Compulsa", "FC");
            AgregarItemCombo(cboTipoSolicitud, 3, "DE Devolución", "DE");
            AgregarItemCombo(cboTipoSolicitud, 4, "CO Compensación", "CO");
        }

        /// <summary>
        /// Appends one ConsultaGenerica to the combo, creating the list on first use. If
        /// ItemsSource is already set, it must be a ListaConsultaGenerica or the cast below throws.
        /// </summary>
        public static void AgregarItemCombo(ComboText cbo, int id, string nombre, string clave = "")
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();

            // An empty clave falls back to nombre, so every item has a non-empty Clave as long as
            // nombre is non-empty.
            if (clave == "")
                clave = nombre;

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica()
            {
                Id = id,
                Clave = clave,
                ClaveNombre = nombre
            });
        }
        #endregion

        #region Generacion Polizas Ordenado Especial
        /// <summary>
        /// Opens a generic editable catalog of PolizaOrdenadoEspecial rows for one PolizaGenerar.
        /// Each row names an account with two flags, and the grid is sorted by Orden.
        /// </summary>
        public static void AbrirCatalogoGeneracionPolizaOrdenadoEspecial(int idPolizaGenerar)
        {
            ctrlCatalogoGenerico ctrlGen = new ctrlCatalogoGenerico();
            ctrlGen.Icono = new Image()
            {
                Source = new BitmapImage()
                {
                    UriSource = new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/polizas.png", UriKind.RelativeOrAbsolute)
                }
            };

            ctrlGen.Titulo = "Ordenado Especial de la Póliza";
            ctrlGen.CampoOrdenar = "Orden";
            ctrlGen.Width = 500;
            ctrlGen.Height = 400;
            // The filter limits the grid to rows of this PolizaGenerar id.
            ctrlGen.Filtro = "PolizaGenerar.Id = " + idPolizaGenerar.ToString();

            ctrlGen.EtiquetaClave = "";
            ctrlGen.EtiquetaTotales = "";
            ctrlGen.TituloReporte = "";

            ctrlGen.TipoEntidad = typeof(PolizaOrdenadoEspecial);
            ctrlGen.TipoEntidadLista = typeof(ListaPolizaOrdenadoEspecial);

            ctrlGen.Columnas = new ListaColumnaGrid 
            {
                new ColumnaGrid { 
                    Encabezado = "Cuenta", ColocarToolTipAutomatico=true, TextoAyuda="Puede ser la cuenta de mayor o algo que contengar al inicio. Ejemplo: '1025' o '1025 00001' e incluirar todas las cuentas que inicien con '1025 00001' ",
                    TextoObligatorio="Debe de indicar una cuenta.",
                    TipoEditor = enumTipoEditor.BusquedaGenerica, EsObligatorio=true, Longitud = 300, TipoDato=enumTipoDato.Cadena, Width = 200, PropiedadMapeo = "Cuenta"
                },new ColumnaGrid { 
                    Encabezado = "A Totales", ColocarToolTipAutomatico=true, TextoAyuda="Si esta opción esta habilitada se agruparan todos los detalles por cuenta.",
                    TipoEditor = enumTipoEditor.Logico, Width = 60, PropiedadMapeo = "EsTotales", Render = "EsTotalesRender"
                },new ColumnaGrid { 
                    Encabezado = "Es Debe", ColocarToolTipAutomatico=true, TextoAyuda="Si esta opción esta habilitada tomará solo las cuentas indicada y que tengan importe en el Cargo.",
                    TipoEditor = enumTipoEditor.Logico, Width = 60, PropiedadMapeo = "EsDebe", Render = "EsDebeRender"
                }
            };

            // Before saving, Orden is rewritten from the grid position, so the stored order
            // follows the row order the user sees: rows 0, 1 and 2 get Orden 1, 2 and 3. The
            // renumbered list is then set back as the grid's data source.
            ctrlGen.AntesGrabarRegistros += delegate(object s, EventArgs a)
            {
                ListaPolizaOrdenadoEspecial listaOrdenado = ctrlGen.GridCaptura.ObtenerListaDatos();
                for (int x = 0; x < listaOrdenado.Count; x++)
                {
                    listaOrdenado[x].Orden = x + 1;
                }
                ctrlGen.GridCaptura.FuenteDatos = listaOrdenado;
            };

            ctrlGen.Show();
        }
        #endregion

        #region Metodos para combo sucursal genérico
        /// <summary>
        /// Loads branches for the accounting combo. Only transport errors are retried, while
        /// intentos &lt;= 3 starting from 1, so up to four requests go out (1, 2, 3, 4). After that
        /// nothing is reported and the callback is not called.
        /// </summary>
        public static void ObtenerSucursalesContabilidad(EventHandler _callback = null, int intentos = 1)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ObtenerSucursalesContabilidad",
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a) {

                    if (a.Error == null)
                    {
                        ListaSucursalDTO _lstRst = (ListaSucursalDTO)JsonManager.ConvertJsonToObject(typeof(ListaSucursalDTO), a.Result);

                        if (_callback != null)
                            _callback(_lstRst, new EventArgs());
                    }
                    else {
                        if (intentos <= 3)
                        {
                            ServiciosCapturaPoliza.ObtenerSucursalesContabilidad(_callback, intentos + 1);
                        }
                    }
                })
            };
            _request.Request();
        }
        #endregion

        #region Balanzas
        /// <summary>
        /// Asks the server to fill the year-comparison balance for a company. The reply is plain
        /// BalanceComparativoAnual JSON, with no ServerResult wrapper.
        /// </summary>
        public static void AutoAsignarBalanceComparativoAnual(int idEmpresa, EventHandler _callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/AutoAsignarBalanceComparativoAnual",
                Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        BalanceComparativoAnual rst = (BalanceComparativoAnual)JsonManager.ConvertJsonToObject(typeof(BalanceComparativoAnual), a.Result);

                        if (_callback != null)
                            _callback(rst, new EventArgs());
                    }
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Sends the balance as Base64 JSON and gives the callback the server's
        /// BalanceComparativoAnual. No window is opened here.
        /// </summary>
        public static void ImprimirBalanceComparativoAnual(BalanceComparativoAnual balance, EventHandler _callback = null)
        {
            string entidad = Security.Base64Encode(JsonManager.ConvertObjectToJSON(balance));
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ImprimirBalanceComparativoAnual",
                Params = new Dictionary<string, object> { { "strObj", entidad } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a) {
                    if (a.Error == null)
                    {
                        BalanceComparativoAnual rst = (BalanceComparativoAnual)JsonManager.ConvertJsonToObject(typeof(BalanceComparativoAnual), a.Result);

                        if (_callback != null)
                            _callback(rst, new EventArgs());                        
                    }
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Same exchange as ImprimirBalanceComparativoAnual, but on the comparative
        /// income-statement route.
        /// </summary>
        public static void ImprimirEstadoResultadoComparativo(BalanceComparativoAnual balance, EventHandler _callback = null)
        {
            string entidad = Security.Base64Encode(JsonManager.ConvertObjectToJSON(balance));
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ImprimirEstadoResultadoComparativo",
                Params = new Dictionary<string, object> { { "strObj", entidad } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a) {
                    if (a.Error == null)
                    {
                        BalanceComparativoAnual rst = (BalanceComparativoAnual)JsonManager.ConvertJsonToObject(typeof(BalanceComparativoAnual), a.Result);

                        if (_callback != null)
                            _callback(rst, new EventArgs());
                    }
                })
            };
            _request.Request();
        }
        #endregion

        #region ISR
        /// <summary>
        /// Sends the tariff as Base64 JSON. On success the callback gets null; no window is opened
        /// here.
        /// </summary>
        public static void ImprimirCalculoISR(TarifaISRUI tarifa, EventHandler _callback = null)
        {
            string entidad = Security.Base64Encode(JsonManager.ConvertObjectToJSON(tarifa));
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ImprimirCalculoISR",
                Params = new Dictionary<string, object> { { "strObj", entidad } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        if (_callback != null)
                            _callback(null, new EventArgs());
                    }
                })
            };
            _request.Request();
        }
        #endregion

        #region GetProveedorNombrePorRfc
        /// <summary>
        /// The callback sender is ServerResult.message, passed as a string.
        /// </summary>
        public static void ObtenerProveedorNombrePorRfc(string rfc, EventHandler _callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ObtenerProveedorNombrePorRfc",
                Params = new Dictionary<string, object> { { "rfc", rfc } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (_callback != null)
                            _callback(result.message, new EventArgs());
                    }
                })
            };
            _request.Request();
        }
        #endregion

        #region GetAniosContabilidad
        /// <summary>
        /// Returns the available years as a ListaConsultaGenerica, the same list type
        /// AgregarItemCombo uses as a combo source.
        /// </summary>
        public static void ObtenerAniosContabilidad(EventHandler _callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ObtenerAniosContabilidad",
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        ListaConsultaGenerica result = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);

                        if (_callback != null)
                            _callback(result, new EventArgs());
                    }
                })
            };
            _request.Request();
        }
        #endregion

        #region Metodos guadar última fecha tecleada en captura de pólizas-consultas-balances
        /// <summary>
        /// Turns month numbers in one year into a full range, from the first day of fechaInicio to
        /// the last day of fechaFin. For example, months 2 and 3 give day 1 of month 2 through day
        /// 31 of month 3, and fechaFin 2 in a leap year ends on day 29. A month outside 1 to 12
        /// makes the DateTime constructor throw.
        /// </summary>
        public static void GuardarUltimaFechaTecleada(int fechaInicio, int fechaFin, int anio, string empresa)
        {
            DateTime _fechaInicio = new DateTime(anio, fechaInicio, 1);
            DateTime _fechaFin = new DateTime(anio, fechaFin, DateTime.DaysInMonth(anio, fechaFin));
            ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(_fechaInicio, _fechaFin, empresa);
        }

        /// <summary>
        /// All three overloads write the same isolated-storage file, each replacing the previous
        /// content, so only the latest range survives. This overload leaves FechaDia unset.
        /// </summary>
        public static void GuardarUltimaFechaTecleada(DateTime fechaInicio, DateTime fechaFin, string empresa)
        {
            rptContabilidadUltimaFechaUI _ultimaFecha = new rptContabilidadUltimaFechaUI()
            {
                FechaInicio = fechaInicio,
                FechaFin = fechaFin,
                Empresa = empresa
            };

            string objJson = JsonManager.ConvertObjectToJSON(_ultimaFecha);
            IsolatedStorage.GrabarArchivo(objJson, "contabilidad_ultima_fecha.txt");
        }

        public static void GuardarUltimaFechaTecleada(rptContabilidadUltimaFechaUI ultimaFecha)
        {
            string json = JsonManager.ConvertObjectToJSON(ultimaFecha);
            IsolatedStorage.GrabarArchivo(json, "contabilidad_ultima_fecha.txt");
        }

        /// <summary>
        /// Restores the last saved range. If the file is blank, it falls back to today for start,
        /// end and day, with no company. A stored record missing Empresa or FechaDia gets empty
        /// text and the current time. Users with ContaUsarEmpresaSucursalSesion always get an empty
        /// company, whatever was stored.
        /// </summary>
        public static rptContabilidadUltimaFechaUI ObtenerUltimaFechaTecleada(Principal principal)
        {
            rptContabilidadUltimaFechaUI rst = new rptContabilidadUltimaFechaUI()
            {
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now,
                FechaDia = DateTime.Now,
                Empresa = ""
            };

            string strRst = IsolatedStorage.LeerArchivo("contabilidad_ultima_fecha.txt");

            // Only non-blank content is parsed; whitespace-only text counts as empty and keeps the
            // defaults.
            if (strRst.Trim() != "")
            {
                // The parsed record replaces the defaults entirely, so FechaInicio and FechaFin
                // then come only from the file.
                rst = (rptContabilidadUltimaFechaUI)JsonManager.ConvertJsonToObject(typeof(rptContabilidadUltimaFechaUI), strRst);
                if (String.IsNullOrEmpty(rst.Empresa))
                    rst.Empresa = "";
                if (!rst.FechaDia.HasValue)
                    rst.FechaDia = DateTime.Now;
            }

            //Permisos para usar todas las empresas
            if (principal.PermisosUsuario.ContaUsarEmpresaSucursalSesion)
                rst.Empresa = "";

            return rst;
        }
        #endregion

        #region Metodos de H Preferencias
        /// <summary>
        /// Reads a company's IVA recovery configuration from plain JSON.
        /// </summary>
        public static void ObtenerCapturaPolizaRecuperacionIVACompNacConfiguracion(int idEmpresa, EventHandler _callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ObtenerCapturaPolizaRecuperacionIVACompNacConfiguracion",
                Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        CapturaPolizaRecuperacionIVACompNacConfiguracion rst = (CapturaPolizaRecuperacionIVACompNacConfiguracion)JsonManager.ConvertJsonToObject(typeof(CapturaPolizaRecuperacionIVACompNacConfiguracion), a.Result);

                        if (_callback != null)
                            _callback(rst, new EventArgs());
                    }
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Saves that configuration as Base64 JSON and passes the server's copy to the callback.
        /// </summary>
        public static void GuardarCapturaPolizaRecuperacionIVACompNacConfiguracion(CapturaPolizaRecuperacionIVACompNacConfiguracion configuracion, EventHandler _callback = null)
        {
            string json = JsonManager.ConvertObjectToJSON(configuracion);
            json = Security.Base64Encode(json);
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/GuardarCapturaPolizaRecuperacionIVACompNacConfiguracion",
                Params = new Dictionary<string, object> { { "strObj", json } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        CapturaPolizaRecuperacionIVACompNacConfiguracion rst = (CapturaPolizaRecuperacionIVACompNacConfiguracion)JsonManager.ConvertJsonToObject(typeof(CapturaPolizaRecuperacionIVACompNacConfiguracion), a.Result);

                        if (_callback != null)
                            _callback(rst, new EventArgs());
                    }
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Lists the invoices for IVA recovery for one company and supplier.
        /// </summary>
        public static void ObtenerFacturasRecuperacionIVA(int idEmpresa, int idProveedor, EventHandler _callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ObtenerFacturasRecuperacionIVA",
                Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa },{"idProveedor", idProveedor} },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        ListaFacturaRecuperacionIVA rst = (ListaFacturaRecuperacionIVA)JsonManager.ConvertJsonToObject(typeof(ListaFacturaRecuperacionIVA), a.Result);

                        if (_callback != null)
                            _callback(rst, new EventArgs());
                    }
                })
            };
            _request.Request();
        }
        #endregion

        #region Métodos para reprocesar saldos Cuentas por pagar
        /// <summary>
        /// Recomputes payables balances without sending any parameters. The callback gets null, on
        /// success only.
        /// </summary>
        public static void ReprocesarSaldosCXP(EventHandler _callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ReprocesarSaldosCXP",
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        if (_callback != null)
                            _callback(null, new EventArgs());
                    }
                })
            };
            _request.Request();
        }
        #endregion

        #region Datos Balance Estado Encabezado Firma
        /// <summary>
        /// Stores a balance or income-statement setup. strObj is sent exactly as given, with no
        /// encoding added here, and esBalance becomes 1 or 0. The callback receives
        /// ServerResult.message.
        /// </summary>
        public static void RespaldarConfiguracionBalanceEstadoResultado(bool esBalance, string strObj, EventHandler _callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/RespaldarConfiguracionBalanceEstadoResultado",
                Params = new Dictionary<string, object> { { "esBalance", esBalance ? 1 : 0 }, { "strObj", strObj } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        ServerResult rst = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (_callback != null)
                            _callback(rst.message, new EventArgs());
                    }
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Reads back that stored setup for a company, delivered as the ServerResult.message
        /// string.
        /// </summary>
        public static void RecuperarConfiguracionBalanceEstadoResultado(int idEmpresa, bool esBalance, EventHandler _callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/RecuperarConfiguracionBalanceEstadoResultado",
                Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa }, { "esBalance", esBalance ? 1 : 0 } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        ServerResult rst = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (_callback != null)
                            _callback(rst.message, new EventArgs());
                    }
                })
            };
            _request.Request();
        }
        #endregion

        #region Verificar Polizas
        /// <summary>
        /// Runs the poliza verifier. The dates go as yyyyMMdd text in the Render fields, which are
        /// written onto the caller's rpt before serialization. Failures reach callError through
        /// AjaxResponseError, not through a.Error checks.
        /// </summary>
        public static void ObtenerVerificadorPolizas(rptVerificadorPolizasUI rpt, EventHandler callback = null, EventHandler callError = null)
        {
            rpt.FechaInicioRender = rpt.FechaInicio.ToString("yyyyMMdd");
            rpt.FechaFinRender = rpt.FechaFin.ToString("yyyyMMdd");

            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ObtenerVerificadorPolizas",
                Params = new Dictionary<string, object> { { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(rpt)) } }
            };
            _request.AjaxResponseError += new EventHandler(delegate(object s, EventArgs a)
            {
                if (callError != null)
                    callError(null, new EventArgs());
            });
            _request.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                ServerResult _map = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                //Abrir En el visualizador de reportes lo que se encontró
                if (!String.IsNullOrEmpty(_map.message))
                {
                    // message is read as two counts separated by '|'. The first opens the report
                    // viewer when it is above zero; the second triggers a follow-up request for
                    // cheques. For example, '3|0' opens the viewer and calls callback, while '0|2'
                    // skips the viewer and fetches cheques, calling callback only once they have
                    // opened.
                    string[] tot = _map.message.Split('|');
                    if (Convert.ToInt32(tot[0]) > 0)
                        VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte();

                    if (Convert.ToInt32(tot[1]) > 0) //Se encontraron cheques
                    {
                        // The cheque request sends no parameters. Its reply message is opened as a
                        // relative URL through ImprimirPolizaCheque, in the shared print window.
                        AjaxRequest _requestCheque = new AjaxRequest()
                        {
                            Uri = "Contabilidad/ObtenerVerificadorPolizasCheques"
                        };
                        _requestCheque.AjaxResponseError += new EventHandler(delegate(object ss, EventArgs aa)
                        {
                            if (callError != null)
                                callError(null, new EventArgs());
                        });
                        _requestCheque.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            ServerResult _map2 = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                            ImprimirPolizaCheque(_map2.message);

                            if (callback != null)
                                callback(null, new EventArgs());
                        });
                        _requestCheque.Request();
                    }
                    else {
                        if (callback != null)
                            callback(null, new EventArgs());
                    }

                }
                else
                {
                    // An empty message still opens the viewer, and in this branch callback
                    // receives the ServerResult instead of null.
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte();
                    if (callback != null)
                        callback(_map, new EventArgs());
                }
            });
            _request.Request();
        }

        /// <summary>
        /// Uses the same date preparation and error wiring as ObtenerVerificadorPolizas. If
        /// detalles holds a path, that file opens in a window named Existencias; otherwise the
        /// report viewer opens. In both cases callback then gets the ServerResult.
        /// </summary>
        public static void ObtenerVerificadorCFDIPolizas(rptVerificadorPolizasUI rpt, EventHandler callback = null, EventHandler callError = null)
        {
            rpt.FechaInicioRender = rpt.FechaInicio.ToString("yyyyMMdd");
            rpt.FechaFinRender = rpt.FechaFin.ToString("yyyyMMdd");

            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ObtenerVerificadorCFDIPolizas",
                Params = new Dictionary<string, object> { { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(rpt)) } }
            };
            _request.AjaxResponseError += new EventHandler(delegate(object s, EventArgs a)
            {
                if (callError != null)
                    callError(null, new EventArgs());
            });
            _request.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                ServerResult _map = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                if (String.IsNullOrEmpty(_map.detalles))
                {
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte();
                }
                else
                {
                    string pathArchivo = Tools.ServerUri() + _map.detalles;
                    HtmlPage.Window.Invoke("open", pathArchivo, "Existencias", "left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0");
                }

                if (callback != null)
                    callback(_map, new EventArgs());

            });
            _request.Request();
        }
        #endregion

        #region Peqeuña Funciones de vial comparativo
        /// <summary>
        /// Loads a page footer for a company. esBalance is already an int here and is passed as is.
        /// The whole response body is Base64 and is decoded before parsing.
        /// </summary>
        public static void ObtenerPiePagina(int idEmpresa, int esBalance, EventHandler callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ObtenerPiePagina",
                Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa }, { "esBalance", esBalance } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    PiePaginaBalanceEstado rst = (PiePaginaBalanceEstado)JsonManager.ConvertJsonToObject(typeof(PiePaginaBalanceEstado), Security.Base64Decode(a.Result));
                    if (callback != null)
                        callback(rst, new EventArgs());
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Saves the footer as Base64 JSON. The callback receives entidad, the object that was
        /// passed in, not anything parsed from the reply.
        /// </summary>
        public static void GuardarActualizarPiePagina(PiePaginaBalanceEstado entidad, EventHandler callback = null)
        {
            string json = JsonManager.ConvertObjectToJSON(entidad);
            json = Security.Base64Encode(json);
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/GuardarActualizarPiePagina",
                Params = new Dictionary<string, object> { { "strObj", json } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a){
                    PiePaginaBalanceEstado piePaginaBalanceEstado = (PiePaginaBalanceEstado)JsonManager.ConvertJsonToObject(typeof(PiePaginaBalanceEstado), a.Result);
                    if (callback != null)
                        callback(entidad, new EventArgs());
                })
            };
            _request.Request();
        }
        #endregion

        /// <summary>
        /// Assigns one reconciliation reference to the records listed in ids, which is sent as
        /// given. The callback fires with null on every response, error or not.
        /// </summary>
        public static void AsignarReferenciaConciliacion(String ids, String referencia, EventHandler callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/AsignarReferenciaConciliacion",
                Params = new Dictionary<string,object>{{"ids",ids},{"referencia",referencia}},
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a) {
                    if (callback != null)
                        callback(null, new EventArgs());
                })
            };
            _request.Request();
        }


        /// <summary>
        /// The callback sender is the boxed bool ServerResult.success for the given account id.
        /// </summary>
        public static void VerificaCuentaContableActivoFijo(int idCuenta, EventHandler callback = null) 
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/VerificaCuentaContableActivoFijo",
                Params = new Dictionary<string, object> { {"idCuenta", idCuenta} },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a) 
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (callback != null)
                    {
                        callback(result.success, new EventArgs());
                    }
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Opens the PolizaGenerar catalog. When it closes, cboPoliza is reloaded with the visible
        /// entries of the same cheque or non-cheque kind and then refocused, so changes made in the
        /// catalog show up in the combo.
        /// </summary>
        public static void AbrirCatalogoPolizasGenerar(VelleLio.Silverlight.Controls.ComboText cboPoliza, bool esCheque = false)
        {
            ctrlPolizaGenerar _ctrl = new ctrlPolizaGenerar(esCheque);
            _ctrl.Closed += delegate(object s, EventArgs a)
            {
                int idPoliza = cboPoliza.SelectedId;
                PolizaGenerar polizaGenerar = new PolizaGenerar();
                // For example, esCheque false produces 'entidad.Visible = true and
                // entidad.EsPolizaCheque =  false '.
                string where = "entidad.Visible = true and entidad.EsPolizaCheque = " + (esCheque ? " true " : " false ");

                cboPoliza.Recargar(where, delegate(object ss, EventArgs aa)
                {
                    cboPoliza.Foco(1);
                }, null);
            };
            _ctrl.Show();
        }

        /// <summary>
        /// Sends the id to the GuardarParametrosPromedioInteres route and opens the report viewer
        /// on any response.
        /// </summary>
        public static void ImprimirPromedioInteres(int id, EventHandler callback = null)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/GuardarParametrosPromedioInteres",
                Params = new Dictionary<string, object> { { "id", id } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a) {
                    Tools.AbrirVisualizadorReporte();
                })
            };
            _request.Request();
        }

        #region Ajuste inflacionario
        /// <summary>
        /// Reads the inflation adjustment for a year and month. callback is required, because it is
        /// invoked without a null check.
        /// </summary>
        public static void ObtenerAjusteInflacionario(int anio, int mes, EventHandler callback)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ObtenerAjusteInflacionario",
                Params = new Dictionary<string, object> { { "anio", anio }, { "mes", mes } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    AjusteInflacionario ajuste = (AjusteInflacionario)JsonManager.ConvertJsonToObject(typeof(AjusteInflacionario), a.Result);
                    callback(ajuste, new EventArgs());
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Sends the adjustment as Base64 JSON and opens the report viewer on any response.
        /// </summary>
        public static void ImprimirAjusteInflacionario(AjusteInflacionario ajuste, EventHandler callback = null)
        {
            string json = Security.Base64Encode(JsonManager.ConvertObjectToJSON(ajuste));
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ImprimirAjusteInflacionario",
                Params = new Dictionary<string, object> {{ "strEntidad", json }  },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a) 
                {
                    Tools.AbrirVisualizadorReporte();
                })
            };
            _request.Request();
        }
        #endregion

        #region Ordenar Asientos
        /// <summary>
        /// Sends the new order as a single string: the entries are joined with '|' and then
        /// Base64-encoded. For example, A, B, C becomes 'A|B|C' before encoding. List order is the
        /// order sent, and an entry containing '|' would read as two entries.
        /// </summary>
        public static void OrdenarAsientosContables(List<string> asientos, EventHandler callback = null)
        {
            string obj = Security.Base64Encode(String.Join("|",asientos.ToArray()));
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/OrdenarAsientosContables",
                Params = new Dictionary<string, object> {{ "strAsientos", obj }  },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a) 
                {
                    if (callback != null)
                        callback(null, new EventArgs());
                })
            };
            _request.Request();
        }
        #endregion

        #region Ordenar Cuentas Rubros
        /// <summary>
        /// Uses the same '|'-joined Base64 encoding as OrdenarAsientosContables, for account and
        /// rubro entries.
        /// </summary>
        public static void OrdenarCuentasContablesRubros(List<string> cuentas, EventHandler callback = null)
        {
            string obj = Security.Base64Encode(String.Join("|", cuentas.ToArray()));
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/OrdenarCuentasContablesRubros",
                Params = new Dictionary<string, object> {{ "strCuentas", obj } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (callback != null)
                        callback(null, new EventArgs());
                })
            };
            _request.Request();
        }
        #endregion

        #region Configuración Permisos Captura Polizas
        /// <summary>
        /// Reads a company's capture-permission configuration. callback is required, because it is
        /// invoked without a null check.
        /// </summary>
        public static void ObtenerCapturaPolizaConfiguracion(int idEmpresa, EventHandler callback)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ObtenerCapturaPolizaConfiguracion",
                Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    CapturaPolizaConfiguracion conf = (CapturaPolizaConfiguracion)JsonManager.ConvertJsonToObject(typeof(CapturaPolizaConfiguracion), a.Result);
                    callback(conf, new EventArgs());
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Saves that configuration as Base64 JSON and returns the server's copy to the required
        /// callback.
        /// </summary>
        public static void GuardarCapturaPolizaConfiguracion(CapturaPolizaConfiguracion configuracion, EventHandler callback)
        {
            string json = JsonManager.ConvertObjectToJSON(configuracion);
            json = Security.Base64Encode(json);
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/GuardarCapturaPolizaConfiguracion",
                Params = new Dictionary<string, object> { { "strObj", json } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    CapturaPolizaConfiguracion conf = (CapturaPolizaConfiguracion)JsonManager.ConvertJsonToObject(typeof(CapturaPolizaConfiguracion), a.Result);
                    callback(conf, new EventArgs());
                })
            };
            _request.Request();
        }
        #endregion

        #region Lista de Cuentas para guardar en el concepto
        /// <summary>
        /// Lists the fuel statement concepts for one uuid, parsed from plain JSON.
        /// </summary>
        public static void ObtenerListaConceptoEstadoCuentaCombustible(string uuid, EventHandler callback)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/ObtenerListaConceptoEstadoCuentaCombustible",
                Params = new Dictionary<string, object> { { "uuid", uuid } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ListaConceptoEstadoCuentaCombustible lista = (ListaConceptoEstadoCuentaCombustible)JsonManager.ConvertJsonToObject(typeof(ListaConceptoEstadoCuentaCombustible), a.Result);
                    callback(lista, new EventArgs());
                })
            };
            _request.Request();
        }
        #endregion

        #region Obtener total de cunetas contables
        /// <summary>
        /// Returns the count held in ServerResult.message as an int. Convert.ToInt32 gives 0 for a
        /// null message and throws for non-numeric text.
        /// </summary>
        public static void CuentasContablesCount(int idEmpresa, EventHandler callback)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/CuentasContablesCount",
                Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult rst = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    callback(Convert.ToInt32(rst.message), new EventArgs());
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Same count exchange, for detail lines per account.
        /// </summary>
        public static void CapturaPolizaDetallePorCuentasContablesCount(int idEmpresa, EventHandler callback)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/CapturaPolizaDetallePorCuentasContablesCount",
                Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult rst = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    callback(Convert.ToInt32(rst.message), new EventArgs());
                })
            };
            _request.Request();
        }

        /// <summary>
        /// Passes ServerResult.message to the callback as a string, without parsing it.
        /// </summary>
        public static void VerificarPolizaDiaActualizar(int idPoliza, EventHandler callback)
        {
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/VerificarPolizaDiaActualizar",
                Params = new Dictionary<string, object> { { "idPoliza", idPoliza } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult rst = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    callback(rst.message, new EventArgs());
                })
            };
            _request.Request();
        }
        #endregion
    }
}
