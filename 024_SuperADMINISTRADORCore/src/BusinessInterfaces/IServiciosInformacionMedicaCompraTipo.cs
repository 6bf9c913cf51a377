using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for InformacionMedicaCompraTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosInformacionMedicaCompraTipo : IGenericServices<InformacionMedicaCompraTipo, int>
    {
    }
}
