/*
 * Gives MovimientoPago entities, keyed by long, the generic NHibernate operations, two bulk HQL
 * deletes of related CXC and treasury detail rows, and a paged HQL search.
 */
namespace SuperADMINISTRADOR.Data
{
    using VelleLio.Infraestructure.Data;
    using NHibernate;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using System.Collections;

    public class MovimientoPagoDAO : GenericNHibernateDAO<MovimientoPago, long>, IMovimientoPagoDAO
    {
        public MovimientoPagoDAO(string sf) : base(sf)
        {
        }

        public void EliminarMovimientoCXCRelacionado(long idMovCXCDetalle)
        {
            base._sf.GetCurrentSession().CreateQuery("Delete MovimientoCXCDetalle where Id = " + idMovCXCDetalle).ExecuteUpdate();
        }

        public void EliminarMovimientoTesoreriaRelacionado(long idMovPago)
        {
            base._sf.GetCurrentSession().CreateQuery("Delete MovimientoTesoreriaDetalle where MovPago.Id = " + idMovPago).ExecuteUpdate();
        }

        /// <summary>
        /// Runs caller-built HQL and returns one page: start is the zero-based first row and limit
        /// the row count, so start 40 and limit 20 return rows 41 to 60.
        /// </summary>
        public IList BusquedaPagos(string hql, int start, int limit)
        {
            return base._sf.GetCurrentSession().CreateQuery(hql).SetFirstResult(start).SetMaxResults(limit).List();
        }
    }
}
