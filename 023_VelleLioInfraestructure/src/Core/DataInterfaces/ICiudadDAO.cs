using System.Collections.Generic;

namespace VelleLio.Infraestructure.Core.DataInterfaces
{
    /// <summary>
    /// The postal code is an int, so leading zeros are lost: "01000" arrives as 1000.
    /// </summary>
    public interface ICiudadDAO
    {
        /// <summary>
        /// Regresa un IList con la lista de los registros de las ciudades según el país especificado.
        /// </summary>
        /// <returns></returns>
        IList<Ciudad> ObtenerCiudades(Pais entityPais);
        /// <summary>
        /// Busca una ciudad usando un código postal como parámetro
        /// </summary>
        /// <param name="codigoPostal"></param>
        /// <returns>Entidad ciudad</returns>
        Ciudad ObtenerCiudadPorCP(int codigoPostal, Estado entityEstado);
    }
}
