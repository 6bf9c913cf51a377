/*
 * Exposes save, update, lookup and delete operations for Core.NivelHabilidadChofer entities by
 * forwarding each call to an INivelHabilidadChoferDAO. That same DAO is also handed to the
 * ServiciosBarraBotones base constructor, so both levels work through one data-access object.
 */
using System.Collections.Generic;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosNivelHabilidadChofer : ServiciosBarraBotones<Core.NivelHabilidadChofer, int>, IServiciosNivelHabilidadChofer
    {
        /// <summary>
        /// Same instance passed to the base constructor; every method here delegates to it without
        /// extra checks.
        /// </summary>
        private readonly INivelHabilidadChoferDAO _DAO;

        public ServiciosNivelHabilidadChofer(INivelHabilidadChoferDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public Core.NivelHabilidadChofer Save(Core.NivelHabilidadChofer entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Behaves exactly like Save; both forward to _DAO.Save.
        /// </summary>
        public Core.NivelHabilidadChofer SaveSL(Core.NivelHabilidadChofer entity)
        {
            return _DAO.Save(entity);
        }

        public Core.NivelHabilidadChofer FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Core.NivelHabilidadChofer> FindAll()
        {
            return _DAO.FindAll();
        }

        public Core.NivelHabilidadChofer Update(Core.NivelHabilidadChofer entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Behaves exactly like Update; both forward to _DAO.Update.
        /// </summary>
        public Core.NivelHabilidadChofer UpdateSL(Core.NivelHabilidadChofer entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removal is done through the DAO's MakeTransient call, and nothing is returned to the
        /// caller.
        /// </summary>
        public void Delete(Core.NivelHabilidadChofer entity)
        {
            _DAO.MakeTransient(entity);
        }
    }  
}
