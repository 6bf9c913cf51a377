/*
 * Passes TipoCartaPorte saves, lookups, updates and deletes straight to ITipoCartaPorteDAO with no
 * access or key checks, and also hands the same DAO to the ServiciosBarraBotones base class.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCartaPorte : ServiciosBarraBotones<TipoCartaPorte, int>, IServiciosTipoCartaPorte
    {
        /// <summary>
        /// Kept alongside the base-class copy so these methods can call the typed DAO.
        /// </summary>
        private readonly ITipoCartaPorteDAO _DAO;

        public ServiciosTipoCartaPorte(ITipoCartaPorteDAO dao) : base(dao)
        {
            _DAO = dao;
        }
        public TipoCartaPorte Save(TipoCartaPorte entity)
        {
            return _DAO.Save(entity);
        }

        public TipoCartaPorte FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoCartaPorte> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoCartaPorte Update(TipoCartaPorte entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Delete maps to the DAO's MakeTransient; nothing else runs before or after it.
        /// </summary>
        public void Delete(TipoCartaPorte entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
