/*
 * Serves fiscal voucher (Comprobante) data to the web client through MVC actions that each resolve
 * their service from the Spring application context on every call. The print action loads vouchers
 * by id, negates the amounts of cancelled vouchers and of expense vouchers outside payroll mode,
 * fills in payroll and taxable-subtotal figures, and sorts the list. It then stores the list and
 * the report parameters under the session keys ImpresionListObject and ImpresionParametros,
 * returning only an empty JSON result. Other actions return vouchers by ids or by base64-encoded
 * UUIDs, reordered enum select lists, a user's help flag, and raw XML by id.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ClosedXML.Excel;
using VelleLio.Base.ActionFilters;
using VelleLio.Base;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.CFD;
using VelleLio.CFD.Core;
using VelleLio.CFD.Documentos;
using VelleLio.CFDI.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;

#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    ///   Controlador Fiscal
    /// </summary>
    public partial class FiscalController : Controller
    {
        #region ImprimirAsignacionXML

        /// <param name="conReposicion"> 
        ///   Describe si se puede imprimir con reposiciones
        /// </param>
        [SessionPerRequestFilter]
        public ActionResult ImprimirAsignacionXML(string ids, bool conReposicion, bool aDetalle, int tipo,
                                                  string titulo, int orden = 1)
        {
            // The service is looked up by the name "ServiciosCFD" and cast, so a registered object
            // of another type throws InvalidCastException here.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD serviciosCFD = (IServiciosCFD)ctx.GetObject("ServiciosCFD");

            // Only the ids argument carries caller input; every other argument is a fixed value,
            // and the twelfth is false here but true in ObtenerComprobantesIds.
            var comprobantes = serviciosCFD.ObtenerComprobantes("-1", "", null, null, 0, "", 0, "", "", "", "", false,
                                                                EstatusDoc.Todos, 0, 0, 0, 0, 0, 0,
                                                                TipoCFD.CFD, false, 0, ids, "", "",
                                                                false, "");

            // Payroll mode is decided by the first voucher alone: if it is payroll, non-payroll
            // vouchers are dropped; if not, payroll vouchers stay. An empty result leaves esNomina
            // false.
            bool esNomina = false;
            if(comprobantes.Count > 0)
            {
                esNomina = comprobantes[0].EsNomina;
                if(esNomina)
                    comprobantes = comprobantes.Where(P => P.EsNomina).Cast<Comprobante>().ToList();
            }
            foreach(var comprobante in comprobantes)
            {
                // Cancelled vouchers, and expense (egreso) vouchers when not in payroll mode, get
                // every amount field negated; all other vouchers keep their signs.
                if(comprobante.FechaCancelacion != null ||
                   (comprobante.TipoDeComprobante == TipoComprobante.egreso && !esNomina))
                {
                    comprobante.SubTotal = comprobante.SubTotal * -1;
                    comprobante.SubTotalQueGravaIVA = comprobante.EsNomina
                                                          ? comprobante.SubTotal
                                                          : comprobante.SubTotalQueGravaIVA*-1;
                    comprobante.SubtotalReponer = comprobante.SubtotalReponer * -1;
                    comprobante.Descuento = comprobante.Descuento * -1;
                    comprobante.Total = comprobante.Total * -1;
                    comprobante.SubTotalQueGravaIVA = Math.Abs(comprobante.SubTotalQueGravaIVA) *-1;
                    comprobante.TotalImporteIEPS = comprobante.TotalImporteIEPS * -1;
                    comprobante.TotalImporteIEPSGasolina = comprobante.TotalImporteIEPSGasolina * -1;
                    comprobante.TotalImporteImpLocRetenido = comprobante.TotalImporteImpLocRetenido * -1;
                    comprobante.TotalImporteImpLocTrasladado = comprobante.TotalImporteImpLocTrasladado * -1;
                    comprobante.ImporteTua = comprobante.ImporteTua * -1;
                    comprobante.TotalImporteISRRetenido = comprobante.TotalImporteISRRetenido * -1;
                    comprobante.TotalImporteIva = comprobante.TotalImporteIva * -1;
                    comprobante.TotalImporteIVARetenido = comprobante.TotalImporteIVARetenido * -1;
                    comprobante.TotalImporteTasaCeroExcento = comprobante.TotalImporteTasaCeroExcento * -1;
                    comprobante.TotalISRRetenido = comprobante.TotalISRRetenido * -1;
                    comprobante.TotalIVARetenido = comprobante.TotalIVARetenido * -1;
                    comprobante.TotalOtrosImpuestos = comprobante.TotalOtrosImpuestos * -1;
                    comprobante.TotalOtrosImpuestosReponer = comprobante.TotalOtrosImpuestosReponer * -1;
                    comprobante.TotalReponer = comprobante.TotalReponer * -1;
                    comprobante.TotalNoCancelado = comprobante.TotalNoCancelado * -1;
                    comprobante.TotalCancelado = comprobante.TotalCancelado * -1;
                }
                else
                {
                    // For payroll vouchers that are not negated, SubTotalQueGravaIVA takes
                    // SubTotal and TotalImporteIva takes Descuento.
                    if(comprobante.EsNomina)
                    {
                        comprobante.SubTotalQueGravaIVA = comprobante.SubTotal;
                        comprobante.TotalImporteIva = comprobante.Descuento;
                        // When no ISR is recorded as withheld but ISR deductions exist, the
                        // deductions become the withheld ISR and are taken out of the
                        // discount-based figure, e.g. Descuento 500 and deductions 300 give
                        // TotalISRRetenido 300 and TotalImporteIva 200.
                        if(comprobante.TotalISRRetenido == 0 && comprobante.TotalISRDeducciones != 0)
                        {
                            comprobante.TotalISRRetenido = comprobante.TotalISRDeducciones;
                            comprobante.TotalImporteIva = comprobante.TotalImporteIva - comprobante.TotalISRRetenido;
                        }
                    }
                    else
                    {
                        // A zero taxable subtotal on a non-zero voucher falls back to the whole
                        // SubTotal.
                        if(comprobante.SubTotalQueGravaIVA == 0 && comprobante.SubTotal != 0)
                        {
                            comprobante.SubTotalQueGravaIVA = comprobante.SubTotal;
                        }
                    }
                }
            }


            // Runs after the sign handling above: each payroll voucher is recalculated by the
            // service and its withheld ISR is set from ISRNomina.
            for(int i = 0; i < comprobantes.Count; i++)
            {
                Comprobante c = comprobantes[i];
                if(c.EsNomina)
                {
                    c = serviciosCFD.CalcularNomina(c);
                    c.TotalISRRetenido = c.ISRNomina;
                }
            }

            // The processed list replaces the current one, and the payroll flag decided above is
            // passed along with it.
            comprobantes = ProcesarListaImpuestos(comprobantes, esNomina);

            foreach(var comprobante in comprobantes)
            {
                // Vouchers with no payment concept (id 0) get placeholder labels for the concept
                // and for the person or cash box.
                if(comprobante.IdConceptoPagoXml == 0)
                {
                    comprobante.ConceptoGastoNombre = "Sin Concepto";
                    comprobante.NombreUsuarioReposicion = "Sin Persona/Caja";
                }

                if(comprobante.Receptor != null)
                {
                    comprobante.NombreEmpresa = comprobante.Receptor.Nombre;
                }
            }

            #region "Agrupamientos"

            // Report type 2 sorts by receiver RFC; any other type sorts by emitter RFC, with orden
            // choosing the secondary keys.
            if(tipo == 2)
            {
                comprobantes =
                    comprobantes.OrderBy(P => P.ReceptorRfc).ThenBy(P => P.DatosPoliza).ThenBy(P => P.Orden).
                        ThenBy(P => P.Emisor.Rfc).ToList();

                var groupsSucursales = comprobantes.GroupBy(P => P.ReceptorRfc);
                var groupsPersonas = comprobantes.GroupBy(P => P.NombreUsuarioReposicion);
                var groupsOrden = comprobantes.GroupBy(P => P.Orden);
            }
            else
            {
                if(orden == 1)
                {
                    comprobantes =
                        comprobantes.OrderBy(P => P.EmisorRfc).ThenBy(P => P.DatosPoliza).ThenBy(P => P.Orden).
                            ThenBy(P => P.Emisor.Rfc).ToList();

                    var groupsSucursales = comprobantes.GroupBy(P => P.EmisorRfc);
                    var groupsPersonas = comprobantes.GroupBy(P => P.NombreUsuarioReposicion);
                    var groupsOrden = comprobantes.GroupBy(P => P.Orden);
                }
                else
                {
                    // Any orden other than 1 sorts by series and folio, and then resets the
                    // taxable subtotal to SubTotal, which carries the sign set in the first loop.
                    comprobantes =
                        comprobantes.OrderBy(P => P.EmisorRfc).ThenBy(P => P.Serie).ThenBy(P => P.Folio).ToList();

                    var groupsSucursales = comprobantes.GroupBy(P => P.EmisorRfc);

                    foreach(Comprobante comprobante in comprobantes)
                    {
                        comprobante.SubTotalQueGravaIVA = comprobante.SubTotal;
                    }
                }
            }

            #endregion

            // Pasar los datos hacia el reporte
            var parametrosReporte = new ParametrosReporteDTO();
            parametrosReporte.Titulo = titulo;
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "ReposicionXML";
            parametrosReporte.Reporte = "ReposicionXML";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            // Pipe-delimited flags: conReposicion is lowercased but the others use default
            // formatting, so conReposicion true, aDetalle false, tipo 2 in payroll mode gives
            // "true|False|2|True".
            parametrosReporte.ExtraParams = conReposicion.ToString().ToLower() + "|" + aDetalle + "|" + tipo + "|" + esNomina;
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.Seleccion = "";
            parametrosReporte.OcultarEncabezados = false;


            // Session.Add overwrites an existing item of the same name, so each call replaces the
            // previous print data.
            Session.Add("ImpresionListObject", comprobantes);
            Session.Add("ImpresionParametros", parametrosReporte);

            // The response carries no data; the prepared list and parameters reach the report only
            // through the session.
            ActionResult resultado = new JsonDataResult("");
            return resultado;
        }

        #endregion

        [SessionPerRequestFilter]
        public ActionResult ObtenerComprobantesIds(string ids)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD serviciosCFD = (IServiciosCFD)ctx.GetObject("ServiciosCFD");

            IList<Comprobante> listaComprobantes = new List<Comprobante>();

            // Same query as the print action except the twelfth argument is true; the list is
            // serialized as is, with none of the sign or tax adjustments.
            listaComprobantes = serviciosCFD.ObtenerComprobantes("-1", "", null, null, 0, "", 0, "", "", "", "", true,
                                                                 EstatusDoc.Todos, 0, 0, 0, 0, 0, 0,
                                                                 TipoCFD.CFD, false, 0, ids, "", "", false, "");

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaComprobantes, string.Empty));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerComprobantesUUIDs(string UUIDs)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD serviciosCFD = (IServiciosCFD)ctx.GetObject("ServiciosCFD");

            IList<Comprobante> listaComprobantes = new List<Comprobante>();
            // The UUID list arrives base64-encoded and is split on commas; empty entries, such as
            // one left by a trailing comma, are skipped.
            UUIDs = EncryptionHelper.Base64Decode(UUIDs);
            IList<Comprobante> comprobante;
            foreach(var uuid in UUIDs.Split(','))
            {
                if(!string.IsNullOrEmpty(uuid))
                {
                    // Each UUID triggers its own query, passed in the position after the ids
                    // argument; only the first match is kept, and a UUID with no match is left out
                    // without notice.
                    comprobante = serviciosCFD.ObtenerComprobantes("-1", "", null, null, 0, "", 0, "", "", "", "", false,EstatusDoc.Todos, 
                                                                    0, 0, 0, 0, 0, 
                                                                    0, TipoCFD.CFD, false, 0, "", 
                                                                    uuid, "", false, "");
                    if(comprobante.Count > 0)
                        listaComprobantes.Add(comprobante[0]);                    
                }
            }
            
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaComprobantes, string.Empty));
        }

        public ActionResult ObtenerTiposComprobanteSL()
        {
            IList<ConsultaGenerica> listaTipos = ObtenerListaGenericaEnumeracion<TipoComprobante>();
            // Rotates the list left by one so the first enum entry ends up last, e.g. [A, B, C]
            // becomes [B, C, A]; an empty enum would throw on this index.
            ConsultaGenerica tipo = listaTipos[0];
            for(int i = 0; i < listaTipos.Count - 1; i++)
            {
                listaTipos[i] = listaTipos[i + 1];
            }
            listaTipos[listaTipos.Count - 1] = tipo;
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaTipos, string.Empty));
        }

        public ActionResult ObtenerEstatusDocumentoSL()
        {
            IList<ConsultaGenerica> listaTipos = ObtenerListaGenericaEnumeracion<EstatusDoc>();

            // Removes the listed statuses by name before the reordering below.
            listaTipos = listaTipos.Where
                (p => p.Nombre != "Pagado" && p.Nombre != "Rechazado" && p.Nombre != "Impreso" && p.Nombre != "Entregado" && p.Nombre != "Recibido" && p.Nombre != "Aprobado").ToList();

            // Rotates left by one and then swaps the first two entries, e.g. [A, B, C, D] becomes
            // [B, C, D, A] and then [C, B, D, A]; at least two entries must remain after the
            // filter.
            ConsultaGenerica tipo = listaTipos[0];
            for(int i = 0; i < listaTipos.Count - 1; i++)
            {
                listaTipos[i] = listaTipos[i + 1];
            }
            listaTipos[listaTipos.Count - 1] = tipo;

            tipo = listaTipos[0];
            listaTipos[0] = listaTipos[1];
            listaTipos[1] = tipo;
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaTipos, string.Empty));
        }

        /// <summary>
        /// Builds one ConsultaGenerica per enum value, in the order Tools.EnumToList returns them;
        /// for a value 3 named X it sets Clave "3", ClaveNombre "3 X", ClaveNumero and Id 3, and
        /// Nombre "X".
        /// </summary>
        private IList<ConsultaGenerica> ObtenerListaGenericaEnumeracion<T>()
        {
            IList<T> listaEnumFaltantes = new List<T>();
            IList<ConsultaGenerica> listaResultado = new List<ConsultaGenerica>();

            listaEnumFaltantes = Tools.EnumToList<T>();

            foreach(T tipo in listaEnumFaltantes)
            {
                // A generic T cannot be cast to int at compile time, so the casts go through
                // dynamic and are resolved at run time; a T with no conversion to int fails there.
                dynamic o = tipo;

                var nuevoTipo = new ConsultaGenerica
                                    {
                                        Clave = ((int)o).ToString(),
                                        ClaveNombre = string.Format("{0} {1}", ((int)o).ToString(), o.ToString()),
                                        ClaveNumero = (int)o,
                                        Id = (int)o,
                                        Nombre = o.ToString()
                                    };

                listaResultado.Add(nuevoTipo);
            }
            return listaResultado;
        }

        [SessionPerRequestFilter]
        public ActionResult VerificarMostrarAyudaDescargaMasiva(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            // The boolean from the service is sent as the lowercase string "true" or "false".
            return new JsonDataResult(serviciosUsuario.VerificarMostrarAyudaDescargaMasiva(idUsuario).ToString().ToLower());
        }

        [SessionPerRequestFilter]
        public ActionResult ConsultarXMLPorId(long id, bool emitido, bool esNomina)
        {
            // Any exception is turned into a normal JSON result whose text starts with "ERROR: ",
            // so success and failure are told apart only by that prefix.
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosCFD serviciosCFD = (IServiciosCFD)ctx.GetObject("ServiciosCFD");

                string xml = serviciosCFD.ConsultarXMLPorId(id, emitido, esNomina);

                return new JsonDataResult(xml);
            }
            catch(Exception ex)
            {
                return new JsonDataResult("ERROR: " + ex.Message);
            }
        }
    }
}
