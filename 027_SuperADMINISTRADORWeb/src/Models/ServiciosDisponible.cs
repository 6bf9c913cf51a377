/*
 * Service for Disponible records keyed by int, in which every member is a one-line pass-through to
 * the injected IDisponibleDAO, which the ServiciosBarraBotones base also receives.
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
    public class ServiciosDisponible : ServiciosBarraBotones<Disponible, int>, IServiciosDisponible
    {
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.IDisponibleDAO _DAO;

        public ServiciosDisponible(SuperADMINISTRADOR.Core.DataInterfaces.IDisponibleDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Save and SaveSL do the same thing: the entity goes to the DAO's Save with no Id check,
        /// and the DAO's return value is handed back.
        /// </summary>
        public Disponible SaveSL(Disponible entity)
        {
            return _DAO.Save(entity);
        }
        public Disponible Save(Disponible entity)
        {
            return _DAO.Save(entity);
        }

        public Disponible FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Disponible> FindAll()
        {
            return _DAO.FindAll();
        }


        public Disponible Update(Disponible entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Identical to Update; both return what the DAO's Update returns.
        /// </summary>
        public Disponible UpdateSL(Disponible entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removal is left to the DAO's MakeTransient.
        /// </summary>
        public void Delete(Disponible entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
