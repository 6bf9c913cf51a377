/*
 * Provides save, lookup, list, update and delete for cp_ConfigAutotransporte entities. Each method
 * passes its argument straight to the Icp_ConfigAutotransporteDAO supplied at construction and
 * returns the DAO's result, adding no validation or access check.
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
    public class Servicioscp_ConfigAutotransporte : ServiciosBarraBotones<cp_ConfigAutotransporte, int>, IServicioscp_ConfigAutotransporte
    {

        /// <summary>
        /// The DAO also goes to the base class, and this field keeps a typed reference for the
        /// methods below.
        /// </summary>
        private readonly Icp_ConfigAutotransporteDAO _DAO;


        public Servicioscp_ConfigAutotransporte(Icp_ConfigAutotransporteDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public cp_ConfigAutotransporte Save(cp_ConfigAutotransporte entity)
        {
            return _DAO.Save(entity);
        }
        public cp_ConfigAutotransporte FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<cp_ConfigAutotransporte> FindAll()
        {
            return _DAO.FindAll();
        }

        public cp_ConfigAutotransporte Update(cp_ConfigAutotransporte entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removal uses the DAO's MakeTransient, and the entity is passed through unchanged.
        /// </summary>
        public void Delete(cp_ConfigAutotransporte entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
