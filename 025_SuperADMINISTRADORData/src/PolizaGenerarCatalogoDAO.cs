/*
 * PolizaGenerarCatalogo, keyed by int, gets every data operation from GenericNHibernateDAO; its
 * empty constructor body leaves sf to the base class alone.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Data
{
    public class PolizaGenerarCatalogoDAO : GenericNHibernateDAO<PolizaGenerarCatalogo, int>, IPolizaGenerarCatalogoDAO
    {
        public PolizaGenerarCatalogoDAO(string sf)
            : base(sf)
        {

        }
    }
}
