using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ReferenciaEfectivo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosReferenciaEfectivo : IGenericServices<ReferenciaEfectivo, int>
    {
    }
}
