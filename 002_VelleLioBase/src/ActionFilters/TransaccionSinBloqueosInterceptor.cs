/*
 * Wraps each MVC action in an NHibernate transaction on the database named by the session's
 * currentDataBase, and adds cross-origin headers to the response. OnActionExecuting opens the
 * transaction and binds the session to the current session context. OnActionExecuted closes the
 * session when the action throws. OnResultExecuted unbinds the session, commits outside demo mode
 * and closes it in a finally block. The methods share only the SessionManager field, and each one
 * rereads currentDataBase from it.
 */
using System;
using System.Web;
using System.Configuration;
using System.Web.SessionState;
using System.Web.Mvc;

using log4net;

using NHibernate;
using NHibernate.Context;

using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace VelleLio.Base.ActionFilters {
    public class TransaccionSinBloqueosInterceptor : ActionFilterAttribute {
        /// <summary>
        /// Every read of currentDataBase goes through this instance; with its default Tipo of 1,
        /// each read comes from ObtenerValorSesion.
        /// </summary>
        SessionManager sm =  new SessionManager();
        public override void OnActionExecuting(ActionExecutingContext filterContext1) {
            
            if (sm.currentDataBase != null) {

                // Database names containing SOLTEDEX get an interceptor that adds no-lock hints;
                // all other names get the ReadUncommitted isolation level instead.
                if (sm.currentDataBase.IndexOf("SOLTEDEX") != -1) {
                    NHibernateHelper.Instance.BeginTransactionOn(sm.currentDataBase, new AddNoLockHintsInterceptor());
                } else {
                    NHibernateHelper.Instance.BeginTransactionOn(sm.currentDataBase, System.Data.IsolationLevel.ReadUncommitted);
                }
                
                // Binding makes this session reachable from the current session context during the
                // action; OnResultExecuted unbinds it.
                CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase));
            }
            //CORS
            try {
                // dynamic defers the SameSite and Secure lookups to run time; any exception,
                // including a missing property, is swallowed by the empty catch.
                for (int i = 0; i < filterContext1.RequestContext.HttpContext.Request.Cookies.Count; i++){
                    ((dynamic)filterContext1.RequestContext.HttpContext.Request.Cookies[i]).SameSite = 0;
                    ((dynamic)filterContext1.RequestContext.HttpContext.Request.Cookies[i]).Secure = true;
                }
            } catch(Exception ex){ }

            try {
                // Echoes the request's Origin header; if adding it throws, the catch sends the
                // wildcard instead.
                filterContext1.RequestContext.HttpContext.Response.AddHeader("Access-Control-Allow-Origin", filterContext1.RequestContext.HttpContext.Request.Headers["Origin"]);
            } catch (Exception ex) {
                filterContext1.RequestContext.HttpContext.Response.AddHeader("Access-Control-Allow-Origin", "*");
            } 
            filterContext1.RequestContext.HttpContext.Response.AddHeader("Access-Control-Max-Age", "9800");
            filterContext1.RequestContext.HttpContext.Response.AddHeader("Access-Control-Allow-Headers", "*");
            filterContext1.RequestContext.HttpContext.Response.AddHeader("Access-Control-Allow-Methods", "GET, POST, PUT, DELETE, OPTIONS");
            filterContext1.RequestContext.HttpContext.Response.AddHeader("Access-Control-Allow-Credentials", "true");
        }

        // An action that throws gets no result (no OnResultExecuted): closing its session rolls its transaction back.
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            if (filterContext.Exception != null) NHibernateHelper.Instance.CloseSessionOn(sm.currentDataBase);
        }

        public override void OnResultExecuted(ResultExecutedContext filterContext) {

            // Any value other than "0" means demo mode, which skips the commit; the finally block
            // still closes the session.
            Boolean EsDemo = ConfigurationManager.AppSettings["EsDemo"].ToString() == "0" ? false : true;

            try {
                if (!EsDemo) {
                    string dataBase = sm.currentDataBase;
                    if (!string.IsNullOrEmpty(dataBase)) {
                        // Unbind returns the session bound in OnActionExecuting, or null if none
                        // is bound for that factory; a null result still leads to a rollback.
                        NHibernate.ISession session = NHibernate.Context.CurrentSessionContext.Unbind(NHibernateHelper.Instance.GetSessionFrom(dataBase).SessionFactory);

                        if (session != null) {
                            try {
                                if (session.Transaction.IsActive) {
                                    NHibernateHelper.Instance.CommitTransactionOn(dataBase);
                                }
                            } catch (Exception e) {
                                log4net.LogManager.GetLogger(dataBase).Error(e.StackTrace);
                                NHibernateHelper.Instance.RollbackTransactionOn(dataBase);
                            }
                        } else {
                            NHibernateHelper.Instance.RollbackTransactionOn(dataBase);
                        }
                       
                    }
                }
                
            } finally {
                // Runs in and out of demo mode; an empty database name still reaches
                // CloseSessionOn, because only null is excluded here.
                if (sm.currentDataBase != null) NHibernateHelper.Instance.CloseSessionOn(sm.currentDataBase);
            }
        }       
    }
}
