using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for LineaComisionEsquemaParcial entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosLineaComisionEsquemaParcial : IGenericServices<LineaComisionEsquemaParcial, int>
    {
    }
}
