/*
 * Answers server list requests by forwarding each call to the IServidorDAO given at construction
 * and returning its list unchanged.
 */
using System.Collections.Generic;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;

namespace VelleLio.Infraestructure.Services
{
    public class ServiciosServidor : IServiciosServidor
    {

        private readonly IServidorDAO _DAO;
        /// <summary>
        /// The DAO is stored as is with no null check, so a null argument only fails at the first
        /// list call.
        /// </summary>
        public ServiciosServidor(IServidorDAO dao)
		{
			_DAO = dao;
	    }
        #region IServiciosServidor Members

        public IList<ConsultaGenerica> ObtenerListaServidoresSL()
        {
            return this._DAO.ObtenerListaServidoresSL();
        }

        public IList<Servidor> ObtenerListaServidores()
        {
            return this._DAO.ObtenerListaServidores();
        }

        #endregion
    }
}
