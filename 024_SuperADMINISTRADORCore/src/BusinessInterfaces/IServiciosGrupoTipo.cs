using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for GrupoTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosGrupoTipo : IGenericServices<GrupoTipo, int>
    {
    }
}
