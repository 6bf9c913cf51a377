/*
 * Data access for ClaseIngresoEgreso entities with int keys; every operation comes from
 * GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    public class ClaseIngresoEgresoDAO : GenericNHibernateDAO<ClaseIngresoEgreso, int>, IClaseIngresoEgresoDAO
    {
        public ClaseIngresoEgresoDAO(string sf)
            : base(sf)
        {
        }
    }
}
