using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoDividendo entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosTipoDividendo : IGenericServices<TipoDividendo, System.Int32>
    {
    }
}
