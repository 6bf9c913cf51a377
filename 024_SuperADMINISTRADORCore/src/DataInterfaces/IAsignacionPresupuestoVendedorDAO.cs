/*
 * Data-access contract for AsignacionPresupuestoVendedor records keyed by int, with detail
 * deletion and lookups by year.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IAsignacionPresupuestoVendedorDAO : IGenericDAO<AsignacionPresupuestoVendedor, int>
    {
        #region Métodos Personalizados
        
        void EliminarDetalles(AsignacionPresupuestoVendedor entity);
        int ObtenerUltimoMesAsignacionPresupuestoVendedor(int anio);
        /// <summary>
        /// The company comes last, after year and month; being all int, misordered arguments still
        /// compile.
        /// </summary>
        AsignacionPresupuestoVendedor BuscarPresupuestoVendedorAsignado(int anio, int mes , int idEmpresa);

        #endregion
    }
}
