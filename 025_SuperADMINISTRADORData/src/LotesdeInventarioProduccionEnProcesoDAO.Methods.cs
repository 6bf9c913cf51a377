/*
 * Data access for LotesdeInventarioProduccionEnProceso entities with int keys; all behaviour comes
 * from the generic NHibernate base, and the constructor only forwards sf to it.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class LotesdeInventarioProduccionEnProcesoDAO : GenericNHibernateDAO<LotesdeInventarioProduccionEnProceso, int>, ILotesdeInventarioProduccionEnProcesoDAO
    {
        public LotesdeInventarioProduccionEnProcesoDAO(string sf) : base(sf)
        {
        }
    }
}
