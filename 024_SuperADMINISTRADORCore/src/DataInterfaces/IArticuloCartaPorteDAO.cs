using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ArticuloCartaPorte entities keyed by int; only the generic operations.
    /// </summary>
    public interface IArticuloCartaPorteDAO : IGenericDAO<ArticuloCartaPorte, int>
    {
    }
}
