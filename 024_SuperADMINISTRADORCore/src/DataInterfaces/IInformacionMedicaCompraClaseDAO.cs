using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for InformacionMedicaCompraClase entities keyed by int; only the generic operations.
    /// </summary>
    public interface IInformacionMedicaCompraClaseDAO : IGenericDAO<InformacionMedicaCompraClase, int>
    {
    }
}
