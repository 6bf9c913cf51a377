using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Core.CotizadorOtrasOpciones entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCotizadorOtrasOpciones : IGenericServices<Core.CotizadorOtrasOpciones, int>
    {
    }
}
