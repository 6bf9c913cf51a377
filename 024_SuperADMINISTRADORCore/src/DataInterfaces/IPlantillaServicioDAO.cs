using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PlantillaServicio entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPlantillaServicioDAO : IGenericDAO<PlantillaServicio, int>
    {
    }
}
