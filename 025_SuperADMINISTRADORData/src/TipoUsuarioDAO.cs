using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

using VelleLio.Base.Traslators.Extensions.DataBase;

namespace SuperADMINISTRADOR.Data
{
    public class TipoUsuarioDAO : GenericNHibernateDAO<TipoUsuario, int>, ITipoUsuarioDAO
    {
        public TipoUsuarioDAO(string sf) : base(sf) { }
    }
}
