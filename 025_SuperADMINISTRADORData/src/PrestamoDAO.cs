/*
 * Gives NHibernate data access for Prestamo entities keyed by int, adding nothing to the inherited
 * operations.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class PrestamoDAO : GenericNHibernateDAO<Prestamo, int>, IPrestamoDAO
    {
        public PrestamoDAO(string sf) : base(sf) { }
    }
}
