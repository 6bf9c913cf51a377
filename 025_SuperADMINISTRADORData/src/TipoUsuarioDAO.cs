/*
 * Data access for TipoUsuario entities with int keys, built entirely on the generic NHibernate
 * base.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class TipoUsuarioDAO : GenericNHibernateDAO<TipoUsuario, int>, ITipoUsuarioDAO
    {
        public TipoUsuarioDAO(string sf) : base(sf) { }
    }
}
