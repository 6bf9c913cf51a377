/*
 * Serves cp_ClaveUnidadPeso records by forwarding save, find, list, update and delete calls to the
 * DAO passed in the constructor. Results come back unchanged, and the class adds no checks.
 */
using System.Collections.Generic;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class Servicioscp_ClaveUnidadPeso : ServiciosBarraBotones<cp_ClaveUnidadPeso, int>, IServicioscp_ClaveUnidadPeso
    {
        private readonly Icp_ClaveUnidadPesoDAO _DAO;
        /// <summary>
        /// The DAO goes to the base class as well as to _DAO, so inherited operations share it.
        /// </summary>
        public Servicioscp_ClaveUnidadPeso(Icp_ClaveUnidadPesoDAO dao) : base(dao) { _DAO = dao; }
        public cp_ClaveUnidadPeso Save(cp_ClaveUnidadPeso entity)
        {
            return this._DAO.Save(entity);
        }
        public cp_ClaveUnidadPeso FindById(int id)
        {
            return this._DAO.FindById(id);
        }
        public IList<cp_ClaveUnidadPeso> FindAll()
        {
            return this._DAO.FindAll();
        }
        public cp_ClaveUnidadPeso Update(cp_ClaveUnidadPeso entity)
        {
            return this._DAO.Update(entity);
        }
        public void Delete(cp_ClaveUnidadPeso entity)
        {
            // Delete uses the DAO's MakeTransient.
            this._DAO.MakeTransient(entity);
        }
    }
}
