/*
 * Declares services over PlantillaServicio entities keyed by int, adding one void method that
 * takes a single string.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosPlantillaServicio : IGenericServices<PlantillaServicio, int>
    {
        void ObtenerPlantillaServiciosVehiculosSL(string parametrosSL);
    }
}
