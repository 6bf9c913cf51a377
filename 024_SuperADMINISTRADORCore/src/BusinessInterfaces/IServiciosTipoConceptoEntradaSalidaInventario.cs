using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoConceptoEntradaSalidaInventario entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoConceptoEntradaSalidaInventario : IGenericServices<TipoConceptoEntradaSalidaInventario, int>
    {
    }
}
