/*
 * Provides the same forwarding service for TipoChequePagare records: each method passes its
 * argument unchanged to the typed DAO kept in _DAO, with no checks of its own.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models {
    public class ServiciosTipoChequePagare : ServiciosBarraBotones<TipoChequePagare, int>, IServiciosTipoChequePagare {
        private readonly ITipoChequePagareDAO _DAO;

        public ServiciosTipoChequePagare(ITipoChequePagareDAO dao) : base(dao) {
            _DAO = dao;
        }

        public new TipoChequePagare Save(TipoChequePagare entity) {
            return _DAO.Save(entity);
        }

        public new TipoChequePagare FindById(int id) {
            return _DAO.FindById(id);
        }

        public new IList<TipoChequePagare> FindAll() {
            return _DAO.FindAll();
        }

        public new TipoChequePagare Update(TipoChequePagare entity) {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion is routed to the DAO's MakeTransient rather than a method named Delete, and
        /// unlike the other members it returns nothing to the caller.
        /// </summary>
        public new void Delete(TipoChequePagare entity) {
            _DAO.MakeTransient(entity);
        }
    }
}
