using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Esquema entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEsquema : IGenericServices<Esquema, int>
    {
    }
}
