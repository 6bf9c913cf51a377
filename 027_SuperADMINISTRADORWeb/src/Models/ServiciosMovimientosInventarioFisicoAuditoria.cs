/*
 * Handles daily physical-inventory audits for a company, branch and inventory account by running
 * raw SQL through a database service on the transaction held for the session's current database.
 * ExisteAuditoriasCertificacion reads the audit detail rows stored for a yyyyMMdd date and reports
 * whether they pass its checks. ObtenerCapturaDiariaMovimientosInventarioFisicoAuditoria loads the
 * audit for a date. When no audit exists and the date is today, it builds a new one from the
 * previous quarter's top sellers plus a random sample of articles, then saves it. Both methods
 * resolve their collaborators by name from the Spring.NET application context at call time instead
 * of using the injected DAO.
 */
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using VelleLio.Base.Data;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Data.SqlClient;
using System.Web.Configuration;
using HtmlAgilityPack;
using System.Web.UI.WebControls;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientosInventarioFisicoAuditoria : ServiciosBarraBotones<MovimientosInventarioFisicoAuditoria, Int64>, IServiciosMovimientosInventarioFisicoAuditoria
    {
        #region Variables que se inicializan

        private readonly IMovimientosInventarioFisicoAuditoriaDAO _DAO; //Create a Private variable _DAO which represents the DAO object
        protected IList<string> _movimientoSinModificar = new List<string>();
        private PermisoEmpresa PermisoEmpresa = new PermisoEmpresa();//Create a Private variable PermisoEmpresa which represents the Core.PermisoEmpresa object
        /// <summary>
        /// Supplies currentDataBase. Its text selects the transaction that NHibernateHelper hands
        /// back, and both methods run every query on that transaction.
        /// </summary>
        SessionManager sm = new SessionManager();
        #endregion

        #region  Constructores

        /// <summary>
        /// Contructor para instanciar el DAO d ela clase
        /// </summary>
        /// <param name="dao">DAO to Entity</param>
        public ServiciosMovimientosInventarioFisicoAuditoria(IMovimientosInventarioFisicoAuditoriaDAO dao)
            : base(dao)
        {
            //Recupera el DAO y lo manda al contructor de su clase padre
            _DAO = dao;//Set the _DAO variable to the DAO object received
        }

        #endregion

        #region Comprobar si realiza auditoria
        

        /// <summary>
        /// Returns true only when detail rows exist for the date, every row passes the loop's
        /// checks and the column 19 total comes to zero. An empty result leaves it false.
        /// </summary>
        public Boolean ExisteAuditoriasCertificacion(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso)
        {
            // Collaborators come from the Spring.NET context by object name. An unregistered name,
            // or a registered object of another type, makes the lookup or the cast throw.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosAuditoriasExpressInventarioFisico serviciosAuditoriasExpressInventarioFisico = (IServiciosAuditoriasExpressInventarioFisico)ctx.GetObject("ServiciosAuditoriasExpressInventarioFisico");
            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // This transaction is passed to the query below, so it runs inside whatever work is
            // already open for the session's current database.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction((string)sm.currentDataBase.ToString());
            Boolean flag = false;
            // Doubles single quotes so the caller's text stays inside its SQL string literal, and
            // turns null into empty text.
            string fechaSql = (fechaProceso ?? string.Empty).Replace("'", "''");
            // Style 112 renders aeif.fecha as yyyyMMdd text, and BETWEEN with the same value at
            // both ends makes this an exact one-day match. fechaProceso must therefore use that
            // format.
            string Pparametros = @" where  " + String.Format("convert(varchar,aeif.fecha,112) between '{0}' and  '{1}'  ", fechaSql, fechaSql);
           
            // A zero id means no filter on that column. For example, idEmpresa 5 with idSucursal 0
            // returns every branch of company 5 for the date.
            if (idEmpresa != 0)
            {
                Pparametros += $" and emp.id in ({idEmpresa}) ";
            }
            if (idSucursal != 0)
            {
                Pparametros += $" and suc.id in ({idSucursal}) ";
            }
            if (idCuentaInventario != 0)
            {
                Pparametros += $" and cui.id in ({idCuentaInventario}) ";
            }
            StringBuilder Psql = new StringBuilder();
            // The loop reads rows by position: 19 is existenciaSistema, 23 is diferencia and 30 is
            // idCausadeDiferencia. Adding or reordering columns shifts those indexes.
            Psql.Append("  select aeif.id,emp.id, emp.clave, emp.nombre,suc.id, suc.clave, suc.nombre,cui.id, cui.clave, cui.nombre,aeif.fecha,aeif.anio, aeif.mes, aeif.observaciones, aeifd.id,art.id, art.clave, art.nombre,aeifd.orden,aeifd.existenciaSistema,aeifd.nombreUnidad,aeifd.conteoFisico,aeifd.pendienteporSurtir,aeifd.diferencia, usu.id, usu.clave, usu.nombre,aeif.hora,aeifd.fecha, aeifd.hora, aeifd.idCausadeDiferencia  ");
            Psql.Append("  from tblMovimientosInventarioFisicoAuditoria aeif  ");
            // Inner joins drop any header that has no details, and any detail whose company,
            // branch, account, article or user row is missing.
            Psql.Append("  inner join tblMovimientosInventarioFisicoDetalleAuditoria aeifd on aeifd.idMovimientoFisicoAuditoria = aeif.id   ");
            Psql.Append("  inner join  tblEmpresas emp on emp.id = aeif.idEmpresa  ");
            Psql.Append("  inner join tblSucursales suc on suc.id = aeif.idSucursal  ");
            Psql.Append("  inner join tblCuentasInventario cui on cui.id = aeif.idCuentaInventario  ");
            Psql.Append("  inner join tblArticulos art on art.id = aeifd.idArticuloServicio  ");
            Psql.Append("  inner join tblUsuarios usu on usu.id = aeifd.idPersona  ");
            Psql.Append(Pparametros);
            DataTable dt =  ServiciosBaseDatos.ObtenerDataTable(transaccion, Psql.ToString());
            decimal ExistenciaSistema = 0;
            decimal Diferencia = 0;
            Boolean banDiferencia = false;
            Boolean bandDatosCapturados = false;

            if (dt.Rows.Count > 0)
            {
                
                foreach (DataRow row in dt.Rows)
                {
                    
                    // Null or empty cells are skipped, and any other text must parse as decimal or
                    // decimal.Parse throws. Column 19 is summed across rows, while columns 23 and
                    // 30 only overwrite ExistenciaSistema. A value in any of the three sets
                    // banDiferencia, which is never reset between rows.
                    if (row[19] != DBNull.Value) { if (!string.IsNullOrEmpty(row[19].ToString())) { Diferencia += decimal.Parse(row[19].ToString()); banDiferencia = true; } }
                    if (row[23] != DBNull.Value) { if (!string.IsNullOrEmpty(row[23].ToString())) { ExistenciaSistema = decimal.Parse(row[23].ToString()); banDiferencia = true; } }
                    if (row[30] != DBNull.Value) { if (!string.IsNullOrEmpty(row[30].ToString())) { ExistenciaSistema = decimal.Parse(row[30].ToString()); banDiferencia = true; } }

                    // flag stays true only while both markers are set. The first row that fails
                    // sets false and stops the loop, so later rows cannot restore it.
                    if (banDiferencia && bandDatosCapturados)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                        break;
                    }


                }
            }

            // A nonzero column 19 total overrides whatever the loop decided. For example, values 3
            // and -3 sum to zero and leave the loop's result, while 3 and 0 force false.
            if (Diferencia != 0)
            {
                flag = false;
            }

            return flag;
        }

        #endregion

        #region  Otros Metodos

        /// <summary>
        /// Obtiene la captura diaria de la auditoria de inventario fisico; si no existe y la fecha de proceso es la de hoy, la genera y la guarda
        /// </summary>
        /// <param name="idEmpresa">el id de la empresa</param>
        /// <param name="idSucursal">el id de la sucursal</param>
        /// <param name="idCuentaInventario">el id de la cuenta de inventario</param>
        /// <param name="fechaProceso">la fecha de proceso en formato yyyyMMdd</param>
        /// <returns>Un objeto MovimientosInventarioFisicoAuditoria</returns>
        public MovimientosInventarioFisicoAuditoria ObtenerCapturaDiariaMovimientosInventarioFisicoAuditoria(int idEmpresa,int idSucursal, int idCuentaInventario, string fechaProceso)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // The final Save goes through this service resolved from the Spring context, not
            // through this instance.
            IServiciosMovimientosInventarioFisicoAuditoria serviciosMovimientosInventarioFisicoAuditoria = (IServiciosMovimientosInventarioFisicoAuditoria)ctx.GetObject("ServiciosMovimientosInventarioFisicoAuditoria");
            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction((string)sm.currentDataBase.ToString());
            MovimientosInventarioFisicoAuditoria Entidad = new MovimientosInventarioFisicoAuditoria();
            IList<MovimientosInventarioFisicoDetalleAuditoria> Detalles = new List<MovimientosInventarioFisicoDetalleAuditoria>();
            // Needs an HTTP request whose session holds idUsuario as integer text. A missing value
            // makes ToString throw, and non-numeric text makes int.Parse throw.
            int idUsuario = int.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());
            int idESSalida = 0;
            int idESEntrada = 0;
            // Default count for the random article sample, used when no
            // DiversosInventariosCantidadProductosContar setting is found.
            int Piezas = 1;

            #region  ConceptoEntradaSalida

            // The pattern has no wildcards, so LIKE compares against the whole setting name. "top
            // 1" keeps a single value if the company and branch have several rows for it.
            string psqlES = string.Format(@"select top 1 valor " +
                        " FROM tblConfiguracionGlobal " +
                         "  where idEmpresa = {0}  and idSucursal = {1} and campo like ('DiversosConceptoESEntradaparaAuditoria')", idEmpresa, idSucursal);

            object objEs = ServiciosBaseDatos.ExecuteScalar(transaccion, psqlES);
            // A missing setting gives 0 as the concept id. A found value must be integer text.
            idESEntrada = objEs == null ? 0 : int.Parse(objEs.ToString());

             psqlES = string.Format(@"select top 1 valor " +
                        " FROM tblConfiguracionGlobal " +
                         "  where idEmpresa = {0}  and idSucursal = {1} and campo like ('DiversosConceptoESSalidaparaAuditoria')", idEmpresa, idSucursal);

             objEs = ServiciosBaseDatos.ExecuteScalar(transaccion, psqlES);
             idESSalida = objEs == null ? 0 : int.Parse(objEs.ToString());

            #endregion
            
            #region  Piezas

             psqlES = string.Format(@"select top 1 valor " +
                        " FROM tblConfiguracionGlobal " +
                         "  where idEmpresa = {0}  and idSucursal = {1} and campo like ('DiversosInventariosCantidadProductosContar')", idEmpresa, idSucursal);

            object objEs1 = ServiciosBaseDatos.ExecuteScalar(transaccion, psqlES);
            // A missing setting leaves 1. The value is concatenated straight into the TOP clause
            // of the random-sample query below.
            Piezas = objEs1 == null ? 1 : int.Parse(objEs1.ToString());

            #endregion

            #region DataTable

            StringBuilder Psql = new StringBuilder();
            // Extends the column list of ExisteAuditoriasCertificacion with cause clave and nombre
            // (31, 32), the concept id (33) and the header's capture and application fields (34 to
            // 37). The loop reads all of these by index.
            Psql.Append("  select aeif.id,emp.id, emp.clave, emp.nombre,suc.id, suc.clave, suc.nombre,cui.id, cui.clave, cui.nombre,aeif.fecha,aeif.anio, aeif.mes, aeif.observaciones, aeifd.id,art.id, art.clave, art.nombre,aeifd.orden,aeifd.existenciaSistema,aeifd.nombreUnidad,aeifd.conteoFisico,aeifd.pendienteporSurtir,aeifd.diferencia, usu.id, usu.clave, usu.nombre,aeif.hora,aeifd.fecha, aeifd.hora,aeifd.idCausadeDiferencia,cdd.clave,cdd.nombre,aeifd.idConceptoEntradaSalida,aeif.seHizoCaptura,aeif.aplicado,aeif.fechaAplicado, aeif.horaAplicado  ");
            Psql.Append("  from tblMovimientosInventarioFisicoAuditoria aeif  ");
            Psql.Append("  inner join tblMovimientosInventarioFisicoDetalleAuditoria aeifd on aeifd.idMovimientoFisicoAuditoria = aeif.id   ");
            Psql.Append("  inner join  tblEmpresas emp on emp.id = aeif.idEmpresa  ");
            Psql.Append("  inner join tblSucursales suc on suc.id = aeif.idSucursal  ");
            Psql.Append("  inner join tblCuentasInventario cui on cui.id = aeif.idCuentaInventario  ");
            Psql.Append("  inner join tblArticulos art on art.id = aeifd.idArticuloServicio  ");
            Psql.Append("  inner join tblUsuarios usu on usu.id = aeifd.idPersona  ");
            // A left join, so details without a cause still come back, with columns 31 and 32
            // null.
            Psql.Append("  left join tblCausadeDiferencia cdd on cdd.id = aeifd.idCausadeDiferencia  ");
            // Loads only class 1 articles for that exact yyyyMMdd day, in detail id order, which
            // becomes the order of the returned detail list.
            Psql.AppendFormat(" where art.idClase = 1 and aeif.idEmpresa = {0} and aeif.idSucursal =  {1} and aeif.idCuentaInventario = {2} and convert(varchar,aeif.fecha,112) = '{3}' order by aeifd.id ",idEmpresa,idSucursal,idCuentaInventario,(fechaProceso ?? string.Empty).Replace("'", "''"));
            DataTable dt = ServiciosBaseDatos.ObtenerDataTable(transaccion, Psql.ToString());

            #endregion

            // Any stored row means the audit already exists. It is loaded as is, and nothing new
            // is generated, even for today.
            if ( dt.Rows.Count>0)
            {

                Boolean conteoFisicorealizado = false;
                foreach (DataRow row in dt.Rows)
                {
                    // Header columns repeat on every joined row, so they are copied once, from the
                    // first row.
                    if (conteoFisicorealizado == false)
                    {

                        // These parses have no null checks. A null cell prints as empty text,
                        // which int.Parse rejects with an exception.
                        Entidad.Id = int.Parse(row[0].ToString());
                        Entidad.Empresa = new EmpresaDTO() { Id = int.Parse(row[1].ToString()), Clave = int.Parse(row[2].ToString()), Nombre = row[3].ToString() };
                        Entidad.Sucursal = new SucursalDTO() { Id = int.Parse(row[4].ToString()), Clave = int.Parse(row[5].ToString()), Nombre = row[6].ToString() };
                        Entidad.CuentaInventario = new CuentaInventarioDTO() { Id = int.Parse(row[7].ToString()), Clave = int.Parse(row[8].ToString()), Nombre = row[9].ToString() };
                        Entidad.Fecha = Convert.ToDateTime(row[10].ToString());
                        Entidad.Anio = int.Parse(row[11].ToString());
                        Entidad.Mes = int.Parse(row[12].ToString());
                        Entidad.Observaciones = row[13].ToString();
                        Entidad.Hora = Convert.ToDateTime(row[27].ToString());

                        // Capture and application columns may be null. They are set only when
                        // present and otherwise keep the entity's defaults.
                        if (row[34] != DBNull.Value) { Entidad.SeHizoCaptura = Convert.ToBoolean(row[34].ToString()); }
                        if (row[35] != DBNull.Value) { Entidad.Aplicado = Convert.ToBoolean(row[35].ToString()); }
                        if (row[36] != DBNull.Value) { Entidad.FechaAplicado = Convert.ToDateTime(row[36].ToString()); }
                        if (row[37] != DBNull.Value) { Entidad.HoraAplicado = Convert.ToDateTime(row[37].ToString()); }
                        conteoFisicorealizado = true;

                    }

                    #region Detalle

                    MovimientosInventarioFisicoDetalleAuditoria EntidadDetalle = new MovimientosInventarioFisicoDetalleAuditoria();
                    EntidadDetalle.Id = int.Parse(row[14].ToString());
                    // Every detail points back to the same header object and shares its
                    // CuentaInventario instance.
                    EntidadDetalle.MovimientosInventarioFisico = Entidad;
                    EntidadDetalle.CuentaInventario = Entidad.CuentaInventario;
                    EntidadDetalle.ArticuloServicio = new ArticuloDTO() { Id = int.Parse(row[15].ToString()), Clave = row[16].ToString(), Nombre = row[17].ToString() };
                    EntidadDetalle.Orden = int.Parse(row[18].ToString());
                    // Quantity columns are parsed without null checks, so every stored detail must
                    // have them filled.
                    EntidadDetalle.ExistenciaSistema = decimal.Parse(row[19].ToString());
                    EntidadDetalle.NombreUnidad = row[20].ToString();
                    EntidadDetalle.ConteoFisico = decimal.Parse(row[21].ToString());
                    EntidadDetalle.PendienteporSurtir = decimal.Parse(row[22].ToString());
                    EntidadDetalle.Diferencia = decimal.Parse(row[23].ToString());
                    EntidadDetalle.Usuario = new UsuarioDTO() { Id = int.Parse(row[24].ToString()), Clave = int.Parse(row[25].ToString()), Nombre = row[26].ToString() };
                    EntidadDetalle.Fecha = Convert.ToDateTime(row[28].ToString());
                    EntidadDetalle.Hora = Convert.ToDateTime(row[29].ToString());

                    // The cause is built only when column 30 holds a value, with its clave and
                    // nombre taken from the left-joined columns.
                    if (row[30] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[30].ToString()))
                        {
                            EntidadDetalle.CausadeDiferencia = new CausadeDiferencia() { Id = row[30] == DBNull.Value ? 0 : int.Parse(row[30].ToString()), Clave = row[30] == DBNull.Value ? 0 : int.Parse(row[31].ToString()), Nombre = row[30] == DBNull.Value ? "" : row[32].ToString() };
                        }
                    }

                    // Only the concept id is filled here; the concept's other fields stay unset.
                    EntidadDetalle.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = int.Parse(row[33].ToString()) };                    
                    Detalles.Add(EntidadDetalle);
                    #endregion

                }
                // The collected details are attached after the loop, in the query's detail id
                // order.
                Entidad.MovimientosInventarioFisicoDetalle = Detalles;


            }
            else
            {

                // Generation happens only for today's date by the server's local clock. A past or
                // future date with no stored audit returns the empty new entity.
                if (fechaProceso == DateTime.Now.ToString("yyyyMMdd"))
                {




                    #region Generar Captura

                    #region Variables

                    // Twelve entries indexed by current month minus one, each naming the calendar
                    // quarter before the current one. Month 5 reads index 4, "1,2,3"; month 2
                    // reads index 1, "10,11,12".
                    var lista1 = new List<string>();
                    lista1.Add("10,11,12");//OCTUBRE - DICIEMBRE
                    lista1.Add("10,11,12");
                    lista1.Add("10,11,12");

                    lista1.Add("1,2,3");//ENERO - MARZO
                    lista1.Add("1,2,3");
                    lista1.Add("1,2,3");

                    lista1.Add("4,5,6");//ABRIL - JUNIO
                    lista1.Add("4,5,6");
                    lista1.Add("4,5,6");

                    lista1.Add("7,8,9");
                    lista1.Add("7,8,9");
                    lista1.Add("7,8,9");


                    int mesActual = DateTime.Now.Month;
                    int anioFactor = 0;
                    // In January to March the previous quarter is October to December of last
                    // year, so the sales filters use the year minus one.
                    if (mesActual >= 1 && mesActual <= 3) { anioFactor = 1; }

                    StringBuilder Psql1 = new StringBuilder();
                    StringBuilder Psql2 = new StringBuilder();
                    int contador = 0;
                    #endregion

                    #region Cabecero
                    MovimientosInventarioFisicoAuditoria mif = new MovimientosInventarioFisicoAuditoria();
                    IList<MovimientosInventarioFisicoDetalleAuditoria> difd = new List<MovimientosInventarioFisicoDetalleAuditoria>();
                    #endregion

                    // The first batch creates a global temp table of class 1 article sales per
                    // company and branch, for document type clave 30 in that quarter. It computes
                    // each article's percentage of the total, rounded to three places, and returns
                    // articles by that share, highest first. The second batch drops this table, so
                    // the two batches must run in this order.
                    Psql1.Append("    CREATE TABLE ##tmpArticulosVendidosA   ( idEmpresa INT, idsucursal INT, idArticulo    INT,importe  DECIMAL(14, 4)   NULL,  totalVentaPeriodo  DECIMAL(14, 4)   NULL,  porcentaje DECIMAL (14, 4)   NULL  )  ");
                    Psql1.Append("  INSERT INTO ##tmpArticulosVendidosA  select ven.idEmpresa, ven.idsucursal, ved.idArticulo,sum(ved.subtotal) as importe,0 as totalVentaPeriodo, 0 as porcentaje  ");
                    Psql1.Append("     ");
                    Psql1.Append("  from tblDocumentosVentasEmitidos ven ");
                    Psql1.Append("  inner join tblDocumentosVentasEmitidosDetalle ved on ved.idDocumentoVentaEmitido = ven.id ");
                    Psql1.Append("  inner join tblTiposComprobantesVentas tcv on  tcv.id = ven.idDocumentoVenta  ");
                    Psql1.Append("  inner join tblArticulos art on art.id = ved.idArticulo ");
                    Psql1.Append("  inner join tblTiposDocumentos td on td.id = tcv.idComprobanteTipo ");
                    Psql1.Append($"  where art.idClase = 1 and  td.clave = 30 and   YEAR(ven.fechaemision) = {DateTime.Now.Year - anioFactor} and MONTH(ven.fechaemision) in ({ lista1[DateTime.Now.Month - 1] })   ");
                    Psql1.Append($" and ven.idEmpresa = {idEmpresa} and ven.idSucursal = {idSucursal}     ");
                    Psql1.Append("  group by ven.idEmpresa, ven.idsucursal, ved.idArticulo  ");
                    Psql1.Append("  order by ven.idEmpresa, ven.idsucursal, ved.idArticulo  ");
                    Psql1.Append("  declare @totalVenta decimal(15,4)  ");
                    // With no matching sales the temp table stays empty and the final select
                    // returns no rows.
                    Psql1.Append("  set @totalVenta = ( select sum(importe) as suma from  ##tmpArticulosVendidosA   ) ");
                    Psql1.Append("   update ##tmpArticulosVendidosA set totalVentaPeriodo  = round(@totalVenta,3) , porcentaje = round((importe/@totalVenta)*100,3) ");

                    Psql1.Append("  select  tmpAV.idEmpresa, tmpAV.idsucursal, tmpAV.idArticulo, art.clave, art.nombre, uni.clave, uni.nombre, tmpAV.porcentaje,emp.clave,emp.nombre,suc.clave,suc.nombre,cui.clave,cui.nombre  ");

                    Psql1.Append("  from ##tmpArticulosVendidosA tmpAV ");
                    Psql1.Append("  inner join tblArticulos art on art.id = tmpAV.idArticulo ");
                    Psql1.Append("  inner join tblUnidadesMedida uni on uni.id = art.idUnidadMedidaUno    ");
                    Psql1.Append("  inner join tblEmpresas emp on emp.id = tmpAV.idEmpresa ");
                    Psql1.Append("  inner join tblSucursales suc on suc.id = tmpAV.idSucursal ");
                    // Joins the given account id without linking it to other columns, which
                    // attaches that account's clave and nombre (columns 12, 13) to each row. An
                    // unknown id removes every row.
                    Psql1.Append("  inner join tblCuentasInventario cui on cui.id =  " + idCuentaInventario);
                    Psql1.Append("    order by porcentaje desc  ");

                    DataTable dt3 = ServiciosBaseDatos.ObtenerDataTable(transaccion, Psql1.ToString());
                    decimal Totaltest = 0;

                    // The header is built only when there were sales, taking company, branch and
                    // account claves and names from the first row.
                    if (dt3.Rows.Count > 0)
                    {
                        Psql2.AppendFormat("   ", fechaProceso, idEmpresa, idSucursal, idCuentaInventario);
                        #region Obtener Registro

                        mif.Empresa = new EmpresaDTO() { Id = idEmpresa, Clave = int.Parse(dt3.Rows[0][8].ToString()), Nombre = dt3.Rows[0][9].ToString() };
                        mif.Sucursal = new SucursalDTO() { Id = idSucursal, Clave = int.Parse(dt3.Rows[0][10].ToString()), Nombre = dt3.Rows[0][11].ToString() };
                        mif.CuentaInventario = new CuentaInventarioDTO() { Id = idCuentaInventario, Clave = int.Parse(dt3.Rows[0][12].ToString()), Nombre = dt3.Rows[0][13].ToString() };
                        mif.Fecha = DateTime.Now;
                        mif.Hora = DateTime.Now;
                        mif.Anio = DateTime.Now.Year;
                        mif.Mes = DateTime.Now.Month;
                        mif.ConceptoESEntradas = new ConceptoEntradaSalida() { Id = idESEntrada };
                        mif.ConceptoESSalidas = new ConceptoEntradaSalida() { Id = idESSalida };
                        mif.Observaciones = "Fecha de Proceso : "+ fechaProceso;
                        mif.Folio = 1;
                        idUsuario = int.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());

                        foreach (DataRow row in dt3.Rows)
                        {
                            // Adds articles in descending share until the running total reaches 80
                            // percent. The check runs before adding, so the article that crosses
                            // 80 is included. For shares 50, 25, 10, 8, the total after three rows
                            // is 85 and the fourth is skipped.
                            if (Totaltest >= 80) { break; }
                            MovimientosInventarioFisicoDetalleAuditoria mifd = new MovimientosInventarioFisicoDetalleAuditoria();
                            mifd.MovimientosInventarioFisico = mif;
                            mifd.CuentaInventario = mif.CuentaInventario;
                            mifd.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = idESEntrada };
                            mifd.ArticuloServicio = new ArticuloDTO() { Id = long.Parse(row[2].ToString()), Clave = row[3].ToString(), Nombre = row[4].ToString() };
                            // contador numbers details from 0 and keeps counting in the
                            // random-sample loop, so Orden follows insertion order across both
                            // lists.
                            mifd.Orden = contador;
                            mifd.ExistenciaSistema = 0;
                            mifd.NombreUnidad = row[6].ToString();
                            mifd.ConteoFisico = 0;
                            mifd.PendienteporSurtir = 0;
                            mifd.Diferencia = 0;
                            mifd.Usuario = new UsuarioDTO() { Id = idUsuario };
                            mifd.Fecha = DateTime.Now;
                            // Joins the yyyy, MM and dd parts of the process date with the current
                            // time. fechaProceso is eight characters here because it equaled
                            // today's yyyyMMdd.
                            mifd.Hora = Convert.ToDateTime(fechaProceso.Substring(0, 4) + "-" + fechaProceso.Substring(4, 2) + "-" + fechaProceso.Substring(6, 2)+ " "+ DateTime.Now.ToString("HH:mm:ss"));
                            mifd.CausadeDiferencia = null;
                            difd.Add(mifd);

                            decimal porcentajeTest = 0;
                            // A null or empty share counts as zero toward the 80 percent total.
                            if (row[7] != DBNull.Value) { if (!string.IsNullOrEmpty(row[7].ToString())) { porcentajeTest = decimal.Parse(row[7].ToString()); } }
                            Totaltest = Totaltest + porcentajeTest;
                            contador++;
                        }

                        #endregion

                    }

                    Psql1 = new StringBuilder();

                    // The second batch stores the distinct articles sold in the same quarter, with
                    // no class filter at this step, in another global temp table. It then picks
                    // Piezas of them at random via ORDER BY NEWID(), limited to class 1 articles
                    // not already in an audit detail for this company and branch. It ends by
                    // dropping both temp tables.
                    Psql1.Append("  select  distinct ven.idEmpresa, ven.idsucursal, ved.idArticulo ");
                    Psql1.Append("  into ##tmpArticulosVendidos ");
                    Psql1.Append("  from tblDocumentosVentasEmitidos ven ");
                    Psql1.Append("  inner join tblDocumentosVentasEmitidosDetalle ved on ved.idDocumentoVentaEmitido = ven.id ");
                    Psql1.Append("  inner join tblTiposComprobantesVentas tcv on  tcv.id = ven.idDocumentoVenta  ");
                    Psql1.Append("  inner join tblTiposDocumentos td on td.id = tcv.idComprobanteTipo ");
                    Psql1.Append($"  where   td.clave = 30 and   YEAR(ven.fechaemision) = {DateTime.Now.Year - anioFactor} and MONTH(ven.fechaemision) in ({ lista1[DateTime.Now.Month - 1] })   ");
                    Psql1.Append($" and ven.idEmpresa = {idEmpresa} and ven.idSucursal = {idSucursal}     ");
                    Psql1.Append("  order by ven.idEmpresa, ven.idsucursal, ved.idArticulo  ");
                    // tmpAV.* yields idEmpresa, idsucursal and idArticulo, so the loop reads
                    // article id at 2, clave at 3, nombre at 4 and unit name at 6. Piezas 0 yields
                    // TOP 0 and no rows.
                    Psql1.Append("  select TOP " + Piezas + " tmpAV.*, art.clave, art.nombre, uni.clave, uni.nombre from ##tmpArticulosVendidos tmpAV inner join tblArticulos art on art.id = tmpAV.idArticulo inner join tblUnidadesMedida uni on uni.id = art.idUnidadMedidaUno    ");
                    // The exclusion applies the sales quarter's months and year to audit dates, so
                    // articles audited during that quarter are not picked again.
                    Psql1.AppendFormat(" where   art.idClase = 1 and  idArticulo not in (select aud.idArticuloServicio from tblMovimientosInventarioFisicoAuditoria au inner join tblMovimientosInventarioFisicoDetalleAuditoria  aud on aud.idMovimientoFisicoAuditoria = au.id where    YEAR(au.fecha) = {0} and MONTH(au.fecha) in ({1})  and au.idEmpresa = {2} and au.idSucursal = {3} )   ", (DateTime.Now.Year - anioFactor), lista1[DateTime.Now.Month - 1], idEmpresa, idSucursal);
                    Psql1.Append("  order by NEWID()  ");
                    Psql1.Append("  drop table ##tmpArticulosVendidos  ");
                    Psql1.Append("  drop table ##tmpArticulosVendidosA  ");
                    DataTable dt4 = ServiciosBaseDatos.ObtenerDataTable(transaccion, Psql1.ToString());
                    StringBuilder Psql3 = new StringBuilder();
                    // Saving happens only inside this branch. If the random pick returns no rows,
                    // nothing is saved and the method returns the empty entity, even when top
                    // sellers were collected above.
                    if (dt4.Rows.Count > 0)
                    {
                        Psql3.AppendFormat("   ", fechaProceso, idEmpresa, idSucursal, idCuentaInventario);
                        idUsuario = int.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());
                        foreach (DataRow row in dt4.Rows)
                        {
                            MovimientosInventarioFisicoDetalleAuditoria mifd = new MovimientosInventarioFisicoDetalleAuditoria();
                            mifd.MovimientosInventarioFisico = mif;
                            mifd.CuentaInventario = mif.CuentaInventario;
                            mifd.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = idESEntrada };
                            mifd.ArticuloServicio = new ArticuloDTO() { Id = long.Parse(row[2].ToString()), Clave = row[3].ToString(), Nombre = row[4].ToString() };
                            mifd.Orden = contador;
                            mifd.ExistenciaSistema = 0;
                            mifd.NombreUnidad = row[6].ToString();
                            mifd.ConteoFisico = 0;
                            mifd.PendienteporSurtir = 0;
                            mifd.Diferencia = 0;
                            mifd.Usuario = new UsuarioDTO() { Id = idUsuario };
                            mifd.Fecha = DateTime.Now;
                            // Unlike the top-seller details, Hora here is simply the current
                            // moment.
                            mifd.Hora = DateTime.Now;
                            mifd.CausadeDiferencia = null;
                            difd.Add(mifd);
                            contador++;
                        }
                        mif.MovimientosInventarioFisicoDetalle = difd;

                        // Keeps the first detail for each article clave and drops later repeats,
                        // because the random pick is not filtered against the top sellers. Claves
                        // A, B, A keep the first A and B.
                        IList<MovimientosInventarioFisicoDetalleAuditoria> lista2 = new List<MovimientosInventarioFisicoDetalleAuditoria>();
                        var lookup = new List<string>();
                        var lookup2 = new List<string>();
                        foreach (MovimientosInventarioFisicoDetalleAuditoria mifd in difd)
                        {
                            if (lookup.IndexOf(mifd.ArticuloServicio.Clave) == -1)
                            {
                                lista2.Add(mifd);
                            }
                            else
                            {
                                lookup2.Add(mifd.ArticuloServicio.Clave);
                            }
                            lookup.Add(mifd.ArticuloServicio.Clave);
                        }
                        mif.MovimientosInventarioFisicoDetalle = lista2;

                        // Persists the header with the deduplicated details, and that same object
                        // becomes the return value.
                        serviciosMovimientosInventarioFisicoAuditoria.Save(mif);
                        Entidad = mif;

                        

                    }
                        #endregion

                    }

                }

            // Returns the stored audit, the newly generated one, or an empty entity when nothing
            // was found or saved.
            return Entidad;

        }

        #endregion

        
    }
}
