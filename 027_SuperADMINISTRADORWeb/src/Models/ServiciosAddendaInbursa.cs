using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service for AddendaInbursa records. All calls go straight to the DAO with no access or
    /// duplicate check.
    /// </summary>
    public class ServiciosAddendaInbursa : ServiciosBarraBotones<AddendaInbursa, int>, IServiciosAddendaInbursa
    {
        #region Constructor

        /// <summary>
        /// Same object given to the base class, kept with its specific DAO type.
        /// </summary>
        private readonly IAddendaInbursaDAO _DAO;
        public ServiciosAddendaInbursa(IAddendaInbursaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region IGenericServices

        /// <summary>
        /// Saves a new instance of the AddendaInbursa type.
        /// </summary>
        /// <param name="entity">The AddendaInbursa instance to save.</param>
        /// <returns>The saved AddendaInbursa instance.</returns>
        public AddendaInbursa Save(AddendaInbursa entity)
        {
            // No session is read, so this works outside an HTTP request.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Finds an existing AddendaInbursa instance by its id.
        /// </summary>
        /// <param name="id">Id to find.</param>
        /// <returns>The found AddendaInbursa instance.</returns>
        public AddendaInbursa FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Find all instances AddendaInbursa types.
        /// </summary>
        /// <returns>List of AddendaInbursa instances.</returns>
        public IList<AddendaInbursa> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Updates an existing AddendaInbursa instance.
        /// </summary>
        /// <param name="entity">The AddendaInbursa instance to update.</param>
        /// <returns>The updated AddendaInbursa instance.</returns>
        public AddendaInbursa Update(AddendaInbursa entity)
        {
            // Entity is written as given; no validation happens here.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes an existing AddendaInbursa instance.
        /// </summary>
        /// <param name="entity">The AddendaInbursa instance to delete.</param>
        public void Delete(AddendaInbursa entity)
        {
            // MakeTransient removes the record with no prior check.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
