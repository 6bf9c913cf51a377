/*
 * Sorteo entities keyed by int use the inherited GenericNHibernateDAO operations, and the
 * constructor forwards sf to the base.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class SorteoDAO : GenericNHibernateDAO<Sorteo, int>, ISorteoDAO
    {
        public SorteoDAO(string sf)
            : base(sf)
        {
        }
    }
}
