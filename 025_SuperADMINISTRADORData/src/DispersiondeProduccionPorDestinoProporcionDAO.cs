/*
 * DAO for DispersiondeProduccionPorDestinoProporcion keyed by int; every operation is inherited
 * from GenericNHibernateDAO, and the constructor only forwards its string argument to that base.
 */
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class DispersiondeProduccionPorDestinoProporcionDAO : GenericNHibernateDAO<DispersiondeProduccionPorDestinoProporcion, int>, IDispersiondeProduccionPorDestinoProporcionDAO
    {
        public DispersiondeProduccionPorDestinoProporcionDAO(string sf) : base(sf) { }
    }
}
