/*
 * Exposes accounting catalog operations (cost centers, fixed assets, the chart of accounts,
 * budgets and a DIOT capture check) as MVC actions that reply with JSON. Each action fetches its
 * service from the Spring.NET application context by object name, makes one or two calls on it,
 * and wraps the result in a JsonDataResult. Most replies are hand-built strings of the form
 * {success:...,message:'...'}, with unquoted keys and a single-quoted message, so the client must
 * read them as JavaScript object literals rather than strict JSON. Some actions take a
 * Base64-encoded JSON payload, which is decoded and then deserialized into a typed object before
 * it reaches the service. The actions share no state other than the application context.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Spring.Context;
using Spring.Context.Support;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using System.Net.Mime;
using Ionic.Zip;
using ClosedXML.Excel;
using VelleLio.Base.ActionFilters;
using System.Web.Routing;
using VelleLio.Base.Security;
using log4net;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {
        /// <summary>
        /// Deletes a company's cost-center catalog. The service returns an error text, and an empty
        /// or null text means success. Example: a returned "Centro 'A' en uso" sets success to
        /// false and is sent as message:'Centro \'A\' en uso'.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarCatalogoCentros(int idEmpresa)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCentroCosto iServiciosCentroCosto = (IServiciosCentroCosto)context.GetObject("ServiciosCentroCosto");
            string success = "true";
            string message = "";
            message = iServiciosCentroCosto.EliminarCatalogoCentros(idEmpresa);
            if (!String.IsNullOrEmpty(message))
            {
                success = "false";
            }

            // JavaScriptStringEncode escapes quotes and backslashes in the service text so it
            // cannot close the single-quoted message early and break the reply.
            return new JsonDataResult("{success:" + success + ",message:'" + HttpUtility.JavaScriptStringEncode(message) + "'}");
        }

        /// <summary>
        /// Same pattern as the cost-center deletion, but fixed assets are scoped by both company
        /// and branch. Any non-empty text from the service is treated as the failure reason.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarCatalogoActivosFijos(int idEmpresa, int idSucursal)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosActivoFijo iServiciosActivoFijo = (IServiciosActivoFijo)context.GetObject("ServiciosActivoFijo");
            string success = "true";
            string message = "";
            message = iServiciosActivoFijo.EliminarCatalogo(idEmpresa,idSucursal);
            if (!String.IsNullOrEmpty(message))
            {
                success = "false";
            }

            return new JsonDataResult("{success:" + success + ",message:'" + HttpUtility.JavaScriptStringEncode(message) + "'}");
        }

        /// <summary>
        /// Unlike most actions here, this one carries no SessionPerRequestFilter. strCuenta must be
        /// Base64 text wrapping a CuentaContableCombo in JSON. The created item is serialized
        /// whole, without the success/message wrapper.
        /// </summary>
        public ActionResult AltaCuentaContableCatalogoNuevo(string strCuenta)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaContable iServiciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            CuentaContableCombo cuenta = (CuentaContableCombo)JsonManager.ConvertJsonToObject(typeof(CuentaContableCombo), EncryptionHelper.Base64Decode(strCuenta));

            ItemCuentaContable itemCuenta = iServiciosCuentaContable.AltaCuentaContableCatalogoNuevo(cuenta);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(itemCuenta, null));            
        }

        /// <summary>
        /// Also runs without SessionPerRequestFilter. It always replies success:true once the
        /// service call returns. The eliminarPadre flag is passed through unchanged, so the service
        /// decides whether the parent under idPadre is also removed.
        /// </summary>
        public ActionResult EliminarSubCuentas(int idPadre, bool eliminarPadre)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaContable iServiciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            iServiciosCuentaContable.EliminarSubCuentas(idPadre,eliminarPadre);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Stores codigoAnterior against the account idCuenta. The reply is a fixed success:true
        /// that carries no data.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AgregarCodigoAnterior(int idCuenta, string codigoAnterior)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaContable iServiciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            iServiciosCuentaContable.AgregarCodigoAnterior(idCuenta, codigoAnterior);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Reports success:false with a fixed Spanish text when the service says the old catalog is
        /// not fully linked to the new one. The text is a literal containing no quotes, so it is
        /// concatenated without encoding.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult MetodoVerificarCatalogo(int idEmpresa)
        {
            string success = "true";
            string message = "";

            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaContable iServiciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            if (!iServiciosCuentaContable.MetodoVerificarCatalogo(idEmpresa))
            {
                success = "false";
                message = "Algunas Cuentas del Catálago ANTERIOR no esta Relacionadas con el NUEVO.";
            }
            return new JsonDataResult("{success:" + success + ",message:'" + message + "'}");
        }

        /// <summary>
        /// Calls the service's catalog rollback and always answers success with an empty message,
        /// because the call returns nothing to check.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult MetodoVerificarCatalogoRollBack()
        {
            string success = "true";
            string message = "";

            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaContable iServiciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            iServiciosCuentaContable.MetodoVerificarCatalogoRollback();
            return new JsonDataResult("{success:" + success + ",message:'" + message + "'}");
        }

        /// <summary>
        /// The success flag here is the reverse of the deletion actions: a non-empty message means
        /// success:true. Example: a service return of "" gives success:false,message:''.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificarCambioCatalogoReciente()
        {
            string success = "true";
            string message = "";

            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaContable iServiciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            message = iServiciosCuentaContable.VerificarCambioCatalogoReciente();
            success = !String.IsNullOrEmpty(message) ? "true" : "false";
            return new JsonDataResult("{success:" + success + ",message:'" + HttpUtility.JavaScriptStringEncode(message) + "'}");
        }

        /// <summary>
        /// Starts a new catalog change through the service and answers with a fixed success reply.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult MetodoIniciarNuevoCambio()
        {
            string success = "true";
            string message = "";

            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaContable iServiciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            iServiciosCuentaContable.MetodoIniciarNuevoCambio();

            return new JsonDataResult("{success:" + success + ",message:'" + message + "'}");
        }

        /// <summary>
        /// Returns the next free key under idPadre for the company's accounts. The integer travels
        /// as text in message. Example: 15 becomes message:'15'.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerClaveSiguienteCuentaContable(int idEmpresa, int idPadre)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaContable iServiciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            int siguiente = iServiciosCuentaContable.ObtenerClaveSiguiente(idEmpresa, idPadre);
            return new JsonDataResult("{success:true,message:'"+siguiente.ToString()+"'}");
        }

        /// <summary>
        /// Cost-center counterpart of the next-key lookup; it uses the cost-center service and the
        /// same reply shape.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerClaveSiguienteCentroCosto(int idEmpresa, int idPadre)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCentroCosto iServiciosCentroCosto = (IServiciosCentroCosto)context.GetObject("ServiciosCentroCosto");
            int siguiente = iServiciosCentroCosto.ObtenerClaveSiguiente(idEmpresa, idPadre);
            return new JsonDataResult("{success:true,message:'" + siguiente.ToString() + "'}");
        }

        /// <summary>
        /// Fixed-asset counterpart of the next-key lookup, with the extra idSucursal scope passed
        /// to the service.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerClaveSiguienteActivoFijo(int idEmpresa, int idSucursal, int idPadre)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosActivoFijo iServiciosActivoFijo = (IServiciosActivoFijo)context.GetObject("ServiciosActivoFijo");
            int siguiente = iServiciosActivoFijo.ObtenerClaveSiguiente(idEmpresa, idSucursal, idPadre);
            return new JsonDataResult("{success:true,message:'" + siguiente.ToString() + "'}");
        }

        /// <summary>
        /// Passes the typed name to the service and returns whatever candidate name it finds,
        /// encoded for the single-quoted message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarNombreCuentaPorNombre(int idEmpresa,int idPadre, string nombre)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaContable iServiciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            string posibleNombre = iServiciosCuentaContable.BuscarNombreCuentaPorNombre(idEmpresa, idPadre, nombre);
            return new JsonDataResult("{success:true,message:'" + HttpUtility.JavaScriptStringEncode(posibleNombre) + "'}");
        }

        /// <summary>
        /// Looks up an account name by its numeric key under idPadre. The reply is always
        /// success:true, so the client reads the outcome from the message text alone.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarNombreCuentaPorClave(int idEmpresa, int idPadre, int clave)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaContable iServiciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            string nombre = iServiciosCuentaContable.BuscarNombreCuentaPorClave(idEmpresa, idPadre, clave);
            return new JsonDataResult("{success:true,message:'" + HttpUtility.JavaScriptStringEncode(nombre) + "'}");
        }

        /// <summary>
        /// Looks up a cost-center name by key. It uses the cost-center service's method of the same
        /// name as the account lookup.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarNombreCentroPorClave(int idEmpresa, int idPadre, int clave)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCentroCosto iServiciosCentro = (IServiciosCentroCosto)context.GetObject("ServiciosCentroCosto");
            string nombre = iServiciosCentro.BuscarNombreCuentaPorClave(idEmpresa, idPadre, clave);
            return new JsonDataResult("{success:true,message:'" + HttpUtility.JavaScriptStringEncode(nombre) + "'}");
        }

        /// <summary>
        /// Looks up a fixed-asset name by key, with the search also scoped by branch.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarNombreActivoPorClave(int idEmpresa, int idSucursal, int idPadre, int clave)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosActivoFijo iServiciosActivo = (IServiciosActivoFijo)context.GetObject("ServiciosActivoFijo");
            string nombre = iServiciosActivo.BuscarNombreCuentaPorClave(idEmpresa, idSucursal, idPadre, clave);
            return new JsonDataResult("{success:true,message:'" + HttpUtility.JavaScriptStringEncode(nombre) + "'}");
        }

        /// <summary>
        /// Finds an account by its print line. When one is found, the combo is serialized to JSON
        /// and then Base64-encoded into message. The client must decode it the same way that
        /// AltaCuentaContableCatalogoNuevo's input is encoded.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentaContableComboPorLineaImpresion(int idEmpresa, string lineaImpresion)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaContable serviciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            CuentaContableCombo cuentaContableCombo = serviciosCuentaContable.ObtenerCuentaContableComboPorLineaImpresion(idEmpresa, lineaImpresion);

            string success = "true";
            string message = "";
            // A null result is the only case that produces success:false. In that case the message
            // is a fixed text rather than encoded data.
            if (cuentaContableCombo == null)
            {
                success = "false";
                message = "No se encontró la Cuenta Contable";
            }
            else
            {
                // Base64 output uses only letters, digits, '+', '/' and '=', so it can sit inside
                // the single quotes without JavaScriptStringEncode.
                message = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(cuentaContableCombo, null));
            }
            return new JsonDataResult("{success:" + success + ",message:'" + message + "'}");
        }

        /// <summary>
        /// Copies the sub-accounts of one parent onto another and returns the count the service
        /// reports as message text. Example: 7 gives message:'7'.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CopiadoSubCuentas(int idCuentaPadreOrigen, int idCuentaPadreDestino)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaContable serviciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            int inserted = serviciosCuentaContable.CopiadoSubCuentas(idCuentaPadreOrigen, idCuentaPadreDestino);
            return new JsonDataResult("{success:true,message:'" + inserted + "'}");
        }

        /// <summary>
        /// Two services are resolved because an account change is followed by a balance update.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CambiarCuentaContable(int idCuentaOrigen, int idCuentaDestino)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaContable serviciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            IServiciosSaldoMensualCapturaPoliza iServiciosSaldoMensual = (IServiciosSaldoMensualCapturaPoliza)context.GetObject("ServiciosSaldoMensualCapturaPoliza");
            // The balance update runs only after CambiarCuentaContable returns. If the change
            // throws, ActualizarSaldos is never reached and no JSON reply is produced.
            serviciosCuentaContable.CambiarCuentaContable(idCuentaOrigen, idCuentaDestino);
            iServiciosSaldoMensual.ActualizarSaldos("");
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Has no SessionPerRequestFilter. It returns the raw serialized list of fixed-asset combo
        /// items rather than a success/message object.
        /// </summary>
        public ActionResult ObtenerActivosFijosCombo(int idEmpresa,int idSucursal)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosActivoFijo serviciosCuentaContable = (IServiciosActivoFijo)context.GetObject("ServiciosActivoFijo");
            List<ActivoFijoCombo> lisCuentas = serviciosCuentaContable.ObtenerActivosFijosCombo(idEmpresa,idSucursal);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lisCuentas, null));
        }

        /// <summary>
        /// objParametros is Base64-wrapped JSON for rptPromediosPresupuestosUI. The service call
        /// returns nothing here, so the reply only confirms that the call completed without
        /// throwing.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPromediosPresupuestos(string objParametros)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosSaldoMensualCapturaPoliza serviciosSaldoMensual = (IServiciosSaldoMensualCapturaPoliza)context.GetObject("ServiciosSaldoMensualCapturaPoliza");
            rptPromediosPresupuestosUI rpt = (rptPromediosPresupuestosUI)JsonManager.ConvertJsonToObject(typeof(rptPromediosPresupuestosUI), EncryptionHelper.Base64Decode(objParametros));                        
            serviciosSaldoMensual.ObtenerPromediosPresupuestos(rpt);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Decodes Base64 JSON parameters into rptVerificadorPresupuestosUI and passes them to the
        /// budget service. Any output the service produces is not part of this reply.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerVerificadorPresupuestos(string objParametros)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosPresupuestoContabilidad serviciosPresupuesto = (IServiciosPresupuestoContabilidad)context.GetObject("ServiciosPresupuestoContabilidad");
            rptVerificadorPresupuestosUI rpt = (rptVerificadorPresupuestosUI)JsonManager.ConvertJsonToObject(typeof(rptVerificadorPresupuestosUI), EncryptionHelper.Base64Decode(objParametros));
            serviciosPresupuesto.ObtenerVerificadorPresupuestos(rpt);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Calls the print-line lookup with company 1 and the literal "1110 1", discards the
        /// result, and always answers success:true.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult Test()
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaContable serviciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            serviciosCuentaContable.ObtenerCuentaContableComboPorLineaImpresion(1,"1110 1");

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Returns fixed assets for a company and branch in the generic-query shape
        /// (ConsultaGenerica), serialized as a bare list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerActivosFijosConsultaGenerica(int idEmpresa, int idSucursal)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosActivoFijo serviciosCuentaContable = (IServiciosActivoFijo)context.GetObject("ServiciosActivoFijo");
            List<ConsultaGenerica> lisCuentas = serviciosCuentaContable.ObtenerActivosFijosConsultaGenerica(idEmpresa, idSucursal);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lisCuentas, null));
        }

        /// <summary>
        /// When numeroNivel or idPadre are absent from the request, MVC binds their default of 0.
        /// The service then receives 0 for those filters.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentasContablesConsultaGenerica(int idEmpresa, int numeroNivel = 0, int idPadre = 0)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaContable serviciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            List<ConsultaGenerica> lisCuentas = serviciosCuentaContable.ObtenerCuentasContablesConsultaGenerica(idEmpresa,numeroNivel,idPadre);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lisCuentas, null));
        }

        /// <summary>
        /// Passes the invoice, supplier and uuids text to the service, and returns the service's
        /// string (named idPolizas) as the message. The reply is always success:true, so the client
        /// decides from the message content.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificarCapturaDiot(string factura, int idProveedor, string uuids)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCapturaPolizaDetalle serviciosDetalle = (IServiciosCapturaPolizaDetalle)context.GetObject("ServiciosCapturaPolizaDetalle");
            string idPolizas = serviciosDetalle.VerificarCapturaDiot(factura, idProveedor, uuids);
            return new JsonDataResult("{success:true,message:'" + HttpUtility.JavaScriptStringEncode(idPolizas) + "'}");
        }
    }
}
