using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ProduccionTurno entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosProduccionTurno : IGenericServices<ProduccionTurno, int>
    {
    }
}
