/*
 * Queries CostoDirectosIndirectosMovimientoDetalle movements and builds report SQL over them.
 * Three lookups read entities through the current session from _sf: an HQL list by empresa,
 * sucursal and cost id, and two Criteria lookups that expect at most one match. The last method
 * never touches the database. It turns a positional parameter list into native SQL text over the
 * tbl tables, choosing a date filter, optional clave filters, a balance condition, grouping and
 * ordering, and either a summary or a per-movement layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class CostoDirectosIndirectosMovimientoDetalleDAO : GenericNHibernateDAO<CostoDirectosIndirectosMovimientoDetalle, int>,  ICostoDirectosIndirectosMovimientoDetalleDAO
    {
        public CostoDirectosIndirectosMovimientoDetalleDAO(string sf) : base(sf) { }

        /// <summary>
        /// Returns the matching movements as a list, or null rather than an empty list when the HQL
        /// query finds none.
        /// </summary>
        public List<CostoDirectosIndirectosMovimientoDetalle> BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursal(int idEmpresa, int idSucursal, int idCostoDI)
        {
            IList result = null;

            string query = string.Empty;
            query = string.Format("select ld from CostoDirectosIndirectosMovimientoDetalle ld where Empresa.Id =  {0} and Sucursal.Id = {1} and CostoDirectoIndirecto.Id = {2}", idEmpresa, idSucursal, idCostoDI);

            result = _sf.GetCurrentSession().CreateQuery(query).List();
            if (result.Count > 0)
                return result.Cast<CostoDirectosIndirectosMovimientoDetalle>().ToList();
            else
                return null;
        }

        /// <summary>
        /// Matches Clave against a one-element long array holding folio, plus the empresa and
        /// sucursal ids. UniqueResult gives null on no match and throws if several rows match.
        /// </summary>
        public CostoDirectosIndirectosMovimientoDetalle BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursal(int idEmpresa, int idSucursal, DateTime fecha, int folio)
        {
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(CostoDirectosIndirectosMovimientoDetalle));
            criteria.Add(Restrictions.In("Clave", new long[] { folio }));            
            criteria.Add(Restrictions.Eq("Empresa.Id", idEmpresa));
            criteria.Add(Restrictions.Eq("Sucursal.Id", idSucursal));

            return (CostoDirectosIndirectosMovimientoDetalle)criteria.UniqueResult();
        }

        /// <summary>
        /// Requires exact equality on Fecha, so any time-of-day part must match too. UniqueResult
        /// returns null when nothing matches and throws on more than one row.
        /// </summary>
        public CostoDirectosIndirectosMovimientoDetalle BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursalFecha(int idEmpresa, int idSucursal, DateTime fecha)
        {
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(CostoDirectosIndirectosMovimientoDetalle));            
            criteria.Add(Restrictions.Eq("Empresa.Id", idEmpresa));
            criteria.Add(Restrictions.Eq("Sucursal.Id", idSucursal));
            criteria.Add(Restrictions.Eq("Fecha", fecha));
            return (CostoDirectosIndirectosMovimientoDetalle)criteria.UniqueResult();
        }

        /// <summary>
        /// Reads parametros by position: 0 and 1 are the start and end dates, and 2 to 9 are
        /// comma-separated clave lists where empty text means no filter. Position 10 is a sort
        /// option that must be a boxed int for the cast below, 12 to 14 are balance flags, 15 is
        /// the report type and 16 is the date mode. Index 11 is not read here.
        /// </summary>
        public string ObtenerQueryParaListaMovimientosCostosIndirectosconParametros(List<object> parametros)
        {
            string fechaInicial = "";
            string fechaFinal = "";

            DateTime fechaInicio = Convert.ToDateTime(parametros[0]);
            fechaInicial = fechaInicio.ToString("yyyyMMdd");

            DateTime fechaFin = Convert.ToDateTime(parametros[1]);
            // The end date is moved one day ahead so that movements during the last selected day,
            // whatever their time, fall inside the range. An end day D is written as D+1 in
            // yyyyMMdd form.
            fechaFinal = fechaFin.AddDays(1).ToString("yyyyMMdd");
	

            bool soloMostrarConPorAplicar = Convert.ToBoolean(parametros[12].ToString());
            bool soloMostrarConSaldo = Convert.ToBoolean(parametros[13].ToString());
            bool mostrarTodo = Convert.ToBoolean(parametros[14].ToString());
            int idTipoReporte = Convert.ToInt32(parametros[15].ToString());
                 
            string valoresAbuscarReporte = string.Empty;
            string queryFiltros = string.Empty; 

            // The three flags are checked in order, and each later true one replaces the earlier
            // clause. mostrarTodo cancels both others, and if the first two are both true the <= 0
            // condition wins. With all three false, no having clause is added.
            if (soloMostrarConPorAplicar)
            {
                valoresAbuscarReporte = " having ((Sum(Importe)-Sum(importeACosto))> 0) ";
            }
            if (soloMostrarConSaldo)
            {
                valoresAbuscarReporte = " having ((Sum(Importe)-Sum(importeACosto))<= 0) ";
            }
            if (mostrarTodo)
            {
                valoresAbuscarReporte = " ";
            }

            // Each non-empty list adds an and-condition that follows the where clause built below,
            // with the text inserted as given. For example, "3,7" in slot 2 gives " and emp.Clave
            // in (3,7) ".
            if (!string.IsNullOrEmpty(parametros[2].ToString()))//pasamos a cadena todos los ids de empresa seleccionados
            {
                queryFiltros = queryFiltros + " and emp.Clave in (" + parametros[2].ToString() + ") ";
            }

            if (!string.IsNullOrEmpty(parametros[3].ToString()))
            {
                queryFiltros = queryFiltros + " and suc.Clave in (" + parametros[3].ToString() + ") ";
            }

            if (!string.IsNullOrEmpty(parametros[4].ToString()))
            {
                queryFiltros = queryFiltros + " and cdi.Clave in (" + parametros[4].ToString() + ") ";
            }


            if (!string.IsNullOrEmpty(parametros[5].ToString()))
            {
                queryFiltros = queryFiltros + " and cimd.Clave in (" + parametros[5].ToString() + ") ";
            }

            if (!string.IsNullOrEmpty(parametros[6].ToString()))
            {
                queryFiltros = queryFiltros + " and pro.Clave in (" + parametros[6].ToString() + ") ";
            }

            if (!string.IsNullOrEmpty(parametros[7].ToString()))
            {
                queryFiltros = queryFiltros + " and ban.Clave in (" + parametros[7].ToString() + ") ";
            }

            if (!string.IsNullOrEmpty(parametros[8].ToString()))
            {
                queryFiltros = queryFiltros + " and tpt.Clave in (" + parametros[8].ToString() + ") ";
            }
            
            if (!string.IsNullOrEmpty(parametros[9].ToString()))
            {
                queryFiltros = queryFiltros + " and upt.Clave in (" + parametros[9].ToString() + ") ";
            }
  
            string ordenador= string.Empty;

            // Only the detail report uses this. Values 1 to 4 pick the last sort key (fecha,
            // movement clave, proveedor or banco) after empresa, sucursal and cost. Any other
            // value leaves the detail query without an order by.
            switch ((int)parametros[10])
            {
                case 1:
                    ordenador = " order by emp.clave, suc.clave, cdi.clave, cimd.Fecha ";
                    break;
                case 2:
                    ordenador = " order by emp.clave, suc.clave, cdi.clave, cimd.Clave ";
                    break;
                case 3:
                    ordenador = " order by emp.clave, suc.clave, cdi.clave, pro.Clave ";
                    break;
                case 4:
                    ordenador = " order by emp.clave, suc.clave, cdi.clave, ban.Clave ";
                    break;
                    
                default:
                    break;
            }

            string filtroFecha = string.Empty;
            // The true branch drops the start bound, and the false branch applies both bounds.
            // Each uses fechaFinal, already one day past the chosen end, and each begins with
            // where so the and-filters can follow.
            bool fechaAntesdeInicio = Convert.ToBoolean(parametros[16].ToString());


			if (fechaAntesdeInicio) { //SI LA FECHA ES ANTE SDE LA FECHA DE INICIO, SE DEBE MANDAR QUE TODOS LOS SALDOS SEAN MENORES A LA SELECCIONADA
				filtroFecha = " where cimd.fecha < '" + fechaFinal + "'  ";
			}
			else {
				filtroFecha = " where cimd.fecha between '" + fechaInicial + "' and '" + fechaFinal + "'  ";
			}

           

            StringBuilder query = new StringBuilder();
            // Report type 1 yields one summed row per empresa, sucursal and cost. Any other value
            // yields one row per movement, carrying its proveedor, banco, tipo and ubicacion data.
            if (idTipoReporte == 1)
            {
                query.Append("  select emp.clave, emp.nombre,suc.clave, suc.nombre,cdi.clave, cdi.nombre, ");
                query.Append("  sum(cimd.importe) Importe,sum( cimd.importeACosto) Aplicado,(sum(cimd.importe)-sum( cimd.importeACosto)) Saldo  ");                
                query.Append("  from tblCostoDirectosIndirectosMovimientoDetalle cimd ");
                query.Append("  inner join tblCostoDirectoIndirecto cdi on cdi.id = cimd.idCostoDirectoIndirecto ");
                query.Append("  inner join tblEmpresas emp on emp.id = cimd.idEmpresa ");
                query.Append("  inner join tblSucursales suc on suc.id = cimd.idSucursal ");
                query.Append("  left join tblProveedores pro on pro.id =  cimd.idProveedor " );
                query.Append("  left join tblBancos ban on ban.id = cimd.idBanco ");
                // In the summary, tipo producto is an inner join, so movements without one are
                // left out. The detail layout uses a left join for it and keeps them.
                query.Append("  inner join tblTipoProductoTerminado tpt on tpt.id = cimd.idTipoProducto ");
                query.Append("  inner join tblUbicacionProductoTerminado upt on upt.id = cimd.idUbicacionProductoTerminado ");
                // The where clause must come before the and-filters, and both must come before
                // group by.
                query.Append(filtroFecha + queryFiltros);                
                query.Append("  group by emp.clave, emp.nombre,suc.clave, suc.nombre,cdi.clave, cdi.nombre ");
                
                // The having clause sits between group by and order by, where SQL requires it. An
                // empty or blank value adds nothing.
                query.Append(valoresAbuscarReporte);
                query.Append("  order by emp.clave, suc.clave, cdi.clave ");
            }
            else
            {
                query.Append("  select emp.clave empClave, emp.nombre  empNombre,suc.clave sucClave, suc.nombre sucNombre,cdi.clave cdiClave, cdi.nombre  cdiNombre,cimd.Clave Numero,pro.clave proClave, pro.nombre  proNombre, ban.clave  banClave, ban.nombre  banNombre, tpt.clave  tptClave, tpt.nombre  tptNombre, upt.clave  uptClave, upt.nombre  uptNombre, cdi.descripcion  cdiDescripcion, cimd.DescripcionGasto, sum(cimd.importe) Importe,sum( cimd.importeACosto) Aplicado,(sum(cimd.importe)-sum( cimd.importeACosto)) Saldo   ,cimd.fecha fechaMovimiento " );
                query.Append("  from tblCostoDirectosIndirectosMovimientoDetalle cimd  ");
                query.Append("  inner join tblCostoDirectoIndirecto cdi on cdi.id = cimd.idCostoDirectoIndirecto   ");
                query.Append("  inner join tblEmpresas emp on emp.id = cimd.idEmpresa   ");
                query.Append("  inner join tblSucursales suc on suc.id = cimd.idSucursal   ");
                query.Append("  left join tblProveedores pro on pro.id =  cimd.idProveedor   ");
                query.Append("  left join tblBancos ban on ban.id = cimd.idBanco   ");
                query.Append("  left join tblTipoProductoTerminado tpt on tpt.id = cimd.idTipoProducto  ");
                query.Append("  inner join tblUbicacionProductoTerminado upt on upt.id = cimd.idUbicacionProductoTerminado  ");
                query.Append(filtroFecha + queryFiltros);                
                query.Append("  group by emp.clave, emp.nombre,suc.clave, suc.nombre,cdi.clave, cdi.nombre,cimd.clave,cimd.fecha ");
                query.Append(",pro.clave, pro.nombre, ban.clave, ban.nombre, tpt.clave, tpt.nombre, upt.clave, upt.nombre, cdi.descripcion,cimd.DescripcionGasto     ");
                
                query.Append(valoresAbuscarReporte);
                // This is empty when the sort option was not 1 to 4.
                query.Append(ordenador);
                
            }



            // Only the SQL text is returned; running it and reading the named columns is left to
            // the caller.
            return query.ToString();



        }

        
       
    }
}
