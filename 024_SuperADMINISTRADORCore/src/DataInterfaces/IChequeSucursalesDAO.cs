using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ChequeSucursales entities keyed by int; only the generic operations.
    /// </summary>
    public interface IChequeSucursalesDAO : IGenericDAO<ChequeSucursales, int>
    {
    }
}
