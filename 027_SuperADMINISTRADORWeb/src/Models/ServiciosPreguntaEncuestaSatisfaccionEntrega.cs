/*
 * Service for delivery-satisfaction survey questions. It guards every save and update with
 * ServiciosEmpresa.ValidarAcceso, using the company id held in the session. A denied check throws
 * VelleLioException with Mensajes.ERROR0001 before anything is written. Saves also call
 * ExisteEntidadPorClave on the Clave property first. The SL variants repeat the exact steps of
 * Save and Update. FindById, FindAll and Delete go straight to the DAO with no access check.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Handlers;
using System.Web;
using VelleLio.Base;
using Microsoft.Win32;
using VelleLio.Base.Security;
using NHibernate;
using NHibernate.Criterion;
using VelleLio.Base.Data;
using NHibernate.Transform;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPreguntaEncuestaSatisfaccionEntrega : ServiciosBarraBotones<PreguntaEncuestaSatisfaccionEntrega, int>,IServiciosPreguntaEncuestaSatisfaccionEntrega
    {
        #region -------------------[ Servicios ]-------------------

        #region Atributos

        private readonly IPreguntaEncuestaSatisfaccionEntregaDAO _DAO;
        
        #endregion

        #region Constructor

        public ServiciosPreguntaEncuestaSatisfaccionEntrega(IPreguntaEncuestaSatisfaccionEntregaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        
        #region Metodos Base

        public PreguntaEncuestaSatisfaccionEntrega Save(PreguntaEncuestaSatisfaccionEntrega entity)
        {
            IApplicationContext applicationContext = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");

            // Session["idEmpresa"] must be set and hold integer text. A missing value throws
            // NullReferenceException at ToString, and non-numeric text throws FormatException from
            // Convert.ToInt32.
            bool acceso = servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }


            //-----------------------------------------------------------------
            
            string[] keyProperties = {
"Clave"
									 
									 			   };
            // The key check runs on the single property Clave with the entity's value, and the
            // save is reached only if this call returns normally.
            ExisteEntidadPorClave(keyProperties, entity.Clave);


            return _DAO.Save(entity);
        }

        /// <summary>
        /// Same access check, key check and save as Save, step for step.
        /// </summary>
        public PreguntaEncuestaSatisfaccionEntrega SaveSL(PreguntaEncuestaSatisfaccionEntrega entity)
        {
            IApplicationContext applicationContext = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");

            bool acceso = servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            
            //-----------------------------------------------------------------

            string[] keyProperties = {
"Clave"
									 
									 			   };
            ExisteEntidadPorClave(keyProperties, entity.Clave);

            return _DAO.Save(entity);
        }

        public PreguntaEncuestaSatisfaccionEntrega FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<PreguntaEncuestaSatisfaccionEntrega> FindAll()
        {
            return _DAO.FindAll();
        }

        public PreguntaEncuestaSatisfaccionEntrega Update(PreguntaEncuestaSatisfaccionEntrega entity)
        {
            IApplicationContext applicationContext = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");

            bool acceso = servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            } 
            
            // Updates skip the Clave check, so a changed key is not checked against existing
            // questions here.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Identical to Update: an access check, then _DAO.Update.
        /// </summary>
        public PreguntaEncuestaSatisfaccionEntrega UpdateSL(PreguntaEncuestaSatisfaccionEntrega entity)
        {
            IApplicationContext applicationContext = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");

            bool acceso = servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            } 
            
            return _DAO.Update(entity);
        }

        public void Delete(PreguntaEncuestaSatisfaccionEntrega entity)
        {
            // Deletion has no access check, unlike saves and updates.
            _DAO.MakeTransient(entity);
        }

        #endregion

        #endregion
    }
}
