/*
 * Pass-through service for cp_MaterialPeligroso records. Each method hands its argument to the
 * injected DAO and returns the DAO's result unchanged, with no access or key validation, and
 * Delete maps to MakeTransient.
 */
using System.Collections;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class Servicioscp_MaterialPeligroso:ServiciosBarraBotones<cp_MaterialPeligroso,int>, IServicioscp_MaterialPeligroso
	{
	    private readonly Icp_MaterialPeligrosoDAO _DAO;
     
     
     
        /// <summary>
        /// The same DAO is given to the ServiciosBarraBotones base and kept in _DAO for the methods
        /// below.
        /// </summary>
        public Servicioscp_MaterialPeligroso(Icp_MaterialPeligrosoDAO dao):base(dao) {
          _DAO=dao;
        }

        public cp_MaterialPeligroso Save(cp_MaterialPeligroso entity)
        {
          return _DAO.Save(entity);
        }

        public cp_MaterialPeligroso FindById(int id)
        {
          return _DAO.FindById(id);
        }

        public IList<cp_MaterialPeligroso> FindAll()
        {
          return _DAO.FindAll();
        }

        public cp_MaterialPeligroso Update(cp_MaterialPeligroso entity)
        {
          return _DAO.Update(entity);
        }
        public void Delete(cp_MaterialPeligroso entity)
        {
          _DAO.MakeTransient(entity);
        }
    }
}
