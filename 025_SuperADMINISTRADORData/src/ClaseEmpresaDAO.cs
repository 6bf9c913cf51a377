/*
 * DAO for ClaseEmpresa keyed by int; it adds nothing to GenericNHibernateDAO except a constructor
 * forwarding its string.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ClaseEmpresaDAO : GenericNHibernateDAO<ClaseEmpresa, int>, IClaseEmpresaDAO
    {
        public ClaseEmpresaDAO(string sf) : base(sf) { }
    }
}
