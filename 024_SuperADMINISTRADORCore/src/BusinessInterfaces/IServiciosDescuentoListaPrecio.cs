/*
 * Declares the price-list discount contract for DescuentoListaPrecio keyed by int. It adds
 * builders, a list of price lists and a commission lookup.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosDescuentoListaPrecio : IGenericServices<DescuentoListaPrecio, int>
    {
        /// <summary>
        /// The discounts arrive as an untyped Array and fechabaja as a string; the overload below
        /// builds the discount from a Linea instead.
        /// </summary>
        DescuentoListaPrecio ObtenerDescuentoListaPrecio(int id, int clave, string nombre, Array descuentos, int tipoDescuento, string fechabaja, string comentarios, int idusuario);
        DescuentoListaPrecio ObtenerDescuentoListaPrecio(Linea linea);
        IList<PorcentajeDescuentoListaPrecio> ObtenerListasDePreciosParaDescuento();
        /// <summary>
        /// Takes a long article id and an int price-list id.
        /// </summary>
        PorcentajeDescuento BuscarComisionLinea(Int64 idArticulo, Int32 idListaPrecio);
    }
}
