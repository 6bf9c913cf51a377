using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClasificacionVentaTipos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosClasificacionVentaTipos : IGenericServices<ClasificacionVentaTipos, int>
    {
    }
}
