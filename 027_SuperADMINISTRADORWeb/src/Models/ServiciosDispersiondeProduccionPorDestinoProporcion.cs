/*
 * Wraps IDispersiondeProduccionPorDestinoProporcionDAO, forwarding lookups and deletes straight to
 * it. Save and Update are gated: each resolves the ServiciosEmpresa service from the Spring
 * context and validates access for the session's company id. They write through the DAO only if
 * that check passes. The gate is written inline in both methods, so any change to it has to be
 * made in both places.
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
    public class ServiciosDispersiondeProduccionPorDestinoProporcion : ServiciosBarraBotones<DispersiondeProduccionPorDestinoProporcion, Int32>, IServiciosDispersiondeProduccionPorDestinoProporcion  {
        private readonly IDispersiondeProduccionPorDestinoProporcionDAO _DAO;

        public ServiciosDispersiondeProduccionPorDestinoProporcion(IDispersiondeProduccionPorDestinoProporcionDAO dao) : base(dao) {
            this._DAO = dao;
        }

        public DispersiondeProduccionPorDestinoProporcion Save(DispersiondeProduccionPorDestinoProporcion entity) {
            var appContext = ContextRegistry.GetContext();
            var servicesbd = (IServiciosEmpresa)appContext.GetObject(@"ServiciosEmpresa");
            // idEmpresa is read from the HTTP session on each call. A missing entry throws
            // NullReferenceException from ToString, and non-numeric text throws FormatException.
            var results = servicesbd.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            // Refusal throws VelleLioException with ERROR0001 and code 0 before anything is
            // written.
            if (!results)
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            
            return _DAO.Save(entity);
        }
        public DispersiondeProduccionPorDestinoProporcion FindById(System.Int32 id) {
            return _DAO.FindById(id);
        }
        public IList<DispersiondeProduccionPorDestinoProporcion> FindAll() {
            return _DAO.FindAll();
        }
        public DispersiondeProduccionPorDestinoProporcion Update(DispersiondeProduccionPorDestinoProporcion entity) {
            var appContext = ContextRegistry.GetContext();
            var servicesbd = (IServiciosEmpresa)appContext.GetObject(@"ServiciosEmpresa");
            var results = servicesbd.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!results)
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            
            // The entity reaches _DAO.Update only after the same gate as Save has passed.
            return _DAO.Update(entity);
        }
        public void Delete(DispersiondeProduccionPorDestinoProporcion entity) {
                // Removal is handed to the DAO's MakeTransient with no session read.
                _DAO.MakeTransient(entity);
        }
        
    }
}
