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
    /// Service for ComplementoCartaPorte. All operations pass straight through to the DAO, with no
    /// company access check and no validation.
    /// </summary>
    public class ServiciosComplementoCartaPorte : ServiciosBarraBotones<ComplementoCartaPorte, int>, IServiciosComplementoCartaPorte
    {
        #region Constructors

        private readonly IComplementoCartaPorteDAO _DAO;

        public ServiciosComplementoCartaPorte(IComplementoCartaPorteDAO dao)
            : base (dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guarda la entidad ComplementoCartaPorte pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a persistir</param>
        /// <returns>Entidad persistida</returns>
        public ComplementoCartaPorte Save(ComplementoCartaPorte entity)
        {
            // Persists the entity without checking the session company. Any child collections are
            // left to the DAO mapping.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Busca y recupera la entidad ComplementoCartaPorte con el id pasado por parámetro
        /// </summary>
        /// <param name="id">Identificador de búsqueda</param>
        /// <returns>Entidad recuperada</returns>
        public ComplementoCartaPorte FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Lista todos las entidades de tipo ComplementoCartaPorte
        /// </summary>
        /// <returns>Listado de entidades</returns>
        public IList<ComplementoCartaPorte> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Guarda la entidad ComplementoCartaPorte pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad actualizada</returns>
        public ComplementoCartaPorte Update(ComplementoCartaPorte entity)
        {
            // Update goes straight to the DAO. No detail numbering or orphan removal happens here,
            // unlike the commission scheme service.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina la entidad ComplementoCartaPorte pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void Delete(ComplementoCartaPorte entity)
        {
            // Removal goes through MakeTransient. Rows that depend on the complement are not
            // handled here.
            _DAO.MakeTransient(entity); 
        }
        #endregion


        #region Versión Silverlight
        #endregion

        #region Private Methods
        #endregion
    }
}
