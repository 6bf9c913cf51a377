/*
 * Declares the purchase-account contract for CuentaCompra keyed by int, adding one method that
 * builds an account from separate field values.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCuentaCompra : IGenericServices<CuentaCompra, int>
    {
        CuentaCompra ObtenerCuentaCompra(Int32 clave, string nombre, Int32? claseCuentasCompras, string subCuentaCompras, string subDevoluciones, string subCosto, string baja, string comentarios, Int32 id);
    }
}
