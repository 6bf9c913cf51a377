/*
 * Wraps treasury-account server calls: each static method sends an AjaxRequest to a Tesoreria or
 * CuentasPorPagar endpoint and hands the parsed result to an optional EventHandler. The callback
 * gets that result as its sender argument, so callers must cast it back to the type the method
 * parses (int, string, list or model) and ignore the empty EventArgs. Most responses are first
 * read as a ServerResult whose message holds the payload, either as a number, plain text,
 * Base64-encoded JSON, or JSON that needs escaping. The methods share no state, and every result
 * arrives asynchronously after the call returns.
 */
using System;
using System.Collections.Generic;
using System.Json;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public class ServiciosCuentaTesoreria
    {
        public static void BuscarClaveSiguiente(int idEmpresa, int idSucursal, int idPadre, EventHandler _callback = null)
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerClaveSiguienteCuentaTesoreria",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", idEmpresa },
                    { "idSucursal", idSucursal },
                    { "idPadre", idPadre }
                },
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                    // Convert.ToInt32 gives 0 for a null message and throws FormatException for
                    // non-numeric text, so the callback receives an int only for a numeric or null
                    // payload.
                    int cuenta = Convert.ToInt32(result.message);
                    if (_callback != null)
                        _callback(cuenta, new EventArgs());
                }
            }.Request();
        }

        public static void BuscarNombreCuentaPorClave(int idEmpresa, int idSucursal, int idPadre, int clave, EventHandler _callback = null)
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/BuscarNombreCuentaPorClave",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", idEmpresa },
                    { "idSucursal", idSucursal },
                    { "idPadre", idPadre },
                    { "clave", clave }
                },
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                    // The account name is passed on as the raw message string, with no further
                    // parsing.
                    string cuenta = result.message;
                    if (_callback != null)
                        _callback(cuenta, new EventArgs());
                }
            }.Request();
        }

        public static void ObtenerSeriesConciliacion(EventHandler _callback = null)
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerSeriesConciliacion",
                AjaxResponse = (s, a) =>
                {
                    // Unlike its neighbours, this response is parsed straight into the list model,
                    // without a ServerResult wrapper.
                    ListaIndicacionConciliacionSerie model = JsonManager.ConvertJsonToObject(typeof(ListaIndicacionConciliacionSerie), a.Result) as ListaIndicacionConciliacionSerie;
                    if (_callback != null)
                        _callback(model, new EventArgs());
                }
            }.Request();
        }

        public static void BuscarMovimientoPorNumero(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int numero, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/BuscarMovimientoPorNumero",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", idEmpresa },
                    { "idSucursal", idSucursal },
                    { "idTipoPoliza", idTipoPoliza },
                    { "fecha", fecha.ToString("yyyyMMdd")},
                    { "numero", numero }
                },
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                    // Two parses are needed: the outer JSON yields a ServerResult whose message is
                    // Base64 text, which is decoded and parsed again into the movement.
                    MovimientoTesoreria model = JsonManager.ConvertJsonToObject(typeof(MovimientoTesoreria), Security.Base64Decode(result.message)) as MovimientoTesoreria;
                    if (callback != null)
                        callback(model, new EventArgs());
                }
            }.Request();
        }

        public static void ObtenerUltimoRegistroMovimientoTesoreria(int idEmpresa, int idSucursal, int idTipoPoliza, int anio, int mes, int tipoEnumeracion, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerUltimoRegistroMovimientoTesoreria",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", idEmpresa },
                    { "idSucursal", idSucursal },
                    { "idTipoPoliza", idTipoPoliza },
                    { "anio", anio },
                    { "mes", mes },
                    { "tipoEnumeracion", tipoEnumeracion }
                },
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                    // Same two-step parse as BuscarMovimientoPorNumero, but decoding goes through
                    // EncryptionHelper.Base64Decode instead of Security.Base64Decode.
                    MovimientoTesoreria model = JsonManager.ConvertJsonToObject(typeof(MovimientoTesoreria), VelleLio.Base.Security.EncryptionHelper.Base64Decode(result.message)) as MovimientoTesoreria;
                    if (callback != null)
                        callback(model, new EventArgs());

                }
            }.Request();
        }

        public static void ObtenerTipoPoliza(EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerTipoPoliza",
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                    // Backslashes are doubled first, then a single escaping backslash is added
                    // before each "/Date" and ")/". The order matters: doubling last would also
                    // double the added escapes. Traced: "/Date(0)/" is unchanged by step one,
                    // becomes "\/Date(0)/", then "\/Date(0)\/", which is the escaped JSON date
                    // form.
                    IList<TipoPoliza> model = JsonManager.ConvertJsonToObject(typeof(IList<TipoPoliza>), result.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/")) as IList<TipoPoliza>;
                    if (callback != null)
                        callback(model, new EventArgs());
                }
            }.Request();
        }
    }
}
