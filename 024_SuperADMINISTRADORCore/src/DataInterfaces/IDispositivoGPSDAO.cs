using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for DispositivoGPS entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDispositivoGPSDAO : IGenericDAO<DispositivoGPS, int>
    {
    }
}
