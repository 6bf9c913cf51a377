/*
 * Service for TipoConductoEntrega entities; each member passes its call straight to the injected
 * DAO with no validation, access check or other processing.
 */
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoConductoEntrega : ServiciosBarraBotones<TipoConductoEntrega, int>, IServiciosTipoConductoEntrega
    {
        #region "HEAD"
        /// <summary>
        /// Holds the specific DAO interface, the same object that is passed to the base class
        /// constructor.
        /// </summary>
        private readonly ITipoConductoEntregaDAO _DAO;
        #endregion

        #region "CONSTRUCTORES"
        public ServiciosTipoConductoEntrega(ITipoConductoEntregaDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region "METODOS PUBLICOS"
        public TipoConductoEntrega Save(TipoConductoEntrega entity)
        {
            return _DAO.Save(entity);
        }
        public TipoConductoEntrega FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<TipoConductoEntrega> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoConductoEntrega Update(TipoConductoEntrega entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion is handed to the DAO's MakeTransient; no check on the entity runs here.
        /// </summary>
        public void Delete(TipoConductoEntrega entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
