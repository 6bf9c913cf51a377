/*
 * Data-access class for Comision entities keyed by int that can also bulk-delete the child rows of
 * one commission.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class ComisionDAO : GenericNHibernateDAO<Comision, int>,  IComisionDAO
    {
        public ComisionDAO(string sf) : base(sf) { }

        /// <summary>
        /// Deletes ComisionDetalle rows, then ComisionRegla rows, whose Comision.Id matches, within
        /// the current session. The Comision row itself is kept.
        /// </summary>
        public void EliminarDetalles(int idComision)
        {
            _sf.GetCurrentSession().CreateQuery("delete ComisionDetalle d where  d.Comision.Id = " + idComision).ExecuteUpdate();
            _sf.GetCurrentSession().CreateQuery("delete ComisionRegla d where  d.Comision.Id = " + idComision).ExecuteUpdate();
        }
    }
}
