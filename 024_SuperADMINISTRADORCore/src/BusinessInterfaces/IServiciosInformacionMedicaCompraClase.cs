using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for InformacionMedicaCompraClase entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosInformacionMedicaCompraClase : IGenericServices<InformacionMedicaCompraClase, int>
    {
    }
}
