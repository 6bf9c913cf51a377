/*
 * Prepares fiscal reports for printing and manages bulk XML download requests to the SAT. The two
 * print actions render nothing themselves: each builds a ParametrosReporteDTO and a list of rows
 * and stores them in session under "ImpresionParametros" and "ImpresionListObject", so a later
 * print request must read those keys. SolicitarDescargaSAT reads a company's certificate files and
 * password from tblEmpresas, asks the SAT for a download and saves the request. ObtenerSolicitudes
 * lists pending requests. VerificarSolicitudes polls each pending request, saves its new state and
 * downloads the package once the SAT returns a package id. Every action resolves its services from
 * the Spring application context on each call.
 */
#region
using System;
using System.Web.Mvc;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.CFD;
using VelleLio.CFD.Core;
using Spring.Context;
using Spring.Context.Support;
using System.Data;
using SuperADMINISTRADOR.Retenciones;
using ClosedXML.Excel;
using Ionic.Zip;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Linq;
using System.Collections.Generic;
using SuperADMINISTRADOR.Web.Controllers;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using HtmlAgilityPack;
using VelleLio.CFDI.Core;
#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class FiscalController : Controller
    {
        /// <summary>
        /// Imprimir REPS
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirReps(string ids, bool recibido, string fechas, bool esTotales)
        {

            // Services come from the Spring context on each request rather than from fields, so
            // each action resolves its own.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD serviciosCFD = (IServiciosCFD)ctx.GetObject("ServiciosCFD");

            // Every argument except ids is a fixed literal, so the ids string alone decides which
            // comprobantes are loaded.
            IList<VelleLio.CFD.Core.Comprobante> comprobantes = serviciosCFD.ObtenerComprobantes("-1", "", null, null, 0, "", 0,
                                                                       "", "", "", "", true, 0, 0, 0, 0, 0, 0, 0, 0,
                                                                       false, 0, ids, "", "", false, "");

            // Received documents are grouped by receptor RFC and issued ones by emisor RFC, then
            // by date and total, so each counterparty's documents print together in date order.
            if (recibido)
                comprobantes = comprobantes.OrderBy(P => P.ReceptorRfc).ThenBy(P => P.Fecha).ThenBy(P => P.Total).Cast<VelleLio.CFD.Core.Comprobante>().ToList();
            else
                comprobantes = comprobantes.OrderBy(P => P.EmisorRfc).ThenBy(P => P.Fecha).ThenBy(P => P.Total).Cast<VelleLio.CFD.Core.Comprobante>().ToList();

            // ObtienePagos is set only for the detail report. In totals mode the flag keeps
            // whatever value the loaded objects already had.
            if (!esTotales)
            {
                foreach (VelleLio.CFD.Core.Comprobante comprobante in comprobantes)
                {

                    comprobante.ObtienePagos = true;

                }
            }

            // For recibido = true and fechas = "enero 2024", the title becomes "RECIBOS
            // ELECTÓNICOS DE PAGOS RECIBIDOS enero 2024". ExtraParams joins the two flags with
            // bool.ToString, for example "False|True" for the detail report of received documents.
            var parametros = new ParametrosReporteDTO()
            {
                Titulo = "RECIBOS ELECTÓNICOS DE PAGOS " + (recibido ? "RECIBIDOS " : "EMITIDOS ") + fechas,
                TipoReporte = "true",
                Entidad = "ImpresionRep",
                Reporte = "ImpresionRep",
                Hql = "",
                IsTotalesDetalles = "",
                NombrePantalla = "",
                ExtraParams = esTotales.ToString() + "|" + recibido.ToString(),
                NumeroCeros = "",
                Seleccion = "",
                OcultarEncabezados = false
            };

            // These two session keys pass the report parameters and rows to the print request.
            // Session.Add replaces an existing key, so each call overwrites the previous report.
            Session.Add("ImpresionParametros", parametros);
            Session.Add("ImpresionListObject", comprobantes);

            // The caller receives an empty result and then starts the actual print request.
            return new JsonDataResult("");
        }

        [SessionPerRequestFilter]
        public void ActualizarMostrarAyudaDescargaMasiva(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Stores the help flag for idUsuario. The action returns nothing, so the client gets
            // an empty response.
            serviciosBaseDatos.ActualizarMostrarAyudaDescargaMasiva(idUsuario, sm.cadenaConexion);
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerSolicitudes()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSolicitudDescargaXML servicios = (IServiciosSolicitudDescargaXML)ctx.GetObject("ServiciosSolicitudDescargaXML");
            IList<SolicitudDescargaXML> pendientes = servicios.ObtenerSolicitudesPendientes();

            // Pending requests are serialized as-is for the client's list.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(pendientes, ""));
        }

        [SessionPerRequestFilter]
        public ActionResult SolicitarDescargaSAT(string fechaInicio, string fechaFin, int idEmpresa, bool emitidos)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD serviciosCFD = (IServiciosCFD)ctx.GetObject("ServiciosCFD");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosSolicitudDescargaXML servicios = (IServiciosSolicitudDescargaXML)ctx.GetObject("ServiciosSolicitudDescargaXML");

            // The company's row is read by column position, so indexes 0 to 4 below depend on this
            // column order. This lookup runs before the try, so a missing company throws instead
            // of producing the JSON error.
            DataTable tabla = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, "select nombreFielCer, nombreFielKey, contrasenaFiel, nombre, rfc from tblEmpresas with(nolock) where id =" + idEmpresa);
            // Certificate and key file names from the table are resolved inside the
            // FielEmpresas_SAT folder under the application base directory.
            string nomCer= System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FielEmpresas_SAT", tabla.Rows[0][0].ToString());
            string nomKey= System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FielEmpresas_SAT", tabla.Rows[0][1].ToString());
            string contra= tabla.Rows[0][2].ToString();
            string rfcSolicitante= tabla.Rows[0][4].ToString();
            try
            {
                string estado = "";
                // The service fills estado by reference. An empty estado is treated as a request
                // the SAT did not accept, and nothing is saved.
                string idSolicitud = serviciosCFD.SolicitarDescargaSAT(Convert.ToDateTime(fechaInicio),
                                                              Convert.ToDateTime(fechaFin),
                                                              rfcSolicitante,
                                                              nomCer,
                                                              nomKey,
                                                              contra, emitidos, ref estado);


                if (!string.IsNullOrEmpty(estado))
                {
                    SolicitudDescargaXML s = new SolicitudDescargaXML();
                    // A non-numeric estado makes int.Parse throw, and the catch below handles it.
                    // A state outside 1 to 6 leaves DescripcionEstado unset but still saves the
                    // request.
                    s.EstadoSolicitud = int.Parse(estado);
                    switch (s.EstadoSolicitud)
                    {
                        case 1:
                            s.DescripcionEstado = "Aceptada";
                            break;
                        case 2:
                            s.DescripcionEstado = "En proceso";
                            break;
                        case 3:
                            s.DescripcionEstado = "Terminada";
                            break;
                        case 4:
                            s.DescripcionEstado = "Con error";
                            break;
                        case 5:
                            s.DescripcionEstado = "Rechazada";
                            break;
                        case 6:
                            s.DescripcionEstado = "Vencida";
                            break;
                    }
                    // Dates are parsed again with Convert.ToDateTime, using the current culture,
                    // just as they were for the SAT call.
                    s.FechaInicio = Convert.ToDateTime(fechaInicio);
                    s.FechaFin = Convert.ToDateTime(fechaFin);
                    s.FechaSolicita = DateTime.Now;
                    s.RfcSolicita = rfcSolicitante;
                    s.UuidSolicitud = idSolicitud;
                    s.NombreSolicita = tabla.Rows[0][3].ToString();
                    // TipoDescarga stores the direction as 1 for issued and 2 for received.
                    // VerificarSolicitudes later passes it to DescargaXml.
                    s.TipoDescarga = emitidos ? 1 : 2;
                    servicios.Save(s);
                    return new JsonDataResult("{success:true}");
                }
                else
                {
                    return new JsonDataResult("{success:false, message:'No se pudeo hacer la solicitud al SAT, intente de nuevo mas tarde.'}");
                }
            }
            catch (Exception err)
            {
                // Quotes and backslashes are stripped because the message is placed inside a
                // single-quoted JSON-like string; for example, "can't read" becomes "cant read".
                return new JsonDataResult("{success:false, message:'" + err.Message.Replace("'", "").Replace("\\", "") + "'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult VerificarSolicitudes()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD serviciosCFD = (IServiciosCFD)ctx.GetObject("ServiciosCFD");
            IServiciosSolicitudDescargaXML servicios = (IServiciosSolicitudDescargaXML)ctx.GetObject("ServiciosSolicitudDescargaXML");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The returned list holds only requests that reached a final state during this call.
            IList<SolicitudDescargaXML> pendientes = servicios.ObtenerSolicitudesPendientes();
            IList<ResultadoSolicitudDescargaXML> terminados = new List<ResultadoSolicitudDescargaXML>();
            foreach(var solicitud in pendientes)
            {
                // Each request finds its company by the RFC it was saved with. Quotes are doubled
                // in the literal, and if several companies share the RFC, the first row is used.
                DataTable tabla = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, "select nombreFielCer, nombreFielKey, contrasenaFiel, nombre, rfc from tblEmpresas with(nolock) where rfc ='" + (solicitud.RfcSolicita ?? "").Replace("'", "''") + "'");
                string nomCer= System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FielEmpresas_SAT", tabla.Rows[0][0].ToString());
                string nomKey= System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FielEmpresas_SAT", tabla.Rows[0][1].ToString());
                string contra= tabla.Rows[0][2].ToString();
                string rfcSolicitante= tabla.Rows[0][4].ToString();

                string estado = "";
                // The package id is returned and estado is set by reference. An empty or
                // non-numeric estado makes int.Parse throw outside any try, which ends the whole
                // loop; requests already updated stay saved.
                string idPaquete = serviciosCFD.VerificarSolicitud(solicitud.RfcSolicita, nomCer, nomKey, contra, solicitud.UuidSolicitud, ref estado);
                solicitud.IdPaqueteDescarga = idPaquete;
                solicitud.EstadoSolicitud = int.Parse(estado);
                // Only the final states 3 to 6 set actualizar. States 1 and 2 are saved but not
                // reported, so they are polled again on the next call.
                bool actualizar = false;
                switch (solicitud.EstadoSolicitud)
                {
                    case 1:
                        solicitud.DescripcionEstado = "Aceptada";
                        break;
                    case 2:
                        solicitud.DescripcionEstado = "En proceso";
                        break;
                    case 3:
                        solicitud.DescripcionEstado = "Terminada";
                        actualizar = true;
                        break;
                    case 4:
                        solicitud.DescripcionEstado = "Con error";
                        actualizar = true;
                        break;
                    case 5:
                        solicitud.DescripcionEstado = "Rechazada";
                        actualizar = true;
                        break;
                    case 6:
                        solicitud.DescripcionEstado = "Vencida";
                        actualizar = true;
                        break;
                }
                // The new state is saved for every request, whether or not it is final.
                servicios.Update(solicitud);
                if (actualizar)
                {
                    terminados.Add(new ResultadoSolicitudDescargaXML()
                    {
                        DescripcionEstado = solicitud.DescripcionEstado,
                        EstadoSolicitud = solicitud.EstadoSolicitud,
                        FechaFin = solicitud.FechaFin,
                        FechaInicio = solicitud.FechaInicio,
                        FechaSolicita = solicitud.FechaSolicita,
                        NombreSolicita = solicitud.NombreSolicita,
                        RfcSolicita = solicitud.RfcSolicita
                    });
                }
                // A download happens only when the SAT has returned a package id. Its counts are
                // written into the most recently added result entry.
                if (!string.IsNullOrEmpty(solicitud.IdPaqueteDescarga))
                {
                    // Appending DateTime.Now.Ticks gives each download its own folder name, even
                    // for repeated downloads of the same request.
                    string ruta = AppDomain.CurrentDomain.BaseDirectory + @"Desc_" + solicitud.RfcSolicita + @solicitud.FechaSolicitadaRender + @"_" + DateTime.Now.Ticks;
                    try
                    {
                        serviciosCFD.DescargaXml(solicitud.RfcSolicita, nomCer, nomKey, contra, solicitud.IdPaqueteDescarga, ruta, solicitud.TipoDescarga);
                        // The download counts are read from Session["resultadoDescarga"] as three
                        // pipe-separated integers. For example, "12|9|3" gives EnSAT = 12, EnSA =
                        // 9 and Descargados = 3.
                        string resultadoDescarga = Session["resultadoDescarga"].ToString();
                        terminados[terminados.Count - 1].EnSAT = int.Parse(resultadoDescarga.Split('|')[0]);
                        terminados[terminados.Count - 1].EnSA = int.Parse(resultadoDescarga.Split('|')[1]);
                        terminados[terminados.Count - 1].Descargados = int.Parse(resultadoDescarga.Split('|')[2]);
                    }
                    catch (Exception err)
                    {
                        // Any failure while downloading or parsing the counts marks the entry as
                        // an error with state 4 and prefixes the message with "Error SAT: ".
                        terminados[terminados.Count - 1].TieneError = true;
                        terminados[terminados.Count - 1].EstadoSolicitud = 4 ;
                        terminados[terminados.Count - 1].DescripcionEstado = "Error SAT: " + err.Message ;
                    }
                }
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(terminados, ""));
        }

        [TransaccionSinBloqueos]
        public ActionResult ImprimirResumenConciliacion(string nombreEmpresa, string jsonmetadata, string fecha)
        { 
            // The client sends the rows as JSON. Only rows with an empty NombreEmpresa are kept
            // for the report.
            var json = JsonManager.ConvertJsonToObject(typeof(IList<ResumenConciliacion>), jsonmetadata);
            IList<ResumenConciliacion> listRCD = (IList<ResumenConciliacion>)json;
            listRCD = listRCD.Where(P => string.IsNullOrEmpty(P.NombreEmpresa)).Cast<ResumenConciliacion>().ToList();

            // The placeholders are turned back into characters, so "A_amp_B_mas_C" becomes
            // "A&B+C".
            nombreEmpresa = nombreEmpresa.Replace("_amp_", "&").Replace("_mas_","+");
            // The RFC for the title comes from the first kept row, so an empty filtered list
            // throws here.
            string rfc = listRCD[0].RfcEmpresa;
            string titulo = "[" + rfc + "] Descarga Metadata de CFDI emitidos " + fecha;

            // The company name is stored under its own session key, separate from the report
            // parameters.
            Session["nombreEmpresaResumenConciliacion"] = nombreEmpresa;

            var parametros = new ParametrosReporteDTO()
            {
                Titulo = titulo,
                TipoReporte = "true",
                Reporte = "ResumenConciliacionXML",
                Hql = "",
                Entidad = "ResumenConciliacionXML",
                IsTotalesDetalles = "",
                NombrePantalla = "",
                NumeroCeros = "",
                Rango = "",
                OcultarEncabezados = false
            };

            // This uses the same two-key session handoff as ImprimirReps, so it replaces any
            // report prepared earlier.
            Session.Add("ImpresionParametros", parametros);
            Session.Add("ImpresionListObject", listRCD);            

            return new JsonDataResult("");
        }

    }
}
