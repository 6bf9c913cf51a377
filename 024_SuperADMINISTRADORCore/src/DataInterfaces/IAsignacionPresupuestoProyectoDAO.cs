/*
 * Data-access contract for AsignacionPresupuestoProyecto records keyed by long, with lookups by
 * entity, phase or latest per company and branch, plus deletion.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IAsignacionPresupuestoProyectoDAO : IGenericDAO<AsignacionPresupuestoProyecto, long>
    {
        #region Métodos Personalizados
        
        /// <summary>
        /// With a null literal this overload is chosen, since null cannot convert to the int of the
        /// phase overload.
        /// </summary>
        AsignacionPresupuestoProyecto BuscarAsignacionPresupuestoProyecto(AsignacionPresupuestoProyecto _entidad);
        AsignacionPresupuestoProyecto BuscarAsignacionPresupuestoProyecto(int idFase);
        AsignacionPresupuestoProyecto BuscarUltimaAsignacionPresupuestoProyecto(int idEmpresa, int idSucursal);
        void EliminarDetalles(AsignacionPresupuestoProyecto entity);

        void Eliminar(AsignacionPresupuestoProyecto entity);

        #endregion
    }
}
