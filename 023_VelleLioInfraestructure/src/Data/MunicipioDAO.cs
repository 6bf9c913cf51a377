using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using static VelleLio.Infraestructure.Data.CatalogoXML;

namespace VelleLio.Infraestructure.Data
{
    /// <summary>
    /// The municipalities of a country of the postal-code catalogue, in the file the country names (see CatalogoXML).
    /// </summary>
    public class MunicipioDAO : IMunicipioDAO
    {
        public IList<Municipio> ObtenerMunicipios(Pais entityPais)
        {
            return Nodos(entityPais.MunicipiosNombreArchivo, "Municipios")
                .Select(n => new Municipio { Id = Numero(n, "Id"), Clave = Numero(n, "Clave"), Nombre = Valor(n, "Nombre") }).ToList();
        }

        /// <summary>
        /// The municipality of the state whose range holds the postal code, or null.
        /// </summary>
        public Municipio ObtenerMunicipioPorCP(int codigoPostal, Estado entityEstado)
        {
            // A postal code of no state gives an empty Estado (EstadoDAO.ObtenerEstadoPorCP): it has no municipio either.
            if (entityEstado.Pais == null) return null;
            XmlElement nodo = Nodos(entityEstado.Pais.MunicipiosNombreArchivo, "Municipios")
                .FirstOrDefault(n => Numero(n, "Estado") == entityEstado.Clave && EnRango(n, codigoPostal));
            return nodo == null ? null : new Municipio { Id = Numero(nodo, "Id"), Clave = Numero(nodo, "Clave"), Nombre = Valor(nodo, "Nombre") };
        }
    }
}
