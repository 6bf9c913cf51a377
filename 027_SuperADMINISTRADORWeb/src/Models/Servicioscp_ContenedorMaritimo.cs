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
    /// Service for cp_ContenedorMaritimo records. Every call goes directly to the DAO; there is no
    /// company access check.
    /// </summary>
    public class Servicioscp_ContenedorMaritimo : ServiciosBarraBotones<cp_ContenedorMaritimo, int>, IServicioscp_ContenedorMaritimo
    {
        #region Constructor

        /// <summary>
        /// Same object passed to the base class, kept with its specific DAO type.
        /// </summary>
        private readonly Icp_ContenedorMaritimoDAO _DAO;
        public Servicioscp_ContenedorMaritimo(Icp_ContenedorMaritimoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region IGenericServices

        /// <summary>
        /// Saves a new instance of the cp_ContenedorMaritimo type.
        /// </summary>
        /// <param name="entity">The cp_ContenedorMaritimo instance to save.</param>
        /// <returns>The saved cp_ContenedorMaritimo instance.</returns>
        public cp_ContenedorMaritimo Save(cp_ContenedorMaritimo entity)
        {
            // No session lookup or key check happens before the save.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Finds an existing cp_ContenedorMaritimo instance by its id.
        /// </summary>
        /// <param name="id">Id to find.</param>
        /// <returns>The found cp_ContenedorMaritimo instance.</returns>
        public cp_ContenedorMaritimo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Find all instances cp_ContenedorMaritimo types.
        /// </summary>
        /// <returns>List of cp_ContenedorMaritimo instances.</returns>
        public IList<cp_ContenedorMaritimo> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Updates an existing cp_ContenedorMaritimo instance.
        /// </summary>
        /// <param name="entity">The cp_ContenedorMaritimo instance to update.</param>
        /// <returns>The updated cp_ContenedorMaritimo instance.</returns>
        public cp_ContenedorMaritimo Update(cp_ContenedorMaritimo entity)
        {
            // Writes whatever the entity holds; nothing is validated here.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes an existing cp_ContenedorMaritimo instance.
        /// </summary>
        /// <param name="entity">The cp_ContenedorMaritimo instance to delete.</param>
        public void Delete(cp_ContenedorMaritimo entity)
        {
            // MakeTransient removes the record with no prior check.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
