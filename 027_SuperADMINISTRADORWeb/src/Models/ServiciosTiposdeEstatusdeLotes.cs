/*
 * Serves TiposdeEstatusdeLotes records. Save and Update first fetch the company service from the
 * Spring context and check access for the company id stored in the HTTP session. A denial throws
 * VelleLioException with ERROR0001. Save then checks the Clave through the base class before
 * inserting; reads and Delete go straight to the DAO.
 */
#region

using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTiposdeEstatusdeLotes: ServiciosBarraBotones<TiposdeEstatusdeLotes, int>, IServiciosTiposdeEstatusdeLotes
    {
        private readonly ITiposdeEstatusdeLotesDAO _DAO;
        public ServiciosTiposdeEstatusdeLotes(ITiposdeEstatusdeLotesDAO dao)
			: base(dao)
		{
             _DAO = dao;
        }

        #region IServices<TiposdeEstatusdeLotes,int> Members

        public TiposdeEstatusdeLotes Save(TiposdeEstatusdeLotes entity)
        {

            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa se = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must be set: a missing value makes ToString throw, and a
            // non-numeric one makes Convert.ToInt32 throw, both before the access check.
            bool acceso = se.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            // Throwing here stops the method before the Clave check and the DAO call, so nothing
            // is written.
            if (!acceso) { throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, ""); }
        	
            string[] campos = {"Clave"};
            ExisteEntidadPorClave(campos, new object[]{entity.Clave});
         
            return _DAO.Save(entity);
        }
        
        public TiposdeEstatusdeLotes FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TiposdeEstatusdeLotes> FindAll()
        {
            return _DAO.FindAll();
        }

        public TiposdeEstatusdeLotes Update(TiposdeEstatusdeLotes entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa se = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Same access check as Save; no Clave check is made on update.
            bool acceso = se.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!acceso) { throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, ""); }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Delete runs no access check.
        /// </summary>
        public void Delete(TiposdeEstatusdeLotes entity)
        {
            _DAO.MakeTransient(entity);
        }



        #endregion
    }
}
