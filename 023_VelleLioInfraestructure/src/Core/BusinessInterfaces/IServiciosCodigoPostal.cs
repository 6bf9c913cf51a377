/*
 * Declares a country, state, municipality and city lookup contract. Countries are handled by id,
 * name or list, states by country id, and municipalities and cities by a Pais or Estado entity.
 * State, municipality and city lookups use an int postal code.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace VelleLio.Infraestructure.Core.BusinessInterfaces
{
    public interface IServiciosCodigoPostal
    {
        IList<Pais> ObtenerPaises();

        Pais ObtenerPaisPorId(int id);

        void EliminarPais(int idPais);

        Pais ObtenerPaisPorNombre(string nombrePais);

        void GuardarActualizarPaisesSL(IList<Pais> paises);

        /// <summary>
        /// The SL variants take typed lists. GuardarActualizarEstados and GuardarActualizarPaises
        /// take an untyped Array, so element types are not checked by the signature.
        /// </summary>
        void GuardarActualizarEstadosSL(IList<EstadoPais> estados, int pais);

        void GuardarActualizarEstados(Array paises, int pais);

        void EliminarEstado(int idEstado, int idPais);

        IList<EstadoPais> ObtenerEstados(int pais);

        /// <summary>
        /// Takes the country as a Pais entity, while ObtenerEstadoPorNombre takes an int country
        /// id.
        /// </summary>
        Estado ObtenerEstadoPorCP(int codigoPostal, Pais entityPais);

        /// <summary>
        /// Guarda todos los paises o los actualiza si ya existe
        /// </summary>
        /// <param name="paises"></param>
        void GuardarActualizarPaises(Array paises);

        Estado ObtenerEstadoPorNombre(string nombreEstado, int idPais);

		IList<Municipio> ObtenerMunicipios(Pais entityPais);

		Municipio ObtenerMunicipioPorCP(int codigoPostal, Estado entityEstado);

        IList<Ciudad> ObtenerCiudades(Pais entityPais);

        Ciudad ObtenerCiudadPorCP(int codigoPostal, Estado entityEstado);
    }
}
