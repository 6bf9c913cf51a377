/*
 * Data-access contract for AsignacionPresupuestoSucursal records keyed by int, looked up only by
 * year and month.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IAsignacionPresupuestoSucursalDAO : IGenericDAO<AsignacionPresupuestoSucursal, int>
    {
        #region Métodos Personalizados

        int ObtenerUltimoMesAsignacionPresupuestoSucursal(int anio);
        AsignacionPresupuestoSucursal BuscarPresupuestoSucursalAsignado(int anio, int mes); 

        #endregion
    }
}
