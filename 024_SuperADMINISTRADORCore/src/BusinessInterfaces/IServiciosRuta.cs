using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.Ruta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRuta : IGenericServices<SuperADMINISTRADOR.Core.Ruta, int>
    {
    }
}
