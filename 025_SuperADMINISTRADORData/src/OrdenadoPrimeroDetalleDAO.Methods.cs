/*
 * Data access for OrdenadoPrimeroDetalle entities with int keys; all behaviour comes from the
 * generic NHibernate base, and the constructor only forwards sf.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class OrdenadoPrimeroDetalleDAO : GenericNHibernateDAO<OrdenadoPrimeroDetalle, int>, IOrdenadoPrimeroDetalleDAO
    {
        public OrdenadoPrimeroDetalleDAO(string sf) : base(sf)
        {
        }
    }
}
