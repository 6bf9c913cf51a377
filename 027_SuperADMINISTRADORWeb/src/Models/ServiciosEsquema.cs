/*
 * Service for Esquema records keyed by int in which each member forwards to the injected
 * IEsquemaDAO, the same DAO handed to the ServiciosBarraBotones base.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure;
using VelleLio.Base.Excepciones;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using VelleLio.Base;
using SuperADMINISTRADOR.Web.Models;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEsquema : ServiciosBarraBotones<Esquema, int>, IServiciosEsquema
    {
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.IEsquemaDAO _DAO;

        public ServiciosEsquema(SuperADMINISTRADOR.Core.DataInterfaces.IEsquemaDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// There is no Id check: the entity always goes to the DAO's Save, and its result is
        /// returned.
        /// </summary>
        public Esquema Save(Esquema entity)
        {
            return _DAO.Save(entity);
        }


        /// <summary>
        /// Returns the DAO's Update result unchanged.
        /// </summary>
        public Esquema Update(Esquema entity)
        {
            return _DAO.Update(entity);
        }


        /// <summary>
        /// Deletion is done by the DAO's MakeTransient.
        /// </summary>
        public void Delete(Esquema entity)
        {
            _DAO.MakeTransient(entity);
        }

        public Esquema FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Esquema> FindAll()
        {
            return _DAO.FindAll();
        }
    }

}
