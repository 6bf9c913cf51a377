/*
 * Exposes cp_DerechosDePaso records through a thin layer over Icp_DerechosDePasoDAO. Each of the
 * five public operations forwards once to the DAO and returns what it returns. The constructor
 * passes the same DAO to the ServiciosBarraBotones base, keyed by Int32. No access validation, key
 * check or session lookup occurs in this class.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Transactions;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using IsolationLevel = System.Data.IsolationLevel;
using Spring.Context.Support;
using VelleLio.CFDI.Core;
using VelleLio.Base;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data;
namespace SuperADMINISTRADOR.Web.Models
{
    public class Servicioscp_DerechosDePaso : ServiciosBarraBotones<cp_DerechosDePaso, Int32>, IServicioscp_DerechosDePaso  {
        private readonly Icp_DerechosDePasoDAO _DAO;

        public Servicioscp_DerechosDePaso(Icp_DerechosDePasoDAO dao) : base(dao) {
            this._DAO = dao;
        }

        public cp_DerechosDePaso Save(cp_DerechosDePaso entity) {
            return _DAO.Save(entity);
        }
        public cp_DerechosDePaso FindById(System.Int32 id) {
            return _DAO.FindById(id);
        }
        public IList<cp_DerechosDePaso> FindAll() {
            return _DAO.FindAll();
        }
        public cp_DerechosDePaso Update(cp_DerechosDePaso entity) {
            return _DAO.Update(entity);
        }
        public void Delete(cp_DerechosDePaso entity) {
                // Removal uses the DAO's MakeTransient on the entity as passed.
                _DAO.MakeTransient(entity);
        }
        
    }
}
