/*
 * Data access for DespuesPorDetalle entities with int keys, inheriting every operation from the
 * generic NHibernate base; the constructor only forwards sf.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class DespuesPorDetalleDAO : GenericNHibernateDAO<DespuesPorDetalle, int>, IDespuesPorDetalleDAO
    {
        public DespuesPorDetalleDAO(string sf) : base(sf)
        {
        }
    }
}
