/*
 * Provides create, read, update and delete for LocalidadSAT by passing each call straight to the
 * injected ILocalidadSATDAO, which is also handed to the ServiciosBarraBotones base. There are no
 * access checks and no session state, so each method returns whatever the DAO returns.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosLocalidadSAT :  ServiciosBarraBotones<LocalidadSAT, int>, IServiciosLocalidadSAT
    {
        #region Constructor DAO

        /// <summary>
        /// Typed copy of the same DAO given to the base constructor, kept so these methods can call
        /// its LocalidadSAT-specific signatures.
        /// </summary>
        private readonly ILocalidadSATDAO _DAO;

        public ServiciosLocalidadSAT(ILocalidadSATDAO dao)
            :base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region Metodos IServiciosLocalidadSAT Members


        public LocalidadSAT Save(LocalidadSAT entity)
        {
          

            return _DAO.Save(entity);
        }


        public LocalidadSAT FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<LocalidadSAT> FindAll()
        {
            return _DAO.FindAll();
        }

        public LocalidadSAT Update(LocalidadSAT entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(LocalidadSAT entity)
        {
            // Removal goes through the DAO's MakeTransient, and nothing is returned to the caller.
            _DAO.MakeTransient(entity);
        }
        #endregion




    }
}
