using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for AgenciaAduanera entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosAgenciaAduanera : IGenericServices<AgenciaAduanera, int>
    {
    }
}
