using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EstadoCorteCajaGeneral entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEstadoCorteCajaGeneral : IGenericServices<EstadoCorteCajaGeneral, int>
    {
    }
}
