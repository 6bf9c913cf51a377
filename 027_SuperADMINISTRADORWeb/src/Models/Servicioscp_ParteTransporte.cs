/*
 * Handles save, lookup, list, update and delete for cp_ParteTransporte entities. It forwards every
 * call unchanged to the Icp_ParteTransporteDAO injected through the constructor and returns the
 * DAO's result, with no access check.
 */
using System.Collections.Generic;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Data;
using System.Data.SqlClient;
using System.Dynamic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class Servicioscp_ParteTransporte : ServiciosBarraBotones<cp_ParteTransporte, int>, IServicioscp_ParteTransporte
    {

        /// <summary>
        /// The DAO is held here as well as in the base class, so these methods can reach its typed
        /// members.
        /// </summary>
        private readonly Icp_ParteTransporteDAO _DAO;


        public Servicioscp_ParteTransporte(Icp_ParteTransporteDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public cp_ParteTransporte Save(cp_ParteTransporte entity)
        {
            return _DAO.Save(entity);
        }
        public cp_ParteTransporte FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<cp_ParteTransporte> FindAll()
        {
            return _DAO.FindAll();
        }

        public cp_ParteTransporte Update(cp_ParteTransporte entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion is done by the DAO's MakeTransient, and the entity is passed along as received.
        /// </summary>
        public void Delete(cp_ParteTransporte entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
