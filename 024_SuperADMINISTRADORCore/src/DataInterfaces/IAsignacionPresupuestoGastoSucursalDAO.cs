/*
 * Data-access contract for AsignacionPresupuestoGastoSucursal records keyed by int, looked up by
 * company, year and month.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IAsignacionPresupuestoGastoSucursalDAO : IGenericDAO<AsignacionPresupuestoGastoSucursal, int>
    {
        #region Métodos Personalizados
        
        /// <summary>
        /// The company comes first here, while the seller budget puts it last; all are int, so a
        /// swap compiles silently.
        /// </summary>
        AsignacionPresupuestoGastoSucursal BuscarPresupuestoSucursalGastoAsignado(int idEmpresa, int anio, int mes);
        int ObtenerUltimoMesAsignacionPresupuestoGastoSucursal(int idEmpresa, int anio);


        #endregion
    }
}
