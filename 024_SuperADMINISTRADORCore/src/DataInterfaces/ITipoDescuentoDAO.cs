using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoDescuento entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoDescuentoDAO : IGenericDAO<TipoDescuento, int>
    {
    }
}
