using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CorreccionPoliza entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICorreccionPolizaDAO : IGenericDAO<CorreccionPoliza, int>
    {
    }
}
