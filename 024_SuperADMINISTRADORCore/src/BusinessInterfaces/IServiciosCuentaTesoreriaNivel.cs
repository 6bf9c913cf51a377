/*
 * Declares the treasury level-tree contract for CuentaTesoreriaNivel keyed by int, with combo
 * rows, level items, next-key and name lookups, and a repair call.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCuentaTesoreriaNivel : IGenericServices<CuentaTesoreriaNivel, int>
    {
        CuentaTesoreriaNivel ObtenerCuentaTesoreriaNivel(int id);
        List<CuentaTesoreriaNivelCombo> ObtenerCuentaTesoreriaNivelCombo(int idEmpresa, int idSucursal);
        CuentaTesoreriaNivelCombo ObtenerCuentaTesoreriaNivelPorId(int idCuenta);
        List<ItemNivel> ObtenerItemsNivel(int idEmpresa, int idSucursal);
        ItemNivel ObtenerItemNivelPorId(int idNivel);
        /// <summary>
        /// The next-key and name lookups add idSucursal to the keys used by the matching methods of
        /// IServiciosCuentaContable.
        /// </summary>
        int ObtenerClaveSiguiente(int idEmpresa, int idSucursal, int idPadre);
        string BuscarNombreCuentaPorClave(int idEmpresa, int idSucursal, int idPadre, int clave);
        /// <summary>
        /// Returns nothing and takes all of its parameters packed into the single string
        /// parametrosSL.
        /// </summary>
        void ObtenerCuentasTesoreriaNivelSL(string parametrosSL);
        void RepararCuentasTesoreria();
    }
}
