using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoReposicionXml entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoReposicionXmlDAO : IGenericDAO<TipoReposicionXml, int>
    {
    }
}
