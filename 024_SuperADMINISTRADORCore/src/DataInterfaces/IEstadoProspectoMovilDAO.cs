using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EstadoProspectoMovil entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEstadoProspectoMovilDAO : IGenericDAO<EstadoProspectoMovil, int>
    {
    }
}
