using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CotizacionSNDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICotizacionSNDetalleDAO : IGenericDAO<CotizacionSNDetalle, int>
    {
    }
}
