using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for InformacionMedicaCompraEspecialidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosInformacionMedicaCompraEspecialidad : IGenericServices<InformacionMedicaCompraEspecialidad, int>
    {
    }
}
