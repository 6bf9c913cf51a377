/*
 * Serves ConsultaContribuyente records by forwarding each public call to a matching SL method, and
 * only the SL methods call the injected IConsultaContribuyenteDAO, which is also handed to the
 * ServiciosBarraBotones base. SaveSL and UpdateSL first resolve the ServiciosEmpresa service from
 * the Spring context and validate access for the company id stored in the session. Only after that
 * do they write through the DAO. SaveSL also runs a key check on Clave before saving. Reads and
 * deletes reach the DAO directly.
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
    public class ServiciosConsultaContribuyente : ServiciosBarraBotones<ConsultaContribuyente, Int32>, IServiciosConsultaContribuyente  {
        private readonly IConsultaContribuyenteDAO _DAO;

        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosConsultaContribuyente(IConsultaContribuyenteDAO dao) : base(dao) {
            this._DAO = dao;
        }

        public ConsultaContribuyente Save(ConsultaContribuyente entity) {
            return SaveSL(entity);
        }
        public ConsultaContribuyente SaveSL(ConsultaContribuyente entity)
        {
            var appContext = ContextRegistry.GetContext();
            var servicesbd = (IServiciosEmpresa)appContext.GetObject(@"ServiciosEmpresa");
            // The company id is read from the HTTP session as text and converted to int on every
            // call. A missing idEmpresa entry makes ToString throw NullReferenceException, and
            // non-numeric text makes Convert.ToInt32 throw FormatException.
            var results = servicesbd.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            // A false result aborts with ERROR0001 and code 0, so _DAO.Save is never reached.
            if (!results)
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            
            // The key check pairs the single field name Clave, by position, with the entity's
            // Clave value. The save proceeds only if this call returns normally.
            string[] keyNames = { "Clave" };
            ExisteEntidadPorClave(keyNames, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }
        public ConsultaContribuyente FindById(System.Int32 id) {
            return FindByIdSL(id);
        }
        public ConsultaContribuyente FindByIdSL(System.Int32 id)
        {
            return _DAO.FindById(id);
        }
        public IList<ConsultaContribuyente> FindAll() {
            return FindAllSL();
        }
        public IList<ConsultaContribuyente> FindAllSL()  {
            return _DAO.FindAll();
        }
        public ConsultaContribuyente Update(ConsultaContribuyente entity) {
            return UpdateSL(entity);
        }
        public ConsultaContribuyente UpdateSL(ConsultaContribuyente entity)
        {
            var appContext = ContextRegistry.GetContext();
            var servicesbd = (IServiciosEmpresa)appContext.GetObject(@"ServiciosEmpresa");
            // This is the same access gate as SaveSL, but no Clave check precedes _DAO.Update.
            var results = servicesbd.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!results)
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            
            return _DAO.Update(entity);
        }
        public void Delete(ConsultaContribuyente entity) {
            DeleteSL(entity);
        }
        public void DeleteSL(ConsultaContribuyente entity)
        {
                // Deletion goes through the DAO's MakeTransient with the entity as passed.
                _DAO.MakeTransient(entity);
        }
        
    }
}
