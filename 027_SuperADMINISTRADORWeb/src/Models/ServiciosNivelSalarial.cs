/*
 * Service for salary-level records (NivelSalarial) with integer keys. It builds on the generic
 * ServiciosBarraBotones base, which receives the same DAO. It also keeps its own typed reference
 * to the DAO for the CRUD calls. Only Save runs the inherited key check first; the other methods
 * pass straight through to the DAO.
 */
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Transaction;
using Spring.Transaction.Interceptor;
using Spring.Context.Support;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosNivelSalarial : ServiciosBarraBotones<NivelSalarial, int>, IServiciosNivelSalarial
    {
        /// <summary>
        /// Same DAO instance handed to the base constructor, kept here with its specific interface
        /// type.
        /// </summary>
        private INivelSalarialDAO _DAO;

        public ServiciosNivelSalarial(INivelSalarialDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public NivelSalarial Save(NivelSalarial entity)
        {
            // Names the property that ExisteEntidadPorClave matches against the supplied Clave
            // value.
            string[] propiedades = new string[] { "Clave" };

            // Runs before the DAO save, so the key check happens ahead of any insert. Update never
            // repeats this check.
            ExisteEntidadPorClave(propiedades, entity.Clave);

            return _DAO.Save(entity);
        }

        public NivelSalarial FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<NivelSalarial> FindAll()
        {
            return _DAO.FindAll();
        }

        public NivelSalarial Update(NivelSalarial entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(NivelSalarial entity)
        {
            // Deletion goes through MakeTransient rather than a method named Delete on the DAO.
            _DAO.MakeTransient(entity);  
        }
    }
}
