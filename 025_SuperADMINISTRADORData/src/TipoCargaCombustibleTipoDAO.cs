/*
 * Data-access object for TipoCargaCombustibleTipo entities with int keys; every operation beyond
 * the constructor is inherited from the GenericNHibernateDAO base class.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoCargaCombustibleTipoDAO : GenericNHibernateDAO<TipoCargaCombustibleTipo, int>, ITipoCargaCombustibleTipoDAO
    {
        public TipoCargaCombustibleTipoDAO(string sf)
            : base(sf)
        {
        }
    }
}
