/*
 * Gives ImpuestoTipo entities, keyed by int, the inherited GenericNHibernateDAO operations behind
 * IImpuestoTipoDAO.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ImpuestoTipoDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<ImpuestoTipo, int>, IImpuestoTipoDAO
    {
        public ImpuestoTipoDAO(string sf) : base(sf){}
    }
}
