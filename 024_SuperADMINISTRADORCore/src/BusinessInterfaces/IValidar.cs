using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Proporciona propiedades y métodos que permiten validar una entidad.
    /// </summary>
    public interface IValidar
    {
        /// <summary>
        /// Determina si el conjunto de propiedades de la entidad 
        /// contiene los valores correctos.
        /// </summary>
        bool EsValido { get; }

        /// <summary>
        /// Devuelve un mensaje asociado a cada propiedad de la entidad
        /// cuyo valor sea incorrecto.
        /// </summary>
        /// <returns>
        /// Mensajes que describen las validaciones no satisfechas
        /// mediante las propiedades de la entidad.
        /// </returns>
        IList<string> ValidarEntidad();
    }
}
