/*
 * Service operations for TipoCuentaDeCuentaPorPagar entities, each forwarded to the injected
 * ITipoCuentaDeCuentaPorPagarDAO, which the ServiciosBarraBotones base also receives. Only Save
 * runs the inherited ExisteEntidadPorClave lookup on Clave first, so Update does not run it.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System.Collections.Generic;

    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using VelleLio.Infraestructure.Core.DataInterfaces;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    public class ServiciosTipoCuentaDeCuentaPorPagar : ServiciosBarraBotones<TipoCuentaDeCuentaPorPagar, int>, IServiciosTipoCuentaDeCuentaPorPagar
    {

        /// <summary>
        /// Typed reference to the same DAO given to the base, kept so the entity-specific calls
        /// below can be made.
        /// </summary>
        private ITipoCuentaDeCuentaPorPagarDAO _DAO;

        public ServiciosTipoCuentaDeCuentaPorPagar(ITipoCuentaDeCuentaPorPagarDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public TipoCuentaDeCuentaPorPagar Save(TipoCuentaDeCuentaPorPagar entity)
        {
            // Checks only the single field "Clave" with the entity's value. The return value is
            // not used before saving.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public TipoCuentaDeCuentaPorPagar FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoCuentaDeCuentaPorPagar> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoCuentaDeCuentaPorPagar Update(TipoCuentaDeCuentaPorPagar entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoCuentaDeCuentaPorPagar entity)
        {
            // Removal goes through MakeTransient on the DAO.
            _DAO.MakeTransient(entity);
        }
    }
}
