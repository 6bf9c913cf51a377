using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for InformacionMedicaCompraCategoria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosInformacionMedicaCompraCategoria : IGenericServices<InformacionMedicaCompraCategoria, int>
    {
    }
}
