/*
 * Exposes JSON endpoints for the accounting screens. Most actions resolve a service object by name
 * from the Spring context, call it, and serialize the result as JSON. Some run raw SQL through the
 * transaction registered under sm.currentDataBase. SAObtenerSaldos replaces that key and binds a
 * new NHibernate session before querying. The two printing actions store a ParametrosReporteDTO
 * under the same session key for a later print request. Private helpers check report paths, read
 * posted text and turn range filters into SQL conditions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using NHibernate;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Base.ActionFilters;
using NHibernate.Context;
using System.IO;
using System.Text;
using log4net;
using VelleLio.Base.Security;
using Ionic.Zip;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {
        #region CapturaPoliza
        /// <summary>
        /// Switches the request to the database whose id is given, then asks the policy service for
        /// the year's balances. Returns an empty string when no database matches the id.
        /// </summary>
        [SessionPerRequestFilter]
        public String SAObtenerSaldos(int anio,int empresaClave, long baseDatosID)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            String respuesta = "";

            // The second argument is passed as an empty string.
            VelleLio.Infraestructure.Core.BaseDatos baseDatos = servicios.ObtenerBaseDatosXId(baseDatosID,"");
            if(baseDatos != null)
            {
                // The key is the server name with backslashes removed, an underscore, the database
                // name and ".config". For example, server "HOST\INST" with database "Conta" gives
                // "HOSTINST_Conta.config".
                sm.currentDataBase = baseDatos.Servidor.Replace("\\", "")  + "_" + baseDatos.NombreBaseDatos + ".config";
                sm.cadenaConexion = servicios.CrearCadenaConexion(baseDatos);

                // The transaction is started and the session is bound before the service is
                // resolved and called. This way the session that is current for the request points
                // at the database selected above, not the previous one.
                NHibernateHelper.Instance.BeginTransactionOn(sm.currentDataBase);
                CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase));

                IServiciosCapturaPoliza cpm = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");
                respuesta = cpm.SAObtenerSaldos(anio,empresaClave);
            }

            return respuesta;
        }

        /// <summary>
        /// Returns the pending policy captures filtered by company, branch, year, month and policy
        /// type, serialized as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCapturasPolizaTomar(int idEmpresa, int idSucursal, Int32 anio, Int32 mes, String tipoPoliza)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCapturaPoliza cpm = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");

            List<CapturaPolizaTomar> lstCapturasPolizaTomar = cpm.ObtenerCapturasPolizaTomar(idEmpresa,idSucursal,anio, mes, tipoPoliza);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstCapturasPolizaTomar));
        }

        /// <summary>
        /// Loads a single policy capture by its id and serializes it. The serializer receives
        /// whatever FindById returns when nothing matches.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarPolizaId(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCapturaPoliza cpm = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");

            CapturaPoliza cp = cpm.FindById(id);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(cp));
        }

        /// <summary>
        /// Passes the date range and company through as raw strings. Any parsing is done by the
        /// service.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCapturaPolizaDetalleNoUltimoNivel(string fechaInicio, string fechaFin, string empresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCapturaPoliza cpm = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");

            List<CapturaPolizaDetalleVerificador> cp = cpm.ObtenerCapturaPolizaDetalleNoUltimoNivel(fechaInicio,fechaFin, empresa);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(cp));
        }
        #endregion

        /// <summary>
        /// Returns the service's integer result as the message text inside a hand-built JSON
        /// string.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarClaseCentroCosto(int idCuentaContable, int idClaseCentroCosto)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCuentaContable servicios = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            int resultado = servicios.EliminarClaseCentroCosto(idCuentaContable, idClaseCentroCosto);
            return new JsonDataResult("{success:true,message:'"+resultado.ToString()+"'}");
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilter]
        public ActionResult ObtenerSucursalesContabilidad()
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos srv = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Uses the transaction already registered for the database key in sm, so this query
            // runs against the database selected earlier in the session.
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<SucursalDTO> lst = new List<SucursalDTO>();
            // A null noAplicaContabilidad counts as 0, so branches with no flag set are included.
            // Only rows explicitly marked with a non-zero value are excluded.
            DataTable dat = srv.ObtenerDataTable(sqlTran, "select distinct idEmpresa,id from tblSucursales where ISNULL(noAplicaContabilidad,0)=0" );
            
            foreach(DataRow dr in dat.Rows)
            {
                // Columns are read by position, which matches the select list: index 0 is
                // idEmpresa and index 1 is the branch id.
                lst.Add(new SucursalDTO() { Id = Convert.ToInt32(dr[1]), Empresa = new EmpresaDTO() { Id = Convert.ToInt32(dr[0]) } });
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lst));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerReporteContabilidad(int idReporteContabilidad)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosReporteContabilidad srv = (IServiciosReporteContabilidad)ctx.GetObject("ServiciosReporteContabilidad");
            ReporteContabilidad rc = srv.FindById(idReporteContabilidad);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(rc));
        }

        /// <summary>
        /// Lists the report layouts in the accounting reports folder as generic lookup entries.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFormatoImpresion()
        {
            IList<ConsultaGenerica> lstConsulta = new List<ConsultaGenerica>();

            // The folder is resolved relative to the application's base directory, the same one
            // used by DescargarReporteContabilidad.
            string baseDir = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Reports\\Especiales\\Contabilidad\\";
            if (Directory.Exists(baseDir))
            {
                System.IO.DirectoryInfo bases = new DirectoryInfo(baseDir);
                // Ids and keys are sequential from 1 in the order GetFiles returns. Only matching
                // files advance the counter, so an entry's id can change when files are added or
                // removed.
                int i=1;
                foreach (System.IO.FileInfo file in bases.GetFiles())
                {
                    if (file.Name.IndexOf(".rpx") != -1)
                    {
                        // Drops the last four characters, which are ".rpx" for a normal layout
                        // file. For example, "Balanza.rpx" becomes "Balanza".
                        string nombreArchivo = file.Name.Substring(0, file.Name.Length - 4);
                        ConsultaGenerica cg = new ConsultaGenerica();
                        int clave = i;
                        cg.Clave = clave.ToString();
                        cg.ClaveNombre = nombreArchivo;
                        cg.EstaBaja = false;
                        cg.Id = i;
                        cg.Nombre = nombreArchivo;
                        lstConsulta.Add(cg);
                        i++;
                    }
                }
            }
            else
            {
                // When the folder is missing it is created and an empty list is returned.
                Directory.CreateDirectory(baseDir);
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstConsulta));
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarParametroReporteContabilidad(string objParametros)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosReporteContabilidad srv = (IServiciosReporteContabilidad)ctx.GetObject("ServiciosReporteContabilidad");

            // The parameters arrive as Base64-encoded JSON and are decoded before deserialization.
            rptReporteContabilidadUI rrc = (rptReporteContabilidadUI)JsonManager.ConvertJsonToObject(typeof(rptReporteContabilidadUI), EncryptionHelper.Base64Decode(objParametros));
            // The render fields hold compact date strings. ObtenerFechaString converts them into
            // DateTime values.
            rrc.FechaInicio = this.ObtenerFechaString(rrc.FechaInicioRender);
            rrc.FechaFin = this.ObtenerFechaString(rrc.FechaFinRender);

            ParametrosReporteDTO p = new ParametrosReporteDTO();
            
            DateTime fecha = rrc.FechaFin;

            // The title is the upper-cased report name followed directly by the date-range text,
            // with no separator added.
            p.Titulo = rrc.NombreReporte.ToUpper() + rrc.RangoFechas;
            p.TipoReporte = "true";
            p.Entidad = "rptReporteContabilidad"; //Reporte clave
            p.Hql = "";
            p.OcultarEncabezados = false;
            
            p.IsTotalesDetalles = rrc.Contenido.ToString();
            p.NombrePantalla = "";
            p.NumeroCeros = "";
            p.Seleccion = JsonManager.ConvertObjectToJSON(rrc);
            p.Rango = rrc.RangoFechas;

            IList<object> lstCadConexionES = new List<object>();
            // The current connection string is wrapped and placed as the only element of
            // ListObject.
            eo<String> cadenaConexion = new eo<String>(sm.cadenaConexion);

            lstCadConexionES.Add(cadenaConexion);
            p.ListObject = lstCadConexionES;

            p.ListObject2 = null;
            p.ListObject3 = null;
            
            // ImprimirCalculoISR writes to the same session key, so the last of the two actions to
            // run decides what is stored.
            Session["ImpresionParametros"] = p;
            
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Zips one report layout next to itself and returns its relative path for download.
        /// </summary>
        public ActionResult DescargarReporteContabilidad(string nombreReporte)
        {

            string baseDir = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Reports\\Especiales\\Contabilidad\\";
            string rutaBase = Path.GetFullPath(baseDir);
            // GetFullPath resolves any "..". The resolved paths are compared with the base folder
            // so the name can only point at a file directly inside it.
            string rutaReporte = Path.GetFullPath(baseDir + nombreReporte + ".rpx");
            string rutaZip = Path.GetFullPath(baseDir + nombreReporte + ".zip");
            if (!EstaDentroDeCarpeta(rutaReporte, rutaBase) || !EstaDentroDeCarpeta(rutaZip, rutaBase))
            {
                return new JsonDataResult("{success:false}");
            }

            Ionic.Zip.ZipFile z = new ZipFile();
            // The empty directory argument places the file at the root of the archive.
            z.AddFile(rutaReporte, "");
            // Saving writes the zip into the reports folder, replacing any existing zip with the
            // same name.
            z.Save(rutaZip);

            // The payload is not valid JSON. It is "success:true" and the relative URL of the zip,
            // separated by a pipe.
            return new JsonDataResult("{success:true|Reports/Especiales/Contabilidad/" + nombreReporte + ".zip}");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerProveedorNombrePorRfc(string rfc)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos srv = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // A null RFC becomes an empty string, and single quotes are doubled before the value
            // is concatenated into the SQL literal.
            string rfcSeguro = (rfc ?? "").Replace("'", "''");
            // Matches the RFC anywhere in the supplier's rfc column and takes the first row.
            // isnull turns "no match" into an empty string rather than null, so ToString does not
            // fail.
            String nombre = srv.ExecuteScalar(sqlTran, "select isnull((select top 1 nombre from tblProveedores where rfc like '%" + rfcSeguro + "%'),'');").ToString();
            
            return new JsonDataResult("{success:true,message:'"+nombre+"'}");
        }

        /// <summary>
        /// Builds the text lines of a yearly-accumulated ISR calculation for one person and stores
        /// them for printing. If no tariff row is found, nothing is stored, but success is still
        /// returned.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirCalculoISR(string strObj)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos srv = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosTarifaISR srvTarifas = (IServiciosTarifaISR)ctx.GetObject("ServiciosTarifaISR");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            TarifaISRUI tarifaUI = (TarifaISRUI)JsonManager.ConvertJsonToObject(typeof(TarifaISRUI), EncryptionHelper.Base64Decode(strObj));
            TarifaISR tarifaISR = srvTarifas.ObtenerTarifa(tarifaUI);

            List<TarifaISRReporte> lstContenido = new List<TarifaISRReporte>();
            if (tarifaISR != null)
            {
                int mes = tarifaUI.Fecha.Value.Month;
                int anio = tarifaUI.Fecha.Value.Year;

                // Scales the monthly tariff to the months elapsed. For example, Base 120000 in
                // month 6 with LimiteInferior 10000 gives ((20000 - 10000) * 6) = 60000 as the
                // excess.
                decimal limInfTab  = ((tarifaUI.Base / mes) - tarifaISR.LimiteInferior) * mes;
                // Continuing the example, 120000 - 60000 = 60000 is shown as the lower-limit
                // amount.
                decimal limInfCalc = tarifaUI.Base - limInfTab;
                // With CuotaFija 500 in month 6, the fixed fee becomes 3000.
                decimal cuotaFija  = tarifaISR.CuotaFija * mes;
                // PorcentajeExcedente is a percentage. At 20, the excess 60000 gives 12000.
                decimal isrExcedente = limInfTab * (tarifaISR.PorcentajeExcedente/100);
                // Subtracts one cent before the later "#,##0" formatting rounds to whole units, so
                // a .50 remainder rounds down and .51 rounds up, as the note printed below states.
                // In the example, 3000 + 12000 - 0.01 = 14999.99.
                decimal isrTotal = (cuotaFija + isrExcedente) - Convert.ToDecimal("0.01");
                // With payments 10000 and withholdings 2000, 14999.99 - 12000 = 2999.99, which is
                // positive and so is labeled "A Cargo". Zero or less is labeled "A Favor".
                decimal isrDelMes = isrTotal - tarifaUI.Pagos - tarifaUI.Retenciones;
                string aCargo = isrDelMes > 0 ? "A Cargo" : "A Favor";

                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("R.F.C.  : " + tarifaUI.RFC.ToUpper()) });
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("Persona : " + tarifaUI.Nombre.ToUpper()) });
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("") });
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("Mes     : {0}          Año: {1}", tarifaUI.Fecha.Value.Month, tarifaUI.Fecha.Value.Year) });
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("") });
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("Base gravable acumulada año a la fecha: " + tarifaUI.Base.ToString("#,##0.00")) });
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("") });

                // Fixed-width padding lines up the base and tax columns, so the column widths must
                // stay consistent across these lines.
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("                  {0}{1}{2}", "Base I.S.R.".PadRight(14, ' '), "".PadRight(20, ' '), "I.S.R.".PadRight(14, ' ')) });
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("Límite Inferior   {0}{1}{2}",limInfCalc.ToString("#,##0.00").PadLeft(14, ' '), "".PadLeft(20, ' '), cuotaFija.ToString("#,##0.00").PadLeft(14, ' '))});
                // The Raya flags are set on specific lines only and are passed to the printed
                // report along with the text.
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("Excedente         {0}*{1}{2}", limInfTab.ToString("#,##0.00").PadLeft(14, ' '), (tarifaISR.PorcentajeExcedente.ToString("#,##0.00") + "% =").PadRight(19, ' '), isrExcedente.ToString("#,##0.00").PadLeft(14, ' ')), Raya = true, Raya2 = true } );
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("                  {0}{1}{2}",tarifaUI.Base.ToString("#,##0.00").PadLeft(14, ' '),"".PadLeft(20, ' '),isrTotal.ToString("#,##0").PadLeft(11, ' '))});
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("") });
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("MENOS             {0}{1}","ISR Pagos provisionales".PadLeft(34,' '), tarifaUI.Pagos.ToString("#,##0").PadLeft(11,' '))});
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("MENOS             {0}{1}","ISR Retenido al contribuyente".PadLeft(34,' '), tarifaUI.Retenciones.ToString("#,##0").PadLeft(11,' ')), Raya2=true});
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("IGUAL             {0}{1}","ISR del Mes".PadLeft(34,' '),isrDelMes.ToString("#,##0").PadLeft(11,' '))});
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("                  {0}{1}", "".PadLeft(34, ' '), aCargo.PadLeft(14, ' ')) });
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("") });
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("") });
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("Nota: Tarifa Mensual Utilizada: ") });
                // The month number printed here is the same multiplier applied to the tariff
                // above.
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("      de ENERO de {0} multiplicada por {1}", tarifaUI.Fecha.Value.Year, tarifaUI.Fecha.Value.Month) });
                lstContenido.Add ( new TarifaISRReporte(){ Linea = string.Format("      Redondeo al peso de 0.51 para arriba tal como lo hace el SAT") });


                ParametrosReporteDTO p = new ParametrosReporteDTO();

                p.Titulo = "CALCULADORA DE ISR DE PERSONAS FÍSICAS";
                p.TipoReporte = "true";
                // The layout key selects the ISR report. ListObject carries the prepared lines
                // instead of a connection string.
                p.Entidad = "rptTarifaISR"; //Reporte clave
                p.Hql = "";
                p.OcultarEncabezados = false;
                p.IsTotalesDetalles = "1";
                p.NombrePantalla = "";
                p.NumeroCeros = "";
                p.Seleccion = JsonManager.ConvertObjectToJSON(tarifaUI);
                p.Rango = "";
                p.ListObject = lstContenido;
                Session["ImpresionParametros"] = p;
            }

            return new JsonDataResult("{success:true}");
        }


        /// <summary>
        /// Returns true only when the path starts with the base folder (ignoring case) and its
        /// immediate parent is the base folder itself. For example, "Contabilidad\x.rpx" passes,
        /// but "Contabilidad\sub\x.rpx" or a name that resolves outside the folder does not.
        /// </summary>
        private static bool EstaDentroDeCarpeta(string rutaCompleta, string carpetaBase)
        {
            // A trailing separator is ensured so that a sibling folder whose name merely starts
            // with the same text does not pass the prefix test.
            string carpeta = carpetaBase.EndsWith(Path.DirectorySeparatorChar.ToString()) ? carpetaBase : carpetaBase + Path.DirectorySeparatorChar;
            return rutaCompleta.StartsWith(carpeta, StringComparison.OrdinalIgnoreCase)
                && Path.GetDirectoryName(rutaCompleta).TrimEnd(Path.DirectorySeparatorChar).Equals(carpeta.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Joins the non-empty lines of the reader with "¬" and drops the trailing separator. Lines
        /// "a", "", "b" give "a¬b". Lines containing only whitespace are kept. Disposes the reader,
        /// and a failure while closing is logged instead of thrown.
        /// </summary>
        private String leerArchivoPosted(StreamReader sr)
        {   
            StringBuilder sb = new StringBuilder();
            while (!sr.EndOfStream)
            {
                string a = sr.ReadLine();
                if (a != "")
                {
                    sb.Append(a + "¬");
                }
            }
            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }
            try
            {
                sr.Dispose();
                sr.Close();
            }
            catch
            {
                ILog log = LogManager.GetLogger(Request.Url.ToString());
                log.Error("Error al cerrar el archivo.");
            }
            
            return sb.ToString();
        }
        /// <summary>
        /// Builds a parenthesized SQL condition on the given column from a filter such as
        /// "1,3,5-9". That example gives an "in (1,3)" part joined by "or" to "between 5 and 9".
        /// notIn is inserted between the column and "in", so passing "not" negates only the list
        /// part.
        /// </summary>
        private string FiltroQuery(string propiedad, string filtro, string notIn = "")
        {
            StringBuilder strFiltro = new StringBuilder();
            if (!string.IsNullOrEmpty(propiedad) || !string.IsNullOrEmpty(propiedad))
            {
                string strIN = ObtenerFiltrosIN(filtro);
                List<string> lstBetween = ObtenerFiltrosBetween(filtro);
                bool entroFiltro = false;
                // The parentheses are always written when the property is set, so a filter that
                // yields neither list nor ranges produces "( ) ". An empty property produces an
                // empty string.
                strFiltro.Append("( ");
                if (!string.IsNullOrEmpty(strIN))
                {
                    strFiltro.Append(string.Format(" {0} {2} in ({1}) ", propiedad, strIN, notIn));
                    entroFiltro = true;
                }

                foreach (string str in lstBetween)
                {
                    if (entroFiltro)
                    {
                        strFiltro.Append(" or ");
                    }
                    strFiltro.Append(string.Format(" {0} between {1} ", propiedad, str));
                    entroFiltro = true;
                }
                strFiltro.Append(") ");
            }
            return strFiltro.ToString();
        }
        /// <summary>
        /// Returns the comma-separated values that are not ranges. When the filter has no dash at
        /// all, it is returned unchanged.
        /// </summary>
        private string ObtenerFiltrosIN(string filtro)
        {   
            StringBuilder strFiltros = new StringBuilder();
            //Son IN
            if (!filtro.Contains('-'))
            {
                strFiltros.Append(filtro);
            }
            else //Son BETWEEN
            {
                string[] spFiltro = filtro.Split(',');
                foreach (string str in spFiltro)
                {
                    if (!str.Contains('-'))
                    {
                        strFiltros.Append( str + "," );
                    }
                }
                // Removes the trailing comma left by the loop. The list is empty when every entry
                // is a range.
                if (strFiltros.Length > 1)
                {
                    strFiltros.Remove(strFiltros.Length - 1, 1);
                }
                
            }

            return strFiltros.ToString();
        }
        /// <summary>
        /// Turns each dash-separated entry into "low and high" for a between clause. With "5-9",
        /// the entry becomes "5 and 9". Only the first two parts of an entry are used.
        /// </summary>
        private List<string> ObtenerFiltrosBetween(string filtro)
        {   
            List<string> lstFiltros = new List<string>();

            //Son BETWEEN
            if (filtro.Contains('-'))
            {
                foreach (string str in filtro.Split(','))
                {
                    if (str.Contains('-'))
                    {
                        string[] split = str.Split('-');
                        lstFiltros.Add(string.Format("{0} and {1}",split[0],split[1]));
                    }
                }
            }
            return lstFiltros;
        }

        /// <summary>
        /// Returns true only when sm.nombreEmpresa exactly matches one of three fixed names. The
        /// comparison is ordinal and case-sensitive.
        /// </summary>
        public bool esCYVANO(){
            return (sm.nombreEmpresa == "ALFA INDUSTRIAL UNO"
                     ||sm.nombreEmpresa == "ALFA INDUSTRIAL DOS"
                     ||sm.nombreEmpresa == "ALFA INDUSTRIAL TRES");
        }

        /// <summary>
        /// Returns true only for an exact, case-sensitive match on a single fixed name.
        /// </summary>
        public bool esSOLTEDEX()
        {
            return (sm.nombreEmpresa == "BETA METALES CORP");
        }
        /// <summary>
        /// Expects at least eight leading digits in year-month-day order ("yyyyMMdd"). Shorter or
        /// non-numeric input throws, and an impossible day or month makes the DateTime constructor
        /// throw.
        /// </summary>
        private DateTime ObtenerFechaString(string fecha)
        {
            return new DateTime(Convert.ToInt32(fecha.Substring(0, 4)), Convert.ToInt32(fecha.Substring(4, 2)), Convert.ToInt32(fecha.Substring(6, 2)));
        }
    }
}
