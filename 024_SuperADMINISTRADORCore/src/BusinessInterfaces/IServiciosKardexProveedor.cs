using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Core.KardexProveedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosKardexProveedor : IGenericServices<Core.KardexProveedor, int>
    {
    }
}
