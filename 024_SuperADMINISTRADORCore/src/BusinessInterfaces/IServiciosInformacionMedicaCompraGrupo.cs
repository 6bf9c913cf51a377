using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosInformacionMedicaCompraGrupo : IGenericServices<SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo, int>
    {
    }
}
