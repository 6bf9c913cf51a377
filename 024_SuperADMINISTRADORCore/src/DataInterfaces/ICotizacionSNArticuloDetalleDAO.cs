using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CotizacionSNArticuloDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICotizacionSNArticuloDetalleDAO : IGenericDAO<CotizacionSNArticuloDetalle, int>
    {
    }
}
