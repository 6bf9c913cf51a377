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
using Bytescout.XLS;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary> 
    /// ServiciosArticuloListaEspecialCS is a Service Layer class that implements all requirements established by 
    /// the User Stories that are assigned to it.
    /// </summary>
    public class ServiciosArticuloListaEspecialCS : ServiciosBarraBotones<ArticuloListaEspecialCS, int>,
        IServiciosArticuloListaEspecialCS
    {
        #region Private variables
        /// <summary>
        /// Variable para relacionar con la interface que va a utilizar la clase
        /// </summary>
        private readonly IArticuloListaEspecialCSDAO _DAO;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the ServiciosArticuloListaEspecialCS class.
        /// </summary>
        public ServiciosArticuloListaEspecialCS(IArticuloListaEspecialCSDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region ServiciosArticuloListaEspecialCS Members

        /// <summary>
        /// save an entity and return it
        /// </summary>
        /// <param name="entity">entity to save</param>
        /// <returns>saved entity</returns>
        public ArticuloListaEspecialCS Save(ArticuloListaEspecialCS entity)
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

        public ArticuloListaEspecialCS SaveSL(ArticuloListaEspecialCS entity)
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
        public ArticuloListaEspecialCS FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// get all the entities
        /// </summary>
        /// <returns> all the entities </returns>
        public IList<ArticuloListaEspecialCS> FindAll()
        {
            return _DAO.FindAll();
        }


        /// <summary>
        /// update an entity 
        /// </summary>
        /// <param name="entity">entity to update</param>
        /// <returns>updated entity</returns>
        public ArticuloListaEspecialCS Update(ArticuloListaEspecialCS entity)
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

        public ArticuloListaEspecialCS UpdateSL(ArticuloListaEspecialCS entity)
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
        public void Delete(ArticuloListaEspecialCS entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
