/*
 * Declares the service contract for CarteraContabilidadCXPSaldo records keyed by long. On top of
 * the generic services base, it adds two void operations that take no arguments and two
 * ObtenerSaldos overloads that return lists of those records.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// interfase de los serivicios para guardar carterasaldo
    /// </summary>
    public interface IServiciosCarteraContabilidadCXPSaldo : IGenericServices<CarteraContabilidadCXPSaldo, long>
    {
        void BloquearTablas();
        void RepararSaldos();
        List<CarteraContabilidadCXPSaldo> ObtenerSaldos(int idEmpresa = 0, int idSucursal = 0, int idProveedor= 0,int idCuenta=0);
        /// <summary>
        /// where has no default, so a call with no arguments, such as ObtenerSaldos(), binds to the
        /// integer-filter overload above and never to this one.
        /// </summary>
        List<CarteraContabilidadCXPSaldo> ObtenerSaldos(string where, bool todasSucursales=false);
    }

}
