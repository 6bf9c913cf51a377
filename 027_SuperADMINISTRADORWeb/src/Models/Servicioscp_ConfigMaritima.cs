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
    /// Service for cp_ConfigMaritima records. All operations go straight to the DAO with no access
    /// or duplicate check.
    /// </summary>
    public class Servicioscp_ConfigMaritima : ServiciosBarraBotones<cp_ConfigMaritima, int>, IServicioscp_ConfigMaritima
    {
        #region Constructor

        /// <summary>
        /// Same object the base class receives, kept with its specific DAO type.
        /// </summary>
        private readonly Icp_ConfigMaritimaDAO _DAO;
        public Servicioscp_ConfigMaritima(Icp_ConfigMaritimaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region IGenericServices

        /// <summary>
        /// Saves a new instance of the cp_ConfigMaritima type.
        /// </summary>
        /// <param name="entity">The cp_ConfigMaritima instance to save.</param>
        /// <returns>The saved cp_ConfigMaritima instance.</returns>
        public cp_ConfigMaritima Save(cp_ConfigMaritima entity)
        {
            // No session is read, so this works outside an HTTP request.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Finds an existing cp_ConfigMaritima instance by its id.
        /// </summary>
        /// <param name="id">Id to find.</param>
        /// <returns>The found cp_ConfigMaritima instance.</returns>
        public cp_ConfigMaritima FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Find all instances cp_ConfigMaritima types.
        /// </summary>
        /// <returns>List of cp_ConfigMaritima instances.</returns>
        public IList<cp_ConfigMaritima> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Updates an existing cp_ConfigMaritima instance.
        /// </summary>
        /// <param name="entity">The cp_ConfigMaritima instance to update.</param>
        /// <returns>The updated cp_ConfigMaritima instance.</returns>
        public cp_ConfigMaritima Update(cp_ConfigMaritima entity)
        {
            // Entity is written as given; no validation happens here.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes an existing cp_ConfigMaritima instance.
        /// </summary>
        /// <param name="entity">The cp_ConfigMaritima instance to delete.</param>
        public void Delete(cp_ConfigMaritima entity)
        {
            // MakeTransient removes the record with no prior check.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
