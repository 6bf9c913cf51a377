/*
 * Stores and reads EfectoCFD records by delegating to an IEfectoCFDDAO. On insert it first runs
 * the base class's key check on Clave.
 */
using System.Collections.Generic;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEfectoCFD : ServiciosBarraBotones<SuperADMINISTRADOR.Core.EfectoCFD, int>, IServiciosEfectoCFD
    {
        private IEfectoCFDDAO _DAO;

        public ServiciosEfectoCFD(IEfectoCFDDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        public SuperADMINISTRADOR.Core.EfectoCFD Save(SuperADMINISTRADOR.Core.EfectoCFD entity)
        {
            // The Clave check runs through the inherited ExisteEntidadPorClave before the insert.
            // Its return value is not read, so any effect comes from the base method itself.
            // Update does not repeat this check.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.EfectoCFD FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.EfectoCFD> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.EfectoCFD Update(SuperADMINISTRADOR.Core.EfectoCFD entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.EfectoCFD entity)
        {
            // Removal goes through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }
    }
}
