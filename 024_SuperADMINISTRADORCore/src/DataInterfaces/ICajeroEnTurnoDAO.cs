using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CajeroEnTurno entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICajeroEnTurnoDAO : IGenericDAO<CajeroEnTurno, int>
    {
    }
}
