/*
 * Thin CRUD service for cp_TipoEstacion in which every member passes straight to the DAO with no
 * session, access or key checks.
 */
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class Servicioscp_TipoEstacion : ServiciosBarraBotones<cp_TipoEstacion, int>, IServicioscp_TipoEstacion
    {

        private readonly Icp_TipoEstacionDAO _DAO;

        public Servicioscp_TipoEstacion(Icp_TipoEstacionDAO dao)
                : base(dao)
        {
            _DAO = dao;
        }

        #region IServicioscp_TipoEstacion Members

        /// <summary>
        /// Saves directly through the DAO, with no validation here.
        /// </summary>
        public cp_TipoEstacion Save(cp_TipoEstacion entity)
        {
            return _DAO.Save(entity);
        }

        public cp_TipoEstacion FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<cp_TipoEstacion> FindAll()
        {
            return _DAO.FindAll();
        }

        public cp_TipoEstacion Update(cp_TipoEstacion entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removal uses the DAO's MakeTransient.
        /// </summary>
        public void Delete(cp_TipoEstacion entity)
        {
            _DAO.MakeTransient(entity);
        }

                #endregion
    }
}
