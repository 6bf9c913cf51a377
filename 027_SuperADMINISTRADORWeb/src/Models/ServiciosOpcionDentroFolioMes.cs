/*
 * Service for OpcionDentroFolioMes records with integer keys, layered on ServiciosBarraBotones.
 * Its constructor passes one DAO to the base and also stores it for the typed CRUD methods. Save
 * first calls the inherited ExisteEntidadPorClave with the "Clave" property and the entity's
 * Clave, then saves. Update, FindById, FindAll and Delete delegate to the DAO without extra
 * checks.
 */
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Transaction;
using Spring.Transaction.Interceptor;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosOpcionDentroFolioMes : ServiciosBarraBotones<OpcionDentroFolioMes, int>, IServiciosOpcionDentroFolioMes
    {
        /// <summary>
        /// Typed alias of the DAO also given to the base class.
        /// </summary>
        private IOpcionDentroFolioMesDAO _DAO;

        public ServiciosOpcionDentroFolioMes(IOpcionDentroFolioMesDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public OpcionDentroFolioMes Save(OpcionDentroFolioMes entity)
        {
            string[] propiedades = new string[] { "Clave" };
            // The key check applies only on Save; Update skips it.
            ExisteEntidadPorClave(propiedades, entity.Clave);
            return _DAO.Save(entity);
        }

        public OpcionDentroFolioMes FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<OpcionDentroFolioMes> FindAll()
        {
            return _DAO.FindAll();
        }

        public OpcionDentroFolioMes Update(OpcionDentroFolioMes entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(OpcionDentroFolioMes entity)
        {
            // Removal is done through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }
    }
}
