/*
 * Provides the service for cp_CodigoTransporteAereo records: each method passes its argument
 * straight to the Icp_CodigoTransporteAereoDAO given to the constructor, which is also handed to
 * the ServiciosBarraBotones base. No method here checks company access or key uniqueness, so
 * nothing depends on the HTTP session or the Spring context.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    public class Servicioscp_CodigoTransporteAereo : ServiciosBarraBotones<cp_CodigoTransporteAereo, int>, IServicioscp_CodigoTransporteAereo
    {
        private readonly Icp_CodigoTransporteAereoDAO _DAO;
        public Servicioscp_CodigoTransporteAereo(Icp_CodigoTransporteAereoDAO dao) : base(dao) { this._DAO = dao; }
        public cp_CodigoTransporteAereo Save(cp_CodigoTransporteAereo entity)
        {
            return this._DAO.Save(entity);
        }
        public cp_CodigoTransporteAereo FindById(int id)
        {
            return this._DAO.FindById(id);
        }
        public IList<cp_CodigoTransporteAereo> FindAll()
        {
            return this._DAO.FindAll();
        }
        public cp_CodigoTransporteAereo Update(cp_CodigoTransporteAereo entity)
        {
            return this._DAO.Update(entity);
        }
        public void Delete(cp_CodigoTransporteAereo entity)
        {
            // Delete forwards to MakeTransient with no prior lookup, so the entity is used exactly
            // as the caller passes it.
            this._DAO.MakeTransient(entity);
        }
    }
}
