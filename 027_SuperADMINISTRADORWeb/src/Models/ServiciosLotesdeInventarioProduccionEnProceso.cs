namespace SuperADMINISTRADOR.Web.Models
{
    #region referencias
    using System;
    using System.Collections.Generic;
    using System.Web;

    using VelleLio.Base.Excepciones;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using VelleLio.Infraestructure.Core.DataInterfaces;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    using Spring.Context;
    using Spring.Context.Support;
    #endregion
    /// <summary>
    /// Clase de la capa de Negocio o Dominio del Negocio
    /// </summary>
    public class ServiciosLotesdeInventarioProduccionEnProceso : ServiciosBarraBotones<LotesdeInventarioProduccionEnProceso, int>, IServiciosLotesdeInventarioProduccionEnProceso
    {
        /// <summary>
        /// Service for production-in-process inventory lots. Save and Update first require company
        /// access. Delete and the finders do not.
        /// </summary>
        private readonly ILotesdeInventarioProduccionEnProcesoDAO _DAO;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dao">Interfaz de la capa de acceso a datos</param>
        public ServiciosLotesdeInventarioProduccionEnProceso(ILotesdeInventarioProduccionEnProcesoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Metodo para guardar una instancia de la entidad (LotesdeInventarioProduccionEnProceso)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (LotesdeInventarioProduccionEnProceso)</param>
        /// <returns>Instancia guardada sin problemas</returns>
        public LotesdeInventarioProduccionEnProceso Save(LotesdeInventarioProduccionEnProceso entity)
        {
            // The company service comes from the Spring context on each call. This needs both the
            // context and a live HTTP session.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The company id is read from Session["idEmpresa"]. A missing entry throws before the
            // access check, and a non-numeric one makes Convert.ToInt32 throw.
            bool accesodeCampos = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesodeCampos)
            {
                // When access is denied, ERROR0001 is raised and nothing is saved.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Metodo para buscar por el Id a una instancia de la entidad (LotesdeInventarioProduccionEnProceso)
        /// </summary>
        /// <param name="id">Id de la entidad (LotesdeInventarioProduccionEnProceso)</param>
        /// <returns>La entidad (LotesdeInventarioProduccionEnProceso) encontrada por el id</returns>
        public LotesdeInventarioProduccionEnProceso FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Metodo para obtener todas las instancias de la entidad (LotesdeInventarioProduccionEnProceso)
        /// </summary>
        /// <returns>IList de la entidad (LotesdeInventarioProduccionEnProceso)</returns>
        public IList<LotesdeInventarioProduccionEnProceso> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Metodo para modificar una instancia de la entidad (LotesdeInventarioProduccionEnProceso)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (LotesdeInventarioProduccionEnProceso)</param>
        /// <returns>Instancia de la entidad (LotesdeInventarioProduccionEnProceso) actualizado</returns>
        public LotesdeInventarioProduccionEnProceso Update(LotesdeInventarioProduccionEnProceso entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // This is the same access check as Save, so it must hold before any update is written.
            bool accesodeCampos = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesodeCampos)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Metodo para eliminar una instancia de la entidad (LotesdeInventarioProduccionEnProceso)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (LotesdeInventarioProduccionEnProceso)</param>
        public void Delete(LotesdeInventarioProduccionEnProceso entity)
        {
            // Delete makes no company-access check, unlike Save and Update.
            _DAO.MakeTransient(entity);
        }
    }
}
