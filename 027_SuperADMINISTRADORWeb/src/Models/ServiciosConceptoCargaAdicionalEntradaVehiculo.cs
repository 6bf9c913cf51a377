#region Using Directives

using System;
using System.Data.SqlClient;

using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate.Linq;
using System.Collections.Generic;
using System.Web;


#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Implementación de los servicios de aplicación del negocio
    /// </summary>
    public class ServiciosConceptoCargaAdicionalEntradaVehiculo : ServiciosBarraBotones<ConceptoCargaAdicionalEntradaVehiculo, int>, IServiciosConceptoCargaAdicionalEntradaVehiculo
    {
        #region Atributos

        /// <summary>
        /// Typed DAO kept next to the base-class copy so entity-specific calls are available.
        /// </summary>
        private readonly IConceptoCargaAdicionalEntradaVehiculoDAO _DAO;
        
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor de la Clase
        /// </summary>
        /// <param name="dao">Objeto DAO</param>
        public ServiciosConceptoCargaAdicionalEntradaVehiculo(IConceptoCargaAdicionalEntradaVehiculoDAO dao) : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region implementation of IgenericService

        /// <summary>
        /// Guarda un objeto de tipo ConceptoCargaAdicionalEntradaVehiculo 
        /// </summary>
        /// <param name="entity">Objeto de negocio ConceptoCargaAdicionalEntradaVehiculo</param>
        /// <returns>Objeto de negocio ConceptoCargaAdicionalEntradaVehiculo guardado</returns>
        public ConceptoCargaAdicionalEntradaVehiculo Save(ConceptoCargaAdicionalEntradaVehiculo entity)
        {
            // The plain interface methods delegate to their SL versions, so the access and
            // duplicate checks apply on both paths.
            return SaveSL(entity);
        }


        /// <summary>
        /// Guarda un objeto de tipo ConceptoCargaAdicionalEntradaVehiculo 
        /// </summary>
        /// <param name="entity">Objeto de negocio ConceptoCargaAdicionalEntradaVehiculo</param>
        /// <returns>Objeto de negocio ConceptoCargaAdicionalEntradaVehiculo guardado</returns>
        public ConceptoCargaAdicionalEntradaVehiculo SaveSL(ConceptoCargaAdicionalEntradaVehiculo entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");


            #region validar empresa

            // The company id is read from the web session, which must exist and hold "idEmpresa";
            // a missing value throws before the access check.
            bool resultado = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));

            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }


            #endregion

            // The duplicate-key check on Clave runs only after access is granted.
            ExisteEntidadPorClave(new[]{"Clave"}, entity.Clave);//Valida repetidos en Lista
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Obtiene un objeto de tipo ConceptoCargaAdicionalEntradaVehiculo mediante su Id
        /// </summary>
        /// <param name="id">Valor del tipo Int32 que representa la Id del ConceptoCargaAdicionalEntradaVehiculo</param>
        /// <returns>Objeto de negocio ConceptoCargaAdicionalEntradaVehiculo</returns>
        public ConceptoCargaAdicionalEntradaVehiculo FindById(int  id)
        {
            return FindByIdSL(id);
        }


        /// <summary>
        /// Obtiene un objeto de tipo ConceptoCargaAdicionalEntradaVehiculo mediante su Id
        /// </summary>
        /// <param name="id">Valor del tipo Int32 que representa la Id del ConceptoCargaAdicionalEntradaVehiculo</param>
        /// <returns>Objeto de negocio ConceptoCargaAdicionalEntradaVehiculo</returns>
        public ConceptoCargaAdicionalEntradaVehiculo FindByIdSL(int id)
        {
            // The DAO result is returned as is; a missing id is not checked here.
            ConceptoCargaAdicionalEntradaVehiculo entity = _DAO.FindById(id);
          
            return entity;
        }

        /// <summary>
        /// Obtiene todos los objetos de tipo ConceptoCargaAdicionalEntradaVehiculo
        /// </summary>
        /// <returns>Objetos de negocio ConceptoCargaAdicionalEntradaVehiculo</returns>
        public IList<ConceptoCargaAdicionalEntradaVehiculo> FindAll()
        {
            return FindAllSL();
        }

        /// <summary>
        /// Obtiene todos los objetos de tipo ConceptoCargaAdicionalEntradaVehiculo
        /// </summary>
        /// <returns>Objetos de negocio ConceptoCargaAdicionalEntradaVehiculo</returns>
        public IList<ConceptoCargaAdicionalEntradaVehiculo> FindAllSL()
        {
            IList<ConceptoCargaAdicionalEntradaVehiculo> list = _DAO.FindAll();
            return list;
        }

        /// <summary>
        /// Actualiza un objeto de tipo ConceptoCargaAdicionalEntradaVehiculo
        /// </summary>
        /// <param name="entity">Objeto de negocio ConceptoCargaAdicionalEntradaVehiculo</param>
        /// <returns>Objeto de negocio ConceptoCargaAdicionalEntradaVehiculo actualizado</returns>
        public ConceptoCargaAdicionalEntradaVehiculo Update(ConceptoCargaAdicionalEntradaVehiculo entity)
        {
            return UpdateSL(entity);
        }


        /// <summary>
        /// Actualiza un objeto de tipo ConceptoCargaAdicionalEntradaVehiculo
        /// </summary>
        /// <param name="entity">Objeto de negocio ConceptoCargaAdicionalEntradaVehiculo</param>
        /// <returns>Objeto de negocio ConceptoCargaAdicionalEntradaVehiculo actualizado</returns>
        public ConceptoCargaAdicionalEntradaVehiculo UpdateSL(ConceptoCargaAdicionalEntradaVehiculo entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            #region validar empresa

            bool resultado = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));

            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }


            #endregion

            // Updates are checked for company access but not for duplicate keys, unlike SaveSL.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un objeto de tipo ConceptoCargaAdicionalEntradaVehiculo
        /// </summary>
        /// <param name="entity">Objeto de negocio ConceptoCargaAdicionalEntradaVehiculo</param>
        public void Delete(ConceptoCargaAdicionalEntradaVehiculo entity)
        {
            DeleteSL(entity);
        }


        /// <summary>
        /// Elimina un objeto de tipo ConceptoCargaAdicionalEntradaVehiculo
        /// </summary>
        /// <param name="entity">Objeto de negocio ConceptoCargaAdicionalEntradaVehiculo</param>
        public void DeleteSL(ConceptoCargaAdicionalEntradaVehiculo entity)
        {
            // Deletion goes straight to the DAO with no company access check.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
