using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for InformacionMedicaCompraTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IInformacionMedicaCompraTipoDAO : IGenericDAO<InformacionMedicaCompraTipo, int>
    {
    }
}
