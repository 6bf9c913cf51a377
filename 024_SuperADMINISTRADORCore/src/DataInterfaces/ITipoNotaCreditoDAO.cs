using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoNotaCredito entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoNotaCreditoDAO : IGenericDAO<TipoNotaCredito, int>
    {
    }
}
