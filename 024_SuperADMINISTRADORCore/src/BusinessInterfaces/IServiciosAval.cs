/*
 * Declares the contract for Aval services keyed by int. It adds a builder from flat identity and
 * address fields, a lookup by clave, and two members that apply Array data to an existing list.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosAval : IGenericServices<Aval, int>
    {              
        Aval ObtenerDeudorAval(int id, int clave, String nombre, String rfc, int tipoPersona, int direccion_id, Nullable<int> pais_id, String pais_nombre, String codigo_postal, String calle, String colonia, String ciudad, String municipio, Nullable<int> estado_id, String estado_nombre, string referencia, String telefonos, String internet, String numeroInterior, String numeroExterior);
        Aval ObtenerAvalPorClaveSL(int clave);
        /// <summary>
        /// Returns nothing, and ListaActual is its only argument that can carry results back; the
        /// same holds for ObtenerSeriePagarePorArray below.
        /// </summary>
        void ObtenerDeudoresAvalesPorArray(Array DeudoresAvales, IList<Aval> ListaActual);
        void ObtenerSeriePagarePorArray(Array SeriesPagare, IList<SeriesPagare> ListaActual);
    }
}
