/*
 * Serves UbicacionProductoTerminado records. Save, SaveSL, Update and UpdateSL each start with the
 * same access check: the company service comes from the Spring context and is given the company id
 * from the HTTP session, and a denial throws VelleLioException with ERROR0001. Both save paths
 * then check the Clave through the base class before inserting. FindById, FindAll and Delete call
 * the DAO directly with no check.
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
    public class ServiciosUbicacionProductoTerminado : ServiciosBarraBotones<UbicacionProductoTerminado, int>, IServiciosUbicacionProductoTerminado
    {
        private readonly IUbicacionProductoTerminadoDAO _DAO;
        public ServiciosUbicacionProductoTerminado(IUbicacionProductoTerminadoDAO dao)
			: base(dao)
		{
             _DAO = dao;
        }

        #region IServices<UbicacionProductoTerminado,int> Members

        public UbicacionProductoTerminado Save(UbicacionProductoTerminado entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa se = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // A missing Session["idEmpresa"] makes ToString throw, and a non-numeric value makes
            // Convert.ToInt32 throw, so both abort the save.
            bool acceso = se.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!acceso) { throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, ""); }
        	
            string[] campos = {"Clave"};
            // The field names and values go in matching order, and the check runs only after
            // access is granted and before the insert.
            ExisteEntidadPorClave(campos, new object[]{entity.Clave});
         
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Same steps as Save: the access check, then the Clave check, then _DAO.Save.
        /// </summary>
        public UbicacionProductoTerminado SaveSL(UbicacionProductoTerminado entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa se = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool acceso = se.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!acceso) { throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, ""); }

            string[] campos = { "Clave" };
            ExisteEntidadPorClave(campos, new object[] { entity.Clave });
       
            return _DAO.Save(entity);
        }
        public UbicacionProductoTerminado FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<UbicacionProductoTerminado> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Update repeats the access check but not the Clave check.
        /// </summary>
        public UbicacionProductoTerminado Update(UbicacionProductoTerminado entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa se = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool acceso = se.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!acceso) { throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, ""); }

            return _DAO.Update(entity);
        }
        /// <summary>
        /// Same steps as Update.
        /// </summary>
        public UbicacionProductoTerminado UpdateSL(UbicacionProductoTerminado entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa se = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool acceso = se.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!acceso) { throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, ""); }

            return _DAO.Update(entity);
        }
        /// <summary>
        /// Delete runs no access check, unlike the save and update paths.
        /// </summary>
        public void Delete(UbicacionProductoTerminado entity)
        {
        
            _DAO.MakeTransient(entity);
        }



        #endregion
    }
}
