using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_RegimenFiscal entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_RegimenFiscal : IGenericServices<c_RegimenFiscal, int>
    {
    }
}
