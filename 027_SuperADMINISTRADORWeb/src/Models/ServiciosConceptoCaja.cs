/*
 * Handles ConceptoCaja records by passing each call straight to the injected DAO, without key or
 * access checks. SaveSL and UpdateSL behave exactly like Save and Update, so either name stores
 * the entity the same way. Delete removes the entity through MakeTransient, and the lookups return
 * whatever the DAO returns.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConceptoCaja : ServiciosBarraBotones<ConceptoCaja, int>, IServiciosConceptoCaja, IGenericServices<ConceptoCaja, int>
    {
        private readonly IConceptoCajaDAO _DAO;

        public ServiciosConceptoCaja(IConceptoCajaDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public ConceptoCaja Save(ConceptoCaja entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Identical to Save, with the same direct DAO call.
        /// </summary>
        public ConceptoCaja SaveSL(ConceptoCaja entity)
        {
            return _DAO.Save(entity);
        }

        public ConceptoCaja FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConceptoCaja> FindAll()
        {
            return _DAO.FindAll();
        }

        public ConceptoCaja Update(ConceptoCaja entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Identical to Update.
        /// </summary>
        public ConceptoCaja UpdateSL(ConceptoCaja entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ConceptoCaja entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
