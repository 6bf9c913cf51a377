/*
 * Declares services for Tarea keyed by int, adding methods that activate or deactivate a task,
 * generate tasks from customer visits and list tasks by user, company and branch or by opportunity
 * stage.
 */
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTarea:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<Tarea, int>
    {
        void GenerarTareasAutomaticasPorVisitasClientes(int idUsuario);
        void ActivarTarea(int idTarea);
        Tarea ObtenerTareaRelacionadaAsignacionCotizacion(int idPeticion);
        /// <summary>
        /// Returns the next key for a company, branch and user as an int.
        /// </summary>
        int ObtenerSiguienteClave(int idEmpresa, int idSucursal, int idUsuario);
        /// <summary>
        /// Takes its connection string from the caller and returns screen notifications, not tasks.
        /// </summary>
        IList<NotificacionPantalla> ObtenerTareasRecordarPantalla(int idUsuario, string cadenaConexion);
        void DesactivarTarea(int idTarea);
        IList<Tarea> ObtenerTareasPorUsuarioEmpresaSucursal(int idUsuario, int idEmpresa, int idSucursal);
        IList<Tarea> ObtenerTareasPorEtapaOportunidad(int idOportunidad, int orden);
    }
}
