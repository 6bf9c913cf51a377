/*
 * Runs supplier lookups and related fiscal queries through AjaxRequest, and stores the supplier
 * last chosen for XML assignment in isolated storage. As in the other service wrappers, each
 * result reaches the optional callback as its sender. The two supplier lookups always supply a
 * Proveedor object, empty when the body is empty. The two fiscal queries pass on the raw message
 * string and skip the callback when the request reports an error. GuardarUltimoProveedorAsignarXML
 * and ObtenerUltimoProveedorAsignarXML form a pair: both build the same file name from the company
 * RFC, so a save for one RFC is read back only for that RFC.
 */
using System;
using System.Collections.Generic;
using System.Json;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public static class ServiciosProveedor
    {
        public static void VerificarComparteCatalogos(int sucursalId, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Configuracion/VerificarComparteCatalogos",
                Params = new Dictionary<string, object>
                {
                    { "idSucursal", sucursalId }
                },
                AjaxResponse = (s, a) =>
                {
                    // The raw response text is split on '|' with no JSON parsing. "a|b" gives two
                    // elements, and an empty result gives a single empty string.
                    string[] text = a.Result.Split('|');
                    if (callback != null)
                        callback(text, new EventArgs());
                }
            }.Request();
        }

        public static void BuscarProveedorPorClave(int Clave, int idEmpresa, int idSucursal, EventHandler _callBack = null)
        {
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL",
                Params = new Dictionary<string, object>
                {
                    { "claveProveedor", Clave },
                    { "empresa", idEmpresa },
                    { "sucursal", idSucursal }
                },
                AjaxResponse = (s, a) =>
                {
                    // Starting from a new Proveedor means an empty response body reaches the
                    // callback as a blank supplier rather than null.
                    Proveedor proveedor = new Proveedor();
                    if (!string.IsNullOrEmpty(a.Result))
                        proveedor = JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result) as Proveedor;

                    if (_callBack != null)
                        _callBack(proveedor, new EventArgs());
                }
            }.Request();
        }

        public static void BuscarProveedorPorId(int idProveedor, EventHandler _callBack = null)
        {
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerProveedorPorId",
                Params = new Dictionary<string, object>
                {
                    { "idProveedor", idProveedor }
                },
                AjaxResponse = (s, a) =>
                {
                    Proveedor proveedor = new Proveedor();
                    // Same empty-body handling as BuscarProveedorPorClave: a blank Proveedor is
                    // delivered when nothing is returned.
                    if (!string.IsNullOrEmpty(a.Result))
                        proveedor = JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result) as Proveedor;

                    if (_callBack != null)
                        _callBack(proveedor, new EventArgs());
                }
            }.Request();
        }

        public static void ObtenerProveedoresCFDI(int empresaId, string fechaInicio, string fechaFin, decimal importe, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Fiscal/ObtenerProveedoresCFDI",
                Params = new Dictionary<string, object>
                {
                    { "empresaId", empresaId },
                    { "fechaInicio", fechaInicio },
                    { "fechaFin", fechaFin },
                    { "importe", importe }
                },
                AjaxResponse = (s, a) =>
                {
                    // When the request fails, the callback is never invoked, so callers waiting on
                    // it get no signal at all.
                    if (a.Error == null)
                    {
                        ServerResult result = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                        if (callback != null)
                            callback(result.message, new EventArgs());
                    }
                }
            }.Request();
        }

        public static void ObtenerEmpresaSucursalPorRFC(string rfc, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Fiscal/ObtenerEmpresaSucursalPorRFC",
                Params = new Dictionary<string, object>
                {
                    { "rfc", rfc }
                },
                AjaxResponse = (s, a) =>
                {
                    // As in ObtenerProveedoresCFDI, only a request without error produces a
                    // callback, and it carries the raw message string.
                    if (a.Error == null)
                    {
                        ServerResult result = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                        if (callback != null)
                            callback(result.message, new EventArgs());
                    }
                }
            }.Request();
        }

        public static ProveedorDTO ObtenerUltimoProveedorAsignarXML(string rfcEmpresa)
        {
            ProveedorDTO proveedor = null;
            // The file name embeds the RFC, so RFC "ABC" reads
            // "nombre_proveedor_asignar_xml_ABC.txt". Any other RFC gives a different file.
            string json = IsolatedStorage.LeerArchivo("nombre_proveedor_asignar_xml_" + rfcEmpresa + ".txt");
            // A blank or whitespace-only file leaves the result null, which tells the caller that
            // no supplier was saved.
            if (json.Trim() != "")
                proveedor = JsonManager.ConvertJsonToObject(typeof(ProveedorDTO), json) as ProveedorDTO;
            return proveedor;
        }

        public static void GuardarUltimoProveedorAsignarXML(ProveedorDTO proveedor, string rfcEmpresa)
        {
            // The supplier is serialized to JSON under the same file name the reader builds, so
            // the next read with this RFC returns it.
            string json = JsonManager.ConvertObjectToJSON(proveedor);
            IsolatedStorage.GrabarArchivo(json, "nombre_proveedor_asignar_xml_" + rfcEmpresa + ".txt");
        }
    }
}
