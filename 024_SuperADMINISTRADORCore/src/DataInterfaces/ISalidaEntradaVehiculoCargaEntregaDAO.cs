using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for SalidaEntradaVehiculoCargaEntrega entities keyed by long; only the generic operations.
    /// </summary>
    public interface ISalidaEntradaVehiculoCargaEntregaDAO : IGenericDAO<SalidaEntradaVehiculoCargaEntrega, long>
    {
    }
}
