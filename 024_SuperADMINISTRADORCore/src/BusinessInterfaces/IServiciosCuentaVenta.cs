/*
 * Declares the sales-account contract for CuentaVenta keyed by int, with id mappings, type and
 * price-list lookups, and a builder.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCuentaVenta : IGenericServices<CuentaVenta, int>
    {
         IList<CuentaVenta> ObtenerCuentasVentasSQL();
         /// <summary>
         /// These two methods map in opposite directions between a receivable id and a
         /// sales-account id.
         /// </summary>
         int ObtenerIdCuentaVentaCXC(int idCXC);
         int ObtenerIdCuentaCXC(int idCuentaVenta);
         int ObtenerTipoCuentaVenta(int id);
         CuentaVenta ObtenerCuentaVenta(Int32 clave, string nombre, Int32? claseCuentaVenta, string genCuenVentas, string genCuenDevol, string genCuenCosto, bool centroVenta, bool centroDevolucion, bool centroCentroCosto, string baja, string comentarios, Int32 Id);
         int ObtenerIdListaDePrecio(int idCuentaVenta);
    }
}
