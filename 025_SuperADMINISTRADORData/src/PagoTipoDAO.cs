/*
 * Data-access object for PagoTipo entities with int keys; all of its behaviour is inherited from
 * GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class PagoTipoDAO : GenericNHibernateDAO<PagoTipo, int>, IPagoTipoDAO
    {
        public PagoTipoDAO(string sf)
            : base(sf)
        {}
    }
}
