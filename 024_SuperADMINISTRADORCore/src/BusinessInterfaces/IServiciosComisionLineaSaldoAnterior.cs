using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ComisionLineaSaldoAnterior entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosComisionLineaSaldoAnterior : IGenericServices<ComisionLineaSaldoAnterior, int>
    {
    }
}
