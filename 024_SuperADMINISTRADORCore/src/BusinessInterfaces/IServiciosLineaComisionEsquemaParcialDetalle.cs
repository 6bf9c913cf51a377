using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for LineaComisionEsquemaParcialDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosLineaComisionEsquemaParcialDetalle : IGenericServices<LineaComisionEsquemaParcialDetalle, int>
    {
    }
}
