using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for InformacionMedicaCompraEspecialidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IInformacionMedicaCompraEspecialidadDAO : IGenericDAO<InformacionMedicaCompraEspecialidad, int>
    {
    }
}
