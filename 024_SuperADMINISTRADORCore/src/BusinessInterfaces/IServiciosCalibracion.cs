using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Calibracion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCalibracion : IGenericServices<Calibracion, int>
    {
    }
}
