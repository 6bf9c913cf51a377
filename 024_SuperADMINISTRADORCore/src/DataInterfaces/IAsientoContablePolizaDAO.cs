using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AsientoContablePoliza entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAsientoContablePolizaDAO : IGenericDAO<AsientoContablePoliza, int>
    {
    }
}
