/*
 * Serves TipoCajaChica records keyed by int by passing each call to the ITipoCajaChicaDAO from the
 * constructor, which the ServiciosBarraBotones base also gets. The SL variants of Save and Update
 * run exactly the same DAO call as the plain ones, so each pair behaves identically.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCajaChica
        : ServiciosBarraBotones<TipoCajaChica, int>, IServiciosTipoCajaChica
    {
        /// <summary>
        /// Not readonly, unlike the sibling services, but it is assigned only in the constructor.
        /// </summary>
        private ITipoCajaChicaDAO _DAO;

        public ServiciosTipoCajaChica(ITipoCajaChicaDAO dao) : base(dao)
        {
            _DAO = dao;
        }
        public TipoCajaChica Save(TipoCajaChica entity)
        {


            return _DAO.Save(entity);
        }
        public TipoCajaChica SaveSL(TipoCajaChica entity)
        {
            return _DAO.Save(entity);
        }
        public TipoCajaChica FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<TipoCajaChica> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoCajaChica Update(TipoCajaChica entity)
        {

            return _DAO.Update(entity);
        }

        public TipoCajaChica UpdateSL(TipoCajaChica entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoCajaChica entity)
        {

            _DAO.MakeTransient(entity);

        }
    }
}
