/*
 * Provides ConstanciaTipoPagoRetenido data access by inheriting GenericNHibernateDAO with int
 * keys. The constructor forwards sf and does nothing else.
 */
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ConstanciaTipoPagoRetenidoDAO: GenericNHibernateDAO<ConstanciaTipoPagoRetenido, int>, IConstanciaTipoPagoRetenidoDAO
    {
        public ConstanciaTipoPagoRetenidoDAO(string sf)
            : base(sf)
        {
        }
    }
}
