using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RutaEntregaRemision entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRutaEntregaRemisionDAO : IGenericDAO<RutaEntregaRemision, int>
    {
    }
}
