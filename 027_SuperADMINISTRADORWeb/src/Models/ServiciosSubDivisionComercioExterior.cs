/*
 * Thin service for SubDivisionComercioExterior records keyed by Int32: each method passes the
 * entity or id straight to the injected DAO, with no access checks, session reads or audit
 * stamping.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosSubDivisionComercioExterior : ServiciosBarraBotones<SubDivisionComercioExterior, Int32>, IServiciosSubDivisionComercioExterior
    {
        /// <summary>
        /// DAO received by the constructor and also handed to the base class; all five methods use
        /// it.
        /// </summary>
        private readonly ISubDivisionComercioExteriorDAO _DAO;

        public ServiciosSubDivisionComercioExterior(ISubDivisionComercioExteriorDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public SubDivisionComercioExterior Save(SubDivisionComercioExterior entity)
        {
            return _DAO.Save(entity);
        }

        public SubDivisionComercioExterior FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<SubDivisionComercioExterior> FindAll()
        {
            return _DAO.FindAll();
        }

        public SubDivisionComercioExterior Update(SubDivisionComercioExterior entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SubDivisionComercioExterior entity)
        {
            // Deletion is carried out by the DAO's MakeTransient call.
            _DAO.MakeTransient(entity);
        }
    }
}
