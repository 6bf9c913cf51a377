using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoConceptoIngresoEgresoTesoreria entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoConceptoIngresoEgresoTesoreriaDAO : IGenericDAO<TipoConceptoIngresoEgresoTesoreria, int>
    {
    }
}
