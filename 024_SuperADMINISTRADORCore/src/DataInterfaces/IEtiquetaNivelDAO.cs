using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EtiquetaNivel entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEtiquetaNivelDAO : IGenericDAO<EtiquetaNivel, int>
    {
    }
}
