using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ChequeDevueltoHistorial entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosChequeDevueltoHistorial : IGenericServices<ChequeDevueltoHistorial, int>
    {
    }
}
