using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CausadeDiferencia entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICausadeDiferenciaDAO : IGenericDAO<CausadeDiferencia, int>
    {
    }
}
