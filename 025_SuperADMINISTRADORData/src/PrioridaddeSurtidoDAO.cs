/*
 * Gives PrioridaddeSurtido entities generic data access by inheriting GenericNHibernateDAO keyed
 * by int, with no queries of its own.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class PrioridaddeSurtidoDAO : GenericNHibernateDAO<PrioridaddeSurtido, int>, IPrioridaddeSurtidoDAO
    {
        public PrioridaddeSurtidoDAO(string sf)
            : base(sf)
        {

        }
        
    }
}
