using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RegimenFiscal entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRegimenFiscal : IGenericServices<RegimenFiscal, int>
    {
    }
}
