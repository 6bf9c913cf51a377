using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ComisionBancaria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IComisionBancariaDAO : IGenericDAO<ComisionBancaria, int>
    {
    }
}
