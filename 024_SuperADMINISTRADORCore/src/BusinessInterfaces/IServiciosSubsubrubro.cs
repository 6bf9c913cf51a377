using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Subsubrubro entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosSubsubrubro : IGenericServices<Subsubrubro, int>
    {
    }
}
