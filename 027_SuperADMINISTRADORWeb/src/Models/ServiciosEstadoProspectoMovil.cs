/*
 * Serves EstadoProspectoMovil catalog requests by passing each one straight to the
 * IEstadoProspectoMovilDAO given to the constructor, which also goes to the ServiciosBarraBotones
 * base. Unlike its sibling services it has no SL variants, only plain save, find, update and
 * delete.
 */
using System;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEstadoProspectoMovil : ServiciosBarraBotones<EstadoProspectoMovil, Int32>, IServiciosEstadoProspectoMovil
    {
        private readonly IEstadoProspectoMovilDAO _DAO;

        public ServiciosEstadoProspectoMovil(IEstadoProspectoMovilDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        #region IServiciosCatalogo Members

        public EstadoProspectoMovil Save(EstadoProspectoMovil entity)
        {
            return _DAO.Save(entity);
        }

        public EstadoProspectoMovil FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<EstadoProspectoMovil> FindAll()
        {
            return _DAO.FindAll();
        }

        public EstadoProspectoMovil Update(EstadoProspectoMovil entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removal is delegated to the DAO's MakeTransient.
        /// </summary>
        public void Delete(EstadoProspectoMovil entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

       
    }
}
