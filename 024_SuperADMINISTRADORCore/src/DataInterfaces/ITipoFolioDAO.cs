using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoFolio entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoFolioDAO : IGenericDAO<TipoFolio, int>
    {
    }
}
