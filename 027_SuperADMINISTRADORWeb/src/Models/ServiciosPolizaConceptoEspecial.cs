/*
 * Gives save, lookup, list, update and delete for PolizaConceptoEspecial records by passing each
 * call straight to the injected DAO, with no checks of its own. The ServiciosBarraBotones base
 * class, typed for this entity with an int key, receives the same DAO instance through its
 * constructor.
 */
using System.Collections;
using System.Collections.Generic;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPolizaConceptoEspecial : ServiciosBarraBotones<PolizaConceptoEspecial, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosPolizaConceptoEspecial
    {
        /// <summary>
        /// Typed reference that every method here calls; readonly, so it stays the instance given
        /// to the constructor.
        /// </summary>
        private readonly IPolizaConceptoEspecialDAO _DAO;

        public ServiciosPolizaConceptoEspecial(IPolizaConceptoEspecialDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public PolizaConceptoEspecial Save(PolizaConceptoEspecial entity)
        {
            return _DAO.Save(entity);
        }

        public PolizaConceptoEspecial FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<PolizaConceptoEspecial> FindAll()
        {
            return _DAO.FindAll();
        }

        public PolizaConceptoEspecial Update(PolizaConceptoEspecial entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(PolizaConceptoEspecial entity)
        {
            // Removal goes through the DAO's MakeTransient and returns nothing to the caller.
            _DAO.MakeTransient(entity);
        }

    }
}
