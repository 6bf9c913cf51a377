using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for LineaComisionEsquemaParcial entities keyed by int; only the generic operations.
    /// </summary>
    public interface ILineaComisionEsquemaParcialDAO : IGenericDAO<LineaComisionEsquemaParcial, int>
    {
    }
}
