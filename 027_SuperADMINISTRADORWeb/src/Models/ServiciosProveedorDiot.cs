/*
 * Exposes create, read, update and delete for ProveedorDiot records by forwarding each call
 * directly to the injected IProveedorDiotDAO, with no checks of its own. The same DAO is also
 * passed to the ServiciosBarraBotones base.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosProveedorDiot : ServiciosBarraBotones<ProveedorDiot, int>, IServiciosProveedorDiot
    {
        #region Membrs

        /// <summary>
        /// This is the same instance the base constructor receives, kept as IProveedorDiotDAO so
        /// these methods can call it directly.
        /// </summary>
        private IProveedorDiotDAO _DAO;

        #endregion

        #region Constructores

        public ServiciosProveedorDiot(IProveedorDiotDAO dao) : base(dao) 
        {
            _DAO = dao;
        }

        #endregion

        #region Metodos

        public ProveedorDiot Save(ProveedorDiot entity)
        {
            return _DAO.Save(entity);
        }

        public ProveedorDiot FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ProveedorDiot> FindAll()
        {
            return _DAO.FindAll();
        }

        public ProveedorDiot Update(ProveedorDiot entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion goes through the DAO's MakeTransient, and the entity is not checked here first.
        /// </summary>
        public void Delete(ProveedorDiot entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
