/*
 * Manages deposit confirmation records by combining an NHibernate DAO, used for HQL lists, saves
 * and updates, with raw SQL run through the "ServiciosBaseDatos" object taken from the Spring
 * context. Each method joins the current SqlTransaction of the session's database, so SQL updates
 * and DAO work share one unit of work. A record moves through Estado values 1, 2, 3 and 4,
 * together with the Impresa, Autorizado, Eliminado and UsadoEnModulo flags and the link ids for
 * sale, payment, cut and partial delivery. ObtenerConfirmaciones cancels expired records before it
 * lists, and each assignment or print changes what the later queries return. The SessionManager
 * field supplies the user, the database id and the transaction key to every method.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    #region Using Directives


    using VelleLio.Base.Data;
    using VelleLio.Base.Excepciones;
    using VelleLio.Base.View;
    using VelleLio.Infraestructure.Core;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;

    using NHibernate;

    using Spring.Context;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Web;

    using DataDynamics.ActiveReports.Export.Pdf;

    using SuperADMINISTRADOR.Web.Reports;

    #endregion

    /// <summary>
    /// Servicio ServiciosConfirmacionDeposito Controlador, capa de negocio del Entity
    /// </summary>
    public class ServiciosConfirmacionDeposito : ServiciosBarraBotones<ConfirmacionDeposito, long>, IServiciosConfirmacionDeposito
    {
        #region construct
        /// <summary>
        /// Constructor del servicio 
        /// </summary>
        readonly IConfirmacionDepositoDAO _DAO;
        /// <summary>
        /// Created once per service instance; methods read idUsuario, idBaseDatos and
        /// currentDataBase from it at call time, so results depend on the current session.
        /// </summary>
        SessionManager sm = new SessionManager();

        /// <summary>
        /// The DAO is passed to the base class and also kept in _DAO for the HQL queries and
        /// explicit saves below.
        /// </summary>
        public ServiciosConfirmacionDeposito(IConfirmacionDepositoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Escapa las comillas simples de un valor que se concatena en una consulta
        /// </summary>
        private static string Escapar(string valor)
        {
            // Doubles each single quote so the value stays inside a T-SQL string literal; for
            // example O'Brien becomes O''Brien. A null input returns null, and concatenating null
            // into the SQL yields an empty literal.
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Guarda el documento adjunto en una carpeta determinada
        /// </summary>
        /// <param name="doc">post file</param>
        public void GuardarDocumentoAdjunto(long id,PostedFile doc)
        {
            // Services and the transaction are resolved on every call rather than cached, so the
            // update below runs in whatever transaction is current for the session's database.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Files go under the application base directory in
            // Archivos\<idBaseDatos>\ConfirmacionDeposito\<id>\, which keeps attachments separate
            // per database and per record.
            string usuarioFolder = "Archivos\\" + sm.idBaseDatos + "\\ConfirmacionDeposito\\" + id + "\\";
            string directorio = AppDomain.CurrentDomain.BaseDirectory.ToString() + usuarioFolder;

            if (!Directory.Exists(directorio))
            {
                Directory.CreateDirectory(directorio);
            }

            // GetFileName keeps only the last path segment, so any client-side folders in the
            // posted name are dropped before building the target path.
            string nombreArchivo = Path.GetFileName(doc.FileName);

            doc.SaveAs(directorio + nombreArchivo);

            // Stores both the bare name and the full physical path on the row; both values go
            // through Escapar because they come from the uploaded file name.
            sbd.ExecuteNonQuery("update tblConfirmacionDeposito set archivoAdjunto = '" + Escapar(nombreArchivo)+"', archivoAdjuntoRuta='"+Escapar(directorio+nombreArchivo)+"' where id = " + id + ";", tx);
        }
        #endregion


        #region CAJA

        /// <summary>
        /// Returns confirmations from the session user's branches, either the active ones or, when
        /// a date range is given, the printed approved ones. Each item is flagged with the actions
        /// the current user may take on it.
        /// </summary>
        public List<ConfirmacionDeposito> ObtenerConfirmaciones(int idUsuario, string fechaInicio, string fechaFin)
        {
            ConfirmacionDeposito cc = new ConfirmacionDeposito();
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Runs first so that records past their expiry are already marked printed and drop out
            // of the active filter below.
            CancelarConfirmacionesVencidas();

            string consulta = "";


            // Builds a comma-separated list of the session user's branch ids in T-SQL; branches 3
            // and 7 give "3,7,". This uses sm.idUsuario, not the idUsuario parameter.
            consulta = "declare @con varchar(max);set @con='';select @con= @con  + CONVERT(varchar,us.idSucursal)+ ',' from tblUsuarioSucursales us where us.idUsuario = " + sm.idUsuario + ";select @con";


            string sucursales = sbd.ExecuteScalar(tx, consulta).ToString();
            // Drops the trailing comma, turning "3,7," into "3,7". The user must have at least one
            // branch, because with none the string is empty and Remove throws
            // ArgumentOutOfRangeException.
            sucursales = sucursales.Remove(sucursales.Length - 1, 1);


            // Default view: pending (1), approved and unprinted (2), and state 3, all excluding
            // deleted rows.
            string estados = " and ( cf.Estado=1  or (cf.Estado=2 and coalesce(cf.Impresa,0)=0) or (cf.Estado=3 and coalesce(cf.Eliminado,0)=0))  and coalesce(cf.Eliminado,0) = 0";

            // If either date is given, the whole state filter is replaced: dates are compared as
            // yyyyMMdd strings (style 112) and only printed state-2 records are kept. A missing
            // bound becomes an empty literal, so a one-sided range matches no rows.
            if (!string.IsNullOrEmpty(fechaInicio) || !string.IsNullOrEmpty(fechaFin)) {
                estados = " and convert(varchar,cf.Fecha,112) between '" + Escapar(fechaInicio) + "' and '" + Escapar(fechaFin) + "'  and cf.Estado=2  and coalesce(cf.Impresa,0)=1 ";
            }


            // The "1=1" lets each condition be appended with a leading "and".
            string hql = " from ConfirmacionDeposito as cf  where 1=1  and cf.Sucursal.Id in (" + sucursales + ") " + estados;

            // A positive id narrows the list to records created by that user; 0 or less keeps
            // every user within the branches.
            if (idUsuario>0){
                hql += " and cf.Usuario.Id=" + idUsuario;
            }

            List<ConfirmacionDeposito> lista = _DAO.FindObjectsByQuery(hql).Cast<ConfirmacionDeposito>().ToList();

            // The profile lookup only runs when there is something to flag.
            if (lista.Count > 0) {

                // Reads three permission flags from the user's profile; ISNULL turns missing
                // values into 0 (false).
                string sqlPuedeImprimirConfirmacionDeposito = "select  ISNULL(p.puedeImprimirConfirmacionDeposito,0) ,ISNULL(p.puedeAutorizarConfirmacionDeposito,0)  ,ISNULL(p.puedeReactivarSolicitudConfirmacion,0)  from tblPerfiles p  inner join tblUsuarios u on u.idPerfil = p.id  where u.id = " + sm.idUsuario;

                DataTable dtPuedeImprimirConfirmacionDeposito = sbd.ObtenerDataTable(tx, sqlPuedeImprimirConfirmacionDeposito);

                // Assumes the session user has a profile row; Rows[0] throws if the join returns
                // nothing.
                bool puedeImprimir = Convert.ToBoolean(dtPuedeImprimirConfirmacionDeposito.Rows[0][0]);
                bool puedeAutorizar = Convert.ToBoolean(dtPuedeImprimirConfirmacionDeposito.Rows[0][1]);
                bool puedeReactivar = Convert.ToBoolean(dtPuedeImprimirConfirmacionDeposito.Rows[0][2]);
                int idUsuarioActual = Convert.ToInt32(sm.idUsuario);
                foreach (var item in lista)
                {

                    // Only the creator may delete, and only while the record is pending (1) or in
                    // state 3.
                    if (item.Usuario.Id == idUsuarioActual && (item.Estado == 1 || item.Estado == 3))
                    {
                        item.PuedeEliminar = true;

                    }

                    // Only the creator may transfer an approved record, and only before it has
                    // been applied in a module.
                    if (item.Usuario.Id == idUsuarioActual && item.Estado == 2 && item.UsadoEnModulo == false)
                    {
                        item.PuedeTransferir = true;

                    }

                    // && binds tighter than ||, so inside Estado 2 the test is (unprinted and used
                    // in a module) or authorized. An authorized record that is already printed
                    // still qualifies, which is the reprint path handled in Imprimir.
                    if (puedeImprimir  && item.Estado == 2 && (item.Impresa == false && item.UsadoEnModulo == true || item.Autorizado==true))
                    {
                        item.PuedeImprimir = true;

                    }

                    // Authorization is offered only for approved records that are unprinted,
                    // unused and not yet authorized; Autorizar then makes them printable through
                    // the rule above.
                    if (puedeAutorizar  && item.Estado == 2 && item.Impresa == false && item.UsadoEnModulo == false && item.Autorizado==false)
                    {
                        item.PuedeAutorizar = true;

                    }

                    if (item.Estado == 3)
                    {
                        item.PuedeCopiar = true;
                    }
                    // Reactivation is only offered in date-range mode, which lists printed state-2
                    // records, and only when the profile allows it.
                    if (!string.IsNullOrEmpty(fechaInicio) || !string.IsNullOrEmpty(fechaFin))
                    {
                        if (item.Estado == 2)
                        {
                            item.PuedeReactivar = puedeReactivar;
                        }
                    }
                    
                }
            }

            return lista;
        }

        #endregion


        #region COBRANZA

        /// <summary>
        /// Lists approved, unprinted, non-deleted confirmations of one client and payment form that
        /// are not yet linked to any sale, payment, cut or partial delivery; a link id of 0 means
        /// unlinked, which matches the defaults of AsignarConfirmacionDeposito.
        /// </summary>
        public List<ConfirmacionDeposito> ObtenerConfirmacionesDepositoCliente(int idCliente, int idFormaPago,string fecha)
        {
            ConfirmacionDeposito cc = new ConfirmacionDeposito();
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string hql = " from ConfirmacionDeposito as cf  where 1=1";
			
			hql +=	" and cf.Estado=2  and coalesce(cf.Impresa,0)=0";
			hql +=	" and cf.IdVenta = 0  and cf.IdMovimientoPago = 0  and cf.IdDesgloseCorte = 0  and cf.IdEntregaParcial = 0  and coalesce(cf.Eliminado,0) = 0";
			hql +=	" and cf.Cliente.Id=" + idCliente;
			hql +=	" and cf.FormaPago.Id=" + idFormaPago + " ";

            List<ConfirmacionDeposito> lista = _DAO.FindObjectsByQuery(hql).Cast<ConfirmacionDeposito>().ToList();

            return lista;
        }

        /// <summary>
        /// Obtiene las autorización de depositos de una sucursal para galrelia(no puede verificar porque trae las que no tienen verificacion id) o para otros su negocio
        /// </summary>
        /// <param name="idSucursal"></param>
        /// <param name="fecha"></param>
        /// <returns></returns>
        public List<ConfirmacionDeposito> ObtenerConfirmacionesGalrelia(int idSucursal,string fecha, bool esGalrelia=true)
        {
            ConfirmacionDeposito cc = new ConfirmacionDeposito();
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Same availability rules as the client query, but scoped to a branch and split by
            // whether FormaPagoFolio is filled.
            string sqlIn = esGalrelia ? " and coalesce(cf.FormaPagoFolio,'') != ''" : "";

            string hql = " from ConfirmacionDeposito as cf  where 1=1";

            hql +=	" and cf.Estado=2  and coalesce(cf.Impresa,0)=0";
			hql +=	" and cf.IdVenta = 0  and cf.IdMovimientoPago = 0  and cf.IdDesgloseCorte = 0  and cf.IdEntregaParcial = 0  and coalesce(cf.Eliminado,0) = 0";
			hql +=	" and cf.Sucursal.Id=" + idSucursal;
			// With esGalrelia true the clause reads "!= ''" and keeps only records with a folio;
			// with false it reads "= ''" and keeps those whose folio is null or empty, because
			// coalesce maps null to ''.
			hql +=	" and coalesce(cf.FormaPagoFolio,'') " + (esGalrelia ? "!":"") + "= ''";

            List<ConfirmacionDeposito> lista = _DAO.FindObjectsByQuery(hql).Cast<ConfirmacionDeposito>().ToList();

            return lista;
        }

        /// <summary>
        /// Marks the record as used and stores the link ids with the application time. The format
        /// indexes differ from the parameter order ({3} is id, {4} is IdEntregaParcial). Ids left
        /// at 0 keep meaning "not linked" for the availability queries.
        /// </summary>
        public void AsignarConfirmacionDeposito(long id, long idVenta = 0, long idMovimientoPago = 0, long idDesglose = 0,long IdEntregaParcial=0)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string update = string.Format("update tblConfirmacionDeposito set usadoEnModulo=1,idVenta={0},idMovimientoPago={1},idDesgloseCorte={2},idEntregaParcial={4},fechaAplicacion=GETDATE() where id = {3};", idVenta, idMovimientoPago, idDesglose, id,IdEntregaParcial);
            sbd.ExecuteNonQuery(update, tx);
        }

        /// <summary>
        /// Reverses AsignarConfirmacionDeposito by zeroing every link and clearing fechaAplicacion,
        /// so the record shows up again in the client and branch availability lists.
        /// </summary>
        public void AsignarConfirmacionDepositoCancelar(long id)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string update = "update tblConfirmacionDeposito set usadoEnModulo=0, idVenta=0, idMovimientoPago=0, idDesgloseCorte=0,IdEntregaParcial=0,fechaAplicacion=null where id = " + id + ";";
            sbd.ExecuteNonQuery(update, tx);
        }

        /// <summary>
        /// Two statements in one batch. The first gives rows with no expiry the current time, so
        /// the second treats them as expired at once. The second marks approved, unprinted rows
        /// expiring today or earlier as printed by user id 1 and appends a note to respuesta.
        /// Comparing yyyyMMdd strings works by day, so a record expiring later today is already
        /// cancelled.
        /// </summary>
        public void CancelarConfirmacionesVencidas() {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string sql = " UPDATE tblConfirmacionDeposito " +
                            "set fechaVencimiento  = GETDATE() " +
                            "where fechaVencimiento is null; " +

                            " UPDATE tblConfirmacionDeposito " +
                            "set impresa=1,idUsuarioImprime=1,fechaImpresion=GETDATE(),respuesta= respuesta + ' CANCELADO AUTOMATICAMENTE POR FECHA VENCIDA' " +
                            " where CONVERT(varchar,fechaVencimiento,112) <= CONVERT(varchar,GETDATE(),112) " +
                            " and estado = 2 and ISNULL(impresa,0) = 0; ";


            sbd.ExecuteNonQuery(sql, tx);
        }




        /// <summary>
        /// Reopens a printed record: impresa goes back to 0 and expiry is set two days ahead as a
        /// yyyyMMdd literal. A record reactivated on day D is cancelled again by the first
        /// CancelarConfirmacionesVencidas run on D+2 or later. The justification has quotes doubled
        /// and "--" removed before concatenation.
        /// </summary>
        public void Reactivar(int id,string justificacion)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string fecha = "";
            fecha = DateTime.Now.AddDays(2).ToString("yyyyMMdd");
            string update = " UPDATE tblConfirmacionDeposito set "+
                    " Justificacion = '"+(justificacion.Replace("'","''").Replace("--",""))+"' "+
                    ",idUsuarioReactiva="+sm.idUsuario+"  "+
                    ",fechaReactiva=GETDATE()  "+
                    ",impresa=0  "+
                    ",fechaVencimiento='"+fecha+"'"+
                    " where id = " + id + "; ";
            sbd.ExecuteNonQuery(update, tx);
        }

        /// <summary>
        /// Soft delete. The row remains but is excluded by the coalesce(Eliminado,0) = 0 filters,
        /// and the acting user and time are recorded.
        /// </summary>
        public void Eliminar(long id)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string delete = "update tblConfirmacionDeposito set eliminado = 1, idUsuarioElimina = " + sm.idUsuario + " , fechaElimina=GETDATE() where id = " + id + ";";
            sbd.ExecuteNonQuery(delete, tx);
        }

        /// <summary>
        /// Sets autorizado and records the authorizing user, which makes an approved record
        /// printable in ObtenerConfirmaciones even when it has not been used in a module.
        /// </summary>
        public void Autorizar(long id)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string delete = "update tblConfirmacionDeposito set autorizado = 1, idUsuarioAutoriza = " + sm.idUsuario + " , fechaAutoriza=GETDATE() where id = " + id + ";";
            sbd.ExecuteNonQuery(delete, tx);
        }

        /// <summary>
        /// An UPDATE that writes each column back to itself changes no data, but under SQL Server
        /// it takes write locks on every row, held until the current transaction ends, so other
        /// writers to the table wait.
        /// </summary>
        public void BloquearTablas()
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            sbd.ExecuteNonQuery("update tblConfirmacionDeposito set idCuenta = idCuenta", tx);

        }

        #endregion

        /// <summary>
        /// obtiene si ya existe una confirmacion deposito con la misma serie y folio 
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public bool EsFolioValido(ConfirmacionDeposito c) {
            // Returns true only when no row has the same company, branch, serie and folio. Rows
            // with any state count, including deleted ones and the record itself if it is already
            // saved.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // COUNT returns an int in SQL Server, so the direct unboxing cast matches the scalar
            // type.
            int contador = (int)sbd.ExecuteScalar(tx, string.Format("select count(id) from tblConfirmacionDeposito where idEmpresa = {0} and idSucursal = {1} and serie = '{2}' and folio = {3}", c.Empresa.Id, c.Sucursal.Id, Escapar(c.Serie), c.Folio));
            return contador == 0;
        }

        /// <summary>
        /// Imprimir documento
        /// </summary>
        /// <returns>path del archivo generado</returns>
        public string Imprimir(long id)
        {
            // Loads the record, publishes report parameters to the HTTP session, marks the record
            // printed, renders it with the company's print configuration, and exports a PDF whose
            // relative path is returned.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosConfirmacionDepositoConfiguracion scdc = (IServiciosConfirmacionDepositoConfiguracion)ctx.GetObject("ServiciosConfirmacionDepositoConfiguracion");
            ISession session = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString());
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<ConfirmacionDeposito> lista = new List<ConfirmacionDeposito>();
            ConfirmacionDeposito c = FindById(id);

            // The company's configuration supplies optional watermark and logo file paths.
            ConfirmacionDepositoConfiguracion cdc = scdc.ObtenerConfirmacionDepositoConfiguracion(c.Empresa.Id);
            lista.Add(c);

            ParametrosReporteDTO p = new ParametrosReporteDTO();
            p.Titulo = "";
            p.TipoReporte = "true";
            p.Entidad = "rptConfirmacionDeposito";
            p.Hql = "";
            p.IsTotalesDetalles = "";
            p.NombrePantalla = "";
            p.NumeroCeros = "";
            p.Seleccion = "";
            p.ListObject = lista;
            // Parameters and the one-item list are stored in the HTTP session under fixed keys,
            // replacing whatever a previous print put there.
            HttpContext.Current.Session["ImpresionParametros"] = p;
            HttpContext.Current.Session["ImpresionListObject"] = lista;

            string sql = "";
            string masUpdate = "";

            // Impresa is read before the update, so only a second or later print records the
            // reprint user and date; the main print columns are overwritten every time.
            if (c.Impresa)
            {
                masUpdate =",idUsuarioReImprime="+sm.idUsuario+",fechaReImpresion=GETDATE()";
            }
            string update = "update tblConfirmacionDeposito set " +
                            " impresa = 1, " +
                            " idUsuarioImprime = " + sm.idUsuario + " , " +
                            " fechaImpresion=GETDATE() " +
                            masUpdate+" "+
                            " where id = " + id + ";";

            // The printed flag is written before rendering, so an exception from the image checks
            // below happens after this update has already run in the transaction.
            sbd.ExecuteNonQuery(update, tx);

            rptMasterPage RMP = new rptMasterPage(
            session, //ISession _session,
            false, //bool _adicionarClientes,
            true,//bool _adicionarSucursales,
            false, //bool _esPorFecha,
            false, //bool  _respetarTotal,
            true, //bool _esRptConfirmacionDeposito,
            false, //bool _respetarBanco,
            false //bool _respetaFechasCorte,
            );

            rptConfirmacionDeposito rep1 = new rptConfirmacionDeposito();

            rep1.DataSource = lista;


            // Each image is optional, but once a path is configured the file must exist or
            // printing stops with an exception.
            if (!string.IsNullOrEmpty(cdc.MarcaAguaRuta))
            {
                if (System.IO.File.Exists(cdc.MarcaAguaRuta))
                    rep1.Watermark = System.Drawing.Image.FromFile(cdc.MarcaAguaRuta);
                else
                    throw new Exception("No existe el archivo de marca de agua, verifique.");
            }

            if (!string.IsNullOrEmpty(cdc.LogotipoRuta))
            {
                if (System.IO.File.Exists(cdc.LogotipoRuta))
                    rep1.Logotipo.Image = System.Drawing.Image.FromFile(cdc.LogotipoRuta);
                else
                    throw new Exception("No existe el archivo de logotipo, verifique.");
            }

            // Run builds the document before export; the PDF goes to a CDD folder under the base
            // directory with a GUID name so concurrent prints do not collide.
            rep1.Run();
            PdfExport pdf = new PdfExport();

            string directorio = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "CDD\\";
            string nombreArchivo = Guid.NewGuid().ToString() + ".pdf";
            string con = directorio + nombreArchivo;
            // The return value uses a forward slash and no base directory, giving a path relative
            // to the application root.
            string ruta = "CDD/" + nombreArchivo;

            if (!Directory.Exists(directorio))
            {
                Directory.CreateDirectory(directorio);
            }
            
            pdf.Export(rep1.Document, con);
            pdf.Dispose();
            rep1.Dispose();
            return ruta;
        }

        /// <summary>
        /// When IdTransfiere is positive, the referenced record is moved to state 4 with the
        /// transferring user and time, and this entity gets the same user and time. It runs on both
        /// save and update, each time IdTransfiere is positive.
        /// </summary>
        private void Transferir(ConfirmacionDeposito entity) {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            if (entity.IdTransfiere > 0) { 
                entity.UsuarioTransfiere = new UsuarioDTO { Id = Convert.ToInt32(sm.idUsuario) };
                entity.FechaTransfiere = DateTime.Now;
                string accion = "update tblConfirmacionDeposito set estado =  4,idUsuarioTransfiere=" + sm.idUsuario + ",fechaTransfiere=getdate() where id = " + entity.IdTransfiere + ";";
                sbd.ExecuteNonQuery(accion, tx);
            }
        }

        #region Save
        /// <summary>
        /// Guarda la entidad ConfirmacionDeposito
        /// </summary>
        public ConfirmacionDeposito Save(ConfirmacionDeposito entity)
        {
            // Save, FindById, FindAll, Update and Delete each just forward to their SL variant.
            return SaveSL(entity);
        }
        /// <summary>
        /// SL: SerializationLevel.
        /// <para>Guarda la entidad ConfirmacionDeposito</para>
        /// </summary>
        public ConfirmacionDeposito SaveSL(ConfirmacionDeposito entity)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa SE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Requires "idEmpresa" in the HTTP session; when ValidarAcceso returns false the save
            // is rejected with ERROR0001.
            bool esRfcValido = SE.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if(!esRfcValido)
            {
             throw new VelleLioException(Mensajes.ERROR0001, 0);   
            }

            // The creator is always the session user, whatever the caller set, and expiry is five
            // days after now. CancelarConfirmacionesVencidas compares by day, so a record created
            // on day D is cancelled on the first run from D+5 on.
            entity.Usuario = new UsuarioDTO { Id = Convert.ToInt32(sm.idUsuario) };
            entity.FechaVencimiento = DateTime.Now.AddDays(5);
            
            // The transfer SQL runs before the DAO save, inside the same transaction.
            Transferir(entity);

            return _DAO.Save(entity);
        }
        #endregion

        #region FindById
        /// <summary>
        /// Encuentra una entidad ConfirmacionDeposito por su Key
        /// </summary>
        public ConfirmacionDeposito FindById(long id)
        {
            return FindByIdSL(id);
        }
        /// <summary>
        /// SL: SerializationLevel.
        /// <para>Encuentra una entidad ConfirmacionDeposito por su Key</para>
        /// </summary>
        public ConfirmacionDeposito FindByIdSL(long id)
        {

            return _DAO.FindById(id);
        }
        #endregion

        #region FindAll
        /// <summary>
        /// Regresa todos las entidades ConfirmacionDeposito
        /// </summary>
        public IList<ConfirmacionDeposito> FindAll()
        {
            return FindAllSL();
        }
        /// <summary>
        /// SL: SerializationLevel.
        /// <para>Regresa todos las entidades ConfirmacionDeposito</para>
        /// </summary>
        public IList<ConfirmacionDeposito> FindAllSL()
        {
            return _DAO.FindAll();
        }
        #endregion

        #region Update
        /// <summary>
        /// Actualiza una entidad ConfirmacionDeposito
        /// </summary>
        public ConfirmacionDeposito Update(ConfirmacionDeposito entity)
        {
            return UpdateSL(entity);
        }
        /// <summary>
        /// SL: SerializationLevel.
        /// <para>Actualiza una entidad ConfirmacionDeposito</para>
        /// </summary>
        public ConfirmacionDeposito UpdateSL(ConfirmacionDeposito entity)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa SE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Same access check as SaveSL, applied before any SQL in this method runs.
            bool esRfcValido = SE.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!esRfcValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }
            if (entity.Movimiento != null)
            {
                // Points the movement row at this confirmation.
                sbd.ExecuteNonQuery("update tblConfirmacionDepositoMovimiento set idConfirmacion =  " + entity.Id + " where id = " + entity.Movimiento.Id + ";", tx);

            }

            // State 3 clears the link on both tables and on the entity, so the DAO update does not
            // write the movement back. If a movement was linked just above, this undoes it.
            if (entity.Estado == 3) {
                sbd.ExecuteNonQuery("update tblConfirmacionDepositoMovimiento set idConfirmacion = null where idConfirmacion = " + entity.Id + ";", tx);
                sbd.ExecuteNonQuery("update tblConfirmacionDeposito set idMovimiento = null where id = " + entity.Id + ";", tx);
                entity.Movimiento = null;
            }


            Transferir(entity);




            // Transferir has already run, so the transferring user and time are on the entity when
            // it is persisted.
            return _DAO.Update(entity);
        }
        #endregion

        #region Delete
        /// <summary>
        /// Elimina una entidad ConfirmacionDeposito
        /// </summary>
        public void Delete(ConfirmacionDeposito entity)
        {
            DeleteSL(entity);
        }
        /// <summary>
        /// SL: SerializationLevel.
        /// <para>Elimina una entidad ConfirmacionDeposito</para>
        /// </summary>
        public void DeleteSL(ConfirmacionDeposito entity)
        {
            // Removal goes through the DAO rather than setting the eliminado flag as Eliminar
            // does.
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
