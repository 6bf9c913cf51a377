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
    /// Service for ContrasenaCreditoAutoriza. All operations pass straight through to the DAO, with
    /// no company access check and no validation. Whatever is stored arrives unchanged from the
    /// caller.
    /// </summary>
    public class ServiciosContrasenaCreditoAutoriza : ServiciosBarraBotones<ContrasenaCreditoAutoriza, int>, IServiciosContrasenaCreditoAutoriza
    {
        #region Constructors

        private readonly IContrasenaCreditoAutorizaDAO _DAO;
        #region Versión Silverlight
        public ServiciosContrasenaCreditoAutoriza(IContrasenaCreditoAutorizaDAO dao)
            : base (dao)
        {
            _DAO = dao;
        }
        #endregion

        /// <summary>
        /// Guarda la entidad ContrasenaCreditoAutoriza pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a persistir</param>
        /// <returns>Entidad persistida</returns>
        public ContrasenaCreditoAutoriza Save(ContrasenaCreditoAutoriza entity)
        {
            // The entity is saved as given. Nothing about its values is transformed or checked
            // here.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Busca y recupera la entidad ContrasenaCreditoAutoriza con el id pasado por parámetro
        /// </summary>
        /// <param name="id">Identificador de búsqueda</param>
        /// <returns>Entidad recuperada</returns>
        public ContrasenaCreditoAutoriza FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Lista todos las entidades de tipo ContrasenaCreditoAutoriza
        /// </summary>
        /// <returns>Listado de entidades</returns>
        public IList<ContrasenaCreditoAutoriza> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Guarda la entidad ContrasenaCreditoAutoriza pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad actualizada</returns>
        public ContrasenaCreditoAutoriza Update(ContrasenaCreditoAutoriza entity)
        {
            // Update goes straight to the DAO, with no company access check.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina la entidad ContrasenaCreditoAutoriza pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void Delete(ContrasenaCreditoAutoriza entity)
        {
            // Removal goes through MakeTransient. Dependent rows are not handled here.
            _DAO.MakeTransient(entity); 
        }
        #endregion


        #region Versión Silverlight
        #endregion

        #region Private Methods
        #endregion
    }
}
