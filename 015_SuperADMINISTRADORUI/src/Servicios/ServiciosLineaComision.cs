/*
 * Wraps the server calls for commission lines and their catalog. Most methods build an AjaxRequest
 * with an endpoint under Ventas and a parameter dictionary, then call Request. In the AjaxResponse
 * handler they turn the JSON reply into an object and hand it to the caller's EventHandler as the
 * sender argument. Results arrive only in that handler, so callers must read them in the callback
 * rather than after the method returns. Deletion can first pass through a yes/no alert. The combo
 * list arrives as one Base64 string of delimited records, which is split into LineaComisionCombo
 * items.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using Point = System.Windows.Point;
using VelleLio.Silverlight.Controls.AsistentesReportes;
using VelleLio.Silverlight.Controls.VistaPrevia;
using VelleLio.Silverlight.Base.ReporteEntidad;

namespace SuperADMINISTRADOR.UI.Servicios
{
    /// <summary>
    /// Clase estatica ue maneja los catalogos de la entidad lineasComision por todo el sistema 
    /// </summary>
    public static class ServiciosLineaComision
    {
        #region Metodos Servicios

        /// <summary>
        /// The server replies with a ServerResult whose message carries the name, and that string
        /// becomes the callback's sender. The success flag is not examined, and the callback is
        /// optional.
        /// </summary>
        public static void BuscarNombreCuentaPorClave(int idPadre, int clave, EventHandler _callback = null)
        {
            AjaxRequest proxy = new AjaxRequest()
            {
                Uri = "Ventas/BuscarNombreLineaPorClave",
                Params = new Dictionary<string, object>() { { "idPadre", idPadre },{ "clave", clave } },
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    string nombre = result.message;

                    if (_callback != null)
                        _callback(nombre, new EventArgs());
                }
            };

            proxy.Request();
        }

        /// <summary>
        /// With preguntar true, deletion waits for the alert: only a Si answer calls
        /// EliminarCatalogoServidor, and any other answer ends without running the callback. With
        /// preguntar false the request is sent at once.
        /// </summary>
        public static void EliminarCatalogo(EventHandler _callback = null, bool preguntar = true)
        {
            if (preguntar)
            {
                CajaAlerta.Mostrar("¿Esta seguro de Eliminar el Catálogo de Lineas Comisión?",
                                     enumTipoAlerta.Interrogacion,
                                     enumTipoSecuenciaBotones.SiNo,
                                     (s, a) =>
                                     {
                                         // The alert reports the pressed button as its sender, so
                                         // it is cast back to enumTipoBotonAlerta.
                                         if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                                         {
                                             EliminarCatalogoServidor(_callback);
                                         }
                                     });
            }
            else
            {
                EliminarCatalogoServidor(_callback);
            }
        }

        /// <summary>
        /// Sends the delete request with no parameters. The callback runs only on success and
        /// receives true as sender. A failed result shows the server's message in an alert instead.
        /// </summary>
        private static void EliminarCatalogoServidor(EventHandler _callback = null)
        {
            AjaxRequest proxy = new AjaxRequest()
            {
                Uri = "Ventas/EliminarCatalogoLineasComision",
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (result.success)
                    {
                        if (_callback != null)
                            _callback(result.success, new EventArgs());
                    }
                    else
                    {
                        CajaAlerta.Mostrar(result.message);//se trata el error del servidor
                    }
                }
            };

            proxy.Request();
        }

        /// <summary>
        /// Asks for the next free key under a parent line. The key comes back as text in message
        /// and is converted to int, so a message of "12" reaches the callback as the boxed integer
        /// 12.
        /// </summary>
        public static void BuscarClaveSiguiente(int idPadre, EventHandler _callback = null)
        {
            AjaxRequest proxy = new AjaxRequest()
            {
                Uri = "Ventas/ObtenerClaveSiguienteLineaComision",
                Params = new Dictionary<string, object>() { { "idPadre", idPadre } },
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    // Convert.ToInt32 returns 0 for a null message and throws FormatException for
                    // text that is not a whole number.
                    int clave = Convert.ToInt32(result.message);

                    if (_callback != null)
                        _callback(clave, new EventArgs());
                }
            };

            proxy.Request();
        }

        /// <summary>
        /// Unlike the ServerResult-based calls, this reply is deserialized straight into a
        /// LineaComision. The callback has no default and is invoked without a null check, so it
        /// must be supplied.
        /// </summary>
        public static void ObtenerLineaComisionPorId(int idLinea, EventHandler callback)
        {
            AjaxRequest proxy = new AjaxRequest()
            {
                Uri = "Ventas/ObtenerLineaComisionPorId",
                Params = new Dictionary<string, object>() { { "idLinea", idLinea } },
                AjaxResponse = (s, a) =>
                {                    
                    LineaComision linea = (LineaComision)JsonManager.ConvertJsonToObject(typeof(LineaComision), a.Result);

                    callback(linea, new EventArgs());
                }
            };

            proxy.Request();
        }

        /// <summary>
        /// The list is serialized to JSON and then Base64-encoded, so it travels as a single
        /// parameter named json. The server's reply is read back as a ListaComisionLinea and passed
        /// to the required callback.
        /// </summary>
        public static void GuardarActualizarComisionLinea(ListaComisionLinea comisiones, EventHandler callback)
        {
            string json = JsonManager.ConvertObjectToJSON(comisiones);
            json = VelleLio.Base.Security.EncryptionHelper.Base64Encode(json);

            AjaxRequest proxy = new AjaxRequest()
            {
                Uri = "Ventas/GuardarActualizarComisionLinea",
                Params = new Dictionary<string, object>() { { "json", json } },
                AjaxResponse = (s, a) =>
                {
                    ListaComisionLinea linea = (ListaComisionLinea)JsonManager.ConvertJsonToObject(typeof(ListaComisionLinea), a.Result);

                    callback(linea, new EventArgs());
                }
            };

            proxy.Request();
        }

        /// <summary>
        /// Loads the commission lines for a sale, identified by a long id, and sets Editado to true
        /// on every returned item before the callback sees the list.
        /// </summary>
        public static void ObtenerComisionLinea(long idVenta, EventHandler callback)
        {
            AjaxRequest proxy = new AjaxRequest()
            {
                Uri = "Ventas/ObtenerComisionLinea",
                Params = new Dictionary<string, object>() { { "idVenta", idVenta } },
                AjaxResponse = (s, a) =>
                {
                    ListaComisionLinea listaComision = (ListaComisionLinea)JsonManager.ConvertJsonToObject(typeof(ListaComisionLinea), a.Result);
                    
                    foreach(ComisionLinea comision in listaComision){
                        comision.Editado = true;
                    }

                    callback(listaComision, new EventArgs());
                }
            };

            proxy.Request();
        }
        /// <summary>
        /// Método que obtiene las lineas de comisión existentes para el combo
        /// </summary>
        public static void ObtenerLineasComisionCombo(EventHandler _callback = null)
        {
            AjaxRequest proxy = new AjaxRequest()
            {
                Uri = "Ventas/ObtenerLineasComisionCombo",
                AjaxResponse = (s, a) =>
                {
                    ListaLineaComisionCombo listaLineas = new ListaLineaComisionCombo();

                    // On a transport error, or when message is empty, the callback still runs, but
                    // with the empty list created above.
                    if (a.Error == null)
                    {
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (result.message.Length > 0)
                        {
                            // Once decoded, records are separated by '|' and fields by '¬'. The
                            // fields come in the order Id, Clave, Nombre, LineaImpresion,
                            // NumeroNivel, IdEmpresa, IdPadre, IdNivel, NumeroHijos, EsDeudora.
                            string resultDesencriptado = VelleLio.Silverlight.Base.Security.Base64Decode(result.message);
                            string[] registro = resultDesencriptado.Split('|');

                            foreach (string reg in registro)
                            {
                                // Each record needs at least ten fields. For example,
                                // "5¬2¬Ventas¬V¬1¬3¬0¬1¬0¬False" becomes Id 5, Clave 2, Nombre
                                // Ventas, LineaImpresion V, NumeroNivel 1, IdEmpresa 3, IdPadre 0,
                                // IdNivel 1, NumeroHijos 0 and EsDeudora false. Fewer fields throw
                                // IndexOutOfRangeException, and non-numeric or non-boolean text
                                // throws FormatException.
                                string[] campo = reg.Split('¬');

                                listaLineas.Add(new LineaComisionCombo()
                                {
                                    Id = Convert.ToInt32(campo[0]),
                                    Clave = Convert.ToInt32(campo[1]),
                                    Nombre = campo[2],
                                    LineaImpresion = campo[3],
                                    NumeroNivel = Convert.ToInt32(campo[4]),
                                    IdEmpresa = Convert.ToInt32(campo[5]),
                                    IdPadre = Convert.ToInt32(campo[6]),
                                    IdNivel = Convert.ToInt32(campo[7]),
                                    NumeroHijos = Convert.ToInt32(campo[8]),
                                    EsDeudora = Convert.ToBoolean(campo[9])
                                });
                            }
                        }
                    }

                    if (_callback != null)
                        _callback(listaLineas, new EventArgs());
                }
            };

            proxy.Request();
        }

        #endregion

        #region catalogo

        /// <summary>
        /// Opens the partial-scheme catalog control and calls Show. When the control raises
        /// CerroPopup, the optional callback receives that event's sender with new EventArgs.
        /// </summary>
        public static void AbrirCatalogoLineaComisionEsquemaParcial(EventHandler callback = null)
        {
            var catalogo = new Ventas.Comisiones.ctrlCatalogoLineasComisionesEsquemaParcial()
                               {

                               };
            catalogo.CerroPopup += (s, a) =>
                                       {
                                           if (callback != null)
                                               callback(s, new EventArgs());
                                       };
            catalogo.Show();
        }

        #endregion
    }
}
