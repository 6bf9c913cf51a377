using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoSocDistrDiv entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoSocDistrDiv : IGenericServices<TipoSocDistrDiv, int>
    {
    }
}
