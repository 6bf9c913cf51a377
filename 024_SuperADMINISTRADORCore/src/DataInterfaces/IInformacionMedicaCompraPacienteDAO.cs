using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for InformacionMedicaCompraPaciente entities keyed by int; only the generic operations.
    /// </summary>
    public interface IInformacionMedicaCompraPacienteDAO : IGenericDAO<InformacionMedicaCompraPaciente, int>
    {
    }
}
