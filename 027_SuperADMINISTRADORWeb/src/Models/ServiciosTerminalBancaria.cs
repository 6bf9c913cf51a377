/*
 * Thin service for TerminalBancaria records: every method forwards straight to
 * ITerminalBancariaDAO with no session lookup, access check or child linking, unlike the project
 * services beside it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Models;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTerminalBancaria : ServiciosBarraBotones<TerminalBancaria,Int32>, IServiciosTerminalBancaria
    {
        private readonly ITerminalBancariaDAO _DAO;

        public ServiciosTerminalBancaria(ITerminalBancariaDAO dao) : base(dao) 
        {
            _DAO = dao;
        }
      
        #region Métodos de Negocio Personalizados

        #region Generics

        /// <summary>
        /// Save and SaveSL are identical, as are Update and UpdateSL, so callers get the same DAO
        /// behaviour through either name.
        /// </summary>
        public TerminalBancaria Save(TerminalBancaria entity)
        {
            return _DAO.Save(entity);
        }

        public TerminalBancaria SaveSL(TerminalBancaria entity)
        {
            return _DAO.Save(entity);
        }

      
        public TerminalBancaria FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<TerminalBancaria> FindAll()
        {
            return _DAO.FindAll();
        }

        public TerminalBancaria Update(TerminalBancaria entity)
        {
            return _DAO.Update(entity);
        }

        public TerminalBancaria UpdateSL(TerminalBancaria entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TerminalBancaria entity)
        {
            // Delete uses the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }
        #endregion

        #endregion
    }
}
