using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for InformacionMedicaCompraCategoria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IInformacionMedicaCompraCategoriaDAO : IGenericDAO<InformacionMedicaCompraCategoria, int>
    {
    }
}
