/*
 * Provides the service for cp_FiguraTransporte records by forwarding save, lookup, update and
 * delete calls unchanged to the Icp_FiguraTransporteDAO supplied to the constructor and shared
 * with the ServiciosBarraBotones base. There are no access or duplicate-key checks, so writes
 * reach the DAO directly.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    public class Servicioscp_FiguraTransporte : ServiciosBarraBotones<cp_FiguraTransporte, int>, IServicioscp_FiguraTransporte
    {
        private readonly Icp_FiguraTransporteDAO _DAO;
        public Servicioscp_FiguraTransporte(Icp_FiguraTransporteDAO dao) : base(dao) { this._DAO = dao; }
        public cp_FiguraTransporte Save(cp_FiguraTransporte entity)
        {
            return this._DAO.Save(entity);
        }
        public cp_FiguraTransporte FindById(int id)
        {
            return this._DAO.FindById(id);
        }
        public IList<cp_FiguraTransporte> FindAll()
        {
            return this._DAO.FindAll();
        }
        public cp_FiguraTransporte Update(cp_FiguraTransporte entity)
        {
            // Update returns whatever the DAO's Update returns, with no validation before it.
            return this._DAO.Update(entity);
        }
        public void Delete(cp_FiguraTransporte entity)
        {
            this._DAO.MakeTransient(entity);
        }
    }
}
