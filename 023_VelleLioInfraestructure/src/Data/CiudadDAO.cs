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
    /// The cities of a country of the postal-code catalogue, in the file the country names (see CatalogoXML).
    /// </summary>
    public class CiudadDAO : ICiudadDAO
    {
        public IList<Ciudad> ObtenerCiudades(Pais entityPais)
        {
            return Nodos(entityPais.CiudadesNombreArchivo, "Ciudades")
                .Select(n => new Ciudad { Id = Numero(n, "Id"), Clave = Numero(n, "Clave"), Nombre = Valor(n, "Nombre") }).ToList();
        }

        /// <summary>
        /// The city of the state whose range holds the postal code, or null.
        /// </summary>
        public Ciudad ObtenerCiudadPorCP(int codigoPostal, Estado entityEstado)
        {
            // A postal code of no state gives an empty Estado (EstadoDAO.ObtenerEstadoPorCP): it has no ciudad either.
            if (entityEstado.Pais == null) return null;
            XmlElement nodo = Nodos(entityEstado.Pais.CiudadesNombreArchivo, "Ciudades")
                .FirstOrDefault(n => Numero(n, "Estado") == entityEstado.Clave && EnRango(n, codigoPostal));
            return nodo == null ? null : new Ciudad { Id = Numero(nodo, "Id"), Clave = Numero(nodo, "Clave"), Nombre = Valor(nodo, "Nombre") };
        }
    }
}
