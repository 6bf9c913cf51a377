/*
 * Extends the long-keyed MovimientoPagoCXP DAO with two bulk HQL deletes that run on the current
 * session.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class MovimientoPagoCXPDAO : GenericNHibernateDAO<MovimientoPagoCXP, long>, IMovimientoPagoCXPDAO
    {
        public MovimientoPagoCXPDAO(string sf)
            : base(sf)
        {

        }

        
        /// <summary>
        /// Removes the MovimientoCXPDetalle with this Id; a bulk delete goes straight to the
        /// database and bypasses entities already loaded in the session.
        /// </summary>
        public void EliminarMovimientoCXPRelacionado(long idMovCXPDetalle)
        {
            _sf.GetCurrentSession().CreateQuery("Delete MovimientoCXPDetalle where Id = :idMovCXPDetalle").SetInt64("idMovCXPDetalle", idMovCXPDetalle).ExecuteUpdate();
        }



        /// <summary>
        /// Removes every MovimientoTesoreriaDetalle whose MovPagoCXP matches, leaving the payment
        /// row itself in place.
        /// </summary>
        public void EliminarMovimientoTesoreriaRelacionado(long idMovPago)
        {
            _sf.GetCurrentSession().CreateQuery("Delete MovimientoTesoreriaDetalle where MovPagoCXP.Id = :idMovPago").SetInt64("idMovPago", idMovPago).ExecuteUpdate();
        }
    }
}
