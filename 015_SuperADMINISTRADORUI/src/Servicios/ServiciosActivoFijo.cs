/*
 * Static wrappers for the fixed-asset catalogue calls on the server's Contabilidad endpoints. Each
 * method posts its arguments through an AjaxRequest and, when the response arrives, deserialises
 * the JSON and hands the result to the caller through the EventHandler's sender argument, with the
 * type depending on the method. Callbacks therefore run asynchronously after the method has
 * returned. Deleting the catalogue is a two-step path: EliminarCatalogo optionally asks for
 * confirmation and then calls EliminarCatalogoServidor.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public static class ServiciosActivoFijo
    {
        /// <summary>
        /// The caller gets the deserialised ActivoFijo as sender. If the request reports an error
        /// the callback is never invoked, so callers should not wait on it for failure handling.
        /// </summary>
        public static void BuscarActivo(int tipo, int idEmpresa, int idSucursal, int idActivo, EventHandler _callback = null)
        {
            new AjaxRequest
            {
                Uri = "Contabilidad/BuscarActivo",
                Params = new Dictionary<string, object>
                {
                    { "tipo", tipo },
                    { "idEmpresa", idEmpresa },
                    { "idSucursal", idSucursal },
                    { "idActivo", idActivo }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        ActivoFijo rs = (ActivoFijo)JsonManager.ConvertJsonToObject(typeof(ActivoFijo), (string)a.Result);
                        if (_callback != null)
                            _callback(rs, new EventArgs());
                    }
                }
            }.Request(null);
        }

        /// <summary>
        /// With preguntar true the deletion runs only if the user answers Si in the confirmation
        /// box. Any other answer does nothing, and the callback is not called.
        /// </summary>
        public static void EliminarCatalogo(int idEmpresa, int idSucursal, EventHandler _callback = null, bool preguntar = true)
        {
            if (preguntar)
                CajaAlerta.Mostrar("¿Esta seguro de Eliminar el Catálogo de Activos Fijos?",
                                   enumTipoAlerta.ConfirmarCancelar,
                                   enumTipoSecuenciaBotones.SiNo,
                                   delegate(object s, EventArgs a)
                                   {
                                       if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                                       {
                                           EliminarCatalogoServidor(idEmpresa, idSucursal, _callback);
                                       }
                                   });
            else
                EliminarCatalogoServidor(idEmpresa, idSucursal, _callback);
        }

        /// <summary>
        /// On success the callback receives the boxed bool true as sender. On failure the server's
        /// message is shown in an error alert and the callback is skipped. Unlike BuscarActivo,
        /// a.Error is not checked before a.Result is parsed.
        /// </summary>
        private static void EliminarCatalogoServidor(int idEmpresa, int idSucursal, EventHandler _callback = null)
        {
            new AjaxRequest
            {
                Uri = "Contabilidad/EliminarCatalogoActivosFijos",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", idEmpresa },
                    { "idSucursal", idSucursal }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult rs = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), (string)a.Result);

                    if (rs.success)
                    {
                        if (_callback != null)
                            _callback(rs.success, new EventArgs());
                    }
                    else
                        CajaAlerta.Mostrar(rs.message,
                                             enumTipoAlerta.Error,
                                             enumTipoSecuenciaBotones.Ninguno);
                }
            }.Request(null);
        }

        public static void BuscarClaveSiguiente(int idEmpresa, int idSucursal, int idPadre, EventHandler _callback = null)
        {
            new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerClaveSiguienteActivoFijo",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", idEmpresa },
                    { "idSucursal", idSucursal },
                    { "idPadre", idPadre }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The server returns the next key as text in the envelope's message field.
                    ServerResult rs = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), (string)a.Result);
                    // Convert.ToInt32 turns "15" into 15 and a null message into 0, and it throws
                    // on text that is not numeric.
                    int clave = Convert.ToInt32(rs.message);
                    if (_callback != null)
                        _callback(clave, new EventArgs());
                }
            }.Request(null);
        }

        public static void BuscarNombreActivoPorClave(int idEmpresa, int idSucursal, int idPadre, int clave, EventHandler _callback = null)
        {
            new AjaxRequest
            {
                Uri = "Contabilidad/BuscarNombreActivoPorClave",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", idEmpresa },
                    { "idSucursal", idSucursal },
                    { "idPadre", idPadre },
                    { "clave", clave }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult rs = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), (string)a.Result);
                    // The name comes back unchanged in the envelope's message field and is passed
                    // on as the callback's sender.
                    string nombre = rs.message;
                    if (_callback != null)
                        _callback(nombre, new EventArgs());
                }
            }.Request(null);
        }

        /// <summary>
        /// The callback is invoked without a null check, so callers must always pass one. The
        /// response is parsed straight into ListaINPC, with no ServerResult envelope.
        /// </summary>
        public static void ObtenerListaINPC(EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerListaINPC",
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ListaINPC rs = (ListaINPC)JsonManager.ConvertJsonToObject(typeof(ListaINPC), a.Result);
                    callback(rs, new EventArgs());
                }
            }.Request(null);
        }
    }
}
