/*
 * Builds an inventory value snapshot per company and branch up to a given date, optionally limited
 * to the branches the session user may see, and returns it as summary objects. The method gets its
 * services from the Spring context and uses the current transaction. It reads a configuration flag
 * and the user's branch list, then builds filter clauses and runs one grouped SQL query. It calls
 * RollbackTransactionOn on the current database before mapping the result rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using System.Data;
using System.Web.UI.WebControls;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {
        public List<ArticuloExistenciaResumenFotografia> ObtenerListadeExistenciasPorParametrosParaFotografia(string fechaInicial, string idEmpresa, string idSucursal)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosLinea serviciosLinea = (IServiciosLinea)ctx.GetObject("ServiciosLinea");
            IServiciosCuentaInventario sci = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");

            List<ArticuloExistenciaResumenFotografia> lstExistencia = new List<ArticuloExistenciaResumenFotografia>();
            enumTipoCosteoArticulo tipoCosteoArticulo = sci.ObtenerCosteoCuentaInventario(0);

            // The session must hold a numeric idUsuario, otherwise this line throws before any
            // query runs.
            int idUsuario = int.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());
            bool mostrarSoloSucursalesConPermiso = false;
            // When this setting is absent the flag stays false and no branch-permission filter is
            // applied. When present, its text must convert with Convert.ToBoolean.
            dynamic diversoSoloSucursalesConPermiso = serviciosBaseDatos.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", transaction);
            if (diversoSoloSucursalesConPermiso != null)
            {
                mostrarSoloSucursalesConPermiso = Convert.ToBoolean(diversoSoloSucursalesConPermiso.ToString());
            }
            List<int> lstSucursalesPermiso = new List<int>();

            DataTable dtUsuarioSucursales = serviciosBaseDatos.ObtenerDataTable(transaction, "Select * from tblUsuarioSucursales where idUsuario = " + idUsuario.ToString());
            foreach (DataRow dr in dtUsuarioSucursales.Rows)
            {
                // Because the query uses Select *, the branch id is taken by position as the third
                // column, so the column order of tblUsuarioSucursales matters.
                lstSucursalesPermiso.Add(int.Parse(dr[2].ToString()));
            }

            string queryParametroEmpresa = string.Empty;
            if (!string.IsNullOrEmpty(idEmpresa))
            {
                // Entries that do not parse as long are dropped, so "1, 2,x" becomes " and
                // emp.clave in (1,2) ". The branch filter below works the same way.
                queryParametroEmpresa = " and emp.clave in (" + string.Join(",", idEmpresa.Split(',').Select(x => x.Trim()).Where(x => { long v; return long.TryParse(x, out v); })) + ") ";
            }

            string queryParametroSucursal = string.Empty;
            if (!string.IsNullOrEmpty(idSucursal))
            {
                queryParametroSucursal = " and suc.clave in (" + string.Join(",", idSucursal.Split(',').Select(x => x.Trim()).Where(x => { long v; return long.TryParse(x, out v); })) + ") ";
            }

            string queryParametroPermiso = string.Empty;
            if (mostrarSoloSucursalesConPermiso)
            {
                // With the flag on and no permitted branches, "1 = 0" makes the query return no
                // rows instead of producing an empty IN list.
                queryParametroPermiso = lstSucursalesPermiso.Count > 0
                    ? " and aco.idSucursal in (" + string.Join(",", lstSucursalesPermiso) + ") "
                    : " and 1 = 0 ";
            }

            StringBuilder queryExistencia = new StringBuilder();
            // Each movement adds cargo minus abono times its final cost, so cargo 10, abono 4 and
            // costoFinal 2.5 contribute 15 to the branch total.
            queryExistencia.Append(" select emp.clave claveEmpresa, emp.nombre nombreEmpresa, suc.clave claveSucursal, suc.nombre nombreSucursal, sum((aco.cantidadCargo * aco.costoFinal) -(aco.cantidadAbono * aco.costoFinal)) ImporteExistencia   ");
            queryExistencia.Append(" from tblArticuloCosteo aco inner join tblEmpresas emp on emp.id = aco.idEmpresa inner join tblSucursales suc on suc.id = aco.idSucursal ");
            // Cancelled movements are excluded. Style 112 turns the date into eight year-month-day
            // digits compared as text, so fechaInicial must use that same form. Single quotes in
            // it are doubled before it is placed in the SQL.
            queryExistencia.Append(" where aco.fechaCancelado is null and convert(varchar,aco.fecha,112) <= '" + (fechaInicial ?? string.Empty).Replace("'", "''") + "' " + queryParametroEmpresa + queryParametroSucursal + queryParametroPermiso );
            queryExistencia.Append("  group by emp.clave, emp.nombre, suc.clave, suc.nombre  ");
            queryExistencia.Append(" order by emp.clave, emp.nombre, suc.clave, suc.nombre");

            string query = queryExistencia.ToString();
            DataTable dtExistenciaDT = serviciosBaseDatos.ObtenerDataTable(transaction, query);

            // The rows are already loaded into dtExistenciaDT, so closing the transaction here
            // does not affect the mapping below.
            NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase); //Implementation to close the transaction  

            List<ArticuloExistenciaResumenFotografia> lstPresentacionDetalleCompras = new List<ArticuloExistenciaResumenFotografia>();
            foreach (DataRow dr in dtExistenciaDT.Rows)
            {
                ArticuloExistenciaResumenFotografia aerf = new ArticuloExistenciaResumenFotografia();
                // Column positions follow the select list. Both claves must parse as int and the
                // summed importe must parse as decimal under the current culture.
                aerf.IdEmpresaClave = int.Parse(dr[0].ToString());
                aerf.IdEmpresaNombre = dr[1].ToString();
                aerf.IdSucursalClave = int.Parse(dr[2].ToString());
                aerf.IdSucursalNombre = dr[3].ToString();
                aerf.Importe = decimal.Parse(dr[4].ToString());
                lstPresentacionDetalleCompras.Add(aerf);
            }

            lstExistencia = lstPresentacionDetalleCompras;
            return lstExistencia;
        }

    }
}
