using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCajaChica entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCajaChica : IGenericServices<TipoCajaChica, int>
    {
    }
}
