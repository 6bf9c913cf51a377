/*
 * Provides RutaEntregaRemision data access by extending GenericNHibernateDAO with int keys. The
 * constructor forwards sf and adds nothing.
 */
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class RutaEntregaRemisionDAO : GenericNHibernateDAO<RutaEntregaRemision, int>, IRutaEntregaRemisionDAO
    {
        public RutaEntregaRemisionDAO(string sf)
            : base(sf)
        {
        }
    }
}
