/*
 * Serves JSON actions over fiscal receipts (comprobantes). One action pages, counts or zips
 * receipts from the services. Others set or clear policy fields on tblcfd rows, summarize a day's
 * automatic download log, and list or re-cancel audited cancelled receipts. Another maps local
 * payment methods to SAT catalog keys, and the last runs a bulk XML download. Every action
 * resolves its services by name from the Spring context on each call rather than holding them in
 * fields. The actions share no fields; they share Session entries and folders under the
 * application base directory, and the bulk download reports progress over a socket channel keyed
 * by the session ID.
 */
using System;
using System.Data;
using System.Text;
using System.Xml;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.Mvc;
using System.Web.Security;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Data = VelleLio.Base.Data;
using Sec = VelleLio.Base.Security;
using VelleLio.Base.Sockets;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.Base.Data;


using SuperADMINISTRADOR.Contabilidad.Core;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;

using Spring.Context;
using Spring.Context.Support;

using Ionic.Zip;


using System.Web.Mvc;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.CFD.Core;
using VelleLio.CFD.Documentos;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Text;
using System.Xml.Serialization;
using System.Xml;

using SuperADMINISTRADOR.Web.Models;

using VelleLio.Base.Security;
using VelleLio.CFD.Core;
using VelleLio.CFD.Documentos;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Ionic.Zip;
using System.Xml;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class FiscalController : Controller
    {
        /// <summary>
        /// Runs in one of three modes: with soloXml it writes the matching XML files into a zip and
        /// returns its relative path. With esTotales it returns only a count. Otherwise it returns
        /// one page (start, limit) of receipts as JSON and keeps that page in Session.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComprobantesSL(string serie,bool esTotales, string folio, DateTime fechaInicio, DateTime fechaFin, string tipoComprobante, string formaPago, string importe,
           string emisorRFC, string emisorNombre, string receptorRFC, string receptorNombre, string tipoBusqueda, string estatusDocumento, int start, int limit, bool sinSerie, bool soloXml = false,string filtroExtra="", bool esNomina = false,
           string claveCliente = "", string uuids = "", string uuid="", bool monedaNacional = false)
        {
            IApplicationContext appCtx = ContextRegistry.GetContext();
            IServiciosCFD servicio = (IServiciosCFD)appCtx.GetObject("ServiciosCFD");
            IServiciosBaseDatos servicioBase = (IServiciosBaseDatos)appCtx.GetObject("ServiciosBaseDatos");

            IList<Comprobante> comprobantes = new List<Comprobante>();
            long total = 0;
            TipoComprobante tipo;
            // Enum.Parse runs outside any try block, so an unknown name throws out of the action
            // instead of returning the "ERROR= " JSON; an empty or null value selects Ninguno.
            if (!string.IsNullOrEmpty(tipoComprobante)) tipo = (TipoComprobante)Enum.Parse(typeof(TipoComprobante), tipoComprobante); else tipo = TipoComprobante.Ninguno;
            EstatusDoc estatus;
            if (!string.IsNullOrEmpty(estatusDocumento)) estatus = (EstatusDoc)Enum.Parse(typeof(EstatusDoc), estatusDocumento); else estatus = EstatusDoc.NoAplica;
            VelleLio.Infraestructure.Core.EnumTipoBusquedaComprobante tipoBus;
            // With no search type given, the search defaults to Recibido_Cancelado, which also
            // turns off date filtering below.
            if (!string.IsNullOrEmpty(tipoBusqueda)) tipoBus = (VelleLio.Infraestructure.Core.EnumTipoBusquedaComprobante)Enum.Parse(typeof(VelleLio.Infraestructure.Core.EnumTipoBusquedaComprobante), tipoBusqueda); else tipoBus = VelleLio.Infraestructure.Core.EnumTipoBusquedaComprobante.Recibido_Cancelado;

            // depto holds the numeric folio; Convert.ToInt64 throws on non-numeric text, again
            // outside the try blocks.
            long depto = 0;
            decimal imp = 0;

            // The parameters are non-nullable DateTime, so these nullable copies always hold a
            // value.
            DateTime? fechaI = (DateTime?)fechaInicio;
            DateTime? fechaF = (DateTime?)fechaFin;
            bool porFecha = true;

            if (!string.IsNullOrEmpty(folio))
            {
                depto = Convert.ToInt64(folio);
            }
            if (!string.IsNullOrEmpty(importe))
            {
                imp = Convert.ToDecimal(importe);
            }
            // Only an empty serie becomes "-1"; a null serie is passed to the service unchanged.
            if (serie == "")
            {
                serie = "-1";
            }
            // porFecha is passed to the service. It is false for both received search types and
            // true for every other type.
            if (tipoBus == VelleLio.Infraestructure.Core.EnumTipoBusquedaComprobante.Recibido || tipoBus == VelleLio.Infraestructure.Core.EnumTipoBusquedaComprobante.Recibido_Cancelado)
            {
                porFecha = false;
            }

            // A single uuid is used only when no uuids list was given; for example uuid "A" with
            // uuids "" gives "A", while uuids "B,C" is kept and "A" ignored.
            if (!string.IsNullOrEmpty(uuid))
            {
                if (string.IsNullOrEmpty(uuids))
                {
                    uuids = uuid;
                }    
            }
            

            if (!soloXml)
            {
                if (fechaF != null)
                {
                    // Stretches the end date from midnight to 23:59:59 of that day so receipts
                    // from the whole last day match; the XML export branch below does not get this
                    // adjustment.
                    fechaF = fechaF.Value.AddHours(23).AddMinutes(59).AddSeconds(59);
                }

                if (!esTotales)
                {
                    try
                    {
                        // The folio goes as text and only when positive, otherwise as an empty
                        // string; the zeros, TipoCFD.Ninguno and "" are fixed arguments of the
                        // service call.
                        comprobantes = servicio.ObtenerComprobantes(serie,
                                                        depto > 0 ? depto.ToString() : "",
                                                        fechaI, fechaF,
                                                        tipo,
                                                        formaPago,
                                                        imp,
                                                        emisorRFC, emisorNombre, receptorRFC, receptorNombre, porFecha, estatus,
                                                        start, limit, 0, 0, 0, 0, TipoCFD.Ninguno, sinSerie, 0, "", uuids, filtroExtra, esNomina, claveCliente);

                        // hayNomina ends true only if every receipt is payroll: the first
                        // non-payroll receipt sets both flags false, and validarNomina then stays
                        // false. For example [N, N] gives true, [N, F, N] gives false, and an
                        // empty list gives false.
                        bool hayNomina = false;
                        bool validarNomina = true;
                        foreach (Comprobante comp in comprobantes)
                        {
                            Comprobante comprobante = comp;

                            // Copies RFCs, payroll flag and names into the "Completo"/"Render"
                            // properties that are serialized to the client; names are copied only
                            // when the Emisor or Receptor object exists.
                            comprobante.EmisorRfcCompleto = comprobante.EmisorRfc;
                            comprobante.ReceptorRfcCompleto = comprobante.ReceptorRfc;

                            comprobante.EsNominaRender = comprobante.EsNomina;

                            if (comprobante.Receptor != null)
                            {
                                comprobante.ReceptorNombreCompleto = comprobante.Receptor.Nombre;
                            }
                            if (comprobante.Emisor != null)
                            {
                                comprobante.EmisorNombreCompleto = comprobante.Emisor.Nombre;
                            }

                            // Converts amounts to national currency only when a positive exchange
                            // rate exists; Total 100 with TipoCambio 20 becomes 2000, and a
                            // receipt with rate 0 keeps its original amounts.
                            if (monedaNacional)
                            {
                                if (comprobante.TipoCambio > 0)
                                {
                                    comprobante.Total = comprobante.Total * comprobante.TipoCambio;
                                    comprobante.TotalNoCancelado = comprobante.TotalNoCancelado * comprobante.TipoCambio;
                                    if (comprobante.TotalCancelado != 0)
                                    {
                                        comprobante.TotalCancelado = comprobante.TotalCancelado * comprobante.TipoCambio;
                                    }
                                }
                            }

                            if (comprobante.EsNomina && validarNomina)
                            {
                                hayNomina = comprobante.EsNomina;
                            }
                            else
                            {
                                hayNomina = validarNomina = false;
                            }
                        }

                        // Each element is replaced by what CalcularNomina returns, so the list now
                        // holds the service's objects rather than the ones adjusted above.
                        if (hayNomina)
                        {
                            for (int i = 0; i < comprobantes.Count; i++)
                            {
                                Comprobante comprobante = comprobantes[i];
                                comprobantes[i] = servicio.CalcularNomina(comprobante);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Service errors reach the client as a plain JSON string prefixed with
                        // "ERROR= " and the exception message.
                        return new JsonDataResult("ERROR= " + ex.Message);
                    }
                }
                else
                {
                    // ActualizarProveedores runs on the current transaction before every count and
                    // sits outside the try, so its exceptions are not turned into the "ERROR= "
                    // response.
                    servicioBase.ActualizarProveedores(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

                     try
                    {
                        // The count call takes the folio as a number, uses start 0 and limit
                        // 1000000, and passes uuids last, so its argument order differs from
                        // ObtenerComprobantes.
                        total = servicio.ObtenerTotalComprobantes(serie, depto,
                                                        fechaI, fechaF,
                                                        tipo,
                                                        formaPago,
                                                        imp,
                                                        emisorRFC, emisorNombre, receptorRFC, receptorNombre, porFecha, estatus,
                                                        0, 1000000, 0, 0, 0, 0, TipoCFD.Ninguno, sinSerie, filtroExtra, esNomina, claveCliente, uuids);
                    }
                    catch (Exception ex)
                    {
                        return new JsonDataResult("ERROR= " + ex.Message);
                    }

                }
            }
            else
            {
                // The XML export passes neither uuids, filtroExtra, esNomina nor claveCliente, and
                // runs without a try block.
                comprobantes = servicio.ObtenerComprobantesXML(serie, depto > 0 ? depto.ToString() : "",
                                                        fechaI, fechaF,
                                                        tipo,
                                                        formaPago,
                                                        imp,
                                                        emisorRFC, emisorNombre, receptorRFC, receptorNombre, porFecha, estatus,
                                                        start, limit, 0, 0, 0, 0, TipoCFD.Ninguno, sinSerie, 0, "");

                if (comprobantes.Count > 0)
                {
                    // The export always uses the same DescXML folder, deleting and recreating it,
                    // so each export removes the previous one's files and concurrent exports share
                    // one folder.
                    string ruta = AppDomain.CurrentDomain.BaseDirectory + @"DescXML\";
                    if (Directory.Exists(ruta))
                    {
                        Directory.Delete(ruta, true);
                    }

                    Directory.CreateDirectory(ruta);

                    foreach (Comprobante comp in comprobantes)
                    {
                        Comprobante comprobante = comp;

                        // Receipts with no stored XML are skipped; the rest are parsed and
                        // re-saved through XmlDocument under their NombreArchivo plus ".xml".
                        if (!string.IsNullOrEmpty(comprobante.ArchivoXML))
                        {
                            XmlDocument doc = new XmlDocument();
                            doc.LoadXml(comprobante.ArchivoXML);
                            doc.Save(string.Format("{0}{1}.xml", ruta, comprobante.NombreArchivo));
                        }
                    }

                    // The zip is saved inside the folder it archives; the returned message gives
                    // the web-relative path to it.
                    ZipFile zip = new ZipFile();
                    zip.AddDirectory(ruta);
                    zip.Save(ruta + @"\DescXML.zip");
                    zip.Dispose();

                    return new JsonDataResult("{success: true, message:'DescXML/DescXML.zip'}");
                }
                else
                {
                    return new JsonDataResult("{success: false, message:'No se encontraron resultados.'}");
                }
            }

            // Guards against the service returning null so the JSON serializer always gets a list.
            if (comprobantes == null)
            { comprobantes = new List<Comprobante>(); }

            if (!esTotales)
            {

                // The page is kept in Session under the search type's name, for example
                // "Recibido_Cancelado", replacing any earlier page stored for that type.
                Session[tipoBus.ToString()] = comprobantes;
                
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(comprobantes, string.Empty));
            }
            else
            {
                // The count goes back as a bare number string, not a JSON object.
                return new JsonDataResult(total.ToString());
            }
        }

        /// <summary>
        /// Sets the policy type, number and date on the listed tblcfd rows, or clears all three
        /// when any of them is missing or not positive.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AsignarPolizaXmlEmitido(int idTipo, int numero, string fecha, string ids)
        {
            IApplicationContext appCtx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBase = (IServiciosBaseDatos)appCtx.GetObject("ServiciosBaseDatos");

            try
            {
                // Keeps only comma-separated entries that parse as long; for example " 5, x,7"
                // becomes "5,7", and null ids becomes an empty list so the statement ends with
                // in().
                string idsLimpios = string.Join(",", (ids ?? "").Split(',').Select(x => x.Trim()).Where(x => { long valor; return long.TryParse(x, out valor); }).ToArray());
                string sqlUpdate = "";
                // All three values must be valid to assign; idTipo 0, numero 0 or an empty fecha
                // sends the request down the clearing branch instead.
                if (idTipo > 0 && numero >0 && !string.IsNullOrEmpty(fecha))
                {
                    // The date text is embedded as given with single quotes doubled, so its format
                    // must be one the database accepts for fechaPoliza.
                    sqlUpdate = string.Format("update tblcfd set idTipoPoliza = {0}, numeroPoliza = {1}, fechaPoliza = '{2}' where id in({3})",
                                             idTipo, numero, fecha.Replace("'", "''"), idsLimpios);
                }
                else
                {
                    sqlUpdate = string.Format("update tblcfd set idTipoPoliza = null, numeroPoliza = null, fechaPoliza = null where id in({0})",
                                             idsLimpios);
                }

                // Any exception from building or running the statement yields {success:false} with
                // no detail.
                servicioBase.ExecuteNonQuery(sm.cadenaConexion, sqlUpdate);
            }
            catch
            {
                return new JsonDataResult("{success:false}");
            }

            return new JsonDataResult("{success:true}");

        }
        
        /// <summary>
        /// Builds a display list from the automatic XML download log for one day, given as text in
        /// the yyyymmdd form that convert style 112 produces.
        /// </summary>
        public ActionResult ObtenerBitacoraDescargas(string fecha)
        {
            IApplicationContext appCtx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicio = (IServiciosBaseDatos)appCtx.GetObject("ServiciosBaseDatos");
            IList<ResumenDescarga> resumen = new List<ResumenDescarga>();

            string sql = "select * from tblDescargasAutomaticasXml where convert(varchar, fechadescarga, 112) = '" + (fecha ?? "").Replace("'", "''") + "'";

            DataTable tabla = servicio.ObtenerDataTable(sm.cadenaConexion,sql);


            if (tabla != null)
            {
                // Each log row yields five entries: an RFC heading, the counts from columns 5, 4
                // and 3 formatted with thousands separators, and a blank separator. Columns are
                // read by position and cast to int, so the table's column order and types must
                // match.
                foreach (DataRow row in tabla.Rows)
                {
                    resumen.Add(new ResumenDescarga() { EsRFC = true, Texto = "RFC: " + row[1].ToString() });
                    resumen.Add(new ResumenDescarga() { Texto = "Existentes en SAT:", Numero = ((int)row[5]).ToString("#,##0"), Total = (int)row[5] });
                    resumen.Add(new ResumenDescarga() { Texto = "Existentes en Nosotros:", Numero = ((int)row[4]).ToString("#,##0"), Total = (int)row[4] });
                    resumen.Add(new ResumenDescarga() { Texto = "Descargados:", Numero = ((int)row[3]).ToString("#,##0"), Total = (int)row[3] });
                    resumen.Add(new ResumenDescarga() { Texto = "", Numero = "" });
               }
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resumen, ""));
        }

        /// <summary>
        /// Returns the cancelled-receipt audit for a date range, sorted by cancellation date
        /// ascending.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerAuditoriaCfdiCancelados(string fechaInicio, string fechaFin)
        {
            IApplicationContext appCtx = ContextRegistry.GetContext();
            IServiciosCFD servicio = (IServiciosCFD)appCtx.GetObject("ServiciosCFD");
            
            IList<Comprobante> comprobantesExcel = servicio.ObtenerAuditoriaCfdiCancelados(fechaInicio, fechaFin, sm.cadenaConexion, true);
            
            if (comprobantesExcel.Count >0)
            {
                // The sort runs only when rows exist; OrderBy is stable, so receipts with the same
                // cancellation date keep the service's order.
                comprobantesExcel = comprobantesExcel.OrderBy(P => P.FechaCancelacion).Cast<Comprobante>().ToList();
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(comprobantesExcel, ""));
        }

        [SessionPerRequestFilter]
        public ActionResult AuditoriaReCancelarCFDI(string json)
        {
            IApplicationContext appCtx = ContextRegistry.GetContext();
            IServiciosCFD servicioCfd = (IServiciosCFD)appCtx.GetObject("ServiciosCFD");
            IServiciosVenta servicioFactura = (IServiciosVenta)appCtx.GetObject("ServiciosVenta");

            // The client sends the list as Base64-encoded JSON; it is decoded and deserialized
            // before being handed to the sales service.
            IList<Comprobante> comprobantes = (IList<Comprobante>)JsonManager.ConvertJsonToObject(typeof(IList<Comprobante>), EncryptionHelper.Base64Decode(json));

            servicioFactura.AuditoriaReCancelarCFDI(comprobantes);

            return new JsonDataResult(@"{success:true}");
        }

        [SessionPerRequestFilter]
        public ActionResult ActualizarMetodosPagoSAT()
        {
            IApplicationContext appCtx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBase = (IServiciosBaseDatos)appCtx.GetObject("ServiciosBaseDatos");

            // Sets each local payment method's SAT key by name. The statements run in one batch in
            // the order written, and the final one gives key '99' to every row still without a
            // key.
            string sqlUpdate = @"
                    update tblMetodosPago
                    set idMetodoPagoSat = (select top 1 id from tblMetodosPagoSAT where clave = '02')  where nombre = 'Cheque'

                    update tblMetodosPago
                    set idMetodoPagoSat = (select top 1 id from tblMetodosPagoSAT where clave = '04') where nombre = 'Crédito'

                    update tblMetodosPago
                    set idMetodoPagoSat = (select top 1 id from tblMetodosPagoSAT where clave = '03') where nombre like '%Depósito%' or nombre like '%Deposito%'

                    update tblMetodosPago
                    set idMetodoPagoSat = (select top 1 id from tblMetodosPagoSAT where clave = '01') where nombre = 'Efectivo'

                    update tblMetodosPago
                    set idMetodoPagoSat = (select top 1 id from tblMetodosPagoSAT where clave = '04') where nombre = 'Tarjeta de Crédito'

                    update tblMetodosPago
                    set idMetodoPagoSat = (select top 1 id from tblMetodosPagoSAT where clave = '28') where nombre = 'Tarjeta de Débito'

                    update tblMetodosPago
                    set idMetodoPagoSat = (select top 1 id from tblMetodosPagoSAT where clave = '03') where nombre like '%Transferencia%'

                    update tblMetodosPago
                    set idMetodoPagoSat = (select top 1 id from tblMetodosPagoSAT where clave = '99') where nombre = 'Tránsito'

                    update tblMetodosPago
                    set idMetodoPagoSat = (select top 1 id from tblMetodosPagoSAT where clave = '99') where nombre = 'No Identificado'

                    update tblMetodosPago
                    set idMetodoPagoSat = (select top 1 id from tblMetodosPagoSAT where clave = '99') where idmetodopagosat is null";

            // Failures return {success:false}; statements that already ran in the batch are not
            // undone here.
            try
            {
                servicioBase.ExecuteNonQuery(sm.cadenaConexion, sqlUpdate);
            }
            catch
            {
                return new JsonDataResult(@"{success:false}");
            }

            return new JsonDataResult(@"{success:true}");

        }

        /// <summary>
        /// Queries stored XML with its receipt data for a date range and direction, and writes each
        /// XML to a new folder before zipping them. It optionally checks each receipt's status with
        /// SAT and leaves the sorted receipt list and report parameters in Session for printing.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DescargaXML(string fechaInicio, string fechaFin, bool emitido, string rfcEmisor, string rfcReceptor, bool validar = false)
        {
            IApplicationContext appCtx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBase = (IServiciosBaseDatos)appCtx.GetObject("ServiciosBaseDatos");

            // The database name comes from the current transaction's connection; the XML table
            // lives in a sibling database with the same name plus "_XML".
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            IList<Comprobante> comprobantes = new List<Comprobante>();

            string BD = t.Connection.Database.ToString();
            string BDXml = t.Connection.Database.ToString() + "_XML";
            // RFC filters match by substring through LIKE, with single quotes doubled; an empty
            // filter adds nothing to the WHERE clause.
            string rfcEm = string.IsNullOrEmpty(rfcEmisor) ? "" : " and emisorRFC like '%" + rfcEmisor.Replace("'", "''") + "%'";
            string rfcRe = string.IsNullOrEmpty(rfcReceptor) ? "" : " and receptorRFC like '%" + rfcReceptor.Replace("'", "''") + "%'";

            // Placeholders: {0} and {1} are the yyyymmdd bounds compared against the receipt date
            // as text, {2} is cfdEnviado 1 for emitted and 0 for received, {3}/{4} are the RFC
            // filters, and {5}/{6} the two databases. The column order fixes the row indexes read
            // below.
            string sql = string.Format(@"
                      select 
                           xmll.documento, 
                           isnull(cfd.UUID,''),
                           cfd.fecha,
                           isnull(cfd.emisorRFC,''),
                           isnull(cfd.receptorRFC,''),
                           isnull(cfd.subtotalImporte,0),
                           isnull(cfd.totalImporteIva,0),
                           isnull(cfd.totalImporte,0),
                           isnull(cfd.emisorNombre,''),
                           isnull(cfd.receptorNombre,''),
                           cfd.fechaCancelacion,
                           isnull(cfd.serie,''), 
                           isnull(cfd.folio,'')
                      from {5}.dbo.tblcfd cfd WITH(nolock)
                      inner join {6}.dbo.tblCFD_XML xmll WITH(nolock) on cfd.id = xmll.idCFD 
                      where cfd.cfdEnviado = {2}
                       and convert(varchar, cfd.fecha,112) between '{0}' and '{1}' 
                       {3}
                       {4}",
                       (fechaInicio ?? "").Replace("'", "''"),
                       (fechaFin ?? "").Replace("'", "''"),
                       emitido ? "1" : "0",
                       rfcEm,
                       rfcRe,
                       BD,
                       BDXml);

            // Progress text goes to the client through the socket server, addressed by this
            // request's session ID.
            CFSocketServer.EscribirSocket("Consultando información a la Base de Datos...", Session.SessionID);

            DataTable tabla = servicioBase.ObtenerDataTable(sm.cadenaConexion, sql);
            // The folder name uses the current ticks, so each download gets its own folder, unlike
            // the shared DescXML export folder.
            string nombreCarpeta = DateTime.Now.Ticks + "_descargas";
            string ruta = AppDomain.CurrentDomain.BaseDirectory + nombreCarpeta;
            // The zip name is built from the direction, both dates and ticks, then passed through
            // NombreArchivoValido so characters invalid in file names become underscores.
            string nombreZip = NombreArchivoValido(string.Format("{0}_{1}_AL_{2}_{3}.zip", emitido ? "EMITIDOS" : "RECIBIDOS", fechaInicio, fechaFin, DateTime.Now.Ticks));
            string extraParams = string.Format("{0} {1} AL {2}", emitido ? "EMITIDOS" : "RECIBIDOS", fechaInicio, fechaFin);

            if (!Directory.Exists(ruta))
            { Directory.CreateDirectory(ruta); }

            int numFacs = 0;

            // Both dates must be at least eight characters in yyyyMMdd form; shorter or
            // non-numeric text throws here, after the query has already run and the folder exists.
            // The results are date-only values at midnight.
            DateTime fechaI = new DateTime(int.Parse(fechaInicio.Substring(0, 4)), int.Parse(fechaInicio.Substring(4, 2)), int.Parse(fechaInicio.Substring(6,2)));
            DateTime fechaF = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2)));

            foreach (DataRow row in tabla.Rows)
            {
                XmlDocument docXml = new XmlDocument();
                docXml.LoadXml(row[0].ToString());

                decimal ivaRetenido = 0;
                decimal isrRetenido = 0;
                // Finds Comprobante/Impuestos/Retenciones by local name, ignoring namespaces, and
                // sums the importe attributes per tax; two IVA retentions of 10 and 5 give
                // ivaRetenido 15. Nodes without impuesto or importe are skipped, and decimal.Parse
                // uses the current culture.
                XmlNode nodoRetenciones = docXml.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Retenciones']");

                if (nodoRetenciones != null)
                { 
                    foreach (XmlNode item in nodoRetenciones.ChildNodes)
                    {
                        if (item.Attributes["impuesto"] != null)
                        {
                            if (item.Attributes["impuesto"].Value == "IVA")
                            {
                                if (item.Attributes["importe"] != null)
                                {
                                    ivaRetenido += decimal.Parse(item.Attributes["importe"].Value.ToString());
                                }
                            }

                            if (item.Attributes["impuesto"].Value == "ISR")
                            {
                                if (item.Attributes["importe"] != null)
                                {
                                    isrRetenido += decimal.Parse(item.Attributes["importe"].Value.ToString());
                                }
                            }
                        }
                    }
                }
               
                CFSocketServer.EscribirSocket(string.Format("Agregando {0} de {1}",(numFacs+1).ToString("#,##"), tabla.Rows.Count.ToString("#,##")), Session.SessionID);

                // Row indexes follow the query's column order: 1 UUID, 2 date, 3/4 emitter and
                // receiver RFC, 5–7 subtotal, VAT and total, 8/9 names.
                Comprobante cfd = new Comprobante()
                {                    
                    TotalImporteIVARetenido = ivaRetenido,
                    TotalImporteISRRetenido = isrRetenido,
                    UUID = row[1].ToString(),
                    Fecha = (DateTime)row[2],
                    Emisor = new Emisor()
                    {
                        Rfc = row[3].ToString(),
                        Nombre = row[8].ToString()
                    },
                    Receptor = new Receptor()
                    {
                        Rfc = row[4].ToString(),
                        Nombre = row[9].ToString()
                    },
                    SubTotal = (decimal)row[5],
                    TotalImporteIva = (decimal)row[6],
                    Total = (decimal)row[7]
                };

                // A receipt cancelled within the requested range gets its cancellation date and
                // all its amounts negated, so Total 116 becomes -116; one cancelled outside the
                // range keeps positive amounts and no cancellation date.
                if (row[10] != DBNull.Value)
                {
                    if ((DateTime)row[10] >= fechaI && (DateTime)row[10] <= fechaF)
                    {
                        cfd.FechaCancelacion = (DateTime?)row[10];
                        cfd.TotalImporteISRRetenido = cfd.TotalImporteISRRetenido * -1;
                        cfd.TotalImporteIVARetenido = cfd.TotalImporteIVARetenido * -1;
                        cfd.SubTotal = cfd.SubTotal * -1;
                        cfd.TotalImporteIva = cfd.TotalImporteIva * -1;
                        cfd.Total = cfd.Total * -1;
                    }
                }              

                cfd.Serie = row[11].ToString();
                cfd.Folio = row[12].ToString();

                // With validar, each receipt is checked against SAT. When the check fails it is
                // marked cancelled as of today and its tblCFD estatus set to 2, but its amounts
                // are not negated.
                if (validar)
                {
                    IServiciosCFD servicioVal = (IServiciosCFD)appCtx.GetObject("ServiciosCFD");
                    bool valido = servicioVal.VerificaEstadoCFDIenSAT(cfd.Emisor.Rfc, cfd.Receptor.Rfc, cfd.Total, cfd.UUID, cfd.Serie, cfd.Folio);

                    if (!valido)
                    {
                        cfd.FechaCancelacion = DateTime.Today;
                        servicioBase.ExecuteNonQuery(sm.cadenaConexion, "update tblCFD set estatus = 2 where uuid = '" + cfd.UUID + "'");
                    }
                }


                comprobantes.Add(cfd);
                // Each XML is written as UTF-8 under its UUID with an upper-case ".XML" extension.
                System.IO.File.WriteAllText(Path.Combine(ruta, row[1].ToString() + ".XML"), row[0].ToString(), Encoding.UTF8);
                
                numFacs++;
            }

            CFSocketServer.EscribirSocket("Comprimiendo archivos xml...", Session.SessionID);
            // The zip is saved in the folder it archives; afterwards every .xml file, compared
            // case-insensitively, is deleted so only the zip remains.
            ZipFile zip = new ZipFile();
            zip.AddDirectory(ruta);
            zip.Save(Path.Combine(ruta, nombreZip));
            zip.Dispose();

            foreach (string archivo in Directory.GetFiles(ruta))
            {
                if (archivo.ToLower().EndsWith(".xml"))
                {
                    System.IO.File.Delete(archivo);
                }
            }


            // Emitted receipts sort by emitter RFC, then date, then receiver RFC; received ones
            // start with the receiver RFC instead.
            if (emitido)
            {
                comprobantes = comprobantes.OrderBy(P => P.EmisorRfc).ThenBy(P => P.Fecha).ThenBy(P => P.ReceptorRfc).Cast<Comprobante>().ToList();
            }
            else
            {
                comprobantes = comprobantes.OrderBy(P => P.ReceptorRfc).ThenBy(P => P.Fecha).ThenBy(P => P.EmisorRfc).Cast<Comprobante>().ToList();
            }

            // These parameters and the list are read back from Session by the printing code under
            // the keys ImpresionListObject and ImpresionParametros; Session.Add replaces any
            // earlier values.
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            parametros.Titulo = extraParams;
            parametros.TipoReporte = "true";
            parametros.Entidad = "DescargaXML";
            parametros.Reporte = "DescargaXML";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "";
            parametros.NombrePantalla = "";
            parametros.ExtraParams = "";
            parametros.NumeroCeros = "";
            parametros.Seleccion = "";
            parametros.OcultarEncabezados = false;
            Session.Add("ImpresionListObject", comprobantes);
            Session.Add("ImpresionParametros", parametros);

            // Returns the web-relative path "folder/zip name" for the client to fetch.
            return new JsonDataResult(nombreCarpeta + "/" + nombreZip);

        }

        /// <summary>
        /// Replaces each character invalid in a file name with '_', so "a/b:c" becomes "a_b_c"
        /// where '/' and ':' are both invalid.
        /// </summary>
        private static string NombreArchivoValido(string nombre)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                nombre = nombre.Replace(c, '_');
            }
            return nombre;
        }

    }
}
