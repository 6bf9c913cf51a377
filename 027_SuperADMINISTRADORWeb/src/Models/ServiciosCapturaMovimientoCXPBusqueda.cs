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
    /// Service for CapturaMovimientoCXPBusqueda records. Every operation goes straight to the DAO
    /// with no company access check and no duplicate key check.
    /// </summary>
    public class ServiciosCapturaMovimientoCXPBusqueda : ServiciosBarraBotones<CapturaMovimientoCXPBusqueda, int>, IServiciosCapturaMovimientoCXPBusqueda
    {
        #region Constructor

        /// <summary>
        /// Same object passed to the base class, kept with its specific DAO type.
        /// </summary>
        private readonly ICapturaMovimientoCXPBusquedaDAO _DAO;
        public ServiciosCapturaMovimientoCXPBusqueda(ICapturaMovimientoCXPBusquedaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region IGenericServices

        /// <summary>
        /// Saves a new instance of the CapturaMovimientoCXPBusqueda type.
        /// </summary>
        /// <param name="entity">The CapturaMovimientoCXPBusqueda instance to save.</param>
        /// <returns>The saved CapturaMovimientoCXPBusqueda instance.</returns>
        public CapturaMovimientoCXPBusqueda Save(CapturaMovimientoCXPBusqueda entity)
        {
            // Saves with no session lookup, so this can run outside a web request.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Finds an existing CapturaMovimientoCXPBusqueda instance by its id.
        /// </summary>
        /// <param name="id">Id to find.</param>
        /// <returns>The found CapturaMovimientoCXPBusqueda instance.</returns>
        public CapturaMovimientoCXPBusqueda FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Find all instances CapturaMovimientoCXPBusqueda types.
        /// </summary>
        /// <returns>List of CapturaMovimientoCXPBusqueda instances.</returns>
        public IList<CapturaMovimientoCXPBusqueda> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Updates an existing CapturaMovimientoCXPBusqueda instance.
        /// </summary>
        /// <param name="entity">The CapturaMovimientoCXPBusqueda instance to update.</param>
        /// <returns>The updated CapturaMovimientoCXPBusqueda instance.</returns>
        public CapturaMovimientoCXPBusqueda Update(CapturaMovimientoCXPBusqueda entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes an existing CapturaMovimientoCXPBusqueda instance.
        /// </summary>
        /// <param name="entity">The CapturaMovimientoCXPBusqueda instance to delete.</param>
        public void Delete(CapturaMovimientoCXPBusqueda entity)
        {
            // MakeTransient removes the record; nothing is checked first.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
