/*
 * Wraps the ArticuloListaEspecialPTP DAO and adds a company access check before every write. Save,
 * SaveSL, Update and UpdateSL each get the ServiciosEmpresa service from the Spring context and
 * call ValidarAcceso with the company id stored in the HTTP session. When that call returns false,
 * they throw a VelleLioException carrying Mensajes.ERROR0001, and the entity never reaches the
 * DAO. FindById, FindAll and Delete call the DAO directly, with no check. The constructor passes
 * one DAO to the ServiciosBarraBotones base and also keeps it here.
 */
#region Using Directives

using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ServiceModel;
using System.Web;

#endregion Using Directives

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosArticuloListaEspecialPTP : ServiciosBarraBotones<ArticuloListaEspecialPTP, int>, IServiciosArticuloListaEspecialPTP
    {
        /// <summary>
        /// This is the same DAO instance given to the base class. Every read and write in this
        /// class goes through it.
        /// </summary>
        private readonly IArticuloListaEspecialPTPDAO _DAO;

        public ServiciosArticuloListaEspecialPTP(IArticuloListaEspecialPTPDAO dao)
            : base(dao)
		{
			_DAO = dao;
        }

        public ArticuloListaEspecialPTP Save(ArticuloListaEspecialPTP entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must hold a numeric value. A missing key fails on ToString and
            // a non-numeric one fails in Convert.ToInt32, so the method throws before any access
            // check or save.
            bool validaAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!validaAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Save(entity);
        }

        /// <summary>
        /// SaveSL runs the same access check and DAO Save as Save, so callers get the same result
        /// from either one.
        /// </summary>
        public ArticuloListaEspecialPTP SaveSL(ArticuloListaEspecialPTP entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool validaAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!validaAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Save(entity);
        }

        public ArticuloListaEspecialPTP FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ArticuloListaEspecialPTP> FindAll()
        {
            return _DAO.FindAll();
        }

        public ArticuloListaEspecialPTP Update(ArticuloListaEspecialPTP entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool validaAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!validaAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// UpdateSL repeats Update exactly: it runs the session-based access check and then calls
        /// DAO Update.
        /// </summary>
        public ArticuloListaEspecialPTP UpdateSL(ArticuloListaEspecialPTP entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool validaAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!validaAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Delete removes the entity through MakeTransient and runs no access check, unlike the
        /// write methods.
        /// </summary>
        public void Delete(ArticuloListaEspecialPTP entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
