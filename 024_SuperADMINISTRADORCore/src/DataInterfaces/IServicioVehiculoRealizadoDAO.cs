using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ServicioVehiculoRealizado entities keyed by long; only the generic operations.
    /// </summary>
    public interface IServicioVehiculoRealizadoDAO : IGenericDAO<ServicioVehiculoRealizado, long>
    {
    }
}
