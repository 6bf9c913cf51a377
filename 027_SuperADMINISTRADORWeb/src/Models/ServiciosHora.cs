/*
 * Passes Hora records between callers and the injected DAO for saving, lookup, listing, updating
 * and deleting, without validation or access checks.
 */
using System.Collections.Generic;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosHora : ServiciosBarraBotones<Hora, int>, IServiciosHora
    {
        private readonly IHoraDAO _DAO;
        /// <summary>
        /// The DAO is given to the base class and kept in _DAO, and every method here calls it
        /// directly.
        /// </summary>
        public ServiciosHora(IHoraDAO dao) : base(dao) { _DAO = dao; }
        public Hora Save(Hora entity)
        {
            var context = ContextRegistry.GetContext();
            return this._DAO.Save(entity);
        }
        public Hora FindById(int id)
        {
            return this._DAO.FindById(id);
        }
        public IList<Hora> FindAll()
        {
            return this._DAO.FindAll();
        }
        public Hora Update(Hora entity)
        {
            return this._DAO.Update(entity);
        }
        public void Delete(Hora entity)
        {
            // Delete maps to the DAO's MakeTransient call.
            this._DAO.MakeTransient(entity);
        }
    }
}
