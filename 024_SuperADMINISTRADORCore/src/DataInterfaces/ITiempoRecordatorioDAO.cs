using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TiempoRecordatorio entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITiempoRecordatorioDAO : IGenericDAO<TiempoRecordatorio, int>
    {
    }
}
