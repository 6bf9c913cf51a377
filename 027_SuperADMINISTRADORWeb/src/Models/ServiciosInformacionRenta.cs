/*
 * Provides InformacionRenta persistence as a direct pass-through. Save, lookup by 64-bit id, list,
 * update and delete each call the injected IInformacionRentaDAO once and return its result, and
 * the same DAO is given to the ServiciosBarraBotones base. Nothing here reads the session or
 * validates access.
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
    public class ServiciosInformacionRenta : ServiciosBarraBotones<InformacionRenta, Int64>, IServiciosInformacionRenta  {
        private readonly IInformacionRentaDAO _DAO;

        public ServiciosInformacionRenta(IInformacionRentaDAO dao) : base(dao) {
            this._DAO = dao;
        }

        public InformacionRenta Save(InformacionRenta entity) {
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Ids are Int64, matching the base class's second type argument.
        /// </summary>
        public InformacionRenta FindById(System.Int64 id) {
            return _DAO.FindById(id);
        }
        public IList<InformacionRenta> FindAll() {
            return _DAO.FindAll();
        }
        public InformacionRenta Update(InformacionRenta entity) {
            return _DAO.Update(entity);
        }
        public void Delete(InformacionRenta entity) {
                // Delete maps to the DAO's MakeTransient.
                _DAO.MakeTransient(entity);
        }
        
    }
}
