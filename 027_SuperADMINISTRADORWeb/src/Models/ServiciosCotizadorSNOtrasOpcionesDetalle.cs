using System;
using System.Collections;
using System.Collections.Generic;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System.Web;
using Spring.Context;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>Servicios disponibles para las Entidades de CotizadorSNOtrasOpcionesDetalle</summary>
    public class ServiciosCotizadorSNOtrasOpcionesDetalle : ServiciosBarraBotones<CotizadorSNOtrasOpcionesDetalle, int>, IServiciosCotizadorSNOtrasOpcionesDetalle
    {
        /// <summary> Objeto de acceso a datos o Builder
        /// </summary>
        private readonly ICotizadorSNOtrasOpcionesDetalleDAO _DAO;
        /// <summary> Constructor
        /// <param name="dao">Es el Builder instanciado pr Spring</param>
        /// </summary>
        public ServiciosCotizadorSNOtrasOpcionesDetalle(ICotizadorSNOtrasOpcionesDetalleDAO dao)
            : base(dao)
        {
            // The same instance goes to the base class and is kept here typed as the specific DAO,
            // so this class can call it directly.
            _DAO = dao;
        }
        /// <summary>Guarda una entidad en la base</summary>
        /// <param name="entity">Entidad a guardar</param>
        public CotizadorSNOtrasOpcionesDetalle Save(CotizadorSNOtrasOpcionesDetalle entity)
        {
            // Save always goes through SaveSL, so the company access check also applies to callers
            // that use Save.
            return SaveSL(entity);
        }
        /// <summary>Guarda la entidad en SideLine</summary>
        /// <param name="entity">Entidad a guardar</param>
        public CotizadorSNOtrasOpcionesDetalle SaveSL(CotizadorSNOtrasOpcionesDetalle entity)
        {
            // Verificamos que tiene permisos de guardar
            IApplicationContext contexto = ContextRegistry.GetContext();
            // The service is looked up by name in the Spring context on every call rather than
            // injected, so a bean named "ServiciosEmpresa" must exist and implement
            // IServiciosEmpresa, or the cast fails.
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            // This requires "idEmpresa" in the current HTTP session. If the key is missing,
            // ToString throws a NullReferenceException, and a non-numeric value makes
            // Convert.ToInt32 throw a FormatException. Outside a request, HttpContext.Current is
            // null.
            bool acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!acceso)
            {
                // Access is checked before anything reaches the DAO, so a denied company never
                // writes anything.
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Save(entity);
        }
        /// <summary>Regresa una entidad a partir del id que recibe</summary>
        /// <param name="id">Id de la entidad que se busca</param>
        public CotizadorSNOtrasOpcionesDetalle FindById(int id)
        {
            // Reads go to the DAO without the company access check that Save and Update perform.
            return FindByIdSL(id);
        }
        /// <summary>Regresa una entidad de CotizadorSNOtrasOpcionesDetalle a partir de su id, en SideLine</summary>
        /// <param name="id">Id de la entidad que se busca</param>
        public CotizadorSNOtrasOpcionesDetalle FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }
        /// <summary>Regresa la lista de objetos CotizadorSNOtrasOpcionesDetalle almacenados en base de datos</summary>
        public IList<CotizadorSNOtrasOpcionesDetalle> FindAll()
        {
            // The whole table is returned unfiltered; an empty table gives whatever the DAO
            // returns for no rows.
            return FindAllSL();
        }
        /// <summary>Regresa la lista de CotizadorSNOtrasOpcionesDetalle en SideLine</summary>
        public IList<CotizadorSNOtrasOpcionesDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }
        /// <summary>Actualiza una entidad en la base</summary>
        /// <param name="entity">Entidad a actualizar</param>
        public CotizadorSNOtrasOpcionesDetalle Update(CotizadorSNOtrasOpcionesDetalle entity)
        {
            // Update goes through UpdateSL, so it runs the same session-based access check as
            // Save.
            return UpdateSL(entity);
        }
        /// <summary>Actualiza una entidad en SideLine</summary>
        /// <param name="entity">Entidad a actualizada</param>
        public CotizadorSNOtrasOpcionesDetalle UpdateSL(CotizadorSNOtrasOpcionesDetalle entity)
        {
            // Verificamos que tiene permisos de guardar
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            // This is the same lookup and session parsing as in SaveSL, with the same failure
            // cases for a missing or non-numeric "idEmpresa".
            bool acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity); 
        }
        /// <summary>Elimina una entidad en la base</summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void Delete(CotizadorSNOtrasOpcionesDetalle entity)
        {
            // Delete runs no access check, unlike Save and Update.
            DeleteSL(entity);
        }
        /// <summary>Elimina una entidad en SideLine</summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void DeleteSL(CotizadorSNOtrasOpcionesDetalle entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
