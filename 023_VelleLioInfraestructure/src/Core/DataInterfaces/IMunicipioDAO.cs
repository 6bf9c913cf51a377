using System.Collections.Generic;

namespace VelleLio.Infraestructure.Core.DataInterfaces
{
    /// <summary>
    /// The postal code is an int, so a code such as "01000" arrives as 1000.
    /// </summary>
    public interface IMunicipioDAO
    {
        /// <summary>
        /// Regresa un IList con la lista de los registros de la clave de municipios.
        /// filtrados por el país
        /// </summary>
        /// <returns></returns>
        IList<Municipio> ObtenerMunicipios(Pais entityPais);
        /// <summary>
        /// Busca un municipio de la república mexicana usando como parámetro un código postal
        /// </summary>
        /// <param name="codigoPostal"></param>
        /// <returns>Entidad Municipio</returns>
        Municipio ObtenerMunicipioPorCP(int codigoPostal, Estado entityEstado);
    }
}
