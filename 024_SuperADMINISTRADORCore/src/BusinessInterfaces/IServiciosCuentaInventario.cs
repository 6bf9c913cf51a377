/*
 * Declares the inventory-account contract for CuentaInventario keyed by int. It adds name lookups,
 * a costing-type query, a builder from separate field values and a lookup by clave.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCuentaInventario : IGenericServices<CuentaInventario, int>
    {
         string ObtenerNombreCuentaInventario(int idCuenta);
         string ObtenerNombreTipoCosteo(int id);
         IList<CuentaInventario> ObtenerTipoComprobanteParaMovimientoInventario();
         /// <summary>
         /// tipoCuentaInventario and tipoCostoVenta are the only nullable ints; baja and all
         /// account codes are strings.
         /// </summary>
         CuentaInventario ObtenerCuentaInventario(int Id, int clave, string nombre, int? tipoCuentaInventario, int? tipoCostoVenta, string cuentaSAVentas, string cuentaInventarios, string cuentaSegunTipoCuentaInventario, string cuentaSegunClaseInventario, string cuentaDepreciacionActualizada, string cuentaCostoVentas, string contraCuentaDepreciacionActualizada, string codigoContable, string baja, string comentarios);
         /// <summary>
         /// Returns an enumTipoCosteoArticulo value, whereas ObtenerNombreTipoCosteo above returns
         /// a name as a string.
         /// </summary>
         enumTipoCosteoArticulo ObtenerCosteoCuentaInventario(int idCuentaInventario);
         CuentaInventario ObtenerCuentaInventariosPorClave(int clave);
    }
}
