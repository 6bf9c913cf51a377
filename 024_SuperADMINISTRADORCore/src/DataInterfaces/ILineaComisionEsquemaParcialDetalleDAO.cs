using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for LineaComisionEsquemaParcialDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface ILineaComisionEsquemaParcialDetalleDAO : IGenericDAO<LineaComisionEsquemaParcialDetalle, int>
    {
    }
}
