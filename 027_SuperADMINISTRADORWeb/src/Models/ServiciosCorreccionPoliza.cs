/*
 * Wraps the data-access object for policy corrections as a service for CorreccionPoliza records,
 * on top of the shared ServiciosBarraBotones base. Every method passes its entity or id straight
 * to the DAO and returns its result, with no checks of its own. Save and SaveSL behave
 * identically, as do Update and UpdateSL.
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
    public class ServiciosCorreccionPoliza : ServiciosBarraBotones<CorreccionPoliza, Int32>, IServiciosCorreccionPoliza
    {
        #region DAO

        /// <summary>
        /// Holds the same DAO that is handed to the base constructor, typed as ICorreccionPolizaDAO
        /// so the methods below can reach its members.
        /// </summary>
        private readonly ICorreccionPolizaDAO _DAO;

        public ServiciosCorreccionPoliza(ICorreccionPolizaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion
        #region IGenericBaseServices<CorreccionPoliza,Int32> Members

        public CorreccionPoliza Save(CorreccionPoliza entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Same call as Save, so it adds no extra checks.
        /// </summary>
        public CorreccionPoliza SaveSL(CorreccionPoliza entity)
        {
            return _DAO.Save(entity);
        }

        public CorreccionPoliza FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CorreccionPoliza> FindAll()
        {
            return _DAO.FindAll();
        }

        public CorreccionPoliza Update(CorreccionPoliza entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Same call as Update; nothing here differs between the two.
        /// </summary>
        public CorreccionPoliza UpdateSL(CorreccionPoliza entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(CorreccionPoliza entity)
        {
            // Removal goes through MakeTransient on the DAO, not through a method named Delete.
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}
