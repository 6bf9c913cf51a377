/*
 * Static helpers that fetch client and payment data from the server through AjaxRequest and pass
 * each result to an optional EventHandler as its sender argument, with a new EventArgs. Most
 * lookups turn the JSON reply into a Core type with JsonManager. One parses the reply as an
 * integer, one passes on the message of a ServerResult, and BusquedaGenericaSQL opens a generic
 * search dialog over Cliente records instead of calling the server directly. No method returns a
 * value, so results reach callers only through the callbacks, and the class keeps no state between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public class ServiciosCliente
    {
        /// <summary>
        /// Asks for the client's Uso CFDI id; the callback receives it as a boxed int in sender, so
        /// callers must unbox it to int.
        /// </summary>
        public static void ObtenerUsoCfdiCliente(int idCliente, EventHandler _callBack = null)
        {
            var request = new AjaxRequest
            {
                Uri = "Ventas/ObtenerUsoCfdiCliente",
                Params = new Dictionary<string, dynamic>()
                { {"idCliente",idCliente} },
                AjaxResponse = (s, a) =>
                {
                    // The reply must be a plain integer string; an empty or non-numeric reply
                    // makes int.Parse throw here, before the callback is reached.
                    int UsoCfdiID = int.Parse(a.Result);
                    if (_callBack != null)
                        _callBack(UsoCfdiID, new EventArgs());
                }
            };
            request.Request();
        }

        /// <summary>
        /// Looks up a client by its key within one empresa and sucursal; all four arguments,
        /// including creditoPorClienteCabecera, are sent as request parameters.
        /// </summary>
        public static void BuscarClientePorClave(int Clave, int idEmpresa, int idSucursal, bool creditoPorClienteCabecera = false, EventHandler _callBack = null)
        {
            var request = new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerClientePorClaveEmpresaSucursalVentas",
                Params = new Dictionary<String, Object>()
                { {"claveCliente", Clave }, { "empresa", idEmpresa }, { "sucursal", idSucursal },{ "creditoPorClienteCabecera", creditoPorClienteCabecera } },
                AjaxResponse = (s, a) =>
                {
                    // Starts from a new empty Cliente rather than null, so an empty reply still
                    // gives the callback a blank Cliente, unlike the payment lookups below, which
                    // pass null.
                    SuperADMINISTRADOR.UI.Core.Cliente _objResultado = new Core.Cliente();
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        _objResultado = (SuperADMINISTRADOR.UI.Core.Cliente)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.Cliente), a.Result);
                    }
                    if (_callBack != null)
                    {
                        _callBack(_objResultado, new EventArgs());
                    }
                }
            };
            request.Request();
        }
        /// <summary>
        /// Opens the client search dialog; ResultadoBusqueda gets the chosen Cliente as sender,
        /// while filtroWhere and callback are handed on to the dialog.
        /// </summary>
        public static void BusquedaGenericaSQL(EventHandler ResultadoBusqueda, String filtroWhere = "", EventHandler callback = null)
        {
            AdministradorPersistencia ApCliente = new AdministradorPersistencia
            {
                TipoEntidad = typeof(Cliente),
                TipoEntidadLista = typeof(ListaCliente),
                PropiedadClave = "Clave",
            };
            // The handler reads ApCliente.Entidad when the search result event fires, so it
            // reports whichever entity the dialog chose.
            ApCliente.ResultadoBusqueda += delegate(object s, EventArgs a)
            {
                var _objResultado = (Cliente)ApCliente.Entidad;                     
                if (ResultadoBusqueda != null)
                {                    
                    ResultadoBusqueda(_objResultado, new EventArgs());
                }

            };
            var filtroWhereTmp = filtroWhere;
            var filtroCallback = callback;
            // The callback is passed before the where filter in this argument list, which is the
            // reverse of this method's own parameter order.
            SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica.ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(ApCliente, "Cuenta Por Cobrar - Clientes", "", filtroCallback, filtroWhereTmp, null, "");
        }


        /// <summary>
        /// The reply is read as a Core.FormaPago; the callback gets null when the reply is empty.
        /// </summary>
        public static void BuscarCondicionPagoPorId(int idCondicionPago, EventHandler _callBack = null)
        {
            var request = new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerCondicionPagoPorId",
                Params = new Dictionary<string, dynamic>() 
                { { "idCondicionPago", idCondicionPago } },
                AjaxResponse = (s, a) =>
                {
                    SuperADMINISTRADOR.UI.Core.FormaPago _objResultado = null;

                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        _objResultado = (SuperADMINISTRADOR.UI.Core.FormaPago)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.FormaPago), a.Result);
                    }
                    if (_callBack != null)
                    {
                        _callBack(_objResultado, new EventArgs());
                    }
                }
            };
            request.Request();
        }

        /// <summary>
        /// Same pattern as the lookup above, but the reply is read as a Core.MetodoPago; an empty
        /// reply gives the callback null.
        /// </summary>
        public static void BuscarMetodoPagoPorId(int idMetodoPago, EventHandler _callBack = null)
        {
            var request = new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerMetodoPagoPorId",
                Params = new Dictionary<string, dynamic>() 
                { { "idMetodoPago", idMetodoPago } },
                AjaxResponse = (s, a) =>
                {
                    SuperADMINISTRADOR.UI.Core.MetodoPago _objResultado = null;

                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        _objResultado = (SuperADMINISTRADOR.UI.Core.MetodoPago)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.MetodoPago), a.Result);
                    }
                    if (_callBack != null)
                    {
                        _callBack(_objResultado, new EventArgs());
                    }
                }
            };
            request.Request();
        }
                
        /// <summary>
        /// Sends no parameters; the server chooses the cash payment form, and an empty reply gives
        /// the callback null.
        /// </summary>
        public static void BuscarFormaPagoContado( EventHandler _callBack = null)
        {
            var request = new AjaxRequest
            {
                Uri = "CuentasPorCobrar/BuscarFormaPagoContado",
                AjaxResponse = (s, a) =>
                {
                    SuperADMINISTRADOR.UI.Core.FormaPago _objResultado = null;

                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        _objResultado = (SuperADMINISTRADOR.UI.Core.FormaPago)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.FormaPago), a.Result);
                    }
                    if (_callBack != null)
                    {
                        _callBack(_objResultado, new EventArgs());
                    }
                }
            };
            request.Request();
        }

        
        
        /// <summary>
        /// The callback receives only the message field of the ServerResult as its sender, not the
        /// whole result.
        /// </summary>
        public static void ConsultaCuentaCorreoCliente(int idCliente, EventHandler callback)
        {
            var request = new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerCuentasCorreoContactosClienteSL",
                Params = new Dictionary<string, dynamic>() { { "idCliente", idCliente } },
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (callback != null)
                        callback(result.message, new EventArgs());
                }
            };
            request.Request();
        }
    }
}
