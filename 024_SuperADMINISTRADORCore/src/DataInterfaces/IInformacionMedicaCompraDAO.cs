using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for InformacionMedicaCompra entities keyed by int; only the generic operations.
    /// </summary>
    public interface IInformacionMedicaCompraDAO : IGenericDAO<InformacionMedicaCompra, int>
    {
    }
}
