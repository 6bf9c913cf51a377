using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ArticuloImpuestoAplicable entities keyed by int; only the generic operations.
    /// </summary>
    public interface IArticuloImpuestoAplicableDAO : IGenericDAO<ArticuloImpuestoAplicable, int>
    {
    }
}
