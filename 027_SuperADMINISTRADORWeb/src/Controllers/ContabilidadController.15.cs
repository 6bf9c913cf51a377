/*
 * Builds and returns Mexico's DIOT (third-party operations) data for one company and a month
 * range, and serves accounting endpoints for comprobantes and pólizas. GenerarDIOT can first run a
 * correction script. It then reads the DIOT rows from the póliza-detail service and replaces the
 * period's tblDiot rows with generated INSERT statements in the request's transaction. It also
 * stores the rows in Session for printing and returns totals by tax type. The token-based methods
 * decode a Base64 JSON TokenContabilidad, call CrearSession, and answer with that token serialized
 * back to JSON, with any error placed in MensajeError.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.CFD.Core;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {
        /// <summary>
        /// Dates arrive as yyyyMMdd strings. A positive porcentaje first runs CorregirDIOT.sql,
        /// then the period's tblDiot rows are rewritten and summary totals are returned. Every SQL
        /// statement here runs on the same transaction, so the correction, deletion and inserts
        /// commit or roll back together with the request.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarDIOT(string fechaInicio, string fechaFin, int idEmpresa, decimal porcentaje = 0)
        {
            // Services are looked up by name from the Spring context on each call, not injected.
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos baseDatosServicios1 = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
          
            // Fetched once and passed to every ExecuteNonQuery below so all writes share the
            // request's transaction.
            System.Data.SqlClient.SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction((sm.currentDataBase).ToString());
            IServiciosCapturaPolizaDetalle servicioCapturaPolizaDetalle = (IServiciosCapturaPolizaDetalle)ctx.GetObject("ServiciosCapturaPolizaDetalle");
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            int dia;
            int mes;
            int anio;
            // Fixed offsets: chars 0-3 are the year, 4-5 the month, 6-7 the day. A shorter string
            // throws in Substring, and an impossible date throws in the DateTime constructor.
            dia = Convert.ToInt32(fechaInicio.Substring(6, 2));
            mes = Convert.ToInt32(fechaInicio.Substring(4, 2));
            anio = Convert.ToInt32(fechaInicio.Substring(0, 4));
            DateTime fi = new DateTime(anio, mes, dia);
            dia = Convert.ToInt32(fechaFin.Substring(6, 2));
            mes = Convert.ToInt32(fechaFin.Substring(4, 2));
            anio = Convert.ToInt32(fechaFin.Substring(0, 4));
            DateTime ff = new DateTime(anio, mes, dia);
            string scriptcorregir = "";
            // The correction script only runs when porcentaje is above zero, so the default of 0
            // skips it.
            if ((decimal)porcentaje > (decimal)0)
            {
                string ScriptCorregirDIOT = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\CorregirDIOT.sql";
                scriptcorregir = (string)Tools.LeerArchivo(ScriptCorregirDIOT);
                // @@Mes2 is replaced before @@Mes because replacing @@Mes first would also rewrite
                // the start of every @@Mes2 token, leaving a stray "2". @@Anio comes from the end
                // date, @@Mes from the start month and @@Mes2 from the end month.
                scriptcorregir = scriptcorregir.Replace("@@EmpresaId", idEmpresa.ToString()).Replace("@@Anio", ff.Year.ToString()).Replace("@@Mes2", ff.Month.ToString()).Replace("@@Mes", fi.Month.ToString())
                    .Replace("@@Porcentaje", porcentaje.ToString());
                baseDatosServicios1.ExecuteNonQuery(scriptcorregir, tran);
            }

            List<Diot> listaDiot = new List<Diot>();
            string script = "";
            string scriptborrar = string.Empty;
            // The DIOT rows are read after the optional correction, so they reflect whatever the
            // script changed in the same transaction.
            listaDiot = servicioCapturaPolizaDetalle.ObtenerDatosDIOT(fi, ff, idEmpresa);
            if (listaDiot.Count > 0)
            {
                for (int i = 0; i < listaDiot.Count; i++)
                {
                    // One Diot row can yield up to three tblDiot rows. This one is for the taxed
                    // part and is written when IVA is positive or the charge is negative. Single
                    // quotes in text fields are doubled so the value stays inside its SQL literal.
                    // Every inserted row gets fechaAplicado set to the end date.
                    if (listaDiot[i].IvaGrabado > 0 || listaDiot[i].ImporteCargo < 0)
                    {

                        script += "INSERT INTO tblDiot (proveedorClave,proveedorNombre,proveedorRFC,subTotal,factura,fecha,referencia,idEmpresa,idProveedor,idTiposOpTerceros,idOperacion,subtotalGrabado,ivaGrabado,ivaRetenido,isrRetenido, subtotalTasa0,subtotalExento,idMoneda,tipoCambio,noAplicado,tipoMovimiento,tipoImpuesto,tipoPoliza,poliza,tax,paisNombre,nacionalidad,ivaBonificacion,fechaAplicado) values (" +
                                    listaDiot[i].ProveedorClave + ",'" + listaDiot[i].ProveedorNombre.Replace("'", "''") + "','" + listaDiot[i].ProveedorRFC.Replace("'", "''") + "'," +
                                    listaDiot[i].SubTotal + ",'" + listaDiot[i].Factura.Replace("'", "''") + "','" + listaDiot[i].Fecha.ToString("yyyyMMdd") + "','" + listaDiot[i].Referencia.Replace("'", "''") + "'," +
                                    listaDiot[i].Empresa.Id + ", " + listaDiot[i].Proveedor.Id + ", " +
                                    ((listaDiot[i].Proveedor.TiposOpTerceros == null) ? "null" : listaDiot[i].Proveedor.TiposOpTerceros.Id.ToString()) + ", " +
                                    ((listaDiot[i].Proveedor.Operacion == null) ? "null" : listaDiot[i].Proveedor.Operacion.Id.ToString()) + " , " +
                                    listaDiot[i].SubtotalGrabado + " , " + listaDiot[i].IvaGrabado + " , " + listaDiot[i].IvaRetenido + " , 0, 0, 0," +
                                    ((listaDiot[i].Moneda != null) ? listaDiot[i].Moneda.Id : 0) + "," + listaDiot[i].TipoCambio + ", 0,'Contabilidad','" + listaDiot[i].TipoImpuesto +
                                    "','" + listaDiot[i].TipoPoliza + "'," + listaDiot[i].Poliza + ",'" + listaDiot[i].Tax + "','" + listaDiot[i].PaisNombre + "','" + listaDiot[i].Nacionalidad + "'," + listaDiot[i].IvaBonificacion +
                                    ",'" + ff.ToString("yyyyMMdd") + "') \r\n ";
                    }
                    // This is the exempt part of the row: subTotal and subtotalExento both take
                    // SubtotalExento, the taxed amounts are zero, and tipoImpuesto is 'E'. The
                    // statement is split across two appends, and both pieces form one INSERT.
                    if (listaDiot[i].SubtotalExento > 0)
                    {

                        script += " INSERT INTO tblDiot (proveedorClave,proveedorNombre,proveedorRFC,subTotal,factura,fecha,referencia,idEmpresa,idProveedor,idTiposOpTerceros,idOperacion,subtotalGrabado,ivaGrabado,ivaRetenido, isrRetenido,subtotalTasa0,subtotalExento,tipoImpuesto,idMoneda,tipoCambio,noAplicado,tipoMovimiento,tax,fechaAplicado,tipoPoliza,poliza) values (" +
                                    listaDiot[i].ProveedorClave + ",'" + listaDiot[i].ProveedorNombre.Replace("'", "''") + "','" + listaDiot[i].ProveedorRFC.Replace("'", "''") + "'," +
                                    listaDiot[i].SubtotalExento + ",'" + listaDiot[i].Factura.Replace("'", "''") + "','" + listaDiot[i].Fecha.Year + listaDiot[i].Fecha.Month.ToString("00") + listaDiot[i].Fecha.Day.ToString("00") + "','" + listaDiot[i].Referencia.Replace("'", "''") + "'," +
                                    listaDiot[i].Empresa.Id + ", " + listaDiot[i].Proveedor.Id + ", " +
                                    ((listaDiot[i].Proveedor.TiposOpTerceros == null) ? "null" : listaDiot[i].Proveedor.TiposOpTerceros.Id.ToString()) + ", " +
                                    ((listaDiot[i].Proveedor.Operacion == null) ? "null" : listaDiot[i].Proveedor.Operacion.Id.ToString()) + " , 0 , 0 , 0 , 0 , 0 , " +
                                    listaDiot[i].SubtotalExento + ",'E'," + ((listaDiot[i].Moneda != null) ? listaDiot[i].Moneda.Id : 0) + ",";
                            script += listaDiot[i].TipoCambio + ",0,'Contabilidad','" + listaDiot[i].Tax + "','" + ff.ToString("yyyyMMdd") + "','" + listaDiot[i].TipoPoliza + "'," + listaDiot[i].Poliza +
                                      ") \r\n ";
                    }
                    // This is the zero-rate part, built the same way as the exempt row but with
                    // the amount in subtotalTasa0 and tipoImpuesto '0%'.
                    if (listaDiot[i].SubtotalTasa0 > 0)
                    {
                        script += " INSERT INTO tblDiot (proveedorClave,proveedorNombre,proveedorRFC,subTotal,factura,fecha,referencia,idEmpresa,idProveedor,idTiposOpTerceros,idOperacion,subtotalGrabado,ivaGrabado,ivaRetenido, isrRetenido,subtotalTasa0,subtotalExento,tipoImpuesto,idMoneda,tipoCambio,noAplicado,tipoMovimiento,tax,fechaAplicado,tipoPoliza,poliza) values (" +
                                 listaDiot[i].ProveedorClave + ",'" + listaDiot[i].ProveedorNombre.Replace("'", "''") + "','" + listaDiot[i].ProveedorRFC.Replace("'", "''") + "'," +
                                 listaDiot[i].SubtotalTasa0 + ",'" + listaDiot[i].Factura.Replace("'", "''") + "','" + listaDiot[i].Fecha.Year + listaDiot[i].Fecha.Month.ToString("00") + listaDiot[i].Fecha.Day.ToString("00") + "','" + listaDiot[i].Referencia.Replace("'", "''") + "'," +
                                 listaDiot[i].Empresa.Id + ", " + listaDiot[i].Proveedor.Id + ", " +
                                 ((listaDiot[i].Proveedor.TiposOpTerceros == null) ? "null" : listaDiot[i].Proveedor.TiposOpTerceros.Id.ToString()) + ", " +
                                 ((listaDiot[i].Proveedor.Operacion == null) ? "null" : listaDiot[i].Proveedor.Operacion.Id.ToString()) + " , 0 , 0 , 0 , 0 , " +
                                 listaDiot[i].SubtotalTasa0 + " , 0,'0%'," + ((listaDiot[i].Moneda != null) ? listaDiot[i].Moneda.Id : 0) + ",";
                        script += listaDiot[i].TipoCambio + ",0,'Contabilidad','" + listaDiot[i].Tax + "','" + ff.ToString("yyyyMMdd") + "','"
                            + listaDiot[i].TipoPoliza + "'," + listaDiot[i].Poliza +
                                     ") \r\n ";
                    }
                }

            }
            // Nothing is deleted unless at least one INSERT was generated. A period with no
            // qualifying rows leaves the existing tblDiot data untouched.
            if (!string.IsNullOrEmpty(script))
            {
                string borrar = "Delete tblDiot where idEmpresa = {0} and YEAR(fecha) = {1} and MONTH(fecha) between {2} and {3}; update tblDiot set fechaAplicado = null, noAplicado = 1 where idEmpresa = {0} and YEAR(fechaAplicado) = {1} and MONTH(fechaAplicado) between {2} and {3}; ";
                // The year is anio, which at this point holds the end date's year because the
                // fechaFin parsing reassigned it. Rows dated in the months fi.Month through
                // ff.Month are deleted. Rows that were applied in those months are reset to
                // noAplicado = 1 before the new inserts run.
                scriptborrar = string.Format(borrar, idEmpresa, anio, fi.Month, ff.Month);
                baseDatosServicios1.ExecuteNonQuery(scriptborrar, tran);
                baseDatosServicios1.ExecuteNonQuery(script, tran);
            }
            StringBuilder filtro = new StringBuilder();
            string tituloReporte = "Diot (Declaración Informativa de Operaciones con Terceros) " + fi.ToString("dd/MM/yyyy") + " al " + ff.ToString("dd/MM/yyyy");
            parametros.Titulo = tituloReporte;
            parametros.TipoReporte = "true";
            parametros.Entidad = "Diot";
            parametros.Reporte = "Generar Declaracíon";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.ExtraParams = filtro.ToString();
            parametros.OcultarEncabezados = false;
            // The report parameters and the full row list are kept in Session under fixed keys for
            // a later print request to read. filtro is empty, so ExtraParams is an empty string.
            this.Session.Add("ImpresionParametros", parametros);
            this.Session.Add("ImpresionListObject", listaDiot);

            List<DiotTotal> listadiot1 = new List<DiotTotal>();
           
            // Rows whose SubtotalGrabado formats to "0.00" are skipped, so amounts under half a
            // cent do not create a group. Each remaining row adds its SubtotalGrabado to the entry
            // whose Nombre equals its TipoImpuesto, creating the entry on first sight.
            foreach (Diot item in listaDiot.Where(f => f.SubtotalGrabado.ToString("0.00") != "0.00"))
            {

                // Where() re-scans the list on each item. The match is an exact, case-sensitive
                // string comparison, so differently cased tax types form separate groups.
                if (listadiot1.Where(f => f.Nombre == item.TipoImpuesto).Count() > 0)
                {
                    listadiot1.Where(f => f.Nombre == item.TipoImpuesto).ToList()[0].Importe += item.SubtotalGrabado;
                }
                else
                {
                    listadiot1.Add(new DiotTotal()
                    {
                        Nombre = item.TipoImpuesto,
                        Importe = item.SubtotalGrabado
                    });
                }
            }

            // These sums cover every row read, including rows that produced no INSERT.
            decimal montototal = listaDiot.Sum(p => p.SubtotalGrabado);
            decimal montoExcento = listaDiot.Sum(p => p.SubtotalExento);
            decimal montoTasa0 = listaDiot.Sum(p => p.SubtotalTasa0);
            // Three fixed entries follow the per-tax groups. For example, grabado 1000, exento 200
            // and tasa 0% 50 give "Tasa 0%" 50, "Tasa Exento" 200 and "Total" 1250.
            listadiot1.Add(new DiotTotal()
            {
                Nombre = "Tasa 0%",
                Importe = montoTasa0
            });
            listadiot1.Add(new DiotTotal()
            {
                Nombre = "Tasa Exento",
                Importe = montoExcento
            });
            listadiot1.Add(new DiotTotal()
            {
                Nombre = "Total",
                Importe = montototal + montoExcento + montoTasa0
            });
            // The message carries the three sums joined by "|", for example "1000|200|50". The
            // grouped list travels as Base64 of its JSON, so quotes inside it cannot break the
            // hand-built response text.
            return new JsonDataResult("{success:true,message:'" + montototal.ToString() + "|" + montoExcento + "|" + montoTasa0 + "',Lista:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(listadiot1)) + "'}");
        }

        /// <summary>
        /// Same date parsing as GenerarDIOT, but read-only: it returns the service's DIOT rows as
        /// JSON without touching tblDiot or Session.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDatosDIOT(string fechaInicio, string fechaFin, int idEmpresa)
        {
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
           IServiciosCapturaPolizaDetalle servicioCapturaPolizaDetalle = (IServiciosCapturaPolizaDetalle)ctx.GetObject("ServiciosCapturaPolizaDetalle");
            List<Diot> listaDiot = new List<Diot>();
            int dia;
            int mes;
            int anio;
            dia = Convert.ToInt32(fechaInicio.Substring(6, 2));
            mes = Convert.ToInt32(fechaInicio.Substring(4, 2));
            anio = Convert.ToInt32(fechaInicio.Substring(0, 4));
            DateTime fi = new DateTime(anio, mes, dia);
            dia = Convert.ToInt32(fechaFin.Substring(6, 2));
            mes = Convert.ToInt32(fechaFin.Substring(4, 2));
            anio = Convert.ToInt32(fechaFin.Substring(0, 4));
            DateTime ff = new DateTime(anio, mes, dia);

            listaDiot = servicioCapturaPolizaDetalle.ObtenerDatosDIOT(fi, ff, idEmpresa);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaDiot));
        }

        /// <summary>
        /// Finds the first comprobante issued by the given RFC to this company whose serie plus
        /// folio contains the folio text. The result is a JSON list holding zero or one element.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCFDIPorProveedorFolio(string rfc, string folio, int idEmpresa)
        {
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos baseDatosServicios1 = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            List<Comprobante> listaCFD = new List<Comprobante>();

            // The filters are: the emisor matches rfc, the receptor is the RFC of the company with
            // this id, cfdEnviado is null or 0, and estatus is not 2. Null amounts become 0 and a
            // null moneda becomes 'MXN', so the Convert calls below get no DBNull. subtotalIVA is
            // selected twice, so SubTotal and SubTotalQueGravaIVA hold the same value.
            string sqltxt = "select id,fecha,isnull(serie,''),folio,isnull(subtotalIVA,0),isnull(totalImporteIva,0),isnull(totalImporteIEPS,0),isnull(totalImporteISRRetenido,0),isnull(totalImporteIVARetenido,0),isnull(totalImporteImpLocTrasladado,0),isnull(totalImporteImpLocRetenido,0),isnull(totalImporte,0),ISNULL(UUID,'') ,isnull(subtotalIVA,0),isnull(subtotalTasaCero,0),isnull(subtotalExento,0),isnull(totalOtrosImpuestos,0) ,isnull(moneda,'MXN')  from tblcfd with(nolock) " +
                " where (isnull(serie,'')+convert(varchar,folio)) like '%" + (folio ?? "").Replace("'", "''") + "%' " +
                " and emisorRFC = '" + (rfc ?? "").Replace("'", "''") + "' " +
                " and receptorRFC = (select top 1 rfc from tblEmpresas where id = " + idEmpresa.ToString() + ") " +
                " and isnull(cfdEnviado,0) = 0 " +
                " and estatus <> 2 ";

            DataTable result = baseDatosServicios1.ObtenerDataTable(tran, sqltxt);

            // Only Rows[0] is read. Without an ORDER BY, which match comes first when several
            // exist is up to the database.
            if (result.Rows.Count > 0)
            {
                DataRow row;
                row = result.Rows[0];
                Comprobante comprobante = new Comprobante();
                comprobante.Id = Convert.ToInt64(row[0]);
                comprobante.Fecha = Convert.ToDateTime(row[1]);
                comprobante.Serie = row[2].ToString();
                comprobante.Folio = row[3].ToString();
                comprobante.SubTotal = Convert.ToDecimal(row[4]);
                comprobante.TotalImporteIva = Convert.ToDecimal(row[5]);
                comprobante.TotalImporteIEPS = Convert.ToDecimal(row[6]);
                comprobante.TotalImporteISRRetenido = Convert.ToDecimal(row[7]);
                comprobante.TotalImporteIVARetenido = Convert.ToDecimal(row[8]);
                comprobante.ImporteImpuestoLocalTrasladado = Convert.ToDecimal(row[9]);
                comprobante.TotalImporteImpLocRetenido = Convert.ToDecimal(row[10]);
                comprobante.Total = Convert.ToDecimal(row[11]);
                comprobante.UUID = row[12].ToString();
                comprobante.SubTotalQueGravaIVA = Convert.ToDecimal(row[13]);
                comprobante.SubtotalTasaCero = Convert.ToDecimal(row[14]);
                comprobante.SubtotalExento = Convert.ToDecimal(row[15]);
                comprobante.TotalOtrosImpuestos = Convert.ToDecimal(row[16]);
                comprobante.Moneda = row[17].ToString();
                // TotalOtrosImpuestos is recomputed from the read values. For example, 300 - 100
                // (tasa cero) - 50 (exento) + 10 (ISR retenido) + 20 (IVA retenido) = 180.
                comprobante.TotalOtrosImpuestos = comprobante.TotalOtrosImpuestos - comprobante.SubtotalTasaCero - comprobante.SubtotalExento + comprobante.TotalImporteISRRetenido + comprobante.TotalImporteIVARetenido;
                listaCFD.Add(comprobante);


            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaCFD));
        }

        /// <summary>
        /// Calls ObtenerDatosDIOT with a fixed one-month range and company id 1.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult testObtenerDatosDIOT()
        {
            return ObtenerDatosDIOT("20161001", "20161031", 1);
        }

        /// <summary>
        /// Checks the user in the decoded token and returns the token JSON. On success, Sesion
        /// holds a Base64 JSON snapshot of sm; on failure, MensajeError is set.
        /// </summary>
        public string GenerarToken(string strObjeto)
        {
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos baseDatosServicios1 = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            TokenContabilidad tokenContabilidad = new TokenContabilidad();
            try
            {
                tokenContabilidad = (TokenContabilidad)JsonManager.ConvertJsonToObject(typeof(TokenContabilidad), EncryptionHelper.Base64Decode(strObjeto));
                CrearSession(tokenContabilidad);

                // Users are looked up by claveAcceso, and only those whose baja is null are
                // considered. The query runs on sm.cadenaConexion without the request transaction.
                DataTable dt = baseDatosServicios1.ObtenerDataTable(sm.cadenaConexion, "select id,clave,nombre,contrasena from tblUsuarios where claveAcceso = '" + (tokenContabilidad.Usuario ?? "").Replace("'", "''") + "' and baja is null;");
                foreach (DataRow item in dt.Rows)
                {
                    // The stored contrasena is compared against the MD5 output of the submitted
                    // password. The first user that matches fills sm and stops the loop.
                    if (EncryptionHelper.EncriptarMD5(tokenContabilidad.Contrasena) == item[3].ToString())
                    {
                        sm.idUsuario = item[0].ToString();
                        sm.nombreUsuario = item[2].ToString();
                        tokenContabilidad.Sesion = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(sm));
                        break;
                    }
                }
                // An empty Sesion after the loop means no active user matched both the access key
                // and the password.
                if(string.IsNullOrEmpty(tokenContabilidad.Sesion))
                {
                    tokenContabilidad.MensajeError = "Usuario No existente o Contraseña no Valida";
                }
                   
            }
            catch (Exception excepcion)
            {
                // Errors are logged under the request URL as logger name. Backslashes are stripped
                // from the message before it goes into MensajeError.
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(excepcion);
                tokenContabilidad.MensajeError = excepcion.Message.Replace("\\", "");
            }

            return (string)JsonManager.ConvertObjectToJSON(tokenContabilidad);
        }

        /// <summary>
        /// Works out the next póliza clave for the decoded póliza and returns it in the token's
        /// Clave. Errors only fill MensajeError and are not logged, unlike in GenerarToken.
        /// </summary>
        public string SiguienteNumero(string strObjeto, string strPoliza)
        {
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos baseDatosServicios1 = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            TokenContabilidad tokenContabilidad = new TokenContabilidad();
            try
            {
                tokenContabilidad = (TokenContabilidad)JsonManager.ConvertJsonToObject(typeof(TokenContabilidad), EncryptionHelper.Base64Decode(strObjeto));
                CrearSession(tokenContabilidad);
                CapturaPoliza poliza = (CapturaPoliza)JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), EncryptionHelper.Base64Decode(strPoliza));
                // The detail list is replaced with an empty list before CambiarClavesPorIdSKD, so
                // only the header reaches the service.
                poliza.CapturaPolizaDetalle = new List<CapturaPolizaDetalle>();
                poliza = CambiarClavesPorIdSKD(tokenContabilidad, poliza);
                IServiciosCapturaPoliza servicioCapturaPoliza = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");

                // The service is called with its second argument set to true.
                tokenContabilidad.Clave = servicioCapturaPoliza.BuscarClaveSiguientePoliza(poliza, true);
            }
            catch (Exception excepcion)
            {
                tokenContabilidad.MensajeError = excepcion.Message.Replace("\\", "");
            }

            return (string)JsonManager.ConvertObjectToJSON(tokenContabilidad);
        }

        /// <summary>
        /// Reports whether the decoded póliza exists. MensajeError carries the SI/NO answer even on
        /// success, and Id and Clave come from the póliza found.
        /// </summary>
        public string ExistePoliza(string strObjeto, string strPoliza)
        {
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos baseDatosServicios1 = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            TokenContabilidad tokenContabilidad = new TokenContabilidad();
            try
            {
                tokenContabilidad = (TokenContabilidad)JsonManager.ConvertJsonToObject(typeof(TokenContabilidad), EncryptionHelper.Base64Decode(strObjeto));
                CrearSession(tokenContabilidad);
                CapturaPoliza poliza = (CapturaPoliza)JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), EncryptionHelper.Base64Decode(strPoliza));
                poliza.CapturaPolizaDetalle = new List<CapturaPolizaDetalle>();
                poliza = CambiarClavesPorIdSKD(tokenContabilidad, poliza);
                IServiciosCapturaPoliza servicioCapturaPoliza = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");
                // The lookup passes 0 as its second argument. An Id of 0 or less in the result is
                // read as not found.
                CapturaPoliza cp = servicioCapturaPoliza.BuscarPoliza(poliza, 0);
                tokenContabilidad.MensajeError = ((cp.Id > 0) ? " SI " : " NO ") + " Existe la póliza.";
                tokenContabilidad.Id = cp.Id;
                tokenContabilidad.Clave = cp.Clave;
            }
            catch (Exception excepcion)
            {
                tokenContabilidad.MensajeError = excepcion.Message.Replace("\\", "");
            }

            return (string)JsonManager.ConvertObjectToJSON(tokenContabilidad);
        }
    }
}
