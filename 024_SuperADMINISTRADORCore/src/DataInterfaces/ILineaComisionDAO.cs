using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for LineaComision entities keyed by int; only the generic operations.
    /// </summary>
    public interface ILineaComisionDAO : IGenericDAO<LineaComision, int>
    {
    }
}
