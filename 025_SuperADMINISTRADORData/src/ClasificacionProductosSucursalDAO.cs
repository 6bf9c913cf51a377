/*
 * Data access for ClasificacionProductosSucursal records with int keys; every operation is
 * inherited from GenericNHibernateDAO, which receives the constructor string unchanged.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class ClasificacionProductosSucursalDAO : GenericNHibernateDAO<ClasificacionProductosSucursal, int>, IClasificacionProductosSucursalDAO
    {
        #region constructor
        public ClasificacionProductosSucursalDAO(string sf) : base(sf) { }
        #endregion
    }
}
