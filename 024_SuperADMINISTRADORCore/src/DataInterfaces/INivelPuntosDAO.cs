using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for NivelPuntos entities keyed by int; only the generic operations.
    /// </summary>
    public interface INivelPuntosDAO : IGenericDAO<NivelPuntos, int>
    {
    }
}
