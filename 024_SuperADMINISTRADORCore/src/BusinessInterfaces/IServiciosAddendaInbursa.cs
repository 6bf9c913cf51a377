using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for AddendaInbursa entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosAddendaInbursa : IGenericServices<AddendaInbursa, int>
    {
    }
}
