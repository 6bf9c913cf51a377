/*
 * Wraps the Paqueteria data-access object as a service. Each method forwards to the DAO supplied
 * at construction. Only Save first calls ExisteEntidadPorClave on the Clave property; SaveSL,
 * Update, UpdateSL and Delete go straight to the DAO.
 */
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using NHibernate.Criterion;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPaqueteria :  ServiciosBarraBotones<Paqueteria, int>, IServiciosPaqueteria
    {

        /// <summary>
        /// Holds the same DAO instance passed to the base constructor, kept typed as IPaqueteriaDAO
        /// for direct calls.
        /// </summary>
        private IPaqueteriaDAO _DAO;
        public ServiciosPaqueteria(IPaqueteriaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Unlike Save, persists without the ExisteEntidadPorClave call on Clave.
        /// </summary>
        public Paqueteria SaveSL(Paqueteria entity)
        {
            return _DAO.Save(entity);
        }

        public Paqueteria Save(Paqueteria entity)
        {
            string[] propiedades = { "Clave" };
            ExisteEntidadPorClave(propiedades, entity.Clave);
            return _DAO.Save(entity);
        }

        public Paqueteria FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Paqueteria> FindAll()
        {
            return _DAO.FindAll();
        }

        public Paqueteria UpdateSL(Paqueteria entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Identical to UpdateSL; neither runs a key check.
        /// </summary>
        public Paqueteria Update(Paqueteria entity)
        {
            return _DAO.Update(entity);
        }
        public void Delete(Paqueteria entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
