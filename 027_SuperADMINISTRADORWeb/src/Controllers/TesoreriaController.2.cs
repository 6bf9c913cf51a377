/*
 * Treasury controller actions for cheques. They link petty-cash detail rows and vouchers to a
 * cheque, save cheque schedules and flag the payable movement details they cover, attach and
 * delete a sale or purchase document, authorize a cheque, prepare a monthly-totals report, and
 * print one or many cheques. Each action resolves its services by name from the Spring context on
 * every call. Direct SQL goes through IServiciosBaseDatos inside the transaction NHibernateHelper
 * returns for sm.currentDataBase. Replies are hand-built JSON strings in a JsonDataResult, and
 * several failure paths roll that transaction back. The report action keeps its data and settings
 * in Session instead of returning them.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.ActionFilters;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Controllers;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using NHibernate;
using NHibernate.Criterion;
using System.Collections;
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;
using log4net;
using System.Text.RegularExpressions;
using System.Web.Routing;
using System.IO;
using System.Runtime;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Data.SqlClient;
using System.Data;
using SuperADMINISTRADOR.Validation;
using System.Security.Policy;
using System.ServiceModel;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class TesoreriaController : SuperAdminController
    {
        /// <summary>
        /// Splits a comma list, trims each entry and keeps only entries made entirely of digits,
        /// then rejoins them with commas. For example, " 12, a3 ,7" becomes "12,7", and null is
        /// treated as "" so it yields an empty string. The result is the only caller-supplied text
        /// placed inside the "in (...)" clauses below.
        /// </summary>
        private static string SanearListaIds(string ids)
        {
            return string.Join(",", (ids ?? "").Split(',')
                                               .Select(x => x.Trim())
                                               .Where(x => Regex.IsMatch(x, @"^\d+$"))
                                               .ToArray());
        }

        /// <summary>
        /// Runs two statements in one batch on the current transaction. The first clears the cheque
        /// fields on every petty-cash detail row now pointing at idCheque. The second links only
        /// the listed rows. The order matters: clearing after linking would undo the new links, and
        /// rows dropped from the list would otherwise keep the old cheque id.
        /// </summary>
        public void ActualizarDetalleCajaChicaReposicion(long idCheque, string idsdetCajaChicaReposicion)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction Transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            servicioBaseDatos.ExecuteNonQuery(string.Format("update tblCajasChicaDetalle set usadoCheque = 0,folioCheque = 0,chequera = 0, idCheque = null where idCheque = {0};" +
                                                            "update tblCajasChicaDetalle set idCheque = {0} where id in ({1});", idCheque, SanearListaIds(idsdetCajaChicaReposicion)), Transaccion);
        }

        /// <summary>
        /// Same clear-then-relink pattern as the petty-cash version, but on tblVales and with only
        /// idCheque reset. Every voucher tied to the cheque is released before the given ids are
        /// tied to it again.
        /// </summary>
        public void ActualizarValesCheque(long idCheque, string idsVales)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction Transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            servicioBaseDatos.ExecuteNonQuery(string.Format("update tblVales set idCheque = null where idCheque = {0};" +
                                                            "update tblVales set idCheque = {0} where id in ({1});", idCheque, SanearListaIds(idsVales)), Transaccion);
        }

        /// <summary>
        /// Writes the flag as the literal 1 or 0 on a single movement-detail row, within the
        /// current transaction.
        /// </summary>
        public void ActualizarMovimientoDetalleCXP(bool Programado, long idMovDetalle)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction Transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            servicioBaseDatos.ExecuteNonQuery(string.Format("update tblMovimientosCXPDetalle set programado = {0} where id = {1};", Programado ? "1" : "0", idMovDetalle), Transaccion);
        }

        /// <summary>
        /// Parses strJson before the try block, so a parsing failure is not turned into the
        /// {success:false} reply below.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarProgramacionCheque(string strJson)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProgramacionCheque services = (IServiciosProgramacionCheque)ctx.GetObject("ServiciosProgramacionCheque");
            ProgramacionCheque pro = (ProgramacionCheque)JsonManager.ConvertJsonToObject(typeof(ProgramacionCheque), strJson);

            string json = string.Empty;
            try
            {
                // An Id of 0 means a new schedule. Only that path sets the creator and timestamp,
                // saves, and flags the covered movement details; an existing schedule is just
                // updated.
                if (pro.Id == 0)
                {
                    // Runs before Save so the schedule and its detail lines are prepared when they
                    // are persisted.
                    asignarProgramacionChequeaDetalle(pro);
                    // sm.idUsuario must parse as an Int32, or the exception drops into the catch
                    // and the reply is {success:false}.
                    pro.UsuarioElabora = new UsuarioDTO() { Id = Int32.Parse(sm.idUsuario) };
                    pro.FechaElabora = DateTime.Now;
                    services.Save(pro);

                    // Flags each detail's payable movement as programmed after the save, through
                    // direct SQL on the same transaction. The id is converted through its string
                    // form into an Int64.
                    foreach (ProgramacionChequeDetalle movDet in pro.Detalle)
                    {
                        ActualizarMovimientoDetalleCXP(true, Int64.Parse(movDet.IdMovimientoCXPDetalle.ToString()));
                    }
                }
                else { services.Update(pro); }

                json = JsonManager.ConvertObjectToJSON(pro);
                return new JsonDataResult(json);
            }
            catch
            {
                // Any failure while saving or flagging returns this fixed reply. This catch does
                // not roll back, unlike the document actions.
                return new JsonDataResult("{success:false}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult EliminarDocumentoVentaCompra(int idDetalle)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosCheque servicioCheque = ctx.GetObject("ServiciosCheque") as IServiciosCheque;

                servicioCheque.EliminarDocumentoVentaCompra(idDetalle);

                return new JsonDataResult("{success:true}");
            }
            catch
            {
                // Rolls back the current transaction so a partial delete is not committed, then
                // returns a fixed message.
                NHibernateHelper.Instance.RollbackTransactionOn(this.sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'No se pudo eliminar.'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarDocumentoVentaCompra(long idCheque, string comentario, int idDocumento)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosCheque servicioCheque = ctx.GetObject("ServiciosCheque") as IServiciosCheque;
                // Reads the PostedFile kept in Session under "file". The cast throws if that key
                // holds another type, and a missing key passes null on to the service.
                PostedFile Archivo = (PostedFile)Session["file"];
                servicioCheque.GuardarActualizarDocumentoVentaCompra(idCheque, comentario, Int32.Parse(sm.idUsuario), Archivo, idDocumento);

                return new JsonDataResult("{success:true}");
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(this.sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'No se pudo guardar.'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerDocumentosPorIdCheque(long idCheque)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCheque servicioCheque = ctx.GetObject("ServiciosCheque") as IServiciosCheque;
            DocumentoVentaCompra doc = servicioCheque.ObtenerDocumentosPorIdCheque(idCheque);
            // A cheque with no document gets an empty string rather than a JSON object.
            return new JsonDataResult(doc == null ? "" : JsonManager.ConvertObjectToJSON(doc));
        }

        [SessionPerRequestFilter]
        public ActionResult AutorizarCheque(long idCheque)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Has no try/catch, so the reply is always {success:true} when the update returns
            // without throwing.
            SqlTransaction Transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DateTime fechaActual = DateTime.Now;
            // Marks the cheque authorized and records the acting user and the current time,
            // written as a quoted 'yyyyMMdd HH:mm:ss' literal.
            servicioBaseDatos.ExecuteNonQuery(" update tblCheques set autorizado = 1 ,idUsuarioAutoriza=" + sm.idUsuario +
                                              " ,fechaAutorizacion='" + fechaActual.ToString("yyyyMMdd HH:mm:ss") + "'" +
                                              "  where id  = " + idCheque + ";", Transaccion);

            return new JsonDataResult("{success:true}");

        }

        /*******************************************************************************
        /*Imprimir Totales mensuales Ellos
        *******************************************************************************/

        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosTotalesMensualesBancosEllos(string parametrosSL)
        {
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();


            // parametrosSL is pipe-separated and needs at least 11 fields. Index 0 is the title, 1
            // and 10 the start and end dates, 2 and 3 an HQL text and a filter, 4 a condition, and
            // 5 to 9 the values for up to five account-level segments.
            string[] arrayParametros = parametrosSL.Split('|');


            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction Transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string extraParametros = "";
            string hql = "";

            string fechaIni = arrayParametros.GetValue(1).ToString();
            string fechaFin = arrayParametros.GetValue(10).ToString();
            string condicion = arrayParametros.GetValue(4).ToString();


            hql = arrayParametros.GetValue(2).ToString();
            extraParametros = arrayParametros.GetValue(3).ToString();    //cb 

            // Turns a leading "where" in the supplied filter into "and" so it can be appended to
            // other conditions. Note that Replace changes every occurrence of "where", not just
            // the first.
            if (!string.IsNullOrEmpty(extraParametros))
            {
                extraParametros = extraParametros.Replace("where", "and");
            }

            string filter = extraParametros;
            // Always appends a date range on cb.fecha, even when no filter was given.
            extraParametros = filter + " and cb.fecha between '" + fechaIni + "' and '" + fechaFin + "'";

            parametrosReporte.Titulo = arrayParametros.GetValue(0).ToString();
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "TotalesMensualesEllos";
            parametrosReporte.Reporte = "TotalesMensualesEllos";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";  //Decimales
            parametrosReporte.OcultarEncabezados = false;
            // Keeps the raw pipe string on the report settings as well as the parsed values.
            parametrosReporte.ExtraParams = parametrosSL;



            int inicio = 0;                            //Inicio de cadena a buscar
            int longitud = 0;                          //Cantidad de elementos para REGEX en Hql
            int suma = 0;
            string nivel = "";                          //Concatenado de nivel cuentas
            string extraParam = "";                     //Variable para Filtos del RDL
            string formatoCeros = "";                   //Variable para numero de caracteres
            string[] arrayNivel = null;                  //Variable para guarda los niveles 

            // Reads the level structure with tipo 7. If several rows come back, the loop keeps the
            // last one; with none, nivel stays "" and splitting gives a single empty segment.
            DataTable tablaNivel = servicioBaseDatos.ObtenerDataTable(Transaccion, "select estructura from tblEstructurasNivel where tipo = 7 ");

            if (tablaNivel.Rows.Count > 0)
            {
                foreach (DataRow row in tablaNivel.Rows)
                {
                    nivel = row[0].ToString();
                }
            }
            // Each space-separated part is one segment, and its length is that segment's width in
            // lineaImpresion. The level filters below need as many parts as the highest level they
            // use.
            arrayNivel = nivel.Split(' ');


            //Parametrizacion Divisiones de nivel
            if (!string.IsNullOrEmpty(arrayParametros.GetValue(5).ToString()))
            {
                longitud = arrayNivel[0].Length;
                formatoCeros = CadenaDeCeros(longitud);
                extraParam += " and (SUBSTRING(n.lineaImpresion,1," + longitud + ")) = '" + int.Parse(arrayParametros.GetValue(5).ToString()).ToString(formatoCeros) + "' ";
            }

            if (!string.IsNullOrEmpty(arrayParametros.GetValue(6).ToString()))
            {

                // Worked example for structure "999 99 9999" (widths 3, 2 and 4): level 2 gets
                // start 3+2=5 and length 3+1+2=6, so the SQL is SUBSTRING(n.lineaImpresion,5,6).
                inicio = arrayNivel[0].Length + 2;
                suma = arrayNivel[0].Length + 1 + arrayNivel[1].Length;
                formatoCeros = CadenaDeCeros(arrayNivel[1].Length);
                extraParam += " and (SUBSTRING(n.lineaImpresion," + inicio + "," + suma + ")) = '" + int.Parse(arrayParametros.GetValue(6).ToString()).ToString(formatoCeros) + "' ";
            }

            if (!string.IsNullOrEmpty(arrayParametros.GetValue(7).ToString()))
            {
                // With widths 3, 2 and 4, level 3 gets start 3+1+2+2=8 and length 3+1+3+4=11. The
                // value at index 7 is formatted with the format string for width 4.
                inicio = arrayNivel[0].Length + 1 + arrayNivel[1].Length + 2;
                suma = arrayNivel[0].Length + 1 + (arrayNivel[1].Length + 1) + arrayNivel[2].Length;
                formatoCeros = CadenaDeCeros(arrayNivel[2].Length);
                extraParam += " and (SUBSTRING(n.lineaImpresion," + inicio + "," + suma + ")) = '" + int.Parse(arrayParametros.GetValue(7).ToString()).ToString(formatoCeros) + "' ";
            }

            if (!string.IsNullOrEmpty(arrayParametros.GetValue(8).ToString()))
            {
                // Level 4 needs a fourth segment. Start is the first three widths plus 2
                // separators plus 2, and length is the sum of the first four widths plus 3.
                inicio = arrayNivel[0].Length + 1 + (arrayNivel[1].Length + 1) + arrayNivel[2].Length + 2;
                suma = arrayNivel[0].Length + 1 + (arrayNivel[1].Length + 1) + (arrayNivel[2].Length + 1) + arrayNivel[3].Length;
                formatoCeros = CadenaDeCeros(arrayNivel[3].Length);
                extraParam += " and (SUBSTRING(n.lineaImpresion," + inicio + "," + suma + ")) = '" + int.Parse(arrayParametros.GetValue(8).ToString()).ToString(formatoCeros) + "' ";
            }

            if (!string.IsNullOrEmpty(arrayParametros.GetValue(9).ToString()))
            {
                // Level 5 needs a fifth segment and extends the same pattern once more.
                inicio = arrayNivel[0].Length + 1 + (arrayNivel[1].Length + 1) + (arrayNivel[2].Length + 1) + arrayNivel[3].Length + 2;
                suma = arrayNivel[0].Length + 1 + (arrayNivel[1].Length + 1) + (arrayNivel[2].Length + 1) + (arrayNivel[3].Length + 1) + arrayNivel[4].Length;
                formatoCeros = CadenaDeCeros(arrayNivel[4].Length);
                extraParam += " and (SUBSTRING(n.lineaImpresion," + inicio + "," + suma + ")) = '" + int.Parse(arrayParametros.GetValue(9).ToString()).ToString(formatoCeros) + "' ";
            }

            IServiciosMovimientoTesoreria servicio = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");
            // The level filters are appended after the date range. The totals and report settings
            // are stored in Session under fixed keys, and Session.Add replaces an existing entry
            // with the same key.
            Session.Add("ImpresionListObject", servicio.ObtenerTotalesMensualesEllos(extraParametros + extraParam, fechaIni));
            Session.Add("ImpresionParametros", parametrosReporte);


            return new JsonDataResult("{success:true}");
        }


        [TransaccionSinBloqueos]
        public ActionResult ImprimirCheque(int idCheque, string cheque, bool vistaPrevia = false, string poliza = "", string segundoFormatoImpresion = "", bool validarNumeroHojas = false)
        {
            IList<Pagare> listaPagare = new List<Pagare>();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCheque servicio = (IServiciosCheque)ctx.GetObject("ServiciosCheque");
            IServiciosTipoPago servicioTipoPago = (IServiciosTipoPago)ctx.GetObject("ServiciosTipoPago");
            Cheque c = new Cheque();
            // In preview mode the cheque comes from the client JSON instead of the database. Its
            // payment type is reloaded by id, and a non-zero Abonado is copied into Abonar.
            if (vistaPrevia)
            {
                c = (Cheque)JsonManager.ConvertJsonToObject(typeof(Cheque), cheque);
                c.TipoPago = servicioTipoPago.FindById(c.TipoPago.Id);
                if (c.Abonado != 0) c.Abonar = c.Abonado;
                c.EsVistaPrevia = true;
            }
            else
            {
                c = servicio.FindById(idCheque);
                c.TipoPago = servicioTipoPago.FindById(c.TipoPago.Id);
                c.EsVistaPrevia = false;
            }
            CapturaPoliza poli;
            if (vistaPrevia)
            {
                // The preview policy arrives Base64-encoded JSON. It is decoded and attached to
                // the cheque so the policy text file below is generated from it.
                poliza = EncryptionHelper.Base64Decode(poliza);
                poli = (CapturaPoliza)JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), poliza);
                c.Poliza = poli;
            }
            string fileName = "";
            string filePolizaFilePath = "";
            int cantidadHojasPdfImpresion = 0;
            try
            {
                fileName = servicio.ImprimirCheque(c, false, vistaPrevia, segundoFormatoImpresion);

                //Cuenta las hojas del archivo de impresión del cheque
                if (validarNumeroHojas)
                {
                    // The printed file's path is relative to the application base directory. If
                    // the file does not exist, the page count stays 0.
                    string archivoImpresionPath = AppDomain.CurrentDomain.BaseDirectory + fileName;
                    if (System.IO.File.Exists(archivoImpresionPath))
                    {
                        using (StreamReader sr = new StreamReader(System.IO.File.OpenRead(archivoImpresionPath)))
                        {
                            // Counts PDF page objects: "/Type /Page" followed by any character
                            // other than "s", so the "/Pages" tree node is left out.
                            Regex regexPageCount = new Regex(@"/Type\s*/Page[^s]");
                            MatchCollection matchesPageCount = regexPageCount.Matches(sr.ReadToEnd());
                            cantidadHojasPdfImpresion = matchesPageCount.Count;
                        }
                    }
                }

                // Runs when the cheque has a policy, either attached in preview or loaded with the
                // cheque. It uses the policy type key of the cheque's chequebook.
                if (c.Poliza != null)
                {
                    filePolizaFilePath = servicio.generacioArchivoTXTPoliza(c.Poliza, c.Chequera.TipoPoliza.Clave);
                }
                int numberOfRecordsPrint = 0;
                // Reads the record count from Session["PageNumber"] when present, otherwise
                // reports 0.
                if (Session["PageNumber"] != null)
                {
                    numberOfRecordsPrint = Convert.ToInt32(Session["PageNumber"]);
                }
                // The message packs three values separated by "|": the print file name, the policy
                // text path (empty if none) and the PDF page count.
                return new JsonDataResult("{success:true, message:'" + fileName + "|" + filePolizaFilePath + "|" + cantidadHojasPdfImpresion + "',numeroRegistros:" + numberOfRecordsPrint + "}");
            }
            catch (Exception ex)
            {
                // Rolls back first, then logs under a logger named by the request URL and returns
                // the exception message to the client.
                NHibernateHelper.Instance.RollbackTransactionOn(this.sm.currentDataBase);
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error("Error imprimir cheque: " + ex.Message);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }


        [SessionPerRequestFilter]
        public ActionResult ImprimirCheques(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, string hql, string segundoFormatoImpresion = "")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCheque servicio = (IServiciosCheque)ctx.GetObject("ServiciosCheque");

            IList<Cheque> lstChequesPagados = new List<Cheque>();
            string fileName = "";
            try
            {
                lstChequesPagados = servicio.ObtenerCheques(idEmpresa, idSucursal, idTipoPago, idChequera, hql);
                // The query selects every fetched cheque with a Cheque cast and builds a new list,
                // which is passed to the list overload of ImprimirCheque, so all cheques go into
                // one print file.
                fileName = servicio.ImprimirCheque((from Cheque a in lstChequesPagados
                                                    select a).ToList(), false, false, segundoFormatoImpresion);
                return new JsonDataResult("{success:true, message:'" + fileName + "'}");
            }
            catch (Exception ex)
            {
                // Unlike the single-cheque action, this one logs the whole exception before
                // rolling back.
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(this.sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }
    }
}
