/*
 * Static helpers that call the accounting server for cost centers. Each builds an AjaxRequest, and
 * in its response turns the JSON into a ServerResult and passes one value to an optional callback
 * as the sender argument. Callers must cast that sender to match the call: a string name, an Int32
 * next key or the bool success flag. Deleting the catalog can first ask the user to confirm.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Servicios
{
    /// <summary>
    /// Holds no state; every call is independent and finishes in its callback.
    /// </summary>
    public class ServiciosCentroCosto
    {
        public static void BuscarNombreCentroPorClave(Int32 idEmpresa, Int32 idPadre, Int32 clave, EventHandler _callback = null)
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Contabilidad/BuscarNombreCentroPorClave",
                Params = new Dictionary<string, object>
                    {
                        {"idEmpresa", idEmpresa},
                        {"idPadre", idPadre},
                        {"clave", clave}
                    },
                AjaxResponse = (s, a) =>
                {
                    // Passes the server message itself, not the whole result, as the callback's
                    // sender.
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    String resultado = result.message;

                    if (_callback != null)
                    {
                        _callback(resultado, new EventArgs());
                    }
                }
            };

            request.Request();
        }

        public static void BuscarClaveSiguiente(Int32 idEmpresa, Int32 idPadre, EventHandler _callback = null)
        {
            new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerClaveSiguienteCentroCosto",
                Params = new Dictionary<string, object>
                    {
                        {"idEmpresa", idEmpresa},
                        {"idPadre", idPadre}
                    },
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // Convert.ToInt32 turns a null message into 0, and a non-numeric one throws
                    // FormatException inside the response before the callback runs.
                    Int32 resultado = Convert.ToInt32(result.message);

                    if (_callback != null)
                    {
                        _callback(resultado, new EventArgs());
                    }
                }
            }.Request();
        }
        
        
        /// <summary>
        /// With preguntar true the delete waits for a Yes/No alert; only Si proceeds, and No ends
        /// the call without invoking the callback.
        /// </summary>
        public static void EliminarCatalogo(Int32 idEmpresa, EventHandler _callback = null, bool preguntar = true)
        {
            if (preguntar)
            {
                CajaAlerta.Mostrar("¿Esta seguro de Eliminar el Catálogo de Centros de Costos?", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                {
                    if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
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
        /// On success only the callback runs, with true as sender. On failure the server message is
        /// shown in an alert and the callback is never invoked.
        /// </summary>
        static void EliminarCatalogoServidor(Int32 idEmpresa, EventHandler _callback = null)
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Contabilidad/EliminarCatalogoCentros",
                Params = new Dictionary<string, object>
                    {
                        {"idEmpresa", idEmpresa}
                    },
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (result.success)
                    {
                        if (_callback != null)
                        {
                            _callback(result.success, new EventArgs());
                        }
                        return;
                    }

                    CajaAlerta.Mostrar(result.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar);
                }
            };

            request.Request();
        }
    }
}
