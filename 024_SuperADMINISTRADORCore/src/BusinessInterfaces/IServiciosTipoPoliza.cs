/*
 * Declares services for TipoPoliza keyed by int, adding a builder from fields and lookups by
 * string key or by int id. IniciaNumeracion is read through its own method.
 */
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTipoPoliza:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TipoPoliza, int>
    {
        int ObtenerIniciaNumeracion(int idTipoPoliza);
        TipoPoliza ObtenerTipoPoliza(int Id, string Clave, string Nombre, int IniciaNumeracion, string fecha_alta, string fecha_baja, string fecha_cambio, string comentarios);
        /// <summary>
        /// Takes the string key, while the next method takes the int id.
        /// </summary>
        TipoPoliza BuscarPorClave(string clave);
        TipoPoliza BuscarPorId(int idTipoPoliza);
    }
}
