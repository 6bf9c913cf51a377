/*
 * Thin service for TipoMetodo entities. Every method passes straight to the injected
 * ITipoMetodoDAO, and the SL and plain versions of save and update do the same thing.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Transaction.Interceptor;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoMetodo : ServiciosBarraBotones<TipoMetodo, int>, IServiciosTipoMetodo
    {
        private readonly ITipoMetodoDAO _DAO;


        /// <summary>
        /// The DAO goes to the ServiciosBarraBotones base and is also kept in _DAO for the methods
        /// below.
        /// </summary>
        public ServiciosTipoMetodo(ITipoMetodoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public TipoMetodo SaveSL(TipoMetodo entity)
        {
            return _DAO.Save(entity);
        }

        public TipoMetodo Save(TipoMetodo entity)
        {
            return _DAO.Save(entity);
        }

        public TipoMetodo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoMetodo> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoMetodo Update(TipoMetodo entity)
        {
            return _DAO.Update(entity);
        }

        public TipoMetodo UpdateSL(TipoMetodo entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion is delegated to the DAO's MakeTransient. This class adds no checks around it.
        /// </summary>
        public void Delete(TipoMetodo entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
