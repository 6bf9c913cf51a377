using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConciliacionFormatoAscii entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConciliacionFormatoAscii : IGenericServices<ConciliacionFormatoAscii, int>
    {
    }
}
