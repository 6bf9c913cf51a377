/*
 * Data-access class for TokenDescuentoPrecio entities with int keys. Its only member passes the
 * string constructor argument to the generic base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class TokenDescuentoPrecioDAO : GenericNHibernateDAO<TokenDescuentoPrecio, int>,  ITokenDescuentoPrecioDAO
    {
        public TokenDescuentoPrecioDAO(string sf) : base(sf) { }
    }
}
