#region Usings
using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using Spring.Context;
using System.Data.SqlClient;
using VelleLio.Base;
using System.Net.Mail;
using VelleLio.Base.View;
using VelleLio.CFDI.Core;
using System.Xml.Serialization;
#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary> 
    /// ServiciosPolizaGenerarContenido is a Service Layer class that implements all requirements established by 
    /// the User Stories that are assigned to it.
    /// </summary>
    public class ServiciosPolizaGenerarContenido : ServiciosBarraBotones<PolizaGenerarContenido, int>,
        IServiciosPolizaGenerarContenido
    {
        #region Private variables
        /// <summary>
        /// Variable para relacionar con la interface que va a utilizar la clase
        /// </summary>
        private readonly IPolizaGenerarContenidoDAO _DAO;
        private SessionManager sm = new SessionManager();
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the ServiciosPolizaGenerarContenido class.
        /// </summary>
        public ServiciosPolizaGenerarContenido(IPolizaGenerarContenidoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region ServiciosPolizaGenerarContenido Members

        /// <summary>
        /// save an entity and return it
        /// </summary>
        /// <param name="entity">entity to save</param>
        /// <returns>saved entity</returns>
        public PolizaGenerarContenido Save(PolizaGenerarContenido entity)
        {
            return SaveSL(entity);
        }

        public PolizaGenerarContenido SaveSL(PolizaGenerarContenido entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }

            string[] parametros = new string[] { "Clave" };
            this.ExisteEntidadPorClave(parametros, entity.Clave);

            return _DAO.Save(entity);

        }

        /// <summary>
        /// find an entity by its id
        /// </summary>
        /// <param name="id">id to find</param>
        /// <returns>loaded entity</returns>
        public PolizaGenerarContenido FindById(int id)
        {
            return FindByIdSL(id);
        }

        public PolizaGenerarContenido FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// get all the entities
        /// </summary>
        /// <returns> all the entities </returns>
        public IList<PolizaGenerarContenido> FindAll()
        {
            return FindAllSL();
        }

        public IList<PolizaGenerarContenido> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// update an entity 
        /// </summary>
        /// <param name="entity">entity to update</param>
        /// <returns>updated entity</returns>
        public PolizaGenerarContenido Update(PolizaGenerarContenido entity)
        {
            return UpdateSL(entity);
        }

        public PolizaGenerarContenido UpdateSL(PolizaGenerarContenido entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// delete an entity
        /// </summary>
        /// <param name="entity">entity to delete</param>
        public void Delete(PolizaGenerarContenido entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(PolizaGenerarContenido entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
