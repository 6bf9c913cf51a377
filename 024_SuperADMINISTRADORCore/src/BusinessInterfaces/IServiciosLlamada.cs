/*
 * Extends the generic int-keyed Llamada service with printing, on-screen reminders and queries by
 * opportunity and by user.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosLlamada : IGenericServices<Llamada, int>
    {
        #region Imprimir Llamadas

        /// <summary>
        /// Takes LlamadaImprimir items and returns a string.
        /// </summary>
        string ImprimirLlamadas(IList<LlamadaImprimir> lista);

        IList<string> ObtenerFormatoImpresion();

        #endregion

        /// <summary>
        /// Takes a connection string along with the user id.
        /// </summary>
        IList<NotificacionPantalla> ObtenerLlamadasRecordarPantalla(
            int idUsuario, string cadenaConexion);

        /// <summary>
        /// Filters by opportunity id and orden.
        /// </summary>
        IList<Llamada> ObtenerLlamadasPorEtapaOportunidad(int idOportunidad, int orden);

        /// <summary>
        /// Takes the call id and returns nothing.
        /// </summary>
        void DesactivarLlamada(int idLlamada);

        IList<Llamada> ObtenerLlamadasPorUsuarioEmpresaSucursal(int idUsuario, int idEmpresa, int idSucursal);
    }
}
