/*
 * Stores and reads TipoCuentaPorCobrar records through an ITipoCuentaPorCobrarDAO. Save runs the
 * base class's key check on Clave before inserting, and the other methods delegate directly.
 */
using System.Collections.Generic;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCuentaPorCobrar : ServiciosBarraBotones<SuperADMINISTRADOR.Core.TipoCuentaPorCobrar, int>, IServiciosTipoCuentaPorCobrar
    {
        private ITipoCuentaPorCobrarDAO _DAO;

        public ServiciosTipoCuentaPorCobrar(ITipoCuentaPorCobrarDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        public SuperADMINISTRADOR.Core.TipoCuentaPorCobrar Save(SuperADMINISTRADOR.Core.TipoCuentaPorCobrar entity)
        {
            // Clave is checked with the inherited ExisteEntidadPorClave before the insert. Its
            // result is not read, so the check works only through the base method's own behavior.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.TipoCuentaPorCobrar FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.TipoCuentaPorCobrar> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.TipoCuentaPorCobrar Update(SuperADMINISTRADOR.Core.TipoCuentaPorCobrar entity)
        {
            // Update skips the Clave check that Save performs.
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.TipoCuentaPorCobrar entity)
        {
            // Removal goes through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }
    }
}
