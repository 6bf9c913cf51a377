/*
 * Runs the treasury bank-reconciliation actions. They restore reconciliation records from an
 * uploaded zip of encoded files, import CSV bank rows, write encoded backup files, read and save
 * period balances, delete and list period movements, stage statement-report data in session and
 * return a prior balance. The upload and import actions read a file already held in session under
 * "file". Most actions fetch their services by name from the Spring context. Results go back as
 * JSON-like strings, with lists usually Base64-encoded JSON and errors logged and rolled back on
 * the current database transaction.
 */
using log4net;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Web.Mvc;
using VelleLio.Base.View;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Base.ActionFilters;
using System.Data;
using System.IO;
using SuperADMINISTRADOR.Web.Views;
using VelleLio.Base.Security;
using System.Text;
using VelleLio.Base.Utils;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Ionic.Zip;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class TesoreriaController : SuperAdminController
    {
        /// <summary>
        /// Rebuilds reconciliation lists from the zipped backup in session. It saves and extracts
        /// the zip into a fresh dated folder and reads up to three files. From 0.con it keeps
        /// records dated before the start, from 1.con records in range with Tipo 1, and from 2.con
        /// records in range with Tipo 2. Every kept record must match the company, branch and
        /// treasury account. A missing file just leaves its list empty.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RecuperarConciliaciones(int idEmp, int idSuc, int idCuenTeso, int idSerie, string fechaInicio, string fechaFin)
        {
            List<ConciliacionBancaria> lista1 = new List<ConciliacionBancaria>();
            PostedFile file = (PostedFile)Session["file"];
            Stream inputStream = file.FileFisic;
            string strHoy = Tools.ObtenerNombreArchivoHoy();
            // The folder name comes from Tools.ObtenerNombreArchivoHoy, so calls that get the same
            // name share and overwrite the same folder.
            string strPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "RespaldoBD\\" + "Conciliaciones_" + strHoy + "\\";
            // Dates arrive as yyyyMMdd text. As integers they order the same way as the calendar,
            // because year digits come first, then month, then day; Convert.ToInt32 throws on
            // non-numeric text.
            int intFechaInicio = Convert.ToInt32(fechaInicio);
            int intFechaFin = Convert.ToInt32(fechaFin);

            // Removing any earlier folder first keeps .con files from a previous extraction from
            // being read as if they came from this upload.
            if (System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.Delete(strPath, true);
            }
            System.IO.Directory.CreateDirectory(strPath);

            string zipPath = strPath + "PostedFile_" + strHoy + ".zip";
            if (System.IO.File.Exists(zipPath))
            {
                System.IO.File.Delete(zipPath);
            }
            // Only a NullReferenceException from SaveAs is absorbed here; any other exception
            // propagates, and the ZipFile constructor below still expects a zip at zipPath.
            try
            {
                file.SaveAs(zipPath);
            }
            catch (NullReferenceException ex)
            {
                string error = ex.Message;
                         
            }
            catch (Exception ex)
            {
                throw ex;
            }           
                       
            ZipFile zipping = new ZipFile(zipPath);
            string rutaBase = Path.GetFullPath(strPath);
            foreach (ZipEntry entrada in zipping)
            {
                // GetFullPath resolves "..", so an entry whose name climbs out of the folder
                // resolves to a path that no longer starts with rutaBase and is skipped rather
                // than extracted.
                string destino = Path.GetFullPath(Path.Combine(rutaBase, entrada.FileName));
                if (!destino.StartsWith(rutaBase, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                entrada.Extract(strPath, ExtractExistingFileAction.OverwriteSilently);
            }
            // Disposing releases the zip so the extracted files and the folder can be deleted on
            // the next call.
            zipping.Dispose();

            List<ConciliacionBancaria> lista = new List<ConciliacionBancaria>();
            List<ConciliacionBancaria> lista2 = new List<ConciliacionBancaria>();
            List<ConciliacionBancaria> lista3 = new List<ConciliacionBancaria>();
            if (System.IO.File.Exists(strPath + "0.con"))
            {
                StreamReader file1 = new StreamReader(strPath + "0.con", System.Text.Encoding.Default);
                // Each .con file is Base64 text wrapping a JSON list of ConciliacionBancaria, the
                // format CrearArhivoCSVConciliacion writes; lista is reused for each file.
                lista = (List<ConciliacionBancaria>)JsonManager.ConvertJsonToObject(typeof(List<ConciliacionBancaria>), EncryptionHelper.Base64Decode(file1.ReadToEnd()));
                foreach (ConciliacionBancaria item in lista)
                {
                    ConciliacionBancaria o = item;
                    if (o.Empresa.Id == idEmp && o.Sucursal.Id == idSuc && o.Ct.Id == idCuenTeso && Convert.ToInt32(o.Fecha.Value.ToString("yyyyMMdd")) < intFechaInicio)
                    {
                        // Id is set to 0 and Serie replaced by idSerie, so the returned records no
                        // longer carry the identifiers or series they had in the file.
                        o.Serie = new IndicacionConciliacionSerie { Id = idSerie };
                        o.Id = 0;
                        lista1.Add(o);
                    }
                }
            }
            if (System.IO.File.Exists(strPath + "1.con"))
            {
                StreamReader file1 = new StreamReader(strPath + "1.con", System.Text.Encoding.Default);
                lista = (List<ConciliacionBancaria>)JsonManager.ConvertJsonToObject(typeof(List<ConciliacionBancaria>), EncryptionHelper.Base64Decode(file1.ReadToEnd()));
                foreach (ConciliacionBancaria item in lista)
                {
                    ConciliacionBancaria o = item;
                    // Both range ends are inclusive here, unlike the strict "before start" test
                    // used for 0.con.
                    if (o.Empresa.Id == idEmp && o.Sucursal.Id == idSuc && o.Ct.Id == idCuenTeso && Convert.ToInt32(o.Fecha.Value.ToString("yyyyMMdd")) >= intFechaInicio && Convert.ToInt32(o.Fecha.Value.ToString("yyyyMMdd")) <= intFechaFin)
                    {
                        if (o.Tipo == 1)
                        {
                            o.Id = 0;
                            o.Serie = new IndicacionConciliacionSerie { Id = idSerie };
                            lista2.Add(o);
                        }
                    }
                }
            }
            if (System.IO.File.Exists(strPath + "2.con"))
            {
                StreamReader file1 = new StreamReader(strPath + "2.con", System.Text.Encoding.Default);
                lista = (List<ConciliacionBancaria>)JsonManager.ConvertJsonToObject(typeof(List<ConciliacionBancaria>), EncryptionHelper.Base64Decode(file1.ReadToEnd()));
                foreach (ConciliacionBancaria item in lista)
                {
                    ConciliacionBancaria o = item;
                    if (o.Empresa.Id == idEmp && o.Sucursal.Id == idSuc && o.Ct.Id == idCuenTeso && Convert.ToInt32(o.Fecha.Value.ToString("yyyyMMdd")) >= intFechaInicio && Convert.ToInt32(o.Fecha.Value.ToString("yyyyMMdd")) <= intFechaFin)
                    {
                        if (o.Tipo == 2)
                        {
                            o.Id = 0;
                            o.Serie = new IndicacionConciliacionSerie { Id = idSerie };
                            lista3.Add(o);
                        }
                    }
                }
            }
                        
            // Each list is sent as Base64 of its JSON; Base64 text contains no quotes, so it can
            // sit inside the single-quoted values of the response string.
            string objeto1 = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lista1));
            string objeto2 = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lista2));
            string objeto3 = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lista3));

            return new JsonDataResult("{success:true,Lista:'" + objeto1 + "',Lista2:'" + objeto2 + "',Lista3:'" + objeto3 + "'}");
        }

        /// <summary>
        /// Parses a CSV in session into reconciliation rows for one company, branch and treasury
        /// account, returned as plain JSON without saving. Blank lines are dropped and the first
        /// remaining line is treated as a header.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult LeerImportacionConciliacion(int idEmp, int idSuc, int idCuenTeso)
        {
            List<ConciliacionBancaria> lista = new List<ConciliacionBancaria>();
            PostedFile file = (PostedFile)Session["file"];
            Stream inputStream = file.FileFisic;
            // The stream is decoded with the system default code page, so non-ASCII text depends
            // on the server's settings.
            StreamReader arc = new StreamReader(inputStream, System.Text.Encoding.Default);
            List<string> lista2 = new List<string>();
            string renglon;
            while (!arc.EndOfStream)
            {
                renglon = arc.ReadLine();
                if (!String.IsNullOrEmpty(renglon)) { lista2.Add(renglon); }
            }
            try
            {
                arc.Dispose();
                arc.Close();
            }
            catch { }
            // Starts false so the first non-empty line is skipped; it is set true at the end of
            // every pass, so only that one line is ignored.
            Boolean primerRenglon = false;
            foreach (string info in lista2)
            {
                if (primerRenglon)
                {
                    // Columns by position: 0 policy, 1 date, 2 cheque number or reference, 3
                    // concept, 4 charge, 5 credit, 6 type. Only column 1 is read inside a try, so
                    // a row with fewer than seven fields raises an exception out of the action.
                    string[] Campos = DesglozarRenglon(info);
                    ConciliacionBancaria obj = new ConciliacionBancaria { Empresa = new EmpresaDTO { Id = idEmp }, Sucursal = new SucursalDTO { Id = idSuc }, Ct = new CuentaTesoreriaNivel { Id = idCuenTeso } };

                    obj.Poliza = Campos[0].ToString();
                    try
                    {
                        // Reads day from characters 0-1, month from 3-4 and year from 6-9, so text
                        // shaped dd/MM/yyyy (any separator) works; any parse or range failure
                        // skips the whole row.
                        obj.Fecha = new DateTime(Convert.ToInt32(Campos[1].ToString().Substring(6, 4)), Convert.ToInt32(Campos[1].ToString().Substring(3, 2)), Convert.ToInt32(Campos[1].ToString().Substring(0, 2)));
                    }
                    catch
                    {
                        continue;
                    }
                    int num = 0;
                    // A numeric column 2 becomes NumeroCheque; anything else, including an empty
                    // value, is stored as Referencia.
                    if (Int32.TryParse(Campos[2], out num))
                    {
                        obj.NumeroCheque = num;
                    }
                    else
                    {
                        obj.Referencia = Campos[2].ToString();
                    }
                    obj.Concepto = Campos[3].ToString();

                    // Charge and credit use current-culture parsing; an unparsable value leaves
                    // the property at its default instead of failing the row.
                    decimal dec = 0;
                    if (decimal.TryParse(Campos[4], out dec))
                    {
                        obj.Cargo = dec;
                    }
                    dec = 0;
                    if (decimal.TryParse(Campos[5], out dec))
                    {
                        obj.Abono = dec;
                    }
                    num = 0;
                    if (Int32.TryParse(Campos[6], out num))
                    {
                        obj.Tipo = num;
                    }
                    lista.Add(obj);
                }
                primerRenglon = true;
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        /// <summary>
        /// Splits a CSV line on the delimiter while keeping quoted commas. After splitting on '"',
        /// even-index pieces lie outside quotes and get delimiters turned into '¬'; odd pieces are
        /// kept as is, and the quotes themselves are dropped. Example: a,"b,c",d splits into "a,",
        /// "b,c" and ",d", which build "a¬b,c¬d" and yield a, b,c, d.
        /// </summary>
        private string[] DesglozarRenglon(string renglon, char delimeter = ',')
        {
            string[] result = new string[] { };
            string temp = renglon;
            string[] parts = temp.Split('"');
            bool flag = true;
            string tempString = "";
            foreach (string part in parts)
            {
                if (flag == true)
                {
                    tempString += part.Replace(delimeter, '¬');
                    flag = false;
                }
                else
                {
                    tempString += part;
                    flag = true;
                }
            }
            // A literal '¬' already in the line also splits a field, and an empty line yields one
            // empty field.
            result = tempString.Split('¬');
            return result;
        }

        /// <summary>
        /// Writes the reconciled movements of one type to RespaldoBD\{tipo}.con as Base64 JSON in
        /// code page 1252 and returns that path. For tipo 0, 1 and 2 the names match the files
        /// RecuperarConciliaciones reads after extraction.
        /// </summary>
        private string CrearArhivoCSVConciliacion(int idEmp, int idSuc, int idCuenTeso, int idSerie, string fechaInicio, string fechaFin, int tipo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoTesoreria serviciosMS = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");
            IList<ConciliacionBancaria> lista = serviciosMS.ObtenerMovimientosDelPeriodoConciliados(idEmp, idSuc, idCuenTeso, idSerie, fechaInicio, fechaFin, tipo, false);

            string nombre = AppDomain.CurrentDomain.BaseDirectory.ToString() + "RespaldoBD\\" + tipo + ".con";
            // Deleting first and then opening with FileMode.Create both leave only the new content
            // in the file.
            if (System.IO.File.Exists(nombre))
            {
                System.IO.File.Delete(nombre);
            }

            string strObjeto = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lista));
            //Writing Data (JSON)
            FileStream fs3 = new FileStream(nombre, FileMode.Create);

            StreamWriter writer = new StreamWriter(fs3, System.Text.Encoding.GetEncoding(1252));
            writer.Write(strObjeto);
            // Closing the writer also closes fs3, so the file handle is released before the path
            // is returned.
            writer.Close();

            return nombre;
        }

        /// <summary>
        /// Decodes a Base64 JSON ConciliacionSaldos, uses it as search input for BuscarSaldos and
        /// returns the service's result as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult obtenerSaldosConciliacion(String strObjeto)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConciliacionSaldos serviciosCon = (IServiciosConciliacionSaldos)ctx.GetObject("ServiciosConciliacionSaldos");
            ConciliacionSaldos conciliacionsaldos = (ConciliacionSaldos)JsonManager.ConvertJsonToObject(typeof(ConciliacionSaldos), EncryptionHelper.Base64Decode(strObjeto));
            conciliacionsaldos = serviciosCon.BuscarSaldos(conciliacionsaldos);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(conciliacionsaldos));
        }

        /// <summary>
        /// Upserts period balances. An existing record (Id &gt; 0) gets only SaldoAnterior, Cargos,
        /// Abonos and SaldoActual copied from the request before Update; otherwise the decoded
        /// request object is saved as a new record.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult guardarSaldosConciliacion(string strObjeto)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConciliacionSaldos serviciosCon = (IServiciosConciliacionSaldos)ctx.GetObject("ServiciosConciliacionSaldos");
            ConciliacionSaldos conciliacion = (ConciliacionSaldos)JsonManager.ConvertJsonToObject(typeof(ConciliacionSaldos), EncryptionHelper.Base64Decode(strObjeto));
            ConciliacionSaldos retorno = serviciosCon.BuscarSaldos(conciliacion);
            if (retorno.Id > 0)
            {
                retorno.SaldoAnterior = conciliacion.SaldoAnterior;
                retorno.Cargos = conciliacion.Cargos;
                retorno.Abonos = conciliacion.Abonos;
                retorno.SaldoActual = conciliacion.SaldoActual;

                serviciosCon.Update(retorno);
            }
            else
            {
                serviciosCon.Save(conciliacion);
            }

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Removes a period's movements through the service, then removes matching rows from
        /// tblConciliacionesSaldos. Both steps use the session's current transaction, so a failure
        /// rolls both back in the catch.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarMovimientosDelPeriodo(int idEmp, int idSuc, int idCuenTeso, int idSerie, string fechaInicio, string fechaFin)
        {
            try
            {
                IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                IServiciosMovimientoTesoreria serviciosTesoreria = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction myTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                serviciosTesoreria.EliminarMovimientosDelPeriodo(idEmp, idSuc, idCuenTeso, idSerie, fechaInicio, fechaFin);
                // CONVERT style 112 renders dates as yyyymmdd, so fechaInicio and fechaFin must be
                // in that exact form to match; embedded single quotes are doubled and a null
                // becomes an empty string.
                serviciosBaseDatos.ExecuteNonQuery("delete tblConciliacionesSaldos where idEmpresa = " + idEmp + " and idSucursal = " + idSuc + " and idCT = " + idCuenTeso + " and idSerie=" + idSerie + " and CONVERT(varchar,fechaInicio,112)='" + (fechaInicio ?? "").Replace("'", "''") + "' and CONVERT(varchar,fechaFin,112)='" + (fechaFin ?? "").Replace("'", "''") + "'; ",
                                                            myTransaction);

                return new JsonDataResult("{success:true, message:' Eliminado correctamente '}");
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger(this.HttpContext.Request.Url.ToString());
                log.Error(e);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // The exception message is inserted unescaped between single quotes in the
                // response.
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }

        /// <summary>
        /// Returns the period's movements as Base64 JSON in the message field. An empty list gives
        /// success false with a fixed text, so callers must check success before decoding message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientosDelPeriodo(int idEmp, int idSuc, int idCuenTeso, int idSerie, string fechaInicio, string fechaFin)
        {
            try
            {
                IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                IServiciosMovimientoTesoreria serviciosTesoreria = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");

                IList<ConciliacionBancaria> lista = serviciosTesoreria.ObtenerMovimientosDelPeriodoNosotros(idEmp, idSuc, idCuenTeso, idSerie, fechaInicio, fechaFin);
                if (lista.Count > 0)
                {
                    return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lista, string.Empty)) + "'}");
                }

                return new JsonDataResult("{success:false,message:'No se encontraron Movimientos en el Rango indicado'}");
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger(this.HttpContext.Request.Url.ToString());
                log.Error(e);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }

        /// <summary>
        /// Returns the monthly totals for the account up to fechaAl, following the same response
        /// shape as ObtenerMovimientosDelPeriodo.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientosDelPeriodoEstadoDeCuenta(int idEmp, int idSuc, int idCuenTeso, string fechaAl)
        {
            try
            {
                IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                IServiciosMovimientoTesoreria serviciosTesoreria = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");

                IList<AcumuladoBancos> lista = serviciosTesoreria.ObtenerTotalesMensuales( idEmp,  idSuc,  idCuenTeso,  fechaAl);
                if (lista.Count > 0)
                {
                    return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lista, string.Empty)) + "'}");
                }

                return new JsonDataResult("{success:false,message:'No se encontraron Movimientos en el Rango indicado'}");
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger(this.HttpContext.Request.Url.ToString());
                log.Error(e);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }

        /// <summary>
        /// Stages a treasury account statement for printing. The report parameters go to session
        /// key "ImpresionParametros" and the rows to "ImpresionListObject", replacing earlier
        /// values. The title is the first '|' segment of parametrosSL.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosEstadodeCuentaSL(string parametrosSL, int idCuenta, string fechaCortes, int idEmpresa, int idSucursal, bool anualizado, string col1, string col2, string col3, int mes1, int mes2, bool chkSaldoEmpSuc, int ordenado, string where = "")
        {
            string[] arrTitulo = parametrosSL.Split('|');
            ParametrosReporteDTO param = new ParametrosReporteDTO();
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            // DateTime.Parse uses the current culture and throws on unparsable text; no catch
            // surrounds this action.
            DateTime d = DateTime.Parse(fechaCortes);

            string date = d.ToShortDateString();
            IServiciosMovimientoTesoreria serviciosTesoreria = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");
            int porestatus = 1;
            // porestatus is 0 only when all three column filters are empty strings, otherwise 1.
            if (col1 == "" && col2 == "" && col3 == "")
            {
                porestatus = 0;
            }

            param.Titulo = arrTitulo[0];
            param.TipoReporte = "true";
            param.Entidad = (anualizado == true ? "ESTADO DE CUENTA ANUALIZADO TESORERIA" : "ESTADO DE CUENTA TESORERIA");
            param.Hql = "";
            param.IsTotalesDetalles = "";
            param.OcultarEncabezados = false;
            param.NombrePantalla = "";
            param.NumeroCeros = "";
            param.Rango = "al " + d.ToShortDateString();
            // Pipe-joined in a fixed order. With anualizado false, col1 "A" and the others empty,
            // it reads {date}|False|1|A||, the bool printing as "False" and the date in the
            // culture's short format.
            param.ExtraParams = date + "|" + anualizado + "|" + porestatus + "|" + col1 + "|" + col2 + "|" + col3;

            Session.Add("ImpresionParametros", param);

            // The monthly query and the annualized query take the same arguments, except that only
            // the annualized one receives where. Both results are cast to a List<object> for the
            // session.
            if (!anualizado)
            {
                Session.Add("ImpresionListObject", serviciosTesoreria.ObtenerMovimientosTesoreriaPorAnio(idEmpresa, idSucursal, idCuenta, d.Year, d.Month, anualizado, d, col1, col2, col3, porestatus, mes1, mes2, chkSaldoEmpSuc, ordenado).Cast<object>().ToList());
            }
            else
            {
                Session.Add("ImpresionListObject", serviciosTesoreria.ObtenerEstadodeCuentaAnualizado(idEmpresa, idSucursal, idCuenta, d.Year, d.Month, anualizado, d, col1, col2, col3, porestatus, mes1, mes2, chkSaldoEmpSuc, ordenado, where).Cast<object>().ToList());
            }

            return new JsonDataResult("{success:true}");
        }
        
        /// <summary>
        /// Returns the treasury account balance before fechaInicio, serialized as JSON inside the
        /// message field.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoAnteriorCT(int idEmp, int idSuc, int idCuenTeso, string fechaInicio)
        {
            try
            {
                IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                IServiciosMovimientoTesoreria serviciosTesoreria = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");

                decimal saldoGlobal =  serviciosTesoreria.ObtenerSaldoAnteriorCT(idEmp, idSuc, idCuenTeso, fechaInicio);
               
                return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(saldoGlobal, string.Empty) + "'}");
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger(this.HttpContext.Request.Url.ToString());
                log.Error(e);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }
    }
}
