using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ProveedorXmlRecibido entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosProveedorXmlRecibido : IGenericServices<ProveedorXmlRecibido, int>
    {
    }
}
