using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.TipoEntregaProveedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoEntregaProveedor : IGenericServices<SuperADMINISTRADOR.Core.TipoEntregaProveedor, int>
    {
    }
}
