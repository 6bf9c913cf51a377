/*
 * Exposes doctor records through a service whose CRUD members, including the SL variants, pass
 * straight to the DAO with no access or key checks.
 */
using System.Collections;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosMedico : ServiciosBarraBotones<Medico, int>, IServiciosMedico
    {

        readonly IMedicoDAO _DAO;

        public ServiciosMedico(IMedicoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IGenericServices<Medico,int> Members

        /// <summary>
        /// Save and SaveSL are identical.
        /// </summary>
        public Medico Save(Medico entity)
        {
            return _DAO.Save(entity);
        }
        public Medico SaveSL(Medico entity)
        {
            return _DAO.Save(entity);
        }
        public Medico FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<Medico> FindAll()
        {
            return _DAO.FindAll();
        }
        /// <summary>
        /// Update and UpdateSL are identical.
        /// </summary>
        public Medico Update(Medico entity)
        {
            return _DAO.Update(entity);
        }
        public Medico UpdateSL(Medico entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// MakeTransient is the DAO's removal call.
        /// </summary>
        public void Delete(Medico entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
