using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AutorizacionNotaCredito entities keyed by long; only the generic operations.
    /// </summary>
    public interface IAutorizacionNotaCreditoDAO : IGenericDAO<AutorizacionNotaCredito, long>
    {
    }
}
