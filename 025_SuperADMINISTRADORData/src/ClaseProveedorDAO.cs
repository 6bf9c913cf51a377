/*
 * Data access for ClaseProveedor entities with int keys; every operation comes from
 * GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    public class ClaseProveedorDAO : GenericNHibernateDAO<ClaseProveedor, int>, IClaseProveedorDAO
    {
        public ClaseProveedorDAO(string sf)
            : base(sf)
        {
        }
    }
}
