/*
 * Serves TipoCreditoOportunidad records keyed by int, forwarding each call to the
 * ITipoCreditoOportunidadDAO supplied at construction, which the ServiciosBarraBotones base also
 * gets. SaveSL and UpdateSL call the same DAO methods as Save and Update. No access check guards
 * any write, so results and exceptions come straight from the DAO.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCreditoOportunidad
        : ServiciosBarraBotones<TipoCreditoOportunidad, int>, IServiciosTipoCreditoOportunidad
    {
        private readonly ITipoCreditoOportunidadDAO _DAO;

        public ServiciosTipoCreditoOportunidad(ITipoCreditoOportunidadDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public TipoCreditoOportunidad Save(TipoCreditoOportunidad entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// This is identical to Save, so callers using either name get the same DAO.Save result.
        /// </summary>
        public TipoCreditoOportunidad SaveSL(TipoCreditoOportunidad entity)
        {
            return _DAO.Save(entity);
        }

        public TipoCreditoOportunidad FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoCreditoOportunidad> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoCreditoOportunidad Update(TipoCreditoOportunidad entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// This is identical to Update, for callers that use the SL name.
        /// </summary>
        public TipoCreditoOportunidad UpdateSL(TipoCreditoOportunidad entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoCreditoOportunidad entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
