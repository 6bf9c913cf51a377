using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ComprobanteTipoCompra entities keyed by int; only the generic operations.
    /// </summary>
    public interface IComprobanteTipoCompraDAO : IGenericDAO<ComprobanteTipoCompra, int>
    {
    }
}
