/*
 * Gives CRUD access to TipoConceptoCaja records by passing each call to ITipoConceptoCajaDAO,
 * which is also given to the ServiciosBarraBotones base.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoConceptoCaja : ServiciosBarraBotones<TipoConceptoCaja, int>, IServiciosTipoConceptoCaja
    {

        private readonly ITipoConceptoCajaDAO _DAO;

        public ServiciosTipoConceptoCaja(ITipoConceptoCajaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #region Metodos CRUD

        /// <summary>
        /// Always calls the DAO's Save with no Id check and returns the DAO's result. SaveSL
        /// behaves the same way.
        /// </summary>
        public TipoConceptoCaja Save(TipoConceptoCaja entity)
        {
            return _DAO.Save(entity);
        }

        public TipoConceptoCaja SaveSL(TipoConceptoCaja entity)
        {
            return _DAO.Save(entity);
        }

        public TipoConceptoCaja FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoConceptoCaja> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoConceptoCaja Update(TipoConceptoCaja entity)
        {
            return _DAO.Update(entity);
        }

         /// <summary>
         /// Same as Update: returns the DAO's result.
         /// </summary>
         public TipoConceptoCaja UpdateSL(TipoConceptoCaja entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes through the DAO's MakeTransient.
        /// </summary>
        public void Delete(TipoConceptoCaja entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
