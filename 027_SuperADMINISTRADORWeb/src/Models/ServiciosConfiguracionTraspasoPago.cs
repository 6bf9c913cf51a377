using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using Spring.Context;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary> 
    /// ServiciosConfiguracionTraspasoPago is a Service Layer class that implements all requirements established by 
    /// the User Stories that are assigned to it.
    /// </summary>
    public class ServiciosConfiguracionTraspasoPago : ServiciosBarraBotones<ConfiguracionTraspasoPago, int>,
        IServiciosConfiguracionTraspasoPago
    {
        #region Private variables
        /// <summary>
        /// Variable para relacionar con la interface que va a utilizar la clase
        /// </summary>
        private readonly IConfiguracionTraspasoPagoDAO _DAO;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the ServiciosConfiguracionTraspasoPago class.
        /// </summary>
        public ServiciosConfiguracionTraspasoPago(IConfiguracionTraspasoPagoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region ServiciosConfiguracionTraspasoPago Members

        /// <summary>
        /// save an entity and return it
        /// </summary>
        /// <param name="entity">entity to save</param>
        /// <returns>saved entity</returns>
        public ConfiguracionTraspasoPago Save(ConfiguracionTraspasoPago entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// find an entity by its id
        /// </summary>
        /// <param name="id">id to find</param>
        /// <returns>loaded entity</returns>
        public ConfiguracionTraspasoPago FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// get all the entities
        /// </summary>
        /// <returns> all the entities </returns>
        public IList<ConfiguracionTraspasoPago> FindAll()
        {
            return _DAO.FindAll();
        }


        /// <summary>
        /// update an entity 
        /// </summary>
        /// <param name="entity">entity to update</param>
        /// <returns>updated entity</returns>
        public ConfiguracionTraspasoPago Update(ConfiguracionTraspasoPago entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// delete an entity
        /// </summary>
        /// <param name="entity">entity to delete</param>
        public void Delete(ConfiguracionTraspasoPago entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }

}
