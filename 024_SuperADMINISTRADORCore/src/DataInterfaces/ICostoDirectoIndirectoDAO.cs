using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CostoDirectoIndirecto entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICostoDirectoIndirectoDAO : IGenericDAO<CostoDirectoIndirecto, int>
    {
    }
}
