/*
 * Exposes save, lookup by id, list-all, update and delete for EspecialProveedor records, handing
 * each call straight to the injected IEspecialProveedorDAO with no checks of its own. The same DAO
 * is passed to the ServiciosBarraBotones base and kept in _DAO for these calls.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEspecialProveedor : ServiciosBarraBotones<EspecialProveedor, int>,
                                        IServiciosEspecialProveedor
    {
        /// <summary>
        /// Holds the constructor's DAO typed as IEspecialProveedorDAO for the members below.
        /// </summary>
        private IEspecialProveedorDAO _DAO;
        /// <summary>
        /// Crea una nueva instancia de ServiciosEspecialProveedor.
        /// </summary>
        /// <param name="dao">El objeto DAO utilizado.</param>
        public ServiciosEspecialProveedor(IEspecialProveedorDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IServiciosEspecialProveedor Definición de miembros

        public EspecialProveedor Save(EspecialProveedor entity)
        {
            return _DAO.Save(entity);
        }

        public EspecialProveedor FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<EspecialProveedor> FindAll()
        {
            return _DAO.FindAll();
        }

        public EspecialProveedor Update(EspecialProveedor entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(EspecialProveedor entity)
        {
            // Deletion maps to the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }


        #endregion
    }
}
