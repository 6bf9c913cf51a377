/*
 * TokenDescuento access keyed by int is wholly inherited from GenericNHibernateDAO; the
 * constructor forwards sf and keeps no state.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TokenDescuentoDAO : GenericNHibernateDAO<TokenDescuento, int>, ITokenDescuentoDAO
    {
        public TokenDescuentoDAO(string sf)
            : base(sf)
        {
        }
    }
}
