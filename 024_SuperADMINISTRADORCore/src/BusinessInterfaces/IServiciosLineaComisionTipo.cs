using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for LineaComisionTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosLineaComisionTipo : IGenericServices<LineaComisionTipo, int>
    {
    }
}
