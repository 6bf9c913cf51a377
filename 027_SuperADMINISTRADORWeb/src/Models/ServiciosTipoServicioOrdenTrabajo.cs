/*
 * TipoServicioOrdenTrabajo CRUD requests go one-to-one to ITipoServicioOrdenTrabajoDAO.
 * Save/SaveSL and Update/UpdateSL are pairs with identical bodies. The DAO given to the
 * constructor also backs the ServiciosBarraBotones base.
 */
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoServicioOrdenTrabajo : ServiciosBarraBotones<TipoServicioOrdenTrabajo, int>, IServiciosTipoServicioOrdenTrabajo
    {
        private readonly ITipoServicioOrdenTrabajoDAO _DAO;

        public ServiciosTipoServicioOrdenTrabajo(ITipoServicioOrdenTrabajoDAO dao) : base(dao) { _DAO = dao; }

        public TipoServicioOrdenTrabajo Save(TipoServicioOrdenTrabajo entity)
        {
            return _DAO.Save(entity);
        }


        /// <summary>
        /// The SL route adds no checks and writes exactly as Save does.
        /// </summary>
        public TipoServicioOrdenTrabajo SaveSL(TipoServicioOrdenTrabajo entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Lookup by integer key is left entirely to the DAO, including what comes back for an id
        /// that has no row.
        /// </summary>
        public TipoServicioOrdenTrabajo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoServicioOrdenTrabajo> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoServicioOrdenTrabajo Update(TipoServicioOrdenTrabajo entity)
        {
            return _DAO.Update(entity);
        }

        public TipoServicioOrdenTrabajo UpdateSL(TipoServicioOrdenTrabajo entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removal goes through the DAO's MakeTransient.
        /// </summary>
        public void Delete(TipoServicioOrdenTrabajo entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
