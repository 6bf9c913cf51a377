/*
 * Exposes the month entity through a service over IMesDAO, on top of ServiciosBarraBotones. Only
 * Save runs a check first: it asks the base ExisteEntidadPorClave about the entity's Clave before
 * saving. The other methods pass straight through to the DAO.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate.Exceptions;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosMes : ServiciosBarraBotones<Mes, Int32>, IServiciosMes
    {
        #region DAO

        private readonly IMesDAO _DAO;

        public ServiciosMes(IMesDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion
        #region IGenericBaseServices<Mes,Int32> Members

        public Mes Save(Mes entity)
        {
            // Property names and values go in parallel arrays, so a name and its value must keep
            // the same position.
            string[] nombreVar = { "Clave" };
            // The return value is ignored, so Save reaches the DAO unless this call throws.
            this.ExisteEntidadPorClave(nombreVar, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }  

        public Mes FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Mes> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Runs no Clave check, unlike Save.
        /// </summary>
        public Mes Update(Mes entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(Mes entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}
