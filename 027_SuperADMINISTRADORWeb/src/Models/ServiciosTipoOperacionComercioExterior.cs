/*
 * Thin service for TipoOperacionComercioExterior records keyed by Int32: every method hands its
 * entity or id directly to the injected DAO, adding no access check, session use or audit fields.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoOperacionComercioExterior : ServiciosBarraBotones<TipoOperacionComercioExterior, Int32>, IServiciosTipoOperacionComercioExterior
    {
        /// <summary>
        /// DAO received by the constructor, also passed to the base class; all five methods use it.
        /// </summary>
        private readonly ITipoOperacionComercioExteriorDAO _DAO;

        public ServiciosTipoOperacionComercioExterior(ITipoOperacionComercioExteriorDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public TipoOperacionComercioExterior Save(TipoOperacionComercioExterior entity)
        {
            return _DAO.Save(entity);
        }

        public TipoOperacionComercioExterior FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoOperacionComercioExterior> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoOperacionComercioExterior Update(TipoOperacionComercioExterior entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoOperacionComercioExterior entity)
        {
            // Deletion is carried out by the DAO's MakeTransient call.
            _DAO.MakeTransient(entity);
        }
    }
}
