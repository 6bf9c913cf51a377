using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.TiempoRecordatorio entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTiempoRecordatorio : IGenericServices<SuperADMINISTRADOR.Core.TiempoRecordatorio, int>
    {
    }
}
