using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoReposicionXml entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoReposicionXml : IGenericServices<TipoReposicionXml, int>
    {
    }
}
