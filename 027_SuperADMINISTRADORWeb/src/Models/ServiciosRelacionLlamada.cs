/*
 * Wraps the RelacionLlamada DAO with save, lookup by id, full listing, update and delete. Each is
 * a single DAO call with no checks of its own.
 */
#region

using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosRelacionLlamada : ServiciosBarraBotones<RelacionLlamada, int>, IServiciosRelacionLlamada
    {
        private readonly IRelacionLlamadaDAO _DAO;

        public ServiciosRelacionLlamada(IRelacionLlamadaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Save and Update are declared with new and hide the base versions, so callers holding a
        /// ServiciosBarraBotones reference reach the base methods instead.
        /// </summary>
        public new RelacionLlamada Save(RelacionLlamada entity)
        {
            return _DAO.Save(entity);
        }

        public RelacionLlamada FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<RelacionLlamada> FindAll()
        {
            return _DAO.FindAll();
        }

        public new RelacionLlamada Update(RelacionLlamada entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(RelacionLlamada entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
