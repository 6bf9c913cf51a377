namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using System;
    using System.Collections.Generic;
    using VelleLio.Base.Data;
    using VelleLio.Base.Excepciones;
    using VelleLio.Base.View;
    using VelleLio.Base.Utils;

    public class ServiciosEntidadFederativaSAT : ServiciosBarraBotones<EntidadFederativaSAT, int>, IServiciosEntidadFederativaSAT
    {
        private readonly IEntidadFederativaSATDAO _DAO;

        #region *** Extra methods ***

        /// <summary>    
        /// Inicializa una nueva instancia de la clase ServiciosEntidadFederativaSAT
        /// </summary>
        /// <param name="dao">Object IEntidadFederativaSATDAO</param>
        public ServiciosEntidadFederativaSAT(IEntidadFederativaSATDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guarda una entidad EntidadFederativaSAT
        /// </summary>
        /// <param name="entity">Objeto EntidadFederativaSAT</param>
        /// <returns>Entidad EntidadFederativaSAT</returns>
        public EntidadFederativaSAT Save(EntidadFederativaSAT entity)
        {
 		 	return _DAO.Save(entity);
        }

        /// <summary>
        /// Encuentra una entidad EntidadFederativaSAT
        /// </summary>
        /// <param name="id">Identificador del objeto</param>
        /// <returns>Entidad EntidadFederativaSAT</returns>
        public EntidadFederativaSAT FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Encuentra todas las entidades EntidadFederativaSAT
        /// </summary>
        /// <returns>Lista de Entidades EntidadFederativaSAT</returns>
        public IList<EntidadFederativaSAT> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza una entidad EntidadFederativaSAT
        /// </summary>
        /// <param name="entity">Objeto EntidadFederativaSAT</param>
        /// <returns>Entidad EntidadFederativaSAT</returns>
        public EntidadFederativaSAT Update(EntidadFederativaSAT entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un objeto EntidadFederativaSAT
        /// </summary>
        /// <param name="entity">Objeto EntidadFederativaSAT</param>
        public void Delete(EntidadFederativaSAT entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion *** Extra methods ***
    }
}
