/*
 * Exposes ControlDescuento persistence as a thin wrapper. Save, FindById, FindAll, Update and
 * Delete each call the injected IControlDescuentoDAO once and return its result, and the
 * constructor also passes that DAO to the ServiciosBarraBotones base. No access check, key check
 * or session read happens in this class.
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
    public class ServiciosControlDescuento : ServiciosBarraBotones<ControlDescuento, Int32>, IServiciosControlDescuento  {
        private readonly IControlDescuentoDAO _DAO;

        public ServiciosControlDescuento(IControlDescuentoDAO dao) : base(dao) {
            this._DAO = dao;
        }

        public ControlDescuento Save(ControlDescuento entity) {
            return _DAO.Save(entity);
        }
        public ControlDescuento FindById(System.Int32 id) {
            return _DAO.FindById(id);
        }
        public IList<ControlDescuento> FindAll() {
            return _DAO.FindAll();
        }
        public ControlDescuento Update(ControlDescuento entity) {
            return _DAO.Update(entity);
        }
        public void Delete(ControlDescuento entity) {
                // Removal is delegated to the DAO's MakeTransient with the entity exactly as
                // given.
                _DAO.MakeTransient(entity);
        }
        
    }
}
