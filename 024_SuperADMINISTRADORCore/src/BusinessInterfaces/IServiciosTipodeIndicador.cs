using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipodeIndicador entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipodeIndicador : IGenericServices<TipodeIndicador, int>
    {
    }
}
