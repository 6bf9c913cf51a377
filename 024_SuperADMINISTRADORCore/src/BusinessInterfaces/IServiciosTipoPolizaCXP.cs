/*
 * Declares a second service contract over the same TipoPoliza entity keyed by int, with a builder
 * whose signature matches the one in IServiciosTipoPoliza and a list of all types.
 */
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTipoPolizaCXP:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TipoPoliza, int>
    {
        TipoPoliza ObtenerTipoPoliza(int Id, string Clave, string Nombre, int IniciaNumeracion, string fecha_alta, string fecha_baja, string fecha_cambio, string comentarios);
        IList<TipoPoliza> ObtenerTiposPolizas();
    }
}
