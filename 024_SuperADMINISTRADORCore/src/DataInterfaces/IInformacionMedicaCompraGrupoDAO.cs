using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for InformacionMedicaCompraGrupo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IInformacionMedicaCompraGrupoDAO : IGenericDAO<InformacionMedicaCompraGrupo, int>
    {
    }
}
