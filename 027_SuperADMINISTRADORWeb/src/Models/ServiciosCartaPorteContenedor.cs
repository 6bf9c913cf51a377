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
    /// Service for CartaPorteContenedor records. Each operation passes directly to the DAO with no
    /// company access check.
    /// </summary>
    public class ServiciosCartaPorteContenedor : ServiciosBarraBotones<CartaPorteContenedor, int>, IServiciosCartaPorteContenedor
    {
        #region Constructor

        /// <summary>
        /// Same object passed to the base class, kept with its specific DAO type.
        /// </summary>
        private readonly ICartaPorteContenedorDAO _DAO;
        public ServiciosCartaPorteContenedor(ICartaPorteContenedorDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region IGenericServices

        /// <summary>
        /// Saves a new instance of the CartaPorteContenedor type.
        /// </summary>
        /// <param name="entity">The CartaPorteContenedor instance to save.</param>
        /// <returns>The saved CartaPorteContenedor instance.</returns>
        public CartaPorteContenedor Save(CartaPorteContenedor entity)
        {
            // Saved without checking the session company or existing keys.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Finds an existing CartaPorteContenedor instance by its id.
        /// </summary>
        /// <param name="id">Id to find.</param>
        /// <returns>The found CartaPorteContenedor instance.</returns>
        public CartaPorteContenedor FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Find all instances CartaPorteContenedor types.
        /// </summary>
        /// <returns>List of CartaPorteContenedor instances.</returns>
        public IList<CartaPorteContenedor> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Updates an existing CartaPorteContenedor instance.
        /// </summary>
        /// <param name="entity">The CartaPorteContenedor instance to update.</param>
        /// <returns>The updated CartaPorteContenedor instance.</returns>
        public CartaPorteContenedor Update(CartaPorteContenedor entity)
        {
            // Entity is written as given; no validation happens here.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes an existing CartaPorteContenedor instance.
        /// </summary>
        /// <param name="entity">The CartaPorteContenedor instance to delete.</param>
        public void Delete(CartaPorteContenedor entity)
        {
            // MakeTransient removes the record with no prior check.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
