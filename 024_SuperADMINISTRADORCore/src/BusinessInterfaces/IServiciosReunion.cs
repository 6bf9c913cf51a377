using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Service contract for meetings.
    /// </summary>
    public interface IServiciosReunion : IGenericServices<Reunion, int>
    {
        /// <summary>
        /// Returns the meetings to remind the user of on screen, read from the given connection
        /// string.
        /// </summary>
        IList<NotificacionPantalla> ObtenerReunionesRecordarPantalla(int idUsuario, string cadenaConexion);

        /// <summary>
        /// Método que obtiene la lista de Reuniones que hay por Etapa.
        /// <para>El cálculo se hace en SP: Oportunidad_Reunion_SlctNumOfByStg </para>
        /// </summary>
        /// <param name="idOportunidad">El id de la oportunidad.</param>
        /// <param name="orden">El orden de la etapa.</param>
        IList<Reunion> ObtenerReunionesPorEtapaOportunidad(int idOportunidad, int orden);

        /// <summary>
        /// Método que obtiene la lista de reuniones por el id de usuario, id de empresa e id de sucursal
        /// </summary>
        IList<Reunion> ObtenerReunionesPorUsuarioEmpresaSucursal(int idUsuario, int idEmpresa, int idSucursal);

        /// <summary>
        /// Deactivates the meeting with the given id.
        /// </summary>
        void DesactivarReunion(int idReunion);
    }
}
