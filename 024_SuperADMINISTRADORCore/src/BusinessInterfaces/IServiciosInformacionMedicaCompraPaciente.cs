using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for InformacionMedicaCompraPaciente entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosInformacionMedicaCompraPaciente : IGenericServices<InformacionMedicaCompraPaciente, Int32>
    {
    }
}
