using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EstadoSoporteTecnico entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEstadoSoporteTecnicoDAO : IGenericDAO<EstadoSoporteTecnico, int>
    {
    }
}
