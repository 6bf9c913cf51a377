using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using Spring.Context;
using System.Data.SqlClient;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service for RutaEntregaRemision. Every method passes straight through to the DAO, with no
    /// company access check and no validation.
    /// </summary>
    public class ServiciosRutaEntregaRemision : ServiciosBarraBotones<RutaEntregaRemision, int>, IServiciosRutaEntregaRemision
    {
        #region Constructors

        private readonly IRutaEntregaRemisionDAO _DAO;

        public ServiciosRutaEntregaRemision(IRutaEntregaRemisionDAO dao)
            : base (dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guarda la entidad RutaEntregaRemision pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a persistir</param>
        /// <returns>Entidad persistida</returns>
        public RutaEntregaRemision Save(RutaEntregaRemision entity)
        {
            // Unlike the services that gate Save, this one persists the entity without reading the
            // session company.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Busca y recupera la entidad RutaEntregaRemision con el id pasado por parámetro
        /// </summary>
        /// <param name="id">Identificador de búsqueda</param>
        /// <returns>Entidad recuperada</returns>
        public RutaEntregaRemision FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Lista todos las entidades de tipo RutaEntregaRemision
        /// </summary>
        /// <returns>Listado de entidades</returns>
        public IList<RutaEntregaRemision> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Guarda la entidad RutaEntregaRemision pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad actualizada</returns>
        public RutaEntregaRemision Update(RutaEntregaRemision entity)
        {
            // Update goes straight to the DAO. No check or child-row handling happens at this
            // level.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina la entidad RutaEntregaRemision pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void Delete(RutaEntregaRemision entity)
        {
            // Removal goes through MakeTransient on the DAO. Any rows that depend on the entity
            // are not handled here.
            _DAO.MakeTransient(entity); 
        }
        #endregion


        #region Versión Silverlight
        #endregion

        #region Private Methods
        #endregion
    }
}
