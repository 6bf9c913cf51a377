using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa el contrato del servicio de la entidad Contacto
    /// </summary>
    public interface IServiciosContacto : IGenericServices<Contacto, int>
    {
        /// <summary>
        /// Merges the untyped contacts array into listaActual, which belongs to the caller.
        /// </summary>
        void ObtenerContactosPorArray(System.Array contactos, IList<Contacto> listaActual);
    }    
}
