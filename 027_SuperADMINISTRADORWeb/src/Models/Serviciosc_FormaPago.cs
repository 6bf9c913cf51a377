/*
 * Serves c_FormaPago records in the same pattern as the other catalog services. Each public method
 * forwards to an SL variant. SaveSL and UpdateSL check access for the session's company through
 * ServiciosEmpresa before touching the DAO. Reads and deletion call the DAO with no check.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

using System.Web;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Excepciones;

#endregion


namespace SuperADMINISTRADOR.Web.Models
{
    public class Serviciosc_FormaPago :
        ServiciosBarraBotones<c_FormaPago, int>,
        IServiciosc_FormaPago
    {
        #region Métodos de Acceso a Datos

        private readonly Ic_FormaPagoDAO _DAO;


        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();


        public Serviciosc_FormaPago(Ic_FormaPagoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }


        public c_FormaPago Save(c_FormaPago entity)
        {
            return SaveSL(entity);
        }

        public c_FormaPago SaveSL(c_FormaPago entity)
        {
            var context = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

            // The session must hold idEmpresa as a numeric value; a missing entry fails at
            // ToString before any check runs.
            bool hasAccess = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));

            // When access is denied, VelleLioException is thrown with Mensajes.ERROR0001 and the
            // DAO save never runs.
            if (!hasAccess)
                throw new VelleLioException(Mensajes.ERROR0001);

            return _DAO.Save(entity);
        }

        /// <summary>
        /// The new modifier hides the base member, so calls through a ServiciosBarraBotones
        /// reference do not reach this forwarding.
        /// </summary>
        public new c_FormaPago FindById(int id)
        {
            return FindByIdSL(id);
        }

        public c_FormaPago FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public new IList<c_FormaPago> FindAll()
        {
            return FindAllSL();
        }

        public IList<c_FormaPago> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public c_FormaPago Update(c_FormaPago entity)
        {
            return UpdateSL(entity);
        }

        public c_FormaPago UpdateSL(c_FormaPago entity)
        {
            var context = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

            // Applies the same session-company gate as SaveSL; the update reaches the DAO only
            // after access is granted.
            bool hasAccess = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));

            if (!hasAccess)
                throw new VelleLioException(Mensajes.ERROR0001);

            return _DAO.Update(entity);
        }

        public new void Delete(c_FormaPago entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Deletion skips the access check and hands the entity straight to MakeTransient.
        /// </summary>
        public void DeleteSL(c_FormaPago entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
