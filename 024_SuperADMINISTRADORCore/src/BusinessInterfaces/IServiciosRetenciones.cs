using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Retenciones entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosRetenciones : IGenericServices<Retenciones, System.Int32>
    {
    }
}
