/*
 * Forwards each of Save, FindById, FindAll, Update and Delete for NivelSocioEconomico records
 * straight to the injected DAO, which the constructor also passes to the base class. None of these
 * calls makes a session or company access check.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using System.Collections;
    using System.Collections.Generic;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;

    public class ServiciosNivelSocioEconomico : ServiciosBarraBotones<Core.NivelSocioEconomico, int>, IServiciosNivelSocioEconomico
    {
        private readonly INivelSocioEconomicoDAO _DAO;

        public ServiciosNivelSocioEconomico(INivelSocioEconomicoDAO dao)
            : base(dao)
        {
            _DAO = dao;

        }

        #region Metodos


        public Core.NivelSocioEconomico Save(NivelSocioEconomico entity)
        {
            return _DAO.Save(entity);

        }

        public Core.NivelSocioEconomico FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Core.NivelSocioEconomico> FindAll()
        {
            return _DAO.FindAll();
        }

        public Core.NivelSocioEconomico Update(NivelSocioEconomico entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removal goes through the DAO's MakeTransient, and nothing is checked first.
        /// </summary>
        public void Delete(NivelSocioEconomico entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
