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
    /// Service for cp_TipoCarro records. Each operation passes straight to the DAO with no access
    /// or duplicate check.
    /// </summary>
    public class Servicioscp_TipoCarro : ServiciosBarraBotones<cp_TipoCarro, int>, IServicioscp_TipoCarro
    {
        #region Constructor

        /// <summary>
        /// Same object given to the base class, kept with its specific DAO type.
        /// </summary>
        private readonly Icp_TipoCarroDAO _DAO;
        public Servicioscp_TipoCarro(Icp_TipoCarroDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region IGenericServices

        /// <summary>
        /// Saves a new instance of the cp_TipoCarro type.
        /// </summary>
        /// <param name="entity">The cp_TipoCarro instance to save.</param>
        /// <returns>The saved cp_TipoCarro instance.</returns>
        public cp_TipoCarro Save(cp_TipoCarro entity)
        {
            // Saves with no session access, so this can run without an HTTP request.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Finds an existing cp_TipoCarro instance by its id.
        /// </summary>
        /// <param name="id">Id to find.</param>
        /// <returns>The found cp_TipoCarro instance.</returns>
        public cp_TipoCarro FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Find all instances cp_TipoCarro types.
        /// </summary>
        /// <returns>List of cp_TipoCarro instances.</returns>
        public IList<cp_TipoCarro> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Updates an existing cp_TipoCarro instance.
        /// </summary>
        /// <param name="entity">The cp_TipoCarro instance to update.</param>
        /// <returns>The updated cp_TipoCarro instance.</returns>
        public cp_TipoCarro Update(cp_TipoCarro entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes an existing cp_TipoCarro instance.
        /// </summary>
        /// <param name="entity">The cp_TipoCarro instance to delete.</param>
        public void Delete(cp_TipoCarro entity)
        {
            // MakeTransient removes the record with no prior check.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
