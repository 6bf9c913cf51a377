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
    /// Service for cp_CveTransporte. All operations pass straight through to the DAO, with no
    /// company access check and no validation.
    /// </summary>
    public class Servicioscp_CveTransporte : ServiciosBarraBotones<cp_CveTransporte, int>, IServicioscp_CveTransporte
    {
        #region Constructors

        private readonly Icp_CveTransporteDAO _DAO;

        public Servicioscp_CveTransporte(Icp_CveTransporteDAO dao)
            : base (dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guarda la entidad cp_CveTransporte pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a persistir</param>
        /// <returns>Entidad persistida</returns>
        public cp_CveTransporte Save(cp_CveTransporte entity)
        {
            // Persists the entity without checking the session company or running a duplicate
            // check on any key.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Busca y recupera la entidad cp_CveTransporte con el id pasado por parámetro
        /// </summary>
        /// <param name="id">Identificador de búsqueda</param>
        /// <returns>Entidad recuperada</returns>
        public cp_CveTransporte FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Lista todos las entidades de tipo cp_CveTransporte
        /// </summary>
        /// <returns>Listado de entidades</returns>
        public IList<cp_CveTransporte> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Guarda la entidad cp_CveTransporte pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad actualizada</returns>
        public cp_CveTransporte Update(cp_CveTransporte entity)
        {
            // Update goes straight to the DAO. Nothing is validated at this level.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina la entidad cp_CveTransporte pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void Delete(cp_CveTransporte entity)
        {
            // Removal goes through MakeTransient. Rows that reference this entity are not handled
            // here.
            _DAO.MakeTransient(entity); 
        }
        #endregion


        #region Versión Silverlight
        #endregion

        #region Private Methods
        #endregion
    }
}
