/*
 * Gives ProveedorDiotOperacion records with int keys the generic NHibernate data access and adds
 * no members.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class ProveedorDiotOperacionDAO : GenericNHibernateDAO<ProveedorDiotOperacion, int>, IProveedorDiotOperacionDAO
    {
        public ProveedorDiotOperacionDAO(string sf)
            : base(sf) { }
    }
}
