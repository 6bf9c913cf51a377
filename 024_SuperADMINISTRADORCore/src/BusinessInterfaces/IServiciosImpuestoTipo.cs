using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ImpuestoTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosImpuestoTipo : IGenericServices<ImpuestoTipo, int>
    {
    }
}
