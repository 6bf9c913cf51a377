using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoConceptoEntradaSalidaInventario entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoConceptoEntradaSalidaInventarioDAO : IGenericDAO<TipoConceptoEntradaSalidaInventario, int>
    {
    }
}
