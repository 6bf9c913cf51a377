using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCreditoOportunidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCreditoOportunidadDAO : IGenericDAO<TipoCreditoOportunidad, int>
    {
    }
}
