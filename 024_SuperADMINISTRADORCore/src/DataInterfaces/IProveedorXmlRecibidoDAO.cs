using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ProveedorXmlRecibido entities keyed by int; only the generic operations.
    /// </summary>
    public interface IProveedorXmlRecibidoDAO : IGenericDAO<ProveedorXmlRecibido, int>
    {
    }
}
