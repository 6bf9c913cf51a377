/*
 * Exposes save, lookup, list, update and delete for EstadoCorteCajaGeneral records by forwarding
 * each call straight to the injected DAO, which is also handed to the ServiciosBarraBotones base.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models {
    public class ServiciosEstadoCorteCajaGeneral : ServiciosBarraBotones<EstadoCorteCajaGeneral, int>, IServiciosEstadoCorteCajaGeneral {
        private readonly IEstadoCorteCajaGeneralDAO _DAO;

        public ServiciosEstadoCorteCajaGeneral(IEstadoCorteCajaGeneralDAO dao) : base(dao) {
            _DAO = dao;
        }

        /// <summary>
        /// Declared with new, so these members hide rather than override the base ones, and code
        /// holding a ServiciosBarraBotones reference still runs the base versions.
        /// </summary>
        public new EstadoCorteCajaGeneral Save(EstadoCorteCajaGeneral entity) {
            return _DAO.Save(entity);
        }

        public new EstadoCorteCajaGeneral FindById(int id) {
            return _DAO.FindById(id);
        }

        public new IList<EstadoCorteCajaGeneral> FindAll() {
            return _DAO.FindAll();
        }

        public new EstadoCorteCajaGeneral Update(EstadoCorteCajaGeneral entity) {
            return _DAO.Update(entity);
        }

        public new void Delete(EstadoCorteCajaGeneral entity) {
            _DAO.MakeTransient(entity);
        }
    }
}
