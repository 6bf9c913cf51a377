using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for UltimaActualizacionSucursal keyed by int; adds nothing beyond the generic
    /// base.
    /// </summary>
    public class UltimaActualizacionSucursalDAO : GenericNHibernateDAO<UltimaActualizacionSucursal, int>, IUltimaActualizacionSucursalDAO
    {
        public UltimaActualizacionSucursalDAO(string sf) : base(sf) { }
    }
}
