using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoBeneficioPuntos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoBeneficioPuntos : IGenericServices<TipoBeneficioPuntos, int>
    {
    }
}
