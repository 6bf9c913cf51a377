/*
 * Builds sales-per-period figures for forecasting and puts VentasPeriodos writes behind a company
 * access check. ObtenerAcumuladosdePedidos normalizes the company and branch lists, resolves
 * services from the Spring context and reads the related company and branch ids. It then assembles
 * one T-SQL batch that can rebuild the period rows from issued sales documents, and always selects
 * the rows for one article, period and company, plus a branch when not consolidating. The batch
 * runs on the current database's transaction, and each row becomes a VentasPeriodos labeled M1, M2
 * and so on. Save and Update check access through ServiciosEmpresa first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using log4net.Repository.Hierarchy;
using System.Data;
using System.Globalization;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosVentasPeriodos : ServiciosBarraBotones<VentasPeriodos, int>, IServiciosVentasPeriodos
    {
        #region Declaraciones

        private readonly IVentasPeriodosDAO _DAO;
        /// <summary>
        /// Session wrapper that supplies the current database name used to find the open
        /// transaction.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        #endregion

        #region Costructores
        public ServiciosVentasPeriodos(IVentasPeriodosDAO dao) : base(dao) { _DAO = dao; }
        #endregion

        #region Métodos
        /// <summary>
        /// Normalizes a comma-separated list of integers before it is written into SQL text. Each
        /// piece is trimmed, empty pieces are dropped and the rest are reparsed with the invariant
        /// culture, so " 3, 12,,07 " becomes "3,12,7". Null or empty input comes back unchanged,
        /// and a non-integer piece makes int.Parse throw FormatException.
        /// </summary>
        private static string ListaNumerica(string valor)
        {
            if (string.IsNullOrEmpty(valor))
            {
                return valor;
            }
            return string.Join(",", valor.Split(',')
                .Select(p => p.Trim())
                .Where(p => p.Length > 0)
                .Select(p => int.Parse(p, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// numPeriodo is the id of a tblProyeccionesParaPronosticos row whose date range and name
        /// drive the batch. With calcular set, the stored rows for that period are deleted and
        /// rebuilt before being read. esParaConsolidar switches both the rebuild and the read to
        /// tblVentasPeriodosBin, which has no branch column. An empty list is returned when nothing
        /// matches.
        /// </summary>
        public List<VentasPeriodos> ObtenerAcumuladosdePedidos(string idEmpresa, string idSucursal = "", int numPeriodo = 0, int annio = 0, int mes = 0, string articulo = "",
                        bool calcular = false, bool esParaConsolidar = false)
        {
            List<VentasPeriodos> lst = new List<VentasPeriodos>();

            idEmpresa = ListaNumerica(idEmpresa);
            idSucursal = ListaNumerica(idSucursal);

            IApplicationContext contexto = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos _serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)contexto["ServiciosBaseDatos"];
            IServiciosSucursal _serviciosSucursal = (IServiciosSucursal)contexto["ServiciosSucursal"];
            // Both queries below run in the transaction NHibernateHelper reports as current for
            // the session's database.
            System.Data.SqlClient.SqlTransaction sqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            int clavesucrelacion = 0, claveempresarelacion = 0;
            string loquedeboorganizar = idSucursal;

            if (loquedeboorganizar.Split(',').Length > 0)
            {
                // obtener las sucursales relacionadas para poder hacer los pronósticos.
                string clavesucursalorigen = "";
                if (!string.IsNullOrEmpty(idEmpresa))
                {
                    // Both lists are pasted into IN clauses, which is why they were normalized
                    // first. Returned rows must match both the company list and the branch list.
                    clavesucursalorigen = string.Format("select idRelacionEmpresa, idRelacionSucursal from tblSucursales where idEmpresa in ({0})  and id in ({1}) ", idEmpresa, idSucursal);
                }
                else
                {
                    if (!string.IsNullOrEmpty(idSucursal))
                    {
                        clavesucursalorigen = string.Format("select idRelacionEmpresa, idRelacionSucursal from tblSucursales where  id in ({0}) ", idSucursal);
                    }
                }

                // The relation lookup runs only when both lists are present. With an empty company
                // list, the branch-only query string is built but not executed.
                if (!string.IsNullOrEmpty(idEmpresa) && !string.IsNullOrEmpty(idSucursal))
                {
                    DataTable RS_SucursalOrigen = _serviciosBaseDatos.ObtenerDataTable(sqlTransaction, clavesucursalorigen);
                    if (RS_SucursalOrigen.Rows.Count > 0)
                    {
                        // Only the first returned row is read. A DBNull or empty column leaves the
                        // matching relation id at 0.
                        if (RS_SucursalOrigen.Rows[0][0] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(RS_SucursalOrigen.Rows[0][0].ToString()))
                            {
                                claveempresarelacion = int.Parse(RS_SucursalOrigen.Rows[0][0].ToString());
                            }
                        }
                        if (RS_SucursalOrigen.Rows[0][1] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(RS_SucursalOrigen.Rows[0][1].ToString()))
                            {
                                clavesucrelacion = int.Parse(RS_SucursalOrigen.Rows[0][1].ToString());
                            }
                        }
                    }
                }
            }

            // Single quotes in the article key are doubled so the value stays inside the quoted
            // literal it is placed in below, and outer spaces are removed. Passing a null articulo
            // throws here.
            string articuloSeguro = articulo.Trim().Replace("'", "''");

            StringBuilder sbConsulta = new StringBuilder();
            sbConsulta.Append("  declare @fechaInicialPronostico as datetime,@fechaFinalPronostico as datetime, @proyeccion as int, @idProyeccion as int, @descripcionProyeccion as varchar(20)    ");
            // numPeriodo is written into the batch as a number. If no projection has that id, the
            // date, id and name variables stay NULL, the date filter matches nothing and a rebuild
            // inserts no rows.
            sbConsulta.Append(string.Concat("  set @proyeccion = ", numPeriodo, "    "));
            sbConsulta.Append("  set @fechaInicialPronostico = (select fechaInicial from tblProyeccionesParaPronosticos where id = @proyeccion)   ");
            sbConsulta.Append("  set @fechaFinalPronostico = (select fechaFinal from tblProyeccionesParaPronosticos where id = @proyeccion)   ");
            sbConsulta.Append("  set @idProyeccion = (select id from tblProyeccionesParaPronosticos where id = @proyeccion)   ");
            sbConsulta.Append("  set @idProyeccion = (select id from tblProyeccionesParaPronosticos where id = @proyeccion)  ");
            sbConsulta.Append("  set @descripcionProyeccion = (select nombre from tblProyeccionesParaPronosticos where id = @proyeccion)  ");

            //Si es para consolidar los articulos vendidos
            if (calcular)
            {
                // The consolidated rebuild clears tblVentasPeriodosBin for this period. It then
                // reinserts totals of detail cantidad1 per company, article, year and month,
                // counting only documents whose type has clave 10 and whose emission date falls
                // inside the projection's inclusive range.
                if (esParaConsolidar)
                {
                    sbConsulta.Append("  DELETE from  tblVentasPeriodosBin  where periodo = @proyeccion  ");
                    sbConsulta.Append("  insert into tblVentasPeriodosBin   ");
                    sbConsulta.Append("  select  @idProyeccion,@proyeccion,emp.id, art.id,MONTH(ven.fechaEmision) Mes,YEAR(ven.fechaEmision) Anio ,SUM(ved.cantidad1) as Cantidad ,@descripcionProyeccion  ");
                    sbConsulta.Append("  from tblDocumentosVentasEmitidos ven  ");
                    sbConsulta.Append("  inner join tblDocumentosVentasEmitidosDetalle ved on ved.idDocumentoVentaEmitido = ven.id   ");
                    sbConsulta.Append("  inner join tblArticulos art on art.id = ved.idArticulo   ");
                    sbConsulta.Append("  inner join tblEmpresas emp on emp.id = ven.idEmpresa  ");
                    sbConsulta.Append("  inner join tblTiposDocumentos tdv on tdv.id = ven.idDocumentoVenta  ");
                    sbConsulta.Append("  where tdv.clave = 10   ");
                    sbConsulta.Append("  and (ven.fechaEmision >= @fechaInicialPronostico and  ven.fechaEmision<=@fechaFinalPronostico)  ");
                    sbConsulta.Append("  group by emp.clave,emp.id,emp.nombre, art.clave,art.id,art.nombre,YEAR(ven.fechaEmision),MONTH(ven.fechaEmision)  ");
                    sbConsulta.Append("  Order by emp.clave,emp.id,emp.nombre, art.clave,art.id,art.nombre,YEAR(ven.fechaEmision),MONTH(ven.fechaEmision)  ");


                }
                else
                {
                    // The same rebuild at branch level, with one row per company, branch, article,
                    // year and month. The insert has no column list, so its select order must
                    // follow the table's column order.
                    sbConsulta.Append("  DELETE from  tblVentasPeriodos where periodo = @proyeccion  ");
                    sbConsulta.Append("  insert into tblVentasPeriodos  ");
                    sbConsulta.Append("  select @idProyeccion,@proyeccion,emp.id, suc.id, art.id,MONTH(ven.fechaEmision) Mes,YEAR(ven.fechaEmision) Anio ,SUM(ved.cantidad1) as Cantidad ,@descripcionProyeccion   ");
                    sbConsulta.Append(" from tblDocumentosVentasEmitidos ven   ");
                    sbConsulta.Append(" inner join tblDocumentosVentasEmitidosDetalle ved on ved.idDocumentoVentaEmitido = ven.id   ");
                    sbConsulta.Append(" inner join tblArticulos art on art.id = ved.idArticulo  ");
                    sbConsulta.Append(" inner join tblSucursales suc on suc.id = ven.idSucursal ");
                    sbConsulta.Append(" inner join tblEmpresas emp on emp.id = ven.idEmpresa   ");
                    sbConsulta.Append(" inner join tblTiposDocumentos tdv on tdv.id = ven.idDocumentoVenta  ");
                    sbConsulta.Append(" where tdv.clave = 10   ");
                    sbConsulta.Append(" and (ven.fechaEmision >= @fechaInicialPronostico and  ven.fechaEmision<=@fechaFinalPronostico)  ");
                    sbConsulta.Append(" group by emp.clave,emp.id,emp.nombre, suc.clave,suc.id,suc.nombre, art.clave,art.id,art.nombre,YEAR(ven.fechaEmision),MONTH(ven.fechaEmision)  ");
                    sbConsulta.Append(" Order by emp.clave,emp.id,emp.nombre, suc.clave,suc.id,suc.nombre, art.clave,art.id,art.nombre,YEAR(ven.fechaEmision),MONTH(ven.fechaEmision)  ");
                }
            }
            // The read does not depend on calcular, so without it the rows left by an earlier
            // rebuild are returned. Ordering by year and then month makes row order the month
            // sequence numbered below.
            if (esParaConsolidar)
            {
                sbConsulta.Append("  select emp.clave, emp.nombre, art.clave, art.nombre, vper.Anio,vper.mes,vper.cantidad ,vper.descPeriodo,vper.periodo,vper.idPeriodo  ");
                sbConsulta.Append("  from  tblVentasPeriodosBin  vper  ");
                sbConsulta.Append("  inner join tblEmpresas emp on emp.id = vper.idEmpresa  ");
                sbConsulta.Append("  inner join tblArticulos art on art.id = vper.idArticulo  ");
                // idEmpresa is compared with emp.clave after '=', so here it must reduce to a
                // single number. The earlier lookup matched the same text against
                // tblSucursales.idEmpresa.
                sbConsulta.Append("  where  art.clave = '" + articuloSeguro + "'   and vper.periodo = @proyeccion  and emp.clave = " + idEmpresa + "  ");
                sbConsulta.Append("  Order by emp.clave,emp.id,emp.nombre, art.clave,art.id,art.nombre, vper.Anio,vper.mes, vper.cantidad  ");
            }
            else
            {
                sbConsulta.Append("  select emp.clave, emp.nombre, suc.clave, suc.nombre, art.clave, art.nombre, vper.Anio,vper.mes,vper.cantidad ,vper.descPeriodo,vper.periodo,vper.idPeriodo  ");
                sbConsulta.Append("  from  tblVentasPeriodos  vper  ");
                sbConsulta.Append("  inner join tblEmpresas emp on emp.id = vper.idEmpresa  ");
                sbConsulta.Append("  inner join tblSucursales suc on suc.id  = vper.idSucursal  ");
                sbConsulta.Append("  inner join tblArticulos art on art.id = vper.idArticulo  ");
                // Both idSucursal and idEmpresa follow '=' and are compared to clave columns, so
                // each must be one non-empty number for the batch to parse.
                sbConsulta.Append("  where  art.clave = '" + articuloSeguro + "'  and suc.clave = " + idSucursal + " and emp.clave = " + idEmpresa + " and vper.periodo = @proyeccion  ");
                sbConsulta.Append("  Order by emp.clave,emp.id,emp.nombre, suc.clave,suc.id,suc.nombre, art.clave,art.id,art.nombre, vper.Anio,vper.mes, vper.cantidad ");
            }

            string sql = sbConsulta.ToString();
            DataTable result = _serviciosBaseDatos.ObtenerDataTable(sqlTransaction, sql);

            if (result.Rows.Count > 0)
            {
                // nummes counts rows, not calendar months, and replaces the stored descPeriodo.
                // Two rows with Mes 3 and Mes 4 become M1 and M2, as would rows with Mes 7 and Mes
                // 11.
                int nummes = 1;
                foreach (DataRow dr in result.Rows)
                {
                    VentasPeriodos ediaarm = new VentasPeriodos();
                    // Column positions follow whichever select list was chosen above; company key
                    // and name are columns 0 and 1 in both.
                    ediaarm.Empresa = new EmpresaDTO { Clave = int.Parse(dr[0].ToString()), Nombre = dr[1].ToString() };
                    if (!esParaConsolidar)
                    {
                        ediaarm.Sucursal = new SucursalDTO { Clave = int.Parse(dr[2].ToString()), Nombre = dr[3].ToString() };
                        ediaarm.Articulo = new ArticuloDTO { Clave = dr[4].ToString(), Nombre = dr[5].ToString() };
                        ediaarm.Anio = int.Parse(dr[6].ToString());
                        ediaarm.Mes = int.Parse(dr[7].ToString());
                        ediaarm.Cantidad = decimal.Parse(dr[8].ToString());
                        ediaarm.DescPeriodo = "M" + nummes.ToString();
                        nummes = nummes + 1;
                        ediaarm.Periodo = int.Parse(dr[10].ToString());

                    }
                    else
                    {
                        // Without the two branch columns every later index shifts down by two, so
                        // Periodo comes from column 8 instead of 10.
                        ediaarm.Articulo = new ArticuloDTO { Clave = dr[2].ToString(), Nombre = dr[3].ToString() };
                        ediaarm.Anio = int.Parse(dr[4].ToString());
                        ediaarm.Mes = int.Parse(dr[5].ToString());
                        ediaarm.Cantidad = decimal.Parse(dr[6].ToString());
                        ediaarm.DescPeriodo = "M" + nummes.ToString();
                        nummes = nummes + 1;
                        ediaarm.Periodo = int.Parse(dr[8].ToString());
                    }
                    lst.Add(ediaarm);
                }
            }

            return lst;
        }
        public VentasPeriodos Save(VentasPeriodos entity) 
        {

            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa _ServiciosEmpresa = (IServiciosEmpresa)contexto["ServiciosEmpresa"];

            // The company id comes from the ASP.NET session. A missing idEmpresa entry makes
            // ToString throw, and a non-numeric one makes Convert.ToInt32 throw. When
            // ValidarAcceso returns false, a VelleLioException with Mensajes.ERROR0001 stops the
            // save.
            bool acceso = _ServiciosEmpresa.ValidarAcceso(Convert.ToInt32((System.Web.HttpContext.Current.Session["idEmpresa"]).ToString()));

            if (acceso == false)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Save(entity); 
        }
        public VentasPeriodos FindById(int id) { return _DAO.FindById(id); }
        public IList<VentasPeriodos> FindAll() { return _DAO.FindAll(); }
        public VentasPeriodos Update(VentasPeriodos entity) 
        {

            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa _ServiciosEmpresa = (IServiciosEmpresa)contexto["ServiciosEmpresa"];

            // Same session-based access check as Save, run before the DAO update.
            bool acceso = _ServiciosEmpresa.ValidarAcceso(Convert.ToInt32((System.Web.HttpContext.Current.Session["idEmpresa"]).ToString()));

            if (acceso == false)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity); 
        }
        public void Delete(VentasPeriodos entity) { _DAO.MakeTransient(entity); }

        #endregion
    }
}
