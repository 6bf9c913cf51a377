using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CajeroEnTurno entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCajeroEnTurno : IGenericServices<CajeroEnTurno, int>
    {
    }
}
