/*
 * Declares the debtor contract for Deudor keyed by int. It adds a builder from address fields, a
 * lookup by clave, and array-based updates of debtors and note series.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosDeudor : IGenericServices<Deudor, int>
    {
       Deudor ObtenerDeudorAval(int id, int clave, string nombre, string rfc, int tipoPersona, int direccion_id, Int32? pais_id, string pais_nombre, string codigo_postal, string calle, string colonia, string ciudad, string municipio, Int32? estado_id, string estado_nombre, string referencia, string telefonos, string internet, string numeroInterior, string numeroExterior);
       Deudor ObtenerDeudorPorClaveSL(Int32 clave);
       /// <summary>
       /// Takes the incoming items as an untyped Array along with the current list, and returns
       /// nothing.
       /// </summary>
       void ObtenerDeudoresAvalesPorArray(Array DeudoresAvales, IList<Deudor> ListaActual);
       void ObtenerSeriePagarePorArray(Array SeriesPagare, IList<SeriesPagare> ListaActual);
    }
}
