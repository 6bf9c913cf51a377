using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for PolizaConceptoEspecial entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosPolizaConceptoEspecial : IGenericServices<PolizaConceptoEspecial, int>
    {
    }
}
