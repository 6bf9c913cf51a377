using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CotizadorSNOtrasOpciones entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCotizadorSNOtrasOpciones : IGenericServices<CotizadorSNOtrasOpciones, int>
    {
    }
}
