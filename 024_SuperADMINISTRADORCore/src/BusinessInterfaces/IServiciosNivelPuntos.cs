/*
 * Declares services over NivelPuntos entities keyed by int, adding one lookup that takes an int
 * and returns an int.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosNivelPuntos : IGenericServices<NivelPuntos, int>
    {
        int ObtenerPuntosPorNivel(int id);
    }
}
