using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PeriodoRepiteServicioVehiculo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPeriodoRepiteServicioVehiculoDAO : IGenericDAO<PeriodoRepiteServicioVehiculo, int>
    {
    }
}
