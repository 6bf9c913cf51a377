/*
 * Declares the contract for CargoAbono services keyed by int. It adds one builder whose int
 * arguments are all nullable and whose dates arrive as strings.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCargoAbono : IGenericServices<CargoAbono, int>
    {
        CargoAbono ObtenerCargoAbono(Nullable<int> id, Nullable<int> asientoContable, Nullable<int> clave, Nullable<int> tipoMovimiento, string cuentaSubcuenta, Nullable<int> tipoImporte, string comentarios, string fecha_alta, string fecha_baja, string fecha_cambio);
    }
}
