/*
 * Client-side helpers for inventory articles: most methods send an inventory or configuration
 * query to a server endpoint, and one formats article keys against a mask without any network
 * call. Each request method builds an AjaxRequest with a relative Uri and a parameter dictionary,
 * subscribes a lambda to AjaxResponse, then calls Request. The result reaches the caller's
 * EventHandler later as the sender argument, with a new EventArgs, so callers must cast sender to
 * the type each method deserializes or passes. The configuration getters share one reply contract:
 * the raw text, or string.Empty for a blank reply. BusquedaGenericaSQL configures and shows a
 * generic search window for ArticuloServicio rows.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using VelleLio.Silverlight.Controls;
using System.Windows.Media.Imaging;
using System.Text.RegularExpressions;

namespace SuperADMINISTRADOR.UI.Servicios
{
    /// <summary>
    /// Holds no fields; every call creates its own AjaxRequest and response handler, so nothing is
    /// shared between calls.
    /// </summary>
    public class ServiciosArticulo
    {
        /// <summary>
        /// Asks for the stock of one article in one inventory account, forwarding
        /// consultarCantidadProceso as given. The reply text is parsed with decimal.Parse, which
        /// follows the current culture's number format, and the decimal is passed as sender. When
        /// the reply carries an Error, the handler returns without invoking callback.
        /// </summary>
        public static void ObtenerExistenciaArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, bool consultarCantidadProceso, EventHandler callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/ObtenerExistenciaArticulo";
            ajax.Params = new Dictionary<string, object> {
                {"idEmpresa", idEmpresa},
                {"idSucursal", idSucursal},
                {"idCuentaInventario", idCuentaInventario},
                {"idArticulo", idArticulo},
                {"consultarCantidadProceso", consultarCantidadProceso}
            };
            ajax.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    // A reply that is not a number makes decimal.Parse throw inside the handler,
                    // before callback runs.
                    callback(decimal.Parse(a.Result), new EventArgs());
                    return;
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Checks whether an article key exists for the company and branch. The JSON reply is
        /// deserialized into ServerResult, and only its success field reaches the caller, as
        /// sender. An errored reply produces no callback.
        /// </summary>
        public static void ExisteArticulo(int idEmpresa, int idSucursal, string clave, EventHandler callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/ExisteArticulo";
            ajax.Params = new Dictionary<string, object> {
                {"idEmpresa", idEmpresa},
                {"idSucursal", idSucursal},
                {"clave", clave}
            };
            ajax.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);                    
                    callback(result.success, new EventArgs());
                    return;
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Loads one ArticuloImpuestoAplicable by id and hands the deserialized object to callback.
        /// As with the other Error-guarded calls, nothing is raised when the reply reports an
        /// error.
        /// </summary>
        public static void ObtenerImpuestoAplicablePorId(int id, EventHandler callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/ObtenerImpuestoAplicablePorId";
            ajax.Params = new Dictionary<string, object> { { "id", id } };
            ajax.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    ArticuloImpuestoAplicable lista = (ArticuloImpuestoAplicable)JsonManager.ConvertJsonToObject(typeof(ArticuloImpuestoAplicable), a.Result);
                    callback(lista, new EventArgs());
                    return;
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Returns per-warehouse stock for an article as a ListaAlmacenExistencia, forwarding both
        /// flags unchanged. The handler does not inspect Error: it deserializes Result
        /// unconditionally and always invokes callback afterwards.
        /// </summary>
        public static void ObtenerExistenciaAlmacen(int idEmpresa, int idSucursal, long idArticulo, bool consultarCantidadProceso, bool salirSinExistencia, EventHandler callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/ObtenerExistenciaAlmacen";
            ajax.Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa }, { "idSucursal", idSucursal }, { "idArticulo", idArticulo }, { "consultarCantidadProceso", consultarCantidadProceso }, { "salirSinExistencia", salirSinExistencia } };
            ajax.AjaxResponse += (s, a) =>
            {
                ListaAlmacenExistencia lista = (ListaAlmacenExistencia)JsonManager.ConvertJsonToObject(typeof(ListaAlmacenExistencia), a.Result);
                callback(lista, new EventArgs());
            };
            ajax.Request();
        }

        /// <summary>
        /// Fetches the final cost of an article in an inventory account; noTraerCostoCero defaults
        /// to false and is sent unchanged. Result is parsed straight to decimal with no Error
        /// check. For example, a reply of "12.50" reaches callback as 12.50m under a culture that
        /// uses '.' as its decimal separator.
        /// </summary>
        public static void ObtenerCostoFinal(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, EventHandler callback, bool noTraerCostoCero = false)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/ObtenerCostoFinal";
            ajax.Params = new Dictionary<string, object> {
                {"idEmpresa", idEmpresa}, 
                {"idSucursal", idSucursal}, 
                {"idCuentaInventario", idCuentaInventario}, 
                {"idArticulo", idArticulo}, 
                {"noTraerCostoCero", noTraerCostoCero}                
            };
            ajax.AjaxResponse += (s, a) =>
            {
                callback(decimal.Parse(a.Result), new EventArgs());
            };
            ajax.Request();
        }

        /// <summary>
        /// Arma la clave del articulo segun la mascara configurada
        /// </summary>
        /// <param name="clave">Numero de clave</param>
        /// <param name="mascara">Mascara</param>
        public static string ArmarClaveFromMascara(string clave, string mascara)
        {
            // Trimming first turns a key of only spaces into "" and returns it. It also means
            // leading or trailing spaces never act as segment separators below.
            clave = clave.Trim();
            if (string.IsNullOrEmpty(clave)) return clave;

            // Without a mask there is nothing to pad to, so the trimmed key is returned as is.
            if (string.IsNullOrEmpty(mascara)) return clave;

            // Flat case: neither the key nor the mask contains a space, so the whole key is padded
            // as one block to the mask length.
            if (clave.IndexOf(' ') == -1 && mascara.IndexOf(' ') == -1 && mascara.Length > 0)
            {
                string strClave = "";

                // The pattern accepts only digits and spaces. Here the key has no spaces, so it
                // must be all digits; a key such as "AB12" returns untouched.
                bool Numerica = System.Text.RegularExpressions.Regex.IsMatch(clave, @"^[0-9 ]*$");
                // Example: key "123" with mask "000000" becomes "000123". Only the mask's length
                // matters, not its characters. PadLeft never truncates, so "12345678" against a
                // six-character mask comes back at full length.
                if (Numerica)
                {
                    // Rellenar con la mascara
                    strClave = clave.PadLeft(mascara.Length, '0');
                }
                else
                {
                    // no rellenes nada
                    return clave;
                }

                return strClave.Trim();
            }
            else
            {
                // The mask is segmented but the key was typed without spaces. The key is returned
                // with no padding, e.g. "123" against mask "00 000000 000" stays "123".
                if (clave.IndexOf(' ') == -1)
                {
                    return clave;
                }

                if (string.IsNullOrEmpty(mascara)) return clave;

                // If key and mask have the same digit count once spaces are removed, only the
                // separators are stripped: "22 222222 111" with mask "00 000000 000" gives
                // "22222222111". Only totals are compared, not segments, so "123 4" against "00
                // 00" (4 digits each) also lands here and yields "1234".
                if (mascara.Replace(" ", "").Length == clave.Replace(" ", "").Length)
                {
                    return clave.Replace(" ", "");
                }
                else
                {
                    //Si la informacion que llego mayor a la mascara no pasa por proceso la clave
                    if (clave.Replace(" ", "").Length > mascara.Replace(" ", "").Length)
                    {
                        // A key with more digits than the mask keeps its spaces and is returned
                        // exactly as entered.
                        return clave; //no crezcas el valor del grid
                    }

                    string strClave = "";

                    // Reached only when the key has spaces and fewer digits than the mask. Keys of
                    // digits and spaces are padded segment by segment; any other key goes to the
                    // else branch and is returned unchanged.
                    bool Numerica = System.Text.RegularExpressions.Regex.IsMatch(clave, @"^[0-9 ]*$");
                    if (Numerica)
                    {
                        //La mascara
                        string[] PedazosMascara = mascara.Split(' '); //2,6,3

                        //la informacion que requiere procesar
                        string[] PedazosOrginales = clave.Split(' '); //22,222,111

                        // Walks the mask's segments by position. Each key segment is left-padded
                        // with zeros to the length of its mask segment, and mask segments with no
                        // matching key segment become all zeros. The pieces are joined without
                        // spaces. Example: mask "00 000000 000" with key "2 222 1" gives
                        // "02"+"000222"+"001" = "02000222001"; key "2 222" gives "02000222000".
                        int contador = 0;
                        //Recorres los pedazos de la mascara para formar la clave con separadores
                        while (contador < PedazosMascara.Length)
                        {
                            // Key segments beyond the mask's segment count are dropped, so mask
                            // "000 000" with key "1 2 3" yields "001002". Two spaces in a row
                            // create an empty key segment, which pads to all zeros: "1  2" with
                            // mask "000 000 000" gives "001000002".
                            if (contador < PedazosOrginales.Length)
                            {
                                // PadLeft never shortens a segment, so one longer than its mask
                                // slot keeps all its digits: mask "00 000" with key "123 4" gives
                                // "1230004".
                                strClave = strClave + PedazosOrginales[contador].PadLeft(PedazosMascara[contador].Length, '0');
                            }
                            else
                            {
                                strClave = strClave + (new string('0', PedazosMascara[contador].Length));
                            }
                            contador++;
                        }
                    }
                    else
                    {
                        return clave;
                    }
                    return strClave.Trim();
                }
            }
        }

        /// <summary>
        /// Reads a global setting with no parameters. Reply handling shared by the configuration
        /// getters below: if the trimmed Result has text and Error is null, the raw untrimmed
        /// Result goes to callback as sender. A blank or whitespace Result sends string.Empty. Text
        /// together with an Error produces no callback.
        /// </summary>
        public static void ObtenerNoValidarSemejantes(EventHandler callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/ObtenerNoValidarSemejantes";
            ajax.AjaxResponse += (s, a) =>
            {
                string vbDesc = a.Result;
                // The blank test runs before the Error test, so a blank reply yields string.Empty
                // even when Error is set.
                if (vbDesc.Trim().Length > 0)
                {
                    if (a.Error == null)
                    {
                        callback(a.Result, new EventArgs());
                        return;
                    }
                }
                else
                {
                    callback(string.Empty, new EventArgs());
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Obtiene Capturar Cantidad Pendiente
        /// </summary>
        public static void ObtenerCapturarCantidadPendiente(EventHandler callback)
        {
            // Same text-or-empty contract. The value is passed on unparsed, so the caller decides
            // how to read it.
            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "Configuracion/ObtenerCapturarCantidadPendiente";
            Request.AjaxResponse += (s, a) =>
            {
                string vbDesc = a.Result;
                if (vbDesc.Trim().Length > 0)
                {
                    if (a.Error == null)
                    {
                        callback(a.Result, new EventArgs());
                        return;
                    }
                }
                else
                {
                    callback(string.Empty, new EventArgs());
                }
            };
            Request.Request();
        }

        /// <summary>
        /// Parametro SistemaInventarioSucursalesqueAplicaExistenciaPendientePorSurtir
        /// Sucursales que afectan la existencia pendientes
        /// </summary>
        public static void ObtenerSucursalesqueAplicaExistenciaPendientePorSurtir(EventHandler callback)
        {
            // Global setting fetched without company or branch. The caller receives the raw text
            // or string.Empty and does any splitting or conversion itself.
            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "Configuracion/ObtenerSucursalesqueAplicaExistenciaPendientePorSurtir";
            Request.AjaxResponse += (s, a) =>
            {
                string vbDesc = a.Result;
                if (vbDesc.Trim().Length > 0)
                {
                    if (a.Error == null)
                    {
                        callback(a.Result, new EventArgs());
                        return;
                    }
                }
                else
                {
                    callback(string.Empty, new EventArgs());
                }
            };
            Request.Request();
        }

        /// <summary>
        /// Obtiene los datos de Aplicar si generan diferencias
        /// </summary>
        public static void ObtenerAplicarSiGeneranDiferencias(int idEmpresa, int idSucursal, string campo, EventHandler callback)
        {
            // Sends company, branch and the caller's campo to ObtenerCampoValorByCampo2, the
            // endpoint ObtenerEsClaveNumerica also uses. Whatever the method name says, the value
            // returned depends on campo.
            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "Configuracion/ObtenerCampoValorByCampo2";
            Request.Params = new Dictionary<string, object> { {"idEmpresa", idEmpresa}, {"idSucursal", idSucursal}, { "campo", campo } };
            Request.AjaxResponse += (s, a) =>
            {
                string vbDesc = a.Result;
                if (vbDesc.Trim().Length > 0)
                {
                    if (a.Error == null)
                    {
                        callback(a.Result, new EventArgs());
                        return;
                    }
                }
                else
                {
                    callback(string.Empty, new EventArgs());
                }
            };
            Request.Request();
        }

        public static void ObtenerUsarExistenciadeFechaCaptura(EventHandler callback)
        {
            // Another parameterless global setting that follows the same blank-to-empty rule.
            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "Configuracion/ObtenerUsarExistenciadeFechaCaptura";
            Request.AjaxResponse += (s, a) =>
            {
                string vbDesc = a.Result;
                if (vbDesc.Trim().Length > 0)
                {
                    if (a.Error == null)
                    {
                        callback(a.Result, new EventArgs());
                        return;
                    }
                }
                else
                {
                    callback(string.Empty, new EventArgs());
                }
            };
            Request.Request();
        }

        public static void ObtenerMascaraCapturaClave(EventHandler callback)
        {
            // Fetches the article mask from ObtenerMascaraArticulos. A blank reply reaches
            // callback as string.Empty, and ArmarClaveFromMascara returns any key unchanged when
            // given an empty mask.
            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "Configuracion/ObtenerMascaraArticulos";
            Request.AjaxResponse += (s, a) =>
            {
                string vbDesc = a.Result;
                if (vbDesc.Trim().Length > 0)
                {
                    if (a.Error == null)
                    {
                        callback(a.Result, new EventArgs());
                        return;
                    }
                }
                else
                {
                    callback(string.Empty, new EventArgs());
                }
            };
            Request.Request();
        }

        /// <summary>
        /// Este metodo nos sirve para obtener el parametro Es Clave Numerica
        /// </summary>
        /// <param name="idEmpresa">Identificador de empresa</param>
        /// <param name="idSucursal">Identificador de sucursal</param>
        /// <param name="campo">Campo a consultar</param>
        /// <param name="callback">Regresa el valor</param>
        public static void ObtenerEsClaveNumerica(int idEmpresa, int idSucursal, string campo, EventHandler callback)
        {
            // Builds the same request as ObtenerAplicarSiGeneranDiferencias; the two differ only
            // in name, so campo alone decides which setting comes back.
            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "Configuracion/ObtenerCampoValorByCampo2";
            Request.Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa }, { "idSucursal", idSucursal }, { "campo", campo }  };
            Request.AjaxResponse += (s, a) =>
            {
                string vbDesc = a.Result;
                if (vbDesc.Trim().Length > 0)
                {
                    if (a.Error == null)
                    {
                        callback(a.Result, new EventArgs());
                        return;
                    }
                }
                else
                {
                    callback(string.Empty, new EventArgs());
                }
            };
            Request.Request();
        }

        /// <summary>
        /// Reads one fixed key through ObtenerValorByCampo, which is the same as calling
        /// ObtenerValorXCampo(string, callback) with that key. The next four methods repeat this
        /// pattern with other keys.
        /// </summary>
        public static void ObtenerCostoArticuloProveedor(EventHandler callback)
        {
            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "Configuracion/ObtenerValorByCampo";
            Request.Params = new Dictionary<string, object> { { "campo", "DiversosInventariosCostoArticuloProveedor" } };
            Request.AjaxResponse += (s, a) =>
            {
                string vbDesc = a.Result;
                if (vbDesc.Trim().Length > 0)
                {
                    if (a.Error == null)
                    {
                        callback(a.Result, new EventArgs());
                        return;
                    }
                }
                else
                {
                    callback(string.Empty, new EventArgs());
                }
            };
            Request.Request();
        }

        /// <summary>
        /// Fixed-key reader for the manual-folio setting; the text-or-empty rule applies.
        /// </summary>
        public static void PermitirFolioManualenCapturasdeInventarioFisico(EventHandler callback)
        {
            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "Configuracion/ObtenerValorByCampo";
            Request.Params = new Dictionary<string, object> { { "campo", "DiversosInventariosFolioManualCapturasInventarioFisico" } };
            Request.AjaxResponse += (s, a) =>
            {
                string vbDesc = a.Result;
                if (vbDesc.Trim().Length > 0)
                {
                    if (a.Error == null)
                    {
                        callback(a.Result, new EventArgs());
                        return;
                    }
                }
                else
                {
                    callback(string.Empty, new EventArgs());
                }
            };
            Request.Request();
        }

        /// <summary>
        /// Fixed-key reader whose reply is forwarded as raw text for the caller to interpret.
        /// </summary>
        public static void DardeAltaArticuloNuevoEntodaslasSucursales(EventHandler callback)
        {
            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "Configuracion/ObtenerValorByCampo";
            Request.Params = new Dictionary<string, object> { { "campo", "DiversosInventariosDardeAltaArticuloEnTodasLasSucursales" } };
            Request.AjaxResponse += (s, a) =>
            {
                string vbDesc = a.Result;
                if (vbDesc.Trim().Length > 0)
                {
                    if (a.Error == null)
                    {
                        callback(a.Result, new EventArgs());
                        return;
                    }
                }
                else
                {
                    callback(string.Empty, new EventArgs());
                }
            };
            Request.Request();
        }

        /// <summary>
        /// Fixed-key reader; a blank configured value becomes string.Empty rather than being
        /// skipped.
        /// </summary>
        public static void ObtenerConceptosnoPermitidosenCaptura(EventHandler callback)
        {
            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "Configuracion/ObtenerValorByCampo";
            Request.Params = new Dictionary<string, object> { { "campo", "InventarioRelaciondeConceptosNoAutorizados" } };
            Request.AjaxResponse += (s, a) =>
            {
                string vbDesc = a.Result;
                if (vbDesc.Trim().Length > 0)
                {
                    if (a.Error == null)
                    {
                        callback(a.Result, new EventArgs());
                        return;
                    }
                }
                else
                {
                    callback(string.Empty, new EventArgs());
                }
            };
            Request.Request();
        }

        /// <summary>
        /// Last of the fixed-key readers. The text is passed through unparsed, so any splitting of
        /// the value is left to the caller.
        /// </summary>
        public static void ObtenerCuentasPermitidas(EventHandler callback)
        {
            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "Configuracion/ObtenerValorByCampo";
            Request.Params = new Dictionary<string, object> { { "campo", "InventarioCuentasAutorizadasCaptura" } };
            Request.AjaxResponse += (s, a) =>
            {
                string vbDesc = a.Result;
                if (vbDesc.Trim().Length > 0)
                {
                    if (a.Error == null)
                    {
                        callback(a.Result, new EventArgs());
                        return;
                    }
                }
                else
                {
                    callback(string.Empty, new EventArgs());
                }
            };
            Request.Request();
        }

        /// <summary>
        /// Company- and branch-scoped lookup through ObtenerCampoValorByCampo. It also sends
        /// esParametrosCIF, false by default, which the ByCampo2 calls above do not send.
        /// </summary>
        public static void ObtenerValorXCampo(int idEmpresa, int idSucursal, string campo, EventHandler callback, bool esParametrosCIF = false)
        {
            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "Configuracion/ObtenerCampoValorByCampo";
            Request.Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa }, { "idSucursal", idSucursal }, { "campo", campo }, { "esParametrosCIF", esParametrosCIF } };
            Request.AjaxResponse += (s, a) =>
            {
                string vbDesc = a.Result;
                if (vbDesc.Trim().Length > 0)
                {
                    if (a.Error == null)
                    {
                        callback(a.Result, new EventArgs());
                        return;
                    }
                }
                else
                {
                    callback(string.Empty, new EventArgs());
                }
            };
            Request.Request();
        }

        /// <summary>
        /// Overload with no company, branch or flag. It calls ObtenerValorByCampo, the same
        /// endpoint the fixed-key readers use.
        /// </summary>
        public static void ObtenerValorXCampo(string campo, EventHandler callback)
        {
            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "Configuracion/ObtenerValorByCampo";
            Request.Params = new Dictionary<string, object> { { "campo", campo } };
            Request.AjaxResponse += (s, a) =>
            {
                string vbDesc = a.Result;
                if (vbDesc.Trim().Length > 0)
                {
                    if (a.Error == null)
                    {
                        callback(a.Result, new EventArgs());
                        return;
                    }
                }
                else
                {
                    callback(string.Empty, new EventArgs());
                }
            };
            Request.Request();
        }

        /// <summary>
        /// Deserializes the reply into ListaArticuloIdentificado. A literal reply of "false" yields
        /// the empty list created below, and a non-empty deserialized list is passed on. An empty
        /// deserialized list produces no callback, and a null callback is skipped in every case.
        /// </summary>
        public static void ObtenerInformacionAduaneraporArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, int idUsuario, EventHandler callback = null)
        {
            // Created up front so that the "false" path hands callback an empty list rather than
            // null.
            ListaArticuloIdentificado listaSeries = new ListaArticuloIdentificado();
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/ObtenerInformacionAduaneraporArticulo";
            ajax.Params = new Dictionary<string, object>
            {
                { "idEmpresa", idEmpresa },
                { "idSucursal", idSucursal },
                { "idCuentaInventario", idCuentaInventario },
                { "idArticulo", idArticulo }
            };
            ajax.AjaxResponse += (ss, aa) =>
            {
                // The check compares the raw text with "false" exactly. Any other reply, including
                // an empty one, goes to the deserializer.
                if (aa.Result != "false")
                {
                    listaSeries = (ListaArticuloIdentificado)JsonManager.ConvertJsonToObject(typeof(ListaArticuloIdentificado), aa.Result);
                    if (listaSeries.Count > 0)
                    {
                        if (callback != null)
                        {
                            callback(listaSeries, new EventArgs());
                            return;
                        }
                    }
                }
                else
                {
                    if (callback != null)
                    {
                        callback(listaSeries, new EventArgs());
                        return;
                    }
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Overload on the same endpoint that adds series, ordering, availability and quantity
        /// parameters and deserializes to List&lt;InformacionAduanera&gt;. On a "false" reply,
        /// callback receives null instead of an empty list. An empty deserialized list again
        /// produces no callback. With the defaults, a call giving only idEmpresa and idArticulo
        /// sends zero ids, empty series, false flags and zero quantity.
        /// </summary>
        public static void ObtenerInformacionAduaneraporArticulo(int idEmpresa, long idArticulo, int idSucursal = 0, int idCuentaInventario = 0, string series = "",
                bool infoAduaneraBaseExistencia = false, bool ascendente = false, bool controlPorDisponibles = false, decimal cantidadSalidaPedimento = 0, EventHandler callback = null)
        {
            List<InformacionAduanera> listaInformAduana = new List<InformacionAduanera>();
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/ObtenerInformacionAduaneraporArticulo";
            ajax.Params = new Dictionary<string, object>
            {
                { "idEmpresa", idEmpresa },
                { "idSucursal", idSucursal },
                { "idCuentaInventario", idCuentaInventario },
                { "idArticulo", idArticulo },
                { "series", series },
                { "ascendente", ascendente },
                { "controlPorDisponibles", controlPorDisponibles },
                { "infoAduaneraBaseExistencia", infoAduaneraBaseExistencia },
                { "cantidadSalidaPedimento", cantidadSalidaPedimento }
            };
            ajax.AjaxResponse += (ss, aa) =>
            {
                if (aa.Result != "false")
                {
                    listaInformAduana = (List<InformacionAduanera>)JsonManager.ConvertJsonToObject(typeof(List<InformacionAduanera>), aa.Result);
                    if (listaInformAduana.Count > 0)
                    {
                        if (callback != null)
                        {
                            callback(listaInformAduana, new EventArgs());
                            return;
                        }
                    }
                }
                else
                {
                    if (callback != null)
                    {
                        callback(null, new EventArgs());
                        return;
                    }
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Finds an article by key for a company and branch, always sending esCompleto=true and
        /// esUltimoRegistro=false. The reply is judged by its text before the first '|': "false" or
        /// empty leads to callback(null). Anything else makes the entire reply, not just that
        /// segment, get deserialized as ArticuloServicio and passed on.
        /// </summary>
        public static void ObtenerPorClave(int idEmpresa, int idSucursal, string Clave, EventHandler _callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL";
            ajax.Params = new Dictionary<string, object> {
                { "clave", Clave }, 
                { "empresa", idEmpresa }, 
                { "sucursal", idSucursal }, 
                { "esCompleto", true }, 
                { "esUltimoRegistro", false }
            };
            ajax.AjaxResponse += (s, a) =>
            {
                // When the reply contains no '|', Split returns the whole string as element 0, so
                // a plain JSON reply is tested as a whole.
                if (a.Result.Split('|')[0] != "false")
                {
                    if (a.Result.Split('|')[0] != "")
                    {
                        SuperADMINISTRADOR.UI.Core.ArticuloServicio articulo = (SuperADMINISTRADOR.UI.Core.ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), a.Result);
                        if (_callback != null)
                        {
                            _callback(articulo, new EventArgs());
                            return;
                        }
                    }
                }
                // Reached on the "false" and empty cases. A null _callback is skipped here just as
                // on the success path.
                if (_callback != null)
                {
                    _callback(null, new EventArgs());
                    return;
                }
            };
            ajax.Request();
        }

        #region Catalogo SAT

        /// <summary>
        /// SAT product/service key lookup that deserializes into c_ClaveProdServ. An errored reply
        /// raises no callback.
        /// </summary>
        public static void ObtenerClaveSAT(string clave, EventHandler callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/BuscarClaveSAT";
            ajax.Params = new Dictionary<string, object> { { "clave", clave } };
            ajax.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    SuperADMINISTRADOR.UI.Core.c_ClaveProdServ unidadMedidaSAT = (SuperADMINISTRADOR.UI.Core.c_ClaveProdServ)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.c_ClaveProdServ), a.Result);
                    callback(unidadMedidaSAT, new EventArgs());
                    return;
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Same shape as ObtenerClaveSAT, but it queries BuscarClaveFraccionArancelaria and yields
        /// a FraccionArancelaria object.
        /// </summary>
        public static void ObtenerFraccionArancelaria(string clave, EventHandler callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/BuscarClaveFraccionArancelaria";
            ajax.Params = new Dictionary<string, object> { { "clave", clave } };
            ajax.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    SuperADMINISTRADOR.UI.Core.FraccionArancelaria fraccion = (SuperADMINISTRADOR.UI.Core.FraccionArancelaria)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.FraccionArancelaria), a.Result);
                    callback(fraccion, new EventArgs());
                    return;
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Busqueda de Articulo Servicio
        /// </summary>
        public static void BusquedaGenericaSQL(EventHandler ResultadoBusqueda, EventHandler Closed = null, string FiltroWhere = "", bool _manejaPrecioLista = false, string busquedaInicial = "", bool manejaExistencia = false, int idEmpresa = 0, int idSucursal = 0, int idcuentaInv = 0)
        {
            // The persistence manager is told which entity and list types to build and that Clave
            // is the key property. When its ResultadoBusqueda fires, Entidad is cast to
            // ArticuloServicio and forwarded as sender to the caller's handler, if one was given.
            AdministradorPersistencia ApArticulo = new AdministradorPersistencia();

            ApArticulo.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio);
            ApArticulo.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaArticuloServicio);
            ApArticulo.PropiedadClave = "Clave";

            ApArticulo.ResultadoBusqueda += (s, a) =>
            {
                if (ResultadoBusqueda != null)
                    ResultadoBusqueda((SuperADMINISTRADOR.UI.Core.ArticuloServicio)ApArticulo.Entidad, new EventArgs());
            };

            // The window gets the manager, the initial search text and manejaExistencia. Its
            // Closed event is relayed to the caller's optional handler, with the window as sender.
            BusquedaGenericaBase VentanaBusqueda = new BusquedaGenericaBase(ApArticulo, busquedaInicial, manejaExistencia, false);
            VentanaBusqueda.Closed += (s, a) =>
            {
                if (Closed != null)
                {
                    Closed(s, new EventArgs());
                }
            };

            VentanaBusqueda.Icono = new Image()
            {
                Source = new BitmapImage(new Uri("../Content/imagenes/building.png", UriKind.RelativeOrAbsolute)),
            };

            VentanaBusqueda.NombreArchivoExcel = "Articulos/Servicios";

            // Each column maps a query expression (PropiedadMapeo) to a render name and a header.
            // Existencia and PrecioLista are added only when manejaExistencia is true, and Precio
            // only when _manejaPrecioLista is false. With both flags true the grid gets Existencia
            // and PrecioLista but no Precio; with both false it gets Precio only.
            VentanaBusqueda.Columnas = new ListaColumnaBusqueda();
            VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "tblA.Id", Render = "tblAId", Encabezado = "Id", TipoDato = enumTipoDatoColumna.Int, Ancho = 0, Alineacion = TextAlignment.Left });
            VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "emp.clave", Render = "empclave", Encabezado = "Empresa", TipoDato = enumTipoDatoColumna.Int, Ancho = 30, Alineacion = TextAlignment.Left });
            VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "Sucursal.clave", Render = "succlave", Encabezado = "Sucursal", TipoDato = enumTipoDatoColumna.Int, Ancho = 30, Alineacion = TextAlignment.Left });
            VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "tblA.clave", Render = "tblAclave", Encabezado = "Artículo/Servicio", Ancho = 100, Alineacion = TextAlignment.Left });
            VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "tblA.nombre", Render = "tblAnombre", Encabezado = "Nombre", Ancho = 250, Alineacion = TextAlignment.Left });
            VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "tblA.nombreCorto", Render = "tblAnombreCorto", Encabezado = "NombreCorto", Ancho = 250, Alineacion = TextAlignment.Left });
            if (manejaExistencia)
            {
                VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "Existencia", Render = "Existencia", Encabezado = "Existencia", Ancho = 70, Alineacion = TextAlignment.Right });
            }
            
            if(!_manejaPrecioLista)
                VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "@@Precio", Render = "Precio", Encabezado = "Precio", Ancho = 100, Alineacion = TextAlignment.Right });
            
            if (manejaExistencia)
            {
                VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "PrecioLista", Render = "PrecioLista", Encabezado = "PrecioLista", Ancho = 100, Alineacion = TextAlignment.Right });
            }
            VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "um.nombre", Render = "uninombre", Encabezado = "UnidadMedida", Ancho = 50, Alineacion = TextAlignment.Left });
            VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "mon.nombre", Render = "monnombre", Encabezado = "Moneda del precio", Ancho = 50, Alineacion = TextAlignment.Left });
            VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "tblA.localizacion", Render = "tblAlocalizacion", Encabezado = "Localización dentro del almacén", Ancho = 100, Alineacion = TextAlignment.Left });
            VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "tblA.codigosExtras", Render = "tblAcodigosExtras", Encabezado = "Códigos Extras", Ancho = 100, Alineacion = TextAlignment.Left });
            VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "tblA.RutaImagen1", Render = "tblARutaImagen1", Encabezado = "RutaImagen", Ancho = 1, Alineacion = TextAlignment.Left });
            VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "emp.id", Render = "empId", Encabezado = "ide", TipoDato = enumTipoDatoColumna.Int, Ancho = 1, Alineacion = TextAlignment.Left });
            VentanaBusqueda.Columnas.Add(new ColumnaBusqueda() { PropiedadMapeo = "Sucursal.id", Render = "sucId", Encabezado = "ids", TipoDato = enumTipoDatoColumna.Int, Ancho = 1, Alineacion = TextAlignment.Left });
            // Company, branch, inventory account and the FiltroWhere text, passed through
            // unaltered, are all assigned before Show is called.
            VentanaBusqueda.IdEmpresa = idEmpresa;
            VentanaBusqueda.IdSucursal = idSucursal;
            VentanaBusqueda.IdCuentaInv = idcuentaInv;
            VentanaBusqueda.FiltroWhere = FiltroWhere;

            VentanaBusqueda.Show();
        }

        /// <summary>
        /// Reads the default SAT product key from the Control controller. Like the warehouse and
        /// cost calls, it deserializes into c_ClaveProdServ without checking Error.
        /// </summary>
        public static void ObtenerPredefinidoClaveProducto(EventHandler callback)
        {
            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "Control/ObtenerPredefinidoClaveProducto";
            Request.AjaxResponse += (ss, aa) =>
            {
                SuperADMINISTRADOR.UI.Core.c_ClaveProdServ unidadMedidaSAT = (SuperADMINISTRADOR.UI.Core.c_ClaveProdServ)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.c_ClaveProdServ), aa.Result);
                callback(unidadMedidaSAT, new EventArgs());
            };
            Request.Request();
        }
        #endregion
    }
}
