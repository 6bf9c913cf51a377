/*
 * Passes HistoricoPrecios entities straight to the injected DAO with no validation, session access
 * or audit data. Save and SaveSL both call _DAO.Save, Update and UpdateSL both call _DAO.Update,
 * and Delete calls MakeTransient.
 */
#region

using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosHistoricoPrecios : ServiciosBarraBotones<HistoricoPrecios, int>, IServiciosHistoricoPrecios
    {
        /// <summary>
        /// The same DAO instance is also handed to the base class through the constructor.
        /// </summary>
        private IHistoricoPreciosDAO _DAO;
        public ServiciosHistoricoPrecios(IHistoricoPreciosDAO dao)
			: base(dao)
		{
             _DAO = dao;
        }

        #region IServices<HistoricoPrecios,int> Members

        public HistoricoPrecios Save(HistoricoPrecios entity)
        {
           
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Same as Save; there is no duplicate-key check before the insert.
        /// </summary>
        public HistoricoPrecios SaveSL(HistoricoPrecios entity)
        {
           
         
            return _DAO.Save(entity);
        }
        public HistoricoPrecios FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<HistoricoPrecios> FindAll()
        {
            return _DAO.FindAll();
        }

        public HistoricoPrecios Update(HistoricoPrecios entity)
        {
            return _DAO.Update(entity);
        }
        public HistoricoPrecios UpdateSL(HistoricoPrecios entity)
        {
           
            return _DAO.Update(entity);
        }
        public void Delete(HistoricoPrecios entity)
        {
            _DAO.MakeTransient(entity);
        }



        #endregion
    }
}
