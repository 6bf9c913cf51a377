/*
 * Data-access contract for AccesoDirecto records keyed by int, adding one query per database name
 * and user.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IAccesoDirectoDAO : IGenericDAO<AccesoDirecto, int>
    {
        #region Métodos Personalizados

        /// <summary>
        /// The database is chosen by name as a string, alongside the user id.
        /// </summary>
        IList<AccesoDirecto> ObtenerAccesosDirectos(string baseDatosNombre, int idUsuario);

        #endregion

    }
}
