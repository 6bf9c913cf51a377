using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for LineaComisionTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ILineaComisionTipoDAO : IGenericDAO<LineaComisionTipo, int>
    {
    }
}
