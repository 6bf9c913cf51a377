using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConstanciaTipoImpuesto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConstanciaTipoImpuesto : IGenericServices<ConstanciaTipoImpuesto, int>
    {
    }
}
