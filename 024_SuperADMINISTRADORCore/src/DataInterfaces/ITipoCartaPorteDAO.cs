using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCartaPorte entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCartaPorteDAO : IGenericDAO<TipoCartaPorte, int>
    {
    }
}
