/*
 * TipoCombustible records keyed by int are handled solely through GenericNHibernateDAO, and the
 * constructor just forwards sf to the base.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoCombustibleDAO : GenericNHibernateDAO<TipoCombustible, int>, ITipoCombustibleDAO
    {
        public TipoCombustibleDAO(string sf)
            : base(sf)
        {
        }
    }
}
