/*
 * Gives TipoVale, keyed by int, the inherited GenericNHibernateDAO operations; sf goes unchanged
 * to the base constructor.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoValeDAO : GenericNHibernateDAO<TipoVale, int>, ITipoValeDAO
    {
        public TipoValeDAO(string sf)
            : base(sf)
        {
        }
    }
}
