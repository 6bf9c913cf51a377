namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using Spring.Context;
    using Spring.Context.Support;
    using VelleLio.Base.Data;
    using VelleLio.Base.Excepciones;
    using VelleLio.Base.View;
    using System.Web;
    using VelleLio.Base.Utils;

    public class ServiciosBonoMensualDetalle : ServiciosBarraBotones<BonoMensualDetalle, int>, IServiciosBonoMensualDetalle
    {
        private readonly IBonoMensualDetalleDAO _DAO;

        #region *** Extra methods ***

        /// <summary>    
        /// Inicializa una nueva instancia de la clase ServiciosBonoMensualDetalle
        /// </summary>
        /// <param name="dao">Object IBonoMensualDetalleDAO</param>
        public ServiciosBonoMensualDetalle(IBonoMensualDetalleDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guarda una entidad BonoMensualDetalle
        /// </summary>
        /// <param name="entity">Objeto BonoMensualDetalle</param>
        /// <returns>Entidad BonoMensualDetalle</returns>
        public BonoMensualDetalle Save(BonoMensualDetalle entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Guarda una entidad BonoMensualDetalle
        /// </summary>
        /// <param name="entity">Objeto BonoMensualDetalle</param>
        /// <returns>Entidad BonoMensualDetalle</returns>
        public BonoMensualDetalle SaveSL(BonoMensualDetalle entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();

 	        IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            bool valido = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);
 	        if (valido == false)
                 //se marca una exception negocio cuando la empresa no tiene acceso.
                throw new VelleLioException(Mensajes.ERROR0001);

			return _DAO.Save(entity);
        }

        /// <summary>
        /// Encuentra una entidad BonoMensualDetalle
        /// </summary>
        /// <param name="id">Identificador del objeto</param>
        /// <returns>Entidad BonoMensualDetalle</returns>
        public BonoMensualDetalle FindById(int id)
        {
 		 	return FindByIdSL(id);
        }
                /// <summary>
        /// Encuentra una entidad BonoMensualDetalle
        /// </summary>
        /// <param name="id">Identificador del objeto</param>
        /// <returns>Entidad BonoMensualDetalle</returns>
        public BonoMensualDetalle FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Encuentra todas las entidades BonoMensualDetalle
        /// </summary>
        /// <returns>Lista de Entidades BonoMensualDetalle</returns>
        public IList<BonoMensualDetalle> FindAll()
        {
 		 	return FindAllSL();
        }
                /// <summary>
        /// Encuentra todas las entidades BonoMensualDetalle
        /// </summary>
        /// <returns>Lista de Entidades BonoMensualDetalle</returns>
        public IList<BonoMensualDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza una entidad BonoMensualDetalle
        /// </summary>
        /// <param name="entity">Objeto BonoMensualDetalle</param>
        /// <returns>Entidad BonoMensualDetalle</returns>
        public BonoMensualDetalle Update(BonoMensualDetalle entity)
        {
 		 	return UpdateSL( entity);
        }

        /// <summary>
        /// Actualiza una entidad BonoMensualDetalle
        /// </summary>
        /// <param name="entity">Objeto BonoMensualDetalle</param>
        /// <returns>Entidad BonoMensualDetalle</returns>
        public BonoMensualDetalle UpdateSL(BonoMensualDetalle entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();

 	        IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            bool valido = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);
 	        if (valido == false)
                 //se marca una exception negocio cuando la empresa no tiene acceso.
                throw new VelleLioException(Mensajes.ERROR0001);

			return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un objeto BonoMensualDetalle
        /// </summary>
        /// <param name="entity">Objeto BonoMensualDetalle</param>
        public void Delete(BonoMensualDetalle entity)
        {
            DeleteSL(entity);
        }

                public void DeleteSL(BonoMensualDetalle entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion *** Extra methods ***
    }
}
