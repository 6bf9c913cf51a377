/*
 * CRUD service for ConfirmacionDepositoCuenta in which each public member delegates to its SL
 * counterpart, and those call the DAO. Save and Update first ask the Spring "ServiciosEmpresa"
 * object whether the idEmpresa held in the HTTP session has access, and they throw
 * VelleLioException with Mensajes.ERROR0001 when it does not. FindById, FindAll and Delete do no
 * such check.
 */
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Web;
using System;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConfirmacionDepositoCuenta : ServiciosBarraBotones<ConfirmacionDepositoCuenta, int>, IServiciosConfirmacionDepositoCuenta
    {

        private readonly IConfirmacionDepositoCuentaDAO _DAO;
        private SessionManager sm = new SessionManager();

        public ServiciosConfirmacionDepositoCuenta(IConfirmacionDepositoCuentaDAO dao)
                : base(dao)
        {
            _DAO = dao;
        }

        #region IServiciosConfirmacionDepositoCuenta Members

        public ConfirmacionDepositoCuenta Save(ConfirmacionDepositoCuenta entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Needs HttpContext.Current with a session; if "idEmpresa" is missing, ToString on null
        /// throws, and a non-numeric value makes Convert.ToInt32 throw before ValidarAcceso is
        /// reached.
        /// </summary>
        public ConfirmacionDepositoCuenta SaveSL(ConfirmacionDepositoCuenta entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            // The arguments 0 and false are passed as they stand; only the returned bool decides
            // whether the save goes ahead.
            bool validarEmpresaSession = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!validarEmpresaSession)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }


            // Reached only when access was granted, so a refused company never reaches the DAO.
            return _DAO.Save(entity);
        }

        public ConfirmacionDepositoCuenta FindById(int id)
        {
            return FindByIdSL(id);
        }

        public ConfirmacionDepositoCuenta FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConfirmacionDepositoCuenta> FindAll()
        {
            return FindAllSL();
        }

        public IList<ConfirmacionDepositoCuenta> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public ConfirmacionDepositoCuenta Update(ConfirmacionDepositoCuenta entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Applies the same session company check as SaveSL before updating.
        /// </summary>
        public ConfirmacionDepositoCuenta UpdateSL(ConfirmacionDepositoCuenta entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            bool validarEmpresaSession = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!validarEmpresaSession)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }

        public void Delete(ConfirmacionDepositoCuenta entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Removes through MakeTransient without the session check used for saving and updating.
        /// </summary>
        public void DeleteSL(ConfirmacionDepositoCuenta entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
