/*
 * DAO for EspecialProveedor keyed by int; it relies entirely on GenericNHibernateDAO, with a
 * constructor forwarding its string.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class EspecialProveedorDAO : GenericNHibernateDAO<EspecialProveedor, int>, IEspecialProveedorDAO
    {
        public EspecialProveedorDAO(string sf) : base(sf) { }
    }
}
