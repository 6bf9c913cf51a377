using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCuentaTesoreria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCuentaTesoreria : IGenericServices<TipoCuentaTesoreria, int>
    {
    }
}
