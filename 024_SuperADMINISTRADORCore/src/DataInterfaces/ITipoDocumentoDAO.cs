using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoDocumento entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoDocumentoDAO : IGenericDAO<TipoDocumento, int>
    {
    }
}
