/*
 * Declares services over PeticionCotizacion entities keyed by int. EnviarCorreo takes all
 * recipients as one string, and esCorreccion defaults to false.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosPeticionCotizacion : IGenericServices<PeticionCotizacion, int>
    {
        void ActualizarPeticionCotizacion(int id, bool desactivar);

        void EnviarCorreo(PeticionCotizacion peticion,Tarea tarea, string correos, bool esCorreccion = false);
    }
}
