/*
 * CRUD service for ProyeccionesParaPronosticos. Save, SaveSL, Update and UpdateSL each repeat the
 * same steps: check, through the Spring "ServiciosEmpresa" object, that the idEmpresa in the HTTP
 * session has access, throw VelleLioException with Mensajes.ERROR0001 if not, then give Numero the
 * value of Clave when Numero is unset, and only then call the DAO. FindById, FindAll and Delete go
 * straight to the DAO.
 */
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Web;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Base.Data;
using System;
using NHibernate;
using VelleLio.Base.View;
using NHibernate.Exceptions;
using System.Data.SqlClient;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosProyeccionesParaPronosticos : ServiciosBarraBotones<ProyeccionesParaPronosticos, int>, IServiciosProyeccionesParaPronosticos
    {

        private readonly IProyeccionesParaPronosticosDAO _DAO;

        public ServiciosProyeccionesParaPronosticos(IProyeccionesParaPronosticosDAO dao)
                : base(dao)
        {
            _DAO = dao;
        }

        #region IServiciosProyeccionesParaPronosticos Members

        /// <summary>
        /// Session company access check and Numero defaulting happen before the DAO save; a refused
        /// company leaves the entity untouched.
        /// </summary>
        public ProyeccionesParaPronosticos Save(ProyeccionesParaPronosticos entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            bool validarEmpresaSession = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!validarEmpresaSession)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Fills Numero only when it is 0 and Clave is positive: Numero 0 with Clave 15 becomes
            // 15, Numero 3 stays 3, and Clave 0 or negative leaves Numero at 0.
            if (entity.Numero == 0 && entity.Clave > 0)
            {
                entity.Numero = entity.Clave;
            }

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Identical to Save, step for step.
        /// </summary>
        public ProyeccionesParaPronosticos SaveSL(ProyeccionesParaPronosticos entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            bool validarEmpresaSession = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!validarEmpresaSession)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            if (entity.Numero == 0 && entity.Clave > 0)
            {
                entity.Numero = entity.Clave;
            }

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Reads do no access check or defaulting.
        /// </summary>
        public ProyeccionesParaPronosticos FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ProyeccionesParaPronosticos> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Same checks and Numero defaulting as Save, ending in a DAO update instead of a save.
        /// </summary>
        public ProyeccionesParaPronosticos Update(ProyeccionesParaPronosticos entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            bool validarEmpresaSession = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!validarEmpresaSession)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            if (entity.Numero == 0 && entity.Clave > 0)
            {
                entity.Numero = entity.Clave;
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Identical to Update; both copies must be kept in step when the rule changes.
        /// </summary>
        public ProyeccionesParaPronosticos UpdateSL(ProyeccionesParaPronosticos entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            bool validarEmpresaSession = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);


            if (!validarEmpresaSession)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            if (entity.Numero == 0 && entity.Clave > 0)
            {
                entity.Numero = entity.Clave;
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removes through MakeTransient with no access check.
        /// </summary>
        public void Delete(ProyeccionesParaPronosticos entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
