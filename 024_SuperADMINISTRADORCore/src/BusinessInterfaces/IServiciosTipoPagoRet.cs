using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoPagoRet entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoPagoRet : IGenericServices<TipoPagoRet, int>
    {
    }
}
