using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConstanciaTipoPagoRetenido entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConstanciaTipoPagoRetenido : IGenericServices<ConstanciaTipoPagoRetenido, int>
    {
    }
}
