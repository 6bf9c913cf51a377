using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCheque entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCheque : IGenericServices<TipoCheque, int>
    {
    }
}
