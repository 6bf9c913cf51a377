/*
 * Purchase-related Ajax endpoints of an MVC controller that answer with JSON. Most of them run raw
 * SQL through the ServiciosBaseDatos service taken from the Spring context. The largest action
 * builds a shipping-platform tracking report: it reads shipments in a date range, loads each
 * shipment's branch receipts with a second query, and classifies each shipment as in transit or
 * completed, with or without delay, using the day limits of the platform configuration. It leaves
 * the report parameters in the session under ImpresionParametros. The other actions look up a
 * supplier RFC, list authorizing users, mark a purchase authorized after a password check, fetch
 * cancelled-policy ids, set vehicle and driver, record branch receipt of goods and load article
 * defaults. All of them take the connection string, current database and branch from the shared sm
 * field; some SQL runs on the current NHibernate transaction and some opens by connection string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using Bytescout.XLS;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using NHibernate;
using Constants = Bytescout.XLS.Constants;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ComprasController : SuperAdminController
    {
        /// <summary>
        /// Session manager for this controller instance; every action reads cadenaConexion,
        /// currentDataBase or idSucursal from it to reach the right database and branch.
        /// </summary>
        private SessionManager sm = new SessionManager();
        /// <summary>
        /// Styles one worksheet cell as a highlighted number: numeric type, bold Arial 12 in dark
        /// blue, solid light-gray fill and a thin border on all four sides. It is internal static,
        /// so any code in the assembly can format a cell at (renglon, columna) without a controller
        /// instance.
        /// </summary>
        internal static void AsignaFormatoCelda(Worksheet worksheet, int renglon, int columna)
        {
            worksheet.Cell(renglon, columna).Type = Constants.CellType.Number;
            worksheet.Cell(renglon, columna).FontColor = System.Drawing.Color.DarkBlue;
            worksheet.Cell(renglon, columna).Font = new System.Drawing.Font("Arial", (float)(12.0), System.Drawing.FontStyle.Bold);
            worksheet.Cell(renglon, columna).FillPattern = Constants.PatternStyle.SolidPattern;
            worksheet.Cell(renglon, columna).FillPatternForeColor = System.Drawing.Color.LightGray;
            worksheet.Cell(renglon, columna).RightBorderStyle = Constants.LineStyle.ThinLine;
            worksheet.Cell(renglon, columna).LeftBorderStyle = Constants.LineStyle.ThinLine;
            worksheet.Cell(renglon, columna).TopBorderStyle = Constants.LineStyle.ThinLine;
            worksheet.Cell(renglon, columna).BottomBorderStyle = Constants.LineStyle.ThinLine;
        }
        /// <summary>
        /// Builds the platform-shipment tracking report for the range fechaInicio to fechaFin,
        /// optionally narrowed by the where condition and by the contenido status code, and stores
        /// the parameters in the session instead of returning the data. The JSON reply only signals
        /// success.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirVerificadorEnvioPlataforma(string fechaInicio, string fechaFin, string titulo, string where, int contenido, string fechas, bool colocarFechas)
        {
            ParametrosReporteDTO parametrosReporte;
            IApplicationContext ctx;
            IServiciosBaseDatos servicioBaseDatos;
            IServiciosConfiguracionEnvioPlataforma servicios;
            ConfiguracionEnvioPlataforma configEnvioPlataforma;
            string sentencia;
            DataTable dtReporte;
            IList<PlataformaImpresion> listaImprimir;
            int idEnvioPlataforma;
            ListaMercanciaRepartidaSucursales listaSucursalesMercancia;
            string sentenciaSucursales;
            DataTable dtSucursales;

            parametrosReporte = new ParametrosReporteDTO();
            ctx = ContextRegistry.GetContext();
            servicioBaseDatos = (IServiciosBaseDatos)
                ctx.GetObject("ServiciosBaseDatos");
            servicios = (IServiciosConfiguracionEnvioPlataforma)ctx.GetObject("ServiciosConfiguracionEnvioPlataforma");
            // The printed title is the caller's title followed by the fechas text, separated by
            // one space.
            parametrosReporte.Titulo = titulo + " " + fechas;
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            // Entidad names the report kind for whatever later reads these parameters from the
            // session.
            parametrosReporte.Entidad = "VerificadorEnvioPlataforma";
            // Only the first configuration row is used; its nine day limits are summed further
            // down to decide whether a completed shipment was delayed.
            configEnvioPlataforma = servicios.FindAll().FirstOrDefault();
            parametrosReporte.ConfigPlataforma = configEnvioPlataforma;

            // The caller passes a bare condition and this prefixes " and ", so it chains after the
            // date range; for example "envio.idPlataforma = 3" becomes " and envio.idPlataforma =
            // 3". An empty or null condition adds nothing.
            if (!string.IsNullOrEmpty(where))
            {
                where = " and " + where;
            }

            // Rows are read back by ordinal, so the column order here is a contract with the
            // mapping loop: 0 to 7 are parties, folio and platform, 8 to 17 the ten state texts,
            // 18 to 26 the nine dates (the --26 marker), 27 to 30 branches and 31 the shipment id.
            // The date bounds go in as quoted text with single quotes doubled.
            sentencia =
                string.Format(
                    @"
                                        select 
                                        empEnv.clave,
                                        empEnv.nombre,
                                        empRec.clave, 
                                        empRec.nombre,
                                        envio.fechaRegistro,
                                        envio.folio,
                                        isnull(envio.observaciones,''),
                                        plataforma.nombre,
                                        isnull(envio.estado1,''),
                                        isnull(envio.estado2,''),
                                        isnull(envio.estado3,''),
                                        isnull(envio.estado4,''),
                                        isnull(envio.estado5,''),
                                        isnull(envio.estado6,''),
                                        isnull(envio.estado7,''),
                                        isnull(envio.estado8,''),
                                        isnull(envio.estado9,''),
                                        isnull(envio.estado10,''),
                                        envio.fechaSalidaPuerto,
                                        envio.fechaRecepcionPuertoDestino,
                                        envio.fechaSucursalDestinoVaAlPuerto,
                                        envio.fechaSucursalDestinoReparteMercancia,
                                        envio.fechaSucursalDestinEnviaPlataformaAlPuerto,
                                        envio.fechaPlataformaLlegaPuertoParaRegresar,
                                        envio.fechaSucursalDestinoRegresaPlataformaAlPuertoOrigen,
                                        envio.fechaPuertoRegresaPlataforma,
                                        envio.fechaPlataformaLlegaDeRegreso,--26
                                        sucEnv.clave,
                                        sucEnv.nombre,
                                        sucRec.clave,
                                        sucRec.nombre,
                                        envio.id--31
                                        from tblEnviosPlataformas envio with(nolock)
                                        inner join tblempresas empEnv with(nolock) on empEnv.id = envio.idEmpresaOrigen
                                        inner join tblempresas empRec with(nolock) on empRec.id = envio.idEmpresaDestino
                                        inner join tblSucursales sucEnv with(nolock) on sucEnv.id = envio.idSucursalOrigen
                                        inner join tblSucursales sucRec with(nolock) on sucRec.id = envio.idSucursalDestino
                                        inner join tblPlataformas plataforma with(nolock) on plataforma.id = envio.idPlataforma where envio.fechaRegistro between '{0}' and '{1}' {2} order by empEnv.clave, empEnv.nombre, envio.folio ",
                    (fechaInicio ?? "").Replace("'", "''"), (fechaFin ?? "").Replace("'", "''"), where);


            // This runs by connection string rather than on the current transaction.
            dtReporte = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, sentencia);

            listaImprimir = new List<PlataformaImpresion>();

            foreach (DataRow row in dtReporte.Rows)
            {
                // The shipment id at ordinal 31 must come back as an int for this unboxing cast;
                // it keys the per-shipment receipts query.
                idEnvioPlataforma = (int)row[31];

                // Each shipment gets its own list, filled from one extra query per report row.
                listaSucursalesMercancia = new ListaMercanciaRepartidaSucursales();


                // Loads every branch that recorded receipt of this shipment's goods, with its id,
                // key, name, receipt date and observations (null becomes an empty string).
                sentenciaSucursales =
                    "select suc.id, suc.clave, suc.nombre, m.fechaSucursalRecibe,  isnull(m.observaciones,'') from tblMercanciaRepartidaSucursales  m with(nolock) inner join tblSucursales suc with(nolock) on suc.id = m.idSucursal  where idEnvioPlataforma = " +
                    idEnvioPlataforma;


                dtSucursales = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, sentenciaSucursales);

                // Ordinals follow the select above: 0 id, 1 key, 2 name, 3 receipt date, 4
                // observations.
                foreach (DataRow r in dtSucursales.Rows)
                {
                    listaSucursalesMercancia.Add(new MercanciaRepartidaSucursales()
                    {
                        Sucursal = new SucursalDTO()
                        {
                            Id = (int)r[0],
                            Clave = (int)r[1],
                            Nombre = r[2].ToString()
                        },
                        FechaSucursalRecibe = (DateTime?)r[3],
                        Observaciones = r[4].ToString()
                    });
                }
                // Fecha1 to Fecha9 take the nine date columns in select order, from departure from
                // the port through the platform's return. A NULL date is replaced by the current
                // date and time, not left empty.
                listaImprimir.Add(new PlataformaImpresion()
                {
                    EmpresaEnviaClave = row[0].ToString(),
                    EmpresaEnviaNombre = row[1].ToString(),
                    EmpresaRecibeClave = row[2].ToString(),
                    EmpresaRecibeNombre = row[3].ToString(),
                    Fecha = (DateTime)row[4],
                    Folio = (long)row[5],
                    Observaciones = row[6].ToString(),
                    PlataformaNombre = row[7].ToString(),
                    Estado1 = row[8].ToString(),
                    Estado2 = row[9].ToString(),
                    Estado3 = row[10].ToString(),
                    Estado4 = row[11].ToString(),
                    Estado5 = row[12].ToString(),
                    Estado6 = row[13].ToString(),
                    Estado7 = row[14].ToString(),
                    Estado8 = row[15].ToString(),
                    Estado9 = row[16].ToString(),
                    Estado10 = row[17].ToString(),
                    Fecha1 = row[18] == DBNull.Value ? DateTime.Now : (DateTime)row[18],
                    Fecha2 = row[19] == DBNull.Value ? DateTime.Now : (DateTime)row[19],
                    Fecha3 = row[20] == DBNull.Value ? DateTime.Now : (DateTime)row[20],
                    Fecha4 = row[21] == DBNull.Value ? DateTime.Now : (DateTime)row[21],
                    Fecha5 = row[22] == DBNull.Value ? DateTime.Now : (DateTime)row[22],
                    Fecha6 = row[23] == DBNull.Value ? DateTime.Now : (DateTime)row[23],
                    Fecha7 = row[24] == DBNull.Value ? DateTime.Now : (DateTime)row[24],
                    Fecha8 = row[25] == DBNull.Value ? DateTime.Now : (DateTime)row[25],
                    Fecha9 = row[26] == DBNull.Value ? DateTime.Now : (DateTime)row[26],
                    SucursalEnviaClave = row[27].ToString(),
                    SucursalEnviaNombre = row[28].ToString(),
                    SucursalRecibeClave = row[29].ToString(),
                    SucursalRecibeNombre = row[30].ToString(),
                    MercanciaRepartidaSucursales = listaSucursalesMercancia,
                });
            }
            // Second pass: sets Estado, Contenido and Retrasado on each shipment. Contenido codes
            // are 3 in transit, 1 completed with delay, 2 completed without delay and 4 in transit
            // with delay.
            foreach (PlataformaImpresion item in listaImprimir)
            {
                item.Retrasado = false;
                if (item.Fecha1.HasValue)
                {
                    // Days elapsed counts from the start of Fecha1's day to today, so the time of
                    // day is ignored; a departure ten days ago at any hour gives 10.
                    item.Dias = (DateTime.Today - new DateTime(item.Fecha1.Value.Year, item.Fecha1.Value.Month, item.Fecha1.Value.Day)).Days;

                    item.Estado = "EN TRÁNSITO";
                    item.Contenido = 3;
                }
                // When Fecha9 (platform back) has a value, Dias is recomputed as the days from the
                // start of Fecha1's day up to Fecha9, and the status becomes completed.
                if (item.Fecha9.HasValue)
                {
                    item.Dias = (item.Fecha9.Value - new DateTime(item.Fecha1.Value.Year, item.Fecha1.Value.Month, item.Fecha1.Value.Day)).Days;
                    // The allowed duration is the sum of all nine configured stage limits; for
                    // example, limits adding up to 30 days set the threshold at 30.
                    int totalDias = parametrosReporte.ConfigPlataforma.NDiasDevolverPlataforma + parametrosReporte.ConfigPlataforma.NDiasPlataformaLlegaAlOrigen + parametrosReporte.ConfigPlataforma.NDiasPlataformaLLegaAlPuertoParaRegresar + parametrosReporte.ConfigPlataforma.NDiasPlataformaLlegaCiudadDelPuerto + parametrosReporte.ConfigPlataforma.NDiasPuertoDestino + parametrosReporte.ConfigPlataforma.NDiasPuertoRegresaPlataformaAlOrigen + parametrosReporte.ConfigPlataforma.NDiasSucursalDestinoRecibeMercancia + parametrosReporte.ConfigPlataforma.NDiasSucursalEnviaASucursales + parametrosReporte.ConfigPlataforma.NDiasSucursalVaAlPuerto;
                    // This uses the full timestamps of both dates, unlike the Dias value above.
                    // With a 30-day threshold, a span of 31 whole days is delayed (code 1), and
                    // exactly 30 counts as on time (code 2).
                    if ((item.Fecha9.Value - item.Fecha1.Value).Days > totalDias)
                    {
                        item.Estado = "COMPLETADO CON RETRASO";
                        item.Contenido = 1;
                        item.Retrasado = true;
                    }
                    else
                    {
                        item.Estado = "COMPLETADO SIN RETRASO";
                        item.Contenido = 2;
                        item.Retrasado = false;
                    }
                }
                else
                {
                    // Without Fecha9, the ten state texts are joined and searched for the
                    // lowercase word "retraso". The search is case-sensitive, so "Retraso" does
                    // not match. A match marks the shipment as in transit with delay, code 4.
                    if (((item.Estado1 + item.Estado2 + item.Estado3 + item.Estado4 + item.Estado5 + item.Estado6 + item.Estado7 + item.Estado8 + item.Estado9 + item.Estado10).IndexOf("retraso")) != -1)
                    {
                        item.Retrasado = true;
                        item.Contenido = 4;
                        item.Estado = "EN TRÁNSITO CON RETRASO";
                    }
                }
            }

            // A contenido below 5 keeps only shipments with that status code; 5 or more keeps
            // every shipment.
            if (contenido < 5)
            {
                listaImprimir = listaImprimir.Where(x => x.Contenido == contenido).Cast<PlataformaImpresion>().ToList();
            }


            // colocarFechas travels as the text "True" or "False".
            parametrosReporte.ExtraParams = colocarFechas.ToString();
            parametrosReporte.ListObject = listaImprimir;
            // The report list and options are handed on through this session key; a later request
            // reads them from there, not from this JSON reply.
            Session["ImpresionParametros"] = parametrosReporte;

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Returns the RFC of supplier idProveedor inside the message field of the JSON reply,
        /// running on the current transaction of the session's database.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerRFCPorIdProveedor(int idProveedor)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicios = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction tran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());
            // The isnull around the subquery makes a missing supplier give an empty string rather
            // than no row.
            string rfc = servicios.ExecuteScalar(tran, "select isnull((select top 1 rfc from tblProveedores where id = " + idProveedor + "),'')").ToString();
            return new JsonDataResult("{success:true,message:'" + rfc + "'}");
        }
        /// <summary>
        /// Lists the users that the user service says may authorize purchases for idUsuario, as id,
        /// key and name items.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUsuariosAutorizan(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servicios = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IList<UsuarioDTO> lista = servicios.ObtenerUsuariosAutorizanCompra(idUsuario);
            IList<ConsultaGenerica> listaConsulta = new List<ConsultaGenerica>();
            foreach (UsuarioDTO item in lista)
            {
                listaConsulta.Add(new ConsultaGenerica()
                {
                    Id = item.Id,
                    Clave = item.Clave.ToString(),
                    Nombre = item.Nombre,
                    ClaveNombre = item.Clave.ToString("0000000") + " " + item.Nombre
                });
            }
            return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(listaConsulta, ""));
        }
        /// <summary>
        /// Lists every row of tblUsuarios in the same id, key and name shape, with no filtering by
        /// authorizer.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUsuariosAutorizanSQL()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // isnull turns a missing key into 0, so Clave and ClaveNombre show "0" for such users.
            DataTable lista = servicios.ObtenerDataTable(VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select id, isnull(clave,0), nombre from tblUsuarios");
            IList<ConsultaGenerica> listaConsulta = new List<ConsultaGenerica>();
            foreach (DataRow item in lista.Rows)
            {
                listaConsulta.Add(new ConsultaGenerica()
                {
                    Id = int.Parse(item[0].ToString()),
                    Clave = item[1].ToString(),
                    Nombre = item[2].ToString(),
                    ClaveNombre = item[1].ToString() + " " + item[2].ToString()
                });
            }
            return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(listaConsulta, ""));
        }
        /// <summary>
        /// Marks purchase idCompra as authorized by idUsuario when the password check passes, and
        /// replies with the text true or false.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarEstadoAutorizado(string contraseña, int idUsuario, long idCompra)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The count covers all users whose contrasena or contrasenaAut equals the given text,
            // with single quotes doubled; the match is not limited to the idUsuario row. A null
            // password is compared as an empty string.
            object valor =servicios.ExecuteScalar(VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), string.Format("select count(id) from tblUsuarios where contrasena = '" + (contraseña ?? "").Replace("'", "''") + "' or contrasenaAut = '" + (contraseña ?? "").Replace("'", "''") + "'"));
            if ((int)valor > 0)
            {
                // One timestamp string in yyyy-MM-dd HH:mm:ss form is written to both the
                // authorization date and time columns, and the update runs on the same current
                // transaction as the check.
                string ahora = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                servicios.ExecuteNonQuery("update tblDocumentosComprasEmitidos set usuarioAutorizaFecha = '"+ahora +"',usuarioAutorizaHora = '"+ahora +"',  idUsuarioAutoriza =" + idUsuario + ",autorizado =1 where id = " + idCompra, VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                return new JsonDataResult("true");
            }
            else
            {
                return new JsonDataResult("false");
            }
        }
        /// <summary>
        /// Returns the idCapturaPolizaCancelada of a cancelled purchase document found by company,
        /// branch, document type, serie and folio, or an empty string when none matches.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult obtenerIdPolizaCancelada(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, long folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Only documents with a fechaCancelacion and at least one detail line with a negative
            // subtotal qualify. distinct collapses the duplicates that the join produces, one per
            // matching detail line.
            object id = servicios.ExecuteScalar(VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), string.Format(" select distinct c.idCapturaPolizaCancelada  from tblDocumentosComprasEmitidos as c with(nolock)  inner join tblDocumentosComprasEmitidosDetalle as cd with(nolock) on cd.idDocumentoCompraEmitido = c.id where  c.idEmpresa = {0} and c.idSucursal ={1} and c.idDocumentoCompra ={2} and c.serie ='{3}' and c.folio = {4}  and c.fechaCancelacion is not null and cd.subtotal <0", idEmpresa, idSucursal, idTipoComprobante, (serie ?? "").Replace("'", "''"), folio));
            if (id != null)
            {
                return new JsonDataResult(id.ToString());
            }
            else
            {
                return new JsonDataResult("");
            }
        }
        /// <summary>
        /// Same lookup as obtenerIdPolizaCancelada and with the same filters, but it returns the
        /// idCapturaPoliza2Cancelada column.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult obtenerIdPolizaCancelada2(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, long folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            object id = servicios.ExecuteScalar(VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), string.Format(" select distinct c.idCapturaPoliza2Cancelada  from tblDocumentosComprasEmitidos as c with(nolock)  inner join tblDocumentosComprasEmitidosDetalle as cd with(nolock) on cd.idDocumentoCompraEmitido = c.id where  c.idEmpresa = {0} and c.idSucursal ={1} and c.idDocumentoCompra ={2} and c.serie ='{3}' and c.folio = {4}  and c.fechaCancelacion is not null and cd.subtotal <0", idEmpresa, idSucursal, idTipoComprobante, (serie ?? "").Replace("'", "''"), folio));
            if (id != null)
            {
                return new JsonDataResult(id.ToString());
            }
            else
            {
                return new JsonDataResult("");
            }
        }
        /// <summary>
        /// Sets the vehicle and driver on every purchase document matching the company, branch,
        /// document type, serie and folio key, on the current transaction.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarVehiculoCompra(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, long folio, int idChofer, int idVehiculo, long idCompra)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            servicios.ExecuteNonQuery(string.Format("update tblDocumentosComprasEmitidos with(rowlock) set  idVehiculo ={0} ,idChofer ={1} where idEmpresa = {2} and idSucursal = {3} and idDocumentoCompra = {4} and serie ='{5}' and folio ={6}", idVehiculo, idChofer, idEmpresa, idSucursal, idTipoComprobante, (serie ?? "").Replace("'", "''"), folio), VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            return new JsonDataResult("");
        }
        /// <summary>
        /// Records that the session's branch received the goods of shipment idEnvio on the given
        /// date. When every final-destination branch has recorded receipt, it marks state 5 of the
        /// shipment as done.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarRecepcionSucursalMercancia(string fecha, string observaciones, int idEnvio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Style 111 in convert reads the date text as yyyy/mm/dd. The branch is always
            // sm.idSucursal, never one sent by the caller.
            string sentencia = @"INSERT INTO tblMercanciaRepartidaSucursales with(rowlock) (idsucursal, fechaSucursalRecibe, observaciones, idEnvioPlataforma) VALUES ({0},convert(datetime, '{1}', 111),'{2}',{3})";
            sentencia = string.Format(sentencia, sm.idSucursal, (fecha ?? "").Replace("'", "''"), (observaciones ?? "").Replace("'", "''"), idEnvio);
            // The insert runs by connection string with no transaction, while the check and update
            // that follow use the current transaction.
            servicios.ExecuteNonQuery(sm.cadenaConexion,sentencia  , null);
            // The insert must come first: this query lists destination branches that have no
            // receipt row yet, and the current branch should already be excluded from that list.
            DataTable dt = servicios.ObtenerDataTable(VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                                                        "select idSucursal, observaciones from tblEnviosPlataformaSucursalFinalDestino sf where idEnvioPlataforma = " + idEnvio +
                                                        " and idSucursal not in(select idSucursal from tblMercanciaRepartidaSucursales where idEnvioPlataforma = " + idEnvio + ")");
            // For example, with destinations A and B where A had already recorded receipt and B
            // just did, no rows remain and estado5 is updated.
            if (dt.Rows.Count == 0)
            {
                servicios.ExecuteNonQuery("update tblenviosplataformas with(rowlock) set estado5='Listo, sucursales capturaron.' where id = " + idEnvio, VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            }
            return new JsonDataResult("");
        }
        /// <summary>
        /// Delegates to the purchase service for the documents related to the one identified by
        /// company, branch, type, serie and folio; idCompra defaults to 0 when the caller omits it.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerComprobantesRelacionados(int idEmpresa, int idSucursal, int idTipoCom, string serie, long folio, long idCompra = 0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCompra servicios = (IServiciosCompra)ctx.GetObject("ServiciosCompra");
            IList<CompraRelacionada> lista = servicios.ObtenerComprobantesRelacionados(idEmpresa, idSucursal, idTipoCom, serie, folio, idCompra);
            return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(lista, ""));
        }
        /// <summary>
        /// Returns article defaults taken from the predefined-article rows of the vehicle branch
        /// linked to idSucursal. When the branch has no linked vehicle branch, an empty
        /// PredefinidoArticulo is returned.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerPredefinidoArticuloRefacciones(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            PredefinidoArticulo temp = new PredefinidoArticulo();
            // isnull makes an unlinked branch give 0, which skips the lookup below.
            int idSucursalVehiculo = (int)servicios.ExecuteScalar(sm.cadenaConexion, "select isnull(idSucursalVehiculo,0) from tblSucursales where id = " + idSucursal);
            if (idSucursalVehiculo > 0)
            {
                string sentencia = @" select idClase, idTipo, IdCategoria, IdNivel, IdCuentaInventario, IdMoneda, IdUnidadMedidaUno, PermitirSalidasSinExistencia, 
                          manejaCentrodeCostosCompras, idImpuesto,IdUnidadMedidaCompra,
                        idClaveProductoServicioSAT, idTipoPredefinidoArticulo
                        from tblPredefinidosArticulos with(nolock) where idSucursal = " + idSucursalVehiculo;
                DataTable dt = servicios.ObtenerDataTable(sm.cadenaConexion, sentencia);
                // Each row overwrites the same object, so with several rows the values of the last
                // one win.
                foreach (DataRow row in dt.Rows)
                {
                    // A database NULL arrives as DBNull, whose text is empty, so the IsNullOrEmpty
                    // test is what leaves those fields at their defaults.
                    if (row[0]!=null)
                    if(!string.IsNullOrEmpty( row[0].ToString())) temp.IdClase = (int)row[0];

                    if (row[1] != null)
                        if (!string.IsNullOrEmpty(row[1].ToString())) temp.IdTipo = (int)row[1];

                    if (row[2] != null)
                        if (!string.IsNullOrEmpty(row[2].ToString())) temp.IdCategoria = (int)row[2];                    

                    if (row[3] != null)
                        if (!string.IsNullOrEmpty(row[3].ToString())) temp.IdNivel = (int)row[3];

                    if (row[4] != null)
                        if (!string.IsNullOrEmpty(row[4].ToString())) temp.IdCuentaInventario = (int)row[4];

                    if (row[5] != null)
                        if (!string.IsNullOrEmpty(row[5].ToString())) temp.IdMoneda = (int)row[5];

                    if (row[6] != null)
                        if (!string.IsNullOrEmpty(row[6].ToString())) temp.IdUnidadMedidaUno = (int)row[6];

                    if (row[7] != null)
                        if (!string.IsNullOrEmpty(row[7].ToString())) temp.PermitirSalidasSinExistencia = (bool)row[7];

                    // Ordinal 9 is idImpuesto; ordinal 8 is skipped here.
                    if (row[9] != null)
                        if (!string.IsNullOrEmpty(row[9].ToString())) temp.IdImpuesto = (int)row[9];


                    // Ordinal 10 is IdUnidadMedidaCompra; the last two selected columns are not
                    // copied.
                    if (row[10] != null)
                        if (!string.IsNullOrEmpty(row[10].ToString())) temp.IdUnidadMedidaCompra= (int)row[10];
                }
            }
            return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(temp, ""));
        }
    }
}
