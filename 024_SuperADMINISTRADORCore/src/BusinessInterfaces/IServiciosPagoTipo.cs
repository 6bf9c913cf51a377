using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for PagoTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosPagoTipo : IGenericServices<PagoTipo, int>
    {
    }
}
