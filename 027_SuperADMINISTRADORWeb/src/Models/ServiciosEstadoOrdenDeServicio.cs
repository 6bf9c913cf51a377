/*
 * Service for EstadoOrdenDeServicio that passes each save, lookup, update and delete directly to
 * the injected DAO, with no checks of its own. The SL variants call the same DAO methods as their
 * plain counterparts, so both paths behave the same.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEstadoOrdenDeServicio : ServiciosBarraBotones<EstadoOrdenDeServicio, Int32>, IServiciosEstadoOrdenDeServicio
    {
        /// <summary>
        /// This is the same DAO object handed to the base class, kept here with its specific
        /// interface.
        /// </summary>
        private readonly IEstadoOrdenDeServicioDAO _DAO;

        public ServiciosEstadoOrdenDeServicio(IEstadoOrdenDeServicioDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public EstadoOrdenDeServicio Save(EstadoOrdenDeServicio entity)
        {
            return _DAO.Save(entity);

        }

        public EstadoOrdenDeServicio SaveSL(EstadoOrdenDeServicio entity)
        {
            return _DAO.Save(entity);

        }

        public EstadoOrdenDeServicio FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<EstadoOrdenDeServicio> FindAll()
        {
            return _DAO.FindAll();

        }

        public EstadoOrdenDeServicio Update(EstadoOrdenDeServicio entity)
        {
            return _DAO.Update(entity);
        }

        public EstadoOrdenDeServicio UpdateSL(EstadoOrdenDeServicio entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(EstadoOrdenDeServicio entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
