/*
 * Serves inventory screens with endpoints that each look up a service from the Spring.NET
 * application context on every call. Each endpoint returns either a serialized list or hand-built
 * text of the form {success:...,message:...}. The Excel actions take either a '|'-separated
 * parameter string read by position or a Base64 JSON payload, and hand the work to the article
 * costing service. The other actions run SQL text through the database service on smgr's
 * connection string, back up the database, or round-trip line commissions through a CSV file.
 * ObtenerCSVLineasComisiones writes the column layout that ActualizarCSVLineasComisiones parses,
 * and the update action needs an earlier request to have put the upload in Session["file"].
 */
using Bytescout.XLS;
using ClosedXML.Excel;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Services;
using log4net;
using NHibernate.Connection;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using Font = System.Drawing.Font;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class InventariosController : SuperAdminController
    {
        #region Movimientos de inventarios
        #region Excel
        /// <summary>
        /// Returns, as JSON, entry and exit movements with balances laid out in columns and valued
        /// by amount. parametrosSL is split on '|' and read by position. Index 0 is skipped,
        /// indexes 1 to 10 carry the date, centre, product and lot ranges and the entry and exit
        /// type ids, and 17 and 18 must parse as booleans. A string with fewer than 19 fields
        /// throws IndexOutOfRangeException, and non-boolean text at 17 or 18 throws
        /// FormatException.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult GenerarArchivoParaExportarAExcelControlGlobaldeInventarios(string parametrosSL)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo serviciosArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            IServiciosVenta serviciosventa = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            string[] parametros = parametrosSL.Split(Convert.ToChar("|"));
            List<object> objectoArchivo = new List<object>();
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            StringBuilder sbFilas = new StringBuilder();
            StringBuilder sbHeader = new StringBuilder();
            string fechaInicial = "";
            string fechaFinal = "";
            string CentroInicial = "";
            string CentroFinal = "";
            string ProductoInicial = "";
            string ProductoFinal = "";
            string LoteInicial = "";
            string LoteFinal = "";
            string TipoEntradaId = "";
            string TipoSalidaId = "";
            bool incluirMovimientosporR = false;
            bool chkVerEntradasySalidasenColumnas = false;
            fechaInicial = parametros.GetValue(1).ToString();
            fechaFinal = parametros.GetValue(2).ToString();
            CentroInicial = parametros.GetValue(3).ToString();
            CentroFinal = parametros.GetValue(4).ToString();
            ProductoInicial = parametros.GetValue(5).ToString();
            ProductoFinal = parametros.GetValue(6).ToString();
            LoteInicial = parametros.GetValue(7).ToString();
            LoteFinal = parametros.GetValue(8).ToString();
            TipoEntradaId = parametros.GetValue(9).ToString();
            TipoSalidaId = parametros.GetValue(10).ToString();
            incluirMovimientosporR = Convert.ToBoolean(parametros.GetValue(17).ToString());
            chkVerEntradasySalidasenColumnas = Convert.ToBoolean(parametros.GetValue(18).ToString());
            IList<EntradasySalidasConSaldosEnColumna> entradasySalidas = new List<EntradasySalidasConSaldosEnColumna>();
            // The service's argument order differs from the field order in the string: the exit
            // type id and entry type id sit between LoteInicial and LoteFinal, and the exit type
            // comes first.
            entradasySalidas = serviciosArticuloCosteo.ObtenerListadeSaldosEntradasySalidasEnColumnaPorImportes(fechaInicial, fechaFinal, CentroInicial, CentroFinal, ProductoInicial, ProductoFinal, LoteInicial, TipoSalidaId, TipoEntradaId, LoteFinal);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(entradasySalidas, ""));
        }
        /// <summary>
        /// Uses the same positional parsing and the same preconditions as the amount version. Only
        /// the service call differs: here the columns hold quantities instead of amounts.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult GenerarArchivoParaExportarAExcelControlGlobaldeInventariosCantidad(string parametrosSL)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo serviciosArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            IServiciosVenta serviciosventa = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            string[] parametros = parametrosSL.Split(Convert.ToChar("|"));
            List<object> objectoArchivo = new List<object>();
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            StringBuilder sbFilas = new StringBuilder();
            StringBuilder sbHeader = new StringBuilder();
            string fechaInicial = "";
            string fechaFinal = "";
            string CentroInicial = "";
            string CentroFinal = "";
            string ProductoInicial = "";
            string ProductoFinal = "";
            string LoteInicial = "";
            string LoteFinal = "";
            string TipoEntradaId = "";
            string TipoSalidaId = "";
            bool incluirMovimientosporR = false;
            bool chkVerEntradasySalidasenColumnas = false;

            fechaInicial = parametros.GetValue(1).ToString();
            fechaFinal = parametros.GetValue(2).ToString();
            CentroInicial = parametros.GetValue(3).ToString();
            CentroFinal = parametros.GetValue(4).ToString();
            ProductoInicial = parametros.GetValue(5).ToString();
            ProductoFinal = parametros.GetValue(6).ToString();
            LoteInicial = parametros.GetValue(7).ToString();
            LoteFinal = parametros.GetValue(8).ToString();
            TipoEntradaId = parametros.GetValue(9).ToString();
            TipoSalidaId = parametros.GetValue(10).ToString();
            incluirMovimientosporR = Convert.ToBoolean(parametros.GetValue(17).ToString());
            chkVerEntradasySalidasenColumnas = Convert.ToBoolean(parametros.GetValue(18).ToString());
            IList<EntradasySalidasConSaldosEnColumna> entradasySalidas = new List<EntradasySalidasConSaldosEnColumna>();
            entradasySalidas = serviciosArticuloCosteo.ObtenerListadeSaldosEntradasySalidasEnColumnaPorCANTIDAD(fechaInicial, fechaFinal, CentroInicial, CentroFinal, ProductoInicial, ProductoFinal, LoteInicial, TipoSalidaId, TipoEntradaId, LoteFinal);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(entradasySalidas, ""));
        }
        #endregion
        #endregion

        #region Reportes
        #region XLS ACTUALIZACIÓN CSV
        /// <summary>
        /// parametrosSL is Base64 text of a JSON ConsultasEspecialesProduccionUI. It is decoded,
        /// deserialized and passed to the costing service. The service's string result goes into
        /// the message of a success:true response, and exceptions from decoding or from the service
        /// propagate out of the action.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GenerarArchivoExceldeConsultaCENTROS(string parametrosSL)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo _serviciosArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            ConsultasEspecialesProduccionUI paramUI = (ConsultasEspecialesProduccionUI)JsonManager.ConvertJsonToObject(typeof(ConsultasEspecialesProduccionUI), EncryptionHelper.Base64Decode(parametrosSL));
            string resultado = "";

            resultado = _serviciosArticuloCosteo.ObtenerListadeConsultaPorCENTROSaEXCEL(paramUI);
            // The reply is built by concatenation, with unquoted keys and a single-quoted message,
            // rather than through JsonManager.
            return new JsonDataResult("{success:true" + ",message:'" + resultado + "'}");
        }

        /// <summary>
        /// Uses the same decoding and response shape as the CENTROS export; the service produces
        /// the inventories file instead.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GenerarArchivoExceldeConsultaINVENTARIOS(string parametrosSL)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo _serviciosArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            ConsultasEspecialesProduccionUI paramUI = (ConsultasEspecialesProduccionUI)JsonManager.ConvertJsonToObject(typeof(ConsultasEspecialesProduccionUI), EncryptionHelper.Base64Decode(parametrosSL));
            string resultado = "";

            resultado = _serviciosArticuloCosteo.GenerarArchivoExceldeConsultaINVENTARIOS(paramUI);
            return new JsonDataResult("{success:true" + ",message:'" + resultado + "'}");
        }

        /// <summary>
        /// Uses the same decoding and response shape as the CENTROS export; the service produces
        /// the orders file.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GenerarArchivoExceldeConsultaPEDIDOS(string parametrosSL)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo _serviciosArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            ConsultasEspecialesProduccionUI paramUI = (ConsultasEspecialesProduccionUI)JsonManager.ConvertJsonToObject(typeof(ConsultasEspecialesProduccionUI), EncryptionHelper.Base64Decode(parametrosSL));
            string resultado = "";

            resultado = _serviciosArticuloCosteo.GenerarArchivoExceldeConsultaPEDIDOS(paramUI);
            return new JsonDataResult("{success:true" + ",message:'" + resultado + "'}");
        }

        /// <summary>
        /// Uses the same decoding and response shape as the CENTROS export; the service produces
        /// the product file.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GenerarArchivoExceldeConsultaPRODUCTO(string parametrosSL)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo _serviciosArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            ConsultasEspecialesProduccionUI paramUI = (ConsultasEspecialesProduccionUI)JsonManager.ConvertJsonToObject(typeof(ConsultasEspecialesProduccionUI), EncryptionHelper.Base64Decode(parametrosSL));
            string resultado = "";

            resultado = _serviciosArticuloCosteo.GenerarArchivoExceldeConsultaPRODUCTO(paramUI);
            return new JsonDataResult("{success:true" + ",message:'" + resultado + "'}");
        }

        /// <summary>
        /// Uses the same decoding and response shape as the CENTROS export; the service produces
        /// the lots file.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GenerarArchivoExceldeConsultaLOTES(string parametrosSL)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo _serviciosArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            ConsultasEspecialesProduccionUI paramUI = (ConsultasEspecialesProduccionUI)JsonManager.ConvertJsonToObject(typeof(ConsultasEspecialesProduccionUI), EncryptionHelper.Base64Decode(parametrosSL));
            string resultado = "";

            resultado = _serviciosArticuloCosteo.GenerarArchivoExceldeConsultaLOTES(paramUI);
            return new JsonDataResult("{success:true" + ",message:'" + resultado + "'}");
        }
        #endregion
        /// <summary>
        /// Backs up the current database to a timestamped .bak file in a RespRegKar folder and
        /// keeps just one such backup. The database entity is resolved from the session's
        /// connection string. Its paths are then overridden by the company and branch global
        /// configuration before the backup runs.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RespaldarPorRegeneracion()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            SessionManager sessionMgr = new SessionManager();

            IServiciosConfiguracionGlobal _serviciosConfGlob = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");

            ServiciosBaseDatos servicesDB = (ServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            BaseDatos db = servicesDB.ObtenerBaseDatosEntidad(sessionMgr.cadenaConexion.ToString());
            EmpresaDTO emp = new EmpresaDTO { Id = Convert.ToInt32(sessionMgr.idEmpresa) };
            SucursalDTO suc = new SucursalDTO { Id = Convert.ToInt32(sessionMgr.idSucursal) };

            IList<ConfiguracionGlobal> configuraciones = _serviciosConfGlob.ObtenerConfiguracionGlobalPorEmpresaSucursal(emp, suc);
            // Fields absent from the configuration leave the values returned by
            // ObtenerBaseDatosEntidad untouched. If a field appears twice, the later row wins.
            foreach (ConfiguracionGlobal config in configuraciones)
            {
                if (config.Campo == "DiversosRutaFisica")
                {
                    db.RutaFisica = config.Valor;
                }
                if (config.Campo == "DiversosRutaLogica")
                {
                    db.RutaLogica = config.Valor;
                }
                if (config.Campo == "DiversosRutaRespaldo")
                {
                    db.RutaRespaldo = config.Valor;
                }
            }
            // Only the configured backup root must exist; the RespRegKar subfolder is created on
            // demand. If the root is missing, no backup is attempted and the reply points the user
            // to the Configuración/Diversos menu.
            if (Directory.Exists(db.RutaRespaldo))
            {
                string tmpRespaldo = "";
                // Both branches leave RutaRespaldo ending in "\RespRegKar\". Only when the folder
                // already existed are earlier backups purged.
                if (!Directory.Exists(db.RutaRespaldo + "\\RespRegKar\\"))
                {
                    Directory.CreateDirectory(db.RutaRespaldo + "\\RespRegKar\\");
                    db.RutaRespaldo = db.RutaRespaldo + "\\RespRegKar\\";
                }
                else
                {
                    db.RutaRespaldo = db.RutaRespaldo + "\\RespRegKar\\";
                    string[] archivos = Directory.GetFiles(db.RutaRespaldo);
                    foreach (string archivo in archivos)
                    {
                        // Matching is by substring on the full path. Any file whose path contains
                        // both "_rprk_" and ".bak" is removed, which covers the earlier backups
                        // named the same way as below.
                        if (archivo.Contains("_rprk_") && archivo.Contains(".bak"))
                            System.IO.File.Delete(archivo);
                    }
                }

                // The name has second resolution. For a database named Ventas it looks like
                // Ventas_rprk_yyyyMMdd_HHmmss.bak, with the current local time filled in.
                tmpRespaldo = db.NombreBaseDatos + "_rprk_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".bak";

                // From here on, RutaRespaldo holds a full file path rather than a folder; that
                // path is what RespaldarBaseDatos receives.
                db.RutaRespaldo = db.RutaRespaldo + "\\" + tmpRespaldo;

                try
                {
                    servicesDB.RespaldarBaseDatos(db);
                    return new JsonDataResult("{success:true" + ",message:'Se realizo el respaldo'}");
                }
                catch (Exception ex)
                {
                    // The logger is named after the request URL, and the transaction on
                    // smgr.currentDataBase is rolled back before replying. In the message, single
                    // quotes become '|' and backslashes become '/' so the single-quoted reply
                    // stays intact; for example, C:\bak turns into C:/bak.
                    ILog logger = log4net.LogManager.GetLogger(base.HttpContext.Request.Url.ToString());
                    logger.Error(ex);
                    NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                    return new JsonDataResult("{success:false" + ",message:'" + ex.Message.Replace("'", "|").Replace(@"\", @"/") + "'}");
                }

            }
            else
            {
                return new JsonDataResult("{success:false" + ",message:'La Ruta para Respaldos no existe, favor de verificar en el menú Configuración/Diversos'}");
            }

        }
        

        /// <summary>
        /// Returns the id of the newest physical-inventory row for the company, branch, inventory
        /// account and year. It returns 0 when none exists, because isnull wraps the subquery. The
        /// arguments are ints, so they are concatenated as plain numbers.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUltimoIdInventarioFisico(int idEmpresa, int idSucursal, int idCuenta, int anio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The unboxing cast to long needs the scalar to come back as bigint. isnull takes the
            // type of the id column, so an int column would make this cast throw
            // InvalidCastException.
            long idInv = (long)serviciosBaseDatos.ExecuteScalar(smgr.cadenaConexion, "select isnull((select top 1 id from tblMovimientosInventarioFisico where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + " and idCuentaInventario = " + idCuenta + " and anio = " + anio + " order by id desc),0)");
            return new JsonDataResult(idInv.ToString());
        }

        /// <summary>
        /// Searches active articles word by word. dato is split on single spaces, and each word
        /// adds an AND'ed condition matching either clave or nombre, so every word must appear, in
        /// any order. For example, "tornillo 3/8" requires both '%tornillo%' and '%3/8%'. Single
        /// quotes in a word are doubled.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTodosArticulosPorNombre(string dato)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<ConsultaGenerica> artuiclos = new List<ConsultaGenerica>();

            string where = "";
            string[] filtrarpor = dato.Split(' ');
            foreach (string ss in filtrarpor)
            {
                string filtro = ss.Replace("'", "''");
                where += " and (clave like '%" + filtro + "%' or nombre like '%" + filtro + "%')";
            }
            // Rows are limited to 20 whose baja is null. With no order by, which 20 come back is
            // left to the server. with(nolock) also reads uncommitted rows.
            DataTable dtArticulos = serviciosBaseDatos.ObtenerDataTable(smgr.cadenaConexion, "select top 20 id, clave, nombre from tblarticulos with(nolock) where baja is null " + where);
            foreach (DataRow dr in dtArticulos.Rows)
            {
                // The id is parsed through its string form, so any numeric column type converts to
                // int as long as the value fits.
                artuiclos.Add(new ConsultaGenerica { Id = int.Parse(dr[0].ToString()), Clave = dr[1].ToString(), Nombre = dr[2].ToString() });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(artuiclos, ""));
        }


        /// <summary>
        /// Reads the CSV that an earlier request stored in Session["file"] and saves it as
        /// LineasComisiones.csv. Each data row becomes one UPDATE of tblLineas, and all the updates
        /// are sent in a single batch. Any parse or SQL error returns success:false, with single
        /// quotes removed from the message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarCSVLineasComisiones()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<Linea> lineas = new List<Linea>();

            StringBuilder sbBase = new StringBuilder();

            try
            {
                PostedFile file = (PostedFile)Session["file"];

                string[] lines = null;

                if (file != null)
                {
                    var fileP = HttpContext.Request.Files["file"];
                    string pathDirPlantillas = AppDomain.CurrentDomain.BaseDirectory + "LineasComisiones";
                    string pathFiles = pathDirPlantillas + "\\LineasComisiones.csv";
                    if (Directory.Exists(pathDirPlantillas))
                    {
                        // Deleting and recreating the folder means the only .csv found below is
                        // the one just saved.
                        Directory.Delete(pathDirPlantillas, true);
                    }
                    Directory.CreateDirectory(pathDirPlantillas);
                    file.SaveAs(pathFiles);
                    string[] filePaths = Directory.GetFiles(pathDirPlantillas);
                    foreach (string filePath in filePaths)
                    {
                        if (filePath.ToLower().EndsWith(".csv"))
                        {
                            lines = System.IO.File.ReadAllLines(filePath);
                            break;
                        }
                    }
                }

                if (lines != null)
                {
                    if (lines.Length > 0)
                    {
                        int contLineas = 0;
                        foreach (string line in lines)
                        {
                            // The first line is taken as the header written by
                            // ObtenerCSVLineasComisiones and is skipped. The split is on every
                            // comma regardless of quotes, so the positions hold only when the text
                            // columns contain no commas. Columns 0, 3, 4 and 5 are id, percentage,
                            // amount per tonne and percentage-per-tonne; columns 1 and 2 are
                            // ignored.
                            if (contLineas > 0)
                            {
                                var data = line.Split(',');
                                int lineaId = int.Parse(data[0]);
                                // decimal.Parse uses the server's current culture, so the file's
                                // decimal separator must match it; 0.05 parses only where '.' is
                                // the separator.
                                decimal comPorcentaje = decimal.Parse(data[3]);
                                decimal comTonelada = decimal.Parse(data[4]);
                                decimal cumPorcCumpTonelada = decimal.Parse(data[5]);

                                // The placeholders are used out of order: {0} is the percentage,
                                // {3} the per-tonne amount, {4} the per-tonne percentage, {1} the
                                // line id, and {2} a newline that separates statements. The
                                // decimals are written with the current culture's separator.
                                sbBase.Append(string.Format("update l set comisionPorcentaje = {0}, comisionPorTonelada = {3}, comisionPorcentajeTonelada = {4} from tblLineas l where l.id = {1} {2}", comPorcentaje, lineaId, Environment.NewLine, comTonelada, cumPorcCumpTonelada));
                            }
                            contLineas = contLineas + 1;
                        }
                    }
                }

                // An upload with no file or only a header produces no statements and still returns
                // success:true.
                if(sbBase.Length > 0)
                {
                    serviciosBaseDatos.ExecuteNonQuery(smgr.cadenaConexion, sbBase.ToString());
                }

                return new JsonDataResult("{success:true}");
            }
            catch(Exception ex)
            {
                return new JsonDataResult("{success:false, message: '" + ex.Message.Replace("'", "") + "'}");
            }
        }

        /// <summary>
        /// Exports every line joined to its level as CSV and returns a relative link to it. isnull
        /// turns null text into empty strings and null commissions into 0, so the direct (int) and
        /// (decimal) casts below only need the columns to have those SQL types.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCSVLineasComisiones()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<Linea> lineas = new List<Linea>();

            DataTable dtLineas = serviciosBaseDatos.ObtenerDataTable(smgr.cadenaConexion, @"
	                                                                select 
                                                                  l.id,
	                                                                isnull(n.lineaImpresion,''),
	                                                                isnull(n.nombre,''),
	                                                                isnull(l.comisionPorcentaje,0),
                                                                  isnull(l.comisionPorTonelada,0),
	                                                                isnull(l.comisionPorcentajeTonelada,0)
	                                                                from tblLineas l inner join tblNiveles n on n.id = l.idNivel");
            foreach (DataRow dr in dtLineas.Rows)
            {
                lineas.Add(new Linea()
                {
                    Id = (int)dr[0],
                    LineaImpresion = dr[1].ToString(),
                    Nombre = dr[2].ToString(),
                    ComisionPorcentaje = (decimal)dr[3],
                    ComisionPorTonelada = (decimal)dr[4],
                    ComisionPorcentajeTonelada = (decimal)dr[5]
                });
            }

            // A GUID in the name keeps concurrent exports from overwriting each other. FileStream
            // does not create folders, so RespaldoBD must already exist under the application base
            // directory.
            string nomTmp = "LineasComisiones_" + Guid.NewGuid().ToString();
            string pathTmp = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"RespaldoBD\" + nomTmp + ".csv";
            string linkTmp = "RespaldoBD/" + nomTmp + ".csv";

            FileStream fs = new FileStream(pathTmp, FileMode.Create);
            // Code page 1252 stores the accented header characters, such as the ó in Impresión, as
            // single bytes.
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding(1252));
            sw.WriteLine("Id,Impresión,Nombre,Comisión Porcentaje, $ Comisión x Tonelada, % Comisión cuando es por tonelada");


            foreach (Linea lin in lineas)
            {
                // The column order is exactly what ActualizarCSVLineasComisiones reads: id first
                // and the three commissions in positions 3 to 5. The two text columns are wrapped
                // in double quotes, and commas are stripped from the name only.
                sw.WriteLine(string.Format("{0},\"{1}\",\"{2}\",{3},{4},{5}", lin.Id, lin.LineaImpresion, lin.Nombre.Replace(",", ""), lin.ComisionPorcentaje, lin.ComisionPorTonelada, lin.ComisionPorcentajeTonelada));
            }
            // Closing the writer flushes it and closes the underlying FileStream as well.
            sw.Close();

            return new JsonDataResult("{success:true, message: '" + linkTmp + "'}");
        }


        /// <summary>
        /// Returns every article whose baja is null, with no row limit. It uses the same JSON shape
        /// as the word search above.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTodosArticulos()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<ConsultaGenerica> artuiclos = new List<ConsultaGenerica>();

            DataTable dtArticulos = serviciosBaseDatos.ObtenerDataTable(smgr.cadenaConexion, "select id, clave, nombre from tblarticulos with(nolock) where baja is null");
            foreach (DataRow dr in dtArticulos.Rows)
            {
                artuiclos.Add(new ConsultaGenerica { Id = int.Parse(dr[0].ToString()), Clave = dr[1].ToString(), Nombre = dr[2].ToString() });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(artuiclos, ""));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerTotalRegistros()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // count() yields an int, which is why the (int) unboxing cast works; with(nolock)
            // means uncommitted rows are counted too.
            int totalRegistros = (int)serviciosBaseDatos.ExecuteScalar(smgr.cadenaConexion, "select count(id) from tblMovimientosInventarios with(nolock)");

            return new JsonDataResult(totalRegistros.ToString());
        }


        /// <summary>
        /// Metodo que se encarga de obtener la fecha del último inventario fisico
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerFechaUltimoInventarioFisico(string parametrosSL)
        {
            // parametrosSL is split on '|' and read by position. Index 0 is the company, 2 the
            // product, 3 the centre, 4 the lot and 5 the branch value or list, and index 1 is not
            // read. Each field passes through ExtraeClaves with selector 1 to 4. The centre lookup
            // parses the first comma-separated product value as an int, so that value must be
            // numeric.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoInventario _ServiciosMovimientosInventarios = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
            string[] parametros = parametrosSL.Split(Convert.ToChar("|"));
            string idEmpresa = "", idSucursal = "", idCentro = "", idProducto = "", idLote = "";
            bool isChkSoloSucursalChecked;
            string rango = "";
            string fechas = "";
            idEmpresa = parametros.GetValue(0).ToString();
            idProducto = ExtraeClaves(parametros.GetValue(2).ToString(), 1, 0, 0);
            idCentro = ExtraeClaves(parametros.GetValue(3).ToString(), 2, int.Parse(idProducto.Split(',')[0]), 0);
            idLote = ExtraeClaves(parametros.GetValue(4).ToString(), 3, 0, 0);
            // The branch list counts as "checked" when field 5 contains a comma, that is, when it
            // holds more than one value.
            isChkSoloSucursalChecked = parametros.GetValue(5).ToString().IndexOf(',') >= 0;

            // When field 5 is a single value and both product and centre are set, rango is built
            // from the first product and centre ids; with a single value and either one unset,
            // zeros are passed. When field 5 is a list, the first ids are parsed whether or not
            // they are set, so both must start with an integer.
            if (idProducto != "0" && !String.IsNullOrEmpty(idProducto) && idCentro != "0" && !String.IsNullOrEmpty(idCentro) && !isChkSoloSucursalChecked)
            {
                rango = ExtraeClaves(parametros.GetValue(5).ToString(), 4, int.Parse(idProducto.Split(',')[0]), int.Parse(idCentro.Split(',')[0]));
            }
            else if (!isChkSoloSucursalChecked)
            {
                rango = ExtraeClaves(parametros.GetValue(5).ToString(), 4, 0, 0);
            }
            else if (isChkSoloSucursalChecked)
            {
                rango = ExtraeClaves(parametros.GetValue(5).ToString(), 4, int.Parse(idProducto.Split(',')[0]), int.Parse(idCentro.Split(',')[0]));
            }
            idSucursal = parametros.GetValue(5).ToString();

            fechas = _ServiciosMovimientosInventarios.ObtenerFechaUltimoInventarioFisico(idEmpresa, idProducto, idCentro, idLote, rango, false);
            // If the service finds no date, today's short date in the server culture is returned
            // instead, still with success:true.
            if (!String.IsNullOrEmpty(fechas))
            {
                return new JsonDataResult("{success:true" + ",message:'" + fechas + "'}");
            }
            else
            {
                return new JsonDataResult("{success:true" + ",message:'" + DateTime.Now.ToShortDateString() + "'}");
            }
        }
        #endregion

        
    }
}
