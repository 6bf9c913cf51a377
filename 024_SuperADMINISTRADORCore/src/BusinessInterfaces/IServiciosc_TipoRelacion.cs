using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.c_TipoRelacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_TipoRelacion : IGenericServices<SuperADMINISTRADOR.Core.c_TipoRelacion, int>
    {
    }
}
