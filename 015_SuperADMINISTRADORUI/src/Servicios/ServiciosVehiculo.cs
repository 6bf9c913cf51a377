/*
 * Vehicle maintenance and delivery-route helpers. SiguienteServicio computes a scheduled service's
 * next due date from its frequency and repeat count. ObtenerDistanciaDuracionViaje chains server
 * calls: it loads a sales document, picks origin and destination addresses, asks the server for a
 * route using the company's API key, and stores the first leg's distance and duration back on the
 * document. ActualizarAlertaMantenimientoServiciosVehiculos sends an alert and a completed service
 * as Base64-encoded JSON and notifies the caller on success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Tesoreria;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public static class ServiciosVehiculo
    {        
        public static DateTime SiguienteServicio(ServicioProgramadoDetalle spd, DateTime fechaServicio)
        {
            // Any frequency Clave other than 1 to 4 returns this current time rather than a date
            // derived from fechaServicio.
            DateTime _sigServicio = DateTime.Now;
            switch (spd.Frecuencia.Clave)
            {
                case 1: _sigServicio = fechaServicio.AddDays(spd.UnidadRepetir);
                    break;
                // Clave 2 counts in weeks. For example, UnidadRepetir 3 gives fechaServicio plus
                // 21 days.
                case 2: _sigServicio = fechaServicio.AddDays(7 * spd.UnidadRepetir);
                    break;
                // AddMonths clamps to the last day of the target month, so a service on the 31st
                // repeated monthly can land on the 30th, 29th or 28th.
                case 3: _sigServicio = fechaServicio.AddMonths(spd.UnidadRepetir);
                    break;
                case 4: _sigServicio = fechaServicio.AddYears(spd.UnidadRepetir);
                        break;
            }
            return _sigServicio;
        }

        public static void ObtenerDistanciaDuracionViaje(long idDoc)
        {
            // An id of zero or less is rejected with a warning before any request is made.
            if (idDoc > 0)
            {
                var call = new AjaxRequest
                {
                    Uri = "Ventas/ObtenerComprobantePorId",
                    Params = new Dictionary<string, object>
                    {
                        {"idDoc",idDoc}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        SuperADMINISTRADOR.UI.Core.Venta _fichaVenta = (SuperADMINISTRADOR.UI.Core.Venta)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.Venta), a.Result);
                        // Only documents marked for delivery on the company's own account get a
                        // route; any other document ends the chain without a message.
                        if (_fichaVenta.EntregarPorNuestraCuenta)
                        {
                            string direccionOrigen = "";
                            string direccionDestino = "";
                            string apiKeyGoogle = "";
                            // The origin is the company address when the branch's EsEmpDom flag is
                            // set, otherwise the branch's own address.
                            if (_fichaVenta.Sucursal.EsEmpDom)
                                direccionOrigen = ServiciosVenta.ObtenerDireccionFormatoTexto(_fichaVenta.Empresa.Direccion);
                            else
                                direccionOrigen = ServiciosVenta.ObtenerDireccionFormatoTexto(_fichaVenta.Sucursal.Direccion);

                            // The billing address becomes the destination only when the client's
                            // Rfc equals this fixed value. Every other case falls through to the
                            // fallbacks below.
                            if (_fichaVenta.DireccionFacturacion != null && _fichaVenta.Cliente != null && _fichaVenta.Cliente.Rfc == "XAXX010101000")
                                direccionDestino = ServiciosVenta.ObtenerDireccionFormatoTexto(_fichaVenta.DireccionFacturacion);

                            // Fallbacks in priority order are consignee, then client, then
                            // transfer branch. If none exists, the destination stays empty.
                            if (string.IsNullOrEmpty(direccionDestino))
                            {
                                if (_fichaVenta.ConsignadoA != null)
                                    direccionDestino = ServiciosVenta.ObtenerDireccionFormatoTexto(_fichaVenta.ConsignadoA.Direccion);
                                else if (_fichaVenta.Cliente != null)
                                    direccionDestino = ServiciosVenta.ObtenerDireccionFormatoTexto(_fichaVenta.Cliente.Direccion);
                                else if(_fichaVenta.SucursalTraspaso != null)
                                    direccionDestino = ServiciosVenta.ObtenerDireccionFormatoTexto(_fichaVenta.SucursalTraspaso.Direccion);
                            }

                            apiKeyGoogle = _fichaVenta.Empresa.ApiKeyGoogle;
                            // Without a key no route request is sent, and the user is warned
                            // instead.
                            if(!string.IsNullOrEmpty(apiKeyGoogle))
                            {
                                // Both addresses are free text, so they are URL-encoded before
                                // being sent as parameters.
                                var callM = new AjaxRequest
                                {
                                    Uri = "Ventas/ObtenerRutaVenta",
                                    Params = new Dictionary<string, object>
                                    {
                                        {"origen",HttpUtility.UrlEncode(direccionOrigen)},
                                        {"destino",HttpUtility.UrlEncode(direccionDestino)},
                                        {"key",apiKeyGoogle}
                                    },
                                    AjaxResponse = (sss, a1) =>
                                    {
                                        // An empty reply skips the update entirely.
                                        if (!string.IsNullOrEmpty(a1.Result))
                                        {
                                            SuperADMINISTRADOR.UI.Core.RutaDistanciaMatriz _rutaD = (SuperADMINISTRADOR.UI.Core.RutaDistanciaMatriz)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.RutaDistanciaMatriz), a1.Result);
                                            string _cadenaDistancia = ""; int _distancia = 0;
                                            string _cadenaDuracion = ""; int _duracion = 0;
                                            // Only the first leg of the first route is read,
                                            // keeping both its display text and its numeric value
                                            // for distance and duration.
                                            if (_rutaD.routes.Count > 0)
                                            {
                                                _cadenaDistancia = _rutaD.routes[0].legs[0].distance.text;
                                                _distancia = _rutaD.routes[0].legs[0].distance.value;
                                                _cadenaDuracion = _rutaD.routes[0].legs[0].duration.text;
                                                _duracion = _rutaD.routes[0].legs[0].duration.value;



                                                // This request saves the route data on document
                                                // idDoc, and its response is ignored.
                                                new AjaxRequest()
                                                {
                                                    Uri = "Ventas/ActualizarDatosRuta",
                                                    Params = new Dictionary<string, object>
                                                    {
                                                        {"id",idDoc},
                                                        {"CadenaDistancia",_cadenaDistancia},
                                                        {"distancia",_distancia},
                                                        {"CadenaDuracion",_cadenaDuracion},
                                                        {"duracion",_duracion}
                                                    },
                                                    AjaxResponse = (aas, ssa) =>
                                                    {}
                                                }.Request();
                                            }

                                        }                                        
                                    }
                                };
                                callM.Request();
                            }
                            else
                            {
                                CajaAlerta.Mostrar(" No se genero la distancia, ni tiempo de entrega, La Empresa no tiene asignada la API Key de Google.", enumTipoAlerta.Advertencia,
                                enumTipoSecuenciaBotones.AceptarATodo, (ass, saa) => { });
                            }
                        }
                                
                    }
                };
                call.Request();                
            }
            else
                CajaAlerta.Mostrar("Debe de asignar un documento de venta para buscar el comprobante.", enumTipoAlerta.Advertencia,
                                                    enumTipoSecuenciaBotones.AceptarATodo);            

        }

        public static void ActualizarAlertaMantenimientoServiciosVehiculos(AlertasMantenimientoVehiculos alerta, ServicioVehiculoRealizado servicio, EventHandler callback = null)
        {
            new AjaxRequest
            {
                // Both objects travel as Base64 of their JSON, so they arrive as plain string
                // parameters.
                Uri = "Configuracion/ActualizarAlertaMantenimientoServiciosVehiculos",
                Params = new Dictionary<string, object>
                {
                    {"strAlerta",Security.Base64Encode(JsonManager.ConvertObjectToJSON(alerta))},
                    {"strServicioVehiculoRealizado",Security.Base64Encode(JsonManager.ConvertObjectToJSON(servicio))}
                },
                AjaxResponse = (s,a)=>
                {
                    // The callback receives a null sender and fires only when the call succeeds
                    // and a callback was supplied.
                    if (a.Error == null && callback != null)
                    {
                        callback.Invoke(null, new EventArgs());
                    }
                }
            }.Request();
        }
    }    
}
