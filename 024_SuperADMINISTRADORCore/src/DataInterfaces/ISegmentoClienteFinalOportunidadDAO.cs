using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for SegmentoClienteFinalOportunidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface ISegmentoClienteFinalOportunidadDAO : IGenericDAO<SegmentoClienteFinalOportunidad, int>
    {
    }
}
