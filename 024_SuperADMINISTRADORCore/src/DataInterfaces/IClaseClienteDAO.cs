using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClaseCliente entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaseClienteDAO : IGenericDAO<ClaseCliente, int>
    {
    }
}
